/*
 * A relation of the application model, handed on by ApplicationElement.getAllRelations and passed
 * to the relation calls of InstanceElement.
 */
using Ch.Elca.Iiop.Idl;

namespace org.asam.ods
{
    [InterfaceType(IdlTypeInterface.ConcreteInterface)]
    [RepositoryID("IDL:org/asam/ods/ApplicationRelation:1.0")]
    public interface ApplicationRelation : IIdlEntity
    {
    }
}
