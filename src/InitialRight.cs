/*
 * Bundles an Int32 rights value with two T_LONGLONG ids, usergroupId and refAid, marshalled in
 * that order.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/InitialRight:1.0")]
			public struct InitialRight : IIdlEntity {
				/// <summary>
				/// Here rights comes first, whereas ACL places it after usergroupId, so the two
				/// structs are not interchangeable on the wire even though they share two field
				/// types.
				/// </summary>
				[ExplicitSerializationOrderNr(0)] public System.Int32 rights;
				[ExplicitSerializationOrderNr(1)] public org.asam.ods.T_LONGLONG usergroupId;
				[ExplicitSerializationOrderNr(2)] public org.asam.ods.T_LONGLONG refAid;

				public InitialRight(System.Int32 rights, org.asam.ods.T_LONGLONG usergroupId, org.asam.ods.T_LONGLONG refAid){
					this.rights = rights;
					this.usergroupId = usergroupId;
					this.refAid = refAid;
				}
			}
		}
	}
}
