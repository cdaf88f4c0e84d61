/*
 * Links an attribute, given by a T_LONGLONG id and a name, to an enumeration by name. Its first
 * two fields match the field types and order of AIDName, followed by the enumeration name string.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/EnumerationAttributeStructure:1.0")]
			public struct EnumerationAttributeStructure : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] public org.asam.ods.T_LONGLONG aid;
				[WideChar(false)] [StringValue()] [ExplicitSerializationOrderNr(1)] public string aaName;
				/// <summary>
				/// Held as a plain narrow string rather than an embedded EnumerationStructure, so
				/// only the name travels with this struct.
				/// </summary>
				[WideChar(false)] [StringValue()] [ExplicitSerializationOrderNr(2)] public string enumName;

				public EnumerationAttributeStructure(org.asam.ods.T_LONGLONG aid, string aaName, string enumName){
					this.aid = aid;
					this.aaName = aaName;
					this.enumName = enumName;
				}
			}
		}
	}
}
