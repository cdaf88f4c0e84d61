/*
 * Remote cursor over NameValue structs, with the same operations as the other iterators: count,
 * single or batched reads, reset and destroy.
 */
using Ch.Elca.Iiop.Idl;

namespace org.asam.ods
{
    [InterfaceType(IdlTypeInterface.ConcreteInterface)]
    [RepositoryID("IDL:org/asam/ods/NameValueIterator:1.0")]
    public interface NameValueIterator : IIdlEntity
    {
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("destroy")]
        void destroy();
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getCount")]
        int getCount();
        /// <summary>
        /// nextN moves a batch in one remote call, which takes fewer round trips than repeated
        /// nextOne calls.
        /// </summary>
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("nextN")]
        [return: IdlSequence(0)]
        NameValue[] nextN(int how_many);
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("nextOne")]
        NameValue nextOne();
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("reset")]
        void reset();
    }
}
