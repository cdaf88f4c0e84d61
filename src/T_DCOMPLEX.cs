/*
 * Carries two Double values, r then i, with the same field order as T_COMPLEX but eight-byte
 * fields.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/T_DCOMPLEX:1.0")]
			public struct T_DCOMPLEX : IIdlEntity {
				/// <summary>
				/// Converting into T_COMPLEX needs explicit casts, because narrowing Double to
				/// Single can lose precision.
				/// </summary>
				[ExplicitSerializationOrderNr(0)] public System.Double r;
				[ExplicitSerializationOrderNr(1)] public System.Double i;

				public T_DCOMPLEX(System.Double r, System.Double i){
					this.r = r;
					this.i = i;
				}
			}
		}
	}
}
