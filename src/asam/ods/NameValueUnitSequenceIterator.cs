/*
 * Remote cursor over NameValueSeqUnit items. Query.getTableRows and QueryEvaluator.getTableRows
 * return it, giving paged access to the same item type that getTable returns as one whole array.
 */
using Ch.Elca.Iiop.Idl;

namespace org.asam.ods
{
    [InterfaceType(IdlTypeInterface.ConcreteInterface)]
    [RepositoryID("IDL:org/asam/ods/NameValueUnitSequenceIterator:1.0")]
    public interface NameValueUnitSequenceIterator : IIdlEntity
    {

        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("destroy")]
        void destroy();
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getCount")]
        int getCount();
        /// <summary>
        /// Fetches a batch of rows in one call, as an alternative to moving the full table in a
        /// single getTable call.
        /// </summary>
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("nextN")]
        [return: IdlSequence(0)]
        NameValueSeqUnit[] nextN(int how_many);
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("nextOne")]
        NameValueSeqUnit nextOne();
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("reset")]
        void reset();
    }
}
