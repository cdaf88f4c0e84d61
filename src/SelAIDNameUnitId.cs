/*
 * Extends the attribute and unit pairing of AIDNameUnitId with an AggrFunc, marshalled as attr,
 * unitId, aggregate.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/SelAIDNameUnitId:1.0")]
			public struct SelAIDNameUnitId : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] public org.asam.ods.AIDName attr;
				[ExplicitSerializationOrderNr(1)] public org.asam.ods.T_LONGLONG unitId;
				/// <summary>
				/// With the last order number, this field is written after the nested AIDName and
				/// T_LONGLONG, so on the wire the struct differs from AIDNameUnitId only by this
				/// trailing value.
				/// </summary>
				[ExplicitSerializationOrderNr(2)] public org.asam.ods.AggrFunc aggregate;

				public SelAIDNameUnitId(org.asam.ods.AIDName attr, org.asam.ods.T_LONGLONG unitId, org.asam.ods.AggrFunc aggregate){
					this.attr = attr;
					this.unitId = unitId;
					this.aggregate = aggregate;
				}
			}
		}
	}
}
