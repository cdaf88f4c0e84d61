/*
 * Carries the first results of getInstancesExt and the iterator that pages through the rest of them.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/ResultSetExt:1.0")]
			public struct ResultSetExt : IIdlEntity {
				[IdlSequence(0L)] [ExplicitSerializationOrderNr(0)] public org.asam.ods.ElemResultSetExt[] firstElems;
				[ExplicitSerializationOrderNr(1)] public org.asam.ods.ElemResultSetExtSeqIterator restElems;

				public ResultSetExt(org.asam.ods.ElemResultSetExt[] firstElems, org.asam.ods.ElemResultSetExtSeqIterator restElems){
					this.firstElems = firstElems;
					this.restElems = restElems;
				}
			}
		}
	}
}
