/*
 * Mirrors a Windows Forms main window into a DMSubject and can bring that window to the front.
 * UpdateSubject copies the title, position, size and visibility into six entries and then submits.
 * Handler runs UpdateSubject for any event it is attached to. BringToTop combines a native show
 * call, Forms activation and a z-order call that keeps the window's size and position.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using TaldeVel;

namespace CyteZo
{
    public partial class Impl_Window : IDisposable
    {
        //Wrapper member
        private unsafe CImpl_Window* m_pUnmgd;
        private Form m_MainWnd;
        private DMSubject m_Subject = null;

        private void Destructor()
        {
            __Destroy();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetSubjectElementID(out int ElementID)
        {
            ElementID = m_Subject.ElementID;
            return true;
        }

        private void UpdateSubject()
        {
            //Update Subject based on member variables
            m_Subject.SetEntry("Titel", m_MainWnd.Text);
            m_Subject.SetEntry("Left", m_MainWnd.Left);
            m_Subject.SetEntry("Top", m_MainWnd.Top);
            m_Subject.SetEntry("Width", m_MainWnd.Width);
            m_Subject.SetEntry("Height", m_MainWnd.Height);
            m_Subject.SetEntry("Visible", m_MainWnd.Visible);
            // Submit runs once, after all six entries are written, so each publish carries the
            // whole window state.
            m_Subject.Submit();
        }
        private void Handler(object sender, EventArgs e)
        {
            UpdateSubject();
        }

        private unsafe void BringToTop()
        {
            // Reading Handle gives the native window handle, which is passed to Module1 as a
            // HWND__ pointer via ToInt32.
            IntPtr hWnd = m_MainWnd.Handle;
            Module1.ShowWindow((HWND__*)hWnd.ToInt32(), 9);
            m_MainWnd.BringToFront();
            m_MainWnd.Activate();
            m_MainWnd.BringToFront();
            // A null insert-after handle with only the no-size and no-move flags places the window
            // at the top of the z-order without resizing or moving it.
            IntPtr mWnd = m_MainWnd.Handle;
            //NOSIZE|NOMOVE
            Module1.SetWindowPos((HWND__*)mWnd.ToInt32(), null, 0, 0, 0, 0, 0x0002|0x0001);
        }

        /// <summary>
        /// True goes through Destructor via a delegate; false calls __Destroy directly.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDispose)
        {
            if (bDispose == true)
            {
                SimpleMethodDelegate SMD = new SimpleMethodDelegate(Destructor);
                SMD();
            }
            else
            {
                __Destroy();
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private delegate void SimpleMethodDelegate();
    }
}
