/*
 * Provides a transparent, double-buffered base control, a rectangle control built on it that fills
 * and outlines itself, and a slider that extends that rectangle by hosting two child controls.
 * ShapeControl sets its paint styles once in its constructor. LMSRectangle's OnPaint calls the
 * base first, fills the client area with FillColor, then strokes the border with LineColor and
 * LineStrength, so the outline lies over the fill.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GUILibraryLight.GUI;

namespace GUILibraryLight.Drawing
{
	[ToolboxItem(false)]
	public class ShapeControl : System.Windows.Forms.Control
	{
		public ShapeControl ()
		{
			// ResizeRedraw repaints the whole control on each resize, and AllPaintingInWmPaint
			// with OptimizedDoubleBuffer paints in one buffered pass to avoid flicker.
			this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
			// A transparent BackColor is only accepted once this style is on, so this call must
			// come before the assignment below.
			this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
			this.BackColor = Color.Transparent;
		}

		public static PointF Center (RectangleF rect)
		{
			return new PointF(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
		}

		/// <summary>
		/// Integer division rounds the half extent down, so Left 0 with Width 5 gives an X of 2.
		/// </summary>
		public static Point Center (Rectangle rect)
		{
			return new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
		}

		protected override void OnPaint (System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint(e);
		}
	}

	[ToolboxItem(true)]
	public class LMSRectangle : ShapeControl
	{

		#region Properties

		private Color _LineColor = Color.Black;
		[
		Browsable(true),
		Category("Behavior"),
		Description("Gets / Sets LineColor"),
		]
		public Color LineColor
		{
			set { this._LineColor = value;}
			get {return this._LineColor;}
		}

		private float _LineStrength = 1f;
		[
		Browsable(true),
		Description("Gets / Sets LineStrength"),
		Category("Behavior"),
		]
		public float LineStrength
		{
			set { this._LineStrength = value;}
			get {return this._LineStrength;}
		}

		private Color _FillColor = Color.White;
		[
		Browsable(true),
		Description("Gets / Sets LineStrength"),
		Category("Behavior"),
		]
		public Color FillColor
		{
			set { this._FillColor = value;}
			get {return this._FillColor;}
		}
		#endregion
        
		public LMSRectangle() : this(Color.Black, Color.White)
		{
		}

		/// <summary>
		/// The parameterless constructor passes black and white here, and LineStrength keeps its
		/// field default of 1.
		/// </summary>
		public LMSRectangle(Color lineColor, Color fillColor)
		{
			this.LineColor = lineColor;
			this.FillColor = fillColor;
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			using(System.Drawing.SolidBrush fillBrush = new System.Drawing.SolidBrush(this.FillColor))
			{
				g.FillRectangle(fillBrush, this.ClientRectangle) ;
			}
			using (System.Drawing.Pen linePen = new System.Drawing.Pen (this.LineColor, this.LineStrength))
			{
				// DrawRectangle covers Width + 1 by Height + 1 pixels, so the client rectangle is
				// adjusted through GUIRender.Inflate first to keep the right and bottom edges
				// inside the control.
				g.DrawRectangle(linePen, GUI.GUIRender.Inflate(this.ClientRectangle, 0,0,-1,-1));
			}
		}
	}

	public class LMSSlider : LMSRectangle
	{
		#region Protected Variables & Objects

		protected int LastUpdateTimeStamp1		= Environment.TickCount;
		protected int LastUpdateTimeStamp2		= Environment.TickCount;
		public LMSInteractiveRectangle rect1	= new LMSInteractiveRectangle();
		public LMSInteractiveRectangle rect2	= new LMSInteractiveRectangle();

		#endregion



		#region EventHandlers & EventArgs

        public class SliderEventArgs : EventArgs
        {

			#region Public Variables

			public int Value;

			#endregion
		}

		#endregion



		#region Step Events
		[Category("Step Events")]
		[Description("Event fired if step is added.")]
		[Bindable(true)]
		#endregion

		public LMSSlider()
			: base()
		{
			Controls.Add(this.rect1);
			Controls.Add(this.rect2);
		}
	}
}
