/*
 * Holds a minimum and a maximum as 16-bit integers, sent as an IDL struct with min first and max
 * second.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/RelationRange:1.0")]
			public struct RelationRange : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] public System.Int16 min;
				[ExplicitSerializationOrderNr(1)] public System.Int16 max;

				/// <summary>
				/// The constructor copies both bounds as given, so nothing here keeps min at or
				/// below max.
				/// </summary>
				public RelationRange(System.Int16 min, System.Int16 max){
					this.min = min;
					this.max = max;
				}
			}
		}
	}
}
