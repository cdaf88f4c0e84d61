/*
 * Carries the values of one attribute, given as an AIDName, for several instances, with the unit as a T_LONGLONG id; insertInstances and updateInstances take it.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/AIDNameValueSeqUnitId:1.0")]
			public struct AIDNameValueSeqUnitId : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] public org.asam.ods.AIDName attr;
				[ExplicitSerializationOrderNr(1)] public org.asam.ods.T_LONGLONG unitId;
				[ExplicitSerializationOrderNr(2)] public org.asam.ods.TS_ValueSeq values;

				public AIDNameValueSeqUnitId(org.asam.ods.AIDName attr, org.asam.ods.T_LONGLONG unitId, org.asam.ods.TS_ValueSeq values){
					this.attr = attr;
					this.unitId = unitId;
					this.values = values;
				}
			}
		}
	}
}
