using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using TaldeVel;
using RALVONORoutedInterfaces;

namespace CyteZo
{
    public partial class Interface_Window
    {
        /// <summary>
        /// The windows that are registered; Data is the process ID of each.
        /// </summary>
        public static List<InterfaceDescription> GetWindowInterfaces()
        {
            return Interface.GetInterfaces("Window");
        }

        public unsafe Interface_Window(String Description, int Data)
        {
            m_pInterface = RALVONORoutedInterfaces.CInterface_Window.Create(Description, Data);
        }

        ~Interface_Window()
        {
            Dispose(false);
        }

        /// <summary>
        /// True while the window is registered and answers; sets ProcessID and the window handle.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Connect()
        {
            bool bRet = m_pInterface->Interface.Start();
            if (bRet == true)
            {
                m_ProcessID = m_pInterface->Interface.ProcessID;
                string[] Result;
                if (m_pInterface->Interface.CallBool(out Result, "GetHandle") == true)
                {
                    m_hMainHwnd = (HWND__*)Int64.Parse(Result[1], CultureInfo.InvariantCulture);
                }
            }
            return bRet;
        }

        /// <summary>
        /// Asks the program to close its window.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Close()
        {
            string[] Result;
            return m_pInterface->Interface.CallBool(out Result, "Close");
        }

        /// <summary>
        /// The handle the window reported at Connect; IntPtr.Zero before.
        /// </summary>
        private unsafe IntPtr GetMainWindowHwnd()
        {
            return (IntPtr)m_hMainHwnd;
        }

        private unsafe void __Destroy()
        {
            if (m_pInterface != null)
            {
                RALVONORoutedInterfaces.CInterface_Window.Delete(m_pInterface);
                m_pInterface = null;
            }
        }
    }
}
