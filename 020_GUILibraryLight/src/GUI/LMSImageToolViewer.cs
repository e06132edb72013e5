using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;


using VelmeTro.General;
using VelmeTro.Drawing;

namespace VelmeTro.GUI
{
    /// <summary>
    /// LMSImageToolViewer Class
    /// A specialized panel representing a Viewer that display different images.
    /// </summary>
    [ToolboxItem(true)]
    public class LMSImageToolViewer : RALVONOPanel
    {
        //------------------------------------------------------//
        /// members

        /// <summary>
        /// Control that displays the left image of the Viewer.
        /// </summary>
        private Control m_LeftView;

        /// <summary>
        /// Control that displays the right image of the Viewer.
        /// </summary>
        private Control m_RightView;

        /// <summary>
        /// Label that display the name of the left image.
        /// </summary>
        private LMSLabel m_LeftViewLabel;
        
        /// <summary>
        /// Label that display the name of the right image.
        /// </summary>
        private LMSLabel m_RightViewLabel;

        /// <summary>
        /// Value of the radius used in the rounded rectangle.
        /// </summary>
        protected int m_nRadius = 18;
        
        /// <summary>
        /// EnumDisplayMode member.
        /// </summary>
        private EnumDisplayMode m_eDisplayMode;

        /// <summary>
        /// RALVONOBufferedPanel representing the Viewer panel.
        /// </summary>
        protected RALVONOBufferedPanel DisplayAreaPanel;

        /// <summary>
        /// Rectangle representing the toolbar bottom.
        /// </summary>
        protected Rectangle ToolBarRectBottom;

        /// <summary>
        /// Rectangle representing the toolbar right.
        /// </summary>
        protected Rectangle ToolBarRectRight;

        /// <summary>
        /// Rectangle representing the toolbar left.
        /// </summary>
        protected Rectangle ToolBarRectLeft;

        /// <summary>
        /// Space between the Viewer panel and the left side of the ImageToolViewer.
        /// </summary>
        protected int LeftSpace = 50;

        /// <summary>
        /// Space between the Viewer panel and the top of the ImageToolViewer.
        /// </summary>
        protected int TopSpace = 32;

        /// <summary>
        /// Space between the Viewer panel and the bottom of the ImageToolViewer.
        /// </summary>
        protected int BottomSpace = 32;

        /// <summary>
        /// Space between the Viewer panel and the right side of the ImageToolViewer.
        /// </summary>
        protected int RightSpace = 74;

        /// <summary>
        /// Space between the left and right images.
        /// </summary>
        protected int SpaceBetweenDisplays = 10;

        //------------------------------------------------------//
        /// constructor / destructor / Initialize

        /// <summary>
        /// Simple constructor initialize and set the default values.
        /// </summary>
        public LMSImageToolViewer() : base(true)
        {
            Initialize();

            // This must follow Initialize, because the setter reads DisplayAreaPanel and both
            // views and always ends in ResizeDisplays.
            DisplayMode = EnumDisplayMode.None;
        }

        /// <summary>
        /// Initialize the members of the object.
        /// </summary>
        private void Initialize()
        {
            DisplayAreaPanel = new RALVONOBufferedPanel();
            ToolBarRectBottom = new Rectangle(0, 0, 0, 0);
            ToolBarRectRight = new Rectangle(0, 0, 0, 0);
            ToolBarRectLeft = new Rectangle(0, 0, 0, 0);

            m_LeftView = new RALVONOBufferedUserControl();
            m_RightView = new RALVONOBufferedUserControl();

            m_LeftViewLabel = new LMSLabel();
            m_RightViewLabel = new LMSLabel();
            m_LeftViewLabel.Text = ResourceObjects.Instance.GetString("ImageToolViewer_Original");
            m_LeftViewLabel.TextAlign = ContentAlignment.MiddleCenter;
            m_LeftViewLabel.Font = FontHelper.GetUnivers57Font(12f, FontStyle.Regular);
            m_RightViewLabel.Text = ResourceObjects.Instance.GetString("ImageToolViewer_Preview");
            m_RightViewLabel.TextAlign = ContentAlignment.MiddleCenter;
            m_RightViewLabel.Font = FontHelper.GetUnivers57Font(12f, FontStyle.Regular);

            // These handlers draw a 1-pixel white frame around each view.
            m_LeftView.Paint += new PaintEventHandler(OnPaintLeftView);
            m_RightView.Paint += new PaintEventHandler(OnPaintRightView);
            
            DisplayAreaPanel.Name = "DisplayAreaPanel";
            DisplayAreaPanel.TabIndex = 0;

            // The labels go on this control rather than on DisplayAreaPanel, so they can sit in
            // the TopSpace band above the panel.
            this.Controls.Add(DisplayAreaPanel);
            this.Controls.Add(m_RightViewLabel);
            this.Controls.Add(m_LeftViewLabel);
        }

        //------------------------------------------------------//
        /// public override methods

        /// <summary>
        /// Called when the Parent control has changed. 
        /// This method is used to paint the Control with the BackColor of the Parent.
        /// </summary>
        /// <param name="e">
        /// Associated EventArgs object.
        /// </param>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            // Parent is null when the control is removed from its container. The last colour is
            // kept in that case.
            if (this.Parent != null)
            {
                this.BackColor = this.Parent.BackColor;
            }
        }

        /// <summary>
        /// Called when the BackColor of the Parent control is Changed. 
        /// This method is used to paint the Control with the BackColor of the Parent.
        /// </summary>
        /// <param name="e">
        /// Associated EventArgs object.
        /// </param>
        protected override void OnParentBackColorChanged(EventArgs e)
        {
            base.OnParentBackColorChanged(e);

            if (this.Parent != null)
            {
                this.BackColor = this.Parent.BackColor;
            }
        }

        /// <summary>
        /// Called when the Size of the Control has changed.
        /// </summary>
        /// <param name="e">
        /// Associated EventArgs object.
        /// </param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }
        
        /// <summary>
        /// Called when the Control is created.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // The colours depend on Enabled. OnEnabledChanged applies the same set of colours, so
            // any change here must be made there too, or the look will differ between creation and
            // a later enable/disable.
            RALVONOColor color = new RALVONOColor(this.Enabled);

            DisplayAreaPanel.BackColor = color.GetBlackBlue();
            m_LeftView.BackColor = color.GetBlack();
            m_RightView.BackColor = color.GetBlack();

            m_LeftViewLabel.BackColor = color.GetBlackBlue();
            m_LeftViewLabel.ForeColor = color.GetWhite();
            m_RightViewLabel.BackColor = color.GetBlackBlue();
            m_RightViewLabel.ForeColor = color.GetWhite();
        }

        /// <summary>
        /// Called when the Enabled state of the Control is changed.
        /// </summary>
        /// <param name="e">
        /// Associated EventArgs object.
        /// </param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            RALVONOColor color = new RALVONOColor(this.Enabled);

            DisplayAreaPanel.BackColor = color.GetBlackBlue();
            m_LeftView.BackColor = color.GetBlack();
            m_RightView.BackColor = color.GetBlack();

            m_LeftViewLabel.BackColor = color.GetBlackBlue();
            m_LeftViewLabel.ForeColor = color.GetWhite();
            m_RightViewLabel.BackColor = color.GetBlackBlue();
            m_RightViewLabel.ForeColor = color.GetWhite();
        }

        /// <summary>
        /// Called when the Control is resized.
        /// </summary>
        /// <param name="e">
        /// Associated EventArgs object.
        /// </param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            Rectangle rect = new Rectangle(this.ClientRectangle.Location, this.ClientRectangle.Size);

            DisplayAreaPanel.Location = new Point(LeftSpace,
                                                  TopSpace);
            // The panel takes the client area minus the reserved margins. Example: an 800x600
            // client gives a panel at (50, 32) sized 676x536.
            DisplayAreaPanel.Size = new Size(rect.Width - LeftSpace - RightSpace,
                                             rect.Height - TopSpace - BottomSpace);
            
            // The bottom band starts one pixel below the panel. Its height is BottomSpace - 3
            // (29). With an 800x600 client: y 569 to 597, width 675.
            ToolBarRectBottom.Location = new Point(DisplayAreaPanel.Left, 
                                                   DisplayAreaPanel.Bottom + 1);
            ToolBarRectBottom.Size = new Size(DisplayAreaPanel.Width - 1, 
                                              BottomSpace - 3);

            // The right band starts one pixel right of the panel. With an 800x600 client: x 727,
            // width 73, ending at the client's right edge (800).
            ToolBarRectRight.Location = new Point(DisplayAreaPanel.Right + 1,
                                                   DisplayAreaPanel.Top);
            ToolBarRectRight.Size = new Size(RightSpace - 1,
                                             DisplayAreaPanel.Height - 1);

            // The left band runs from x 2 to LeftSpace, ending where the panel begins.
            ToolBarRectLeft.Location = new Point(2,
                                                 TopSpace);
            ToolBarRectLeft.Size = new Size(LeftSpace - 2,
                                            DisplayAreaPanel.Height);

            // This must come after the panel is sized, because ResizeDisplays reads
            // DisplayAreaPanel.Width and Height.
            ResizeDisplays();
        }

        /// <summary>
        /// Called when the Control is paints.
        /// </summary>
        /// <param name="e">
        /// Associated EventArgs object.
        /// </param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            RALVONOColor color = new RALVONOColor(this.Enabled);
            Graphics g = e.Graphics;

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            Rectangle rect = new Rectangle(this.ClientRectangle.X,
                                           this.ClientRectangle.Y,
                                           this.ClientRectangle.Width,
                                           this.ClientRectangle.Height);

            // Fill and outline use the same colour. The corners outside the rounded shape show
            // BackColor, which tracks the parent's colour, so they blend with the surroundings.
            // The radius comes from m_nRadius (18 by default).
            Draw.OutlinedRoundedRectangle(g,
                                          color.GetBlackBlue(),
                                          color.GetBlackBlue(),
                                          rect,
                                          new Size(m_nRadius, m_nRadius));
        }

        /// <summary>
        /// Releases the unmanaged resources used by the ImageToolViewer and 
        /// optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; 
        /// false to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Paint handlers are detached only on the disposing path. On the finalizer path, the
            // views may already have been collected.
            if (disposing)
            {
                DisposeOfLeftView();
                DisposeOfRightView();
            }

            base.Dispose(disposing);
        }

        //------------------------------------------------------//
        /// protected virtual methods

        /// <summary>
        /// Resize the displays according to the DisplayMode and to the size (client area) 
        /// of the Panel.
        /// </summary>
        protected virtual void ResizeDisplays()
        {
            // The 1-pixel inset on every side keeps each view off the panel edge. The mode tests
            // are bitwise, so a value carrying more than one flag runs more than one block, and a
            // later block overrides the sizes set by an earlier one.
            int nLeft = 1, nRight = 1, nBottom = 1, nTop = 1;

            if ((DisplayMode & EnumDisplayMode.eSingleLeft) != 0)
            {
                LeftView.Location = new Point(nLeft, nTop);
                LeftView.Size = new Size(DisplayAreaPanel.Width - nLeft - nRight, DisplayAreaPanel.Height - nTop - nBottom);

                // The label is positioned in this control's coordinates, so it is offset by
                // LeftSpace to line up with the view inside the panel. Its height TopSpace - 2 (30
                // by default) fits the top band above the panel.
                m_LeftViewLabel.Location = new Point(LeftSpace + nLeft, nTop);
                m_LeftViewLabel.Size = new Size(LeftView.Width, TopSpace - (2 * nTop));
            }
            if ((DisplayMode & EnumDisplayMode.eSingleRight) != 0)
            {
                RightView.Location = new Point(nLeft, nTop);
                RightView.Size = new Size(DisplayAreaPanel.Width - nLeft - nRight, DisplayAreaPanel.Height - nTop - nBottom);

                m_RightViewLabel.Location = new Point(LeftSpace + nLeft, nTop);
                m_RightViewLabel.Size = new Size(RightView.Width, TopSpace - (2 * nTop));
            }
            if ((DisplayMode & EnumDisplayMode.eDouble) != 0)
            {
                // Both views share the leftover width after the 1-pixel margins and the gap.
                // Integer division drops an odd pixel. Example: a panel 500 wide gives (500 - 1 -
                // 1 - 10) / 2 = 244 per view. The right view then spans x 255 to 498, leaving the
                // 1-pixel right margin.
                int nDisplayWidth = (DisplayAreaPanel.Width - nLeft - nRight - SpaceBetweenDisplays) / 2;
                int nDisplayHeight = DisplayAreaPanel.Height - nTop - nBottom;
                
                LeftView.Location = new Point(nLeft, nTop);
                LeftView.Size = new Size(nDisplayWidth, nDisplayHeight);

                m_LeftViewLabel.Location = new Point(LeftSpace + nLeft, nTop);
                m_LeftViewLabel.Size = new Size(nDisplayWidth, TopSpace - (2 * nTop));

                RightView.Location = new Point(LeftView.Right + SpaceBetweenDisplays, nTop);
                RightView.Size = new Size(nDisplayWidth, nDisplayHeight);

                // The labels are children of this control, not of DisplayAreaPanel, so this
                // position is worked out in this control's coordinates instead of being taken from
                // RightView.Right. With a 244-wide view: 50 + 1 + 244 + 10 = 305, which is
                // RightView.Left (255) shifted by LeftSpace (50).
                m_RightViewLabel.Location = new Point(LeftSpace + nLeft + nDisplayWidth + SpaceBetweenDisplays, nTop);
                m_RightViewLabel.Size = new Size(nDisplayWidth, TopSpace - (2 * nTop));
            }
            // Refresh repaints the panel and its child views at once, so their borders are redrawn
            // at the new size.
            DisplayAreaPanel.Refresh();
        }

        /// <summary>
        /// Initialize the LeftView control.
        /// </summary>
        protected virtual void InitializeLeftView()
        {
            if( m_LeftView != null )
            {
                m_LeftView.Paint += new PaintEventHandler(OnPaintLeftView);
            }
        }

        /// <summary>
        /// Detach the paint handler of the LeftView control.
        /// </summary>
        protected virtual void DisposeOfLeftView()
        {
            if (m_LeftView != null)
            {
                m_LeftView.Paint -= new PaintEventHandler(OnPaintLeftView);
            }
        }

        /// <summary>
        /// Detach the paint handler of the RightView control.
        /// </summary>
        protected virtual void DisposeOfRightView()
        {
            if (m_RightView != null)
            {
                m_RightView.Paint -= new PaintEventHandler(OnPaintRightView);
            }
        }

        /// <summary>
        /// Initialize the RightView control.
        /// </summary>
        protected virtual void InitializeRightView()
        {
            if (m_RightView != null)
            {
                m_RightView.Paint += new PaintEventHandler(OnPaintRightView);
            }
        }

        //------------------------------------------------------//
        /// public properties

        /// <summary>
        /// Gets or sets the label displayed in the left display.
        /// </summary>
        [Browsable(true)]
        public string LeftViewLabel
        {
            set
            {
                m_LeftViewLabel.Text = value;
                this.Invalidate();
            }

            get
            {
                return m_LeftViewLabel.Text;
            }
        }

        /// <summary>
        /// Gets or sets the label displayed in the right display.
        /// </summary>
        [Browsable(true)]
        public string RightViewLabel
        {
            set
            {
                m_RightViewLabel.Text = value;
                this.Invalidate();
            }

            get
            {
                return m_RightViewLabel.Text;
            }
        }

        /// <summary>
        /// Gets or sets the DisplayMode.
        /// </summary>
        [Browsable(true)]
        public EnumDisplayMode DisplayMode
        {
            set
            {
                /// can not set DisplayMode to eSingle.
                if (value != EnumDisplayMode.eSingle && value != m_eDisplayMode)
                {
                    m_eDisplayMode = value;

                    switch (value)
                    {
                        case EnumDisplayMode.eSingleLeft:
                            // Each case checks Contains before adding or removing. This keeps a
                            // view and its label from being added twice. It also pairs every
                            // handler attach or detach with the view actually entering or leaving
                            // the panel.
                            if (DisplayAreaPanel.Controls.Contains(RightView))
                            {
                                DisposeOfRightView();
                                DisplayAreaPanel.Controls.Remove(RightView);
                            }
                            this.Controls.Remove(m_RightViewLabel);
                            if (!DisplayAreaPanel.Controls.Contains(LeftView))
                            {
                                InitializeLeftView();
                                DisplayAreaPanel.Controls.Add(LeftView);
                                this.Controls.Add(m_LeftViewLabel);
                            }
                            break;
                        case EnumDisplayMode.eSingleRight:
                            if (DisplayAreaPanel.Controls.Contains(LeftView))
                            {
                                DisposeOfLeftView();
                                DisplayAreaPanel.Controls.Remove(LeftView);
                                this.Controls.Remove(m_LeftViewLabel);
                            }
                            if (!DisplayAreaPanel.Controls.Contains(RightView))
                            {
                                InitializeRightView();
                                DisplayAreaPanel.Controls.Add(RightView);
                                this.Controls.Add(m_RightViewLabel);
                            }
                            break;
                        case EnumDisplayMode.eDouble:
                            if (!DisplayAreaPanel.Controls.Contains(LeftView))
                            {
                                InitializeLeftView();
                                DisplayAreaPanel.Controls.Add(LeftView);
                                this.Controls.Add(m_LeftViewLabel);
                            }
                            if (!DisplayAreaPanel.Controls.Contains(RightView))
                            {
                                InitializeRightView();
                                DisplayAreaPanel.Controls.Add(RightView);
                                this.Controls.Add(m_RightViewLabel);
                            }
                            break;
                        case EnumDisplayMode.None:
                            if (DisplayAreaPanel.Controls.Contains(LeftView))
                            {
                                DisposeOfLeftView();
                                DisplayAreaPanel.Controls.Remove(LeftView);
                                this.Controls.Remove(m_LeftViewLabel);
                            }
                            if (DisplayAreaPanel.Controls.Contains(RightView))
                            {
                                DisposeOfRightView();
                                DisplayAreaPanel.Controls.Remove(RightView);
                                this.Controls.Remove(m_RightViewLabel);
                            }
                            break;
                    }
                }
                // This runs even when the value was refused as eSingle or matched the current
                // mode, so setting the same mode still redoes the layout.
                ResizeDisplays();
            }

            get
            {
                return m_eDisplayMode;
            }
        }

        /// <summary>
        /// Gets or sets the LeftView of the ImageToolViewer.
        /// </summary>
        [Browsable(false)]
        public Control LeftView
        {
            set
            {
                // Only a non-null view is added to DisplayAreaPanel. It is not sized here;
                // ResizeDisplays handles that. The paint handler moves from the old view to the
                // new one here, not through the virtual Initialize/DisposeOf methods, which
                // derived viewers override to create and dispose their views.
                if (m_LeftView != null)
                {
                    m_LeftView.Paint -= new PaintEventHandler(OnPaintLeftView);
                    DisplayAreaPanel.Controls.Remove(m_LeftView);
                }

                m_LeftView = value;

                if (m_LeftView != null)
                {
                    m_LeftView.Paint += new PaintEventHandler(OnPaintLeftView);
                    DisplayAreaPanel.Controls.Add(m_LeftView);
                }
            }

            get
            {
                return m_LeftView;
            }
        }

        /// <summary>
        /// Gets or sets the RightView of the ImageToolViewer.
        /// </summary>
        [Browsable(false)]
        public Control RightView
        {
            set
            {
                m_RightView = value;

                if (m_RightView != null)
                {
                    DisplayAreaPanel.Controls.Add(m_RightView);
                }
            }

            get
            {
                return m_RightView;
            }
        }

        /// <summary>
        /// Called when LeftView or RightView size has changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnControlSizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called when LeftView need to paint.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPaintLeftView(object sender, PaintEventArgs e)
        {
            RALVONOColor color = new RALVONOColor(this.Enabled);
            Graphics g = e.Graphics;
            Rectangle r = m_LeftView.ClientRectangle;

            // DrawRectangle with a 1-pixel pen covers width + 1 pixels, so Width - 1 and Height -
            // 1 keep the border inside the client area. Example: a 244-wide view gets a border on
            // x 0 to 243.
            g.DrawRectangle(new Pen(color.GetWhite()),
                            r.X, r.Y, r.Width - 1, r.Height - 1);
        }

        /// <summary>
        /// Called when RightView need to paint.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPaintRightView(object sender, PaintEventArgs e)
        {
            RALVONOColor color = new RALVONOColor(this.Enabled);
            Graphics g = e.Graphics;
            Rectangle r = m_RightView.ClientRectangle;

            g.DrawRectangle(new Pen(color.GetWhite()),
                            r.X, r.Y, r.Width - 1, r.Height - 1);
        }
    }
}
