/*
 * These tests cover the browser for .lif files that the data container saved. Most tests first
 * call Start and then SaveExperiment, which writes one experiment holding a single 4x3 gray image
 * into a fresh temporary folder from NewFolder; the finally block deletes that folder. The saved
 * file is read back through LifReader and its DCElement tree. From there the tests check frame
 * loading, the cached XML reader info, folder scanning by ExperimentManager, the filter rules of
 * LifSelection and loading an entry into the data container. GUI work runs inside UiThread.Run,
 * and background work is awaited by polling for at most about 10 seconds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using CommonlLifeToolStuctures;
using LifFileBrowser;
using LifFileReader;
using TaldeVel;
using VelmeTro.GUI;
using Xunit;

namespace Tests.LifFileBrowserTests
{
	/// <summary>
	/// The browser on .lif files that the data container saved: reading them back, filtering
	/// and loading an entry into the data container.
	/// </summary>
	public class LifFileBrowserTests
	{
		/// <summary>
		/// Builds a one-channel, 8-bit gray description. The x increment is 1 and the y increment
		/// is width, so rows follow each other without gaps and pixel (x, y) sits at byte x + width
		/// * y; a 4x3 image therefore takes 12 bytes, which is the MemorySize the tests expect.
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
			channel.Resolution = 8;
			desc.AddChannelDescription(channel, false);
			return desc;
		}

		/// <summary>
		/// Every test that saves or loads through DataManager calls this first, because
		/// SaveExperiment and the loads use DataManager.Instance.
		/// </summary>
		private static void Start()
		{
			DataManager.SetLogFileName(Path.Combine(Path.GetTempPath(), "DCLogFile.log"));
			DataManager.Instance.Init();
		}

		/// <summary>
		/// Saves an experiment holding one 4x3 image (pixel 5 = 99) through the data container.
		/// </summary>
		private static unsafe string SaveExperiment(string Folder, string Name)
		{
			// Byte 5 of the 4-wide image is x 1, y 1 (5 = 1 + 4 * 1). Asserting on SaveElement
			// makes a failed save stop the test here rather than at the later read.
			DMExperiment exp = DMExperiment.CreateNewExperiment(Name);
			DMImage image = DMImage.CreateNewImage(Name + " image", "a comment", GrayImage(4, 3));
			exp.AddChild(image);
			using (MemoryAccess mem = image.GetMemory(true))
				((byte*)mem.GetMemoryPtr())[5] = 99;
			string file = Path.Combine(Folder, Name + ".lif");
			Assert.True(DataManager.Instance.DataContainer.SaveElement(exp.ElementID, file, null));
			return file;
		}

		private static string NewFolder()
		{
			// The "N" format gives 32 hex digits without hyphens, so each test works in a folder
			// of its own.
			string folder = Path.Combine(Path.GetTempPath(), "LifBrowserTest_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		[Fact]
		public unsafe void ReaderReadsTheTreeAndAFrameOfASavedFile()
		{
			Start();
			string folder = NewFolder();
			try
			{
				string file = SaveExperiment(folder, "Exp1");
				LifReader reader = new LifReader(file);
				DCElement root = reader.RootElement;
				Assert.Equal("Experiment", root.TypeName);
				// The experiment root has no image description, while its only child carries the
				// 4x3 description. That child's 12 bytes are also the root's whole memory size.
				Assert.Null(root.ImageDescription);
				DCElement image = root.Children[0];
				Assert.Equal("Exp1 image", image.Name);
				Assert.Equal("a comment", image.UserComment);
				Assert.Same(root, image.Parent);
				Assert.Equal(4UL, image.ImageDescription.GetDimDescription(0).NumberOfElements);
				Assert.Equal(12UL, image.MemorySize);
				Assert.Equal(12UL, root.WholeMemorySize);

				// the frame arrives in a preview image through FrameReady
				DMImage preview = DMImage.CreateNewImage("Preview", "", image.ImageDescription);
				// FrameReady may fire on another thread, so the handler only sets the event.
				// WaitOne returns false after 10 seconds, which fails the assertion instead of
				// hanging the test.
				ManualResetEvent ready = new ManualResetEvent(false);
				image.FrameReady += delegate() { ready.Set(); };
				// ChannelMemory is used without new, so both fields must be assigned before use.
				// One channel starts at offset 0 in both the image and the file, and the size
				// passed, 12, equals the image's MemorySize.
				ChannelMemory channel;
				channel.ImageOffset = 0;
				channel.FileOffset = 0;
				image.AsyncLoadFrame(preview, new List<ChannelMemory>(new ChannelMemory[] { channel }), 12);
				Assert.True(ready.WaitOne(10000));
				using (MemoryAccess mem = preview.GetMemory(false))
					Assert.Equal(99, ((byte*)mem.GetMemoryPtr())[5]);

				// the folder index entry gives the same tree, until the file changes
				StringWriter text = new StringWriter();
				using (XmlWriter writer = XmlWriter.Create(text))
					reader.CreateReaderInfo(writer);
				// CreateReaderInfo writes an XML element; MoveToContent puts the reader on that
				// element before the XmlReader constructor reads it.
				XmlReader info = XmlReader.Create(new StringReader(text.ToString()));
				info.MoveToContent();
				LifReader cached = new LifReader(info);
				Assert.Equal(file, cached.GetFileName());
				Assert.Equal("Exp1 image", cached.RootElement.Children[0].Name);
				Assert.False(cached.HasFileChanged());
				// Appending one character changes the file on disk, which the cached reader then
				// reports as changed.
				File.AppendAllText(file, " ");
				Assert.True(cached.HasFileChanged());
				// a file that is gone has nothing to compare: its load reports that it cannot be opened
				File.Delete(file);
				Assert.False(cached.HasFileChanged());
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void AFileThatIsNoLifFileIsRefused()
		{
			string folder = NewFolder();
			try
			{
				string file = Path.Combine(folder, "corrupt.lif");
				// The element is never closed, so parsing fails; ThrowsAny also accepts subclasses
				// of XmlException.
				File.WriteAllText(file, "<MileRoHeader Version=\"1\"><Element Name=\"x\">");
				Assert.ThrowsAny<XmlException>(() => new LifReader(file));
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void TheFolderTreeHoldsTheSubfolderAndItsFile()
		{
			Start();
			string folder = NewFolder();
			ExperimentManager manager = new ExperimentManager();
			try
			{
				string file = SaveExperiment(Directory.CreateDirectory(Path.Combine(folder, "sub")).FullName, "Exp5");
				// the root as the browse dialog hands it on, with a trailing separator
				UiThread.Run(() => manager.Create(FolderInfo.AssureTrailingSeparator(folder), Path.Combine(folder, "index.xml")));
				// Create scans in the background. The loop polls every 100 ms for up to 100 tries
				// until the manager has found something, then carries on either way and lets the
				// asserts decide.
				for (int i = 0; i < 100 && manager.Count == 0; i++)
					Thread.Sleep(100);
				FolderInfo sub = manager.RootFolderInfo.ChildFolders[0];
				Assert.Equal("sub", sub.Name);
				Assert.Equal(file, sub.Experiments[0].FileName);
				// the tree's sub-folder filter keeps the file
				UiThread.Run(() =>
				{
					LifSelection selection = new LifSelection();
					selection.SubFolder.Value = sub.CompleteFolder;
					Assert.True(selection.CheckExperiment(sub.Experiments[0]));
				});

				// a file deleted after the index was written leaves the tree on the next scan
				string index = Path.Combine(folder, "index.xml");
				// Returns false while the index cannot be read, for example while it is missing or
				// still being written.
				Func<bool> indexHoldsFile = () => { try { return File.ReadAllText(index).Contains("Exp5"); } catch (IOException) { return false; } };
				// Waits until the first index lists the file, so the second scan starts from an
				// index that still names the deleted file.
				for (int i = 0; i < 100 && !indexHoldsFile(); i++)
					Thread.Sleep(100);
				File.Delete(file);
				UiThread.Run(() => manager.Create(FolderInfo.AssureTrailingSeparator(folder), index));
				// The second scan is done once the index exists again and no longer names Exp5.
				for (int i = 0; i < 100 && (!File.Exists(index) || indexHoldsFile()); i++)
					Thread.Sleep(100);
				Assert.Empty(manager.RootFolderInfo.ChildFolders[0].Experiments);
			}
			finally
			{
				manager.Reset();
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void AnIndexThatCannotBeWrittenIsReported()
		{
			string folder = NewFolder();
			ExperimentManager manager = new ExperimentManager();
			try
			{
				// the index's folder is gone, so the written index cannot be moved into place
				UiThread.Run(() => manager.Create(FolderInfo.AssureTrailingSeparator(folder), Path.Combine(folder, "gone", "index.xml")));
				LMSMessageBox box = null;
				// Polls the open forms every 100 ms, for up to 10 seconds, until a visible
				// LMSMessageBox reports the failed write.
				for (int i = 0; i < 100 && box == null; i++)
				{
					Thread.Sleep(100);
					foreach (Form open in Application.OpenForms)
						if (open is LMSMessageBox && open.Visible)
							box = (LMSMessageBox)open;
				}
				Assert.NotNull(box);
				// Invoke runs Close on the thread that created the box.
				box.Invoke((MethodInvoker)box.Close);
			}
			finally
			{
				manager.Reset();
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void TheChannelCountTypedUnderAdvancedNarrowsTheList()
		{
			Start();
			string folder = NewFolder();
			try
			{
				DCElement image = new LifReader(SaveExperiment(folder, "Exp6")).RootElement.Children[0];
				UiThread.Run(() =>
				{
					// The channel box feeds ApplicationLogic.Instance.LIFSelection, which the
					// checks below read, so the logic must exist before the panel is built.
					ApplicationLogic.Create();
					using (Form form = new Form())
					{
						form.ClientSize = new Size(300, 900);
						FilterPanel panel = new FilterPanel();
						form.Controls.Add(panel);
						panel.FilterPanelRules = new FilterControlPanel();
						form.Show();

						// a click on the box reaches the box, not a panel in front of it
						TextBox box = panel.TextBoxChannelNumber;
						// Takes the box's centre in screen coordinates and descends from the
						// advanced panel through the visible child at that point each time. The
						// control reached last must be the box itself.
						Point screen = box.PointToScreen(new Point(box.Width / 2, box.Height / 2));
						Control hit = panel.Panel_AdvancedFilter;
						Control next;
						while ((next = hit.GetChildAtPoint(hit.PointToClient(screen), GetChildAtPointSkip.Invisible)) != null)
							hit = next;
						Assert.Same(box, hit);

						bool keepAsParent = true;
						// The saved image has one channel, so a required count of 2 rejects it and
						// 1 accepts it.
						box.Text = "2";
						Assert.False(ApplicationLogic.Instance.LIFSelection.CheckElement(image, ref keepAsParent));
						box.Text = "1";
						Assert.True(ApplicationLogic.Instance.LIFSelection.CheckElement(image, ref keepAsParent));
					}
				});
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void AFullStringShowsThePassedValue()
		{
			// CreateFullString formats the value passed in, 0.005 m as "5 mm", and leaves the
			// quantity's own Value of 1 unchanged.
			RALVONOQuantity quantity = new RALVONOQuantity(1, "m");
			Assert.Equal("5 mm", quantity.CreateFullString(0.005, 0));
			Assert.Equal(1, quantity.Value);
		}

		[Fact]
		public void ImageSizeRuleAcceptsSmallAndRejectsLargeImages()
		{
			Start();
			string folder = NewFolder();
			try
			{
				DCElement image = new LifReader(SaveExperiment(folder, "Exp2")).RootElement.Children[0];
				UiThread.Run(() =>
				{
					LifSelection selection = new LifSelection();
					bool keepAsParent = true;
					// The image is 12 bytes, so a limit of 12 accepts it and 11 rejects it; a size
					// equal to the limit passes. An accepted image sets keepAsParent to false.
					selection.ImageSizeCheckOption.Value = EImageSizeCheck.eSmallerAs;
					selection.ImageSize.Value = 12;
					Assert.True(selection.CheckElement(image, ref keepAsParent));
					Assert.False(keepAsParent);
					selection.ImageSize.Value = 11;
					Assert.False(selection.CheckElement(image, ref keepAsParent));
				});
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public unsafe void AnEntryLoadedIntoTheDataContainerIsFoundByItsID()
		{
			Start();
			string folder = NewFolder();
			try
			{
				LifReader reader = new LifReader(SaveExperiment(folder, "Exp3"));
				DCElement image = reader.RootElement.Children[0];
				// Clears every load flag in the tree, then marks only the image, so only that
				// entry is loaded. Afterwards the image holds the ID of its loaded copy, while the
				// root's ID stays 0.
				reader.RootElement.ResetLoadFlagRecursive();
				image.DoLoad = true;
				image.SetLoadFlagRecursive();
				reader.LoadExperiment(2);

				DMImage loaded = DataManager.RetrieveImage(image.LastLoadedDataContainerID);
				Assert.Equal("Exp3 image", loaded.Name);
				Assert.Equal(0, reader.RootElement.LastLoadedDataContainerID);
				using (MemoryAccess mem = loaded.GetMemory(false))
					Assert.Equal(99, ((byte*)mem.GetMemoryPtr())[5]);

				// the main program's experiment tree reads the list of experiments: the image is
				// there, in an experiment named after the file
				UiThread.Run(() =>
				{
					// Init and Exit are paired in try/finally so the shared manager is released
					// even when an assert fails. The experiment is found as the node whose
					// children include the loaded image's ID.
					CommonDataStructures.ExperimentManager.Init();
					try
					{
						CommonDataStructures.DCNode root = CommonDataStructures.ExperimentManager.Instance.RootNode;
						root.Update();
						CommonDataStructures.DCNode experiment = root.Children.Find(node => node.Children.Exists(child => child.ElementID == loaded.ElementID));
						Assert.Equal("Exp3", experiment.Name);
					}
					finally
					{
						CommonDataStructures.ExperimentManager.Exit();
					}
				});
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}
	}
}
