using System;
using System.Drawing;
using SoftwarePatterns;
using GUISubject;
using System.Windows.Forms;


namespace Viewer.Decorator
{
	/// <summary>
	/// Decorator FRAPsmallTarget
	/// 
	/// </summary>
	class DecoratorFRAPsmallTarget : BDecorator
	{
		IObserver m_Observer;
		#region Construction

		/// <summary>
		/// Constructor
		///     (Connect the Decorator to the ViewerControl of AF,
		///      register all the events (<see cref="OnDecoratorPaint"/>) for drawing the target)
		/// </summary>
		///
		public DecoratorFRAPsmallTarget(System.Windows.Forms.Control associatedControl)
			: base(associatedControl)
		{
			m_Observer = SubjectManager.CreateObserver("DecoratorFRAPsmallTarget");
			m_Observer.UpdateEvent += new ObserverUpdateHandler(OnUpdateObserver);
			m_Observer.Register(GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.IsFRAPtargetActive);
			m_Observer.Register(GUISubjectNode.Instance.IsFRAPtargetEnabled);
		}
		#endregion

		#region OnDecoratorPaint

		/// <summary>
		/// Draw a rectangle according to Scanning Parameters ZOOM:
		/// </summary>
		/// <param name="sender">ViewControl calling OnDecoratorPain</param>
		/// <param name="g">Device context for rendering.</param>
		public override void OnDecoratorPaint(object sender, Graphics g)
		{
			// The target is drawn only when both the viewer flag and the GUI flag are true; either
			// one changing triggers a repaint.
			if (GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.IsFRAPtargetActive.Value && GUISubject.GUISubjectNode.Instance.IsFRAPtargetEnabled.Value)
			{
				Pen line = new Pen(Color.Aquamarine, 1);
				line.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
				line.DashCap = System.Drawing.Drawing2D.DashCap.Flat;
				//get current Zoom and compare to Zoom.Max
				double dZoom = HWServerConnection.ServerStateNode_Root.Instance.Confocal.ScanningParameter.Zoom.Value;
				double dZoomMax = HWServerConnection.ServerStateNode_Root.Instance.Confocal.ScanningParameter.ZoomMax.Value;
				// The square shrinks or grows with the zoom ratio; zoom 4 of maximum 16 gives
				// 0.25.
				double dZoomFac = dZoom / dZoomMax;
				ViewerDisplayImage vdi = m_AssociatedControl as ViewerDisplayImage;
				// The zoom square needs the virtual size, so controls other than
				// ViewerDisplayImage draw nothing.
				if (vdi != null)
				{
					Size sVirt = vdi.VirtualSize;
					int viewSizePixel = sVirt.Height;
					//use the smaller side of the virtual size
					if (sVirt.Height > sVirt.Width)
					{
						viewSizePixel = sVirt.Width;
					}
					// With a 1024 by 768 virtual size and factor 0.25, the smaller side 768 yields
					// a 192 pixel square.
					int rectSizePixel = (int)(viewSizePixel * dZoomFac);
					g.DrawLine(line, new Point(m_AssociatedControl.Width / 2, 0), new Point(m_AssociatedControl.Width / 2, m_AssociatedControl.Height));
					g.DrawLine(line, new Point(0, m_AssociatedControl.Height / 2), new Point(m_AssociatedControl.Width, m_AssociatedControl.Height / 2));
					Point ellcenter = new Point(m_AssociatedControl.Width / 2, m_AssociatedControl.Height / 2);
					// The square is centred on the control, not on the virtual image, matching the
					// centre of the crosshair lines.
					g.DrawRectangle(line, ellcenter.X - rectSizePixel / 2, ellcenter.Y - rectSizePixel / 2, rectSizePixel, rectSizePixel);
				}
			}
		}
		#endregion

		void OnUpdateObserver(object sender, EventArgs e)
		{
			// Either registered entry changing is enough to repaint, since the drawing depends on
			// both.
			if (m_Observer.HasEntryChanged(GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.IsFRAPtargetActive) ||
				m_Observer.HasEntryChanged(GUISubjectNode.Instance.IsFRAPtargetEnabled))
			{
				if (m_AssociatedControl != null)
				{
					m_AssociatedControl.Invalidate();
                    m_AssociatedControl.Update();
				}
			}
		}

		/// <summary>
		/// Disposing operation that happens almost as a single atomar operation. 
		/// </summary>
		public override void Dispose()
		{
			// Both entries registered in the constructor are unregistered before the observer is
			// disposed.
			m_Observer.UnRegister(GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.IsFRAPtargetActive);
			m_Observer.UnRegister(GUISubjectNode.Instance.IsFRAPtargetEnabled);
			m_Observer.Dispose();
			base.Dispose();
		}
	}
}
