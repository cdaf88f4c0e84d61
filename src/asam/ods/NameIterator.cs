/*
 * Remote cursor over names held as narrow strings, returned by listRelatedInstances and
 * listRelatedInstancesByRelationship. It has the same five operations as the other iterators here:
 * destroy, getCount, nextN, nextOne and reset.
 */
using Ch.Elca.Iiop.Idl;

namespace org.asam.ods
{
    [InterfaceType(IdlTypeInterface.ConcreteInterface)]
    [RepositoryID("IDL:org/asam/ods/NameIterator:1.0")]
    public interface NameIterator : IIdlEntity
    {
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("destroy")]
        void destroy();
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getCount")]
        int getCount();
        /// <summary>
        /// Each name in the returned unbounded sequence is marshalled as a narrow string.
        /// </summary>
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("nextN")]
        [return: WideChar(false)]
        [return: IdlSequence(0)]
        [return: StringValue()]
        string[] nextN(int how_many);
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("nextOne")]
        [return: StringValue()]
        [return: WideChar(false)]
        string nextOne();
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("reset")]
        void reset();
    }
}
