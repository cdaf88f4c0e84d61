/*
 * Describes a relation between two elements given as T_LONGLONG ids, with four name strings, one
 * RelationType and two RelationRange values. All nine fields are marshalled strictly by their
 * order numbers, so the peer's IDL struct must list them in the same sequence.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/ApplRel:1.0")]
			public struct ApplRel : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] public org.asam.ods.T_LONGLONG elem1;
				[ExplicitSerializationOrderNr(1)] public org.asam.ods.T_LONGLONG elem2;
				[WideChar(false)] [StringValue()] [ExplicitSerializationOrderNr(2)] public string arName;
				[WideChar(false)] [StringValue()] [ExplicitSerializationOrderNr(3)] public string invName;
				[WideChar(false)] [StringValue()] [ExplicitSerializationOrderNr(4)] public string brName;
				[WideChar(false)] [StringValue()] [ExplicitSerializationOrderNr(5)] public string invBrName;
				/// <summary>
				/// Only one RelationType field exists, at order six, while RelationRange appears
				/// twice, at orders seven and eight.
				/// </summary>
				[ExplicitSerializationOrderNr(6)] public org.asam.ods.RelationType arRelationType;
				[ExplicitSerializationOrderNr(7)] public org.asam.ods.RelationRange arRelationRange;
				[ExplicitSerializationOrderNr(8)] public org.asam.ods.RelationRange invRelationRange;

				/// <summary>
				/// Parameters follow the wire order, and because the two RelationRange arguments
				/// and the four string arguments share types, swapping any of them compiles without
				/// error.
				/// </summary>
				public ApplRel(org.asam.ods.T_LONGLONG elem1, org.asam.ods.T_LONGLONG elem2, string arName, string invName, string brName, string invBrName, org.asam.ods.RelationType arRelationType, org.asam.ods.RelationRange arRelationRange, org.asam.ods.RelationRange invRelationRange){
					this.elem1 = elem1;
					this.elem2 = elem2;
					this.arName = arName;
					this.invName = invName;
					this.brName = brName;
					this.invBrName = invBrName;
					this.arRelationType = arRelationType;
					this.arRelationRange = arRelationRange;
					this.invRelationRange = invRelationRange;
				}
			}
		}
	}
}
