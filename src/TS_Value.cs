/*
 * A typed value: the union that holds it and a flag that tells whether the value is valid.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/TS_Value:1.0")]
			public struct TS_Value : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] public org.asam.ods.TS_Union u;
				[ExplicitSerializationOrderNr(1)] public System.Int16 flag;

				public TS_Value(org.asam.ods.TS_Union u, System.Int16 flag){
					this.u = u;
					this.flag = flag;
				}
			}
		}
	}
}
