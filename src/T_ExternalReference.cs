/*
 * Carries three narrow strings, description, mimeType and location, sent in that order as an IDL
 * struct.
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
			[Serializable][StructLayout(LayoutKind.Auto)][IdlStruct()][ExplicitSerializationOrdered()][RepositoryID("IDL:org/asam/ods/T_ExternalReference:1.0")]
			public struct T_ExternalReference : IIdlEntity {
				[ExplicitSerializationOrderNr(0)] [WideChar(false)] [StringValue()] public string description;
				[WideChar(false)] [StringValue()] [ExplicitSerializationOrderNr(1)] public string mimeType;
				/// <summary>
				/// All three fields are strings, so the positional constructor accepts them in the
				/// wrong order without a compile error, and only the order numbers fix which value
				/// goes where on the wire.
				/// </summary>
				[ExplicitSerializationOrderNr(2)] [WideChar(false)] [StringValue()] public string location;

				public T_ExternalReference(string description, string mimeType, string location){
					this.description = description;
					this.mimeType = mimeType;
					this.location = location;
				}
			}
		}
	}
}
