using System;
using System.Drawing;
using System.Windows.Forms;

using SoftwarePatterns;
using TaldeVel;

namespace Viewer.Decorator
{
	/// <summary>
	/// Crosshair tool of the ROI decorator: a left click or drag puts the crosshair on the image
	/// pixel under the mouse, and the square measurement area (MeasurementArea pixels wide) is
	/// drawn around it.
	/// </summary>
	public class DecoratorCrosshairROI : BDecorator
	{
		private ITSubjectEntry<int> m_ImageID;
		private ITSubjectEntry<Point> m_CrosshairPosition;
		private ITSubjectEntry<int> m_MeasurementArea;
		private IObserver m_Observer;

		public DecoratorCrosshairROI(Control associatedControl, ITSubjectEntry<int> ImageID, ITSubjectEntry<Point> CrosshairPosition, ITSubjectEntry<int> MeasurementArea)
			: base(associatedControl)
		{
			m_ImageID = ImageID;
			m_CrosshairPosition = CrosshairPosition;
			m_MeasurementArea = MeasurementArea;

			m_Observer = SubjectManager.CreateObserver("DecoratorCrosshairROI");
			m_Observer.UpdateEvent += new ObserverUpdateHandler(OnUpdateObserver);
			m_Observer.Register(m_CrosshairPosition);
			m_Observer.Register(m_MeasurementArea);
		}

		public override void Dispose()
		{
			if (m_Observer != null)
			{
				m_Observer.UpdateEvent -= new ObserverUpdateHandler(OnUpdateObserver);
				m_Observer.Dispose();
				m_Observer = null;
			}
			m_AssociatedControl.Invalidate();
			base.Dispose();
		}

		private void OnUpdateObserver(object sender, EventArgs e)
		{
			m_AssociatedControl.Invalidate();
		}

		public override void OnMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
				SetPosition(e.X, e.Y);
		}

		public override void OnMouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
				SetPosition(e.X, e.Y);
		}

		public override void OnDecoratorPaint(object sender, Graphics g)
		{
			Size imageSize = GetImageSize();
			RectangleF area = GetImageArea();
			if (imageSize.Width == 0 || imageSize.Height == 0 || area.Width == 0 || area.Height == 0)
				return;

			float scaleX = area.Width / imageSize.Width;
			float scaleY = area.Height / imageSize.Height;
			Point position = m_CrosshairPosition.Value;
			float x = area.X + (position.X + 0.5f) * scaleX;
			float y = area.Y + (position.Y + 0.5f) * scaleY;
			int side = m_MeasurementArea.Value;

			using (Pen pen = new Pen(Color.Yellow, 1.0f))
			{
				g.DrawLine(pen, area.Left, y, area.Right, y);
				g.DrawLine(pen, x, area.Top, x, area.Bottom);
				g.DrawRectangle(pen, x - side * scaleX / 2, y - side * scaleY / 2, side * scaleX, side * scaleY);
			}
		}

		/// <summary>
		/// Sets the crosshair to the image pixel under the screen point, kept inside the image.
		/// </summary>
		private void SetPosition(int screenX, int screenY)
		{
			Size imageSize = GetImageSize();
			RectangleF area = GetImageArea();
			if (imageSize.Width == 0 || imageSize.Height == 0 || area.Width == 0 || area.Height == 0)
				return;

			int x = (int)((screenX - area.X) * imageSize.Width / area.Width);
			int y = (int)((screenY - area.Y) * imageSize.Height / area.Height);
			x = Math.Max(0, Math.Min(imageSize.Width - 1, x));
			y = Math.Max(0, Math.Min(imageSize.Height - 1, y));
			m_CrosshairPosition.Set(new Point(x, y));
			SubjectManager.Update();
		}

		/// <summary>
		/// Where the whole image lies on the control: the virtual rectangle of a display, shifted
		/// by its scroll offset, else the client area.
		/// </summary>
		private RectangleF GetImageArea()
		{
			ViewerDisplayImage display = m_AssociatedControl as ViewerDisplayImage;
			if (display != null && display.VirtualRectangle.Width > 0)
			{
				return new RectangleF(-display.VisibleRectangle.X, -display.VisibleRectangle.Y, display.VirtualRectangle.Width, display.VirtualRectangle.Height);
			}
			return m_AssociatedControl.ClientRectangle;
		}

		private Size GetImageSize()
		{
			DMImage image = GUISubject.DataManager.RetrieveImage(m_ImageID.Value);
			if (image == null)
				return Size.Empty;
			DMImageDescription description = image.GetImageDescription();
			Size size = new Size((int)description.GetDimDescription(0).NumberOfElements, (int)description.GetDimDescription(1).NumberOfElements);
			image.Dispose();
			return size;
		}
	}
}
