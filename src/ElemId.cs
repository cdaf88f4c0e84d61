/*
 * Identifies an element by two T_LONGLONG ids, aid then iid, so the struct amounts to four Int32
 * values on the wire, in the order aid.high, aid.low, iid.high, iid.low.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/ElemId:1.0")]
			public struct ElemId : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] public org.asam.ods.T_LONGLONG aid;
				[ExplicitSerializationOrderNr(1)] public org.asam.ods.T_LONGLONG iid;

				public ElemId(org.asam.ods.T_LONGLONG aid, org.asam.ods.T_LONGLONG iid){
					this.aid = aid;
					this.iid = iid;
				}
			}
		}
	}
}
