/*
 * Extends InstanceElement with operations on SMatLink objects and ValueMatrix views. A Measurement
 * reference, for example one returned by InstanceElement.upcastMeasurement, supports both sets of
 * calls.
 */
using Ch.Elca.Iiop.Idl;

namespace org.asam.ods
{
    [InterfaceType(IdlTypeInterface.ConcreteInterface)]
    [RepositoryID("IDL:org/asam/ods/Measurement:1.0")]
    public interface Measurement : IIdlEntity, InstanceElement
    {
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("createSMatLink")]
        SMatLink createSMatLink();
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getSMatLinks")]
        [return: IdlSequence(0)]
        SMatLink[] getSMatLinks();
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getValueMatrix")]
        ValueMatrix getValueMatrix();
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("removeSMatLink")]
        void removeSMatLink(SMatLink smLink);
        /// <summary>
        /// Takes a ValueMatrixMode to choose the view, whereas getValueMatrix takes no argument.
        /// </summary>
        [ThrowsIdlException(typeof(AoException))]
        [FromIdlName("getValueMatrixInMode")]
        ValueMatrix getValueMatrixInMode(ValueMatrixMode vmMode);
    }
}
