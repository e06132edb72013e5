/*
 * Draws a horizontal gauge: a gradient background from BlendColors and BlendPositions, a one-pixel
 * black border, a header strip showing Text, a ruler of RulerUnits + 1 ticks along the bottom
 * edge, and a downward triangle marking Value against MaxValue. OnPaint runs these steps in that
 * fixed order, so each later step paints over the earlier ones. The ruler ticks and the needle
 * share one mapping, 5 + fraction × (Width − 10), which keeps the needle lined up with the ticks.
 * Only RulerHeight and MaxValue repaint when assigned; the other settings show on the next paint.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

using VelmeTro.Drawing;

namespace VelmeTro.GUI
{
	[ToolboxItem(true)]
	public class RALVONORangeValidator : Control
	{
		#region Private/Protected Members
		protected Int32 _RulerUnits = 5;
		protected Int32 _RulerHeight = 10;
		protected Boolean _ShowDigits;
		/// <summary>
		/// The default blend runs from white at the left edge to black at the right. BlendColors
		/// and BlendPositions edit the arrays of this one object, and the two arrays must stay the
		/// same length or OnPaint skips the gradient.
		/// </summary>
		protected ColorBlend _Colors = new ColorBlend
		{
			Colors = new Color[] { Color.White, Color.Black },
			Positions = new float[] { 0.0f, 1.0f }
		};
		protected Double _MaxValue = 1.0d;
		/// <summary>
		/// PaintNeedle reads this field, but assigning it does not repaint, so the needle moves
		/// only on the next paint.
		/// </summary>
		public Double Value = 0.0d;
		#endregion

		#region Public Control Properties
		//######################################################################################
		/// <summary>
		/// Gets / Sets ShowDigits
		/// </summary>
		[
			Browsable(true),
			Category("Behavior"),
			Description("Gets / Sets Colors"),
			NotifyParentProperty(true),
			RefreshProperties(RefreshProperties.All),
		]
		public Boolean ShowDigits
		{
			get { return _ShowDigits; }
			set { _ShowDigits = value; }
		}

		//######################################################################################
		/// <summary>
		/// Gets / Sets Colors
		/// </summary>
		[
			Browsable(true),
			Category("Behavior"),
			Description("Gets / Sets Colors"),
			NotifyParentProperty(true),
			RefreshProperties(RefreshProperties.All),
		]
		public Color[] BlendColors
		{
			get { return _Colors.Colors; }
			set { _Colors.Colors = value; }
		}

		//######################################################################################
		/// <summary>
		/// Gets / Sets Colors
		/// </summary>
		[
			Browsable(true),
			Category("Behavior"),
			Description("Gets / Sets Colors"),
			NotifyParentProperty(true),
			RefreshProperties(RefreshProperties.All),
		]
		public float[] BlendPositions
		{
			get { return _Colors.Positions; }
			set { _Colors.Positions = value; }
		}

		//######################################################################################
		/// <summary>
		/// Gets / Sets RulerUnits
		/// </summary>
		[
			Browsable(true),
			Category("Behavior"),
			Description("Gets / Sets RulerUnits")
		]
		public Int32 RulerUnits
		{
			get
			{
				return _RulerUnits;
			}
			set
			{
				_RulerUnits = value;
			}
		}

		//######################################################################################
		/// <summary>
		/// Gets / Sets RulerHeight
		/// </summary>
		[
			Browsable(true),
			Category("Behavior"),
			Description("Gets / Sets RulerHeight")
		]
		public Int32 RulerHeight
		{
			get
			{
				return _RulerHeight;
			}
			set
			{
				_RulerHeight = value;
				Invalidate();
			}
		}

		//######################################################################################
		/// <summary>
		/// Gets / Sets MaxValue
		/// </summary>
		[
			Browsable(true),
			Category("Behavior"),
			Description("Gets / Sets MaxValue")
		]
		public Double MaxValue
		{
			get
			{
				return _MaxValue;
			}
			set
			{
				_MaxValue = value;
				Invalidate();
			}
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Passes through to WindowsAPI.MulDiv, which PaintRuler uses to scale each tick position
		/// as nNumber × nNumerator / nDenominator.
		/// </summary>
		private static int MulDiv(int nNumber, int nNumerator, int nDenominator)
		{
			return VelmeTro.Win32.WindowsAPI.MulDiv(nNumber, nNumerator, nDenominator);
		}
		#endregion

		#region Public Constructors
		public RALVONORangeValidator()
		{
			// Double buffering, with all painting done in WM_PAINT, keeps the layered fills, ruler
			// and needle from flickering.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.BackColor = Color.Transparent;
		}
		#endregion

		#region Control Overrides
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			// The gradient needs one position per color. When the lengths differ, the fill is
			// skipped and only the border, header, ruler and needle are drawn.
			if (_Colors.Colors.Length == _Colors.Positions.Length)
			{
				// InterpolationColors, set on the next line, overrides the Green and Yellow passed
				// here.
				using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, Color.Green, Color.Yellow, LinearGradientMode.Horizontal))
				{
					brush.InterpolationColors = _Colors;
					g.FillRectangle(brush, ClientRectangle);
				}
			}

			GUIRender.DrawRect(g, GUIRender.Inflate(ClientRectangle, 0, 0, -1, -1), Color.Black);

			PaintHeader(g);
			PaintRuler(g);
			PaintNeedle(g);
		}
		#endregion

		#region Protected Methods
		protected void PaintHeader(Graphics g)
		{
			// The header strip is taken from the client rectangle, with its size set by the Height
			// − 18 adjustment; for example, Height 60 gives −42.
			Rectangle rc = GUIRender.Inflate(ClientRectangle, 0, 0, 0, -(Height - 18));
			if (GUIRender.NewStyle)
			{
				GUIRender.LMSPaint(g, GUIRender.Inflate(rc, 1, 1));
			}
			else
			{
				// This branch runs only when NewStyle is false, so the fill color here is always
				// BlackBlue.
				GUIRender.FillRect(g, rc, GUIRender.NewStyle ? Color.FromArgb(178, 0, 0, 0) : General.RALVONOColor.BlackBlue);
			}
			GUIRender.DrawLine(g, GUIRender.BottomLeft(rc), GUIRender.BottomRight(rc), Color.Black);
			GUIRender.DrawText(g, Text, GUIRender.TopLeft(rc), GUIRender.GetFont(Font), Color.White);
		}

		protected void PaintRuler(Graphics g)
		{
			for (Int32 i = 0; i <= RulerUnits; ++i)
			{
				// The ticks span from x = 5 to x = Width − 5. For example, Width 110, RulerUnits 5
				// and i = 2 give MulDiv(100, 2, 5) + 5 = 45.
				Int32 x = MulDiv(Width - 10, i, RulerUnits) + 5;
				// Each tick rises RulerHeight pixels up from the bottom edge.
				GUIRender.DrawLine(g, new Point(x, Height), new Point(x, Height - RulerHeight), Color.Black);

				// its a bit funky but works...
				if (ShowDigits)
				{
					// The label is the value at tick i. With MaxValue 1.0 and RulerUnits 5, tick 2
					// reads 0.4.
					String sValue = String.Format("{0}", _MaxValue / RulerUnits * i);
					SizeF fontSize = g.MeasureString(sValue, Font);
					// Centers the label on its tick, then clamps it so it neither starts left of 0
					// nor ends within 3 pixels of the right edge. The label's top sits 16 pixels
					// above the tick top.
					int baseX = Math.Max(0, (int)((x - 0.5 * fontSize.Width) + 0.5));
					baseX = Math.Min(baseX, Width - (int)fontSize.Width - 3);
					GUIRender.DrawText(g, ClientRectangle, sValue, new Point(baseX, Height - RulerHeight - 16), true);
				}

			}
		}

		protected void PaintNeedle(Graphics g)
		{
			Double fValue = (Value / _MaxValue);
			// The left edge of the 10-pixel-wide triangle is (Width − 10) × Value / MaxValue, so
			// its center matches the tick mapping. For example, Width 110, Value 0.4 and MaxValue
			// 1.0 give left 40 and center 45, the same as tick 2. Values outside 0..MaxValue put
			// the triangle past the ends of the ruler.
			Rectangle r = new Rectangle((Int32)Math.Round((Width - 10) * fValue), Height - RulerHeight, 10, RulerHeight);
			TriangleShape.Draw(g, r, 180, Color.Black, Color.Black, TriangleShape.MidPointPositon.Center);
		}
		#endregion
	}
}
