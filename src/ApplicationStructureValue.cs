/*
 * Carries the whole application model in one value: its elements, each with its attributes, and its relations.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/ApplicationStructureValue:1.0")]
			public struct ApplicationStructureValue : IIdlEntity {
				[IdlSequence(0L)] [ExplicitSerializationOrderNr(0)] public org.asam.ods.ApplElem[] applElems;
				[IdlSequence(0L)] [ExplicitSerializationOrderNr(1)] public org.asam.ods.ApplRel[] applRels;

				public ApplicationStructureValue(org.asam.ods.ApplElem[] applElems, org.asam.ods.ApplRel[] applRels){
					this.applElems = applElems;
					this.applRels = applRels;
				}
			}
		}
	}
}
