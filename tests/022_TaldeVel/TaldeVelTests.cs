/*
 * Exercises the data container through the same start-up path the program uses. Each test first
 * calls Start, which prepares the static DataManager and its singleton before any element exists.
 * Elements are made with static factory methods, linked with AddChild and then fetched again by
 * ElementID through DataManager, so every check goes through the shared store rather than the
 * local objects. All tests use that one store. The last test logs off, disposes and re-initialises
 * it to show that elements outlive the client.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml;
using CommonlLifeToolStuctures;
using TaldeVel;
using Xunit;

namespace Tests.TaldeVelTests
{
	/// <summary>
	/// The data container as the program starts it: through its own DataManager.
	/// </summary>
	public class DataContainerTests
	{
		/// <summary>
		/// Builds a single-channel gray description in which x steps one element per pixel and y
		/// steps width elements per row, so pixel (x, y) sits at offset y * width + x. For 4 by 3
		/// that gives 12 elements, offsets 0 to 11; the lengths 10 and 5 are the physical extents
		/// of the two dimensions.
		/// </summary>
		private static DMImageDescription GrayImage(ulong width, ulong height)
		{
			DMImageDescription desc = new DMImageDescription();
			DMDimensionDescription x = new DMDimensionDescription();
			x.DimID = EDimIdentifier.eDim_x;
			x.NumberOfElements = width;
			x.Length = 10.0;
			x.MemoryIncrement = new DMMemoryIncrement(1, 0);
			desc.AddDimDescription(x, false);
			DMDimensionDescription y = new DMDimensionDescription();
			y.DimID = EDimIdentifier.eDim_y;
			y.NumberOfElements = height;
			y.Length = 5.0;
			y.MemoryIncrement = new DMMemoryIncrement(width, 0);
			desc.AddDimDescription(y, false);
			DMChannelDescription channel = new DMChannelDescription();
			channel.ChannelTag = EChannelTag.eChan_G;
			desc.AddChannelDescription(channel, false);
			return desc;
		}

		/// <summary>
		/// Must run before any element is created. The log file name and the start-up memory are
		/// set on the static DataManager before Instance.Init, and the temp directory is set on the
		/// container only after Init has made it available; the disk space check then confirms that
		/// the temp path can be used.
		/// </summary>
		private static void Start()
		{
			DataManager.SetLogFileName(Path.Combine(Path.GetTempPath(), "DCLogFile.log"));
			DataManager.AllocVirtualMemoryForStartUp();
			DataManager.Instance.Init();
			DataManager.Instance.DataContainer.SetTempDirPath(Path.GetTempPath());
			Assert.True(DataManager.Instance.DataContainer.GetFreeDiskSpace() > 0);
		}

		[Fact]
		public void ExperimentWithImageIsFoundByIDInTheExperimentList()
		{
			Start();
			DMExperiment exp = DMExperiment.CreateNewExperiment("Exp A");
			DMImage image = DMImage.CreateNewImage("Image A", "a comment", GrayImage(4, 3));
			Assert.True(exp.AddChild(image));

			DMImage found = DataManager.RetrieveImage(image.ElementID);
			Assert.Equal("Image A", found.Name);
			Assert.Equal("a comment", found.Comment);
			Assert.Same(typeof(DMExperiment), found.GetParentElement().GetType());
			Assert.Equal(exp.ElementID, DMExperiment.GetParentExperiment(found).ElementID);
			Assert.Equal(EChannelTag.eChan_G, found.GetImageDescription().GetChannelDescription(0).ChannelTag);

			// Element 1 is read as the list that holds top-level experiments; the new experiment's
			// entry must show its name and a memory size of 12, the same count as the 4 by 3
			// image's pixels.
			DMObject list = DataManager.GetElement(1);
			bool listed = false;
			// Every child's match is ORed into listed, so one matching entry among any number of
			// others is enough to pass.
			foreach (DMObjectChildInfo info in list.GetChildrenInfo())
				listed |= info.ElementID == exp.ElementID && info.Name == "Exp A" && info.MemorySize == 12;
			Assert.True(listed);
			// an experiment cannot become a child of its own image
			Assert.False(found.AddChild(exp));
		}

		[Fact]
		public unsafe void PixelsWrittenThroughMemoryAccessAreReadBackByElementID()
		{
			Start();
			DMImage image = DMImage.CreateNewImage("Pixels", "", GrayImage(4, 3));
			using (MemoryAccess mem = image.GetMemory(true))
			{
				// Writes 0, 10, 20 up to 110 into the 12 pixels, so the value at (x, y) is (y * 4
				// + x) * 10.
				byte* p = (byte*)mem.GetMemoryPtr();
				for (int i = 0; i < 12; i++)
					p[i] = (byte)(i * 10);
			}
			// The 2 by 2 region at (1, 1) keeps the parent's row step of 4, so its second row
			// starts at p[4]: (1, 1) is offset 5 and holds 50, (2, 1) is offset 6 and holds 60,
			// and (1, 2) is offset 9 and holds 90.
			DMImage again = DataManager.GetElement(image.ElementID) as DMImage;
			SubImage region = again.GetRegion(new System.Drawing.Rectangle(1, 1, 2, 2));
			using (MemoryAccess mem = region.GetMemory(false))
			{
				byte* p = (byte*)mem.GetMemoryPtr();
				// (1,1) and (2,1), then the next row (1,2)
				Assert.Equal(50, p[0]);
				Assert.Equal(60, p[1]);
				Assert.Equal(90, p[4]);
			}
		}

		[Fact]
		public void ChangedElementIsReportedToTheUpdateCallback()
		{
			Start();
			DataContainerClient dc = DataManager.Instance.DataContainer;
			DMExperiment exp = DMExperiment.CreateNewExperiment("Notified");
			// Drains changes left over from creating the experiment, so the later loop sees only
			// what the rename reports; the loop ends once GetNextChangedElement returns zero or
			// less.
			while (dc.GetNextChangedElement() > 0) { }
			ManualResetEvent called = new ManualResetEvent(false);
			// The callback only sets the event, so the test thread can wait for it with a timeout
			// without depending on the thread the callback runs on.
			dc.SetClientUpdateCallback(() => called.Set());
			try
			{
				exp.Name = "Renamed";
				// Fails if the rename has not reached the callback within five seconds.
				Assert.True(called.WaitOne(5000));
				List<int> changed = new List<int>();
				int id;
				while ((id = dc.GetNextChangedElement()) > 0)
					changed.Add(id);
				Assert.Contains(exp.ElementID, changed);
				Assert.True(exp.GetChangeFlagRecursive());
				exp.ResetChangeFlagRecursive();
				Assert.False(exp.GetChangeFlagRecursive());
			}
			finally
			{
				// Cleared in finally so that later changes on the shared container no longer
				// signal this test's event, even when an assertion above fails.
				dc.SetClientUpdateCallback(null);
			}
		}

		[Fact]
		public void NewEventListNameSkipsTheNamesOfExistingChildren()
		{
			Start();
			DMExperiment exp = DMExperiment.CreateNewExperiment("Names");
			exp.AddChild(DMImage.CreateNewImage("Events_1", "", GrayImage(1, 1)));
			exp.AddChild(DMImage.CreateNewImage("Events_2", "", GrayImage(1, 1)));
			// Events_1 and Events_2 are already taken by children, so the next free suffix is 3; a
			// null base name throws DMException instead of returning a name.
			Assert.Equal("Events_3", DMGISTEventList.getNewEventListBaseName(exp, "Events"));
			Assert.Throws<DMException>(() => DMGISTEventList.getNewEventListBaseName(exp, null));
		}

		[Fact]
		public void RegionOfASubImageIsClippedToItsFrame()
		{
			Start();
			DMImage image = DMImage.CreateNewImage("Region", "", GrayImage(100, 50));
			SubImage whole = image.GetRegion(new System.Drawing.Rectangle(0, 0, 100, 50));
			// The asked rectangle, x 90 to 110 and y 40 to 60, runs past the 100 by 50 frame and
			// is cut to 10 by 10. The frame rectangle is relative to the new region, hence its
			// origin of 0, 0, while the memory offset counts from the image start: 40 * 100 + 90 =
			// 4090.
			SubImage part = whole.GetRegion(new System.Drawing.Rectangle(90, 40, 20, 20));
			Assert.Equal(new System.Drawing.Rectangle(0, 0, 10, 10), part.FrameRectangle);
			Assert.Equal(40UL * 100 + 90, part.GetMemoryOffset());
			// A rectangle that lies wholly outside the frame gives null.
			Assert.Null(whole.GetRegion(new System.Drawing.Rectangle(200, 0, 5, 5)));
		}

		[Fact]
		public unsafe void SavedExperimentLoadsWithItsImageAndPixels()
		{
			Start();
			DataContainerClient dc = DataManager.Instance.DataContainer;
			DMExperiment exp = DMExperiment.CreateNewExperiment("Saved");
			DMImage image = DMImage.CreateNewImage("Saved image", "", GrayImage(2, 2));
			exp.AddChild(image);
			using (MemoryAccess mem = image.GetMemory(true))
				((byte*)mem.GetMemoryPtr())[3] = 77;
			// A new GUID in the name keeps repeated runs from colliding, and the finally block
			// deletes the file.
			string file = Path.Combine(Path.GetTempPath(), "TaldeVelTest_" + Guid.NewGuid().ToString("N") + ".xml");
			try
			{
				Assert.True(dc.SaveElement(exp.ElementID, file, null));
				Assert.Equal(file, exp.GetPath());
				int loadedID;
				// Loading under element 1 creates a new element instead of reusing the saved one,
				// so the IDs differ, and the file is then reported as an open experiment.
				Assert.True(dc.LoadElement(1, file, null, out loadedID));
				Assert.NotEqual(exp.ElementID, loadedID);
				DMExperiment loaded = DataManager.GetElement(loadedID) as DMExperiment;
				Assert.True(DataManager.Instance.IsExperimentOpen(file));
				DMImage loadedImage = loaded.GetChild(0) as DMImage;
				Assert.Equal("Saved image", loadedImage.Name);
				using (MemoryAccess mem = loadedImage.GetMemory(false))
					Assert.Equal(77, ((byte*)mem.GetMemoryPtr())[3]);
				// A missing file makes LoadElement return false and set the out ID to 0.
				Assert.False(dc.LoadElement(1, file + ".missing", null, out loadedID));
				Assert.Equal(0, loadedID);
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void RoiSetCopiedAsXMLComesBackWithItsRois()
		{
			Start();
			DataContainerClient dc = DataManager.Instance.DataContainer;
			DMROISetDescription setDesc = new DMROISetDescription(false);
			setDesc.PossibleChildROITypes = EROIType.Polygon | EROIType.Ellipse;
			setDesc.ROISetType = EROISetType.Multiple;
			DMROISet set = DMROISet.CreateNewROISet("Save", setDesc);
			DMROISingleDescription roiDesc = new DMROISingleDescription();
			roiDesc.RoiType = EROIType.Polygon;
			roiDesc.Vertices = new System.Drawing.PointF[] { new System.Drawing.PointF(1.5f, 2), new System.Drawing.PointF(3, -4) };
			roiDesc.Transformation.Translation = new System.Drawing.PointF(10, 20);
			Assert.True(set.AddChild(DMROISingle.CreateNewROISingle("Poly", roiDesc)));

			// The XML has a MileRoHeader root with an Element node that holds the ROISet, and its
			// shape is checked before it is loaded back.
			string xml = dc.SaveElementToXML(set.ElementID);
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			Assert.Equal("MileRoHeader", doc.DocumentElement.Name);
			Assert.NotNull(doc.DocumentElement["Element"]["ROISet"]);

			int copyID;
			// Loading the XML makes a separate copy whose set description, ROI name, vertices and
			// translation must match what was saved; XML with any other root makes
			// LoadElementFromXML return false.
			Assert.True(dc.LoadElementFromXML(doc.InnerXml, out copyID));
			DMROISet copy = DataManager.GetElement(copyID) as DMROISet;
			Assert.Equal(EROIType.Polygon | EROIType.Ellipse, copy.ROISetDescription.PossibleChildROITypes);
			DMROISingle roi = copy.GetChildren()[0] as DMROISingle;
			Assert.Equal("Poly", roi.Name);
			Assert.Equal(roiDesc.Vertices, roi.ROISingleDescription.Vertices);
			Assert.Equal(20f, roi.ROISingleDescription.Transformation.Translation.Y);
			int badID;
			Assert.False(dc.LoadElementFromXML("<Other />", out badID));
		}

		[Fact]
		public void SecondClientSeesTheElementAndTheStoreOutlivesTheClient()
		{
			Start();
			DMSubject subject = DMSubject.CreateNewSubject("Shared");
			subject.SetEntry("Left", 12);
			int id = subject.ElementID;

			// A second client, opened while the first is still connected, finds the running
			// container and reads the subject's name by ID from its server.
			using (MileRo.CPPDC second = new MileRo.CPPDC())
			{
				Assert.True(second.InitSearchForDataContainer());
				Assert.Equal("Shared", second.Server.GetName(id));
			}

			// After LogOff and Dispose there is no client instance, yet after Init the subject and
			// its entry are found again under the same ID, so the stored data outlives the client.
			DataManager.Instance.LogOff();
			DataManager.Instance.Dispose();
			Assert.Null(DataContainerClient.Instance());
			DataManager.Instance.Init();
			DMSubject again = DataManager.GetElement(id) as DMSubject;
			int left;
			Assert.True(again.GetEntry("Left", out left));
			Assert.Equal(12, left);
			string text;
			// The entry was stored as an int, so reading it back as a string returns false.
			Assert.False(again.GetEntry("Left", out text));
		}
	}
}
