/*
 * Holds one enumeration item as an Int32 index and a narrow-string name, and serves as the element
 * type of EnumerationStructure.items.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/EnumerationItemStructure:1.0")]
			public struct EnumerationItemStructure : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] public System.Int32 index;
				/// <summary>
				/// A default-constructed value leaves itemName null and index zero, since a struct
				/// always has the implicit parameterless constructor.
				/// </summary>
				[WideChar(false)] [StringValue()] [ExplicitSerializationOrderNr(1)] public string itemName;

				public EnumerationItemStructure(System.Int32 index, string itemName){
					this.index = index;
					this.itemName = itemName;
				}
			}
		}
	}
}
