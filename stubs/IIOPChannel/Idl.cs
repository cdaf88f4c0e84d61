/*
 * Stand-in for the IIOP.NET attributes and marker types in Ch.Elca.Iiop.Idl that the binding uses.
 * Each attribute keeps the value it is given, so code that reads it sees it; nothing here marshals.
 */
using System;

namespace Ch.Elca.Iiop.Idl
{
    public interface IIdlEntity
    {
    }

    /// <summary>
    /// This stub declares only the concrete-interface kind, while IIOP.NET's IdlTypeInterface also
    /// names other kinds, such as abstract and local interfaces.
    /// </summary>
    public enum IdlTypeInterface
    {
        ConcreteInterface = 0
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class RepositoryIDAttribute : Attribute
    {
        public RepositoryIDAttribute(string id) { Id = id; }
        public string Id { get; }
    }

    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class InterfaceTypeAttribute : Attribute
    {
        public InterfaceTypeAttribute(IdlTypeInterface idlType) { IdlType = idlType; }
        public IdlTypeInterface IdlType { get; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class FromIdlNameAttribute : Attribute
    {
        public FromIdlNameAttribute(string idlName) { IdlName = idlName; }
        public string IdlName { get; }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ThrowsIdlExceptionAttribute : Attribute
    {
        public ThrowsIdlExceptionAttribute(Type exceptionType) { ExceptionType = exceptionType; }
        public Type ExceptionType { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class WideCharAttribute : Attribute
    {
        public WideCharAttribute(bool isAllowed) { IsAllowed = isAllowed; }
        public bool IsAllowed { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class StringValueAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class IdlSequenceAttribute : Attribute
    {
        public IdlSequenceAttribute(long bound) { Bound = bound; }
        public long Bound { get; }
    }

    [AttributeUsage(AttributeTargets.Struct)]
    public sealed class IdlStructAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Enum)]
    public sealed class IdlEnumAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class ExplicitSerializationOrderedAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class ExplicitSerializationOrderNrAttribute : Attribute
    {
        public ExplicitSerializationOrderNrAttribute(int orderNr) { OrderNr = orderNr; }
        public int OrderNr { get; }
    }
}
