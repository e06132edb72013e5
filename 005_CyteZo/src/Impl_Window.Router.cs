/*
 * Makes a form reachable from other processes through the router and publishes its place in a
 * subject. The constructor routes the form's Move, Resize, TextChanged and VisibleChanged events
 * to Handler. Connect registers once and publishes the place. Call serves the router's requests by
 * method name and answers with strings. __Destroy unhooks the events, unregisters and frees the
 * unmanaged block holding the registration ID; nothing may use the instance after that.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TaldeVel;
using RALVONORoutedInterfaces;

namespace CyteZo
{
    public partial class Impl_Window
    {
        private String m_Name;

        /// <summary>
        /// Creates the subject that publishes the window's place; it follows every move, resize,
        /// title change and show or hide of the form.
        /// </summary>
        public unsafe Impl_Window(Form MainWnd, String Name)
        {
            m_MainWnd = MainWnd;
            m_Name = Name;
            // Unmanaged memory starts unzeroed, so RegistrationID is cleared before Connect or
            // __Destroy can read it.
            m_pUnmgd = (CImpl_Window*)Marshal.AllocHGlobal(sizeof(CImpl_Window));
            m_pUnmgd->RegistrationID = 0;
            m_Subject = DMSubject.CreateNewSubject(Name);
            m_MainWnd.Move += new EventHandler(Handler);
            m_MainWnd.Resize += new EventHandler(Handler);
            m_MainWnd.TextChanged += new EventHandler(Handler);
            m_MainWnd.VisibleChanged += new EventHandler(Handler);
        }

        /// <summary>
        /// Registers the window with the router under its name, with the process ID as data, and
        /// publishes its place.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Connect()
        {
            if (m_pUnmgd->RegistrationID == 0)
            {
                m_pUnmgd->RegistrationID = Router.Register("Window", m_Name, Process.GetCurrentProcess().Id, new RoutedCallHandler(Call));
                Interface.SubmitRegisteredInterfaces();
            }
            // The place is published on every Connect, even when the window was already
            // registered.
            UpdateSubject();
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool SetAsTopWindow()
        {
            BringToTop();
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ShowWindow([MarshalAs(UnmanagedType.U1)] bool bShow)
        {
            // Changing Visible raises VisibleChanged, which reaches Handler through the
            // constructor's subscription.
            m_MainWnd.Visible = bShow;
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Close()
        {
            // The form's closing handlers may still cancel the close; the call returns true either
            // way.
            m_MainWnd.Close();
            return true;
        }

        /// <summary>
        /// The calls of Interface_Window, as the router hands them on.
        /// </summary>
        private string[] Call(String Method, String[] Args)
        {
            bool bRet;
            switch (Method)
            {
                case "SetAsTopWindow":
                    bRet = SetAsTopWindow();
                    return new string[] { bRet == true ? "1" : "0" };
                case "ShowWindow":
                    bRet = ShowWindow(Args[0] == "1");
                    return new string[] { bRet == true ? "1" : "0" };
                case "Close":
                    bRet = Close();
                    return new string[] { bRet == true ? "1" : "0" };
                case "GetHandle":
                    // The handle is sent as a 64-bit decimal number, so the text has the same form
                    // in 32-bit and 64-bit processes. The first element is always "1". Reading
                    // Handle creates the window handle if it does not exist yet.
                    return new string[] { "1", m_MainWnd.Handle.ToInt64().ToString(CultureInfo.InvariantCulture) };
                case "GetSubjectElementID":
                    int ElementID;
                    bRet = GetSubjectElementID(out ElementID);
                    return new string[] { bRet == true ? "1" : "0", ElementID.ToString(CultureInfo.InvariantCulture) };
            }
            // Unknown method names get null.
            return null;
        }

        private unsafe void __Destroy()
        {
            if (m_pUnmgd != null)
            {
                // A new delegate for the same method and instance is equal to the one added, so
                // these lines remove the constructor's subscriptions.
                m_MainWnd.Move -= new EventHandler(Handler);
                m_MainWnd.Resize -= new EventHandler(Handler);
                m_MainWnd.TextChanged -= new EventHandler(Handler);
                m_MainWnd.VisibleChanged -= new EventHandler(Handler);
                if (m_pUnmgd->RegistrationID != 0)
                {
                    Router.Unregister(m_pUnmgd->RegistrationID);
                    Interface.SubmitRegisteredInterfaces();
                }
                // Freed after the RegistrationID check above, which reads this block; the null
                // reset makes a second call do nothing.
                Marshal.FreeHGlobal((IntPtr)m_pUnmgd);
                m_pUnmgd = null;
            }
        }
    }
}
