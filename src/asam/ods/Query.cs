/*
 * Represents a remote query object, which QueryEvaluator.createQuery returns. Parameters go to
 * prepareQuery and executeQuery as NameValue arrays, and getStatus reports COMPLETE or INCOMPLETE.
 * The result can be read as an InstanceElementIterator, as a NameValueUnitSequenceIterator of
 * rows, or as one NameValueSeqUnit array, and getQueryEvaluator hands back a QueryEvaluator
 * reference.
 */
using Ch.Elca.Iiop.Idl;

namespace org.asam.ods
{
    [RepositoryID("IDL:org/asam/ods/Query:1.0")]
    [InterfaceType(IdlTypeInterface.ConcreteInterface)]
    public interface Query : IIdlEntity
    {
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getQueryEvaluator")]
        QueryEvaluator getQueryEvaluator();
        /// <summary>
        /// The @ prefix lets the C# keyword params serve as the parameter name.
        /// </summary>
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("prepareQuery")]
        void prepareQuery([IdlSequence(0)]
                          NameValue[] @params);
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("executeQuery")]
        void executeQuery([IdlSequence(0)]
                          NameValue[] @params);
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getStatus")]
        QueryStatus getStatus();
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getInstances")]
        InstanceElementIterator getInstances();
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getTableRows")]
        NameValueUnitSequenceIterator getTableRows();
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getTable")]
        [return: IdlSequence(0)]
        NameValueSeqUnit[] getTable();
    }
}
