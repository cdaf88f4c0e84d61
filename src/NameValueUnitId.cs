/*
 * Carries a value name, a typed value and the unit as a T_LONGLONG id.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/NameValueUnitId:1.0")]
			public struct NameValueUnitId : IIdlEntity {
				/// <summary>
				/// Name of the attribute the value belongs to. It is sent as a narrow IDL string
				/// and is the first of the three fields in the marshalled order.
				/// </summary>
				[ExplicitSerializationOrderNr(0)] [WideChar(false)] [StringValue()] public string valName;
				[ExplicitSerializationOrderNr(1)] public org.asam.ods.TS_Value value;
				/// <summary>
				/// Unlike NameValueUnit, the unit here is an id rather than a unit string. The
				/// order numbers put it last on the wire, after valName and value.
				/// </summary>
				[ExplicitSerializationOrderNr(2)] public org.asam.ods.T_LONGLONG unitId;

				/// <summary>
				/// No argument is checked, so a null valName is kept just as it is given.
				/// </summary>
				public NameValueUnitId(string valName, org.asam.ods.TS_Value value, org.asam.ods.T_LONGLONG unitId){
					this.valName = valName;
					this.value = value;
					this.unitId = unitId;
				}
			}
		}
	}
}
