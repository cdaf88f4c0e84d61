/*
 * One element of the application model. It hands on its attributes, by name pattern, as
 * ApplicationAttribute references, and its relations as ApplicationRelation references.
 */
using Ch.Elca.Iiop.Idl;

namespace org.asam.ods
{
    [InterfaceType(IdlTypeInterface.ConcreteInterface)]
    [RepositoryID("IDL:org/asam/ods/ApplicationElement:1.0")]
    public interface ApplicationElement : IIdlEntity
    {
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getAttributes")]
        [return: IdlSequence(0)]
        ApplicationAttribute[] getAttributes([WideChar(false), StringValue()] string aaPattern);
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getAllRelations")]
        [return: IdlSequence(0)]
        ApplicationRelation[] getAllRelations();
    }
}
