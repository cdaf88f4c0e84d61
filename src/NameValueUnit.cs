/*
 * Carries a value name, a typed value and a unit string, as one attribute value of an instance.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/NameValueUnit:1.0")]
			public struct NameValueUnit : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] [WideChar(false)] [StringValue()] public string valName;
				[ExplicitSerializationOrderNr(1)] public org.asam.ods.TS_Value value;
				[ExplicitSerializationOrderNr(2)] [WideChar(false)] [StringValue()] public string unit;

				public NameValueUnit(string valName, org.asam.ods.TS_Value value, string unit){
					this.valName = valName;
					this.value = value;
					this.unit = unit;
				}
			}
		}
	}
}
