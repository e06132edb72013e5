/*
 * An I/O operation: DoThreadedOperation reports success as a bool, and CreateInfo describes the
 * operation.
 */
namespace CommonDataStructures
{
    public interface IOThreadedOperation
    {
        bool DoThreadedOperation();


        IOInfo CreateInfo();
    }
}
