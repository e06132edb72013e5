/*
 * Paints a scroll bar and moves its value in response to clicks on the arrows, clicks on the
 * track, thumb drags and the mouse wheel. Every move goes through the Value setter, which clamps
 * the value, repaints and raises ValueChanged. ThumbRectangle turns Value into pixels for painting
 * and hit-testing, and OnMouseMove turns pixels back into a value during a drag. Until the three
 * layout rectangles are set, the thumb is empty and no click hits anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VelmeTro.General;

namespace VelmeTro.BaseControls
{
	/// <summary>
	/// A painted scroll bar: two arrow buttons and a thumb in the region between them. Derived
	/// bars set <see cref="m_eOrientation"/> and lay out the three rectangles in OnResize.
	/// The value runs from Minimum to Maximum; the thumb covers LargeChange of that range.
	/// </summary>
	public class BaseScrollBar : Control
	{
		/// <summary>
		/// Direction of a scroll bar.
		/// </summary>
		public enum Orientation
		{
			SBHorizontal,
			SBVertical
		}

		protected Orientation m_eOrientation = Orientation.SBHorizontal;
		protected Rectangle m_rTopLeftButton = Rectangle.Empty;
		protected Rectangle m_rBottomRightButton = Rectangle.Empty;
		protected Rectangle m_rThumbRegion = Rectangle.Empty;

		private int m_nMinimum = 0;
		private int m_nMaximum = 100;
		private int m_nValue = 0;
		private int m_nSmallChange = 1;
		private int m_nLargeChange = 10;

		/// <summary>
		/// Set only by a left press on the thumb and cleared on any mouse-up. The offset is where
		/// the thumb was grabbed, measured from its leading edge.
		/// </summary>
		private bool m_bDragThumb;
		private int m_nDragOffset;

		public event EventHandler ValueChanged;

		public BaseScrollBar()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
		}

		#region Properties

		[DefaultValue(0)]
		public int Minimum
		{
			get { return m_nMinimum; }
			set
			{
				// If Minimum is raised above Maximum, Maximum follows it. Assigning Value back
				// through its setter re-clamps the current value, and ValueChanged fires only if
				// the value actually moved.
				m_nMinimum = value;
				if (m_nMaximum < m_nMinimum)
					m_nMaximum = m_nMinimum;
				Value = m_nValue;
				Invalidate();
			}
		}

		[DefaultValue(100)]
		public int Maximum
		{
			get { return m_nMaximum; }
			set
			{
				m_nMaximum = value;
				if (m_nMinimum > m_nMaximum)
					m_nMinimum = m_nMaximum;
				Value = m_nValue;
				Invalidate();
			}
		}

		/// <summary>
		/// The position, kept within Minimum..Maximum; a change raises ValueChanged.
		/// </summary>
		[DefaultValue(0)]
		public int Value
		{
			get { return m_nValue; }
			set
			{
				// Values outside the range are clamped, and no event fires when the clamped value
				// equals the old one.
				int newValue = Math.Max(m_nMinimum, Math.Min(m_nMaximum, value));
				if (newValue == m_nValue)
					return;
				m_nValue = newValue;
				Invalidate();
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
		}

		[DefaultValue(1)]
		public int SmallChange
		{
			get { return m_nSmallChange; }
			set { m_nSmallChange = Math.Max(0, value); }
		}

		[DefaultValue(10)]
		public int LargeChange
		{
			get { return m_nLargeChange; }
			set { m_nLargeChange = Math.Max(0, value); Invalidate(); }
		}

		#endregion

		#region Layout

		private bool Horizontal
		{
			get { return m_eOrientation == Orientation.SBHorizontal; }
		}

		/// <summary>
		/// The thumb inside the thumb region: its length is the share of LargeChange in the whole
		/// range (at least 8 pixels), its place the share of Value.
		/// </summary>
		protected Rectangle ThumbRectangle
		{
			get
			{
				int track = Horizontal ? m_rThumbRegion.Width : m_rThumbRegion.Height;
				if (track <= 0)
					return Rectangle.Empty;
				int range = m_nMaximum - m_nMinimum;
				// The long cast keeps track times LargeChange from overflowing. When the range
				// plus LargeChange is zero or less, the thumb fills the whole track and no
				// division happens. Example: a 200 px track with range 0..100 and LargeChange 10
				// gives 200*10/110 = 18 px.
				int length = range + m_nLargeChange <= 0 ? track : (int)((long)track * m_nLargeChange / (range + m_nLargeChange));
				length = Math.Min(track, Math.Max(8, length));
				// With the example above and Value 50, the position is (200-18)*50/100 = 91. A
				// range of zero pins the thumb to the start.
				int pos = range <= 0 ? 0 : (int)((long)(track - length) * (m_nValue - m_nMinimum) / range);
				if (Horizontal)
					return new Rectangle(m_rThumbRegion.Left + pos, m_rThumbRegion.Top, length, m_rThumbRegion.Height);
				return new Rectangle(m_rThumbRegion.Left, m_rThumbRegion.Top + pos, m_rThumbRegion.Width, length);
			}
		}

		#endregion

		#region Painting

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			using (SolidBrush back = new SolidBrush(RALVONOColor.MainPanel))
				g.FillRectangle(back, ClientRectangle);
			PaintButton(g, m_rTopLeftButton, true);
			PaintButton(g, m_rBottomRightButton, false);
			Rectangle thumb = ThumbRectangle;
			// A disabled bar shows no thumb, and its arrows are drawn in the panel color, so they
			// fade out.
			if (!thumb.IsEmpty && Enabled)
			{
				using (SolidBrush brush = new SolidBrush(RALVONOColor.AgateGray))
					g.FillRectangle(brush, thumb);
			}
			base.OnPaint(e);
		}

		private void PaintButton(Graphics g, Rectangle r, bool first)
		{
			if (r.Width <= 0 || r.Height <= 0)
				return;
			using (SolidBrush brush = new SolidBrush(RALVONOColor.AgateGray))
				g.FillRectangle(brush, r);
			Point c = new Point(r.Left + r.Width / 2, r.Top + r.Height / 2);
			// The arrow's half-size is a quarter of the button's shorter side, never less than 2.
			// A 16x16 button gives an 8 px triangle.
			int s = Math.Max(2, Math.Min(r.Width, r.Height) / 4);
			Point[] arrow;
			if (Horizontal)
				arrow = first ? new Point[] { new Point(c.X - s, c.Y), new Point(c.X + s, c.Y - s), new Point(c.X + s, c.Y + s) }
							  : new Point[] { new Point(c.X + s, c.Y), new Point(c.X - s, c.Y - s), new Point(c.X - s, c.Y + s) };
			else
				arrow = first ? new Point[] { new Point(c.X, c.Y - s), new Point(c.X - s, c.Y + s), new Point(c.X + s, c.Y + s) }
							  : new Point[] { new Point(c.X, c.Y + s), new Point(c.X - s, c.Y - s), new Point(c.X + s, c.Y - s) };
			using (SolidBrush brush = new SolidBrush(Enabled ? RALVONOColor.GrayWhite : RALVONOColor.MainPanel))
				g.FillPolygon(brush, arrow);
		}

		#endregion

		#region Mouse

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left)
				return;
			Rectangle thumb = ThumbRectangle;
			if (m_rTopLeftButton.Contains(e.Location))
				Value -= m_nSmallChange;
			else if (m_rBottomRightButton.Contains(e.Location))
				Value += m_nSmallChange;
			else if (thumb.Contains(e.Location))
			{
				m_bDragThumb = true;
				// Keeping the grab offset stops the thumb from jumping so that its edge sits under
				// the pointer. Capture keeps moves outside the control flowing to OnMouseMove.
				m_nDragOffset = Horizontal ? e.X - thumb.Left : e.Y - thumb.Top;
				Capture = true;
			}
			else if (m_rThumbRegion.Contains(e.Location))
			{
				// A click on the track before the thumb pages back by LargeChange, and a click
				// after it pages forward.
				bool before = Horizontal ? e.X < thumb.Left : e.Y < thumb.Top;
				Value += before ? -m_nLargeChange : m_nLargeChange;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!m_bDragThumb)
				return;
			Rectangle thumb = ThumbRectangle;
			// When the thumb fills its region there is no room to move it, which also avoids
			// dividing by zero.
			int track = Horizontal ? m_rThumbRegion.Width - thumb.Width : m_rThumbRegion.Height - thumb.Height;
			if (track <= 0)
				return;
			int pos = (Horizontal ? e.X - m_rThumbRegion.Left : e.Y - m_rThumbRegion.Top) - m_nDragOffset;
			// This reverses ThumbRectangle. In the example above, pos 91 over a free track of 182
			// gives 100*91/182 = 50. Positions past either end are clamped by Value.
			Value = m_nMinimum + (int)Math.Round((double)(m_nMaximum - m_nMinimum) * pos / track);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			m_bDragThumb = false;
			Capture = false;
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			// Each wheel message moves by one SmallChange, whatever its Delta size. Rolling
			// forward (positive Delta) lowers the value.
			Value -= Math.Sign(e.Delta) * m_nSmallChange;
		}

		#endregion
	}
}
