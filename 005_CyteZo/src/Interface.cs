/*
 * The abstract base for the routed interface classes. Each subclass implements Connect, whose
 * result is marshalled as a one-byte bool.
 */
using System.Runtime.InteropServices;

namespace CyteZo
{
    public abstract partial class Interface
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Connect();

        public Interface()
        {
        }
    }
}
