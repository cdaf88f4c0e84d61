/*
 * Describes an element by a T_LONGLONG id and two name strings, and embeds its attributes as
 * ApplAttr structs, so one value carries the element together with all of those attribute
 * definitions.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/ApplElem:1.0")]
			public struct ApplElem : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] public org.asam.ods.T_LONGLONG aid;
				[WideChar(false)] [StringValue()] [ExplicitSerializationOrderNr(1)] public string beName;
				[WideChar(false)] [StringValue()] [ExplicitSerializationOrderNr(2)] public string aeName;
				/// <summary>
				/// An unbounded sequence; the constructor stores the array reference as given, so
				/// later changes made to that array through another reference also show in this
				/// struct.
				/// </summary>
				[IdlSequence(0L)] [ExplicitSerializationOrderNr(3)] public org.asam.ods.ApplAttr[] attributes;

				public ApplElem(org.asam.ods.T_LONGLONG aid, string beName, string aeName, org.asam.ods.ApplAttr[] attributes){
					this.aid = aid;
					this.beName = beName;
					this.aeName = aeName;
					this.attributes = attributes;
				}
			}
		}
	}
}
