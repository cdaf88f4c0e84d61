/*
 * Carries a value name, a sequence of typed values and the unit as a T_LONGLONG id.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/NameValueSeqUnitId:1.0")]
			public struct NameValueSeqUnitId : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] [WideChar(false)] [StringValue()] public string valName;
				[ExplicitSerializationOrderNr(1)] public org.asam.ods.TS_ValueSeq value;
				[ExplicitSerializationOrderNr(2)] public org.asam.ods.T_LONGLONG unitId;

				public NameValueSeqUnitId(string valName, org.asam.ods.TS_ValueSeq value, org.asam.ods.T_LONGLONG unitId){
					this.valName = valName;
					this.value = value;
					this.unitId = unitId;
				}
			}
		}
	}
}
