/*
 * Carries, for one application element, the values of each selected attribute across the found instances; getInstances returns it.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/ElemResultSet:1.0")]
			public struct ElemResultSet : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] public org.asam.ods.T_LONGLONG aid;
				[IdlSequence(0L)] [ExplicitSerializationOrderNr(1)] public org.asam.ods.NameValueSeqUnitId[] attrValues;

				public ElemResultSet(org.asam.ods.T_LONGLONG aid, org.asam.ods.NameValueSeqUnitId[] attrValues){
					this.aid = aid;
					this.attrValues = attrValues;
				}
			}
		}
	}
}
