/*
 * IDL enum with two join kinds, default and outer, marshalled as ordinals.
 */
using System;
using Ch.Elca.Iiop.Idl;

namespace org.asam.ods
{
    [RepositoryID("IDL:org/asam/ods/JoinType:1.0")]
    [Serializable]
    [IdlEnum]
    public enum JoinType : int
    {
        JTDEFAULT = 0,
        JTOUTER = 1
    }
}
