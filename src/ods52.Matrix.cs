/*
 * Declares the IIOP.NET contracts a client uses to call a remote measurement-data server.
 * SubMatrix hands out a ValueMatrix, either plainly or in a chosen ValueMatrixMode. ValueMatrix
 * reads and writes values by column range or by measurement point, and SetType picks how each
 * write applies. SMatLink relates two SubMatrix objects and their column arrays through a link
 * type and an ordinal number. Every operation declares AoException, and the enums travel as
 * ordinals, so their numbering is part of the wire contract.
 */
using System;
using Ch.Elca.Iiop.Idl;

namespace org {
	namespace asam {
		namespace ods {
			/// <summary>
			/// IIOP.NET resolves the type by this RepositoryID, so it must match the server's IDL
			/// identifier exactly. ConcreteInterface maps the type to an IDL interface, which means
			/// clients work through remote object references.
			/// </summary>
			[RepositoryID("IDL:org/asam/ods/SMatLink:1.0")]
			[InterfaceType(IdlTypeInterface.ConcreteInterface)]
			public interface SMatLink : IIdlEntity {
				/// <summary>
				/// FromIdlName fixes the operation name sent on the wire, so renaming the C# method
				/// alone does not change the remote call. ThrowsIdlException lets a server-raised
				/// AoException reach the caller as that type.
				/// </summary>
				[FromIdlName("getLinkType")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				org.asam.ods.BuildUpFunction getLinkType();
				[FromIdlName("getOrdinalNumber")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				int getOrdinalNumber();
				/// <summary>
				/// The SMat1 and SMat2 members form two parallel getter and setter sets, one for
				/// each side of the link, and each side has its own column array.
				/// </summary>
				[FromIdlName("getSMat1")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				org.asam.ods.SubMatrix getSMat1();
				/// <summary>
				/// IdlSequence(0) marks an unbounded IDL sequence, because a bound of 0 means there
				/// is no length limit.
				/// </summary>
				[FromIdlName("getSMat1Columns")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				[return: IdlSequence(0)]
				org.asam.ods.Column[] getSMat1Columns();
				[FromIdlName("getSMat2")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				org.asam.ods.SubMatrix getSMat2();
				[FromIdlName("getSMat2Columns")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				[return: IdlSequence(0)]
				org.asam.ods.Column[] getSMat2Columns();
				[FromIdlName("setLinkType")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				void setLinkType(org.asam.ods.BuildUpFunction linkType);
				[FromIdlName("setOrdinalNumber")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				void setOrdinalNumber(int ordinalNumber);
				[FromIdlName("setSMat1")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				void setSMat1(org.asam.ods.SubMatrix subMat1);
				[FromIdlName("setSMat1Columns")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				void setSMat1Columns([IdlSequence(0)] org.asam.ods.Column[] columns);
				[FromIdlName("setSMat2")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				void setSMat2(org.asam.ods.SubMatrix subMat2);
				[FromIdlName("setSMat2Columns")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				void setSMat2Columns([IdlSequence(0)] org.asam.ods.Column[] columns);
			}
			/// <summary>
			/// IdlEnum marshals members by ordinal, so the values 0 to 21 must stay contiguous and
			/// in this order. Inserting or renumbering a member would shift every later code the
			/// server receives, for example NOTLIKE would no longer arrive as 20.
			/// </summary>
			[Serializable]
			[IdlEnum]
			[RepositoryID("IDL:org/asam/ods/SelOpcode:1.0")]
			public enum SelOpcode {
				EQ = 0,
				NEQ = 1,
				LT = 2,
				GT = 3,
				LTE = 4,
				GTE = 5,
				INSET = 6,
				NOTINSET = 7,
				LIKE = 8,
				CI_EQ = 9,
				CI_NEQ = 10,
				CI_LT = 11,
				CI_GT = 12,
				CI_LTE = 13,
				CI_GTE = 14,
				CI_INSET = 15,
				CI_NOTINSET = 16,
				CI_LIKE = 17,
				IS_NULL = 18,
				IS_NOT_NULL = 19,
				NOTLIKE = 20,
				CI_NOTLIKE = 21
			}
			/// <summary>
			/// The same ordinal rule holds here, so AND through CLOSE must keep the values 0 to 4.
			/// </summary>
			[Serializable]
			[IdlEnum]
			[RepositoryID("IDL:org/asam/ods/SelOperator:1.0")]
			public enum SelOperator {
				AND = 0,
				OR = 1,
				NOT = 2,
				OPEN = 3,
				CLOSE = 4
			}
			/// <summary>
			/// This enum has two kinds of selection item, a value item and an operator item, and
			/// they pair with SelOpcode and SelOperator.
			/// </summary>
			[Serializable]
			[IdlEnum]
			[RepositoryID("IDL:org/asam/ods/SelType:1.0")]
			public enum SelType {
				SEL_VALUE_TYPE = 0,
				SEL_OPERATOR_TYPE = 1
			}
			/// <summary>
			/// setValueMeaPoint, setValueVector and setValue take this enum as their first or
			/// second argument to choose how a write applies.
			/// </summary>
			[Serializable]
			[IdlEnum]
			[RepositoryID("IDL:org/asam/ods/SetType:1.0")]
			public enum SetType {
				APPEND = 0,
				INSERT = 1,
				UPDATE = 2,
				REMOVE = 3
			}
			/// <summary>
			/// The ordinal order SUCCESS &lt; INFORMATION &lt; WARNING &lt; ERROR is fixed by the
			/// wire mapping.
			/// </summary>
			[Serializable]
			[IdlEnum]
			[RepositoryID("IDL:org/asam/ods/SeverityFlag:1.0")]
			public enum SeverityFlag {
				SUCCESS = 0,
				INFORMATION = 1,
				WARNING = 2,
				ERROR = 3
			}
			/// <summary>
			/// SubMatrix extends InstanceElement, so an implementation must also provide that
			/// interface's members.
			/// </summary>
			[RepositoryID("IDL:org/asam/ods/SubMatrix:1.0")]
			[InterfaceType(IdlTypeInterface.ConcreteInterface)]
			public interface SubMatrix : IIdlEntity, org.asam.ods.InstanceElement {
				/// <summary>
				/// The StringValue and WideChar(false) pair marshals the argument as a narrow IDL
				/// string. The same pair is repeated on each string parameter and string array
				/// below, and removing it would change the wire type.
				/// </summary>
				[FromIdlName("getColumns")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				[return: IdlSequence(0)]
				org.asam.ods.Column[] getColumns([StringValue, WideChar(false)] System.String colPattern);
				[FromIdlName("getValueMatrix")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				org.asam.ods.ValueMatrix getValueMatrix();
				[FromIdlName("listColumns")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				[return: StringValue, WideChar(false), IdlSequence(0)]
				System.String[] listColumns([StringValue, WideChar(false)] System.String colPattern);
				/// <summary>
				/// This is the mode-taking variant of getValueMatrix. The resulting matrix reports
				/// its mode through ValueMatrix.getMode.
				/// </summary>
				[FromIdlName("getValueMatrixInMode")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				org.asam.ods.ValueMatrix getValueMatrixInMode(org.asam.ods.ValueMatrixMode vmMode);
			}
			[RepositoryID("IDL:org/asam/ods/ValueMatrix:1.0")]
			[InterfaceType(IdlTypeInterface.ConcreteInterface)]
			public interface ValueMatrix : IIdlEntity {
				[FromIdlName("getColumns")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				[return: IdlSequence(0)]
				org.asam.ods.Column[] getColumns([WideChar(false), StringValue] System.String colPattern);
				[FromIdlName("getColumnCount")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				int getColumnCount();
				[FromIdlName("getIndependentColumns")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				[return: IdlSequence(0)]
				org.asam.ods.Column[] getIndependentColumns([StringValue, WideChar(false)] System.String colPattern);
				[FromIdlName("getRowCount")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				int getRowCount();
				/// <summary>
				/// This reads one measurement point across columns, with meaPoint as an int index,
				/// and returns an iterator instead of an array.
				/// </summary>
				[FromIdlName("getValueMeaPoint")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				org.asam.ods.NameValueUnitIterator getValueMeaPoint(int meaPoint);
				/// <summary>
				/// startPoint and count select a run of points along a single Column. The result is
				/// one TS_ValueSeq, which setValueVector accepts back.
				/// </summary>
				[FromIdlName("getValueVector")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				org.asam.ods.TS_ValueSeq getValueVector(org.asam.ods.Column col, int startPoint, int count);
				[FromIdlName("listColumns")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				[return: IdlSequence(0), WideChar(false), StringValue]
				System.String[] listColumns([StringValue, WideChar(false)] System.String colPattern);
				[FromIdlName("listIndependentColumns")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				[return: IdlSequence(0), StringValue, WideChar(false)]
				System.String[] listIndependentColumns([StringValue, WideChar(false)] System.String colPattern);
				/// <summary>
				/// This removal names its columns by string, while removeValueVector takes a Column
				/// reference and a point range.
				/// </summary>
				[FromIdlName("removeValueMeaPoint")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				void removeValueMeaPoint([IdlSequence(0), StringValue, WideChar(false)] System.String[] columnNames, int meaPoint, int count);
				[FromIdlName("removeValueVector")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				void removeValueVector(org.asam.ods.Column col, int startPoint, int count);
				[FromIdlName("setValueMeaPoint")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				void setValueMeaPoint(org.asam.ods.SetType _set, int meaPoint, [IdlSequence(0)] org.asam.ods.NameValue[] value);
				[FromIdlName("setValueVector")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				void setValueVector(org.asam.ods.Column col, org.asam.ods.SetType _set, int startPoint, org.asam.ods.TS_ValueSeq value);
				/// <summary>
				/// setValue writes several columns in one call from NameValueSeqUnit entries, the
				/// same element type that getValue returns.
				/// </summary>
				[FromIdlName("setValue")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				void setValue(org.asam.ods.SetType _set, int startPoint, [IdlSequence(0)] org.asam.ods.NameValueSeqUnit[] value);
				[FromIdlName("addColumn")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				org.asam.ods.Column addColumn(org.asam.ods.NameUnit newColumn);
				[FromIdlName("listScalingColumns")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				[return: WideChar(false), IdlSequence(0), StringValue]
				System.String[] listScalingColumns([WideChar(false), StringValue] System.String colPattern);
				/// <summary>
				/// getScalingColumns is the reference-returning counterpart of listScalingColumns.
				/// Its results can be passed to listColumnsScaledBy, getColumnsScaledBy and
				/// addColumnScaledBy.
				/// </summary>
				[FromIdlName("getScalingColumns")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				[return: IdlSequence(0)]
				org.asam.ods.Column[] getScalingColumns([WideChar(false), StringValue] System.String colPattern);
				[FromIdlName("listColumnsScaledBy")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				[return: WideChar(false), StringValue, IdlSequence(0)]
				System.String[] listColumnsScaledBy(org.asam.ods.Column scalingColumn);
				[FromIdlName("getColumnsScaledBy")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				[return: IdlSequence(0)]
				org.asam.ods.Column[] getColumnsScaledBy(org.asam.ods.Column scalingColumn);
				/// <summary>
				/// This works like addColumn, but it also ties the new column to an existing
				/// scaling column.
				/// </summary>
				[FromIdlName("addColumnScaledBy")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				org.asam.ods.Column addColumnScaledBy(org.asam.ods.NameUnit newColumn, org.asam.ods.Column scalingColumn);
				[FromIdlName("destroy")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				void destroy();
				/// <summary>
				/// Columns are given as references here, together with a shared startPoint and
				/// count that apply to every column requested.
				/// </summary>
				[FromIdlName("getValue")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				[return: IdlSequence(0)]
				org.asam.ods.NameValueSeqUnit[] getValue([IdlSequence(0)] org.asam.ods.Column[] columns, int startPoint, int count);
				[FromIdlName("getMode")]
				[ThrowsIdlException(typeof(org.asam.ods.AoException))]
				org.asam.ods.ValueMatrixMode getMode();
			}
			/// <summary>
			/// The ordinals are fixed by IdlEnum. The enum is passed to
			/// SubMatrix.getValueMatrixInMode and returned by ValueMatrix.getMode.
			/// </summary>
			[Serializable]
			[IdlEnum]
			[RepositoryID("IDL:org/asam/ods/ValueMatrixMode:1.0")]
			public enum ValueMatrixMode {
				CALCULATED = 0,
				STORAGE = 1
			}
		}
	}
}
