/*
 * Selects attributes, each a SelAIDNameUnitId with its aggregate function, and their order for ApplElemAccess.getInstancesExt.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/QueryStructureExt:1.0")]
			public struct QueryStructureExt : IIdlEntity {
				[IdlSequence(0L)] [ExplicitSerializationOrderNr(0)] public org.asam.ods.SelAIDNameUnitId[] anuSeq;
				[IdlSequence(0L)] [ExplicitSerializationOrderNr(1)] public org.asam.ods.SelOrder[] orderBy;

				public QueryStructureExt(org.asam.ods.SelAIDNameUnitId[] anuSeq, org.asam.ods.SelOrder[] orderBy){
					this.anuSeq = anuSeq;
					this.orderBy = orderBy;
				}
			}
		}
	}
}
