/*
 * Tests the multi-partition viewer, the double viewer and a lone display. Each test runs its body
 * on the shared UI thread through UiThread.Run and resets the data manager. It then builds a tiny
 * image with ImageProcessingFilterTests.MakeImage and sets entries on a subject node.
 * SubjectManager.Update pushes those entries to the viewer controls before the test checks child
 * partitions, drawn pixels or subject values. The subject nodes are reached through static
 * Instance properties and so outlive each test, which is why the finally blocks put view mode,
 * active partition, plugins or scan entries back, update once more and dispose the viewer.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CommonDataStructures.LUTs;
using GUISubject.SubjectNodes;
using HWServerConnection;
using SoftwarePatterns;
using TaldeVel;
using Tests.ImageProcessingTests;
using Viewer;
using Viewer.Commands;
using Xunit;

namespace Tests.ViewerTests
{
	/// <summary>
	/// Every test here changes the same global data manager and subject singletons, so they share
	/// one named collection, whose tests xUnit does not run in parallel.
	/// </summary>
	[Collection("GUISubject data container")]
	public class ViewerMultipleTests
	{
		/// <summary>
		/// Returns the image it was given, so a caller can wrap MakeImage directly.
		/// </summary>
		private static DMImage PutImageIntoAnExperiment(DMImage image)
		{
			// The experiment manager is initialised before an experiment is created; the assert
			// fails the test if the image cannot be attached.
			CommonDataStructures.ExperimentManager.Init();
			DMExperiment experiment = DMExperiment.CreateNewExperiment("Viewer experiment");
			Assert.True(experiment.AddChild(image));
			return image;
		}

		/// <summary>
		/// The picture a display draws, at one screen pixel per image pixel.
		/// </summary>
		private static Bitmap Render(ViewerDisplay display)
		{
			// The display's size and both rectangles are set to the natural size at the origin, so
			// nothing is scaled or scrolled and bitmap pixel (x, 0) is image pixel x.
			Size size = display.NaturalSize;
			display.Size = size;
			display.VirtualRectangle = new Rectangle(Point.Empty, size);
			display.VisibleRectangle = new Rectangle(Point.Empty, size);
			return display.Snapshot();
		}

		[Fact]
		public void MaxProjectionOfTheChannelButtonsShowsThePixelMaximumInEveryChannelPartition()
		{
			UiThread.Run(() =>
			{
				GUISubject.DataManager.Instance.Init();
				// The data container's temp directory is pointed at the system temp path.
				GUISubject.DataManager.Instance.DataContainer.SetTempDirPath(Path.GetTempPath());
				// 2x1, two channels, three planes
				DMImage image = PutImageIntoAnExperiment(ImageProcessingFilterTests.MakeImage(2, 1, 3, 2, new byte[] {
					1, 9, 3, 0,
					5, 2, 8, 4,
					4, 7, 6, 2 }));

				MultipleViewerSubjectNode subject = MultipleViewerSubjectNode.Instance;
				subject.Overlay.Set(false);
				// Both channels are requested; with overlay off, the channel view then shows one
				// partition for each channel, as the count below checks.
				subject.ActiveChannels.Set((uint)3);
				ViewerControlMultiple viewer = new ViewerControlMultiple();
				try
				{
					viewer.Size = new Size(400, 200);
					subject.InputElementID.Set(image.ElementID);
					// The entries set above reach the viewer and CurrentImageID only after this
					// update.
					SubjectManager.Update();
					Assert.Equal(image.ElementID, subject.CurrentImageID.Value);

					// Do reports success; the projection reaches the partitions only after the
					// following update.
					Assert.True(new CommandViewerMaxProjection(subject).Do());
					SubjectManager.Update();

					// one partition per channel, each drawing the projection
					Assert.Equal(2, viewer.Controls.Count);
					ViewerDisplay first = (ViewerDisplay)((ViewerPartition)viewer.Controls[0]).ChildControl;
					ViewerDisplay second = (ViewerDisplay)((ViewerPartition)viewer.Controls[1]).ChildControl;
					// The projection is a new image: the subject's input now names it, and it is
					// no longer the original element.
					Assert.Equal(subject.InputElementID.Value, ((DMImage)first.OutputImage).ElementID);
					Assert.NotEqual(image.ElementID, subject.InputElementID.Value);

					// the channels have no LUT of their own, so they draw through the gray LUT
					RGBColor[] gray = LUTRepository.Instance.GetLUT("Gray").GetRGBArray(8);
					// Each row of four input bytes is one plane: channel 1's two pixels, then
					// channel 2's. The maxima are max(1,5,4)=5 and max(9,2,7)=9 for channel 1, and
					// max(3,8,6)=8 and max(0,4,2)=4 for channel 2.
					Bitmap channel1 = Render(first);
					Bitmap channel2 = Render(second);
					Assert.Equal(gray[5].G, channel1.GetPixel(0, 0).G);
					Assert.Equal(gray[9].G, channel1.GetPixel(1, 0).G);
					Assert.Equal(gray[8].G, channel2.GetPixel(0, 0).G);
					Assert.Equal(gray[4].G, channel2.GetPixel(1, 0).G);

					// The projection is undone so that the shared subject does not keep the
					// projected image as its input.
					Assert.True(new CommandViewerUndoMaxProjection(subject).Do());
					SubjectManager.Update();
				}
				finally
				{
					// Disposed in finally, so a failed assert does not leave a live viewer
					// attached to the shared subject.
					viewer.Dispose();
				}
			});
		}

		[Fact]
		public void SingleViewShowsTheNewlyActivePartitionAfterAResize()
		{
			UiThread.Run(() =>
			{
				GUISubject.DataManager.Instance.Init();
				GUISubject.DataManager.Instance.DataContainer.SetTempDirPath(Path.GetTempPath());
				// 2x1, two channels
				DMImage image = PutImageIntoAnExperiment(ImageProcessingFilterTests.MakeImage(2, 1, 1, 2, new byte[] { 1, 9, 5, 2 }));

				MultipleViewerSubjectNode subject = MultipleViewerSubjectNode.Instance;
				subject.Overlay.Set(false);
				subject.ActiveChannels.Set((uint)3);
				subject.ViewMode.Set(GUISubject.Enums.EViewMode.eChannel);
				subject.ActivePartitionIndex.Set(0);
				ViewerControlMultiple viewer = new ViewerControlMultiple();
				try
				{
					viewer.Size = new Size(400, 200);
					subject.InputElementID.Set(image.ElementID);
					SubjectManager.Update();
					Assert.Equal(2, viewer.Controls.Count);
					// The second partition is kept now, while the channel view still shows it, so
					// that later checks can test that the very same control is reused.
					ViewerPartition second = (ViewerPartition)viewer.Controls[1];

					// the first channel alone, then the second channel becomes the active one
					subject.ViewMode.Set(GUISubject.Enums.EViewMode.eSingle);
					SubjectManager.Update();
					// In single view only one partition stays in the viewer, at first the active
					// partition 0.
					Assert.Equal(1, viewer.Controls.Count);
					subject.ActivePartitionIndex.Set(1);
					SubjectManager.Update();

					// The resize lays the viewer out again. The only child must then be the
					// partition that became active, sized to the whole client area.
					viewer.Size = new Size(300, 200);
					Assert.Equal(1, viewer.Controls.Count);
					Assert.Same(second, viewer.Controls[0]);
					Assert.Equal(viewer.ClientRectangle.Size, second.Size);
				}
				finally
				{
					// Channel view and partition 0 are restored for the tests that follow.
					subject.ViewMode.Set(GUISubject.Enums.EViewMode.eChannel);
					subject.ActivePartitionIndex.Set(0);
					SubjectManager.Update();
					viewer.Dispose();
				}
			});
		}

		[Fact]
		public void ClickOnAPluginPartitionFocusesThatPartitionBehindAnInactivePlugin()
		{
			UiThread.Run(() =>
			{
				GUISubject.DataManager.Instance.Init();
				GUISubject.DataManager.Instance.DataContainer.SetTempDirPath(Path.GetTempPath());
				// 2x1, two channels
				DMImage image = PutImageIntoAnExperiment(ImageProcessingFilterTests.MakeImage(2, 1, 1, 2, new byte[] { 10, 40, 20, 10 }));

				MultipleViewerSubjectNode subject = MultipleViewerSubjectNode.Instance;
				subject.Overlay.Set(false);
				subject.ActiveChannels.Set((uint)3);
				subject.ViewMode.Set(GUISubject.Enums.EViewMode.eChannel);
				subject.ActivePartitionIndex.Set(0);
				// The first plugin is inactive and the second active, so only the Ratio plugin
				// gets a partition.
				subject.FilterPlugins.Set(new ImageProcessing.FilterPlugin[] {
					new ImageProcessing.FilterPlugin(new ImageProcessing.RatioFilter(), false, "Off"),
					new ImageProcessing.FilterPlugin(new ImageProcessing.RatioFilter(), true, "Ratio") });
				ViewerControlMultiple viewer = new ViewerControlMultiple();
				try
				{
					viewer.Size = new Size(600, 200);
					subject.InputElementID.Set(image.ElementID);
					SubjectManager.Update();
					// two channels and the active plugin
					Assert.Equal(3, viewer.Controls.Count);

					// Index 2 is the Ratio plugin's partition, after the two channel partitions.
					Control ratio = viewer.Controls[2];
					// The protected Control.OnClick is invoked by reflection to raise Click
					// without mouse input.
					typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ratio, new object[] { EventArgs.Empty });
					// The index counts shown partitions, so the click gives 2 even though the
					// inactive plugin precedes Ratio in the plugin list.
					Assert.Equal(2, subject.ActivePartitionIndex.Value);
				}
				finally
				{
					subject.FilterPlugins.Set(new ImageProcessing.FilterPlugin[0]);
					subject.ActivePartitionIndex.Set(0);
					SubjectManager.Update();
					viewer.Dispose();
				}
			});
		}

		[Fact]
		public void LiveScanFrameNumberSetsThePositionOfEachDimensionAboveThePlane()
		{
			UiThread.Run(() =>
			{
				GUISubject.DataManager.Instance.Init();
				GUISubject.DataManager.Instance.DataContainer.SetTempDirPath(Path.GetTempPath());
				// 1x1, three z planes at four time points
				DMImageDescription desc = ImageProcessingFilterTests.MakeImage(1, 1, 3, 1, new byte[3]).GetImageDescription();
				DMDimensionDescription t = new DMDimensionDescription();
				t.DimID = EDimIdentifier.eDim_t;
				t.NumberOfElements = 4;
				t.MemoryIncrement = new DMMemoryIncrement(3, 0);
				desc.AddDimDescription(t, true);
				// The time dimension is added on top of the three z planes, giving 12 frames.
				DMImage image = PutImageIntoAnExperiment(DMImage.CreateNewImage("scan", "", desc));

				ServerStateNode_ScanUpdate scan = ServerStateNode_Root.Instance.Acquire.ScanUpdate;
				// The scan flag makes this viewer follow the scan update entries set below.
				ViewerControlDouble viewer = new ViewerControlDouble(EProcessViewerFlags.eScanEnabled);
				try
				{
					// the viewer already shows frame 7 of the image when the scan reports it
					DoubleViewerSubjectNode.Instance.InputElementID.Set(image.ElementID);
					SubjectManager.Update();
					// The viewer is already on frame 7 before the scan reports that frame.
					DoubleViewerSubjectNode.Instance.CurrentImageFrameIndex.Set(7);
					SubjectManager.Update();
					((ITSubjectEntry<uint>)scan.CurrentDCImageID).Set((uint)image.ElementID);
					((ITSubjectEntry<uint>)scan.CurrentFrameNr).Set((uint)7);
					// Frame 7 with three planes per time point gives 7 / 3 = 2 remainder 1, that
					// is, z position 1 and t position 2.
					SubjectManager.Update();
					// frame 7 is z plane 1 of time point 2, and the viewer stays on it
					Assert.Equal(new int[] { 1, 2 }, DoubleViewerSubjectNode.Instance.CurrentDimPositions.Value);
					Assert.Equal(7, DoubleViewerSubjectNode.Instance.CurrentImageFrameIndex.Value);
				}
				finally
				{
					((ITSubjectEntry<uint>)scan.CurrentDCImageID).Set((uint)0);
					((ITSubjectEntry<uint>)scan.CurrentFrameNr).Set((uint)0);
					SubjectManager.Update();
					// The scan entries are zeroed first so that the shared server state reports no
					// image afterwards.
					viewer.Dispose();
				}
			});
		}

		/// <summary>
		/// The LUT slider's range stretches the LUT over [RangeBegin, RangeEnd]: values below the
		/// begin draw black, the range runs over the whole ramp, values above the end draw at full
		/// intensity.
		/// </summary>
		[Fact]
		public void LUTRangeOfTheImageStretchesTheDrawnIntensities()
		{
			UiThread.Run(() =>
			{
				GUISubject.DataManager.Instance.Init();
				GUISubject.DataManager.Instance.DataContainer.SetTempDirPath(Path.GetTempPath());
				DMImage image = ImageProcessingFilterTests.MakeImage(4, 1, 1, 1, new byte[] { 20, 51, 102, 153 });

				ViewerDisplay display = new ViewerDisplay();
				try
				{
					// Bit 0 selects the image's single channel.
					display.ChannelBitMask = 1;
					display.InputImage = image;
					Assert.Equal(new Size(4, 1), display.NaturalSize);
					RGBColor[] gray = LUTRepository.Instance.GetLUT("Gray").GetRGBArray(8);
					Bitmap plain = Render(display);
					// With no range set, the value 51 draws as gray entry 51.
					Assert.Equal(gray[51].G, plain.GetPixel(1, 0).G);

					// The first LUT setting of this image is changed in place in the repository.
					LUTSetting setting = LUTRepository.Instance.GetLUTSettings(image.ElementID)[0];
					setting.RangeBegin = 0.2;
					setting.RangeEnd = 0.4;
					// FrameIndex is assigned again before the second render; the asserts below
					// expect the new range to be in use.
					display.FrameIndex = 0;
					Bitmap stretched = Render(display);
					// The range 0.2 to 0.4 of 255 spans 51 to 102: 20 lies below it and draws
					// black, 51 sits at its start near black, 102 sits at its end near full, and
					// 153 lies above it and draws at full intensity.
					Assert.Equal(0, stretched.GetPixel(0, 0).G);
					Assert.InRange(stretched.GetPixel(1, 0).G, 0, 5);
					Assert.InRange(stretched.GetPixel(2, 0).G, 240, 255);
					Assert.Equal(gray[255].G, stretched.GetPixel(3, 0).G);
				}
				finally
				{
					display.Dispose();
				}
			});
		}
	}
}
