/*
 * Runs viewer commands against subject entries. The ROI set commands edit the shared active list
 * of the multiple viewer. Adding a set again moves it to the front, and removing one drops it. The
 * max projection command swaps the viewer's input for a projection image, keeps the old ID for
 * undo, and resets the frame index. The undo restores both.
 */
using System.IO;
using GUISubject.SubjectNodes;
using SoftwarePatterns;
using TaldeVel;
using Tests.ImageProcessingTests;
using Viewer.Commands;
using Xunit;

namespace Tests.ViewerTests
{
	[Collection("GUISubject data container")]
	public class ViewerCommandTests
	{
		[Fact]
		public void ROISetCommandsKeepTheSharedActiveListThatTheLogicReads()
		{
			UiThread.Run(() =>
			{
				MultipleViewerSubjectNode viewer = MultipleViewerSubjectNode.Instance;
				// The active list starts empty, so the order checked below comes only from these
				// commands.
				viewer.ActiveROISets.Set(new GUISubject.ActiveROISetInfo[0]);
				SubjectManager.Update();

				Command_AddROISet add = new Command_AddROISet();
				add.ROISetID = 11;
				Assert.True(add.Do());
				add = new Command_AddROISet();
				add.ROISetID = 22;
				add.bShow = false;
				Assert.True(add.Do());
				// a set added again moves to the front instead of being listed twice
				add = new Command_AddROISet();
				add.ROISetID = 11;
				// Set 11 is listed but not first, so the command is still needed; after Do it is
				// first, so it is not.
				Assert.True(add.IsCommandNeeded());
				Assert.True(add.Do());
				Assert.False(add.IsCommandNeeded());

				GUISubject.ActiveROISetInfo[] sets = viewer.ActiveROISets.Value;
				Assert.Equal(2, sets.Length);
				Assert.Equal(11UL, sets[0].ROISetID);
				Assert.Equal(22UL, sets[1].ROISetID);
				// Moving set 11 to the front leaves set 22's hidden flag unchanged.
				Assert.False(sets[1].bShow);

				Command_RemoveROISet remove = new Command_RemoveROISet();
				remove.ROISetID = 11;
				Assert.True(remove.Do());
				sets = viewer.ActiveROISets.Value;
				Assert.Single(sets);
				Assert.Equal(22UL, sets[0].ROISetID);
			});
		}

		[Fact]
		public void MaxProjectionCommandShowsTheProjectionAndUndoGoesBack()
		{
			UiThread.Run(() =>
			{
				GUISubject.DataManager.Instance.Init();
				GUISubject.DataManager.Instance.DataContainer.SetTempDirPath(Path.GetTempPath());
				// The six values are read as three frames of two pixels: (1, 9), (7, 2) and (4,
				// 5). The per-pixel maxima are therefore 7 and 9.
				DMImage image = ImageProcessingFilterTests.MakeImage(2, 1, 3, 1, new byte[] { 1, 9, 7, 2, 4, 5 });

				ViewerSubjectNode viewer = new ViewerSubjectNode("ViewerCommandTests");
				viewer.InputElementID.Set(image.ElementID);
				viewer.CurrentImageID.Set(image.ElementID);
				// Frame 2 is chosen so the test can see the index reset to 0 and then restored by
				// the undo.
				viewer.CurrentImageFrameIndex.Set(2);
				SubjectManager.Update();

				Assert.True(new CommandViewerMaxProjection(viewer).Do());
				int projectionID = viewer.InputElementID.Value;
				Assert.NotEqual(image.ElementID, projectionID);
				// The previous input ID is what the undo command goes back to.
				Assert.Equal(image.ElementID, viewer.PreviousInputElementID.Value);
				Assert.Equal(0, viewer.CurrentImageFrameIndex.Value);

				DMImage projection = GUISubject.DataManager.RetrieveImage(projectionID);
				// The projection folds the frame dimension away, leaving two dimensions.
				Assert.Equal(2, projection.GetImageDescription().NumberOfDimensions);
				Assert.Equal(7, ImageProcessingFilterTests.Read(projection, 0, 0, 0));
				Assert.Equal(9, ImageProcessingFilterTests.Read(projection, 0, 1, 0));

				Assert.True(new CommandViewerUndoMaxProjection(viewer).Do());
				Assert.Equal(image.ElementID, viewer.InputElementID.Value);
				Assert.Equal(2, viewer.CurrentImageFrameIndex.Value);
			});
		}
	}
}
