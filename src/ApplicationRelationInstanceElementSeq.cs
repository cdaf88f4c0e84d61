/*
 * Groups one ApplicationRelation reference with an array of InstanceElement references, as an IDL
 * struct that IIOP.NET marshals field by field in the numbered order, applRel first and instances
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/ApplicationRelationInstanceElementSeq:1.0")]
			public struct ApplicationRelationInstanceElementSeq : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] public org.asam.ods.ApplicationRelation applRel;
				/// <summary>
				/// Marshalled as an unbounded IDL sequence, because the zero bound in IdlSequence
				/// sets no upper limit on the array length.
				/// </summary>
				[IdlSequence(0L)] [ExplicitSerializationOrderNr(1)] public org.asam.ods.InstanceElement[] instances;

				public ApplicationRelationInstanceElementSeq(org.asam.ods.ApplicationRelation applRel, org.asam.ods.InstanceElement[] instances){
					this.applRel = applRel;
					this.instances = instances;
				}
			}
		}
	}
}
