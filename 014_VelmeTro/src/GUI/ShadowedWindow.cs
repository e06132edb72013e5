using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VelmeTro.GUI
{
	/// <summary>
	/// A form that casts a shadow: two dark strips, one along the right and one along the bottom
	/// of the outline that <see cref="PreparePath"/> gives, offset to the bottom right and kept
	/// beside the form while it moves, resizes, shows and hides. The strips are windows of their
	/// own that do not overlap the form, so the stacking of the windows does not matter.
	/// </summary>
	public class ShadowedWindow : Form
	{
		private const int c_ShadowOffset = 4;

		private bool m_bShadow = true;
		private Form m_ShadowRight;
		private Form m_ShadowBottom;
		private GraphicsPath m_Path;
		private Pen m_BorderStyle = new Pen(Color.Black);

		public ShadowedWindow()
		{
		}

		/// <summary>
		/// Whether the window casts its shadow.
		/// </summary>
		public bool Shadow
		{
			get { return m_bShadow; }
			set
			{
				m_bShadow = value;
				if (m_bShadow && Visible)
					ShowShadow();
				else
					HideShadow();
			}
		}

		/// <summary>
		/// The pen of the window's outline.
		/// </summary>
		public Pen BorderStyle
		{
			get { return m_BorderStyle; }
			set { m_BorderStyle = value; }
		}

		/// <summary>
		/// Keeps the window's outline (client coordinates) for painting and for the shadow.
		/// </summary>
		protected void SetPath(GraphicsPath path)
		{
			if (m_Path != null && m_Path != path)
				m_Path.Dispose();
			m_Path = path;
			if (ShadowVisible)
				PlaceShadow();
		}

		/// <summary>
		/// The outline set by SetPath; PreparePath's until one is set.
		/// </summary>
		protected GraphicsPath GetPath()
		{
			if (m_Path == null)
				m_Path = PreparePath();
			return m_Path;
		}

		/// <summary>
		/// The outline of the shadow, in client coordinates; the client rectangle by default.
		/// </summary>
		protected virtual GraphicsPath PreparePath()
		{
			GraphicsPath path = new GraphicsPath();
			path.AddRectangle(ClientRectangle);
			return path;
		}

		private bool ShadowVisible
		{
			get { return m_ShadowRight != null && !m_ShadowRight.IsDisposed && m_ShadowRight.Visible; }
		}

		private static Form CreateStrip()
		{
			Form strip = new Form();
			strip.FormBorderStyle = FormBorderStyle.None;
			strip.ShowInTaskbar = false;
			strip.StartPosition = FormStartPosition.Manual;
			strip.BackColor = Color.FromArgb(64, 64, 64);
			strip.Opacity = 0.5;
			strip.Enabled = false;
			strip.MinimumSize = new Size(1, 1);
			return strip;
		}

		public void ShowShadow()
		{
			if (!m_bShadow || !Visible || IsDisposed)
				return;
			if (m_ShadowRight == null || m_ShadowRight.IsDisposed)
			{
				m_ShadowRight = CreateStrip();
				m_ShadowBottom = CreateStrip();
			}
			PlaceShadow();
			if (!m_ShadowRight.Visible)
			{
				m_ShadowRight.Show(this);
				m_ShadowBottom.Show(this);
			}
		}

		public void HideShadow()
		{
			if (m_ShadowRight != null && !m_ShadowRight.IsDisposed)
			{
				m_ShadowRight.Hide();
				m_ShadowBottom.Hide();
			}
		}

		/// <summary>
		/// The right strip runs beside the outline from the offset down to the offset below it;
		/// the bottom strip runs under it from the offset to its right end.
		/// </summary>
		private void PlaceShadow()
		{
			RectangleF bounds;
			using (GraphicsPath path = PreparePath())
			{
				bounds = path.GetBounds();
			}
			Point origin = PointToScreen(new Point((int)bounds.Left, (int)bounds.Top));
			int width = (int)Math.Ceiling(bounds.Width);
			int height = (int)Math.Ceiling(bounds.Height);
			m_ShadowRight.Bounds = new Rectangle(origin.X + width, origin.Y + c_ShadowOffset, c_ShadowOffset, height);
			m_ShadowBottom.Bounds = new Rectangle(origin.X + c_ShadowOffset, origin.Y + height, width - c_ShadowOffset, c_ShadowOffset);
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible)
				ShowShadow();
			else
				HideShadow();
		}

		protected override void OnLocationChanged(EventArgs e)
		{
			base.OnLocationChanged(e);
			if (ShadowVisible)
				PlaceShadow();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			if (ShadowVisible)
				PlaceShadow();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_ShadowRight != null)
			{
				m_ShadowRight.Dispose();
				m_ShadowBottom.Dispose();
				m_ShadowRight = null;
				m_ShadowBottom = null;
			}
			base.Dispose(disposing);
		}
	}
}
