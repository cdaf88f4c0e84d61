/*
 * Carries two Single values, r then i, in that wire order; T_DCOMPLEX has the same layout with
 * Double fields.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/T_COMPLEX:1.0")]
			public struct T_COMPLEX : IIdlEntity {
				/// <summary>
				/// A four-byte float, so a value computed as Double is rounded to single precision
				/// when stored here.
				/// </summary>
				[ExplicitSerializationOrderNr(0)] public System.Single r;
				[ExplicitSerializationOrderNr(1)] public System.Single i;

				public T_COMPLEX(System.Single r, System.Single i){
					this.r = r;
					this.i = i;
				}
			}
		}
	}
}
