/*
 * Stands between a native image tool object, held through m_pUnmgd, and a managed IImageTool
 * implementation. Each Set call records its arguments in fields, forwards them to m_ImageTool and
 * returns that call's result. The read-only properties echo the recorded values. UpdateSubject and
 * Handler publish through the DMSubject, and both Dispose paths end in __Destroy.
 */
using System;
using System.Runtime.InteropServices;
using TaldeVel;
namespace CyteZo
{
    public partial class Impl_ImageTool : IDisposable
    {
        //private
        private int m_ElementID = 0;
        private UInt32 m_FrameNr = 0;
        private UInt32 m_ActiveChannelMask = 0;
        private unsafe CImpl_ImageTool* m_pUnmgd;
        private DMSubject m_Subject = null;
        private IImageTool m_ImageTool;
        private bool m_bActive = false;
        private UInt32 m_ToolID = 0;

        private ImageToolStatus m_Status;

        private void Destructor()
        {
            __Destroy();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetSubjectElementID(out int ElementID)
        {
            // Always returns true. The out value is the subject's ID, which may differ from the
            // image element ID stored by SetImage.
            ElementID = m_Subject.ElementID;
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool SetImage(int ElementID, UInt32 FrameNr, UInt32 ActiveChannelMask)
        {
            // The fields are written before forwarding, and they stay written when the forwarded
            // call returns false. ElementID, FrameNr and ActiveChannelMask therefore show the last
            // request, not the last success.
            m_ElementID = ElementID;
            m_FrameNr = FrameNr;
            m_ActiveChannelMask = ActiveChannelMask;
            bool bRet = m_ImageTool.SetImage(ElementID, FrameNr, ActiveChannelMask);
            return bRet;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool SetTool(UInt32 ToolID)
        {
            // m_ToolID keeps the requested ID even if the forwarded call fails.
            m_ToolID = ToolID;
            bool bRet = m_ImageTool.SetTool(ToolID);
            return bRet;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool SetROISet(int ElementID)
        {
            // Unlike the other setters, this one doesn't store its ID, so no property reports the
            // current ROI set.
            bool bRet = m_ImageTool.SetROISet(ElementID);
            return bRet;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool SetActive([MarshalAs(UnmanagedType.U1)] bool bActive)
        {
            // As in SetImage, the flag is recorded before forwarding, so bActive reflects the
            // request whatever the result.
            m_bActive = bActive;
            bool bRet = m_ImageTool.SetActive(bActive);
            return bRet;
        }

        public int ElementID { get { return m_ElementID; } }
        public UInt32 FrameNr { get { return m_FrameNr; } }
        public UInt32 ActiveChannelMask { get { return m_ActiveChannelMask; } }
        public UInt32 ToolID { get { return m_ToolID; } }
        /// <summary>
        /// The getter result is marshalled as a one-byte bool, matching the SetActive argument.
        /// </summary>
        public bool bActive { [return: MarshalAs(UnmanagedType.U1)] get { return m_bActive; } }
        public ImageToolStatus Status { get { return m_Status; } }

        //Publish Status Update
        private void UpdateSubject()
        {
            m_Subject.Submit();
        }
        /// <summary>
        /// Each raised event resubmits the subject. No entries are written first, so only values
        /// already set on the subject are published.
        /// </summary>
        private void Handler(object sender, EventArgs e)
        {
            UpdateSubject();
        }

        /// <summary>
        /// True calls Destructor through a delegate; false calls __Destroy directly. Both end in
        /// one __Destroy call.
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
