/*
 * A two-thumb horizontal range slider built on LMSSlider: rect1 is the left thumb and rect2 the
 * right one. Limits are written to both rectangles together, and each value maps to one rectangle
 * and repaints. During a drag each thumb is clamped against the other, the control repaints, and
 * ValueChangedLeft or ValueChangedRight fires at most once per 100 ms unless the drag event is
 * forced. OnPaint shades the band between the thumbs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using GUILibraryLight.BaseControls;
using GUILibraryLight.GUI;

namespace GUILibraryLight.Drawing
{
	[ToolboxItem(true)]
	public class LMSHorizontalSlider : LMSSlider
	{
		#region EventHandling
		//
		// EventHandlers for Left/Right ValueChanged
		//
		private event EventHandler eventValueChangedRight;
		[Browsable(true)]
		[Category("Behavior")]
		[Description("Gets / Sets RulerHeight")]

		public event EventHandler ValueChangedRight
		{
			// Synchronized on instance accessors locks on this, so adds and removes on the handler
			// list run one at a time.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				eventValueChangedRight += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				eventValueChangedRight -= value;
			}
		}

		private event EventHandler eventValueChangedLeft;

		[Category("Behavior")]
		[Description("Gets / Sets RulerHeight")]
		[Browsable(true)]

		public event EventHandler ValueChangedLeft
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				eventValueChangedLeft += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				eventValueChangedLeft -= value;
			}
		}
		#endregion
		#region Limit
		/// <summary>
		/// Gets or sets the Upper Limit
		/// </summary>
		[Description("Gets / Sets RulerHeight")]
		[Category("Behavior")]
		[Browsable(true)]
		public int LimitUpper
		{
			get { return rect1.LimitUpper; }
			set
			{
				// rect1 is set first and rect2 then gets the same value, keeping both equal, which
				// lets the getter read only rect1.
				rect2.LimitUpper = rect1.LimitUpper = value;
			}
		}


		/// <summary>
		/// Gets or sets the Lower Limit
		/// </summary>
		[Browsable(true)]
		[Category("Behavior")]
		[Description("Gets / Sets RulerHeight")]
		public int LimitLower
		{
			get { return rect1.LimitLower; }
			set { rect2.LimitLower = rect1.LimitLower = value; }
		}
		#endregion
		#region Value Left/Right
		/// <summary>
		/// Gets or sets the position of the left slider
		/// </summary>
		/// <value>The value for the left slider.</value>
		[Browsable(true)]
		[Category("Behavior")]
		[Description("Gets / Sets RulerHeight")]
		public int ValueLeft
		{
			get { return rect1.Value; }
			set { rect1.Value = value; Invalidate(); }
		}


		/// <summary>
		/// Gets or sets the position of the right slider
		/// </summary>
		/// <value>The value for the right slider.</value>
		[Description("Gets / Sets RulerHeight")]
		[Browsable(true)]
		[Category("Behavior")]
		public int ValueRight
		{
			get { return rect2.Value; }
			set { rect2.Value = value; Invalidate(); }
		}
		#endregion
		#region constructor
		/// <summary>
		/// Standard Constructor
		/// </summary>
		public LMSHorizontalSlider()
			: base()
		{
			// Both thumbs become 30 by 14; only rect2 is marked as the right-hand type.
			rect1.Height = 14;
			rect2.Height = 14;
			rect1.Width = rect2.Width = 30;
			rect1.DragUpdate += new EventHandler(rect1_DragUpdate);
			rect2.DragUpdate += new EventHandler(rect2_DragUpdate);
			rect2.IRType = LMSInteractiveRectangle.RectangleType.Right;
		}
		#endregion
		#region rectangle drag
		private void rect2_DragUpdate(object sender, EventArgs e)
		{
			LMSInteractiveRectangle.DragEventArgs DE = e as LMSInteractiveRectangle.DragEventArgs;
			// Keeps the right thumb from crossing the left one: if rect1.Right is 80 and rect2 is
			// dragged to Left 70, it snaps back to 80.
			if (rect2.Left < rect1.Right) { rect2.Left = rect1.Right; }
			Invalidate(true);
			// TickCount is in milliseconds, so moves less than 100 ms after the last notification
			// are dropped unless Force is set.
			if (Environment.TickCount - LastUpdateTimeStamp2 > 100 || DE.Force)
			{
				LastUpdateTimeStamp2 = Environment.TickCount;
				if (eventValueChangedRight != null) 
				{
					SliderEventArgs SEA = new SliderEventArgs();
					SEA.Value = rect2.Value;
					eventValueChangedRight(this,SEA);
				}
			}

		}

		private void rect1_DragUpdate(object sender, EventArgs e)
		{
			LMSInteractiveRectangle.DragEventArgs DE = e as LMSInteractiveRectangle.DragEventArgs;
			// Mirror rule for the left thumb: width 30 with rect2.Left at 85 and rect1.Right at 90
			// moves rect1.Left to 55.
			if (rect1.Right > rect2.Left) { rect1.Left = rect2.Left - rect1.Width; }
			Invalidate(true);
			if (Environment.TickCount - LastUpdateTimeStamp1 > 100 || DE.Force)
			{
				LastUpdateTimeStamp1 = Environment.TickCount;
				if (eventValueChangedLeft != null) 
				{
					SliderEventArgs SEA = new SliderEventArgs();
					SEA.Value = rect1.Value;
					eventValueChangedLeft(this,SEA);
				}
			}
		}
		#endregion
		#region OnPaint
		protected override void OnPaint(PaintEventArgs e)
		{
			// Paints only the background, then a black band at alpha 192 spanning one pixel into
			// each thumb, adjusted vertically by GUIRender.Inflate with (0, -2).
			base.OnPaintBackground(e);
			Graphics G = e.Graphics;
			G.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			using (SolidBrush SB = new SolidBrush(Color.FromArgb(192, Color.Black)))
			{
				G.FillRectangle(SB, GUILibraryLight.GUI.GUIRender.Inflate(Rectangle.FromLTRB(rect1.Right - 1, rect1.Top, rect2.Left + 1, rect2.Bottom), 0, -2));
			}
		}
		#endregion
	}

}
