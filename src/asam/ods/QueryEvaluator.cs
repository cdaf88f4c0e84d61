/*
 * Runs queries given as a narrow query string plus an array of NameValue parameters. The three
 * direct forms return the result as an element iterator, a row iterator or a whole table array.
 * createQuery instead returns a Query object, which offers the same three result forms without
 * taking the string again.
 */
using Ch.Elca.Iiop.Idl;

namespace org.asam.ods
{
    [RepositoryID("IDL:org/asam/ods/QueryEvaluator:1.0")]
    [InterfaceType(IdlTypeInterface.ConcreteInterface)]
    public interface QueryEvaluator : IIdlEntity
    {
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getInstances")]
        InstanceElementIterator getInstances([WideChar(false), StringValue()] string queryStr,
                                             [IdlSequence(0)]
                                             NameValue[] @params);
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getTableRows")]
        NameValueUnitSequenceIterator getTableRows([WideChar(false), StringValue()] string queryStr,
                                                   [IdlSequence(0)]
                                                   NameValue[] @params);
        /// <summary>
        /// Returns the full result as one array in a single remote call, while getTableRows yields
        /// the same NameValueSeqUnit items through an iterator.
        /// </summary>
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getTable")]
        [return: IdlSequence(0)]
        NameValueSeqUnit[] getTable([WideChar(false), StringValue()] string queryStr,
                                    [IdlSequence(0)]
                                    NameValue[] @params);
        /// <summary>
        /// Unlike the other three operations, this one returns a Query reference, which then
        /// provides prepareQuery, executeQuery and getStatus.
        /// </summary>
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("createQuery")]
        Query createQuery([WideChar(false), StringValue()] string queryStr,
                          [IdlSequence(0)]
                          NameValue[] @params);
    }
}
