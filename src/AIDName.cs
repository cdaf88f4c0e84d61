/*
 * Identifies an attribute by a T_LONGLONG id plus a name string, and is nested as the attr field
 * of SelOrder, AIDNameUnitId and SelAIDNameUnitId.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/AIDName:1.0")]
			public struct AIDName : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] public org.asam.ods.T_LONGLONG aid;
				/// <summary>
				/// Sent as a narrow string after aid, as its order number of one requires.
				/// </summary>
				[WideChar(false)] [StringValue()] [ExplicitSerializationOrderNr(1)] public string aaName;

				public AIDName(org.asam.ods.T_LONGLONG aid, string aaName){
					this.aid = aid;
					this.aaName = aaName;
				}
			}
		}
	}
}
