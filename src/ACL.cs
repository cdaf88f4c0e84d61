/*
 * Pairs a user group id with an Int32 rights value, written in the order usergroupId then rights.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/ACL:1.0")]
			public struct ACL : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] public org.asam.ods.T_LONGLONG usergroupId;
				/// <summary>
				/// A raw Int32 with no enum type, so any 32-bit value passes through unchanged.
				/// </summary>
				[ExplicitSerializationOrderNr(1)] public System.Int32 rights;

				public ACL(org.asam.ods.T_LONGLONG usergroupId, System.Int32 rights){
					this.usergroupId = usergroupId;
					this.rights = rights;
				}
			}
		}
	}
}
