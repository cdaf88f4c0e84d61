/*
 * Carries a value name, a sequence of typed values and a unit string, as one column of a table.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/NameValueSeqUnit:1.0")]
			public struct NameValueSeqUnit : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] [WideChar(false)] [StringValue()] public string valName;
				[ExplicitSerializationOrderNr(1)] public org.asam.ods.TS_ValueSeq value;
				[ExplicitSerializationOrderNr(2)] [WideChar(false)] [StringValue()] public string unit;

				public NameValueSeqUnit(string valName, org.asam.ods.TS_ValueSeq value, string unit){
					this.valName = valName;
					this.value = value;
					this.unit = unit;
				}
			}
		}
	}
}
