/*
 * IDL enum of three relation kinds, whose ordinals 0 to 2 must match the server's declaration
 * order.
 */
using System;
using Ch.Elca.Iiop.Idl;

namespace org.asam.ods
{
    [RepositoryID("IDL:org/asam/ods/RelationType:1.0")]
    [Serializable]
    [IdlEnum]
    public enum RelationType : int
    {
        FATHER_CHILD = 0,
        INFO = 1,
        INHERITANCE = 2
    }
}
