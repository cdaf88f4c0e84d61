/*
 * Couples an attribute, given as an AIDName, with a unit identifier held in the two-part
 * T_LONGLONG, marshalled in that field order.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/AIDNameUnitId:1.0")]
			public struct AIDNameUnitId : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] public org.asam.ods.AIDName attr;
				/// <summary>
				/// T_LONGLONG is itself a struct, so this field nests its own high and low Int32
				/// values inside this struct on the wire.
				/// </summary>
				[ExplicitSerializationOrderNr(1)] public org.asam.ods.T_LONGLONG unitId;

				public AIDNameUnitId(org.asam.ods.AIDName attr, org.asam.ods.T_LONGLONG unitId){
					this.attr = attr;
					this.unitId = unitId;
				}
			}
		}
	}
}
