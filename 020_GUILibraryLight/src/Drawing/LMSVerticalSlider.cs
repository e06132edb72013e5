/*
 * A two-handle vertical range slider. rect1 is the top handle and rect2 the bottom, and each
 * reports movement through its DragUpdate event. The handlers stop the handles from crossing,
 * repaint, and raise ValueChangedTop or ValueChangedBottom at most once per 100 ms per handle
 * unless the drag is forced. OnPaint fills the band between the handles with translucent black.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GUILibraryLight.GUI;

namespace GUILibraryLight.Drawing
{
    [System.ComponentModel.ToolboxItem(true)]
    public class LMSVerticalSlider : LMSSlider
    {
        /// <summary>
        /// Raised from rect1's drag handler with a SliderEventArgs holding ValueTop; assigning
        /// ValueTop in code does not raise it.
        /// </summary>
        [System.ComponentModel.Browsable(true)] 
        [System.ComponentModel.Description("")] 
        [System.ComponentModel.Category("Behavior")]
        
        public event EventHandler ValueChangedTop; 
        /// <summary>
        /// Counterpart of ValueChangedTop for rect2, carrying ValueBottom in the SliderEventArgs.
        /// </summary>
        [System.ComponentModel.Category("Behavior")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Browsable(true)]
        public event EventHandler ValueChangedBottom; 
        /// <summary>
        /// Reads and writes rect1's ValueVertical directly; this setter adds no crossing check
        /// against rect2 and raises no event, it only repaints.
        /// </summary>
        [System.ComponentModel.Browsable(true)] 
        [System.ComponentModel.Category("Behavior")]
        [System.ComponentModel.Description("")] 
        public Int32 ValueTop
        {
            get
            {
                return this.rect1.ValueVertical;
            }
            set
            {
                rect1.ValueVertical = value; 
                this.Invalidate(); 
            }
        }
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Category("Behavior")]
        [System.ComponentModel.Browsable(true)]
        
        public Int32 ValueBottom
        {
            get
            {
                return this.rect2.ValueVertical;
            }
            set
            {
                rect2.ValueVertical = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Both handles share one range: the setter writes the value into rect1 and rect2, and the
        /// getter reads rect1 alone since both hold the same value when set through here.
        /// </summary>
        [System.ComponentModel.Category("Behavior")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Browsable(true)] 
        public Int32 LimitUpper
        {
            get
            {
                return this.rect1.LimitUpper; 
            }
            set
            {
                rect1.LimitUpper = rect2.LimitUpper = value; 
            }
        }
        /// <summary>
        /// As with LimitUpper, one value is written to both handles.
        /// </summary>
        [System.ComponentModel.Category("Behavior")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Browsable(true)]
        public Int32 LimitLower
        {
            get
            {
                return this.rect1.LimitLower; 
            }
            set
            {
                rect2.LimitLower = rect1.LimitLower = value; 
            }
        }
        /// <summary>
        /// Gives both handles the same 14 by 30 size and marks rect1 as the Top and rect2 as the
        /// Bottom rectangle type.
        /// </summary>
        public LMSVerticalSlider()
        {
            this.rect1.Height = rect2.Height = 30;            
            this.rect1.Width = rect2.Width = 14;           
            this.rect1.DragUpdate += new EventHandler(rect1_DragUpdate);
            this.rect2.DragUpdate += new EventHandler(rect2_DragUpdate);           
            this.rect1.IRType = LMSInteractiveRectangle.RectangleType.Top; 
            this.rect2.IRType = LMSInteractiveRectangle.RectangleType.Bottom; 
        } 
        void rect2_DragUpdate(object sender, EventArgs e)
        {
           
            // e is expected to be a DragEventArgs; its Force flag lets a drag step bypass the 100
            // ms throttle below.
            LMSInteractiveRectangle.DragEventArgs dragEvent = e as LMSInteractiveRectangle.DragEventArgs;
            // The bottom handle may not rise past the top one: with rect1.Bottom 80 and rect2.Top
            // 70, rect2.Top is snapped to 80.
            if (rect2.Top < rect1.Bottom) 
            {
               rect2.Top = rect1.Bottom; 
            }
            // Repaints on every drag step, even when the event below is throttled, so the band
            // follows the handle.
            this.Invalidate(true);
            // Each handle keeps its own timestamp, so one handle's events never hold back the
            // other's. With the last event at tick 5000, a step at 5080 is skipped (80 is not over
            // 100) unless forced, and one at 5101 fires.
            if (Environment.TickCount - this.LastUpdateTimeStamp2 > 100 || dragEvent.Force)
            {
                this.LastUpdateTimeStamp2 = Environment.TickCount;
                if (this.ValueChangedBottom != null)
                {
                    SliderEventArgs sliderEvent = new SliderEventArgs();
                    sliderEvent.Value = this.ValueBottom;
                    this.ValueChangedBottom(this, sliderEvent);
                }
            }
        }
        void rect1_DragUpdate(object sender, EventArgs e)
        {
            LMSInteractiveRectangle.DragEventArgs dragEvent = e as LMSInteractiveRectangle.DragEventArgs;
            // Mirror rule for the top handle: its bottom edge may not pass rect2.Top, so with
            // rect2.Top 100 and height 30 it is pinned at Top 70.
            if (rect1.Bottom > rect2.Top)
            {
                rect1.Top = rect2.Top - rect1.Height;
            }
            this.Invalidate(true);
            if (Environment.TickCount - this.LastUpdateTimeStamp1 > 100 || dragEvent.Force)
            {
                this.LastUpdateTimeStamp1 = Environment.TickCount;
                if (this.ValueChangedTop != null)
                {
                    SliderEventArgs sliderEvent = new SliderEventArgs();
                    sliderEvent.Value = this.ValueTop;
                    this.ValueChangedTop(this, sliderEvent);
                }
            }
        }
        /// <summary>
        /// Draws the band between the handles, from one pixel above rect1.Bottom to one below
        /// rect2.Top and from rect1.Left to rect2.Right. The band is passed to GUIRender.Inflate
        /// with -2 horizontally and 0 vertically, then filled with black at alpha 192 so the
        /// background shows through.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
          
            Graphics g = e.Graphics; 
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle r = GUIRender.Inflate( Rectangle.FromLTRB( rect1.Left, rect1.Bottom-1, rect2.Right, rect2.Top + 1 ), -2, 0); 

           
            using (SolidBrush b = new SolidBrush(Color.FromArgb(192, 0, 0, 0))) 
            {
                g.FillRectangle(b, r); 
            }
        }
    }
}
