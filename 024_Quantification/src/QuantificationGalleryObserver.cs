using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using SoftwarePatterns;

namespace Quantification
{
	/// <summary>
	/// A strip of the image results (result objects whose Object is an Image, e.g. the frames of a
	/// stack) above the quantification charts, each scaled to the strip's height and placed side by
	/// side in the order of the results. It follows its results and draws only while active.
	/// </summary>
	public class QuantificationGalleryObserver : Panel
	{
		/// <summary>
		/// Set by the chart container while the gallery is on show.
		/// </summary>
		public bool m_bActive = false;

		private ChartSubjectEntries m_QEntries = null;
		private IQuantificationResults m_Results = null;
		private IObserver m_Observer = null;

		public QuantificationGalleryObserver(ChartSubjectEntries QEntries, IQuantificationResults Results)
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			m_QEntries = QEntries;
			m_Results = Results;
			m_Observer = SubjectManager.CreateObserver("QuantificationGalleryObserver");
			m_Observer.UpdateEvent += new ObserverUpdateHandler(OnUpdateObserver);
			m_Observer.Register(m_Results.SubjectEntry);
		}

		private void OnUpdateObserver(object sender, EventArgs e)
		{
			if (m_bActive)
				Invalidate();
		}

		/// <summary>
		/// Draws the images from (x, y) to the right, each as high as the gallery and as wide as
		/// its aspect ratio gives, with a gap of 2 pixels.
		/// </summary>
		public void DrawGallery(ref Graphics grfx, int x, int y)
		{
			int nHeight = Height;
			if (nHeight <= 0)
				return;
			foreach (ResultObject re in m_Results.GetAllResultObjects())
			{
				Image image = re.Object as Image;
				if (image == null || image.Height == 0)
					continue;
				int nWidth = Math.Max(1, image.Width * nHeight / image.Height);
				grfx.DrawImage(image, new Rectangle(x, y, nWidth, nHeight));
				x += nWidth + 2;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (m_bActive)
			{
				Graphics grfx = e.Graphics;
				DrawGallery(ref grfx, 0, 0);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_Observer != null)
			{
				m_Observer.Dispose();
				m_Observer = null;
			}
			base.Dispose(disposing);
		}
	}
}
