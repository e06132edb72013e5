/*
 * Shows one color swatch: an inner PictureBox inset 3 pixels carries the color, and this control
 * paints the border around it. A mouse-down on the swatch toggles the selection flag, repaints at
 * once and raises Click, so a container such as ColorPickerTablet can react. When the swatch is
 * selected, a rounded coral-red fill shows in the 3-pixel margin around it. A frame with top and
 * left shadow lines outlines the swatch in either state.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

using VelmeTro.General;

namespace VelmeTro.SubControls
{
	[ToolboxItem(false)]
	public class ColorBox : Control
	{
		#region Private Members
		private PictureBox m_PictureBox;
		private Boolean m_bIsSelected;
		#endregion

		#region Public Constructors
		public ColorBox(Color color)
		{
			this.ResizeRedraw = true;
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			m_PictureBox = new PictureBox();
			m_PictureBox.BackColor = color;
			m_PictureBox.MouseDown += new MouseEventHandler(m_PictureBox_MouseDown);
			Controls.Add(m_PictureBox);

			m_bIsSelected = false;
		}
		#endregion

		#region Public Control Properties
		public Color Color
		{
			get
			{
				return m_PictureBox.BackColor;
			}
			set
			{
				m_PictureBox.BackColor = value;
			}
		}

		public Boolean Selected
		{
			get
			{
				return m_bIsSelected;
			}
			set
			{
				m_bIsSelected = value;
				Invalidate();
			}
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Only presses on the inner swatch reach this handler, not presses on the margin. Update
		/// forces the selection change to paint before any Click handler runs.
		/// </summary>
		private void m_PictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			m_bIsSelected = !m_bIsSelected;
			Invalidate();
			Update();
			OnClick(new EventArgs());
		}
		#endregion

		#region Control Overrides
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			m_PictureBox.Location = new Point(3, 3);
			// For example, a 22 × 19 box gives a 16 × 13 swatch at (3, 3).
			m_PictureBox.Size = new Size(Size.Width - 6, Size.Height - 6);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;

			using (SolidBrush backBrush = new SolidBrush(BackColor))
			{
				g.FillRectangle(backBrush, ClientRectangle);
			}

			if (m_bIsSelected)
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				Rectangle selection = ClientRectangle;
				selection.Width -= 1;
				selection.Height -= 1;
				VelmeTro.Drawing.Draw.FillRoundedRectangle(g, RALVONOColor.CoralRed, selection, new Size(2, 2));
				g.SmoothingMode = SmoothingMode.Default;
			}

			using (Pen framePen = new Pen(RALVONOColor.L_04))
			using (Pen shadowPen = new Pen(RALVONOColor.L_03))
			{
				Rectangle frame = m_PictureBox.Bounds;
				// The frame sits one pixel outside the swatch on every side. Reducing Width and
				// Height by one afterwards keeps DrawRectangle's right and bottom edges, which it
				// draws at X + Width and Y + Height, on that same ring.
				frame.Inflate(1, 1);
				frame.Width -= 1;
				frame.Height -= 1;
				g.DrawRectangle(framePen, frame);
				g.DrawLine(shadowPen, frame.Left, frame.Top, frame.Right, frame.Top);
				g.DrawLine(shadowPen, frame.Left, frame.Top, frame.Left, frame.Bottom);
			}
		}
		#endregion
	}
}
