/*
 * Client side of the main application, reached through the router. Construct it with a description
 * and a data value. Connect starts the unmanaged interface and records the counterpart's process
 * ID, and ShowHelp forwards a help request. __Destroy deletes the unmanaged object once.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using TaldeVel;
using RALVONORoutedInterfaces;

namespace CyteZo
{
    public partial class Interface_MainApp
    {
        /// <summary>
        /// The main applications that are registered; empty when none runs.
        /// </summary>
        public static List<InterfaceDescription> GetMainAppInterfaces()
        {
            return Interface.GetInterfaces("MainApp");
        }

        public unsafe Interface_MainApp(String Description, int Data)
        {
            m_pInterface = RALVONORoutedInterfaces.CInterface_MainApp.Create(Description, Data);
        }

        ~Interface_MainApp()
        {
            Dispose(false);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Connect()
        {
            bool bRet = m_pInterface->Interface.Start();
            if (bRet == true)
            {
                // Kept only when the start succeeds.
                m_ProcessID = m_pInterface->Interface.ProcessID;
            }
            return bRet;
        }

        /// <summary>
        /// Hands both help arguments to the main application.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ShowHelp(String Nav, int HNav)
        {
            string[] Result;
            // HNav goes as invariant decimal text; only the success flag of the reply is used.
            return m_pInterface->Interface.CallBool(out Result, "ShowHelp", Nav, HNav.ToString(CultureInfo.InvariantCulture));
        }

        private unsafe void __Destroy()
        {
            if (m_pInterface != null)
            {
                // Cleared after deleting, so a repeated call does nothing.
                RALVONORoutedInterfaces.CInterface_MainApp.Delete(m_pInterface);
                m_pInterface = null;
            }
        }
    }
}
