/*
 * Carries, for one application element, the values of each selected attribute across the found instances, in the extended query form.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/ElemResultSetExt:1.0")]
			public struct ElemResultSetExt : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] public org.asam.ods.T_LONGLONG aid;
				[IdlSequence(0L)] [ExplicitSerializationOrderNr(1)] public org.asam.ods.NameValueSeqUnitId[] values;

				public ElemResultSetExt(org.asam.ods.T_LONGLONG aid, org.asam.ods.NameValueSeqUnitId[] values){
					this.aid = aid;
					this.values = values;
				}
			}
		}
	}
}
