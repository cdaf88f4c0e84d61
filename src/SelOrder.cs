/*
 * Pairs an attribute, given as an AIDName, with a sort direction flag, and the struct is written
 * to the wire with attr first and ascending second.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/SelOrder:1.0")]
			public struct SelOrder : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] public org.asam.ods.AIDName attr;
				/// <summary>
				/// A single Boolean is the only direction field, so each attribute can be given
				/// just two orderings.
				/// </summary>
				[ExplicitSerializationOrderNr(1)] public System.Boolean ascending;

				public SelOrder(org.asam.ods.AIDName attr, System.Boolean ascending){
					this.attr = attr;
					this.ascending = ascending;
				}
			}
		}
	}
}
