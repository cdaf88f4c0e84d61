/*
 * IDL enum passed to InstanceElement.listAttributes, choosing whether application attributes,
 * instance attributes or all attributes are listed.
 */
using System;
using Ch.Elca.Iiop.Idl;

namespace org.asam.ods
{
    [RepositoryID("IDL:org/asam/ods/AttrType:1.0")]
    [Serializable]
    [IdlEnum]
    public enum AttrType : int
    {
        APPLATTR_ONLY = 0,
        INSTATTR_ONLY = 1,
        ALL = 2
    }
}
