/*
 * A strip of toggle buttons for an image viewer: one button per channel, plus optional split-RGB,
 * overlay, filter-plugin, maximum-projection, orthogonal-sectioning and gallery buttons, laid out
 * in a vertical or horizontal row. The constructor registers an observer on entries of the viewer
 * subject and of global nodes, and OnUpdateObserver reacts to changed entries. Small changes only
 * sync check states; when the set of buttons must change, it tears everything down with
 * RemoveAllButtons and rebuilds it with CreateAllButtons. Button clicks write into subject entries
 * and call SubjectManager.Update, so each click comes back through the observer. OnPaint positions
 * the buttons and draws separator ticks, SetControlSize sizes the control to fit, and the
 * maximum-projection button drives local or online projection commands that DoCancelTest can
 * interrupt.
 */
#region Using Directives

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using VelmeTro.Drawing;
using VelmeTro.General;
using VelmeTro.SubControls;
using VelmeTro.Win32;

using TaldeVel;
using CommonDataStructures;
using CommonDataStructures.License;
using GUISubject;
using HWServerConnection;
using ImageProcessing;
using ResLibrary;
using SoftwarePatterns;
using Viewer.Commands;

#endregion Using Directives

namespace Viewer
{
    /// <summary>
    /// The bool argument carries the gallery button's check state at the moment the event is
    /// raised.
    /// </summary>
    public delegate void GalleryEnabledHandler(object sender, bool e);

    public class ViewerButtonsChannel : RALVONOBufferedUserControl
    {
        /// <summary>
        /// Gets fired when the gallery button was clicked
        /// </summary>
        public event GalleryEnabledHandler GalleryEnabled;

        /// <summary>
        /// Gap in pixels between neighbouring buttons, also used as the margin unit: the first
        /// button starts 2 * 6 = 12 pixels in from the client origin.
        /// </summary>
        private const int nButtonDist = 6;

        // Available Buttons
        private ToolBarBtn m_ButtonOverlay;
        /// <summary>
        /// These named fields keep pointing at their last button after RemoveAllButtons disposes
        /// it, so code that needs to know whether a button is shown tests membership in m_Buttons.
        /// </summary>
        private ToolBarBtn m_ButtonMaxProj;
        private ToolBarBtn m_ButtonOrthoSectioning;
        private ToolBarBtn m_ButtonGallery;
        private ToolBarBtn m_SplitRGBImage;

        // Commands
        private CommandViewerMaxProjection m_MaxProjectionCommand;
        /// <summary>
        /// Created only when the maximum-projection button is available; otherwise these stay null
        /// and the click and observer paths check for that.
        /// </summary>
        private CommandViewerUndoMaxProjection m_UndoMaxProjectionCommand;
        private CommandViewerOnlineMaxProjection m_OnlineMaxProjectionCommand;
        private CommandViewerUndoOnlineMaxProjection m_UndoOnlineMaxProjectionCommand;

        /// <summary>
        /// Set to Vertical by the constructor; layout and sizing handle only Vertical and
        /// Horizontal.
        /// </summary>
        private eButtonOrientation m_eButtonOrientation;

        /// <summary>
        /// Receives change notifications for every registered entry and dispatches them to
        /// OnUpdateObserver, where HasEntryChanged tells which ones moved.
        /// </summary>
        private IObserver m_Observer;

        /// <summary>
        /// Null unless the subject passed in is a MultipleViewerSubjectNode; filter buttons are
        /// built only when it is set.
        /// </summary>
        private ITSubjectEntry<FilterPlugin[]> m_FilterPluginsEntry;

        /// <summary>
        /// Both stay null for a plain viewer subject, like the filter plugins entry.
        /// </summary>
        private ITSubjectEntry<bool> m_GalleryEnabledEntry;
        private ITSubjectEntry<bool> m_HistogramEnabledEntry;

        /// <summary>
        /// All currently shown buttons in layout order; OnPaint places them in this order, and each
        /// button here is also in Controls.
        /// </summary>
        private ArrayList m_Buttons;

        private GUISubject.SubjectNodes.ViewerSubjectNode m_ViewerSubject;

        /// <summary>
        /// Bit flags; each optional button tests its own flag with a bitwise AND.
        /// </summary>
        private EAvailableButtons m_AvailableButtons;

        /// <summary>
        /// Assigned together with m_CurrentImageDimCount when a new image arrives; CreateAllButtons
        /// reads it only after the dimension count equals 3, which the initial value 2 never does.
        /// </summary>
        private DMImageDescription m_CurrentImageDescription;

        /// <summary>
        /// Starts at 2 so the maximum-projection, orthogonal-sectioning and gallery buttons stay
        /// hidden until an image with more dimensions has been seen.
        /// </summary>
        private int m_CurrentImageDimCount = 2;

        /// <summary>
        /// Top-left corner of the first button, recomputed on every size change.
        /// </summary>
        private Point m_StartDrawPoint;

        protected ToolTip m_ToolTip;

        #region Constructors

        /// <summary>
        /// Shows only the optional overlay button besides the channel buttons.
        /// </summary>
        public ViewerButtonsChannel(GUISubject.SubjectNodes.ViewerSubjectNode viewerSubject)
            : this(viewerSubject, EAvailableButtons.eOverlay)
        {
        }

        /// <summary>
        /// The order matters: entries and the observer are set up first, the tooltip, orientation
        /// and button list must exist before CreateAllButtons, and the command objects are only
        /// created afterwards because building the buttons does not need them.
        /// </summary>
        public ViewerButtonsChannel(GUISubject.SubjectNodes.ViewerSubjectNode viewerSubject, EAvailableButtons availableButtons)
        {
            m_ViewerSubject = viewerSubject;

            // Filter plugins, gallery and histogram entries exist only on the multiple-viewer
            // subject. On a plain subject they stay null, and the filter buttons and the gallery
            // flag's update for a new image are then skipped.
            if ((object)viewerSubject is GUISubject.SubjectNodes.MultipleViewerSubjectNode)
            {
                // The casts go through object, so the subject's own conversion operators, if any,
                // take no part in the type test.
                m_FilterPluginsEntry = ((object)viewerSubject as GUISubject.SubjectNodes.MultipleViewerSubjectNode).FilterPlugins;
                m_GalleryEnabledEntry = ((object)viewerSubject as GUISubject.SubjectNodes.MultipleViewerSubjectNode).GalleryEnabled;
                m_HistogramEnabledEntry = ((object)viewerSubject as GUISubject.SubjectNodes.MultipleViewerSubjectNode).HistogramEnabled;
            }

            m_AvailableButtons = availableButtons;

            // Each entry registered below makes OnUpdateObserver run when it changes; unregistered
            // entries are read but never trigger a rebuild.
            m_Observer = SubjectManager.CreateObserver("ViewerButtonsChannel");
            m_Observer.UpdateEvent += OnUpdateObserver;
            m_Observer.Register(m_ViewerSubject.ChannelCount);
            m_Observer.Register(m_ViewerSubject.ActiveChannels);
            m_Observer.Register(m_ViewerSubject.Overlay);
            m_Observer.Register(m_ViewerSubject.OrthoSectioning);
            m_Observer.Register(m_ViewerSubject.MaxProjection);
            m_Observer.Register(m_ViewerSubject.ShowChannelButtons);
            m_Observer.Register(GUISubjectNode.Instance.IsProductCodeELF);
            m_Observer.Register(GUISubjectNode.Instance.IsAF6000EWithoutLicense);
            m_Observer.Register(m_ViewerSubject.SplitRGBChannels);

            m_ToolTip = new ToolTip();
            m_ToolTip.AutoPopDelay = 5000;
            m_ToolTip.InitialDelay = 300;
            m_ToolTip.ReshowDelay = 500;
            m_ToolTip.ShowAlways = true;
            // Lets a new online projection image re-run the online maximum-projection command
            // while projection is on.
            m_Observer.Register(ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentOnlineProjectionDCImageID);


            if (m_FilterPluginsEntry != null)
            {
                m_Observer.Register(m_FilterPluginsEntry);
            }

            if (m_GalleryEnabledEntry != null)
            {
                m_Observer.Register(m_GalleryEnabledEntry);
            }

            if (m_HistogramEnabledEntry != null)
            {
                m_Observer.Register(m_HistogramEnabledEntry);
            }

            // Cool trick to make the control double buffered: 
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Must be set before CreateAllButtons, because SetControlSize picks its formula from
            // the orientation.
            eOrientation = eButtonOrientation.Vertical;

            m_Buttons = new ArrayList();

            CreateAllButtons();

            // Commands
            if ((m_AvailableButtons & EAvailableButtons.eMaxProjection) != 0)
            {
                m_MaxProjectionCommand = new CommandViewerMaxProjection(m_ViewerSubject);
                m_UndoMaxProjectionCommand = new CommandViewerUndoMaxProjection(m_ViewerSubject);

                m_Observer.Register(m_ViewerSubject.MaxProjectionButtonEnabled);

                // Makes the fast projection filter call DoCancelTest on each frame, so a click on
                // the button can stop a long projection.
                m_MaxProjectionCommand.m_FastMaxProjectionFilter.frameEvent += new FastMaxProjectionFilter.framedlg(this.DoCancelTest);
            
                m_OnlineMaxProjectionCommand = new CommandViewerOnlineMaxProjection(m_ViewerSubject);
                m_UndoOnlineMaxProjectionCommand = new CommandViewerUndoOnlineMaxProjection(m_ViewerSubject);
            }

            // The current image is observed only when some image-dependent button may be shown;
            // otherwise the dimension count keeps its start value.
            if ((m_AvailableButtons & (EAvailableButtons.eGallery | EAvailableButtons.eMaxProjection | EAvailableButtons.eOrthoSectioning)) != 0)
            {
                m_Observer.Register(m_ViewerSubject.CurrentImageID);
            }

            // Initial visibility follows the subject; later changes arrive through
            // OnUpdateObserver.
            Visible = (bool)m_ViewerSubject.ShowChannelButtons.Get();
        }

        #endregion Constructors

        /// <summary>
        /// Releases the observer and removes and disposes every button, which also detaches their
        /// click handlers, before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_Observer != null) { m_Observer.Dispose(); }
            RemoveAllButtons();
            base.Dispose(disposing);
            if (m_Observer != null)
            {
                m_Observer.UpdateEvent -= OnUpdateObserver;
                m_Observer.Dispose();
                m_Observer = null;
            }
        }

        /// <summary>
        /// Keeps the strip's background the same as its parent's, so it blends into the host.
        /// </summary>
        protected override void OnParentBackColorChanged(EventArgs e)
        {
            base.OnParentBackColorChanged(e);

            if (Parent != null)
            {
                BackColor = Parent.BackColor;
            }
        }

        /// <summary>
        /// Any background colour set directly on this control is replaced by the parent's colour
        /// while a parent is present.
        /// </summary>
        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);

            if (Parent != null)
            {
                BackColor = Parent.BackColor;
            }
        }

        /// <summary>
        /// Layout happens here rather than on resize: every paint re-places all buttons in
        /// m_Buttons and then draws tick marks between them with a 2-pixel pen in the control's
        /// signal gray.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;

            RALVONOColor ralvonoColor = new RALVONOColor(Enabled);
            Pen controlBorder = new Pen(ralvonoColor.GetSignalGray());
            controlBorder.Width = 2;

            ToolBarBtn btn;
            int Y, X;

            // In this branch Y holds the horizontal coordinate and X the vertical one.
            if (eOrientation == eButtonOrientation.Vertical)
            {
                Y = ClientRectangle.X;
                X = m_StartDrawPoint.Y;

                int Height = 0;
                int XDiff;
                for (int n = 0; n < m_Buttons.Count; n++)
                {
                    btn = (ToolBarBtn)m_Buttons[n];

                    Height = btn.Height;

                    XDiff = 0;
                    // Right-aligns each button 6 pixels from the right edge when it fits; for a
                    // 40-pixel-wide strip and a 28-pixel button, XDiff is 40 - 28 - 6 = 6,
                    // otherwise the button sits at the left edge.
                    if (ClientRectangle.Width - btn.Width - nButtonDist > 0)
                    {
                        XDiff = ClientRectangle.Width - btn.Width - nButtonDist;
                    }

                    btn.Location = new Point(Y + XDiff, X);
                    X = btn.Bottom + nButtonDist;
                }

                // Ticks start half a gap above the first button and step by the last button's
                // height plus the gap, so they line up only when all buttons share one height;
                // with a start of 12 and 20-pixel buttons they land at 9, 35, 61 and so on.
                Y = m_StartDrawPoint.Y - nButtonDist / 2;

                if (m_Buttons.Count > 0)
                {
                    // Count + 1 ticks put one above the first button, one between each pair and
                    // one below the last.
                    for (int n = 0; n < m_Buttons.Count + 1; n++)
                    {
                        graphics.DrawLine(controlBorder, new Point(ClientRectangle.Right, Y), new Point(ClientRectangle.Right - nButtonDist, Y));
                        Y += Height + nButtonDist;
                    }
                }
            }
            else if (eOrientation == eButtonOrientation.Horizontal)
            {
                Y = ClientRectangle.Y;
                X = m_StartDrawPoint.X;

                int Width = 0;
                int YDiff;
                for (int n = 0; n < m_Buttons.Count; n++)
                {
                    btn = (ToolBarBtn)m_Buttons[n];

                    Width = btn.Width;

                    // The pen width 2 gives (6 - 2) / 2 = 2, so buttons are bottom-aligned 2
                    // pixels above the lower edge when they fit and top-aligned at 0 when they do
                    // not.
                    YDiff = (int)((nButtonDist - controlBorder.Width) / 2);
                    if (YDiff > ClientRectangle.Height - btn.Height)
                    {
                        YDiff = 0;
                    }
                    else
                    {
                        YDiff = ClientRectangle.Height - btn.Height - YDiff;
                    }

                    btn.Location = new Point(X, Y + YDiff);
                    X = btn.Right + nButtonDist;
                }

                X = m_StartDrawPoint.X - nButtonDist / 2;

                // Vertical ticks 15 pixels tall along the bottom edge, half a gap before each
                // button and after the last, stepping by the last button's width.
                for (int n = 0; n < m_Buttons.Count + 1; n++)
                {
                    graphics.DrawLine(controlBorder, new Point(X, ClientRectangle.Bottom), new Point(X, ClientRectangle.Bottom - 15));
                    X += Width + nButtonDist;
                }
            }

            controlBorder.Dispose();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Inset of two gaps from the client origin on both axes; SetControlSize and OnPaint
            // read it.
            m_StartDrawPoint = new Point(ClientRectangle.X + (nButtonDist * 2), ClientRectangle.Y + (nButtonDist * 2));
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Sum of every button's height plus one gap each; three 20-pixel buttons give 3 * (20 + 6)
        /// = 78, and no buttons give 0.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int AllButtonsHeight
        {
            get
            {
                int allHeight = 0;

                if (m_Buttons.Count > 0)
                {
                    for (int n = 0; n < m_Buttons.Count; n++)
                    {
                        ToolBarBtn btn = (ToolBarBtn)m_Buttons[n];
                        allHeight += (btn.Height) + nButtonDist;
                    }
                }
                return allHeight;
            }
        }

        /// <summary>
        /// Horizontal counterpart of AllButtonsHeight: each button's width plus one gap.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int AllButtonsWidth
        {
            get
            {
                int allWidth = 0;

                if (m_Buttons.Count > 0)
                {
                    for (int n = 0; n < m_Buttons.Count; n++)
                    {
                        ToolBarBtn btn = (ToolBarBtn)m_Buttons[n];
                        allWidth += (btn.Width) + nButtonDist;
                    }
                }
                return allWidth;
            }
        }


        /// <summary>
        /// Changing this does not rebuild or resize; the new layout applies on the next paint and
        /// the next call to SetControlSize.
        /// </summary>
        public eButtonOrientation eOrientation
        {
            get { return m_eButtonOrientation; }
            set { m_eButtonOrientation = value; }
        }

        /// <summary>
        /// Builds all buttons from the subject's current state, in the fixed order split-RGB,
        /// channels, overlay, filter plugins, maximum projection, orthogonal sectioning, gallery;
        /// it adds to m_Buttons without clearing it, so a rebuild must call RemoveAllButtons first.
        /// </summary>
        private void CreateAllButtons()
        {
            int ChannelCount = (int)m_ViewerSubject.ChannelCount.Get();
            uint ActiveChannels = (uint)m_ViewerSubject.ActiveChannels.Get();

            int ActiveCount = 0;

            // Bit n of the mask marks channel n as active; with 3 channels and mask 0b101 the
            // count is 2, which is enough to show the overlay button.
            for (int n = 0; n < ChannelCount; n++)
            {
                if ((ActiveChannels & (0x01 << n)) != 0x00)
                {
                    ActiveCount++;
                }
            }

            // With no channels nothing is built and the control keeps its previous size.
            if (ChannelCount > 0)
            {
                ToolBarBtn btn = null;

                //--------------------------Channel Buttons--------------------------//
                if (m_ViewerSubject.IsRGBImage.Value && m_ViewerSubject.AllowSplitRGBChannels.Value)
                {
                    if (m_SplitRGBImage != null)
                    {
                        m_SplitRGBImage.Dispose();
                    }
                    m_SplitRGBImage = CreateRGBSplitButton();
                    m_ToolTip.SetToolTip(m_SplitRGBImage, "Split RGB channels");
                    m_Buttons.Add(m_SplitRGBImage);
                    Controls.Add(m_SplitRGBImage);
                }
                // Labels are 1-based, while the Tag holds the 0-based bit index that the click
                // handler and ProcessActiveChanneMask use.
                for (int n = 1; n <= ChannelCount; n++)
                {
                    btn = CreateChannelButton(n.ToString(), n - 1);

                    if ((ActiveChannels & (0x01 << (n - 1))) == 0x00)
                    {
                        btn.CheckState = false;
                    }
                    else
                    {
                        btn.CheckState = true;
                    }

                    // Index is the button's position in m_Buttons at the time it is added.
                    btn.Index = m_Buttons.Count;
                    m_Buttons.Add(btn);
                    Controls.Add(btn);

                    m_ToolTip.SetToolTip(btn, "Show channel " + n.ToString());
                }

                //--------------------------Overlay Button--------------------------//
                if ((m_AvailableButtons & EAvailableButtons.eOverlay) != 0 && ActiveCount > 1)
                {
                    m_ButtonOverlay = CreateOverlayButton();
                    m_ButtonOverlay.CheckState = (bool)m_ViewerSubject.Overlay.Get();
                    m_ButtonOverlay.Index = m_Buttons.Count;
                    m_Buttons.Add(m_ButtonOverlay);
                    Controls.Add(m_ButtonOverlay);

                    m_ToolTip.SetToolTip(m_ButtonOverlay, "Show overlay image of selected channels");
                }

                //--------------------------FilterPlugin Buttons--------------------------//
                if (m_FilterPluginsEntry != null)
                {
                    FilterPlugin[] FilterArray = (FilterPlugin[])m_FilterPluginsEntry.Get();

                    for (int n = 0; n < FilterArray.Length; n++)
                    {
                        btn = CreateFilterPluginButton(FilterArray[n]);
                        // Here Index is the plugin's position in the filter array, not in
                        // m_Buttons, because OnFilterPluginButtonClicked uses it to find the
                        // plugin to toggle.
                        btn.Index = n;
                        m_Buttons.Add(btn);
                        Controls.Add(btn);
                    }
                }

                //--------------------------MaxProj Button--------------------------//
                if ((m_AvailableButtons & EAvailableButtons.eMaxProjection) != 0 && m_CurrentImageDimCount > 2)
                {
                    m_ButtonMaxProj = CreateMaxProjButton();
                    m_ButtonMaxProj.CheckState = (bool)m_ViewerSubject.MaxProjection.Get();
                    m_ButtonMaxProj.Enabled = (bool)m_ViewerSubject.MaxProjectionButtonEnabled.Get();
                    m_ButtonMaxProj.Index = m_Buttons.Count;
                    m_Buttons.Add(m_ButtonMaxProj);
                    Controls.Add(m_ButtonMaxProj);

                    m_ToolTip.SetToolTip(m_ButtonMaxProj, "Maximum projection");
                }

                //--------------------------OrthoSectioning Button--------------------------//
                bool isELF = (bool)GUISubjectNode.Instance.IsProductCodeELF.Get();
                bool isAF6000EWithoutLicense = (bool)GUISubjectNode.Instance.IsAF6000EWithoutLicense.Get();

                // Orthogonal sectioning requires exactly three dimensions, namely Z, Y and X, and
                // neither of the two product flags being set.
                if ((m_AvailableButtons & EAvailableButtons.eOrthoSectioning) != 0 &&
                    m_CurrentImageDimCount == 3 && m_CurrentImageDescription.HasDimension(EDimIdentifier.eDimZ) &&
                    m_CurrentImageDescription.HasDimension(EDimIdentifier.eDimY) && m_CurrentImageDescription.HasDimension(EDimIdentifier.eDimX) && !isELF && !isAF6000EWithoutLicense)
                {
                    m_ButtonOrthoSectioning = CreateOrthoSectioningButton();
                    m_ButtonOrthoSectioning.CheckState = (bool)m_ViewerSubject.OrthoSectioning.Get();
                    m_ButtonOrthoSectioning.Index = m_Buttons.Count;
                    // Disabled while maximum projection is checked; a button disposed by an
                    // earlier RemoveAllButtons still counts here if the field was not reassigned.
                    m_ButtonOrthoSectioning.Enabled = m_ButtonMaxProj == null || (!m_ButtonMaxProj.CheckState);
                    m_Buttons.Add(m_ButtonOrthoSectioning);
                    Controls.Add(m_ButtonOrthoSectioning);

                    m_ToolTip.SetToolTip(m_ButtonOrthoSectioning, "Orthogonal sectioning");
                }

                //--------------------------Gallery Button--------------------------//
                if ((m_AvailableButtons & EAvailableButtons.eGallery) != 0 && m_CurrentImageDimCount > 2)
                {
                    m_ButtonGallery = CreateGalleryButton();
                    m_ButtonGallery.CheckState = (bool)m_GalleryEnabledEntry.Get();
                    // The gallery button is disabled whenever the histogram is enabled.
                    if (((bool)m_HistogramEnabledEntry.Get()) == true)
                        m_ButtonGallery.Enabled = false;
                    else
                        m_ButtonGallery.Enabled = true;
                    m_ButtonGallery.Index = m_Buttons.Count;
                    m_Buttons.Add(m_ButtonGallery);
                    Controls.Add(m_ButtonGallery);

                    m_ToolTip.SetToolTip(m_ButtonGallery, "Show gallery");
                }

                // btn holds the last channel or filter button made, which is non-null because
                // ChannelCount > 0 guarantees at least one channel button; its size sets the
                // strip's width or height.
                SetControlSize(btn.Size);
            }
        }

        /// <summary>
        /// The integer Tag marks this as a channel button, since no other creator sets an integer
        /// Tag.
        /// </summary>
        private ToolBarBtn CreateChannelButton(string Name, int ChannelNr)
        {
            ToolBarBtn btn = new ToolBarBtn();
            btn.CheckState = false;
            btn.Click += new EventHandler(OnChannelButtonClicked);
            
            btn.BtnSize = ToolBarBtnSize.SizeSmall;
            btn.Style = ToolBarBtnStyle.PushButton;
            btn.SetButtonBorder(ToolBarBtnBorder.BottomRound);

            btn.Text = Name;
            btn.ForeColor = Color.White;

            btn.Tag = ChannelNr;

            return btn;
        }

        private ToolBarBtn CreateOverlayButton()
        {
            ToolBarBtn btn = new ToolBarBtn();
            btn.CheckState = false;
            btn.Click += new EventHandler(OnOverlayButtonClicked);

            btn.BtnSize = ToolBarBtnSize.SizeSmall;
            btn.Style = ToolBarBtnStyle.PushButton;
            btn.SetButtonBorder(ToolBarBtnBorder.BottomRound);

            btn.Image = (Bitmap)ResObj.Instance.GetObject("ID_ICON_Overlay_24x24");

            btn.ForeColor = Color.White;

            return btn;
        }

        /// <summary>
        /// Starts in the plugin's current active state; the button carries no Tag, so channel-mask
        /// syncing skips it.
        /// </summary>
        private ToolBarBtn CreateFilterPluginButton(FilterPlugin filterPlugin)
        {
            ToolBarBtn btn = new ToolBarBtn();
            btn.CheckState = filterPlugin.bActive;
            btn.Click += new EventHandler(OnFilterPluginButtonClicked);

            btn.BtnSize = ToolBarBtnSize.SizeSmall;
            btn.Style = ToolBarBtnStyle.PushButton;
            btn.SetButtonBorder(ToolBarBtnBorder.BottomRound);

            btn.Text = filterPlugin.Label;
            btn.ForeColor = Color.White;

            return btn;
        }

        private ToolBarBtn CreateMaxProjButton()
        {
            ToolBarBtn btn = new ToolBarBtn();
            btn.CheckState = false;
            btn.Click += new EventHandler(OnMaxProjButtonClicked);

            btn.BtnSize = ToolBarBtnSize.SizeSmall;
            btn.Style = ToolBarBtnStyle.PushButton;
            btn.SetButtonBorder(ToolBarBtnBorder.BottomRound);

            btn.Image = (Bitmap)ResObj.Instance.GetObject("ID_ICON_Projection_fix_max_24x24");

            btn.ForeColor = Color.White;

            return btn;
        }

        private ToolBarBtn CreateOrthoSectioningButton()
        {
            ToolBarBtn btn = new ToolBarBtn();
            btn.CheckState = false;
            btn.Click += new EventHandler(OnOrthoSectioningButtonClicked);

            btn.BtnSize = ToolBarBtnSize.SizeSmall;
            btn.Style = ToolBarBtnStyle.PushButton;
            btn.SetButtonBorder(ToolBarBtnBorder.BottomRound);

            btn.Image = (Bitmap)ResObj.Instance.GetObject("ID_ICON_OrthoSectioning_24x24");

            btn.ForeColor = Color.White;

            return btn;
        }

        /// <summary>
        /// Starts in the current gallery state; CreateAllButtons sets the same value again after
        /// creation.
        /// </summary>
        private ToolBarBtn CreateGalleryButton()
        {
            ToolBarBtn btn = new ToolBarBtn();
            btn.CheckState = (bool)m_GalleryEnabledEntry.Get();
            btn.Click += new EventHandler(OnGalleryButtonClicked);

            btn.BtnSize = ToolBarBtnSize.SizeSmall;
            btn.Style = ToolBarBtnStyle.PushButton;
            btn.SetButtonBorder(ToolBarBtnBorder.BottomRound);

            btn.Image = (Bitmap)ResObj.Instance.GetObject("ID_ICON_Gallery_24x24");

            btn.ForeColor = Color.White;

            return btn;
        }

        private ToolBarBtn CreateRGBSplitButton()
        {
            ToolBarBtn btn = new ToolBarBtn();
            btn.CheckState = m_ViewerSubject.SplitRGBChannels.Value;
            btn.Click += new EventHandler(OnRGBSplitClicked);

            btn.BtnSize = ToolBarBtnSize.SizeSmall;
            btn.Style = ToolBarBtnStyle.PushButton;
            btn.SetButtonBorder(ToolBarBtnBorder.BottomRound);

            btn.Text = "Split";
            btn.ForeColor = Color.White;

            return btn;
        }

        /// <summary>
        /// Copies the button's check state into the split-RGB entry and publishes it; the observer
        /// then syncs the button and repaints.
        /// </summary>
        private void OnRGBSplitClicked(object sender, EventArgs e)
        {
            if (m_SplitRGBImage == null)
            {
                return;
            }
            m_ViewerSubject.SplitRGBChannels.Value = m_SplitRGBImage.CheckState;
            SubjectManager.Update();
        }

        /// <summary>
        /// Detaches and disposes every shown button, empties the list and drops all tooltips; the
        /// named button fields are left as they are.
        /// </summary>
        private void RemoveAllButtons()
        {
            if (m_Buttons.Count == 0) { return; }

            for (int n = 0; n < m_Buttons.Count; n++)
            {
                ToolBarBtn btn = (ToolBarBtn)m_Buttons[n];
                RemoveButton(btn);
            }

            m_Buttons.Clear();

            m_ToolTip.RemoveAll();
        }

        /// <summary>
        /// Detaches the click handlers a button might carry; removing a handler that was never
        /// attached has no effect.
        /// </summary>
        private void RemoveButton(ToolBarBtn Btn)
        {
            Btn.Click -= new EventHandler(OnChannelButtonClicked);
            Btn.Click -= new EventHandler(OnFilterPluginButtonClicked);
            Btn.Click -= new EventHandler(OnGalleryButtonClicked);
            Btn.Click -= new EventHandler(OnMaxProjButtonClicked);
            Btn.Click -= new EventHandler(OnOrthoSectioningButtonClicked);
            Btn.Click -= new EventHandler(OnOverlayButtonClicked);

            // Removing the button from Controls before disposing it takes it off the form.
            Controls.Remove(Btn);
            Btn.Dispose();
        }

        /// <summary>
        /// Vertical: height is the 12-pixel inset plus all buttons and one extra gap, width is one
        /// button plus two gaps; three 20 x 28 buttons give a height of 12 + 78 + 6 = 96 and a
        /// width of 28 + 12 = 40. Horizontal: width is built the same way from widths, and height
        /// equals the button's height.
        /// </summary>
        private void SetControlSize(Size ButtonSize)
        {
            if (eOrientation == eButtonOrientation.Vertical)
            {
                Height = m_StartDrawPoint.Y + AllButtonsHeight + nButtonDist;
                Width = ButtonSize.Width + nButtonDist * 2;
            }
            else if (eOrientation == eButtonOrientation.Horizontal)
            {
                Width = m_StartDrawPoint.X + AllButtonsWidth + nButtonDist;
                Height = ButtonSize.Height;
            }
        }

        /// <summary>
        /// Copies the encrypted bytes into a buffer sized to the reference sentence, passes that
        /// buffer to LicenseHelper.Decrypt, and, only with a hardware dongle, requires the result
        /// to match the reference byte for byte.
        /// </summary>
        private bool Is3DLicenseValid()
        {
            try
            {
                LicenseHelper licenseHelper = new LicenseHelper();

                //check  3D
                byte[] Sentence0 = { /* LICENSE_SENTENCE_PLACEHOLDER */ };

                byte[] decrypted = new byte[Sentence0.Length];
                decrypted.Initialize();

                byte[] encrypted = { /* LICENSE_KEY_PLACEHOLDER */ };

                // This throws when the encrypted array is longer than the buffer, and that failure
                // ends in the catch below as a false result.
                Array.Copy(encrypted, decrypted, encrypted.Length);

                uint la = 10030; //language code for the feature-string

                //try to decrypt
                if (!licenseHelper.Decrypt(la, 42, decrypted, 0))
                {
                    throw new Exception("No License for 3D");
                }
                if (CommonDataStructures.License.LMSLicense.IsHardwareDongle)
                {
                    // Differing lengths make same false, so the loop is skipped and no mismatch
                    // exception is thrown.
                    bool same = (Sentence0.Length == decrypted.Length);
                    for (int i = 0; i < Sentence0.Length && same != false; i++)
                    {
                        same = Sentence0[i] == decrypted[i];
                        if (!same)
                        {
                            // Throw exception, but only in case of HDI
                            throw new Exception("Decrypted string is not same as source string!");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure, including a false Decrypt result, is traced and reported as no
                // license.
                DebugTracer tracer = new DebugTracer();
                tracer.Write(ex);
                tracer.Trace();
                return false;
            }
            return true;
        }

        #region Observer

        /// <summary>
        /// Collects two flags while checking each registered entry: bFillButtons asks for a full
        /// rebuild and bRefresh for a repaint. Both are acted on once at the end, so several
        /// changes in one notification cause only one rebuild.
        /// </summary>
        private void OnUpdateObserver(object sender, EventArgs e)
        {
            bool bRefresh = false;
            bool bFillButtons = false;

            // Update buttons
            if (m_Observer.HasEntryChanged(m_ViewerSubject.ShowChannelButtons))
            {
                Visible = (bool)m_ViewerSubject.ShowChannelButtons.Get();
            }

            if (m_Observer.HasEntryChanged(m_ViewerSubject.ChannelCount))
            {
                int ChannelCount = (int)m_ViewerSubject.ChannelCount.Get();

                bFillButtons = true;
                bRefresh = true;
            }

            if (m_Observer.HasEntryChanged(m_ViewerSubject.ActiveChannels))
            {
                uint ActiveChannels = (uint)m_ViewerSubject.ActiveChannels.Get();

                // The OR keeps a rebuild already requested by a channel-count change.
                bFillButtons |= ProcessActiveChanneMask(ActiveChannels);

                bRefresh = true;
            }

            if (m_Observer.HasEntryChanged(m_ViewerSubject.Overlay))
            {
                if (m_ButtonOverlay != null)
                {
                    m_ButtonOverlay.CheckState = (bool)m_ViewerSubject.Overlay.Get();
                }
                bRefresh = true;
            }

            // On a new image whose parent element exists, it records the dimension count and
            // description and resets dependent modes. A missing image is ignored and the previous
            // dimensions are kept.
            if ((m_AvailableButtons & (EAvailableButtons.eGallery | EAvailableButtons.eMaxProjection | EAvailableButtons.eOrthoSectioning)) != 0 &&
                m_Observer.HasEntryChanged(m_ViewerSubject.CurrentImageID))
            {
                DMImage image = GUISubject.DataManager.RetrieveImage((int)m_ViewerSubject.CurrentImageID.Get());

                if (image != null && image.GetParentElement() != null)
                {
                    m_CurrentImageDimCount = image.GetImageDescription().NumberOfDimensions;
                    m_CurrentImageDescription = image.GetImageDescription();

                    // Maximum projection is always switched off for a new image.
                    m_ViewerSubject.MaxProjection.Set(false);
                    // Orthogonal sectioning stays on only if it was already on and the new image
                    // is a three-dimensional Z, Y, X stack.
                    m_ViewerSubject.OrthoSectioning.Set(
                        m_CurrentImageDimCount == 3 && image.GetImageDescription().HasDimension(EDimIdentifier.eDimZ) &&
                        image.GetImageDescription().HasDimension(EDimIdentifier.eDimY) && image.GetImageDescription().HasDimension(EDimIdentifier.eDimX) &&
                        (bool)m_ViewerSubject.OrthoSectioning.Get());
                    if (m_GalleryEnabledEntry != null && m_HistogramEnabledEntry != null)
                        m_GalleryEnabledEntry.Set(m_CurrentImageDimCount > 2 && (bool)m_GalleryEnabledEntry.Get() && (bool)m_HistogramEnabledEntry.Get() != true);

                    bFillButtons = true;
                    bRefresh = true;
                }
            }

            if (m_Observer.HasEntryChanged(m_ViewerSubject.OrthoSectioning))
            {
                if (m_ButtonOrthoSectioning != null)
                {
                    m_ButtonOrthoSectioning.CheckState = (bool)m_ViewerSubject.OrthoSectioning.Get();
                }
                bRefresh = true;
            }

            // Projection state is synced only while a maximum-projection button exists.
            if (m_ButtonMaxProj != null)
            {
                if (m_Observer.HasEntryChanged(m_ViewerSubject.MaxProjection))
                {
                    m_ButtonMaxProj.CheckState = (bool)m_ViewerSubject.MaxProjection.Get();
                    bRefresh = true;
                }

                if (m_Observer.HasEntryChanged(m_ViewerSubject.MaxProjectionButtonEnabled))
                {
                    m_ButtonMaxProj.Enabled = (bool)m_ViewerSubject.MaxProjectionButtonEnabled.Get();
                    // If the button becomes disabled while checked, projection is turned off in
                    // the subject, and that change is picked up on a later update.
                    if (!m_ButtonMaxProj.Enabled && m_ButtonMaxProj.CheckState)
                    {
                        m_ViewerSubject.MaxProjection.Set(false);
                    }
                }
            }

            if (m_Observer.HasEntryChanged(m_GalleryEnabledEntry))
            {
                if (m_ButtonGallery != null)
                {
                    m_ButtonGallery.CheckState = (bool)m_GalleryEnabledEntry.Get();
                    // Subscribers learn about gallery changes that come from the subject, not only
                    // from clicks.
                    if (GalleryEnabled != null) GalleryEnabled(this, m_ButtonGallery.CheckState);
                }
                bRefresh = true;
            }

            if (m_Observer.HasEntryChanged(m_ViewerSubject.SplitRGBChannels))
            {
                if (m_SplitRGBImage != null)
                {
                    m_SplitRGBImage.CheckState = (bool)m_ViewerSubject.SplitRGBChannels.Get();
                }
                bRefresh = true;
            }

            if (m_Observer.HasEntryChanged(m_HistogramEnabledEntry))
            {
                if (m_HistogramEnabledEntry != null && m_ButtonGallery != null)
                {
                    if ((bool)m_HistogramEnabledEntry.Get() == true)
                        m_ButtonGallery.Enabled = false;
                    else
                        m_ButtonGallery.Enabled = true;
                }
                bRefresh = true;
            }

            if (m_Observer.HasEntryChanged(m_FilterPluginsEntry))
            {
                bFillButtons = true;
                bRefresh = true;
            }

            // Re-runs the online projection for each new online projection image while projection
            // and online projection are both on, once the first image ID is nonzero.
            if (m_Observer.HasEntryChanged(ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentOnlineProjectionDCImageID)
                    && (bool)m_ViewerSubject.MaxProjection.Get()
                    && (bool)ServerStateNode_Root.Instance.Acquire.IsOnlineMaxProjectionActive.Get()
                    && (uint)ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentOnlineProjectionDCImageID.Get() != 0 // we have the first image....
                    && m_OnlineMaxProjectionCommand != null
                )
            {
                m_OnlineMaxProjectionCommand.Do();
            }

            // A change of either product flag rebuilds only when the sectioning button's presence
            // may differ: it is shown but now excluded, or it is absent and no longer excluded. If
            // it is absent for other reasons, such as the image dimensions, the rebuild leaves it
            // out again.
            if (m_Observer.HasEntryChanged(GUISubjectNode.Instance.IsProductCodeELF) || m_Observer.HasEntryChanged(GUISubjectNode.Instance.IsAF6000EWithoutLicense))
            {
                if ((m_AvailableButtons & EAvailableButtons.eOrthoSectioning) != 0)
                {
                    bool isOrthoSectioningButtonAvailable = false;
                    for (int i = 0; i < m_Buttons.Count; i++)
                    {
                        ToolBarBtn btn = (ToolBarBtn)m_Buttons[i];
                        if (btn == m_ButtonOrthoSectioning)
                        {
                            isOrthoSectioningButtonAvailable = true;
                        }
                    }
                    bool isELF = (bool)GUISubjectNode.Instance.IsProductCodeELF.Get();
                    bool isAF6000EWithoutLicense = (bool)GUISubjectNode.Instance.IsAF6000EWithoutLicense.Get();
                    if (isOrthoSectioningButtonAvailable)
                    {
                        if (isELF || isAF6000EWithoutLicense)
                        {
                            bFillButtons = true;
                            bRefresh = true;
                        }
                    }
                    else if (!isELF && !isAF6000EWithoutLicense)
                    {
                        bFillButtons = true;
                        bRefresh = true;
                    }
                }
            }

            // Rebuild before repainting, so the paint lays out the new button set.
            if (bFillButtons)
            {
                RemoveAllButtons();
                CreateAllButtons();
            }

            if (bRefresh)
            {
                Refresh();
            }
        }

        /// <summary>
        /// Syncs every channel button's check state with the mask and returns true when the overlay
        /// button must appear or disappear. For example, with 3 channels and mask 0b001 only one
        /// channel is active, so a shown overlay button must go.
        /// </summary>
        private bool ProcessActiveChanneMask(uint activeChannelMask)
        {
            int ChannelCount = (int)m_ViewerSubject.ChannelCount.Get();

            int ActiveCount = 0;
            bool bFillButtons = false;

            for (int n = 0; n < ChannelCount; n++)
            {
                if ((activeChannelMask & (0x01 << n)) != 0x00)
                {
                    ActiveCount++;
                }
            }

            if ((ActiveCount > 1 && !m_Buttons.Contains(m_ButtonOverlay))
                || (ActiveCount <= 1 && m_Buttons.Contains(m_ButtonOverlay)))
            {
                // The overlay is switched off and published before the button disappears, so the
                // viewer does not stay in overlay mode with no button to leave it.
                if (ChannelCount > 1 && m_Buttons.Contains(m_ButtonOverlay))
                {
                    m_ViewerSubject.Overlay.Set(false);
                    SubjectManager.Update();
                }

                bFillButtons = true;
            }

            for (int n = 0; n < m_Buttons.Count; n++)
            {
                ToolBarBtn button = (ToolBarBtn)m_Buttons[n];

                // Non-channel buttons are skipped by identity; filter buttons have no integer Tag
                // and fall through with nChannel left at -1.
                if (button == m_ButtonOverlay || button == m_ButtonMaxProj
                    || button == m_ButtonGallery
                    || button == m_ButtonOrthoSectioning
                    || button == m_SplitRGBImage)
                {
                    continue;
                }

                int nChannel = -1;

                if (button.Tag is int)
                {
                    nChannel = (int)button.Tag;
                }
                if (nChannel >= 0)
                {
                    if ((activeChannelMask & (0x01 << nChannel)) == 0x00)
                    {
                        button.CheckState = false;
                    }
                    else
                    {
                        button.CheckState = true;
                    }
                }
            }
            return bFillButtons;
        }

        #endregion

        #region Button Events

        /// <summary>
        /// Treats the button's check state as the requested state for its channel bit, but never
        /// lets the last active channel be switched off. With mask 0b010, unchecking the second
        /// channel finds ActiveCount 1, re-checks the button and publishes the mask unchanged.
        /// </summary>
        private void OnChannelButtonClicked(object sender, EventArgs e)
        {
            uint ActiveChannels = (uint)m_ViewerSubject.ActiveChannels.Get();
            int ChannelCount = (int)m_ViewerSubject.ChannelCount.Get();

            int ActiveCount = 0;

            for (int n = 0; n < ChannelCount; n++)
            {
                if ((ActiveChannels & (0x01 << n)) != 0x00)
                {
                    ActiveCount++;
                }
            }

            ToolBarBtn btn = (ToolBarBtn)sender;

            int nChannel = -1;

            if (btn.Tag is int)
            {
                nChannel = (int)btn.Tag;
            }

            // Buttons without an integer channel Tag are ignored.
            if (nChannel < 0)
            {
                return;
            }

            if (btn.CheckState)
            {
                if ((ActiveChannels & (0x01 << nChannel)) == 0x00)
                {
                    ActiveChannels |= (uint)(0x01 << nChannel);
                }
            }
            else
            {
                if ((ActiveChannels & (0x01 << nChannel)) != 0x00)
                {
                    if (ActiveCount > 1)
                    {
                        ActiveChannels = (uint)(ActiveChannels & ~(0x01 << nChannel));
                    }
                    else
                    {
                        btn.CheckState = true;
                    }
                }
            }
            m_ViewerSubject.ActiveChannels.Set(ActiveChannels);

            // Button check states are synced right away, before the change is published and the
            // observer rebuilds if needed.
            ProcessActiveChanneMask(ActiveChannels);

            Refresh();
            SubjectManager.Update();
        }

        private void OnOverlayButtonClicked(object sender, EventArgs e)
        {
            m_ViewerSubject.Overlay.Set(m_ButtonOverlay.CheckState);
            SubjectManager.Update();
        }

        /// <summary>
        /// Toggles the plugin at the button's Index in the array and writes the array back; an
        /// Index past the end leaves the array unchanged but it is still written back and
        /// published.
        /// </summary>
        private void OnFilterPluginButtonClicked(object sender, EventArgs e)
        {
            FilterPlugin[] filterPlugins = (FilterPlugin[])m_FilterPluginsEntry.Get();

            ToolBarBtn button = (ToolBarBtn)sender;

            if (button.Index < filterPlugins.Length)
            {
                filterPlugins[button.Index].bActive = button.CheckState;
            }

            m_FilterPluginsEntry.Set(filterPlugins);
            SubjectManager.Update();
        }


        /// <summary>
        /// Called for each frame of the fast projection; it pulls pending left mouse button
        /// messages for the projection button out of the queue, and a button release there stops
        /// the filter. Any exception is traced and swallowed, so the projection continues.
        /// </summary>
        public void DoCancelTest()
        {
            try
            {
                MSG msg = new MSG();
                WindowsAPI.PeekMessage(ref msg, m_ButtonMaxProj.Handle.ToInt32(), 0x0201, 0x0202, WindowsAPI.PM_REMOVE);

                if (msg.message == 0x0202 && m_MaxProjectionCommand.m_FastMaxProjectionFilter != null)
                {
                    m_MaxProjectionCommand.m_FastMaxProjectionFilter.StopExecution = true;
                }
            }
            catch (Exception ex)
            {
                DebugTracer tracer = new DebugTracer();
                tracer.Write(ex);
                tracer.Trace();
            }
        }

        /// <summary>
        /// Publishes the new projection state first, then applies it. Checking turns gallery and
        /// sectioning off through their own handlers so their entries and event fire, disables
        /// sectioning, and allows the gallery only above three dimensions. Unchecking reverses
        /// this.
        /// </summary>
        private void OnMaxProjButtonClicked(object sender, EventArgs e)
        {

            m_ViewerSubject.MaxProjection.Set(m_ButtonMaxProj.CheckState);

            SubjectManager.Update();

            if (m_ButtonMaxProj.CheckState && m_MaxProjectionCommand != null)
            {
                if (m_ButtonGallery != null && m_ButtonGallery.CheckState)
                {
                    m_ButtonGallery.CheckState = false;
                    OnGalleryButtonClicked(this, null);
                }

                if (m_ButtonGallery != null)
                {
                    m_ButtonGallery.Enabled = m_CurrentImageDimCount > 3;
                }

                if (m_ButtonOrthoSectioning != null && m_ButtonOrthoSectioning.CheckState)
                {
                    m_ButtonOrthoSectioning.CheckState = false;
                    OnOrthoSectioningButtonClicked(this, null);
                }

                if (m_ButtonOrthoSectioning != null)
                {
                    m_ButtonOrthoSectioning.Enabled = false;
                }

                // The online command is used once online projection is active and its first image
                // has arrived; otherwise the local command runs.
                if ((bool)ServerStateNode_Root.Instance.Acquire.IsOnlineMaxProjectionActive.Get()
                     && (uint)ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentOnlineProjectionDCImageID.Get() != 0) // we have the first image....
                {
                    if (m_OnlineMaxProjectionCommand != null)
                    {
                        m_OnlineMaxProjectionCommand.Do();
                    }
                }
                else
                {
                    // A failed local projection unchecks the button and publishes the projection
                    // as off again.
                    if (!m_MaxProjectionCommand.Do())
                    {
                        m_ButtonMaxProj.CheckState = false;
                        m_ViewerSubject.MaxProjection.Set(m_ButtonMaxProj.CheckState);
                        SubjectManager.Update();
                    }
                }
            }
            else
            {
                if (!m_ButtonMaxProj.CheckState && m_UndoMaxProjectionCommand != null)
                {
                    if ((bool)ServerStateNode_Root.Instance.Acquire.IsOnlineMaxProjectionActive.Get()
                         && (uint)ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentOnlineProjectionDCImageID.Get() != 0)
                    {// we have the first image....
                        // The undo matches the path used to project: online undo under the same
                        // condition, local undo otherwise.
                        m_UndoOnlineMaxProjectionCommand.Do();
                    }
                    else
                    {
                        m_UndoMaxProjectionCommand.Do();
                    }

                    // Gallery availability goes back to depending only on the histogram state.
                    if (m_ButtonGallery != null)
                    {
                        if (((bool)m_HistogramEnabledEntry.Get()) == true)
                            m_ButtonGallery.Enabled = false;
                        else
                            m_ButtonGallery.Enabled = true;
                    }

                    if (m_ButtonOrthoSectioning != null)
                    {
                        m_ButtonOrthoSectioning.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Publishes the button's check state; the viewer reacts through the subject entry.
        /// </summary>
        private void OnOrthoSectioningButtonClicked(object sender, EventArgs e)
        {
            m_ViewerSubject.OrthoSectioning.Set(m_ButtonOrthoSectioning.CheckState);
            SubjectManager.Update();
        }

        /// <summary>
        /// The GalleryEnabled event is raised before the entry is set and published, so subscribers
        /// see the new state first.
        /// </summary>
        private void OnGalleryButtonClicked(object sender, EventArgs e)
        {
            if (GalleryEnabled != null) GalleryEnabled(this, m_ButtonGallery.CheckState);

            m_GalleryEnabledEntry.Set(m_ButtonGallery.CheckState);
            SubjectManager.Update();
        }

        #endregion
    }
}
