using System.IO;
using GUISubject.SubjectNodes;
using SoftwarePatterns;
using TaldeVel;
using Tests.ImageProcessingTests;
using Viewer.Commands;
using Xunit;

namespace Tests.ViewerTests
{
	public class ViewerCommandTests
	{
		[Fact]
		public void MaxProjectionCommandShowsTheProjectionAndUndoGoesBack()
		{
			UiThread.Run(() =>
			{
				GUISubject.DataManager.Instance.Init();
				GUISubject.DataManager.Instance.DataContainer.SetTempDirPath(Path.GetTempPath());
				DMImage image = ImageProcessingFilterTests.MakeImage(2, 1, 3, 1, new byte[] { 1, 9, 7, 2, 4, 5 });

				ViewerSubjectNode viewer = new ViewerSubjectNode("ViewerCommandTests");
				viewer.InputElementID.Set(image.ElementID);
				viewer.CurrentImageID.Set(image.ElementID);
				viewer.CurrentImageFrameIndex.Set(2);
				SubjectManager.Update();

				Assert.True(new CommandViewerMaxProjection(viewer).Do());
				int projectionID = viewer.InputElementID.Value;
				Assert.NotEqual(image.ElementID, projectionID);
				Assert.Equal(image.ElementID, viewer.PreviousInputElementID.Value);
				Assert.Equal(0, viewer.CurrentImageFrameIndex.Value);

				DMImage projection = GUISubject.DataManager.RetrieveImage(projectionID);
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
