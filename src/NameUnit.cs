/*
 * Carries a value name together with a unit string, marshalled as an IDL struct in which valName
 * is always written before unit.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/NameUnit:1.0")]
			public struct NameUnit : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] [WideChar(false)] [StringValue()] public string valName;
				/// <summary>
				/// WideChar(false) sends the text as a narrow IDL string, not a wide one, so the
				/// peer's struct must declare it as string rather than wstring.
				/// </summary>
				[WideChar(false)] [StringValue()] [ExplicitSerializationOrderNr(1)] public string unit;

				public NameUnit(string valName, string unit){
					this.valName = valName;
					this.unit = unit;
				}
			}
		}
	}
}
