/*
 * Draws a radio button entirely by hand. It fills the background, then marks focus: a bottom-right
 * shadow around the circle when unfocused, or a coral-red ring when focused. It then fills the
 * face circle in a color chosen by Checked, adds a white dot when checked, and draws the text
 * vertically centered to the right. The circle size comes from the inherited m_nCircle.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VelmeTro.Drawing;
using VelmeTro.General;
using VelmeTro.GUI;

namespace Viewer
{
	/// <summary>
	/// Radio button with configurable face colors.
	/// </summary>
	public class ColoredRadioButton : RALVONORadioButton
    {
		public Color  BtnFaceColor			= Color.DarkGray;
		public Color  BtnFaceColorChecked	= Color.Gray;

		#region other overrides
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			RALVONOColor RALVONOColor = new RALVONOColor(Enabled);
			Graphics g	= e.Graphics;

			// The 2 px offset leaves room for the focus ring, which is inflated by 2 px on every
			// side and so starts exactly at the client origin.
			Rectangle Circle	= new Rectangle(ClientRectangle.X+2, ClientRectangle.Y+2, m_nCircle, m_nCircle);

			// fill background
			Brush myBack	= new SolidBrush(BackColor);
			g.FillRectangle(myBack, ClientRectangle);
			g.SmoothingMode	= SmoothingMode.AntiAlias;

			if (Focused == false)
			{
				// shadow instead of highlight
				GraphicsPath path = new GraphicsPath();
				path.AddEllipse(Circle);
				Shadow shadow = new Shadow(path, Shadow.ShadowStyle.BottomRight);
				shadow.Enabled = Enabled;
				shadow.Render(g);
			}
			else
			{
				Rectangle HCircle = Circle;
				HCircle.Inflate(2, 2);
				Brush BrHigh = new SolidBrush(RALVONOColor.CoralRed);
				g.FillEllipse(BrHigh, HCircle);
			}

			Color BackC = BtnFaceColor;
			if (Checked)
			{
				BackC = BtnFaceColorChecked;
			}

			Color WhiteC = RALVONOColor.GetWhite();
			Color TColor = RALVONOColor.GetColor(ForeColor);

			float Strok	= (float)1.0;

			// Outer circle
			g.SmoothingMode	= SmoothingMode.AntiAlias;
			Brush backgroundBrush	= new SolidBrush(BackC);
			g.FillEllipse(backgroundBrush, Circle);
			Pen Stift	= new Pen(WhiteC, Strok);
			g.DrawEllipse(Stift, Circle);

			// inner circle
			if (Checked == true)
			{
				g.SmoothingMode	= SmoothingMode.AntiAlias;
				Brush WhiteBr	= new SolidBrush(WhiteC);
				// The 7 px dot starts 5.5 px in, so it is centered only when m_nCircle is 18 (5.5
				// + 3.5 = 9).
				g.FillEllipse(WhiteBr, Circle.X+(float)5.5, Circle.Y+(float)5.5,
					(float)7.0, (float)7.0);
			}

			Brush TheFont			= new SolidBrush(TColor);

			// The text starts m_nCircle + 10 px from the left edge, for example at x 28 when
			// m_nCircle is 18. Its width shrinks by the same amount.
			RectangleF TheRect	= new RectangleF(ClientRectangle.X+m_nCircle+10, ClientRectangle.Y,
				ClientRectangle.Width-(m_nCircle+10),ClientRectangle.Height);
			StringFormat format				= new StringFormat();
			format.LineAlignment			= StringAlignment.Center;
			format.Alignment				= StringAlignment.Near;
			g.TextRenderingHint				= ResourceObjects.Instance.TextRenderingHint;

			g.DrawString(Text, Font, TheFont, TheRect, format);
		}
		#endregion

	}
}
