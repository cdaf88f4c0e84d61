/*
 * Pairs an enumeration name with its items, each an EnumerationItemStructure holding an Int32
 * index and a name, sent as a string followed by an unbounded sequence.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/EnumerationStructure:1.0")]
			public struct EnumerationStructure : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] [WideChar(false)] [StringValue()] public string enumName;
				/// <summary>
				/// An item's position in this array and its own index field are separate values,
				/// and this struct does not relate them.
				/// </summary>
				[IdlSequence(0L)] [ExplicitSerializationOrderNr(1)] public org.asam.ods.EnumerationItemStructure[] items;

				public EnumerationStructure(string enumName, org.asam.ods.EnumerationItemStructure[] items){
					this.enumName = enumName;
					this.items = items;
				}
			}
		}
	}
}
