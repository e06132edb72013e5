/*
 * Builds a single image viewer panel: a framed display area with a caption above it, a left
 * toolbar with optional zoom and ROI buttons, a right toolbar with channel buttons and a vertical
 * frame navigator, and a bottom toolbar with a horizontal frame navigator. The constructor stores
 * the flags and subject node, then builds the display area, then the toolbars, then the
 * validators. One validator watches the viewer subject and copies the current image, frame index
 * and active channels into the display subject. When scanning is enabled, a second validator
 * follows the server's scan updates and writes the current image and its dimension positions back
 * into the viewer subject.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VelmeTro.Drawing;
using VelmeTro.General;
using VelmeTro.GUI;
using ResLibrary;
using SoftwarePatterns;
using GUISubject;
using TaldeVel;

using HWServerConnection;

namespace Viewer {
    /// <summary>
    /// Composite viewer control. Its margin fields below fix how much room around the display area
    /// is kept for the caption and toolbars, and OnResize turns them into exact bounds.
    /// </summary>
    public class ViewerControlSingle : RALVONOPanel {
        /// <summary>
        /// Corner size passed to the rounded background drawn in OnPaint.
        /// </summary>
        private int m_nRadius = 18;
        /// <summary>
        /// Left margin in pixels; the left toolbar fills it, minus two pixels.
        /// </summary>
        private int m_LeftSpace = 50;
        /// <summary>
        /// Top margin in pixels; it holds the display label.
        /// </summary>
        private int m_TopSpace = 32;
        /// <summary>
        /// Bottom margin in pixels; it holds the horizontal navigator toolbar.
        /// </summary>
        private int m_BottomSpace = 32;
        /// <summary>
        /// Right margin in pixels; it holds the channel buttons and vertical navigator.
        /// </summary>
        private int m_RightSpace = 74;
        private ViewerToolBarRight m_ToolBarRight;
        private ViewerToolBarBottom m_ToolBarBottom;
        private RALVONOBufferedPanel m_ToolBarLeft;
        /// <summary>
        /// Stays null unless eShowROIButtons is set.
        /// </summary>
        private ViewerButtonsROI m_ROIButtons;
        /// <summary>
        /// Stays null unless eZoomEnabled is set, so OnResize checks both button sets before
        /// placing the ROI buttons under the zoom buttons.
        /// </summary>
        private ViewerButtonsZoom m_ZoomButtons;
        /// <summary>
        /// Bit flags tested with a bitwise AND. They choose the display type, the partition type
        /// and which left-toolbar buttons exist.
        /// </summary>
        private EViewerControlSingleFlags m_ViewerFlags;
        private LMSLabel m_DisplayLabel;

        protected RALVONOBufferedPanel m_DisplayAreaPanel;
        /// <summary>
        /// Holds either an ortho slicer, an intensity profile plot or a zoom partition around
        /// m_Display, depending on the flags.
        /// </summary>
        protected ViewerPartition m_Partition;
        protected ViewerDisplayObserverEnabled m_Display;
        protected ViewerControlSingle.SubjectNode m_ViewerSubject;

        private IValidator m_Validator;
        /// <summary>
        /// Created only when eScanEnabled is set; it watches the server's scan update entries.
        /// </summary>
        private IValidator m_ScannerValidator;
        private ViewerControl m_ViewerControl;
        /// <summary>
        /// False until the first run of OnUpdateScannerValidator has finished. The LastDCImageID
        /// fallback in that handler is skipped on this first run.
        /// </summary>
        private bool m_bServerStateValidatorUpdateAlreadyCalled = false;

        // ----------------------------------------------
        /// Constructor
        public ViewerControlSingle(ViewerControlSingle.SubjectNode viewerSubject)
            : this(viewerSubject, EViewerControlSingleFlags.eDefault) {
        }

        /// Constructor
        public ViewerControlSingle(ViewerControlSingle.SubjectNode viewerSubject, EViewerControlSingleFlags viewerFlags) {
            Name = "SingleViewer";
            Text = "SingleViewer";
            m_ViewerFlags = viewerFlags;
            m_ViewerSubject = viewerSubject;

            // InitializeDisplayArea must run before InitializeViewerFrame and InitializeObservers.
            // The validator handler created last uses both toolbars, and those must already exist
            // when updates arrive.
            m_ViewerControl = new ViewerControl(m_ViewerSubject);
            InitializeDisplayArea();
            InitializeViewerFrame();
            InitializeObservers();
        }

        /// Contains ToolBars for buttons
        public void InitializeViewerFrame() {
            // Colors depend on the Enabled state at construction time. Later changes to Enabled
            // recolor only the display panel and label.
            RALVONOColor lmsColor = new RALVONOColor(Enabled);

            m_DisplayLabel = new LMSLabel();
            m_DisplayLabel.Text = ResObj.Instance.GetString("ImageToolViewer_Original");
            m_DisplayLabel.TextAlign = ContentAlignment.MiddleCenter;
            m_DisplayLabel.Font = FontHelper.GetUnivers57Font(12.0f, FontStyle.Regular);

            m_ToolBarLeft = new RALVONOBufferedPanel();
            m_ToolBarLeft.BackColor = lmsColor.GetBlackBlue();

            m_ToolBarRight = new ViewerToolBarRight();
            m_ToolBarRight.BackColor = lmsColor.GetBlackBlue();
            // Pushes the right toolbar's content down by 15 pixels.
            m_ToolBarRight.m_YOffset = 15;   // leave some space at the top

            m_ToolBarBottom = new ViewerToolBarBottom();
            m_ToolBarBottom.BackColor = lmsColor.GetBlackBlue();

            ViewerButtonsChannel channelBtns = null;
            channelBtns = new ViewerButtonsChannel(m_ViewerSubject, EAvailableButtons.eVisibility);
            channelBtns.eOrientation = eButtonOrientation.Vertical;
            channelBtns.ControlAlignment = EnumControlAlignment.Right;

            // The horizontal navigator steps through HorizontalFrames and goes to the bottom
            // toolbar. The vertical one steps through VerticalFrames and goes to the right
            // toolbar.
            ViewerFrameNavigator horizontalNavigator = new ViewerFrameNavigator(EnumAppearance.Horizontal, m_ViewerSubject.HorizontalFrames);
            ViewerFrameNavigator verticalNavigator   = new ViewerFrameNavigator(EnumAppearance.Vertical,       m_ViewerSubject.VerticalFrames);
            verticalNavigator.ControlAlignment = EnumControlAlignment.Bottom;
            verticalNavigator.XYOffset = new Point(1, 0);
            horizontalNavigator.ControlAlignment = EnumControlAlignment.BottomRight;
            horizontalNavigator.Dock = DockStyle.Fill;

            // Left, Bottom, Right member variables

            m_ToolBarRight.AddChannelButtons(channelBtns);
            m_ToolBarRight.AddViewerSlicePlayer(verticalNavigator);

            m_ToolBarBottom.AddViewerSlicePlayer(horizontalNavigator);

            // Zoom and Tilescan ROI Panel
            if ((m_ViewerFlags & EViewerControlSingleFlags.eZoomEnabled) != 0) {
                m_ZoomButtons = new ViewerButtonsZoom(m_ViewerSubject.Zoom);
                m_ToolBarLeft.Controls.Add(m_ZoomButtons);
            }

            if ((m_ViewerFlags & EViewerControlSingleFlags.eShowROIButtons) != 0) {
                m_ROIButtons = new ViewerButtonsROI(m_ViewerSubject);
                m_ToolBarLeft.Controls.Add(m_ROIButtons);
            }


            // The display area panel was already added by InitializeDisplayArea, so it comes
            // before these controls in the Controls collection.
            Controls.Add(m_DisplayLabel);
            Controls.Add(m_ToolBarLeft);
            Controls.Add(m_ToolBarRight);
            Controls.Add(m_ToolBarBottom);
        }

        /// Contains images
        public void InitializeDisplayArea() {
            m_DisplayAreaPanel = new RALVONOBufferedPanel();
            m_DisplayAreaPanel.Name = "m_DisplayAreaPanel";
            m_DisplayAreaPanel.TabIndex = 0;

            // With scanning, the display is a ViewerDisplayScanEnabled held through its
            // ViewerDisplayObserverEnabled field type. Scan state arrives through the server state
            // entries registered below.
            if ((m_ViewerFlags & EViewerControlSingleFlags.eScanEnabled) != 0) {
                m_Display = new ViewerDisplayScanEnabled(m_ViewerSubject.Display,
                    EDisplayFlags.eAllowActiveChannelUpdates | EDisplayFlags.eZoomEnabled);

                m_ScannerValidator = SubjectManager.CreateValidator("ViewerControlDouble scan enabled");
                m_ScannerValidator.UpdateEvent += OnUpdateScannerValidator;
                m_ScannerValidator.Register(ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentDCImageID);
                m_ScannerValidator.Register(ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentFrameNr);
                // The point at which the scan has broken off is a "next start" position 
                // (so don't use LastFrameNr)
                m_ScannerValidator.Register(ServerStateNode_Root.Instance.Acquire.ScanUpdate.LastDCImageID); 
            }
            else {
                m_Display = new ViewerDisplayObserverEnabled(m_ViewerSubject.Display,
                    EDisplayFlags.eAllowActiveChannelUpdates | EDisplayFlags.eZoomEnabled);
            }

            m_Display.Name = "OverlayDisplay";

            // Ortho sectioning takes priority over the intensity profile when both flags are set.
            // With neither flag, a zoom partition wraps the display directly.
            if ((m_ViewerFlags & EViewerControlSingleFlags.eOrthoSectioning) != 0) {
                ViewerOrthoSlicer orthoSlicer = new ViewerOrthoSlicer(
                    m_ViewerSubject.Display, m_ViewerSubject.Zoom, m_Display, 
                    m_ViewerSubject.CrosshairPosition, m_ViewerSubject.CurrentDimPositions, 
                    m_ViewerSubject.OrthoRatio);

                m_Partition = new ViewerPartition(orthoSlicer, 0);
            } 
            else if ((m_ViewerFlags & EViewerControlSingleFlags.eIntensityProfile) != 0) {
                ViewerSectionPlot intensityProfile = new ViewerSectionPlot(m_ViewerSubject, m_Display);
                m_Partition = new ViewerPartition(intensityProfile, 0);
            }
            else {
                m_Partition = new ViewerPartitionZoom((uint)0, m_Display, m_ViewerSubject.Zoom);
            }

            // A zero margin lets the partition use the whole inset area that OnResize assigns.
            m_Partition.PartitionMargin = 0;
            m_DisplayAreaPanel.Controls.Add(m_Partition);
            // The panel's own Paint handler draws the white frame, one pixel inside its edge.
            m_DisplayAreaPanel.Paint += new PaintEventHandler(OnPaintDisplayAreaPanel);
            this.Controls.Add(m_DisplayAreaPanel);
        }

        /// 
        /// Contains observers that react on certain events and data changes
        /// 
        public void InitializeObservers() {
            // Each registered entry raises UpdateEvent through this validator, and
            // OnUpdateValidator then asks HasEntryChanged to tell which entry changed.
            // InputElementID is also written by OnUpdateScannerValidator.
            m_Validator = SubjectManager.CreateValidator("ViewerControlDouble");
            m_Validator.UpdateEvent += new ObserverUpdateHandler(OnUpdateValidator);
            m_Validator.Register(m_ViewerSubject.CurrentImageID); // reaction to clicking on thumbnails
            m_Validator.Register(m_ViewerSubject.CurrentImageFrameIndex); // reaction to clicking on thumbnails
            m_Validator.Register(m_ViewerSubject.ActiveChannels); // reaction to enabling/disabling channels
            m_Validator.Register(m_ViewerSubject.HorizontalFrames.Index);
            m_Validator.Register(m_ViewerSubject.VerticalFrames.Index);
            m_Validator.Register(m_ViewerSubject.HorizontalFrames.Index);
            m_Validator.Register(m_ViewerSubject.Display.InputImageID); // used only for display label
            m_Validator.Register(m_ViewerSubject.InputElementID);

            // Watching the workflow bar lets a workflow change stop the slice players.
            m_Validator.Register(GUISubjectNode.Instance.WorkflowBar);
        }

        protected override void Dispose(bool disposing) {

            // Each resource is disposed and then nulled, so a second Dispose call skips it.
            if(m_ViewerControl!=null) {
                m_ViewerControl.Dispose();
                m_ViewerControl = null;
            }

            if(m_Validator!=null) {
                m_Validator.UpdateEvent -= new ObserverUpdateHandler(OnUpdateValidator);
                m_Validator.Dispose();
                m_Validator = null;
            }
            if (m_ScannerValidator != null) {
                m_ScannerValidator.UpdateEvent -= new ObserverUpdateHandler(OnUpdateScannerValidator);
                m_ScannerValidator.Dispose();
                m_ScannerValidator = null;
            }
            if (m_Display != null) {
                m_Display.Dispose();
                m_Display = null;
            }
            if (m_Partition != null) {
                m_Partition.Paint -= new PaintEventHandler(OnPaintDisplayAreaPanel);
                m_Partition.Dispose();
                m_Partition = null;
            }


            base.Dispose(disposing);
        }

        /// 
        /// The Validator's update method
        /// Displays the current image from local machine or node
        /// 
        private void OnUpdateValidator(object sender, EventArgs e) {

            // Recomputed on every update, whichever entry changed. For an RGB image shown unsplit,
            // each logical channel i turns into three display bits, 3i to 3i+2. For example, with
            // channels 0 and 2 active (binary 101) and a count of three, the masks are 0x7 and
            // 0x1C0, giving 0x1C7.
            uint activeChannels =  m_ViewerSubject.ActiveChannels.Value;
            if (m_ViewerSubject.IsRGBImage.Value && !m_ViewerSubject.SplitRGBChannels.Value) {
                int chCount = m_ViewerSubject.ChannelCount.Value;
                uint newActiveChannels = 0;
                for (int i = 0; i < chCount; i++) {
                    if ((activeChannels & (1 << i)) != 0) {
                        uint mask = (uint)(((1 << 3) - 1) << (3 * i));
                        newActiveChannels |= mask;
                    }
                }
                activeChannels = newActiveChannels;
            }
            m_ViewerSubject.Display.ActiveChannels.Set(activeChannels);

            // The label and the display's input image are updated only when CurrentImageID
            // actually changed, not on channel or frame updates.
            if (m_Validator.HasEntryChanged(m_ViewerSubject.CurrentImageID)) {
                UpdateDisplayLabel();
                m_ViewerSubject.Display.InputImageID.Set(m_ViewerSubject.CurrentImageID.Get());
            }

            if(m_Validator.HasEntryChanged(m_ViewerSubject.CurrentImageFrameIndex)) {
                m_ViewerSubject.Display.FrameIndex.Set(m_ViewerSubject.CurrentImageFrameIndex.Get());
            }

            // if the workflow or the input element changed -> stop the slice players 
            if (m_Validator.HasEntryChanged(GUISubjectNode.Instance.WorkflowBar) ||
                m_Validator.HasEntryChanged(m_ViewerSubject.InputElementID)) {
                // Both slice players stop so that playback does not go on over a different
                // workflow or input element.
                m_ToolBarBottom.StopPlaying();
                m_ToolBarRight.StopPlaying();
            }

        }

        /// 
        /// The scanner validator's update method
        /// 
        private void OnUpdateScannerValidator(object sender, EventArgs e) {
            // All three change flags are read up front, since the decisions below combine them.
            bool DCImageChanged = m_ScannerValidator.HasEntryChanged(
                 HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentDCImageID);
            bool CurFrameNrChanged = false;
            CurFrameNrChanged = m_ScannerValidator.HasEntryChanged(
                 HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentFrameNr);
            bool LastDCImageChanged = m_ScannerValidator.HasEntryChanged(
                 HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanUpdate.LastDCImageID);

            if (DCImageChanged || CurFrameNrChanged || LastDCImageChanged) {
                int DCImageID = (int)HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentDCImageID.Get();
                // A current image ID of zero means no current scan image. Only the LastDCImageID
                // fallback below can still provide an image to show.
                if (DCImageID == 0) {

                    // if the AlrinorApplication is running at the moment and the internal ScanVariant
                    // is used, at the end of a scan we receive CurrentDCImageID = 0 and LastDCImageID != 0.
                    // We have to fire a ImageChanged event in this case otherwise the last image of the 
                    // scan is not displayed in the viewer.
                    if (LastDCImageChanged && m_bServerStateValidatorUpdateAlreadyCalled) {
                        DCImageID = (int)HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanUpdate.LastDCImageID.Get();
                        // Clearing both flags means the fallback image only becomes the input
                        // element. Frame positions are not recomputed for it.
                        CurFrameNrChanged = false;
                        DCImageChanged = false;
                    }
                    // Otherwise we ought to have received a different CurrentFrameNr just a moment earlier with a 
                    // valid DCImageID, and display the current image using the CurrentFrameNr from then.
                }

                // OR the two triggers
                CurFrameNrChanged |= DCImageChanged;
                // A nonzero ID always becomes the input element. With a zero ID, no frame update
                // is attempted.
                if (DCImageID != 0) {
                    m_ViewerSubject.InputElementID.Set(DCImageID);
                }
                else {
                    CurFrameNrChanged = false;
                }

                if (CurFrameNrChanged) {
                    int CurFrameNr = (int)HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentFrameNr.Get();
                    // If the data manager returns no image, the frame positions and frame index
                    // are left unchanged.
                    TaldeVel.DMImage image = GUISubject.DataManager.RetrieveImage(DCImageID);
                    if (image != null) {
                        TaldeVel.DMImageDescription currimgDesc =
                           image.GetImageDescription();

                        // Determine the current dimension positions. 
                        // !!! Be warned, this relies on the assumption that the first two 
                        // dimensions are x and y and all following dims denote the free dims 
                        // in the order t, z, lambda, etc.
                        int prod = 1;
                        for (int i = 2; i < currimgDesc.NumberOfDimensions; i++) {
                            prod *= (int)(currimgDesc.GetDimDescription(i).NumberOfElements);
                        }
                        System.Collections.ArrayList arr = new System.Collections.ArrayList();
                        int currPos = CurFrameNr;
                        // Splits the flat frame number into one position per dimension, with the
                        // highest dimension varying slowest. For dims 2 and 3 of sizes 4 and 3 and
                        // frame 7: prod 12 becomes 4, giving position 1 and remainder 3; then prod
                        // becomes 1, giving position 3. Reversed, this is [3, 1].
                        for (int i = currimgDesc.NumberOfDimensions - 1; i >= 2; i--) {
                            TaldeVel.DMDimensionDescription dimDesc =
                                currimgDesc.GetDimDescription(i);
                            prod /= (int)(dimDesc.NumberOfElements);
                            int thisPosition = currPos / prod;
                            arr.Add(thisPosition);
                            currPos -= thisPosition * prod;
                        }
                        // Positions were collected from the highest dimension down, so reversing
                        // them puts them in dimension order starting at dimension 2. An image with
                        // only two dimensions yields an empty array.
                        arr.Reverse();
                        int[] currDimPositions = (int[])arr.ToArray(typeof(int));
                        m_ViewerSubject.CurrentDimPositions.Set(currDimPositions);
                        m_ViewerSubject.CurrentImageFrameIndex.Set(CurFrameNr);
                    }
                }
            }
            // Set at the end of every run, including runs where nothing changed.
            m_bServerStateValidatorUpdateAlreadyCalled = true;
        }

        protected override void OnParentChanged(EventArgs e) {
            // Before changing the parent, the BackColor was not set
            // corresponding to the parent (in RotationView)
            base.OnParentChanged(e);
            
            if (Parent != null) {
                // Copying the parent's color makes the area outside the rounded background match
                // what surrounds the control.
                BackColor = Parent.BackColor;
            }
        }

        protected override void OnParentBackColorChanged(EventArgs e) {
            base.OnParentBackColorChanged(e);
            if (Parent != null) {
                BackColor = Parent.BackColor;
            }
        }

        protected override void OnCreateControl() {
            base.OnCreateControl();

            // change colors to enabled setting
            RALVONOColor lmsColor = new RALVONOColor(Enabled);
            // Applied here and again in OnEnabledChanged, so the display panel and label follow
            // the Enabled state.
            m_DisplayAreaPanel.BackColor = lmsColor.GetBlackBlue();
            m_DisplayLabel.BackColor = lmsColor.GetBlackBlue();
            m_DisplayLabel.ForeColor = lmsColor.GetWhite();
        }

        protected override void OnEnabledChanged(EventArgs e) {
            base.OnEnabledChanged(e);
            // change colors to enabled setting
            RALVONOColor lmsColor = new RALVONOColor(Enabled);
            m_DisplayAreaPanel.BackColor = lmsColor.GetBlackBlue();
            m_DisplayLabel.BackColor = lmsColor.GetBlackBlue();
            m_DisplayLabel.ForeColor = lmsColor.GetWhite();
        }

        protected override void OnResize(EventArgs e) {
            base.OnResize(e);

            // Layout example for a 600 by 400 client area: the display panel sits at (50, 32) with
            // size 476 by 336. The bottom toolbar is at (50, 369), size 475 by 29. The right
            // toolbar is at (527, 32), size 73 by 335. The left toolbar is at (2, 32), size 48 by
            // 336.
            Rectangle r = new Rectangle(ClientRectangle.Location, ClientRectangle.Size);

            // DisplayArea
            m_DisplayAreaPanel.Location = new Point(m_LeftSpace, m_TopSpace);
            m_DisplayAreaPanel.Size = new Size(
                r.Width - m_LeftSpace - m_RightSpace,
                r.Height - m_TopSpace - m_BottomSpace
                );
            // Left, right and bottom ToolBars
            m_ToolBarBottom.Location = new Point(m_DisplayAreaPanel.Left, m_DisplayAreaPanel.Bottom + 1);
            m_ToolBarBottom.Size = new Size( m_DisplayAreaPanel.Width - 1, m_BottomSpace - 3);
            // The right toolbar's player is limited to the bottom toolbar's width, so both
            // navigators share the same maximum length.
            m_ToolBarRight.MaxPlayerHeight = m_ToolBarBottom.Width;
            m_ToolBarRight.Location = new Point(m_DisplayAreaPanel.Right + 1, m_DisplayAreaPanel.Top);
            m_ToolBarRight.Size = new Size(m_RightSpace - 1, m_DisplayAreaPanel.Height - 1);
            m_ToolBarLeft.Location = new Point(2, m_TopSpace);
            m_ToolBarLeft.Size = new Size(m_LeftSpace - 2, m_DisplayAreaPanel.Height);

            // Inset by two pixels so the white frame drawn one pixel inside the panel stays
            // visible around the partition. In the 476 by 336 example, the bounds become (2, 2,
            // 472, 332).
            m_Partition.Bounds = Rectangle.Inflate(m_DisplayAreaPanel.ClientRectangle, -2, -2);
            // Display Label
            m_DisplayLabel.Location = new Point(m_LeftSpace + 1, 1);
            // The label spans the display panel's width, one pixel to its right, in the top margin
            // minus two pixels.
            m_DisplayLabel.Size = new Size(m_DisplayAreaPanel.Width, m_TopSpace - 2);
            // Zoom and ROI buttons
            if(m_ZoomButtons != null && m_ROIButtons != null) {
                m_ROIButtons.Location = new Point(0, m_ZoomButtons.Bottom + 15);
            }

            // DisplayAreaPanel's Paint event is not fired when its dimensions are changed
            // because the central viewer element is not really being painted by its paint
            // event but rather by its update event, which is (I think) triggered
            // somehow by its resize event. So the DisplayAreaPanel needs its Refresh()ing
            // also when its dimensions are changed.
            m_DisplayAreaPanel.Refresh();
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);

            RALVONOColor lmsColor = new RALVONOColor(Enabled);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // The same black-blue color is passed for both outline and fill, over the whole client
            // area, with m_nRadius as the corner size.
            Draw.OutlinedRoundedRectangle(
                g,
                lmsColor.GetBlackBlue(),
                lmsColor.GetBlackBlue(),
                ClientRectangle,
                new Size(m_nRadius, m_nRadius)
            );
        }

        // ----------------------------------------------
        /// Properties
        [Browsable(true)]                               // can show in Properties Pane
        public string DisplayLabel {
            get { return m_DisplayLabel.Text; }
            // Refresh repaints the label at once instead of waiting for the next paint cycle.
            set { m_DisplayLabel.Text = value; m_DisplayLabel.Refresh(); }
        }

        [Browsable(false)]                              // avoids showing in Properties Pane
        public ViewerDisplayImage Display {
            get { return m_Display; }
        }

        public ViewerPartition Partition {
            get { return m_Partition; }
        }

        public ImageProcessing.ImageToImageFilter ExternalFilter {
            get { return m_Display.ExternalFilter; }
            // The filter always goes to the display. In ortho-sectioning mode it also goes to the
            // slicer inside the partition, if the child control is one.
            set { 
                m_Display.ExternalFilter = value;
                if ((m_ViewerFlags & EViewerControlSingleFlags.eOrthoSectioning) != 0) {
                    ViewerOrthoSlicer orthoSlicer = m_Partition.ChildControl as ViewerOrthoSlicer;
                    if (orthoSlicer != null) {
                        orthoSlicer.ExternalFilter = value;
                    }
                }
            }
        }
        
        /// Drawing Methods
        private void OnPaintDisplayAreaPanel(object sender, PaintEventArgs e) {
            RALVONOColor lmsColor = new RALVONOColor(Enabled);
            Graphics g = e.Graphics;

            // Draws a one-pixel white frame, one pixel inside the panel's client area. The
            // partition's two-pixel inset keeps it uncovered.
            g.DrawRectangle(new Pen(lmsColor.GetWhite()), 
                Rectangle.Inflate(m_DisplayAreaPanel.ClientRectangle, -1, -1));
        }

        protected string RetrieveImageName(int ID) {
            DMObject resultObj = null;
            // Any exception from the element lookup is swallowed and treated as no element, so the
            // label falls back to "(No Image)".
            try {
                resultObj = GUISubject.DataManager.Instance.Factory.GetElement(ID);
            } catch (Exception) {
            }
            if(resultObj != null) {
                return resultObj.Name;
            } else {
                return "(No Image)";
            }
        }

        /// <summary>
        /// Virtual so derived viewers can build a different caption. It is called only when
        /// CurrentImageID changes.
        /// </summary>
        protected virtual void UpdateDisplayLabel() {
            // set display label according to image
            DisplayLabel = RetrieveImageName(m_ViewerSubject.CurrentImageID.Value);
        }

        /// SubjectNode
        public class SubjectNode:
            GUISubject.SubjectNodes.ViewerSubjectNode {
            /// <summary>
            /// Display entries that this viewer fills from the viewer subject's current image,
            /// frame and channels in OnUpdateValidator.
            /// </summary>
            public GUISubject.SubjectNodes.ViewerDisplaySubjectNode Display = new GUISubject.SubjectNodes.ViewerDisplaySubjectNode();
            public ITSubjectEntry<ImageProcessing.Rotation3D> Rotation;
            public ITSubjectEntry<double> StretchFactorZ;
            public ITSubjectEntry<double> Zoom3D;

            /// <summary>
            /// All entries are created in the constructor: no rotation, and a stretch factor and 3D
            /// zoom of 1.0.
            /// </summary>
            public SubjectNode() : base("ViewerControlSingle.SubjectNode") {
                InitializeEntries();
            }

            private void InitializeEntries() {
                Rotation = m_Subject.CreateEntry<ImageProcessing.Rotation3D>("Rotation", new ImageProcessing.Rotation3D(0, 0, 0));
                StretchFactorZ = m_Subject.CreateEntry<double>("StretchFactorZ", 1.0);
                Zoom3D = m_Subject.CreateEntry<double>("Zoom3D", 1.0);
            }
        }
    }
    //==========================================================================================
}
