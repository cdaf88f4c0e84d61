/*
 * Declares a remote cursor over InstanceElement references, the type returned by relation lookups
 * and queries. A caller reads with nextOne or nextN, and reset, getCount and destroy are separate
 * remote operations.
 */
using Ch.Elca.Iiop.Idl;

namespace org.asam.ods
{
    [InterfaceType(IdlTypeInterface.ConcreteInterface)]
    [RepositoryID("IDL:org/asam/ods/InstanceElementIterator:1.0")]
    public interface InstanceElementIterator : IIdlEntity
    {
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("destroy")]
        void destroy();
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getCount")]
        int getCount();
        /// <summary>
        /// The result is an unbounded sequence, so this signature does not fix its length to
        /// how_many.
        /// </summary>
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("nextN")]
        [return: IdlSequence(0)]
        InstanceElement[] nextN(int how_many);
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("nextOne")]
        InstanceElement nextOne();
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("reset")]
        void reset();
    }
}
