/*
 * Tests the repository's ROI sets against the data manager. A set is stored in an image attachment
 * and read back, indices are assigned when ROIs backed by data-container elements join a set, and
 * a set is synced both ways with a data-container ROI set. Each test runs on the UI thread and
 * starts with the same DataManager setup of log file, start-up memory and Init. GrayImage builds
 * the one-channel description the image test uses.
 */
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using CommonDataStructures.Attachments;
using CommonDataStructures.ROIs;
using CommonlLifeToolStuctures;
using TaldeVel;
using Xunit;

namespace Tests.CommonDataStructuresTests
{
	public class ROIRepositoryTests
	{
		/// <summary>
		/// x has 8 elements one memory step apart and y has 4 elements eight steps apart, so each
		/// row of 8 pixels directly follows the one before it.
		/// </summary>
		private static DMImageDescription GrayImage()
		{
			DMImageDescription desc = new DMImageDescription();
			DMDimensionDescription x = new DMDimensionDescription();
			x.DimID = EDimIdentifier.eDim_x;
			x.NumberOfElements = 8;
			x.Length = 8.0;
			x.MemoryIncrement = new DMMemoryIncrement(1, 0);
			desc.AddDimDescription(x, false);
			DMDimensionDescription y = new DMDimensionDescription();
			y.DimID = EDimIdentifier.eDim_y;
			y.NumberOfElements = 4;
			y.Length = 4.0;
			y.MemoryIncrement = new DMMemoryIncrement(8, 0);
			desc.AddDimDescription(y, false);
			desc.AddChannelDescription(new DMChannelDescription(), false);
			return desc;
		}

		[Fact]
		public void SingleROIOfASetComesBackOutOfAnImageAsAnAttachment()
		{
			UiThread.Run(() =>
			{
				DataManager.SetLogFileName(Path.Combine(Path.GetTempPath(), "DCLogFile.log"));
				DataManager.AllocVirtualMemoryForStartUp();
				DataManager.Instance.Init();

				// CreateROISet registers the set, so GetROISet with its ID returns the very same
				// object.
				ROISet set = ROIRepository.Instance.CreateROISet(EROIType.Polygon, EROIAction.All, EROITransformationType.None, EROISetType.Single);
				Assert.Same(set, ROIRepository.Instance.GetROISet(set.ID));

				SingleROI roi = new SingleROI(EROIType.Polygon, EROIAction.All, EROITransformationType.None);
				roi.Vertices = new PointF[] { new PointF(1, 1), new PointF(5, 1), new PointF(5, 3) };
				set.Add(roi);
				// a single-ROI set takes no second ROI
				set.Add(new SingleROI(EROIType.Polygon, EROIAction.All, EROITransformationType.None));
				Assert.Single(set);
				// Setting three vertices directly leaves the polygon reported as closed.
				Assert.True(roi.IsClosed);

				DMImage image = DMImage.CreateNewImage("ROI image", "", GrayImage());
				AnnotationsAttachment attachment = new AnnotationsAttachment();
				// The annotation list is a copy of the set's members, fetched again through the
				// repository by ID.
				attachment.AnnotationArray = new ArrayList(ROIRepository.Instance.GetROISet(set.ID));
				Assert.True(image.SetAttachment(attachment, true));

				AnnotationsAttachment back = new AnnotationsAttachment();
				// its result is not looked at by the callers; the list tells
				DataManager.RetrieveImage(image.ElementID).GetAttachment(back);
				Assert.Single(back.AnnotationArray);
				SingleROI loaded = (SingleROI)back.AnnotationArray[0];
				Assert.Equal(roi.Name, loaded.Name);
				Assert.Equal(EROIType.Polygon, loaded.ROIType);
				Assert.Equal(roi.ROIColor.ToArgb(), loaded.ROIColor.ToArgb());
				// Vertices (1,1), (5,1) and (5,3) span x 1..5 and y 1..3, so the bounds start at
				// (1,1) with width 4 and height 2.
				Assert.Equal(new RectangleF(1, 1, 4, 2), loaded.TransformedBounds.BoundingRect);
				Assert.Equal(roi.TransformedVertices, loaded.TransformedVertices);
			});
		}

		[Fact]
		public void DataContainerROIsTakeAFreedIndexOnlyOnce()
		{
			UiThread.Run(() =>
			{
				DataManager.SetLogFileName(Path.Combine(Path.GetTempPath(), "DCLogFile.log"));
				DataManager.AllocVirtualMemoryForStartUp();
				DataManager.Instance.Init();

				ROISet set = ROIRepository.Instance.CreateROISet(EROIType.Polygon, EROIAction.All, EROITransformationType.None, EROISetType.Multiple);
				set.Add(new SingleROI(EROIType.Polygon, EROIAction.All, EROITransformationType.None));
				set.Add(new SingleROI(EROIType.Polygon, EROIAction.All, EROITransformationType.None));
				// The first of two ROIs is removed, then two ROIs backed by data-container
				// elements are added. The three left must hold exactly the indices 1, 2 and 3, so
				// the freed index is reused only once and no index repeats.
				set.RemoveAt(0);
				for (int i = 0; i < 2; i++)
				{
					SingleROI saved = new SingleROI(EROIType.Polygon, EROIAction.All, EROITransformationType.None);
					saved.DataManagerROI = DMROISingle.CreateNewROISingle("Saved " + i, new DMROISingleDescription());
					set.Add(saved);
				}

				Assert.Equal(new int[] { 1, 2, 3 }, new int[] { ((ROI)set[0]).index, ((ROI)set[1]).index, ((ROI)set[2]).index }.OrderBy(n => n));
			});
		}

		[Fact]
		public void ROISetIsPushedIntoAnEmptyDataContainerSetAndRebuiltFromAFilledOne()
		{
			UiThread.Run(() =>
			{
				DataManager.SetLogFileName(Path.Combine(Path.GetTempPath(), "DCLogFile.log"));
				DataManager.AllocVirtualMemoryForStartUp();
				DataManager.Instance.Init();

				ROISet set = ROIRepository.Instance.CreateROISet(EROIType.Polygon, EROIAction.All, EROITransformationType.None, EROISetType.Multiple);
				SingleROI roi = new SingleROI(EROIType.Polygon, EROIAction.All, EROITransformationType.None);
				roi.Vertices = new PointF[] { new PointF(0, 0), new PointF(6, 0), new PointF(6, 2) };
				set.Add(roi);
				// the set gives its members their colours
				int colour = roi.ROIColor.ToArgb();

				DMROISet dmSet = DMROISet.CreateNewROISet("Sync set", new DMROISetDescription(true));
				// With an empty data-container set, constructing the manager copies the ROI set
				// into it. The result is one child whose stored colour equals the set-assigned
				// ARGB value cast to uint.
				using (new ROIToDataContainerManager(set, dmSet))
				{
					Assert.Equal(1, dmSet.GetNumberOfChildren());
					DMROISingle dmRoi = (DMROISingle)dmSet.GetChildren()[0];
					Assert.Equal((uint)colour, dmRoi.ROISingleDescription.Color);
				}

				ROISet other = ROIRepository.Instance.CreateROISet(EROIType.Polygon, EROIAction.All, EROITransformationType.None, EROISetType.Multiple);
				other.Add(new SingleROI(EROIType.Polygon, EROIAction.All, EROITransformationType.None));
				// The second manager gets the now filled container set, re-read by its ID. The
				// other set's own ROI gives way to a single one rebuilt from the child, with the
				// original colour and bounds 0,0,6,2.
				using (new ROIToDataContainerManager(other, (DMROISet)DataManager.GetElement(dmSet.ElementID)))
				{
					Assert.Single(other);
					SingleROI rebuilt = (SingleROI)other[0];
					Assert.Equal(colour, rebuilt.ROIColor.ToArgb());
					Assert.Equal(new RectangleF(0, 0, 6, 2), rebuilt.TransformedBounds.BoundingRect);
				}
			});
		}
	}
}
