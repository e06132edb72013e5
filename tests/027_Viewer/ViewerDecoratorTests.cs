/*
 * Drives viewer decorators through TestDisplay, which raises mouse events directly instead of
 * through the window system. Each ScaleTransform maps a 100x100 drawing area onto a 10x10 world,
 * so world coordinates are pixel coordinates divided by 10. The tests cover a rectangle ROI
 * creator, an annotation date creator whose dialog is cancelled, and the event proxy releasing a
 * lock when its decorator is unregistered.
 */
using System.Drawing;
using System.Windows.Forms;
using CommonDataStructures;
using CommonDataStructures.ROIs;
using GUISubject.Enums;
using SoftwarePatterns;
using TaldeVel;
using Viewer;
using Viewer.Decorator;
using Xunit;

namespace Tests.ViewerTests
{
	public class ViewerDecoratorTests
	{
		/// <summary>
		/// A display whose mouse events the test raises, as the window system does.
		/// </summary>
		private class TestDisplay : ViewerDisplayImage
		{
			/// <summary>
			/// Raises a left-button, single-click event with no wheel movement. Any word other than
			/// "down" or "move" counts as a button release.
			/// </summary>
			public void Mouse(string what, int x, int y)
			{
				MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
				if (what == "down") OnMouseDown(e);
				else if (what == "move") OnMouseMove(e);
				else OnMouseUp(e);
			}
		}

		[Fact]
		public void RectangleDrawnWithTheMouseLandsInTheROISetInWorldCoordinates()
		{
			UiThread.Run(() =>
			{
				ROISet set = ROIRepository.Instance.CreateROISet(EROIType.Polygon, EROIAction.All, EROITransformationType.None, EROISetType.Multiple);
				ScaleTransform transform = new ScaleTransform();
				transform.DrawingArea = new RectangleF(0, 0, 100, 100);
				transform.WorldCoordinates = new RectangleF(0, 0, 10, 10);
				ITSubjectEntry<EViewerROIMode> mode = GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.RoiButtons.CurrentRoiAction;

				using (TestDisplay display = new TestDisplay())
				{
					display.Size = new Size(100, 100);
					// The mouse goes down at (40, 10), world (4, 1), and up at (20, 50), world (2,
					// 5). The vertices come back ordered from the smallest x and y, even though
					// the drag ran right to left.
					CreatorROIRectangle creator = new CreatorROIRectangle(display, transform, set.ID, mode, 0.0);
					display.EventProxy.RegisterDecoratorWithEventSet(creator, EDecoratorEventSet.eMouse | EDecoratorEventSet.ePainting);

					display.Mouse("down", 40, 10);
					display.Mouse("move", 30, 30);
					display.Mouse("up", 20, 50);

					Assert.Equal(1, set.Count);
					PointF[] v = ((SingleROI)set[0]).TransformedVertices;
					Assert.Equal(new PointF(2, 1), v[0]);
					Assert.Equal(new PointF(4, 1), v[1]);
					Assert.Equal(new PointF(4, 5), v[2]);
					Assert.Equal(new PointF(2, 5), v[3]);

					// a click without dragging adds nothing
					display.Mouse("down", 60, 60);
					display.Mouse("up", 60, 60);
					Assert.Equal(1, set.Count);
				}
			});
		}

		[Fact]
		public void CancelledDateDialogLeavesTheAnnotationSetAsItWas()
		{
			UiThread.Run(() =>
			{
				ROISet set = ROIRepository.Instance.CreateROISet(EROIType.Annotation, EROIAction.All, EROITransformationType.None, EROISetType.Single);
				AnnotationROI existing = new AnnotationROI(EROIType.Annotation, EROIAction.All, EROITransformationType.None);
				set.Add(existing);
				ScaleTransform transform = new ScaleTransform();
				transform.DrawingArea = new RectangleF(0, 0, 100, 100);
				transform.WorldCoordinates = new RectangleF(0, 0, 10, 10);
				ITSubjectEntry<EViewerROIMode> mode = GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.RoiButtons.CurrentRoiAction;

				using (TestDisplay display = new TestDisplay())
				using (Timer timer = new Timer())
				{
					display.Size = new Size(100, 100);
					CreatorAnnotationDate creator = new CreatorAnnotationDate(display, transform, set.ID, mode);
					display.EventProxy.RegisterDecoratorWithEventSet(creator, EDecoratorEventSet.eMouse);
					// the user cancels the date dialog as soon as it shows
					timer.Interval = 50;
					timer.Tick += delegate
					{
						foreach (Form open in Application.OpenForms)
						{
							if (open is Viewer.Forms.FormAnnDate && open.Visible)
							{
								timer.Stop();
								open.DialogResult = DialogResult.Cancel;
								return;
							}
						}
					};
					timer.Start();

					display.Mouse("down", 20, 20);
					display.Mouse("up", 20, 20);

					// After the cancel, the set still holds exactly the original annotation
					// instance.
					Assert.Equal(1, set.Count);
					Assert.Same(existing, set[0]);
				}
			});
		}

		/// <summary>
		/// Counts the mouse-up calls that reach it, so the test can see which decorator the proxy
		/// dispatched to.
		/// </summary>
		private class CountingDecorator : BDecorator
		{
			public int MouseUps;

			public CountingDecorator(Control control) : base(control) { }

			public override void OnMouseUp(object sender, MouseEventArgs e) { MouseUps++; }
		}

		[Fact]
		public void UnregisteredDecoratorNoLongerHoldsTheEventsItLocked()
		{
			UiThread.Run(() =>
			{
				using (TestDisplay display = new TestDisplay())
				{
					CountingDecorator locker = new CountingDecorator(display);
					CountingDecorator other = new CountingDecorator(display);
					display.EventProxy.RegisterDecoratorWithEventSet(locker, EDecoratorEventSet.eMouse);
					display.EventProxy.RegisterDecoratorWithEventSet(other, EDecoratorEventSet.eMouse);
					// The mouse-up is locked to the locker decorator. After it is unregistered,
					// the event reaches the other decorator and never the locker.
					display.EventProxy.LockEvents(EDecoratorEvent.eMouseUp, locker);

					display.EventProxy.Unregister(locker);
					display.Mouse("up", 10, 10);

					Assert.Equal(0, locker.MouseUps);
					Assert.Equal(1, other.MouseUps);
				}
			});
		}
	}
}
