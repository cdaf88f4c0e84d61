/*
 * IDL enum with two query states, COMPLETE and INCOMPLETE, returned by Query.getStatus.
 */
using System;
using Ch.Elca.Iiop.Idl;

namespace org.asam.ods
{
    [IdlEnum]
    [RepositoryID("IDL:org/asam/ods/QueryStatus:1.0")]
    [Serializable]
    public enum QueryStatus : int
    {
        COMPLETE = 0,
        INCOMPLETE = 1
    }
}
