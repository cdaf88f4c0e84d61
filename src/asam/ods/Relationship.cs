/*
 * IDL enum passed to the ByRelationship lookups of InstanceElement, and its eight values travel as
 * ordinals 0 to 7.
 */
using System;
using Ch.Elca.Iiop.Idl;

namespace org.asam.ods
{
    [Serializable]
    [IdlEnum]
    [RepositoryID("IDL:org/asam/ods/Relationship:1.0")]
    public enum Relationship : int
    {
        FATHER = 0,
        CHILD = 1,
        INFO_TO = 2,
        INFO_FROM = 3,
        INFO_REL = 4,
        SUPERTYPE = 5,
        SUBTYPE = 6,
        ALL_REL = 7
    }
}
