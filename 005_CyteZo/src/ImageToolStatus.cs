/*
 * Exposes processing state, progress and result IDs as typed properties over a DMSubject. Each
 * setter writes one named entry. Each getter presets a local (false, 100.0 or 0), passes it to
 * GetEntry as an out argument and returns whatever that call leaves in it.
 */
using System;
using TaldeVel;
using System.Runtime.InteropServices;

namespace CyteZo
{
    public class ImageToolStatus
    {
        private DMSubject m_Subject = null;
        public ImageToolStatus(DMSubject Subject)
        {
            m_Subject = Subject;
        }

        public Boolean IsProcessing
        {
            // The setter argument and the getter result are marshalled as one-byte bools, like the
            // other bool members in these files.
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_Subject.SetEntry("IsProcessing", value); }
            [return: MarshalAs(UnmanagedType.U1)]
            get { Boolean ReturnValue = false; m_Subject.GetEntry("IsProcessing", out ReturnValue); return ReturnValue; }
        }

        public Double Progress
        { 
            set { m_Subject.SetEntry("Progress", value); } 
            // The 100.0 preset is only the value held before GetEntry runs. The result is whatever
            // GetEntry writes to the out argument.
            get { Double ReturnValue = 100.0; m_Subject.GetEntry("Progress", out ReturnValue); return ReturnValue; }
        }

        public Int32 LastResultID
        { 
            set { m_Subject.SetEntry("LastResultID", value); } 
            get { Int32 ReturnValue = 0; m_Subject.GetEntry("LastResultID", out ReturnValue); return ReturnValue; }
        }
        /// <summary>
        /// LastResultID and CurrentResultID are separate entries, so setting one leaves the other
        /// unchanged.
        /// </summary>
        public Int32 CurrentResultID
        { 
            set { m_Subject.SetEntry("CurrentResultID", value); } 
            get { Int32 ReturnValue = 0; m_Subject.GetEntry("CurrentResultID", out ReturnValue); return ReturnValue; }
        }

        /// <summary>
        /// Publishes the values set since the last call, so the programs that watch the subject
        /// see them.
        /// </summary>
        public void SubmitChanges()
        {
            m_Subject.Submit();
        }
    }
}
