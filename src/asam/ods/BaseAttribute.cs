/*
 * An attribute of the base model, handed on by BaseElement.getAttributes and by
 * ApplicationAttribute.getBaseAttribute.
 */
using Ch.Elca.Iiop.Idl;

namespace org.asam.ods
{
    [InterfaceType(IdlTypeInterface.ConcreteInterface)]
    [RepositoryID("IDL:org/asam/ods/BaseAttribute:1.0")]
    public interface BaseAttribute : IIdlEntity
    {
    }
}
