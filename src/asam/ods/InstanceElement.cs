/*
 * Declares the client-side contract for one stored data item on the remote server, mapped through
 * IIOP.NET so that each call becomes a remote invocation of the IDL operation named in
 * FromIdlName. Its operations read and write attribute values, follow relations to other items,
 * manage rights, copy the item and narrow it to Measurement or SubMatrix. Related items come back
 * as InstanceElementIterator or NameIterator references for paging. Every operation can fail with
 * an AoException raised by the server.
 */
using Ch.Elca.Iiop.Idl;

namespace org.asam.ods
{
    /// <summary>
    /// ConcreteInterface makes IIOP.NET treat this as a remote object reference, and the
    /// RepositoryID string must match the server's IDL type id exactly.
    /// </summary>
    [InterfaceType(IdlTypeInterface.ConcreteInterface)]
    [RepositoryID("IDL:org/asam/ods/InstanceElement:1.0")]
    public interface InstanceElement : IIdlEntity
    {
        /// <summary>
        /// ThrowsIdlException lets an AoException from the server reach the caller as that typed
        /// exception, and the same attribute appears on every operation below.
        /// </summary>
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("addInstanceAttribute")]
        void addInstanceAttribute(NameValueUnit instAttr);
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("createRelation")]
        void createRelation(ApplicationRelation relation, InstanceElement instElem);
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getApplicationElement")]
        ApplicationElement getApplicationElement();
        /// <summary>
        /// WideChar(false) marshals the string as a narrow IDL string rather than a wide one, and
        /// every string parameter and return value in these interfaces uses this setting.
        /// </summary>
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getAsamPath")]
        [return: StringValue()]
        [return: WideChar(false)]
        string getAsamPath();
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getId")]
        T_LONGLONG getId();
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getName")]
        [return: WideChar(false)]
        [return: StringValue()]
        string getName();
        /// <summary>
        /// The result is an iterator reference rather than an array, so the caller pages through it
        /// with nextOne or nextN, and the pattern goes as a narrow string alongside the relation.
        /// </summary>
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getRelatedInstances")]
        InstanceElementIterator getRelatedInstances(ApplicationRelation applRel,
                                                    [WideChar(false), StringValue()] string iePattern);
        /// <summary>
        /// Gives the same result shape as getRelatedInstances, but a Relationship enum value such
        /// as CHILD or ALL_REL picks the relation instead of an ApplicationRelation reference.
        /// </summary>
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getRelatedInstancesByRelationship")]
        InstanceElementIterator getRelatedInstancesByRelationship(Relationship ieRelationship,
                                                                  [WideChar(false), StringValue()] string iePattern);
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getValue")]
        NameValueUnit getValue([WideChar(false), StringValue()] string attrName);
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getValueByBaseName")]
        NameValueUnit getValueByBaseName([WideChar(false), StringValue()] string baseAttrName);
        /// <summary>
        /// IdlSequence(0) marks an unbounded sequence, so the returned array may have any length,
        /// including zero.
        /// </summary>
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("listAttributes")]
        [return: IdlSequence(0)]
        [return: StringValue()]
        [return: WideChar(false)]
        string[] listAttributes([WideChar(false), StringValue()] string iaPattern,
                                AttrType aType);
        /// <summary>
        /// Yields only names through a NameIterator, while getRelatedInstances yields element
        /// references.
        /// </summary>
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("listRelatedInstances")]
        NameIterator listRelatedInstances(ApplicationRelation ieRelation,
                                          [WideChar(false), StringValue()] string iePattern);
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("listRelatedInstancesByRelationship")]
        NameIterator listRelatedInstancesByRelationship(Relationship ieRelationship,
                                                        [WideChar(false), StringValue()] string iePattern);
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("removeInstanceAttribute")]
        void removeInstanceAttribute([WideChar(false), StringValue()] string attrName);
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("removeRelation")]
        void removeRelation(ApplicationRelation applRel, InstanceElement instElem_nm);
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("renameInstanceAttribute")]
        void renameInstanceAttribute([WideChar(false), StringValue()] string oldName,
                                     [WideChar(false), StringValue()] string newName);
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("setName")]
        void setName([WideChar(false), StringValue()] string iaName);
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("setValue")]
        void setValue(NameValueUnit value);
        /// <summary>
        /// Measurement derives from InstanceElement, so the returned reference also supports every
        /// InstanceElement operation.
        /// </summary>
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("upcastMeasurement")]
        Measurement upcastMeasurement();
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("upcastSubMatrix")]
        SubMatrix upcastSubMatrix();
        /// <summary>
        /// Takes a NameUnit rather than a bare attribute name, and returns a NameValueUnit like
        /// getValue does.
        /// </summary>
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getValueInUnit")]
        NameValueUnit getValueInUnit(NameUnit attr);
        /// <summary>
        /// Batch form of setValue: the whole array goes to the server in one remote call, not in
        /// one call per attribute.
        /// </summary>
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("setValueSeq")]
        void setValueSeq([IdlSequence(0)]
                         NameValueUnit[] values);
        /// <summary>
        /// The rights value travels as a plain int, and the RightsSet argument selects SET_RIGHT,
        /// ADD_RIGHT or REMOVE_RIGHT.
        /// </summary>
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("setRights")]
        void setRights(InstanceElement usergroup,
                       int rights,
                       RightsSet _set);
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getRights")]
        [return: IdlSequence(0)]
        ACL[] getRights();
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getInitialRights")]
        [return: IdlSequence(0)]
        InitialRight[] getInitialRights();
        /// <summary>
        /// Takes the same usergroup, rights and RightsSet arguments as setRights, with an extra
        /// refAid value placed before the mode.
        /// </summary>
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("setInitialRights")]
        void setInitialRights(InstanceElement usergroup,
                              int rights,
                              T_LONGLONG refAid,
                              RightsSet _set);
        /// <summary>
        /// shallowCopy and deepCopy share one signature: a new name and a new version as narrow
        /// strings, returning a reference to the resulting element.
        /// </summary>
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("shallowCopy")]
        InstanceElement shallowCopy([WideChar(false), StringValue()] string newName,
                                    [WideChar(false), StringValue()] string newVersion);
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("deepCopy")]
        InstanceElement deepCopy([WideChar(false), StringValue()] string newName,
                                 [WideChar(false), StringValue()] string newVersion);
        /// <summary>
        /// Batch counterpart of getValue that sends every name in attrNames in one remote call.
        /// </summary>
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getValueSeq")]
        [return: IdlSequence(0)]
        NameValueUnit[] getValueSeq([IdlSequence(0)]
                                    [WideChar(false), StringValue()] string[] attrNames);
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("destroy")]
        void destroy();
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("compare")]
        T_LONGLONG compare(InstanceElement compIeObj);
        /// <summary>
        /// Both attributes and relatedInstances are unbounded sequences sent in a single call, and
        /// the returned array holds the created element references.
        /// </summary>
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("createRelatedInstances")]
        [return: IdlSequence(0)]
        InstanceElement[] createRelatedInstances(ApplicationRelation applRel,
                                                 [IdlSequence(0)]
                                                 NameValueSeqUnit[] attributes,
                                                 [IdlSequence(0)]
                                                 ApplicationRelationInstanceElementSeq[] relatedInstances);
    }
}
