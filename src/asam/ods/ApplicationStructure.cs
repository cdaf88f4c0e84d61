/*
 * Reaches the application model as a whole, from AoSession.getApplicationStructure: its elements by
 * name pattern or by exact name, as ApplicationElement references.
 */
using Ch.Elca.Iiop.Idl;

namespace org.asam.ods
{
    [InterfaceType(IdlTypeInterface.ConcreteInterface)]
    [RepositoryID("IDL:org/asam/ods/ApplicationStructure:1.0")]
    public interface ApplicationStructure : IIdlEntity
    {
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getElements")]
        [return: IdlSequence(0)]
        ApplicationElement[] getElements([WideChar(false), StringValue()] string aePattern);
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getElementByName")]
        ApplicationElement getElementByName([WideChar(false), StringValue()] string aeName);
    }
}
