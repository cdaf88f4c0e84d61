/*
 * Describes one attribute with two name strings, a DataType, an Int32 length, two flags and a
 * T_LONGLONG unit id, and is the element type of ApplElem.attributes. Fields go on the wire
 * strictly in order zero to six.
 */
using System;
using System.Runtime.InteropServices;
using Ch.Elca.Iiop.Idl;
using System.Runtime.Remoting.Messaging;
using omg.org.CORBA;

namespace org {
	namespace asam {
		namespace ods {
			// Defining Idl-Struct replacement:
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/ApplAttr:1.0")]
			public struct ApplAttr : IIdlEntity {
				[WideChar(false)] [StringValue()] [ExplicitSerializationOrderNr(0)] public string aaName;
				[WideChar(false)] [StringValue()] [ExplicitSerializationOrderNr(1)] public string baName;
				[ExplicitSerializationOrderNr(2)] public org.asam.ods.DataType dType;
				/// <summary>
				/// An Int32 stored without any check, so zero or negative values are passed on as
				/// given.
				/// </summary>
				[ExplicitSerializationOrderNr(3)] public System.Int32 length;
				/// <summary>
				/// isObligatory and isUnique are independent Booleans, and the struct accepts all
				/// four combinations.
				/// </summary>
				[ExplicitSerializationOrderNr(4)] public System.Boolean isObligatory;
				[ExplicitSerializationOrderNr(5)] public System.Boolean isUnique;
				[ExplicitSerializationOrderNr(6)] public org.asam.ods.T_LONGLONG unitId;

				public ApplAttr(string aaName, string baName, org.asam.ods.DataType dType, System.Int32 length, System.Boolean isObligatory, System.Boolean isUnique, org.asam.ods.T_LONGLONG unitId){
					this.aaName = aaName;
					this.baName = baName;
					this.dType = dType;
					this.length = length;
					this.isObligatory = isObligatory;
					this.isUnique = isUnique;
					this.unitId = unitId;
				}
			}
		}
	}
}
