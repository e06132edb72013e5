/*
 * Draws a horizontal ruler: a translucent band over RulerRect, a right-aligned caption, and evenly
 * spaced ticks with vertical value labels. Draw first recomputes RulerUnits from Range and
 * StepSize, then places each tick with GetPos. Tick and label Y positions are measured up from the
 * Height argument, not from RulerRect.
 */
using System;
using System.Drawing;
using GUILibraryLight.Win32;
using GUILibraryLight.General;

namespace GUILibraryLight.GUI
{
	public class LMSRulerHorizontal : LMSRuler
	{
		public LMSRulerHorizontal()
		{
		}

		public int GetPos(int Index)
		{
			return this.RulerRect.X + WindowsAPI.MulDiv(this.RulerRect.Width, Index, this.RulerUnits);
		}

		/// <summary>
		/// Maps a value linearly onto the width: with X 10, Width 200, limits 0 to 100 and Value
		/// 25, it returns 10 + 2 * 25 = 60.
		/// </summary>
		public int GetPosByValue(int Value)
		{
			return this.RulerRect.X + (int)((float)this.RulerRect.Width / (float)this.Range * (Value - this.LimitLower));
		}

		public int Scale(int Value)
		{
			return WindowsAPI.MulDiv(this.RulerRect.Width, Value, this.Range);
		}

		private void DrawAxisText(Graphics g, int Height)
		{
			using (SolidBrush textBrush = new SolidBrush(Color.FromArgb(196, 0, 0, 0)))
			{
				using (Font textFont = new Font("Microsoft Sans Serif", this._FontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0))))
				{
					SizeF textSize = g.MeasureString(this.Text, textFont);
					StringFormat format = new StringFormat();
					g.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;
					Point textPos = new Point(this.RulerRect.X + (this.RulerHeight - 36) + this.RulerRect.Width - (int)textSize.Width, Height - (int)textSize.Height - this.RulerHeight);
					g.DrawString(this.Text, textFont, textBrush, textPos, format);
				}
			}
		}

		public override void Draw(Graphics g, int Height)
		{
			try
			{
				GUIRender.FillRect(g, this.RulerRect, Color.FromArgb(64, 0, 0, 0));
				GUIRender.DrawRect(g, this.RulerRect, Color.FromArgb(64, 0, 0, 0));
				// Integer division, so a Range of 100 with StepSize 10 gives 10 units and 11 ticks
				// from the inclusive loop below. Any exception from here on, such as a zero
				// StepSize, is swallowed by the empty catch and drawing stops.
				this.RulerUnits = this.Range / this.StepSize;
				this.DrawAxisText(g, Height);

				int lastLabelPos = this.GetPos(0);
				for (int index = 0; index <= this._RulerUnits; index++)
				{
					int pos = this.GetPos(index);
					GUIRender.DrawLine(g, new Point(pos, Height - this._RulerHeight), new Point(pos, Height - this._RulerHeight + this._RulerHeight / 4), Color.Black);

					if (this._ShowDigits)
					{
						string label = string.Format("{0}", this._LimitLower + WindowsAPI.MulDiv(this.Range, index, this.RulerUnits));
						SizeF labelSize = g.MeasureString(label, GUIRender.GetFont(null));
						// Labels run vertically, so their measured height is their horizontal
						// width; with 12-pixel labels and ticks 5 pixels apart, only every third
						// tick is labelled.
						if (pos - lastLabelPos > labelSize.Height || index == 0)
						{
							StringFormat format = new StringFormat();
							format.FormatFlags = StringFormatFlags.DirectionVertical;
							g.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;
							using (SolidBrush textBrush = new SolidBrush(this.TextColor))
							{
								g.DrawString(label, GUIRender.GetFont(null), textBrush, new Point(pos - (int)(labelSize.Height / 2f), Height - this._RulerHeight + this._RulerHeight / 4), format);
							}
							lastLabelPos = pos;
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
