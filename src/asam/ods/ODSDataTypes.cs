/*
 * Declares the .NET side of a CORBA contract for IIOP.NET: constant holder classes, the
 * AoException user exception, the AggrFunc enum, and remote interfaces for a factory, a session,
 * bulk element access and application attributes. A client gets an AoSession from
 * AoFactory.newSession. It then reaches the other interfaces through that session, for example
 * with getApplElemAccess or getApplicationStructure. Each remote method has a FromIdlName
 * attribute that gives the operation name sent on the wire, and declares AoException as the error
 * it may raise. String parameters and results are marked as narrow IDL strings, and array
 * parameters as IDL sequences.
 */
namespace org.asam.ods.SecurityLevel_package {
    /// <summary>
    /// Holds one integer constant under the repository id shown. The private constructor stops any
    /// instance from being created, so the value is only read as ATTRIBUTE_SECURITY.ConstVal.
    /// </summary>
    [Ch.Elca.Iiop.Idl.RepositoryIDAttribute("IDL:org/asam/ods/SecurityLevel/ATTRIBUTE_SECURITY:1.0")]
    public sealed class ATTRIBUTE_SECURITY : Ch.Elca.Iiop.Idl.IIdlEntity {
        /// <summary>
        /// Because this is a C# const, every assembly that reads it copies the value in at build
        /// time. Changing it here has no effect on those assemblies until they are rebuilt.
        /// </summary>
        public const int ConstVal = 4;
        private ATTRIBUTE_SECURITY() {
        }
    }
}


namespace org.asam.ods.QueryConstants_package {
    /// <summary>
    /// Integer constant holder under the MaxDurationDEFAULT repository id. Like every holder in
    /// this file, it is sealed and cannot be instantiated.
    /// </summary>
    [Ch.Elca.Iiop.Idl.RepositoryIDAttribute("IDL:org/asam/ods/QueryConstants/MaxDurationDEFAULT:1.0")]
    public sealed class MaxDurationDEFAULT : Ch.Elca.Iiop.Idl.IIdlEntity {
        public const int ConstVal = 0;
        private MaxDurationDEFAULT() {
        }
    }
    [Ch.Elca.Iiop.Idl.RepositoryIDAttribute("IDL:org/asam/ods/QueryConstants/MaxDuration:1.0")]
    public sealed class MaxDuration : Ch.Elca.Iiop.Idl.IIdlEntity {
        /// <summary>
        /// WideChar(false) together with StringValue describes this constant as a narrow IDL string
        /// rather than a wide one. Its text is the same as the class name.
        /// </summary>
        [Ch.Elca.Iiop.Idl.WideCharAttribute(false)]
        [Ch.Elca.Iiop.Idl.StringValueAttribute]
        public const string ConstVal = "MaxDuration";
        private MaxDuration() {
        }
    }
    /// <summary>
    /// Narrow string constant, built the same way as MaxDuration. Its value is also its own name.
    /// </summary>
    [Ch.Elca.Iiop.Idl.RepositoryIDAttribute("IDL:org/asam/ods/QueryConstants/QueryResultType:1.0")]
    public sealed class QueryResultType : Ch.Elca.Iiop.Idl.IIdlEntity {
        [Ch.Elca.Iiop.Idl.WideCharAttribute(false)]
        [Ch.Elca.Iiop.Idl.StringValueAttribute]
        public const string ConstVal = "QueryResultType";
        private QueryResultType() {
        }
    }
    /// <summary>
    /// Integer constant holder next to QueryResultType. As a const, its value is compiled into
    /// callers.
    /// </summary>
    [Ch.Elca.Iiop.Idl.RepositoryIDAttribute("IDL:org/asam/ods/QueryConstants/QueryResultTypeDEFAULT:1.0")]
    public sealed class QueryResultTypeDEFAULT : Ch.Elca.Iiop.Idl.IIdlEntity {
        public const int ConstVal = 0;
        private QueryResultTypeDEFAULT() {
        }
    }
}


namespace org.asam.ods {
    /// <summary>
    /// User exception that every remote operation in this file declares. It extends IIOP.NET's
    /// AbstractUserException, so a server reply carrying it is thrown into the caller as a .NET
    /// exception. Its four public fields carry the error details.
    /// </summary>
    [System.Serializable]
    [Ch.Elca.Iiop.Idl.ExplicitSerializationOrdered]
    [Ch.Elca.Iiop.Idl.RepositoryIDAttribute("IDL:org/asam/ods/AoException:1.0")]
    public class AoException : Ch.Elca.Iiop.AbstractUserException, Ch.Elca.Iiop.Idl.IIdlEntity {
        /// <summary>
        /// The order numbers 0 to 3 fix the field order in the marshaled exception, whatever the
        /// declaration order. Renumbering, or adding a field between them, breaks decoding against
        /// a peer that expects errCode, sevFlag, minorCode, reason.
        /// </summary>
        [Ch.Elca.Iiop.Idl.ExplicitSerializationOrderNr(0)]
        public ErrorCode errCode;
        [Ch.Elca.Iiop.Idl.ExplicitSerializationOrderNr(1)]
        public SeverityFlag sevFlag;
        [Ch.Elca.Iiop.Idl.ExplicitSerializationOrderNr(2)]
        public int minorCode;
        /// <summary>
        /// reason is a narrow string. If the exception is built with the parameterless constructor,
        /// reason stays null until it is assigned.
        /// </summary>
        [Ch.Elca.Iiop.Idl.WideCharAttribute(false)]
        [Ch.Elca.Iiop.Idl.ExplicitSerializationOrderNr(3)]
        [Ch.Elca.Iiop.Idl.StringValueAttribute]
        public string reason;
        /// <summary>
        /// Used for .NET runtime serialization, not for the CORBA wire format. The base class
        /// writes its own state first, then each field is stored under its own name with an
        /// explicit type. If a key is renamed here but not in the protected constructor, GetValue
        /// throws SerializationException on read.
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            base.GetObjectData(info, context);
            info.AddValue("errCode", errCode, typeof(ErrorCode));
            info.AddValue("sevFlag", sevFlag, typeof(SeverityFlag));
            info.AddValue("minorCode", minorCode, typeof(int));
            info.AddValue("reason", reason, typeof(string));
        }
        /// <summary>
        /// Reverse of GetObjectData: base state first, then the four fields by the same keys. Each
        /// cast matches the type that GetObjectData stored for that key.
        /// </summary>
        protected AoException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
            errCode = (ErrorCode)info.GetValue("errCode", typeof(ErrorCode));
            sevFlag = (SeverityFlag)info.GetValue("sevFlag", typeof(SeverityFlag));
            minorCode = (int)info.GetValue("minorCode", typeof(int));
            reason = (string)info.GetValue("reason", typeof(string));
        }
        /// <summary>
        /// Leaves every field at its default: both enum fields at their zero value, minorCode at 0
        /// and reason at null.
        /// </summary>
        public AoException() {
        }
    }
    /// <summary>
    /// Marked as an IDL enum. CORBA sends an enum as its position in the declaration, so the
    /// explicit values 0 to 8 must stay consecutive and in this order. For example, AVG travels as
    /// 5; a member inserted before it would make a peer read 5 as a different entry.
    /// </summary>
    [System.Serializable]
    [Ch.Elca.Iiop.Idl.IdlEnumAttribute]
    [Ch.Elca.Iiop.Idl.RepositoryIDAttribute("IDL:org/asam/ods/AggrFunc:1.0")]
    public enum AggrFunc : int {
        NONE = 0,
        COUNT = 1,
        DCOUNT = 2,
        MIN = 3,
        MAX = 4,
        AVG = 5,
        STDDEV = 6,
        SUM = 7,
        DISTINCT = 8,
    }
    /// <summary>
    /// Entry point of the remote object graph. Every member is a proxy call to the server:
    /// newSession returns a session reference, and the other four calls return strings.
    /// </summary>
    [Ch.Elca.Iiop.Idl.InterfaceTypeAttribute(Ch.Elca.Iiop.Idl.IdlTypeInterface.ConcreteInterface)]
    [Ch.Elca.Iiop.Idl.RepositoryIDAttribute("IDL:org/asam/ods/AoFactory:1.0")]
    public interface AoFactory : Ch.Elca.Iiop.Idl.IIdlEntity {
        /// <summary>
        /// The order of attributes on a member does not matter. The return-targeted StringValue and
        /// WideChar(false) attributes make the result a narrow IDL string.
        /// </summary>
        [return: Ch.Elca.Iiop.Idl.WideCharAttribute(false)]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getDescription")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [return: Ch.Elca.Iiop.Idl.StringValueAttribute]
        System.String getDescription ();
        [return: Ch.Elca.Iiop.Idl.StringValueAttribute]
        [return: Ch.Elca.Iiop.Idl.WideCharAttribute(false)]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getInterfaceVersion")]
        System.String getInterfaceVersion ();
        [return: Ch.Elca.Iiop.Idl.StringValueAttribute]
        [return: Ch.Elca.Iiop.Idl.WideCharAttribute(false)]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getName")]
        System.String getName ();
        /// <summary>
        /// The C# method is _getType, but FromIdlName sends it as the operation getType. The C#
        /// name can be changed, but the attribute value must match the server's operation name.
        /// </summary>
        [return: Ch.Elca.Iiop.Idl.WideCharAttribute(false)]
        [return: Ch.Elca.Iiop.Idl.StringValueAttribute]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getType")]
        System.String _getType ();
        /// <summary>
        /// auth is sent as a single narrow string. The result is a remote AoSession reference,
        /// which the caller uses to reach the rest of this file's interfaces.
        /// </summary>
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("newSession")]
        org.asam.ods.AoSession newSession([Ch.Elca.Iiop.Idl.StringValueAttribute] [Ch.Elca.Iiop.Idl.WideCharAttribute(false)] System.String auth);
    }
    /// <summary>
    /// Remote session object. Its state, including any open transaction, context variables, lock
    /// mode and initial rights, lives behind this reference on the server, so every call here is a
    /// network round trip.
    /// </summary>
    [Ch.Elca.Iiop.Idl.RepositoryIDAttribute("IDL:org/asam/ods/AoSession:1.0")]
    [Ch.Elca.Iiop.Idl.InterfaceTypeAttribute(Ch.Elca.Iiop.Idl.IdlTypeInterface.ConcreteInterface)]
    public interface AoSession : Ch.Elca.Iiop.Idl.IIdlEntity {
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("abortTransaction")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        void abortTransaction ();
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("close")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        void close ();
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("commitTransaction")]
        void commitTransaction ();
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getApplicationStructure")]
        org.asam.ods.ApplicationStructure getApplicationStructure ();
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getApplicationStructureValue")]
        org.asam.ods.ApplicationStructureValue getApplicationStructureValue ();
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getBaseStructure")]
        org.asam.ods.BaseStructure getBaseStructure ();
        /// <summary>
        /// getContext and listContext both take a pattern string and return remote iterator
        /// references instead of arrays. NameValueIterator yields names with values; NameIterator
        /// yields names only.
        /// </summary>
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getContext")]
        org.asam.ods.NameValueIterator getContext([Ch.Elca.Iiop.Idl.StringValueAttribute] [Ch.Elca.Iiop.Idl.WideCharAttribute(false)] System.String varPattern);
        /// <summary>
        /// Looks up one variable by exact name and returns a single NameValue, not an iterator.
        /// </summary>
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getContextByName")]
        org.asam.ods.NameValue getContextByName([Ch.Elca.Iiop.Idl.WideCharAttribute(false)] [Ch.Elca.Iiop.Idl.StringValueAttribute] System.String varName);
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("listContext")]
        org.asam.ods.NameIterator listContext([Ch.Elca.Iiop.Idl.StringValueAttribute] [Ch.Elca.Iiop.Idl.WideCharAttribute(false)] System.String varPattern);
        /// <summary>
        /// removeContext takes a pattern like getContext, not a single name, so one call may cover
        /// several variables.
        /// </summary>
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("removeContext")]
        void removeContext([Ch.Elca.Iiop.Idl.StringValueAttribute] [Ch.Elca.Iiop.Idl.WideCharAttribute(false)] System.String varPattern);
        /// <summary>
        /// setContext sends a complete NameValue. setContextString below sends the name and the
        /// value as two narrow strings.
        /// </summary>
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("setContext")]
        void setContext(org.asam.ods.NameValue contextVariable);
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("setContextString")]
        void setContextString([Ch.Elca.Iiop.Idl.WideCharAttribute(false)] [Ch.Elca.Iiop.Idl.StringValueAttribute] System.String varName, [Ch.Elca.Iiop.Idl.StringValueAttribute] [Ch.Elca.Iiop.Idl.WideCharAttribute(false)] System.String value);
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("startTransaction")]
        void startTransaction ();
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("flush")]
        void flush ();
        /// <summary>
        /// irlEntries travels as an IDL sequence, so an empty array is sent as a zero-length
        /// sequence. _set is a plain boolean here, unlike the RightsSet enum used by the rights
        /// calls on ApplElemAccess.
        /// </summary>
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("setCurrentInitialRights")]
        void setCurrentInitialRights([Ch.Elca.Iiop.Idl.IdlSequenceAttribute(0)] org.asam.ods.InitialRight[] irlEntries, System.Boolean _set);
        /// <summary>
        /// The lock mode is an IDL short (Int16). The values it may take are not defined in this
        /// file.
        /// </summary>
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getLockMode")]
        System.Int16 getLockMode ();
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("setLockMode")]
        void setLockMode(System.Int16 lockMode);
        /// <summary>
        /// Returns the ApplElemAccess reference that the bulk read, write and rights calls go
        /// through.
        /// </summary>
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getApplElemAccess")]
        org.asam.ods.ApplElemAccess getApplElemAccess ();
        /// <summary>
        /// Username, old password and new password are three separate narrow string parameters.
        /// </summary>
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("setPassword")]
        void setPassword([Ch.Elca.Iiop.Idl.WideCharAttribute(false)] [Ch.Elca.Iiop.Idl.StringValueAttribute] System.String username, [Ch.Elca.Iiop.Idl.StringValueAttribute] [Ch.Elca.Iiop.Idl.WideCharAttribute(false)] System.String oldPassword, [Ch.Elca.Iiop.Idl.WideCharAttribute(false)] [Ch.Elca.Iiop.Idl.StringValueAttribute] System.String newPassword);
        [return: Ch.Elca.Iiop.Idl.WideCharAttribute(false)]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getDescription")]
        [return: Ch.Elca.Iiop.Idl.StringValueAttribute]
        System.String getDescription ();
        [return: Ch.Elca.Iiop.Idl.WideCharAttribute(false)]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getName")]
        [return: Ch.Elca.Iiop.Idl.StringValueAttribute]
        System.String getName ();
        [return: Ch.Elca.Iiop.Idl.StringValueAttribute]
        [return: Ch.Elca.Iiop.Idl.WideCharAttribute(false)]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getType")]
        System.String _getType ();
        /// <summary>
        /// createQueryEvaluator, createBlob and createCoSession each return a new remote reference.
        /// createCoSession returns a second AoSession obtained from this one.
        /// </summary>
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("createQueryEvaluator")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        org.asam.ods.QueryEvaluator createQueryEvaluator ();
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("createBlob")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        org.asam.ods.Blob createBlob ();
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("createCoSession")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        org.asam.ods.AoSession createCoSession ();
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getUser")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        org.asam.ods.InstanceElement getUser ();
        /// <summary>
        /// Unlike the context calls, both enumeration calls return complete arrays in a single
        /// reply.
        /// </summary>
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getEnumerationAttributes")]
        [return: Ch.Elca.Iiop.Idl.IdlSequenceAttribute(0)]
        org.asam.ods.EnumerationAttributeStructure[] getEnumerationAttributes ();
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getEnumerationStructure")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [return: Ch.Elca.Iiop.Idl.IdlSequenceAttribute(0)]
        org.asam.ods.EnumerationStructure[] getEnumerationStructure ();
    }
    /// <summary>
    /// Bulk record access keyed by numeric ids. Application elements and instances are identified
    /// by T_LONGLONG values or ElemId, attributes and relations by name strings. Reads go through
    /// getInstances, getInstancesExt and the value matrix calls, writes through insertInstances,
    /// updateInstances, deleteInstances and setRelInst, and permissions through the Rights methods.
    /// </summary>
    [Ch.Elca.Iiop.Idl.InterfaceTypeAttribute(Ch.Elca.Iiop.Idl.IdlTypeInterface.ConcreteInterface)]
    [Ch.Elca.Iiop.Idl.RepositoryIDAttribute("IDL:org/asam/ods/ApplElemAccess:1.0")]
    public interface ApplElemAccess : Ch.Elca.Iiop.Idl.IIdlEntity {
        /// <summary>
        /// how_many is an IDL long passed to the server unchanged. The result comes back as one
        /// ElemResultSet array.
        /// </summary>
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getInstances")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [return: Ch.Elca.Iiop.Idl.IdlSequenceAttribute(0)]
        org.asam.ods.ElemResultSet[] getInstances(org.asam.ods.QueryStructure aoq, System.Int32 how_many);
        /// <summary>
        /// Returns the ids of the instances linked to elem through the relation named relName.
        /// </summary>
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getRelInst")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [return: Ch.Elca.Iiop.Idl.IdlSequenceAttribute(0)]
        org.asam.ods.T_LONGLONG[] getRelInst(org.asam.ods.ElemId elem, [Ch.Elca.Iiop.Idl.StringValueAttribute] [Ch.Elca.Iiop.Idl.WideCharAttribute(false)] System.String relName);
        /// <summary>
        /// instIds is sent as one sequence, and the SetType argument chooses how the server applies
        /// those ids to the relation.
        /// </summary>
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("setRelInst")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        void setRelInst(org.asam.ods.ElemId elem, [Ch.Elca.Iiop.Idl.StringValueAttribute] [Ch.Elca.Iiop.Idl.WideCharAttribute(false)] System.String relName, [Ch.Elca.Iiop.Idl.IdlSequenceAttribute(0)] org.asam.ods.T_LONGLONG[] instIds, org.asam.ods.SetType type);
        /// <summary>
        /// The whole batch of AIDNameValueSeqUnitId entries goes in one request, and the ElemId
        /// array comes back in one reply.
        /// </summary>
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("insertInstances")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [return: Ch.Elca.Iiop.Idl.IdlSequenceAttribute(0)]
        org.asam.ods.ElemId[] insertInstances([Ch.Elca.Iiop.Idl.IdlSequenceAttribute(0)] org.asam.ods.AIDNameValueSeqUnitId[] val);
        /// <summary>
        /// Takes the same input type as insertInstances but returns nothing.
        /// </summary>
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("updateInstances")]
        void updateInstances([Ch.Elca.Iiop.Idl.IdlSequenceAttribute(0)] org.asam.ods.AIDNameValueSeqUnitId[] val);
        /// <summary>
        /// aid names the application element and instIds lists the instances to remove. Both are
        /// T_LONGLONG values, so the whole batch is one request.
        /// </summary>
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("deleteInstances")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        void deleteInstances(org.asam.ods.T_LONGLONG aid, [Ch.Elca.Iiop.Idl.IdlSequenceAttribute(0)] org.asam.ods.T_LONGLONG[] instIds);
        /// <summary>
        /// Returns a ValueMatrix for one element; getValueMatrixInMode below adds a mode argument.
        /// </summary>
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getValueMatrix")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        org.asam.ods.ValueMatrix getValueMatrix(org.asam.ods.ElemId elem);
        /// <summary>
        /// The three set*Rights calls share one shape: a target (element aid, plus an attribute
        /// name or instance ids), usergroupId, rights as a 32-bit integer, and a RightsSet value
        /// that chooses how rights is applied.
        /// </summary>
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("setAttributeRights")]
        void setAttributeRights(org.asam.ods.T_LONGLONG aid, [Ch.Elca.Iiop.Idl.StringValueAttribute] [Ch.Elca.Iiop.Idl.WideCharAttribute(false)] System.String attrName, org.asam.ods.T_LONGLONG usergroupId, System.Int32 rights, org.asam.ods.RightsSet _set);
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("setElementRights")]
        void setElementRights(org.asam.ods.T_LONGLONG aid, org.asam.ods.T_LONGLONG usergroupId, System.Int32 rights, org.asam.ods.RightsSet _set);
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("setInstanceRights")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        void setInstanceRights(org.asam.ods.T_LONGLONG aid, [Ch.Elca.Iiop.Idl.IdlSequenceAttribute(0)] org.asam.ods.T_LONGLONG[] instIds, org.asam.ods.T_LONGLONG usergroupId, System.Int32 rights, org.asam.ods.RightsSet _set);
        /// <summary>
        /// The get*Rights calls mirror the setters and return ACL arrays for an attribute, an
        /// element, or a single instance iid.
        /// </summary>
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getAttributeRights")]
        [return: Ch.Elca.Iiop.Idl.IdlSequenceAttribute(0)]
        org.asam.ods.ACL[] getAttributeRights(org.asam.ods.T_LONGLONG aid, [Ch.Elca.Iiop.Idl.WideCharAttribute(false)] [Ch.Elca.Iiop.Idl.StringValueAttribute] System.String attrName);
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getElementRights")]
        [return: Ch.Elca.Iiop.Idl.IdlSequenceAttribute(0)]
        org.asam.ods.ACL[] getElementRights(org.asam.ods.T_LONGLONG aid);
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getInstanceRights")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [return: Ch.Elca.Iiop.Idl.IdlSequenceAttribute(0)]
        org.asam.ods.ACL[] getInstanceRights(org.asam.ods.T_LONGLONG aid, org.asam.ods.T_LONGLONG iid);
        /// <summary>
        /// The initial-rights setters take the same arguments as the plain rights setters, plus an
        /// extra refAid element id.
        /// </summary>
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("setElementInitialRights")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        void setElementInitialRights(org.asam.ods.T_LONGLONG aid, org.asam.ods.T_LONGLONG usergroupId, System.Int32 rights, org.asam.ods.T_LONGLONG refAid, org.asam.ods.RightsSet _set);
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("setInstanceInitialRights")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        void setInstanceInitialRights(org.asam.ods.T_LONGLONG aid, [Ch.Elca.Iiop.Idl.IdlSequenceAttribute(0)] org.asam.ods.T_LONGLONG[] instIds, org.asam.ods.T_LONGLONG usergroupId, System.Int32 rights, org.asam.ods.T_LONGLONG refAid, org.asam.ods.RightsSet _set);
        /// <summary>
        /// setInitialRightReference sets refName under a RightsSet value. getInitialRightReference
        /// returns names for an element as an array of narrow strings.
        /// </summary>
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("setInitialRightReference")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        void setInitialRightReference(org.asam.ods.T_LONGLONG aid, [Ch.Elca.Iiop.Idl.WideCharAttribute(false)] [Ch.Elca.Iiop.Idl.StringValueAttribute] System.String refName, org.asam.ods.RightsSet _set);
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getInitialRightReference")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [return: Ch.Elca.Iiop.Idl.WideCharAttribute(false)]
        [return: Ch.Elca.Iiop.Idl.IdlSequenceAttribute(0)]
        [return: Ch.Elca.Iiop.Idl.StringValueAttribute]
        System.String[] getInitialRightReference(org.asam.ods.T_LONGLONG aid);
        /// <summary>
        /// Both initial-rights getters return InitialRight arrays, the same type that
        /// AoSession.setCurrentInitialRights accepts.
        /// </summary>
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getElementInitialRights")]
        [return: Ch.Elca.Iiop.Idl.IdlSequenceAttribute(0)]
        org.asam.ods.InitialRight[] getElementInitialRights(org.asam.ods.T_LONGLONG aid);
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getInstanceInitialRights")]
        [return: Ch.Elca.Iiop.Idl.IdlSequenceAttribute(0)]
        org.asam.ods.InitialRight[] getInstanceInitialRights(org.asam.ods.T_LONGLONG aid, org.asam.ods.T_LONGLONG iid);
        /// <summary>
        /// Extended form of getInstances: it takes QueryStructureExt and returns ResultSetExt
        /// arrays, with the same how_many argument.
        /// </summary>
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getInstancesExt")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [return: Ch.Elca.Iiop.Idl.IdlSequenceAttribute(0)]
        org.asam.ods.ResultSetExt[] getInstancesExt(org.asam.ods.QueryStructureExt aoq, System.Int32 how_many);
        /// <summary>
        /// Same element argument as getValueMatrix, plus a ValueMatrixMode chosen by the caller.
        /// </summary>
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getValueMatrixInMode")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        org.asam.ods.ValueMatrix getValueMatrixInMode(org.asam.ods.ElemId elem, org.asam.ods.ValueMatrixMode vmMode);
    }
}

namespace org.asam.ods {
    /// <summary>
    /// Remote handle on one attribute definition of the data model. Each getter reads and each
    /// setter writes one property in its own round trip, so changing several properties takes
    /// several calls.
    /// </summary>
    [Ch.Elca.Iiop.Idl.InterfaceTypeAttribute(Ch.Elca.Iiop.Idl.IdlTypeInterface.ConcreteInterface)]
    [Ch.Elca.Iiop.Idl.RepositoryIDAttribute("IDL:org/asam/ods/ApplicationAttribute:1.0")]
    public interface ApplicationAttribute : Ch.Elca.Iiop.Idl.IIdlEntity {
        /// <summary>
        /// Links the attribute to a BaseAttribute reference; setBaseAttribute below replaces that
        /// link.
        /// </summary>
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getBaseAttribute")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        org.asam.ods.BaseAttribute getBaseAttribute ();
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getDataType")]
        org.asam.ods.DataType getDataType ();
        /// <summary>
        /// getLength and setLength carry the length as a 32-bit integer.
        /// </summary>
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getLength")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        System.Int32 getLength ();
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getName")]
        [return: Ch.Elca.Iiop.Idl.WideCharAttribute(false)]
        [return: Ch.Elca.Iiop.Idl.StringValueAttribute]
        System.String getName ();
        /// <summary>
        /// The unit is returned as a T_LONGLONG id, not as an object reference. hasUnit and
        /// withUnit below are separate boolean calls.
        /// </summary>
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getUnit")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        org.asam.ods.T_LONGLONG getUnit ();
        /// <summary>
        /// isObligatory, isUnique and isAutogenerated each return one boolean flag, and each has a
        /// matching setter.
        /// </summary>
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("isObligatory")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        System.Boolean isObligatory ();
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("isUnique")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        System.Boolean isUnique ();
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("setBaseAttribute")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        void setBaseAttribute(org.asam.ods.BaseAttribute baseAttr);
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("setDataType")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        void setDataType(org.asam.ods.DataType aaDataType);
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("setIsObligatory")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        void setIsObligatory(System.Boolean aaIsObligatory);
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("setIsUnique")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        void setIsUnique(System.Boolean aaIsUnique);
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("setLength")]
        void setLength(System.Int32 aaLength);
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("setName")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        void setName([Ch.Elca.Iiop.Idl.WideCharAttribute(false)] [Ch.Elca.Iiop.Idl.StringValueAttribute] System.String aaName);
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("setUnit")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        void setUnit(org.asam.ods.T_LONGLONG aaUnit);
        /// <summary>
        /// Takes the user group as an InstanceElement reference, where ApplElemAccess takes a
        /// T_LONGLONG usergroupId. The rights integer and RightsSet follow the same pattern.
        /// </summary>
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("setRights")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        void setRights(org.asam.ods.InstanceElement usergroup, System.Int32 rights, org.asam.ods.RightsSet _set);
        /// <summary>
        /// Takes no arguments and returns this attribute's ACL entries as one array.
        /// </summary>
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getRights")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [return: Ch.Elca.Iiop.Idl.IdlSequenceAttribute(0)]
        org.asam.ods.ACL[] getRights();
        /// <summary>
        /// Returns the ApplicationElement that owns this attribute.
        /// </summary>
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getApplicationElement")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        org.asam.ods.ApplicationElement getApplicationElement ();
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("isAutogenerated")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        System.Boolean isAutogenerated ();
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("setIsAutogenerated")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        void setIsAutogenerated(System.Boolean isAutogenerated);
        /// <summary>
        /// getEnumerationDefinition and setEnumerationDefinition exchange an EnumerationDefinition
        /// reference for this attribute.
        /// </summary>
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("getEnumerationDefinition")]
        org.asam.ods.EnumerationDefinition getEnumerationDefinition ();
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("setEnumerationDefinition")]
        void setEnumerationDefinition(org.asam.ods.EnumerationDefinition enumDef);
        /// <summary>
        /// hasUnit and hasValueFlag read the two booleans that withUnit and withValueFlag set. Each
        /// pair has one query call and one setting call.
        /// </summary>
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("hasUnit")]
        System.Boolean hasUnit ();
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("withUnit")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        void withUnit(System.Boolean withUnit);
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("hasValueFlag")]
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        System.Boolean hasValueFlag ();
        [Ch.Elca.Iiop.Idl.ThrowsIdlExceptionAttribute(typeof(org.asam.ods.AoException))]
        [Ch.Elca.Iiop.Idl.FromIdlNameAttribute("withValueFlag")]
        void withValueFlag(System.Boolean withValueFlag);
    }
}
