/*
 * Declares the client-side CORBA contracts, through IIOP.NET, for a measurement-data server's base
 * model, binary blobs, value columns, enumeration definitions and result iterators, along with
 * three IDL enumerations. Each interface method is a remote call: IIOP.NET uses the `RepositoryID`
 * and `FromIdlName` attributes to build the request, and any server-side failure comes back as an
 * `AoException`. Strings are marked `WideChar(false)`, so they travel as narrow IDL strings rather
 * than wide strings. Sequences are `IdlSequence(0)`, which means unbounded, so returned arrays can
 * be any length, including empty.
 */
using System;
using Ch.Elca.Iiop.Idl;

namespace org {
namespace asam {
namespace ods {
/// <summary>
/// The repository ID must match the server's IDL type exactly, or IIOP.NET cannot bind a remote
/// reference to this interface. `ConcreteInterface` maps it as an ordinary CORBA object reference.
/// </summary>
[InterfaceType(IdlTypeInterface.ConcreteInterface), RepositoryID("IDL:org/asam/ods/BaseElement:1.0")]
public interface BaseElement : IIdlEntity {

    /// <summary>
    /// The relation list is an unbounded sequence, so an element with no relations yields an empty
    /// array rather than null.
    /// </summary>
    [FromIdlName("getAllRelations"), ThrowsIdlException(typeof(AoException))][return: IdlSequence(0)]
    BaseRelation[] getAllRelations();

    /// <summary>
    /// `getAttributes` and `listAttributes` take the same pattern argument: the first returns
    /// attribute objects, the second returns only their names.
    /// </summary>
    [FromIdlName("getAttributes"), ThrowsIdlException(typeof(AoException))][return: IdlSequence(0)]
    BaseAttribute[] getAttributes([WideChar(false), StringValue]string baPattern);

    [FromIdlName("getRelatedElementsByRelationship"), ThrowsIdlException(typeof(AoException))][return: IdlSequence(0)]
    BaseElement[] getRelatedElementsByRelationship(
        Relationship brRelationship);

    [FromIdlName("getRelationsByType"), ThrowsIdlException(typeof(AoException))][return: IdlSequence(0)]
    BaseRelation[] getRelationsByType(RelationType brRelationType);

    /// <summary>
    /// The C# name has a leading underscore, but `FromIdlName` maps it back to the IDL operation
    /// `getType`, so the remote call is unaffected.
    /// </summary>
    [FromIdlName("getType"), ThrowsIdlException(typeof(AoException))][return: WideChar(false), StringValue]
    string _getType();

    [FromIdlName("isTopLevel"), ThrowsIdlException(typeof(AoException))]
    bool isTopLevel();

    [FromIdlName("listAttributes"), ThrowsIdlException(typeof(AoException))][return: IdlSequence(0), StringValue, WideChar(false)]
    string[] listAttributes([StringValue, WideChar(false)] string baPattern);

    /// <summary>
    /// `listRelatedElementsByRelationship` returns names, while `getRelatedElementsByRelationship`
    /// above returns element references for the same relationship argument.
    /// </summary>
    [FromIdlName("listRelatedElementsByRelationship"), ThrowsIdlException(typeof(AoException))][return: IdlSequence(0), WideChar(false), StringValue]
    string[] listRelatedElementsByRelationship(Relationship brRelationship);
}

/// <summary>
/// A relation exposes its two ends through `getElem1` and `getElem2`, and reports its name, range
/// and relationship for both the forward and the inverse direction.
/// </summary>
[InterfaceType(IdlTypeInterface.ConcreteInterface), RepositoryID("IDL:org/asam/ods/BaseRelation:1.0")]
public interface BaseRelation : IIdlEntity {

    [FromIdlName("getElem1"), ThrowsIdlException(typeof(AoException))]
    BaseElement getElem1();

    [FromIdlName("getElem2"), ThrowsIdlException(typeof(AoException))]
    BaseElement getElem2();

    [FromIdlName("getInverseRelationRange"), ThrowsIdlException(typeof(AoException))]
    RelationRange getInverseRelationRange();

    [FromIdlName("getInverseRelationship"), ThrowsIdlException(typeof(AoException))]
    Relationship getInverseRelationship();

    [FromIdlName("getRelationName"), ThrowsIdlException(typeof(AoException))][return: WideChar(false), StringValue]
    string getRelationName();

    [FromIdlName("getRelationRange"), ThrowsIdlException(typeof(AoException))]
    RelationRange getRelationRange();

    [FromIdlName("getRelationship"), ThrowsIdlException(typeof(AoException))]
    Relationship getRelationship();

    [FromIdlName("getRelationType"), ThrowsIdlException(typeof(AoException))]
    RelationType getRelationType();

    /// <summary>
    /// Putting the return attributes on their own line changes nothing; it is equivalent to the
    /// single-line form used by the other methods.
    /// </summary>
    [FromIdlName("getInverseRelationName"), ThrowsIdlException(typeof(AoException))]
    [return: WideChar(false), StringValue]
    string getInverseRelationName();
}

/// <summary>
/// Reaches the base model as a whole. Elements can be looked up by exact type, by name pattern, or
/// restricted to top-level elements, and `getRelation` resolves the relation between two element
/// references.
/// </summary>
[InterfaceType(IdlTypeInterface.ConcreteInterface), RepositoryID("IDL:org/asam/ods/BaseStructure:1.0")]
public interface BaseStructure : IIdlEntity {

    [FromIdlName("getElementByType"), ThrowsIdlException(typeof(AoException))]
    BaseElement getElementByType([WideChar(false), StringValue]string beType);

    [FromIdlName("getElements"), ThrowsIdlException(typeof(AoException))][return: IdlSequence(0)]
    BaseElement[] getElements([WideChar(false), StringValue]string bePattern);

    [FromIdlName("getRelation"), ThrowsIdlException(typeof(AoException))]
    BaseRelation getRelation(BaseElement elem1, BaseElement elem2);

    [FromIdlName("getTopLevelElements"), ThrowsIdlException(typeof(AoException))][return: IdlSequence(0)]
    BaseElement[] getTopLevelElements([WideChar(false), StringValue]string bePattern);

    [FromIdlName("getVersion"), ThrowsIdlException(typeof(AoException))]
    [return: WideChar(false), StringValue]
    string getVersion();

    /// <summary>
    /// The `list` variants return names and the `get` variants return object references. The order
    /// of the attributes inside `[return: ...]` does not matter.
    /// </summary>
    [FromIdlName("listElements"), ThrowsIdlException(typeof(AoException))][return: StringValue, WideChar(false), IdlSequence(0)]
    string[] listElements([WideChar(false), StringValue]string bePattern);

    [FromIdlName("listTopLevelElements"), ThrowsIdlException(typeof(AoException))][return: WideChar(false), IdlSequence(0), StringValue]
    string[] listTopLevelElements([StringValue, WideChar(false)] string bePattern);
}

/// <summary>
/// Remote byte container with a text header. Every read or write is a separate network round trip.
/// </summary>
[InterfaceType(IdlTypeInterface.ConcreteInterface), RepositoryID("IDL:org/asam/ods/Blob:1.0")]
public interface Blob : IIdlEntity {

    [FromIdlName("append"), ThrowsIdlException(typeof(AoException))]
    void append([IdlSequence(0)]byte[] value);

    [FromIdlName("compare"), ThrowsIdlException(typeof(AoException))]
    bool compare(Blob aBlob);

    /// <summary>
    /// `offset` and `length` are 32-bit IDL longs. Any bounds checking happens on the server, which
    /// reports errors as `AoException`.
    /// </summary>
    [FromIdlName("get"), ThrowsIdlException(typeof(AoException))][return: IdlSequence(0)]
    byte[] _get(int offset,
        int length);

    [FromIdlName("getHeader"), ThrowsIdlException(typeof(AoException))]
    [return: WideChar(false), StringValue]
    string getHeader();

    [FromIdlName("getLength"), ThrowsIdlException(typeof(AoException))]
    int getLength();

    /// <summary>
    /// `_set` replaces the content, while `append` adds to it. As with `_get`, the underscore name
    /// maps to the IDL operation `set`.
    /// </summary>
    [FromIdlName("set"), ThrowsIdlException(typeof(AoException))]
    void _set([IdlSequence(0)]byte[] value);

    [FromIdlName("setHeader"), ThrowsIdlException(typeof(AoException))]
    void setHeader([WideChar(false), StringValue]string header);

    [FromIdlName("destroy"), ThrowsIdlException(typeof(AoException))]
    void destroy();
}

/// <summary>
/// IDL enums are marshalled by their zero-based position: `BUP_JOIN` is 0, `BUP_MERGE` is 1 and
/// `BUP_SORT` is 2. Reordering or inserting members therefore changes the values the server
/// receives.
/// </summary>
[Serializable, IdlEnum, RepositoryID("IDL:org/asam/ods/BuildUpFunction:1.0")]
public enum BuildUpFunction
{
    BUP_JOIN,
    BUP_MERGE,
    BUP_SORT
}

/// <summary>
/// Remote view of one value column. Its formula, unit, independent and scaling flags, sequence
/// representation and generation parameters can be read and written through getter and setter
/// pairs.
/// </summary>
[InterfaceType(IdlTypeInterface.ConcreteInterface), RepositoryID("IDL:org/asam/ods/Column:1.0")]
public interface Column : IIdlEntity {

    [FromIdlName("getFormula"), ThrowsIdlException(typeof(AoException))]
    [return: WideChar(false), StringValue]
    string getFormula();

    [FromIdlName("getName"), ThrowsIdlException(typeof(AoException))]
    [return: WideChar(false), StringValue]
    string getName();

    [FromIdlName("getSourceMQ"), ThrowsIdlException(typeof(AoException))]
    InstanceElement getSourceMQ();

    [FromIdlName("getUnit"), ThrowsIdlException(typeof(AoException))]
    [return: WideChar(false), StringValue]
    string getUnit();

    [FromIdlName("setFormula"), ThrowsIdlException(typeof(AoException))]
    void setFormula([WideChar(false), StringValue]string formula);

    [FromIdlName("setUnit"), ThrowsIdlException(typeof(AoException))]
    void setUnit([WideChar(false), StringValue]string unit);

    [FromIdlName("isIndependent"), ThrowsIdlException(typeof(AoException))]
    bool isIndependent();

    [FromIdlName("isScaling"), ThrowsIdlException(typeof(AoException))]
    bool isScaling();

    [FromIdlName("setIndependent"), ThrowsIdlException(typeof(AoException))]
    void setIndependent(bool independent);

    [FromIdlName("setScaling"), ThrowsIdlException(typeof(AoException))]
    void setScaling(bool scaling);

    [FromIdlName("getDataType"), ThrowsIdlException(typeof(AoException))]
    DataType getDataType();

    [FromIdlName("destroy"), ThrowsIdlException(typeof(AoException))]
    void destroy();

    /// <summary>
    /// The sequence representation is a plain `int` with no client-side range check; whatever the
    /// server does not accept comes back as `AoException`.
    /// </summary>
    [FromIdlName("getSequenceRepresentation"), ThrowsIdlException(typeof(AoException))]
    int getSequenceRepresentation();

    [FromIdlName("setSequenceRepresentation"), ThrowsIdlException(typeof(AoException))]
    void setSequenceRepresentation(int sequenceRepresentation);

    [FromIdlName("getGenerationParameters"), ThrowsIdlException(typeof(AoException))]
    TS_Union getGenerationParameters();

    [FromIdlName("setGenerationParameters"), ThrowsIdlException(typeof(AoException))]
    void setGenerationParameters(TS_Union generationParameters);

    /// <summary>
    /// The raw data type is reported separately from `getDataType`, so the two calls can return
    /// different members of `DataType`.
    /// </summary>
    [FromIdlName("getRawDataType"), ThrowsIdlException(typeof(AoException))]
    DataType getRawDataType();
}

/// <summary>
/// Members are marshalled by position, which runs from `DT_UNKNOWN` = 0 to `DS_ENUM` = 31.
/// `DT_ENUM`, for example, is sent as 30. The order must stay identical to the server's IDL.
/// </summary>
[Serializable, IdlEnum, RepositoryID("IDL:org/asam/ods/DataType:1.0")]
public enum DataType
{
    DT_UNKNOWN,
    DT_STRING,
    DT_SHORT,
    DT_FLOAT,
    DT_BOOLEAN,
    DT_BYTE,
    DT_LONG,
    DT_DOUBLE,
    DT_LONGLONG,
    DT_ID,
    DT_DATE,
    DT_BYTESTR,
    DT_BLOB,
    DT_COMPLEX,
    DT_DCOMPLEX,
    /// <summary>
    /// A `DS_` member does not sit at a fixed offset from its `DT_` namesake: `DT_SHORT` is 2 and
    /// `DS_SHORT` is 16, a gap of 14, while `DT_ID` is 9 and `DS_ID` is 25, a gap of 16. Converting
    /// between them needs an explicit mapping, not arithmetic.
    /// </summary>
    DS_STRING,
    DS_SHORT,
    DS_FLOAT,
    DS_BOOLEAN,
    DS_BYTE,
    DS_LONG,
    DS_DOUBLE,
    DS_LONGLONG,
    DS_COMPLEX,
    DS_DCOMPLEX,
    DS_ID,
    DS_DATE,
    DS_BYTESTR,
    /// <summary>
    /// `DT_EXTERNALREFERENCE` sits at 28 and `DS_EXTERNALREFERENCE` at 29, after every other `DS_`
    /// member, and `DT_BLOB` at 12 has no `DS_` counterpart.
    /// </summary>
    DT_EXTERNALREFERENCE,
    DS_EXTERNALREFERENCE,
    DT_ENUM,
    DS_ENUM
}

/// <summary>
/// Pages through `ElemResultSetExt` results on the server. `getCount` reports the total, `nextOne`
/// and `nextN` advance through the results, and `reset` moves back to the start.
/// </summary>
[InterfaceType(IdlTypeInterface.ConcreteInterface), RepositoryID("IDL:org/asam/ods/ElemResultSetExtSeqIterator:1.0")]
public interface ElemResultSetExtSeqIterator : IIdlEntity {

    [FromIdlName("destroy"), ThrowsIdlException(typeof(AoException))]
    void destroy();

    [FromIdlName("getCount"), ThrowsIdlException(typeof(AoException))]
    int getCount();

    /// <summary>
    /// The returned sequence is unbounded, so callers should use the array's `Length` rather than
    /// assume it equals `how_many`.
    /// </summary>
    [FromIdlName("nextN"), ThrowsIdlException(typeof(AoException))][return: IdlSequence(0)]
    ElemResultSetExt[] nextN(int how_many);

    [FromIdlName("nextOne"), ThrowsIdlException(typeof(AoException))]
    ElemResultSetExt nextOne();

    [FromIdlName("reset"), ThrowsIdlException(typeof(AoException))]
    void reset();
}

/// <summary>
/// Maps item names to integer item values in both directions through `getItem` and `getItemName`,
/// and lets the definition be renamed or extended. The definition's own name is separate from the
/// names of its items.
/// </summary>
[InterfaceType(IdlTypeInterface.ConcreteInterface), RepositoryID("IDL:org/asam/ods/EnumerationDefinition:1.0")]
public interface EnumerationDefinition : IIdlEntity {

    [FromIdlName("listItemNames"), ThrowsIdlException(typeof(AoException))][return: IdlSequence(0), WideChar(false), StringValue]
    string[] listItemNames();

    [FromIdlName("getItem"), ThrowsIdlException(typeof(AoException))]
    int getItem([StringValue, WideChar(false)] string itemName);

    [FromIdlName("getItemName"), ThrowsIdlException(typeof(AoException))]
    [return: WideChar(false), StringValue]
    string getItemName(int item);

    [FromIdlName("addItem"), ThrowsIdlException(typeof(AoException))]
    void addItem([WideChar(false), StringValue]string itemName);

    [FromIdlName("renameItem"), ThrowsIdlException(typeof(AoException))]
    void renameItem([WideChar(false), StringValue]string oldItemName, [WideChar(false), StringValue]string newItemName);

    [FromIdlName("getName"), ThrowsIdlException(typeof(AoException))]
    [return: WideChar(false), StringValue]
    string getName();

    [FromIdlName("setName"), ThrowsIdlException(typeof(AoException))]
    void setName([WideChar(false), StringValue]string enumName);

    /// <summary>
    /// `getIndex` returns an `int` belonging to the definition itself; it is not an item value.
    /// </summary>
    [FromIdlName("getIndex"), ThrowsIdlException(typeof(AoException))]
    int getIndex();
}

/// <summary>
/// Marshalled by position, from `AO_UNKNOWN_ERROR` = 0 to `AO_INVALID_VALUEMATRIX_STRUCTURE` = 60.
/// `AO_NOT_FOUND`, for example, is 42.
/// </summary>
[Serializable, IdlEnum, RepositoryID("IDL:org/asam/ods/ErrorCode:1.0")]
public enum ErrorCode
{
    AO_UNKNOWN_ERROR,
    AO_ACCESS_DENIED,
    AO_BAD_OPERATION,
    AO_BAD_PARAMETER,
    AO_CONNECT_FAILED,
    AO_CONNECT_REFUSED,
    AO_CONNECTION_LOST,
    AO_DUPLICATE_BASE_ATTRIBUTE,
    AO_DUPLICATE_NAME,
    AO_DUPLICATE_VALUE,
    AO_HAS_INSTANCES,
    AO_HAS_REFERENCES,
    AO_IMPLEMENTATION_PROBLEM,
    AO_INCOMPATIBLE_UNITS,
    AO_INVALID_ASAM_PATH,
    AO_INVALID_ATTRIBUTE_TYPE,
    AO_INVALID_BASE_ELEMENT,
    AO_INVALID_BASETYPE,
    AO_INVALID_BUILDUP_FUNCTION,
    AO_INVALID_COLUMN,
    AO_INVALID_COUNT,
    AO_INVALID_DATATYPE,
    AO_INVALID_ELEMENT,
    AO_INVALID_LENGTH,
    AO_INVALID_ORDINALNUMBER,
    AO_INVALID_RELATION,
    AO_INVALID_RELATION_RANGE,
    AO_INVALID_RELATION_TYPE,
    AO_INVALID_RELATIONSHIP,
    AO_INVALID_SET_TYPE,
    AO_INVALID_SMATLINK,
    AO_INVALID_SUBMATRIX,
    AO_IS_BASE_ATTRIBUTE,
    AO_IS_BASE_RELATION,
    AO_IS_MEASUREMENT_MATRIX,
    AO_MATH_ERROR,
    AO_MISSING_APPLICATION_ELEMENT,
    AO_MISSING_ATTRIBUTE,
    AO_MISSING_RELATION,
    AO_MISSING_VALUE,
    AO_NO_MEMORY,
    AO_NO_PATH_TO_ELEMENT,
    AO_NOT_FOUND,
    AO_NOT_IMPLEMENTED,
    AO_NOT_UNIQUE,
    AO_OPEN_MODE_NOT_SUPPORTED,
    AO_SESSION_LIMIT_REACHED,
    AO_SESSION_NOT_ACTIVE,
    AO_TRANSACTION_ALREADY_ACTIVE,
    AO_TRANSACTION_NOT_ACTIVE,
    /// <summary>
    /// The list is not alphabetical: `AO_HAS_BASE_RELATION` comes after `AO_TRANSACTION_NOT_ACTIVE`
    /// at position 50. Sorting these members would shift every value that follows.
    /// </summary>
    AO_HAS_BASE_RELATION,
    AO_HAS_BASE_ATTRIBUTE,
    AO_UNKNOWN_UNIT,
    AO_NO_SCALING_COLUMN,
    AO_QUERY_TYPE_INVALID,
    AO_QUERY_INVALID,
    AO_QUERY_PROCESSING_ERROR,
    AO_QUERY_TIMEOUT_EXCEEDED,
    AO_QUERY_INCOMPLETE,
    AO_QUERY_INVALID_RESULTTYPE,
    AO_INVALID_VALUEMATRIX_STRUCTURE
}
}
}
}
