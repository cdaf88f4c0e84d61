/*
 * Carries a value name together with a typed value, as for a context variable or a query parameter.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/NameValue:1.0")]
			public struct NameValue : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] [WideChar(false)] [StringValue()] public string valName;
				[ExplicitSerializationOrderNr(1)] public org.asam.ods.TS_Value value;

				public NameValue(string valName, org.asam.ods.TS_Value value){
					this.valName = valName;
					this.value = value;
				}
			}
		}
	}
}
