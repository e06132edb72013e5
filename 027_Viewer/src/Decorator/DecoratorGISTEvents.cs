using System;
using System.Drawing;

using SoftwarePatterns;
using TaldeVel;

namespace Viewer.Decorator
{
	/// <summary>
	/// Visualizes Color transitions (e.g. GSIT/YFP)
	/// </summary>
	public class DecoratorGISTEvents : BDecorator
	{
		#region constructor

		/// <summary>
		/// Default constructor: initialization of decorator object
		/// </summary>
		/// <param name="associatedControl"> control on which the decorator is based </param>
		public DecoratorGISTEvents(System.Windows.Forms.Control associatedControl) : base (associatedControl)
		{
		}
		#endregion

		#region BDecorator overwrite

		/// <summary>
		/// Draws Color transitions (e.g. GSIT/YFP)
		/// </summary>
		/// <param name="sender"> Object that calls the paint event </param>
		/// <param name="g"> graphics object of the calling object </param>
		public override void OnDecoratorPaint(object sender, Graphics g)
		{
			IImage img = GUISubject.DataManager.RetrieveImage( (int) GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.CurrentImageID.Get());
			if (img != null)
			{
				Pen pen = new Pen (Color.LightGray);
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
				pen.Width = 0.5f;

				Pen redPen = new Pen (Color.Red);
				redPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
				redPen.Width = 3.0f;
				redPen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;

				// These results are discarded; the calls have no effect on the drawing.
				img.GetImageDescription().GetDimDescription((int)EDimIdentifier.eX);
				img.GetImageDescription().GetDimDescription((int)EDimIdentifier.eY);

				Size clientSize = m_AssociatedControl.ClientSize;
				double cordX =  (double)clientSize.Width;
				double cordY =  (double)m_AssociatedControl.ClientSize.Height;

				// get each color change as x, y, diameter sequence (the double array represents unit coordinates)
				double[] GISTList = GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.GISTEvents.Value;

				if (GISTList != null)
				{
					int i=0;
					// get each r/t/b/y center coordinate and draw an ellipse
					for (int j=0; j < GISTList.Length; j+=3)
					{
						// draw from topper x to lower x, draw from upper y to lower y
						// first, result x,y for left upper pixel, second the diameter of the ellipse
						int highx =				(int)((GISTList[j] - GISTList[j+2]/2.0) * cordX);
						// The diameter is scaled separately on each axis, so a non-square client
						// area draws an ellipse rather than a circle.
						int highy =				(int)((GISTList[j+1] - GISTList[j+2]/2.0) * cordY);
						int ellipsediameterx=	(int)((GISTList[j+2]) * cordX);
						int ellipsediametery=	(int)((GISTList[j+2])* cordY);

						g.DrawEllipse(redPen, highx, highy, ellipsediameterx, ellipsediametery);

						i++;
					}
				}							
			}
		}
		#endregion
	}
}
