/*
 * Bridges a native dye database object, held through m_pUnmgd, to a managed IDyeDatabase
 * implementation and a DMSubject. The methods callable from native code take raw pointers.
 * GetSubjectElementID writes the subject's ID through a uint pointer, and AddSpectrum builds a
 * managed string before forwarding to m_DyeDatabase. SetLastError passes an error code back
 * through the native pointer. The delegate types match these pointer-based signatures.
 */
using System;
using System.Runtime.InteropServices;
using TaldeVel;
using MileRo;

namespace CyteZo
{
    public partial class Impl_DyeDatabase : IDisposable
    {
        private int m_ElementID;
        //native member 
        private unsafe CImpl_DyeDatabase* m_pUnmgd;
        //reference to subject
        private DMSubject m_Subject;

        private IDyeDatabase m_DyeDatabase;

        private DyeDatabaseStatus m_Status;

        private void Destructor()
        {
            __Destroy();
        }

        /// <summary>
        /// ElementID must point to writable memory. The subject's int ID is cast to uint, so -1 is
        /// written as 4294967295. The result is always true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool GetSubjectElementID(uint* ElementID)
        {
            *ElementID = (uint)m_Subject.ElementID;
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool AddSpectrum(CDCString* NameSuggestion, [MarshalAs(UnmanagedType.U1)] bool bEmission, uint ElementID)
        {
            // A new managed string is built from what Module1.nu returns for NameSuggestion. The
            // uint element ID is cast back to int, so 4294967295 arrives as -1.
            bool bRet = m_DyeDatabase.AddSpectrum(new string(Module1.nu(NameSuggestion)), bEmission, (int)ElementID);
            return bRet;
        }

        /// <summary>
        /// Returns m_ElementID, a separate field from the subject's ID that GetSubjectElementID
        /// reports.
        /// </summary>
        public int ElementID { get { return m_ElementID; } }
        public DyeDatabaseStatus Status { get { return m_Status; } }

        public unsafe void SetLastError(int LastError)
        {
            // The code is handed to Module1 together with the native object pointer, so it applies
            // to this instance's native side.
            Module1.SetDyeDatabaseLastError(m_pUnmgd, LastError);
        }

        //Publish Status Update
        private void UpdateSubject()
        {
            m_Subject.Submit();
        }
        /// <summary>
        /// Matches the EventHandler shape, so it can be attached to an event. Each raise calls
        /// Submit without writing any entry first.
        /// </summary>
        private void Handler(object sender, EventArgs e)
        {
            UpdateSubject();
        }

        /// <summary>
        /// True runs __Destroy through Destructor wrapped in a SimpleMethodDelegate; false calls
        /// __Destroy directly. Either way, one call reaches __Destroy.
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
        /// <summary>
        /// SuppressFinalize after Dispose(true) stops the runtime from finalizing this object once
        /// it has been disposed explicitly.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Native strings travel as CDCString pointers, and output values travel as int or uint
        /// pointers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe delegate bool Delegate_AddSpectrum(CDCString* NameSuggestion, [MarshalAs(UnmanagedType.U1)] bool bEmission, uint ElementID);
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe delegate bool Delegate_GetSpectrum(CDCString* Name, [MarshalAs(UnmanagedType.U1)] bool bEmission, uint* ElementID);
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe delegate bool Delegate_GetSpectrumInfo(CDCString* KeyName, CDCString* Name, CDCString* FullName, CDCString* Comment, int* Type, int* Excitation, int* Emission, CDCString* Cube, CDCString* ContrastingMethod, CDCString* Copyright, CDCString* Creator);
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe delegate bool Delegate_GetSubjectElementID(uint* ElementID);
        private delegate void SimpleMethodDelegate();
    }
}
