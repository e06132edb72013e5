using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VelmeTro.GUI
{
	/// <summary>
	/// A form that casts a soft shadow: a dark, half transparent window in the shape of
	/// <see cref="PreparePath"/>, offset to the bottom right and kept behind the form while it
	/// moves, resizes, shows and hides.
	/// </summary>
	public class ShadowedWindow : Form
	{
		private const int c_ShadowOffset = 4;

		private bool m_bShadow = true;
		private Form m_ShadowForm;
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
			if (m_ShadowForm != null && m_ShadowForm.Visible)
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

		public void ShowShadow()
		{
			if (!m_bShadow || !Visible || IsDisposed)
				return;
			if (m_ShadowForm == null || m_ShadowForm.IsDisposed)
			{
				m_ShadowForm = new Form();
				m_ShadowForm.FormBorderStyle = FormBorderStyle.None;
				m_ShadowForm.ShowInTaskbar = false;
				m_ShadowForm.StartPosition = FormStartPosition.Manual;
				m_ShadowForm.BackColor = Color.Black;
				m_ShadowForm.Opacity = 0.3;
				m_ShadowForm.Enabled = false;
			}
			PlaceShadow();
			if (!m_ShadowForm.Visible)
				m_ShadowForm.Show(this);
			m_ShadowForm.SendToBack();
		}

		public void HideShadow()
		{
			if (m_ShadowForm != null && !m_ShadowForm.IsDisposed)
				m_ShadowForm.Hide();
		}

		private void PlaceShadow()
		{
			Point origin = PointToScreen(Point.Empty);
			m_ShadowForm.Bounds = new Rectangle(origin.X + c_ShadowOffset, origin.Y + c_ShadowOffset, ClientSize.Width, ClientSize.Height);
			using (GraphicsPath path = PreparePath())
			{
				m_ShadowForm.Region = new Region(path);
			}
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
			if (m_ShadowForm != null && m_ShadowForm.Visible)
				PlaceShadow();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			if (m_ShadowForm != null && m_ShadowForm.Visible)
				PlaceShadow();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_ShadowForm != null)
			{
				m_ShadowForm.Dispose();
				m_ShadowForm = null;
			}
			base.Dispose(disposing);
		}
	}
}
