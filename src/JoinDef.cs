/*
 * Describes one join between two elements identified by T_LONGLONG ids, through a named reference
 * and with a JoinType, marshalled in the order fromAID, toAID, refName, joiningType.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/JoinDef:1.0")]
			public struct JoinDef : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] public org.asam.ods.T_LONGLONG fromAID;
				[ExplicitSerializationOrderNr(1)] public org.asam.ods.T_LONGLONG toAID;
				/// <summary>
				/// A narrow IDL string written between the two ids and the join type, so changing
				/// its order number would shift every later field on the wire and break agreement
				/// with the peer.
				/// </summary>
				[WideChar(false)] [StringValue()] [ExplicitSerializationOrderNr(2)] public string refName;
				[ExplicitSerializationOrderNr(3)] public org.asam.ods.JoinType joiningType;

				public JoinDef(org.asam.ods.T_LONGLONG fromAID, org.asam.ods.T_LONGLONG toAID, string refName, org.asam.ods.JoinType joiningType){
					this.fromAID = fromAID;
					this.toAID = toAID;
					this.refName = refName;
					this.joiningType = joiningType;
				}
			}
		}
	}
}
