/*
 * Remote cursor over NameValueUnit items, the same struct that InstanceElement.getValue returns,
 * with count, read, reset and destroy operations.
 */
using Ch.Elca.Iiop.Idl;

namespace org.asam.ods
{
    [InterfaceType(IdlTypeInterface.ConcreteInterface)]
    [RepositoryID("IDL:org/asam/ods/NameValueUnitIterator:1.0")]
    public interface NameValueUnitIterator : IIdlEntity
    {
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("destroy")]
        void destroy();
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getCount")]
        int getCount();
        /// <summary>
        /// The batch read comes back as an unbounded sequence, and how_many is passed as a 32-bit
        /// int.
        /// </summary>
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("nextN")]
        [return: IdlSequence(0)]
        NameValueUnit[] nextN(int how_many);
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("nextOne")]
        NameValueUnit nextOne();
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("reset")]
        void reset();
    }
}
