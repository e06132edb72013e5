/*
 * Hosts a single-image viewer that can switch to an OpenGL topography view of the same data. The
 * constructor builds ViewerTopo3D from subject entries for the input image, rotation, Z stretch
 * and zoom, wraps it in DecoratorOpenGL and adds it to the display panel. An observer on the
 * current and Topo3D input image IDs reruns UpdateViewer, which shows the 3D view only for a
 * suitable two-dimensional image, with no image under InputElementID and a valid license, and
 * shows the 2D partition otherwise.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using ChartControl;
using CommonDataStructures;
using GUISubject;
using ImageConversion;
using VelmeTro.GUI;
using TaldeVel;
using SoftwarePatterns;

namespace Viewer
{
    public class ViewerControlTopo3D : ViewerControlSingle
    {
        #region Classes
        public class SubjectNode : ViewerControlSingle.SubjectNode
        {
            #region Entries
            /// <summary>
            /// Entries added on top of the base viewer node; both start at 0.
            /// </summary>
            public SoftwarePatterns.ITSubjectEntry<int> Topo3DInputImageID;
            public SoftwarePatterns.ITSubjectEntry<int> Topo3DInputChannelCount;
            #endregion

            #region Constructors
            public SubjectNode()
            { 
                InitializeEntries(); 
            }
            #endregion

            #region Methods
            private void InitializeEntries()
            {
                Topo3DInputImageID      = m_Subject.CreateEntry<int>("Topo3DInputImageID",0);
                Topo3DInputChannelCount = m_Subject.CreateEntry<int>("Topo3DInputChannelCount", 0);
            }
            #endregion
        }

        public class CommandShowTopo3D : SoftwarePatterns.Command
        {
            #region Members
            private Control m_ControlToHide = null;
            private Control m_ControlToShow = null;
            #endregion

            #region Constructors
            public CommandShowTopo3D(Control controlToHide, Control controlToShow)
            {
                m_ControlToHide = controlToHide;
                m_ControlToShow = controlToShow; 
            }
            #endregion

            #region Methods
            protected override bool DoCommand()
            {
                if (m_ControlToHide != null && m_ControlToShow != null)
                {
                   // Acts when either control is not already in its target state. It returns true
                   // only when it switched, so a repeat call with 3D already shown returns false.
                   if (m_ControlToHide.Visible ||
                       !m_ControlToShow.Visible)
                   {
                      m_ControlToHide.Hide();
                      m_ControlToShow.Show();
                      return true;
                   }
                }
                return false;
            }
            #endregion
        }
        #endregion

        #region MemberFields
        private IObserver m_Observer;
        private ITSubjectEntry<double> m_EntryProgress;
        private ViewerTopo3D m_Topo3D;
        private Viewer.Decorator.DecoratorOpenGL m_OpenGLDecorator;
        #endregion

        #region Constructors
        public ViewerControlTopo3D(SubjectNode viewerSubject,
                                   ProcessingActionDelegate invokePreview,
                                   ProcessingActionDelegate invokeCancel,
                                   SoftwarePatterns.ITSubjectEntry<double> progress)
            : base(viewerSubject)
        {
            this.Name = "ViewerControlTopo3D";
            this.Text = "ViewerControlTopo3D";

            // Init. Properties
            m_EntryProgress = progress;

            // create the Topo3D Display
            Topo3DInitParams Topo3DInitParams = new Topo3DInitParams();
            // The cast assumes the node passed in is this class's SubjectNode, because the Topo3D
            // entries exist only there.
            Topo3DInitParams.Topo3DInputImageID = (m_ViewerSubject as SubjectNode).Topo3DInputImageID;
            Topo3DInitParams.Rotation = m_ViewerSubject.Rotation;
            Topo3DInitParams.StretchFactorZ = m_ViewerSubject.StretchFactorZ;
            Topo3DInitParams.Zoom = m_ViewerSubject.Zoom3D;

            m_Topo3D = new ViewerTopo3D(Topo3DInitParams);
            m_Topo3D.Name = "OpenGLDisplay";
            // The decorator is given a CommandShowTopo3D that hides the 2D partition and shows the
            // 3D control, plus the preview and cancel delegates and the progress entry.
            m_OpenGLDecorator = new Viewer.Decorator.DecoratorOpenGL(m_Topo3D, m_Display,
                                                                        m_ViewerSubject.Rotation,
                                                                       new CommandShowTopo3D(m_Partition, m_Topo3D),
                                                                        invokePreview, invokeCancel, progress);

            m_DisplayAreaPanel.Controls.Add(m_Topo3D);

            m_Observer = SubjectManager.CreateObserver("ViewerControlTopo3D");
            m_Observer.UpdateEvent += new ObserverUpdateHandler(OnUpdateObserver);
            m_Observer.Register(m_ViewerSubject.CurrentImageID);
            m_Observer.Register((m_ViewerSubject as SubjectNode).Topo3DInputImageID);

            // Runs once here so that the initial image decides which view is visible before any
            // observer update arrives.
            UpdateViewer();
        }
        #endregion

        #region Methods
        // alternative rendering:
        public Bitmap GetBitmap()
        {
            return m_Topo3D.Snapshot();
        }

        protected override void Dispose(bool disposing)
        {
            // Releasing the observer first stops updates from reaching UpdateViewer, which uses
            // m_Topo3D, once that control is disposed.
            if (m_Observer != null)
            {
                m_Observer.UpdateEvent -= OnUpdateObserver;
                m_Observer.Dispose();
                m_Observer = null;
            }

            if (m_Topo3D != null)
            {
                m_Topo3D.Dispose();
                m_Topo3D = null;
            }

            base.Dispose(disposing);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Keeps the 3D control exactly over the 2D partition so that switching views does not
            // move the display.
            m_Topo3D.Bounds = m_Partition.Bounds;
            m_Topo3D.Invalidate();
            m_Topo3D.Update();
            m_DisplayAreaPanel.Refresh();
        }

        protected override void UpdateDisplayLabel()
        {
            // The label follows the Topo3D input image, not CurrentImageID.
            DisplayLabel = RetrieveImageName((m_ViewerSubject as SubjectNode).Topo3DInputImageID.Value);
        }

        protected void OnUpdateObserver(object sender, EventArgs e)
        {
            // Only a change of the Topo3D input image updates the label; any registered change,
            // including CurrentImageID, reruns UpdateViewer.
            if (m_Observer.HasEntryChanged((m_ViewerSubject as SubjectNode).Topo3DInputImageID))
            {
                UpdateDisplayLabel();
            }
            UpdateViewer();
        }

        /// <summary>
        /// This function updates the view on the screen depending on the license and the number of channels
        /// </summary>
        private void UpdateViewer()
        {
            bool ViewIs3D = false;

            //check whether it is a xyc image or not
            DMImage image = GUISubject.DataManager.RetrieveImage((m_ViewerSubject as SubjectNode).Topo3DInputImageID.Value);
            if (image != null)
            {
                // A description qualifies when it has X and Y, or Z and T, and has exactly two
                // dimensions: an X-Y image counts, while an X-Y-Z stack fails the count.
                ViewIs3D = image.GetImageDescription().HasDimension(EDimIdentifier.DimID_X) && image.GetImageDescription().HasDimension(EDimIdentifier.DimID_Y);
                ViewIs3D = ViewIs3D || image.GetImageDescription().HasDimension(EDimIdentifier.DimID_Z) && image.GetImageDescription().HasDimension(EDimIdentifier.DimID_T);
                ViewIs3D = ViewIs3D && image.GetImageDescription().NumberOfDimensions == 2;
            }

            //remove 3D decorator when view is not 3D or the mask is showed
            DMImage MaskImage = GUISubject.DataManager.RetrieveImage(m_ViewerSubject.InputElementID.Value);
            // A non-3D image removes the decorator's mouse handling from both controls. A mask
            // image or a failed license only hides the 3D view and leaves the decorator
            // registered.
            if (!ViewIs3D || MaskImage != null || !this.IsLicenseValid())
            {
                if (!ViewIs3D)
                {
                    m_Topo3D.EventProxy.Unregister(m_OpenGLDecorator);
                    m_Display.EventProxy.Unregister(m_OpenGLDecorator);
                }
                m_Topo3D.Hide();
                m_Partition.Show();
                m_Display.Show();
            }
            else
            {
                // While 3D is shown, mouse events from both the 3D control and the 2D display go
                // to the decorator.
                m_Topo3D.EventProxy.RegisterDecoratorWithEventSet(m_OpenGLDecorator, EDecoratorEventSet.eMouse);
                m_Display.EventProxy.RegisterDecoratorWithEventSet(m_OpenGLDecorator, EDecoratorEventSet.eMouse);
                m_Partition.Hide();
                m_Topo3D.Show();
                m_Topo3D.BringToFront();
            }
        }
        /// <summary>
        /// Returns true only if the license helper's Decrypt call succeeds and, when a hardware
        /// dongle is in use, the buffer passed to Decrypt equals first4Bytes byte for byte.
        /// </summary>
        bool IsLicenseValid()
        {
            try
            {
                CommonDataStructures.License.LicenseHelper lh = new CommonDataStructures.License.LicenseHelper();
                //! The source string for the compare
                byte[] first4Bytes = { 0x00 }; // placeholder
                //! Destination String
                byte[] sString = new byte[first4Bytes.Length];
                sString.Initialize();

                //! Encrypted String
                byte[] bEncryptedString = { 0x00 }; // placeholder
                // The encrypted bytes are copied into sString, which is then handed to Decrypt;
                // the copy needs sString to be at least as long as bEncryptedString.
                Array.Copy(bEncryptedString, sString, bEncryptedString.Length);

                uint faceID = 10030;

                if (!lh.Decrypt(faceID, 42, sString, 0))
                {
                    throw new Exception("No License for 3D");
                }

                if (CommonDataStructures.License.LMSLicense.IsHardwareDongle)
                {
                    // Without a hardware dongle the comparison is skipped, and a successful
                    // Decrypt is enough to count as licensed.
                    bool compareFlag = first4Bytes.Length == sString.Length;

                    for (int i = 0; i < first4Bytes.Length && compareFlag != false; i++)
                    {
                        // The first mismatching byte throws, which ends the loop through the catch
                        // block.
                        compareFlag = first4Bytes[i] == sString[i];
                        if (!compareFlag)
                            throw new Exception("Decrypted string is not same as source string!");
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception, including the two thrown above, is written to the debug tracer
                // and turned into false, so callers never see it.
                SoftwarePatterns.DebugTracer tracer = new SoftwarePatterns.DebugTracer();
                tracer.Write(ex);
                tracer.Trace();

                return false;
            }
            return true;
        }
        #endregion
    }
}
