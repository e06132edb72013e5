/*
 * Draws value rulers along chart edges, with one vertical and one horizontal variant. The base
 * class holds the ruler rectangle, the value limits, the step size and the label settings. Each
 * subclass maps indices or values to pixel positions and paints ticks, numeric labels and a
 * caption. Draw recomputes RulerUnits from Range / StepSize before drawing, so GetPos results
 * follow the last Draw call unless RulerUnits is set directly.
 */
using System;
using System.Drawing;
using VelmeTro.General;
using VelmeTro.Win32;

namespace VelmeTro.GUI
{
	public class RALVONORuler
	{
		public System.Drawing.Rectangle RulerRect;
		protected Color	TextColor = System.Drawing.Color.White;
		protected float	_FontSize = 32.75F;
		public float FontSize { get {return _FontSize;} set { _FontSize = value;}}

		/// <summary>
		/// Bezeichnung des Lineals.
		/// </summary>
		protected string	_Text;
		public string Text { get {return _Text;} set { _Text = value;}}

		/// <summary>
		/// Number of tick intervals. Both Draw methods overwrite it, so a value set here only lasts
		/// until the next Draw.
		/// </summary>
		protected int _RulerUnits = 40;
		public int RulerUnits { get {return _RulerUnits;} set { _RulerUnits = value;}}
		protected int _RulerHeight = 10;
		public int RulerHeight { get {return _RulerHeight;} set { _RulerHeight = value;}}

		protected int _LimitUpper = 1;
		public int LimitUpper {	get {return _LimitUpper;} set {_LimitUpper = value; }	}

		protected int _LimitLower;
		public int LimitLower { get {return _LimitLower;} set {_LimitLower=value;} }   

		public int Range
		{
			// Value span covered by the ruler. With the defaults (1 - 0) it is 1, and Draw's
			// integer division by the default StepSize of 10 then gives 0 units.
			get	{return _LimitUpper - _LimitLower;}
		}

		public int StepSize = 10;

		protected bool _ShowDigits	= true;
		public bool ShowDigits { get {return _ShowDigits;} set { _ShowDigits = value;}}

		public RALVONORuler()
		{
		}

		public virtual void Draw(Graphics g, int Height)
		{
		}
	}

	/// <summary>
	/// Vertikales Lineal.
	/// </summary>
	public class RALVONORulerVertical : RALVONORuler 
	{
		public int GetPos(int Index)
		{
			// Index 0 maps to the bottom edge and RulerUnits maps to the top. For example, Top 10,
			// Height 200 and 10 units put index 3 at 210 - 60 = 150.
			return RulerRect.Height + RulerRect.Top - WindowsAPI.MulDiv(RulerRect.Height, Index, RulerUnits);
		}
	
		public int GetPosByValue(int Value)
		{
			// Same mapping as GetPos, but by the offset from LimitLower over Range, so LimitLower
			// lands on the bottom edge and LimitUpper on the top.
			return RulerRect.Height + RulerRect.Top - WindowsAPI.MulDiv(RulerRect.Height, Value - LimitLower, Range);
		}

		public int Scale(int Value)
		{
			// Converts a value span to a pixel length with no offset, which suits sizes rather
			// than positions.
			return WindowsAPI.MulDiv(RulerRect.Height, Value, Range);
		}

		private void DrawAxisText(Graphics g, int Height)
		{
			using(SolidBrush aSolidBrush = new SolidBrush(Color.FromArgb(128, 255, 255, 255)))
			{
				using(System.Drawing.Font f = new System.Drawing.Font("Microsoft Sans Serif", _FontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))))
				{
					StringFormat aStringFormat = new StringFormat();
					aStringFormat.FormatFlags = StringFormatFlags.DirectionVertical;
					g.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;
					// The caption runs vertically at a fixed point (RulerHeight, 18), which does
					// not depend on RulerRect.
					g.DrawString(Text, f, aSolidBrush, new Point(RulerHeight, 18), aStringFormat);
				}
			}
		}

		public override void Draw(Graphics g, int Height)
		{
			try
			{
				GUIRender.FillRect(g, RulerRect, Color.FromArgb(64, 0, 0, 0));
				GUIRender.DrawRect(g, RulerRect, Color.FromArgb(64, 0, 0, 0));

				// For example, limits 0..100 with StepSize 10 give 10 units. A zero StepSize
				// throws here, and the catch ends drawing after the background.
				RulerUnits = Range / StepSize;

				DrawAxisText(g, Height);

				// Starting at the top tick lets the first label pass through the i == RulerUnits
				// case.
				int	LastTextY = GetPos(RulerUnits);

				// The loop walks from top to bottom, so iY grows and iY - LastTextY is the gap
				// below the last drawn label.
				for(int i = RulerUnits; i >= 0; i--)
				{
					int	iY = GetPos(i);

					GUIRender.DrawLine(g, new Point(RulerHeight, iY), new Point(RulerHeight - RulerHeight / 4, iY), Color.Black);

					if(_ShowDigits)
					{
						string	S;

						// Label value. With Range 100 and 10 units, i = 3 gives LimitLower + 30.
						S = String.Format("{0}", LimitLower + WindowsAPI.MulDiv(Range, i, RulerUnits));

						StringFormat	aStringFormat;

						aStringFormat = new StringFormat();

						// only draw, if height of text and distance between two digits is ok
						// AND force to draw last digit (RulerUnits)
						SizeF SF = g.MeasureString(S, GUIRender.GetFont(null));
						// For example, ticks 20 px apart with a text height of 15 all get labels,
						// while ticks 10 px apart get every second label.
						if (((iY - LastTextY) > SF.Height) || (i == RulerUnits))
						{
							g.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;
							using(SolidBrush aSolidBrush = new SolidBrush(TextColor))
							{
								g.DrawString(S, GUIRender.GetFont(null), aSolidBrush, new Point(0, iY - (int)(SF.Height / 2)), aStringFormat);
							}
							LastTextY = iY;
						}
					}
				}
			}
			catch(Exception)
			{
			}
		}
	}

	/// <summary>
	/// Zeichnet horizontales Lineal.
	/// </summary>
	public class RALVONORulerHorizontal : RALVONORuler 
	{
		/// <summary>
		/// Liefert Position anhand Index zurück.
		/// </summary>
		/// <param name="Index">Index des Rasterstriches.</param>
		/// <returns>Position des Rasterstriches..</returns>
		public int GetPos(int Index)
		{
			// Index 0 maps to the left edge and RulerUnits to the right edge.
			return RulerRect.X + WindowsAPI.MulDiv(RulerRect.Width, Index, RulerUnits);
		}

		/// <summary>
		/// Liefert Position anhand Wert zurück.
		/// </summary>
		/// <param name="Value">Wert auf dem Lineal.</param>
		/// <returns>Position des Wertes.</returns>
		public int GetPosByValue(int Value)
		{
			// Uses float division and truncation instead of MulDiv, so the result may differ by a
			// pixel from GetPos for the same point.
			return RulerRect.X + (int)(((float)RulerRect.Width / (float)Range) * (Value - LimitLower));
		}

		public int Scale(int Value)
		{
			return WindowsAPI.MulDiv(RulerRect.Width, Value, Range);
		}

		private void DrawAxisText(Graphics g, int Height)
		{
			using(SolidBrush aSolidBrush = new SolidBrush(Color.FromArgb(196, 0, 0, 0)))
			{
				using(System.Drawing.Font f = new System.Drawing.Font("Microsoft Sans Serif", _FontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))))
				{
					SizeF	SF = g.MeasureString(Text, f);

					StringFormat aStringFormat = new StringFormat();
					g.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;
					// Right-aligns the caption near the end of the rectangle and lifts it above
					// the tick band measured from the Height argument.
					Point aPointF = new Point(RulerRect.X + ((RulerHeight - 36) + RulerRect.Width - (int)SF.Width), Height - (int)SF.Height - RulerHeight);
					g.DrawString(Text, f, aSolidBrush, aPointF, aStringFormat);
				}
			}
		}

		public override void Draw(Graphics g, int Height)
		{
			try
			{
				GUIRender.FillRect(g, RulerRect, Color.FromArgb(64, 0, 0, 0));
				GUIRender.DrawRect(g, RulerRect, Color.FromArgb(64, 0, 0, 0));

				RulerUnits = Range / StepSize;

				DrawAxisText(g, Height);

				int			LastTextX = GetPos(0);

				for(int i=0; i <= _RulerUnits; i++)
				{
					int		iX = GetPos(i);
					
					// Ticks hang down from Height - RulerHeight by a quarter of RulerHeight. They
					// use the Height argument, not RulerRect.
					GUIRender.DrawLine(g, new Point(iX, Height - _RulerHeight), new Point(iX, Height - _RulerHeight + _RulerHeight/4), Color.Black);

					if(_ShowDigits)
					{
						string	S;

						S = String.Format("{0}", _LimitLower + WindowsAPI.MulDiv(Range, i, RulerUnits));
						SizeF	SF = g.MeasureString(S, GUIRender.GetFont(null));

						// Labels are drawn vertically, so the text height is their horizontal
						// extent and sets the minimum gap. The label at i == 0 is always drawn.
						if(((iX - LastTextX) > SF.Height) || (i == 0))
						{
							StringFormat aStringFormat = new StringFormat();
							aStringFormat.FormatFlags = StringFormatFlags.DirectionVertical;
							g.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;
							using(SolidBrush aSolidBrush = new SolidBrush(TextColor))
							{
								g.DrawString(S, GUIRender.GetFont(null), aSolidBrush, new Point(iX - (int)(SF.Height/2), Height - _RulerHeight + _RulerHeight/4), aStringFormat);
							}
							LastTextX = iX;
						}
					}
				}
			}
			catch(Exception)
			{
			}
		}
	}
}
