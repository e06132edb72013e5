/*
 * Drives the ROI decorator of a viewer display with raised mouse, paint and double-click events.
 * Each test builds a 10 x 10 pixel, 10 µm image in the data container. A helper puts a decorator
 * on a 100 x 100 display for a chosen ROI set, so one image pixel spans 10 screen pixels. The ROI
 * mode is set through the viewer subject and pushed out with SubjectManager.Update before the
 * events are raised. The tests cover drawing, clearing, saving and loading, copying and pasting,
 * polygon closing and scale bars. Each test disposes its decorator in a finally block.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonDataStructures.ROIs;
using CommonlLifeToolStuctures;
using GUISubject.Enums;
using GUISubject.SubjectNodes;
using SoftwarePatterns;
using TaldeVel;
using Viewer;
using Viewer.Decorator;
using VelmeTro.GUI;
using VelmeTro.SubControls;
using Xunit;

namespace Tests.ViewerTests
{
	/// <summary>
	/// Tests in the same xUnit collection never run in parallel, so this class and
	/// ViewerCommandTests do not share the data container at the same time.
	/// </summary>
	[Collection("GUISubject data container")]
	public class DecoratorROITests
	{
		/// <summary>
		/// A display whose mouse events the test raises, as the window system does.
		/// </summary>
		private class TestDisplay : ViewerDisplayImage
		{
			/// <summary>
			/// Any value other than "down" or "move" is raised as a mouse up.
			/// </summary>
			public void Mouse(string what, int x, int y)
			{
				MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
				if (what == "down") OnMouseDown(e);
				else if (what == "move") OnMouseMove(e);
				else OnMouseUp(e);
			}

			/// <summary>
			/// A right click, on which the event proxy fills the display's context menu from its
			/// decorators and shows it; the menu is closed again.
			/// </summary>
			public RALVONOContextMenu RightClick(int x, int y)
			{
				// The same right-button args are used for down and up, so the press and release
				// happen at one point.
				MouseEventArgs e = new MouseEventArgs(MouseButtons.Right, 1, x, y, 0);
				OnMouseDown(e);
				OnMouseUp(e);
				CustomContextMenu.Hide();
				return CustomContextMenu;
			}

			/// <summary>
			/// Paints the display once, as the window system does before the user clicks.
			/// </summary>
			public void Paint(int x, int y)
			{
				// The paint goes onto an off-screen bitmap the size of the display, so nothing has
				// to be on screen.
				using (Bitmap bitmap = new Bitmap(Width, Height))
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					OnPaint(new PaintEventArgs(g, ClientRectangle));
				}
			}

			/// <summary>
			/// What a paint threw, as the window system paints the shown display.
			/// </summary>
			public Exception PaintError;

			/// <summary>
			/// Storing the exception instead of letting it propagate lets a test assert that
			/// painting did not fail.
			/// </summary>
			protected override void OnPaint(PaintEventArgs e)
			{
				try { base.OnPaint(e); }
				catch (Exception error) { PaintError = error; }
			}

			/// <summary>
			/// One move is raised at the midpoint, for example (40, 45) for a drag from (20, 30) to
			/// (60, 60), so creators see a drag and not a plain click.
			/// </summary>
			public void Drag(int x1, int y1, int x2, int y2)
			{
				Mouse("down", x1, y1);
				Mouse("move", (x1 + x2) / 2, (y1 + y2) / 2);
				Mouse("up", x2, y2);
			}

			public void DoubleClick()
			{
				OnDoubleClick(EventArgs.Empty);
			}
		}

		/// <summary>
		/// A 10 x 10 pixel image, 10 µm wide and high, in the data container.
		/// </summary>
		private static DMImage TenByTenImage()
		{
			// The log goes to the temp directory, and virtual memory is allocated before the data
			// manager starts.
			DataManager.SetLogFileName(Path.Combine(Path.GetTempPath(), "DCLogFile.log"));
			DataManager.AllocVirtualMemoryForStartUp();
			DataManager.Instance.Init();
			// the viewer reads images through the program's DataManager
			GUISubject.DataManager.Instance.Init();
			Assert.True(DataContainerClient.CreateAndInitInstance());
			GUISubject.DataManager.Instance.DataContainer = DataContainerClient.Instance();

			DMImageDescription desc = new DMImageDescription();
			DMDimensionDescription x = new DMDimensionDescription();
			x.DimID = EDimIdentifier.eDim_x;
			x.NumberOfElements = 10;
			x.Length = 10e-6;
			x.Unit = "m";
			// X elements are adjacent (increment 1) and each Y step skips a row of 10, so the 100
			// values form a 10 x 10 plane.
			x.MemoryIncrement = new DMMemoryIncrement(1, 0);
			desc.AddDimDescription(x, false);
			DMDimensionDescription y = new DMDimensionDescription();
			y.DimID = EDimIdentifier.eDim_y;
			y.NumberOfElements = 10;
			y.Length = 10e-6;
			y.Unit = "m";
			y.MemoryIncrement = new DMMemoryIncrement(10, 0);
			desc.AddDimDescription(y, false);
			desc.AddChannelDescription(new DMChannelDescription(), false);
			return DMImage.CreateNewImage("ROI image", "", desc);
		}

		/// <summary>
		/// A display of the image, 100 x 100 screen pixels, with a ROI decorator on the given
		/// set registered as the multi-channel viewer registers it.
		/// </summary>
		private static DecoratorROI DecoratedDisplay(DMImage image, ulong setID, ViewerSubjectNode viewer, TestDisplay display)
		{
			// The display subject and the viewer both point at the image before the decorator is
			// built, and Update pushes the values out.
			ViewerDisplaySubjectNode displaySubject = new ViewerDisplaySubjectNode();
			displaySubject.OutputImageID.Set(image.ElementID);
			viewer.CurrentImageID.Set(image.ElementID);
			// Starting in eNone means no tool is active until a test sets one.
			viewer.RoiButtons.CurrentRoiAction.Set(EViewerROIMode.eNone);
			SubjectManager.Update();

			display.Size = new Size(100, 100);
			DecoratorROI decorator = new DecoratorROI(display, viewer, displaySubject, 0, setID);
			display.EventProxy.RegisterDecoratorWithEventSet(decorator, EDecoratorEventSet.eMouse | EDecoratorEventSet.eKeyboard | EDecoratorEventSet.ePainting);
			// The visible and virtual rectangles match the 100 x 100 display, so there is no
			// scroll or zoom offset.
			display.VisibleRectangle = new Rectangle(0, 0, 100, 100);
			display.VirtualRectangle = new Rectangle(0, 0, 100, 100);
			return decorator;
		}

		/// <summary>
		/// The ROI buttons with their "Clear ROIs" button at hand.
		/// </summary>
		private class TestButtons : ViewerButtonsROI
		{
			public TestButtons(ViewerSubjectNode viewer) : base(viewer) { }

			/// <summary>
			/// Exposes the ROI erase button so the test can click it.
			/// </summary>
			public Button ClearROIs { get { return BtnRoiErase; } }
		}

		/// <summary>
		/// Returns null when the menu has no command with that exact text, which the tests use to
		/// check that a command is absent.
		/// </summary>
		private static MenuCommand FindCommand(RALVONOContextMenu menu, string text)
		{
			foreach (MenuCommand command in menu.MenuCommands)
			{
				if (command.Text == text)
					return command;
			}
			return null;
		}

		/// <summary>
		/// Depth-first search of nested controls; the first match by name wins, and null means none
		/// was found.
		/// </summary>
		private static Control FindControl(Control parent, string name)
		{
			foreach (Control child in parent.Controls)
			{
				if (child.Name == name)
					return child;
				Control found = FindControl(child, name);
				if (found != null)
					return found;
			}
			return null;
		}

		[Fact]
		public void RectangleToolOfTheROIButtonsDrawsIntoTheViewersCurrentSetInPixelsAndClearROIsErasesIt()
		{
			UiThread.Run(() =>
			{
				DMImage image = TenByTenImage();
				// The set is registered in the repository, so the decorator and the test see the
				// same object.
				ROISet set = ROIRepository.Instance.CreateROISet(EROIType.Polygon | EROIType.Ellipse, EROIAction.All, EROITransformationType.All, EROISetType.Multiple, false);
				ViewerSubjectNode viewer = new ViewerSubjectNode();
				viewer.CurrentROISetID.Set(set.ID);
				using (Form form = new Form())
				using (TestDisplay display = new TestDisplay())
				{
					// ROI set 0: the decorator follows the viewer's current set, as the viewers create it
					DecoratorROI decorator = DecoratedDisplay(image, 0, viewer, display);
					TestButtons buttons = new TestButtons(viewer);
					form.Controls.Add(buttons);
					form.Controls.Add(display);
					// The form is shown so the buttons and the display exist on screen and react
					// to clicks.
					form.Show();
					try
					{
						Button rectangle = (Button)FindControl(buttons, "BtnRoiRect");
						Assert.NotNull(rectangle);
						rectangle.PerformClick();
						Assert.Equal(EViewerROIMode.eCreateRectangle, viewer.RoiButtons.CurrentRoiAction.Value);

						// 40 x 30 screen pixels from (20, 30) become 4 x 3 image pixels starting
						// at x = 2, as asserted below.
						display.Drag(20, 30, 60, 60);

						ROISet inRepository = ROIRepository.Instance.GetROISet(set.ID);
						Assert.Equal(1, inRepository.Count);
						SingleROI roi = (SingleROI)inRepository[0];
						Assert.Equal(EROIType.eRectangle, roi.ROIType);
						// 10 screen pixels per image pixel
						RectangleF bounds = roi.TransformedBounds.BoundingRect;
						Assert.Equal(4.0, bounds.Width, 3);
						Assert.Equal(3.0, bounds.Height, 3);
						Assert.Equal(2.0, bounds.X, 3);

						// Clear ROIs erases the selected ROIs: after Select all, the whole set
						display.Drag(50, 50, 80, 70);
						((Button)FindControl(buttons, "BtnRoiSelectAll")).PerformClick();
						buttons.ClearROIs.PerformClick();
						Assert.Equal(0, set.Count);
					}
					finally
					{
						decorator.Dispose();
						buttons.Dispose();
					}
				}
			});
		}

		[Fact]
		public void SavedROIFileLoadsBackIntoTheSetInPlaceOfWhatItHeld()
		{
			UiThread.Run(() =>
			{
				DMImage image = TenByTenImage();
				ROISet set = ROIRepository.Instance.CreateROISet(EROIType.Polygon | EROIType.Ellipse, EROIAction.All, EROITransformationType.All, EROISetType.Multiple, false);
				ViewerSubjectNode viewer = new ViewerSubjectNode();
				// A GUID in the name keeps parallel or repeated runs from sharing the file.
				string file = Path.Combine(Path.GetTempPath(), "DecoratorROITests_" + Guid.NewGuid().ToString("N") + ".roi");
				using (TestDisplay display = new TestDisplay())
				{
					DecoratorROI decorator = DecoratedDisplay(image, set.ID, viewer, display);

					// an empty set offers loading but nothing to save
					RALVONOContextMenu menu = display.RightClick(50, 50);
					Assert.NotNull(FindCommand(menu, "Load ROIs"));
					Assert.Null(FindCommand(menu, "Save ROIs"));

					viewer.RoiButtons.CurrentRoiAction.Set(EViewerROIMode.eCreateRectangle);
					SubjectManager.Update();
					display.Drag(20, 30, 60, 60);
					// The bounds are kept so the loaded ROI can be compared against them.
					RectangleF drawn = ((ROI)set[0]).TransformedBounds.BoundingRect;

					menu = display.RightClick(50, 50);
					Assert.NotNull(FindCommand(menu, "Save ROIs"));

					try
					{
						decorator.SaveROIs(file);
						Assert.True(File.Exists(file));

						// a second ROI drawn after saving goes when the file is loaded
						display.Drag(70, 70, 90, 90);
						Assert.Equal(2, set.Count);

						decorator.LoadROIs(file);
						Assert.Equal(1, set.Count);
						SingleROI loaded = (SingleROI)set[0];
						Assert.Equal(EROIType.eRectangle, loaded.ROIType);
						RectangleF back = loaded.TransformedBounds.BoundingRect;
						Assert.Equal(drawn.X, back.X, 3);
						Assert.Equal(drawn.Y, back.Y, 3);
						Assert.Equal(drawn.Width, back.Width, 3);
						Assert.Equal(drawn.Height, back.Height, 3);
					}
					finally
					{
						// The temp file is removed even when an assert fails.
						File.Delete(file);
						decorator.Dispose();
					}
				}
			});
		}
	
		[Fact]
		public void SelectedROICopiedToTheClipboardIsPastedAtTheCentreOfTheImage()
		{
			UiThread.Run(() =>
			{
				DMImage image = TenByTenImage();
				ROISet set = ROIRepository.Instance.CreateROISet(EROIType.Polygon | EROIType.Ellipse, EROIAction.All, EROITransformationType.All, EROISetType.Multiple);
				ViewerSubjectNode viewer = new ViewerSubjectNode();
				using (TestDisplay display = new TestDisplay())
				{
					DecoratorROI decorator = DecoratedDisplay(image, set.ID, viewer, display);
					try
					{
						viewer.RoiButtons.CurrentRoiAction.Set(EViewerROIMode.eCreateRectangle);
						SubjectManager.Update();
						// The drag is 20 x 20 screen pixels from (10, 10), so the ROI's left edge
						// sits at x = 10, where the click below lands.
						display.Drag(10, 10, 30, 30);
						// Plain text on the clipboard means there are no ROIs to paste.
						Clipboard.SetDataObject("no ROIs here");

						// nothing selected, no ROIs on the clipboard: neither copy nor paste
						viewer.RoiButtons.CurrentRoiAction.Set(EViewerROIMode.eEdit);
						SubjectManager.Update();
						// The menu is filled straight from the decorator without a right click, so
						// each check sees only the decorator's own commands.
						RALVONOContextMenu menu = new RALVONOContextMenu();
						decorator.FillContextMenu(menu);
						Assert.Null(FindCommand(menu, "Copy Selected ROIs"));
						Assert.Null(FindCommand(menu, "Paste Selected ROIs"));

						// the edit tool selects the ROI under the mouse (its left edge)
						display.Paint(10, 20);
						display.Mouse("down", 10, 20);
						display.Mouse("up", 10, 20);
						Assert.True(((ROI)set[0]).Selected);

						menu = new RALVONOContextMenu();
						decorator.FillContextMenu(menu);
						// Each command is looked up in a freshly filled menu, because the offered
						// commands depend on the current selection and clipboard.
						FindCommand(menu, "Copy Selected ROIs").PerformClick();

						menu = new RALVONOContextMenu();
						decorator.FillContextMenu(menu);
						FindCommand(menu, "Paste Selected ROIs").PerformClick();

						Assert.Equal(2, set.Count);
						RectangleF copied = ((ROI)set[0]).TransformedBounds.BoundingRect;
						RectangleF pasted = ((ROI)set[1]).TransformedBounds.BoundingRect;
						Assert.Equal(copied.Width, pasted.Width, 12);
						Assert.Equal(copied.Height, pasted.Height, 12);
						// the world area of the 10 µm image runs from -5 µm over 10 pixel widths of 10/9 µm
						double centre = -5e-6 + 10e-6 * 10 / 9 / 2;
						Assert.Equal(centre, pasted.X + pasted.Width / 2, 9);
						Assert.Equal(centre, pasted.Y + pasted.Height / 2, 9);
						// The paste is centred on the image and does not land on the copied ROI's
						// position.
						Assert.NotEqual(copied.X, pasted.X, 9);
					}
					finally
					{
						decorator.Dispose();
					}
				}
			});
		}

		[Fact]
		public void PolygonToolIgnoresADoubleClickBeforeAnyPointAndThenClosesTheClickedPolygon()
		{
			UiThread.Run(() =>
			{
				DMImage image = TenByTenImage();
				ROISet set = ROIRepository.Instance.CreateROISet(EROIType.Polygon | EROIType.Ellipse, EROIAction.All, EROITransformationType.All, EROISetType.Multiple, false);
				ViewerSubjectNode viewer = new ViewerSubjectNode();
				using (TestDisplay display = new TestDisplay())
				{
					DecoratorROI decorator = DecoratedDisplay(image, set.ID, viewer, display);
					try
					{
						// The polygon tool is active before any event is raised.
						viewer.RoiButtons.CurrentRoiAction.Set(EViewerROIMode.eCreatePolygon);
						SubjectManager.Update();

						// a double click before the first point
						display.DoubleClick();
						Assert.Equal(0, set.Count);

						// Three clicks give the points (20,20), (60,20) and (40,60): 40 screen
						// pixels across and 40 down, which is the 4 x 4 pixel bounds asserted
						// below.
						display.Mouse("down", 20, 20);
						display.Mouse("up", 20, 20);
						display.Mouse("down", 60, 20);
						display.Mouse("up", 60, 20);
						display.Mouse("down", 40, 60);
						display.Mouse("up", 40, 60);
						// This double click, after points exist, closes the polygon and adds it to
						// the set.
						display.DoubleClick();

						Assert.Equal(1, set.Count);
						RectangleF bounds = ((ROI)set[0]).TransformedBounds.BoundingRect;
						Assert.Equal(4.0, bounds.Width, 3);
						Assert.Equal(4.0, bounds.Height, 3);
					}
					finally
					{
						decorator.Dispose();
					}
				}
			});
		}

		[Fact]
		public void ScaleBarDrawnInTheShownViewerPaintsWithItsLengthInTheScaleBarSet()
		{
			UiThread.Run(() =>
			{
				DMImage image = TenByTenImage();
				ROISet set = ROIRepository.Instance.CreateROISet(EROIType.Polygon | EROIType.Ellipse, EROIAction.All, EROITransformationType.All, EROISetType.Multiple, false);
				// The scale-bar set is shared across the program, so it is cleared before and
				// after the test to leave no bar behind.
				ROISet scaleBars = ROIRepository.Instance.GetROISet(ROIRepository.ROISetIDScaleBar);
				scaleBars.Clear();
				ViewerSubjectNode viewer = new ViewerSubjectNode();
				viewer.CurrentROISetID.Set(set.ID);
				// Both the viewer's set and the scale-bar set are listed as shown, so the paint
				// below draws the bar.
				GUISubject.ActiveROISetInfo[] active = new GUISubject.ActiveROISetInfo[2];
				active[0].ROISetID = set.ID;
				active[0].bShow = true;
				active[1].ROISetID = ROIRepository.ROISetIDScaleBar;
				active[1].bShow = true;
				viewer.ActiveROISets.Set(active);
				using (Form form = new Form())
				using (TestDisplay display = new TestDisplay())
				{
					// Set ID 0 makes the decorator follow the viewer's current set, yet the scale
					// bar still lands in the scale-bar set.
					DecoratorROI decorator = DecoratedDisplay(image, 0, viewer, display);
					form.Controls.Add(display);
					form.Show();
					try
					{
						viewer.RoiButtons.CurrentRoiAction.Set(EViewerROIMode.eCreateScaleBar);
						SubjectManager.Update();
						// A horizontal 40-pixel drag; with the factor in the assert below, that is
						// about 4.44 µm.
						display.Drag(20, 50, 60, 50);
						display.Paint(0, 0);

						Assert.Null(display.PaintError);
						Assert.Equal(1, scaleBars.Count);
						// 40 screen pixels of the 100 that show the 10 µm image over 10/9 of its width
						Assert.Equal(40 * 10e-6 * 10 / 9 / 100, ((ROI)scaleBars[0]).TransformedBounds.BoundingRect.Width, 9);
					}
					finally
					{
						scaleBars.Clear();
						decorator.Dispose();
					}
				}
			});
		}
	}
}
