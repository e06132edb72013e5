/*
 * Connects a native main-app object, held through m_pUnmgd, to a managed IMainApp implementation
 * and a DMSubject. ShowHelp forwards its navigation arguments unchanged and returns the managed
 * result. GetSubjectElementID reports the subject's ID and always returns true. Handler
 * republishes the subject when an event fires.
 */
using System;
using System.Runtime.InteropServices;
using TaldeVel;

namespace CyteZo
{
    public partial class Impl_MainApp : IDisposable
    {
        //native member 
        private unsafe CImpl_MainApp* m_pUnmgd;
        //reference to subject
        private DMSubject m_Subject;

        private IMainApp m_MainApp;

        private MainAppStatus m_Status;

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

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ShowHelp(String Nav, int HNav)
        {
            // Nav and HNav are passed on without checks, so a null Nav reaches the IMainApp
            // implementation as null.
            bool bRet = m_MainApp.ShowHelp(Nav, HNav);
            return bRet;
        }

        /// <summary>
        /// Returns the same MainAppStatus instance on every call, so all callers share it.
        /// </summary>
        public MainAppStatus Status { get { return m_Status; } }

        //Publish Status Update
        private void UpdateSubject()
        {
            m_Subject.Submit();
        }
        private void Handler(object sender, EventArgs e)
        {
            UpdateSubject();
        }

        /// <summary>
        /// True reaches __Destroy through Destructor and a delegate; false calls __Destroy
        /// directly.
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
