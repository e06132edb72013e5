using System;
using System.Drawing;

namespace CommonDataStructures
{
	/// <summary>
	/// Maps a rectangle of world coordinates (e.g. physical units of an image) linearly onto a
	/// drawing area (e.g. pixels of an image or of a control) and back. YStart tells at which side
	/// of the drawing area the world Y origin lies: Top lets Y grow downwards, Bottom upwards.
	/// </summary>
	public class ScaleTransform
	{
		public RectangleF m_WorldCoordinates = new RectangleF(0.0f, 0.0f, 1.0f, 1.0f);
		public RectangleF m_DrawingArea = new RectangleF(0.0f, 0.0f, 1.0f, 1.0f);
		public EnumYOrigin m_YStart = EnumYOrigin.Top;

		public RectangleF WorldCoordinates
		{
			get { return m_WorldCoordinates; }
			set { m_WorldCoordinates = value; }
		}

		public RectangleF DrawingArea
		{
			get { return m_DrawingArea; }
			set { m_DrawingArea = value; }
		}

		public EnumYOrigin YStart
		{
			get { return m_YStart; }
			set { m_YStart = value; }
		}

		public PointF TransWorldToScreen(PointF World)
		{
			float x = m_DrawingArea.Left + (World.X - m_WorldCoordinates.Left) * m_DrawingArea.Width / m_WorldCoordinates.Width;
			float dy = (World.Y - m_WorldCoordinates.Top) * m_DrawingArea.Height / m_WorldCoordinates.Height;
			float y = (m_YStart == EnumYOrigin.Top) ? m_DrawingArea.Top + dy : m_DrawingArea.Bottom - dy;
			return new PointF(x, y);
		}

		public PointF[] TransWorldToScreen(PointF[] World)
		{
			PointF[] Screen = new PointF[World.Length];
			for (int i = 0; i < World.Length; i++)
			{
				Screen[i] = TransWorldToScreen(World[i]);
			}
			return Screen;
		}

		/// <summary>
		/// Transforms both corners; the result is normalized to a positive width and height.
		/// </summary>
		public RectangleF TransWorldToScreen(RectangleF World)
		{
			PointF p1 = TransWorldToScreen(World.Location);
			PointF p2 = TransWorldToScreen(new PointF(World.Right, World.Bottom));
			return RectangleF.FromLTRB(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y));
		}

		public PointF TransScreenToWorld(PointF Screen)
		{
			float x = m_WorldCoordinates.Left + (Screen.X - m_DrawingArea.Left) * m_WorldCoordinates.Width / m_DrawingArea.Width;
			float dy = (m_YStart == EnumYOrigin.Top) ? Screen.Y - m_DrawingArea.Top : m_DrawingArea.Bottom - Screen.Y;
			float y = m_WorldCoordinates.Top + dy * m_WorldCoordinates.Height / m_DrawingArea.Height;
			return new PointF(x, y);
		}

		public PointF[] TransScreenToWorld(PointF[] Screen)
		{
			PointF[] World = new PointF[Screen.Length];
			for (int i = 0; i < Screen.Length; i++)
			{
				World[i] = TransScreenToWorld(Screen[i]);
			}
			return World;
		}
	}
}
