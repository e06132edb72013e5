/*
 * Signature for change handlers, given the sending object and its ChangeArgs.
 */
using TaldeVel;

namespace CommonDataStructures
{
    public delegate void DataContainerChangeHandler(object source, ChangeArgs e);
}
