/*
 * Deletes the unmanaged router test interface once and clears the pointer, so a repeated call does
 * nothing.
 */
using System;

namespace CyteZo
{
    internal partial class Interface_RouterTest
    {
        private unsafe void __Destroy()
        {
            if (m_pRouter != null)
            {
                RALVONORoutedInterfaces.CInterface_RouterTest.Delete(m_pRouter);
                m_pRouter = null;
            }
        }
    }
}
