/*
 * Makes an image tool reachable from other processes through the router. The constructor keeps the
 * tool, allocates an unmanaged block whose RegistrationID tells whether the tool is registered,
 * and creates a status subject under the tool's name. Connect registers once, and the router then
 * passes calls by method name to Call. Call parses the string arguments, runs the matching method
 * and returns its result as strings. __Destroy unregisters and frees the block, so no other method
 * may run after it, since they all dereference that block.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using TaldeVel;
using RALVONORoutedInterfaces;

namespace CyteZo
{
    public partial class Impl_ImageTool
    {
        private String m_Name;

        /// <summary>
        /// Creates the status subject; other programs find the tool only after Connect.
        /// </summary>
        public unsafe Impl_ImageTool(IImageTool ImageTool, String Name)
        {
            m_ImageTool = ImageTool;
            m_Name = Name;
            // AllocHGlobal does not zero the memory, so RegistrationID is set to 0 at once;
            // Connect and __Destroy read 0 as not registered.
            m_pUnmgd = (CImpl_ImageTool*)Marshal.AllocHGlobal(sizeof(CImpl_ImageTool));
            m_pUnmgd->RegistrationID = 0;
            m_Subject = DMSubject.CreateNewSubject(Name);
            m_Status = new ImageToolStatus(m_Subject);
        }

        /// <summary>
        /// Registers the tool with the router under its name, with the process ID as data.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Connect()
        {
            if (m_pUnmgd->RegistrationID == 0)
            {
                // A second Connect skips this and keeps the existing registration, yet still
                // returns true.
                m_pUnmgd->RegistrationID = Router.Register("ImageTool", m_Name, Process.GetCurrentProcess().Id, new RoutedCallHandler(Call));
                Interface.SubmitRegisteredInterfaces();
            }
            return true;
        }

        /// <summary>
        /// The calls of Interface_ImageTool, as the router hands them on.
        /// </summary>
        private string[] Call(String Method, String[] Args)
        {
            // Each answer starts with "1" for success or "0"; GetSubjectElementID adds the ID as a
            // second element. Numbers are parsed with the invariant culture, the format the client
            // classes send. A missing or malformed argument throws from the index or from Parse.
            // An unknown method name returns null.
            bool bRet;
            switch (Method)
            {
                case "SetImage":
                    bRet = SetImage(Int32.Parse(Args[0], CultureInfo.InvariantCulture), UInt32.Parse(Args[1], CultureInfo.InvariantCulture), UInt32.Parse(Args[2], CultureInfo.InvariantCulture));
                    return new string[] { bRet == true ? "1" : "0" };
                case "SetTool":
                    bRet = SetTool(UInt32.Parse(Args[0], CultureInfo.InvariantCulture));
                    return new string[] { bRet == true ? "1" : "0" };
                case "SetROISet":
                    bRet = SetROISet(Int32.Parse(Args[0], CultureInfo.InvariantCulture));
                    return new string[] { bRet == true ? "1" : "0" };
                case "SetActive":
                    // Only the exact text "1" means true; anything else is false.
                    bRet = SetActive(Args[0] == "1");
                    return new string[] { bRet == true ? "1" : "0" };
                case "GetSubjectElementID":
                    int ElementID;
                    bRet = GetSubjectElementID(out ElementID);
                    return new string[] { bRet == true ? "1" : "0", ElementID.ToString(CultureInfo.InvariantCulture) };
            }
            return null;
        }

        private unsafe void __Destroy()
        {
            // The null check and the reset below make a second call do nothing.
            if (m_pUnmgd != null)
            {
                if (m_pUnmgd->RegistrationID != 0)
                {
                    Router.Unregister(m_pUnmgd->RegistrationID);
                    Interface.SubmitRegisteredInterfaces();
                }
                // The block is freed only after unregistering, because the registration ID is read
                // from it.
                Marshal.FreeHGlobal((IntPtr)m_pUnmgd);
                m_pUnmgd = null;
            }
        }
    }
}
