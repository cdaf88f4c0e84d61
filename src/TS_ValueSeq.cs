/*
 * A sequence of typed values: the union that holds the values and one flag a value.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/TS_ValueSeq:1.0")]
			public struct TS_ValueSeq : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] public org.asam.ods.TS_UnionSeq u;
				[IdlSequence(0L)] [ExplicitSerializationOrderNr(1)] public System.Int16[] flag;

				public TS_ValueSeq(org.asam.ods.TS_UnionSeq u, System.Int16[] flag){
					this.u = u;
					this.flag = flag;
				}
			}
		}
	}
}
