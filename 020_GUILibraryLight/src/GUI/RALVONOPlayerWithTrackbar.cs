/*
 * Combines a speed label, a strip of player buttons and a trackbar-with-textbox into one control.
 * The three parts are placed in a row or a column according to Appearance, and the control's thin
 * dimension is fixed at 28 pixels. The slider's ValueChanged and Scroll events are passed on as
 * TrackbarValueChangedEvent and TrackbarScrollEvent, with this control as sender. The First,
 * Backward, Forward and Last buttons move the slider only while the play button is not checked.
 * Every slider change made by the button handlers is bracketed by the same Mutex.
 */
using System.Windows.Forms;
using System.Drawing;
using VelmeTro.Drawing;
using System.Threading;
using CommonDataStructures.MessageNotification;
using VelmeTro.General;

namespace VelmeTro.GUI
{
    public class RALVONOPlayerWithTrackbar : RALVONOBufferedUserControl
    {

        protected RALVONOPlayerButtons ralvonoPlayerButtons;
        private LMSViewerTrackbarWithTextbox ralvonoViewerTrackbarWithTextbox;

        protected LMSLabel mSpeedLabel = new LMSLabel();

        /// <summary>
        /// Necessary to synchronize the playning buttons
        /// like first, last, play, next, previous
        /// </summary>
        private Mutex m_Mutex = new Mutex();

        /// <summary>
        /// Backing field for Appearance; both layout code and OnResize branch on it.
        /// </summary>
        protected EnumAppearance m_eAppearance;
        /// <summary>
        /// Thickness enforced for the horizontal layout (height) and the vertical layout (width),
        /// both at construction and on every resize.
        /// </summary>
        private int m_nMaxHeight = 28;
        private int m_nMaxWidth  = 28;

        /// <summary>
        /// Notificator object needed for proper MVC setup.
        /// </summary>
        private IMessageNotificator messageNotificator = null;

        /// <summary>
        /// Occurs when value of scrollbar changes.
        /// </summary>
        [System.ComponentModel.Description("Occurs when value of trackbar changes")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Action")]
        public event System.EventHandler TrackbarValueChangedEvent;

        /// <summary>
        /// Occurs when scrollbar is scrolled.
        /// </summary>
        [System.ComponentModel.Description("Occurs when the trackbar is scrolled")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Action")]
        public event System.EventHandler TrackbarScrollEvent;

        /// <summary>
        /// The children are created before Appearance is assigned, because the setter resizes this
        /// control and positions them. The slider and button handlers are attached only after that
        /// first layout.
        /// </summary>
        public RALVONOPlayerWithTrackbar(EnumAppearance appearance, IMessageNotificator messageNotificator)
        {
            // Double buffering for better drawing
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // Lets BackColor hold a partly transparent color, which ControlStyles otherwise
            // rejects.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            this.messageNotificator = messageNotificator;

            ralvonoPlayerButtons = new RALVONOPlayerButtons(appearance);
            ralvonoViewerTrackbarWithTextbox = new LMSViewerTrackbarWithTextbox(this.messageNotificator);

            this.Name = "RALVONOPlayerWithTrackbar";

            // Configures and adds the three children; their final positions come later from
            // PositionControls.
            InstallControls();

            // Set initial appearance
            this.Appearance = appearance;

            // Register event handlers for trackbar
            ralvonoViewerTrackbarWithTextbox.ImageSlider.ValueChanged += new System.EventHandler(this.ImageSlider_ValueChanged);
            ralvonoViewerTrackbarWithTextbox.ImageSlider.Scroll += new System.EventHandler(this.ImageSlider_Scroll);
            
            // Register event handlers for the buttons
            ralvonoPlayerButtons.Backward += new System.EventHandler(this.OnPlayerButtonsBackward);
            ralvonoPlayerButtons.First += new System.EventHandler(this.OnPlayerButtonsFirst);
            ralvonoPlayerButtons.Forward += new System.EventHandler(this.OnPlayerButtonsForward);
            ralvonoPlayerButtons.Last += new System.EventHandler(this.OnPlayerButtonsLast);
            ralvonoPlayerButtons.Play += new System.EventHandler(this.OnPlayerButtonsPlay);
            // The buttons' Paint handler draws a small patch in the trackbar's background color
            // over one corner of the strip.
            ralvonoPlayerButtons.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPlayerButtonsPaint);
        }

        #region Initialization

        /// <summary>
        /// Layout is resumed with false, so no layout pass runs here; sizes and positions are set
        /// explicitly by PositionControls.
        /// </summary>
        private void InstallControls()
        {
            this.SuspendLayout();

            //
            // ralvonoSpeedLabel
            //
            mSpeedLabel.Location = new System.Drawing.Point(0, 0);
            // Fixed 30x30 slot at the origin; PositionControls starts the button strip at its
            // right or bottom edge.
            mSpeedLabel.Size = new System.Drawing.Size(30, 30);
            mSpeedLabel.Text = "";
            mSpeedLabel.Font = new System.Drawing.Font(FontHelper.FontName, 10);
            mSpeedLabel.ForeColor = Color.White;
            mSpeedLabel.TextAlign = ContentAlignment.MiddleLeft;

            //
            // ralvonoPlayerButtons
            //
            ralvonoPlayerButtons.Name = "ralvonoPlayerButtons";
            ralvonoPlayerButtons.TabIndex = 0;

            //
            // ralvonoViewerTrackbarWithTextbox
            //
            this.ralvonoViewerTrackbarWithTextbox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            // The trackbar's background color is reused by OnPlayerButtonsPaint for the corner
            // patch, so both stay matched.
            this.ralvonoViewerTrackbarWithTextbox.BackColor = System.Drawing.Color.FromArgb(
                    ((int)(((byte)(87)))),
                    ((int)(((byte)(91)))),
                    ((int)(((byte)(94))))
            );
            this.ralvonoViewerTrackbarWithTextbox.Name = "ralvonoViewerTrackbarWithTextbox";
            this.ralvonoViewerTrackbarWithTextbox.TabIndex = 1;

            //
            // Controls
            //
            this.Controls.Add(this.mSpeedLabel);
            this.Controls.Add(this.ralvonoViewerTrackbarWithTextbox);
            this.Controls.Add(this.ralvonoPlayerButtons);

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Changes size and position of controls to the current appearance.
        /// </summary>
        public void PositionControls()
        {
            // Horizontal: label, buttons and trackbar are chained left to right, and the trackbar
            // takes the rest of the width at full height. For example, at Width 500 with the
            // buttons ending at x 150, the trackbar is 350 wide.
            if (Appearance == EnumAppearance.Horizontal)
            {
                ralvonoPlayerButtons.Location = new System.Drawing.Point(mSpeedLabel.Right, 0);
                ralvonoViewerTrackbarWithTextbox.Location = new System.Drawing.Point(ralvonoPlayerButtons.Right, 0);
                ralvonoViewerTrackbarWithTextbox.Size = new System.Drawing.Size(Width - ralvonoPlayerButtons.Right, Height);
            }
            else
            {
                // Vertical: the same chain from top to bottom, and the trackbar takes the
                // remaining height at full width.
                ralvonoPlayerButtons.Location = new System.Drawing.Point(0, mSpeedLabel.Bottom);
                ralvonoViewerTrackbarWithTextbox.Location = new System.Drawing.Point(0, ralvonoPlayerButtons.Bottom);
                ralvonoViewerTrackbarWithTextbox.Size = new System.Drawing.Size(Width, Height - ralvonoPlayerButtons.Bottom);
            }
        }

        /// <summary>
        /// Changes appearance to horizontal.
        /// </summary>
        private void InititializeHorizontalView()
        {
           this.SuspendLayout();

            // Locks the height to 28. The later Size assignment resets the width to 500 on every
            // switch to horizontal.
            if (Height != this.m_nMaxHeight)
                Height = this.m_nMaxHeight;

            ralvonoPlayerButtons.Appearance = EnumAppearance.Horizontal;

            // Anchoring left and right makes the trackbar stretch when the control is widened.
            ralvonoViewerTrackbarWithTextbox.Anchor = (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            ralvonoViewerTrackbarWithTextbox.Appearance = EnumAppearance.Horizontal;
            // Assigning Size raises OnResize, which enforces the height again and calls
            // PositionControls.
            this.Size = new System.Drawing.Size(500, m_nMaxHeight);
 
        }

        /// <summary>
        /// Changes appearance to vertical.
        /// </summary>
        private void InititializeVerticalView()
        {
            this.SuspendLayout();

            // Mirror of the horizontal case: the width is locked to 28 and the height is reset to
            // 500.
            if (Width != this.m_nMaxWidth)
                Width = this.m_nMaxWidth;

            ralvonoPlayerButtons.Appearance = EnumAppearance.Vertical;

            // Anchoring top and bottom makes the trackbar stretch when the control is made taller.
            ralvonoViewerTrackbarWithTextbox.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left)); 
            ralvonoViewerTrackbarWithTextbox.Appearance =  EnumAppearance.Vertical;
            this.Size = new System.Drawing.Size(m_nMaxWidth, 500);
        }

        #endregion

        #region Overriden methods

        /// <summary>
        /// Forcing the thin dimension back raises another resize. That nested pass finds the value
        /// already correct and does not resize again, so there is no loop.
        /// </summary>
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);

            // Avoid repositioning controls (is not allowed by our
            //                              minimum size properties) 

            // Repair size and position of controls
            if (Appearance == EnumAppearance.Horizontal)
            {
                if (Height != this.m_nMaxHeight)
                    Height = this.m_nMaxHeight;
            }
            else
            {
                if (Width != this.m_nMaxWidth)
                    Width = this.m_nMaxWidth;
            }

            // Runs after every resize, so the trackbar always fills whatever length is left after
            // the label and buttons.
            PositionControls();
        }

        #endregion

        #region Getter & Setter

        /// <summary>
        /// Reads and writes the embedded trackbar's text and stores none of its own. Because it is
        /// not declared override, code that holds this control as a plain Control gets Control.Text
        /// instead.
        /// </summary>
        public string Text
        {
            set
            {
                this.ralvonoViewerTrackbarWithTextbox.Text = value;
            }

            get
            {
                return this.ralvonoViewerTrackbarWithTextbox.Text;
            }
        }

        /// <summary>
        /// Gives callers direct access to the embedded trackbar, for example to set its slider
        /// range.
        /// </summary>
        public LMSViewerTrackbarWithTextbox TrackbarWithTextbox
        {
            get
            {
                return ralvonoViewerTrackbarWithTextbox;
            }
        }

        /// <summary>
        /// Gets or sets appearance of the trackbar-control.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public EnumAppearance Appearance
        {
            get
            {
                return m_eAppearance;
            }
            // Each branch fixes the size for the layout, then positions the children. Invalidate
            // followed by Update forces an immediate repaint, not a deferred one.
            set
            {
                m_eAppearance = value;
                if (value == EnumAppearance.Horizontal)
                {
                    InititializeHorizontalView();
                    PositionControls();
                }
                else
                {
                    InititializeVerticalView();
                    PositionControls();
                }

                Invalidate();
                Update();
            }
        }

        #endregion

        #region Control Event Handlers

        /// <summary>
        /// Value changed event handler. Basically routes the event to move on to the listeners.
        /// </summary>
        /// <param name="sender">Object that sent the event.</param>
        /// <param name="e">Information about the event.</param>
        private void ImageSlider_ValueChanged(object sender, System.EventArgs e)
        {
            // Re-raised with this control as sender but with the slider's own event arguments.
            if (this.TrackbarValueChangedEvent != null)
            {
                this.TrackbarValueChangedEvent(this, e);
            }
        }

        /// <summary>
        /// Scroll event handler. Basically routes the event to move on to the listeners.
        /// </summary>
        /// <param name="sender">Object that sent the event.</param>
        /// <param name="e">Information about the event.</param>
        private void ImageSlider_Scroll(object sender, System.EventArgs e)
        {
            if (this.TrackbarScrollEvent != null)
            {
                this.TrackbarScrollEvent(this, e);
            }
        }

        /// <summary>
        /// Just called from Viewer
        /// </summary>
        public void StopPlaying()
        {
            // Passes the stop request to the button strip, which owns the play state.
            if (ralvonoPlayerButtons != null)
                ralvonoPlayerButtons.StopPlaying();
        }

        /// <summary>
        /// Steps one back, never below 0; a click at 0 does nothing.
        /// </summary>
        private void OnPlayerButtonsBackward(object sender, System.EventArgs e)
        {
            if (!ralvonoPlayerButtons.BtnPlay.CheckState)
            {
                // The Mutex is owned per thread and can be re-entered, so Forward can call
                // StopPlaying while holding it on the same thread without blocking.
                m_Mutex.WaitOne();

                if (ralvonoViewerTrackbarWithTextbox.ImageSlider.Value > 0)
                {
                    ralvonoViewerTrackbarWithTextbox.ImageSlider.Value -= 1;
                }

                m_Mutex.ReleaseMutex();
            } // if
        }

        private void OnPlayerButtonsFirst(object sender, System.EventArgs e)
        {
            if (!ralvonoPlayerButtons.BtnPlay.CheckState)
            {
                m_Mutex.WaitOne();

                ralvonoViewerTrackbarWithTextbox.ImageSlider.Value = 0;

                m_Mutex.ReleaseMutex();
            } // if
        }

        private void OnPlayerButtonsForward(object sender, System.EventArgs e)
        {
            if (!ralvonoPlayerButtons.BtnPlay.CheckState)
            {
                m_Mutex.WaitOne();

                // Steps one forward while below Maximum. A click at Maximum calls StopPlaying
                // instead of moving.
                if (ralvonoViewerTrackbarWithTextbox.ImageSlider.Value < ralvonoViewerTrackbarWithTextbox.ImageSlider.Maximum)
                {
                    ralvonoViewerTrackbarWithTextbox.ImageSlider.Value += 1;
                }
                // Handle special case as stop playing
                else
                {
                    StopPlaying();                   
                }

                m_Mutex.ReleaseMutex();
            } // if
        }

        /// <summary>
        /// Jumps straight to Maximum; like the other step handlers, it is ignored while the play
        /// button is checked.
        /// </summary>
        private void OnPlayerButtonsLast(object sender, System.EventArgs e)
        {
            if (!ralvonoPlayerButtons.BtnPlay.CheckState)
            {
                m_Mutex.WaitOne();

                ralvonoViewerTrackbarWithTextbox.ImageSlider.Value = ralvonoViewerTrackbarWithTextbox.ImageSlider.Maximum;

                m_Mutex.ReleaseMutex();
            } // if
        }

        /// <summary>
        /// Unlike the step handlers, it runs whatever the play button's state. When the slider sits
        /// at Maximum, it moves back to 0 so playing starts over from the first position.
        /// </summary>
        private void OnPlayerButtonsPlay(object sender, System.EventArgs e)
        {
            m_Mutex.WaitOne();

            // Reset to first element if last is at last element
            if (ralvonoViewerTrackbarWithTextbox.ImageSlider.Value == ralvonoViewerTrackbarWithTextbox.ImageSlider.Maximum)
            {
                ralvonoViewerTrackbarWithTextbox.ImageSlider.Value = 0;
            } // if

            m_Mutex.ReleaseMutex();
        }

        /// <summary>
        /// Fills the 2x2 corner of the button strip next to the trackbar with the trackbar's color:
        /// top-right in horizontal layout, bottom-left in vertical.
        /// </summary>
        private void OnPlayerButtonsPaint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            RALVONOPlayerButtons playerButton = (RALVONOPlayerButtons)sender;

            if (Appearance == EnumAppearance.Horizontal)
            {
                g.FillRectangle(new SolidBrush(ralvonoViewerTrackbarWithTextbox.BackColor),
                    new Rectangle(playerButton.Width - 2, 0, 2, 2));
            }
            else
            {
                g.FillRectangle(new SolidBrush(ralvonoViewerTrackbarWithTextbox.BackColor),
                    new Rectangle(0, playerButton.Height - 2, 2, 2));
            }
        }

        #endregion
    }
}
