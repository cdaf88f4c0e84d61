/*
 * IDL enum passed to setRights and setInitialRights, choosing whether the rights value is set,
 * added or removed.
 */
using System;
using Ch.Elca.Iiop.Idl;

namespace org.asam.ods
{
    [RepositoryID("IDL:org/asam/ods/RightsSet:1.0")]
    [Serializable]
    [IdlEnum]
    public enum RightsSet : int
    {
        SET_RIGHT = 0,
        ADD_RIGHT = 1,
        REMOVE_RIGHT = 2
    }
}
