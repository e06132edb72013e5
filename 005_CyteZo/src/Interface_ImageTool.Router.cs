using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using TaldeVel;
using RALVONORoutedInterfaces;

namespace CyteZo
{
    public partial class Interface_ImageTool
    {
        /// <summary>
        /// The image tools that are registered; Data is the process ID of each.
        /// </summary>
        public static List<InterfaceDescription> GetImageToolInterfaces()
        {
            return Interface.GetInterfaces("ImageTool");
        }

        public unsafe Interface_ImageTool(String Description, int Data)
        {
            m_pInterface = RALVONORoutedInterfaces.CInterface_ImageTool.Create(Description, Data);
        }

        ~Interface_ImageTool()
        {
            Dispose(false);
        }

        /// <summary>
        /// True while the tool is registered and answers; sets ProcessID.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Connect()
        {
            bool bRet = m_pInterface->Interface.Start();
            if (bRet == true)
            {
                m_ProcessID = m_pInterface->Interface.ProcessID;
            }
            return bRet;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetActive([MarshalAs(UnmanagedType.U1)] bool bActive)
        {
            string[] Result;
            return m_pInterface->Interface.CallBool(out Result, "SetActive", bActive == true ? "1" : "0");
        }

        /// <summary>
        /// The element ID of the DMSubject in which the tool publishes its status; 0 when the call
        /// fails.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetSubjectElementID(out int ElementID)
        {
            string[] Result;
            ElementID = 0;
            bool bRet = m_pInterface->Interface.CallBool(out Result, "GetSubjectElementID");
            if (bRet == true)
            {
                ElementID = Int32.Parse(Result[1], CultureInfo.InvariantCulture);
            }
            return bRet;
        }

        private unsafe void __Destroy()
        {
            if (m_pInterface != null)
            {
                RALVONORoutedInterfaces.CInterface_ImageTool.Delete(m_pInterface);
                m_pInterface = null;
            }
        }
    }
}
