/*
 * Turns left-button drags on a 3D preview control into rotations of a shared Rotation3D entry. A
 * press shows the preview and records the start point. Each drag writes the accumulated rotation
 * plus the drag's delta, and the release folds the delta into the accumulated values and invokes
 * the preview delegate. An observer copies rotation changes back into the local state. On progress
 * changes, it looks for a left-button press on the preview or display control and then runs the
 * cancel delegate.
 */
using System;
using System.Drawing;
using SoftwarePatterns;
using VelmeTro.Win32;
using System.Windows.Forms;

namespace Viewer.Decorator
{
    public class DecoratorOpenGL : BDecorator
    {
        private IObserver m_Observer = null;
        private ITSubjectEntry<ImageProcessing.Rotation3D> m_EntryRotation = null;

        private ITSubjectEntry<double> m_EntryProgress = null;
        /// <summary>
        /// Display control whose message queue is also checked during progress updates.
        /// </summary>
        private Control m_SecondMouseEventHandler = null;


        //buttons
        private Command m_CommandShowOpenGLPreview = null;


        //actions
        private ProcessingActionDelegate m_InvokePreview = null;
        private ProcessingActionDelegate m_InvokeCancel = null;

        //rotation
        private float m_CurrentXRot = 0;
        /// <summary>
        /// Rotation accumulated from finished drags. The delta fields hold the offset of the drag
        /// in progress.
        /// </summary>
        private float m_CurrentYRot = 0;
        private float m_DeltaXRot = 0;
        private float m_DeltaYRot = 0;
        private Point m_Start = new Point(0, 0);

        #region Construction

        /// <summary>
        /// Constructor
        /// </summary>
        /// 

        public DecoratorOpenGL(System.Windows.Forms.Control openGL3DPreview, ViewerDisplayImage display, ITSubjectEntry<ImageProcessing.Rotation3D> rotation,
                                Command showOpenGLPreviewCommand,
                                ProcessingActionDelegate invokePreview, ProcessingActionDelegate invokeCancel, ITSubjectEntry<double> progress)
            : base(openGL3DPreview)
        {
            m_SecondMouseEventHandler = display;
            m_EntryRotation = rotation;
            m_EntryProgress = progress;

            m_CommandShowOpenGLPreview = showOpenGLPreviewCommand;

            m_InvokePreview = invokePreview;
            m_InvokeCancel = invokeCancel;

            m_Observer = SubjectManager.CreateObserver("DecoratorOpenGL");
            m_Observer.UpdateEvent += new ObserverUpdateHandler(OnUpdateObserver);
            m_Observer.Register(m_EntryProgress);
            m_Observer.Register(m_EntryRotation);
        }
        private void UpdateRotation()
        {
            ImageProcessing.Rotation3D rot = (ImageProcessing.Rotation3D)m_EntryRotation.Get();
            // X is stored negated, and OnUpdateObserver negates it again when reading back, so
            // both directions stay consistent.
            rot.X = -(m_CurrentXRot + m_DeltaXRot);
            rot.Y = m_CurrentYRot + m_DeltaYRot;
            m_EntryRotation.Set(rot);

            SubjectManager.Update(m_Observer);
        }
        #endregion

        #region Dispose
        public override void Dispose()
        {
            // The observer is disposed once and then set to null, so a second Dispose skips it.
            base.Dispose();
            if (m_Observer != null)
            {
                m_Observer.Dispose();
                m_Observer = null;
            }
        }
        #endregion

        #region MouseEvents
        public override void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            if (m_CommandShowOpenGLPreview != null)
                m_CommandShowOpenGLPreview.Do();
            m_Start.X = e.X;
            m_Start.Y = e.Y;
            m_DeltaXRot = m_DeltaYRot = 0;
        }
        public override void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            int DeltaX = m_Start.X - e.X;
            int DeltaY = m_Start.Y - e.Y;

            // Vertical movement turns about X and horizontal movement about Y, one unit per three
            // pixels. The division is integer, so a 31-pixel upward drag gives 10.
            m_DeltaXRot = DeltaY / 3;
            m_DeltaYRot = DeltaX / 3;

            UpdateRotation();

        }
        public override void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            // The finished drag's offset becomes part of the accumulated rotation, so the next
            // drag continues from here.
            m_CurrentXRot += m_DeltaXRot;
            m_CurrentYRot += m_DeltaYRot;
            m_DeltaXRot = 0;
            m_DeltaYRot = 0;

            UpdateRotation();

            if (m_InvokePreview != null)
                m_InvokePreview();
        }
        #endregion
        void OnUpdateObserver(object sender, EventArgs e)
        {
            if (m_Observer.HasEntryChanged(m_EntryRotation))
            {
                ImageProcessing.Rotation3D rot = (ImageProcessing.Rotation3D)m_EntryRotation.Get();

                m_CurrentXRot = (float)-rot.X;
                m_CurrentYRot = (float)rot.Y;
            }

            if (m_Observer.HasEntryChanged(m_EntryProgress))
            {
                MSG msg = new MSG();

                IntPtr myHandle = m_AssociatedControl.Handle;

                // The display control is checked only when the preview control yields no message.
                // A fetched left-button press is sent back to its window and also triggers the
                // cancel delegate.
                if (WindowsAPI.PeekMessage(ref msg, myHandle.ToInt32(), (uint)0, (uint)0, 1) || WindowsAPI.PeekMessage(ref msg, m_SecondMouseEventHandler.Handle.ToInt32(), (uint)0, (uint)0, 1))
                {
                    if (msg.message == WindowsAPI.WM_LBUTTONDOWN)
                    {
                        WindowsAPI.SendMessage(msg.hwnd, msg.message, (int)msg.wParam, (int)msg.lParam);
                        if (m_InvokeCancel != null)
                            m_InvokeCancel();

                    }
                }
            }
        }
    }
}
