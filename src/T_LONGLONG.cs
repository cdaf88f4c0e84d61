/*
 * Holds two Int32 values, high then low, in a struct used for ids such as aid, unitId and
 * usergroupId.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/T_LONGLONG:1.0")]
			public struct T_LONGLONG : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] public System.Int32 high;
				[ExplicitSerializationOrderNr(1)] public System.Int32 low;

				/// <summary>
				/// The constructor takes high before low, matching the wire order, and because both
				/// are Int32, swapping the arguments compiles silently.
				/// </summary>
				public T_LONGLONG(System.Int32 high, System.Int32 low){
					this.high = high;
					this.low = low;
				}
			}
		}
	}
}
