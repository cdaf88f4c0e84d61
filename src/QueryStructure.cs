/*
 * Selects attributes, each an AIDNameUnitId, and their order for ApplElemAccess.getInstances.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/QueryStructure:1.0")]
			public struct QueryStructure : IIdlEntity {
				/// <summary>
				/// The attributes to select, one entry for each attribute.
				/// </summary>
				[IdlSequence(0L)] [ExplicitSerializationOrderNr(0)] public org.asam.ods.AIDNameUnitId[] anuSeq;
				/// <summary>
				/// Sort keys in array order: the first entry sorts first, and each later entry only
				/// breaks ties left by the ones before it.
				/// </summary>
				[IdlSequence(0L)] [ExplicitSerializationOrderNr(1)] public org.asam.ods.SelOrder[] orderBy;

				/// <summary>
				/// Both arrays are stored as given, not copied, so the caller's later changes to
				/// their items show in this struct.
				/// </summary>
				public QueryStructure(org.asam.ods.AIDNameUnitId[] anuSeq, org.asam.ods.SelOrder[] orderBy){
					this.anuSeq = anuSeq;
					this.orderBy = orderBy;
				}
			}
		}
	}
}
