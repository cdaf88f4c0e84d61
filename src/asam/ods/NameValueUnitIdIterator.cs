/*
 * Remote cursor over NameValueUnitId items, with the usual count, read, reset and destroy
 * operations.
 */
using Ch.Elca.Iiop.Idl;

namespace org.asam.ods
{
    [InterfaceType(IdlTypeInterface.ConcreteInterface)]
    [RepositoryID("IDL:org/asam/ods/NameValueUnitIdIterator:1.0")]
    public interface NameValueUnitIdIterator : IIdlEntity
    {
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("destroy")]
        void destroy();
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getCount")]
        int getCount();
        /// <summary>
        /// Unlike the other iterators, nextN returns one NameValueSeqUnitId struct rather than an
        /// array, while nextOne returns a single NameValueUnitId.
        /// </summary>
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("nextN")]
        NameValueSeqUnitId nextN(int how_many);
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("nextOne")]
        NameValueUnitId nextOne();
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("reset")]
        void reset();
    }
}
