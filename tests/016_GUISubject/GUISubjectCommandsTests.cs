/*
 * Exercises the GUISubject commands that create, merge, stitch, rename, delete, copy, move, close
 * and save elements. Each test runs on the UI thread after reconnecting DataManager to the
 * process's data-container client. The commands report the element they made or chose through
 * ExpTreeSubjectNode, so the helpers read the result back from its SelectedElementID right after
 * Do. Questions go to a recording notificator whose fixed answer picks the branch under test. The
 * save tests wait for the background IO thread before loading the written file again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using CommonDataStructures.MessageNotification;
using GUISubject;
using GUISubject.Commands;
using TaldeVel;
using Xunit;
using ImageTests = Tests.ImageProcessingTests.ImageProcessingFilterTests;

namespace Tests.GUISubjectTests
{
	/// <summary>
	/// The tests that use the process's data-container client run apart from the other test
	/// collections, which start, stop and replace that client in parallel.
	/// </summary>
	[CollectionDefinition("GUISubject data container", DisableParallelization = true)]
	public class DataContainerCollection
	{
	}

	/// <summary>
	/// Call at the start of each test. The steps run in a fixed order: set the log file, initialise
	/// DataManager, create the client (which must succeed), and only then hand that client to
	/// DataManager.
	/// </summary>
	internal static class DataContainer
	{
		// The program's DataManager on the process's data-container client; another part's tests
		// may have disposed the client it took first and started a new one.
		public static void Connect()
		{
			DataManager.SetLogFileName(Path.Combine(Path.GetTempPath(), "DCLogFile.log"));
			DataManager.Instance.Init();
			Assert.True(DataContainerClient.CreateAndInitInstance());
			DataManager.Instance.DataContainer = DataContainerClient.Instance();
		}
	}

	[Collection("GUISubject data container")]
	public class GUISubjectCommandsTests
	{
		// Answers every question with Answer and keeps the messages shown.
		private class Notificator : IMessageNotificator
		{
			/// <summary>
			/// The one reply to every confirming question; tests change it between Do calls to take
			/// another branch.
			/// </summary>
			public MessageResult Answer = MessageResult.Yes;
			public List<string> Messages = new List<string>();
			public void ShowMessage(string message) { Messages.Add(message); }
			public void ShowMessage(string message, string caption) { Messages.Add(message); }
			public MessageResult ShowMessage(string message, MessageConfirmationAction action) { Messages.Add(message); return Answer; }
			public MessageResult ShowMessage(string message, string caption, MessageConfirmationAction action) { Messages.Add(message); return Answer; }
			public MessageResult ShowMessage(string message, string caption, MessageConfirmationAction action, MessageIcon icon) { Messages.Add(message); return Answer; }
		}

		/// <summary>
		/// Names of the direct children only, in the order GetChildrenInfo lists them.
		/// </summary>
		private static List<string> ChildNames(DMObject Parent)
		{
			List<string> Names = new List<string>();
			foreach (DMObjectChildInfo Info in Parent.GetChildrenInfo())
				Names.Add(Info.Name);
			return Names;
		}

		/// <summary>
		/// The command returns only success, so the new experiment is found through the ID it
		/// leaves selected.
		/// </summary>
		private static DMExperiment NewExperiment()
		{
			Assert.True(new Command_NewDMExperiment().Do());
			return (DMExperiment)DataManager.Instance.Factory.GetElement(ExpTreeSubjectNode.Instance.SelectedElementID.Value);
		}

		/// <summary>
		/// ID is the requested parent. The new collection is read back from the selection, because
		/// the command may place it somewhere else, as the collection-under-collection case shows.
		/// </summary>
		private static DMCollection NewCollection(int ID)
		{
			Command_NewDMcollection cmd = new Command_NewDMcollection();
			cmd.ID = ID;
			Assert.True(cmd.Do());
			return (DMCollection)DataManager.Instance.Factory.GetElement(ExpTreeSubjectNode.Instance.SelectedElementID.Value);
		}

		[Fact]
		public void NewExperimentAndCollectionGetFreeNamesAndAreSelected()
		{
			UiThread.Run(() =>
			{
				DataContainer.Connect();
				DMExperiment first = NewExperiment();
				DMExperiment second = NewExperiment();
				Assert.NotEqual(first.Name, second.Name);
				Assert.StartsWith("Experiment_", second.Name);
				// A fresh experiment from the command is not flagged as changed; the close test
				// relies on this to close without a question.
				Assert.False(second.GetChangeFlagRecursive());

				DMCollection coll = NewCollection(second.ElementID);
				Assert.Equal(second.ElementID, coll.GetParentElement().ElementID);
				// A collection asked for under a collection goes to the experiment.
				DMCollection coll2 = NewCollection(coll.ElementID);
				Assert.Equal(second.ElementID, coll2.GetParentElement().ElementID);
				first.Delete();
				second.Delete();
			});
		}

		// A 4 x 3 RGB image in exp; sample (x, y) of channel c is first + step * c + x + 4 * y.
		private static DMImage RgbImage(DMExperiment exp, int first, int step)
		{
			byte[] data = new byte[36];
			for (int i = 0; i < 36; i++)
				data[i] = (byte)(first + step * (i / 12) + i % 12);
			DMImage image = ImageTests.MakeImage(4, 3, 1, 3, data, EChannelTag.eChan_R, EChannelTag.eChan_G, EChannelTag.eChan_B);
			exp.AddChild(image);
			return image;
		}

		[Fact]
		public void MergeOfTwoRgbImagesKeepsEveryChannel()
		{
			UiThread.Run(() =>
			{
				DataContainer.Connect();
				DMExperiment exp = NewExperiment();
				Notificator notificator = new Notificator();
				Command_MergeImages cmd = new Command_MergeImages(notificator);
				// Two images of three channels each, so the overlay must hold six.
				cmd.IDs = new int[] { RgbImage(exp, 10, 40).ElementID, RgbImage(exp, 150, 30).ElementID };
				Assert.True(cmd.Do());
				Assert.Empty(notificator.Messages);
				// The merged image is the element the command leaves selected.
				DMImage overlay = (DMImage)DataManager.Instance.Factory.GetElement(ExpTreeSubjectNode.Instance.SelectedElementID.Value);
				DMImageDescription desc = overlay.GetImageDescription();
				Assert.Equal(6, desc.NumberOfChannels);
				// Channel 3 is the first channel of the second image. In the overlay it carries a
				// LUT name and no longer its R tag.
				Assert.Equal("Red", desc.GetChannelDescription(3).LUTName);
				Assert.Equal(EChannelTag.eChan_none, desc.GetChannelDescription(3).ChannelTag);
				// Channel 2, x 3, y 2 of the first image: 10 + 40 * 2 + 3 + 4 * 2 = 101.
				Assert.Equal(10 + 80 + 3 + 8, ImageTests.Read(overlay, 2, 3, 2));
				// Overlay channel 5 is channel 2 of the second image: 150 + 30 * 2 + 3 + 8 = 221.
				Assert.Equal(150 + 60 + 3 + 8, ImageTests.Read(overlay, 5, 3, 2));
				exp.Delete();
			});
		}

		// The stage position an acquisition stores with an image.
		private class StagePosition : DMAttachment
		{
			public double X;
			public override string Name { get { return "HardwareSettingList"; } }
			public override string Application { get { return "Tests"; } }
			/// <summary>
			/// One record each for the stage's XPos and YPos; only X differs between the images in
			/// these tests.
			/// </summary>
			public override System.Xml.XmlElement ToXML()
			{
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				// X is formatted with the invariant culture, so 0.001 is written with a point on
				// every machine.
				doc.LoadXml("<Attachment><FilterSetting>" +
					"<FilterSettingRecord ClassName=\"CXYZStage\" Attribute=\"XPos\" Variant=\"" + X.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\"/>" +
					"<FilterSettingRecord ClassName=\"CXYZStage\" Attribute=\"YPos\" Variant=\"0\"/></FilterSetting></Attachment>");
				return doc.DocumentElement;
			}
			/// <summary>
			/// Returns false without reading anything; these attachments are only written by the
			/// tests.
			/// </summary>
			public override bool InitializeFromXML(System.Xml.XmlElement AttachmentNode) { return false; }
		}

		[Fact]
		public void TileScanMergeOfAListMergedAgainWithSwappedAxesKeepsTheList()
		{
			UiThread.Run(() =>
			{
				DataContainer.Connect();
				// The command keeps its log beside the program's.
				SoftwarePatterns.DebugSystem.Init(Path.Combine(Path.GetTempPath(), "GUISubjectCommandsTests.log"));
				DMExperiment exp = NewExperiment();
				Notificator notificator = new Notificator();
				CommandTileScanMerge cmd = new CommandTileScanMerge(notificator);
				cmd.CollectionInfo = new CommandTileScanMerge.CollectionDescription();
				cmd.CollectionInfo.Name = "Tiles";
				// Two tiles 0.001 apart in X; tile i holds values starting at 10 * i.
				for (int i = 0; i < 2; i++)
				{
					DMImage tile = RgbImage(exp, 10 * i, 1);
					Assert.True(tile.SetAttachment(new StagePosition { X = 0.001 * i }, true));
					cmd.CollectionInfo.IdList.Add(tile.ElementID);
				}
				cmd.TargetId = exp.ElementID;
				Assert.True(cmd.Do());
				// The same command runs again on the same list with X and Y swapped; afterwards
				// the list must still hold exactly the two tile IDs.
				cmd.SwapXY = true;
				Assert.True(cmd.Do());
				Assert.Empty(notificator.Messages);
				Assert.Equal(2, cmd.CollectionInfo.IdList.Count);
				cmd.Dispose();
				exp.Delete();
			});
		}

		[Fact]
		public void TileScanMergeOfAnImageWithWellsLoadsItsOwnWells()
		{
			UiThread.Run(() =>
			{
				DataContainer.Connect();
				SoftwarePatterns.DebugSystem.Init(Path.Combine(Path.GetTempPath(), "GUISubjectCommandsWellTests.log"));
				DMExperiment exp = NewExperiment();
				// Two wells, no tiles, at one stage position; the next element lies elsewhere.
				DMImage wells = ImageTests.MakeImage(4, 3, 2, 1, new byte[24]);
				DMImageDescription desc = wells.GetImageDescription();
				DMDimensionDescription well = desc.GetDimDescription(EDimIdentifier.eDim_z);
				// The two-plane z axis is taken out and added back under the well ID, so the image
				// has two wells and no z.
				desc.RemoveDimDescription(EDimIdentifier.eDim_z);
				well.DimID = EDimIdentifier.EDimWellID;
				desc.AddDimDescription(well, true);
				// The edited description takes effect only once it is set back on the image.
				wells.SetImageDescription(desc);
				exp.AddChild(wells);
				Assert.True(wells.SetAttachment(new StagePosition { X = 0 }, true));
				DMImage next = RgbImage(exp, 0, 1);
				// Guards the premise: the element right after the wells image is this RGB image,
				// with a stage position of its own.
				Assert.Equal(wells.ElementID + 1, next.ElementID);
				Assert.True(next.SetAttachment(new StagePosition { X = 0.001 }, true));
				Notificator notificator = new Notificator();
				CommandTileScanMerge cmd = new CommandTileScanMerge(notificator);
				cmd.CollectionInfo = new CommandTileScanMerge.CollectionDescription();
				cmd.CollectionInfo.IdList.Add(wells.ElementID);
				cmd.TargetId = exp.ElementID;
				// Both wells share the image's stage position, so nothing is stitched.
				Assert.False(cmd.Do());
				// Assert.Single also proves that exactly one message was shown.
				Assert.Contains("No valid stage positions", Assert.Single(notificator.Messages));
				cmd.Dispose();
				exp.Delete();
			});
		}

		[Fact]
		public void RenameRefusesASiblingsName()
		{
			UiThread.Run(() =>
			{
				DataContainer.Connect();
				DMExperiment exp = NewExperiment();
				DMCollection a = NewCollection(exp.ElementID);
				DMCollection b = NewCollection(exp.ElementID);
				Notificator notificator = new Notificator();

				Command_RenameDMObject cmd = new Command_RenameDMObject(notificator);
				cmd.ID = a.ElementID;
				cmd.Name = "Cells";
				// A free name: the rename succeeds without any message.
				Assert.True(cmd.Do());
				Assert.Equal("Cells", a.Name);
				Assert.Empty(notificator.Messages);

				cmd = new Command_RenameDMObject(notificator);
				cmd.ID = b.ElementID;
				cmd.Name = "Cells";
				// The return value is not asserted; the test checks the unchanged name and the
				// single message instead.
				cmd.Do();
				// b keeps the default name the collection command gave it.
				Assert.Equal("New collection", b.Name);
				Assert.Single(notificator.Messages);
				exp.Delete();
			});
		}

		[Fact]
		public void DeleteMovesTheSelectionToTheParentsLastChild()
		{
			UiThread.Run(() =>
			{
				DataContainer.Connect();
				DMExperiment exp = NewExperiment();
				DMCollection a = NewCollection(exp.ElementID);
				DMCollection b = NewCollection(exp.ElementID);
				Command_DeleteDMObject cmd = new Command_DeleteDMObject(new Notificator());
				cmd.IDs = new int[] { b.ElementID };
				Assert.True(cmd.Do());
				ArrayList children = exp.GetChildrenInfo();
				Assert.Single(children);
				Assert.Equal(a.ElementID, ((DMObjectChildInfo)children[0]).ElementID);
				// The selection moves to a, the last child left under the parent.
				Assert.Equal(a.ElementID, ExpTreeSubjectNode.Instance.SelectedElementID.Value);

				// "No" keeps the element.
				Notificator no = new Notificator();
				no.Answer = MessageResult.No;
				cmd = new Command_DeleteDMObject(no);
				cmd.IDs = new int[] { a.ElementID };
				// Answering No leaves a in place; only the child count is checked.
				cmd.Do();
				Assert.Single(exp.GetChildrenInfo());
				exp.Delete();
			});
		}

		[Fact]
		public void CopyKeepsTheSourceAndNamesTheCopyApart()
		{
			UiThread.Run(() =>
			{
				DataContainer.Connect();
				DMExperiment exp = NewExperiment();
				DMCollection source = NewCollection(exp.ElementID);
				DMCollection inner = NewCollection(exp.ElementID);
				// Renamed so the copied grandchild can be recognised.
				inner.Name = "Inner";
				// Moving inner under source takes it out of exp, leaving source as exp's only
				// child before the copy.
				Assert.True(source.AddChild(inner));

				Command_CopyDMobject cmd = new Command_CopyDMobject();
				cmd.SourceID = source.ElementID;
				cmd.DestinationID = exp.ElementID;
				Assert.True(cmd.Do());

				List<string> names = ChildNames(exp);
				// The copy is appended after the source and gets the _Copy suffix.
				Assert.Equal(new string[] { "New collection", "New collection_Copy" }, names.ToArray());
				DMObject copy = exp.GetChild(1);
				// The copy is a new element with its own copy of Inner, while the source keeps its
				// Inner.
				Assert.NotEqual(source.ElementID, copy.ElementID);
				Assert.Equal(new string[] { "Inner" }, ChildNames(copy).ToArray());
				Assert.Equal(new string[] { "Inner" }, ChildNames(source).ToArray());
				exp.Delete();
			});
		}

		[Fact]
		public void MoveIntoAnImagesPlaceGoesToItsParentAndNeverToTheRoot()
		{
			UiThread.Run(() =>
			{
				DataContainer.Connect();
				DMExperiment exp = NewExperiment();
				DMCollection target = NewCollection(exp.ElementID);
				DMCollection moved = NewCollection(exp.ElementID);
				// A minimal image: two elements in x and one default channel.
				DMImageDescription desc = new DMImageDescription();
				DMDimensionDescription x = new DMDimensionDescription();
				x.DimID = EDimIdentifier.eDim_x;
				x.NumberOfElements = 2;
				x.Length = 2.0;
				x.MemoryIncrement = new DMMemoryIncrement(1, 0);
				desc.AddDimDescription(x, false);
				desc.AddChannelDescription(new DMChannelDescription(), false);
				DMImage image = DMImage.CreateNewImage("Target image", "", desc);
				Assert.True(target.AddChild(image));

				Command_MoveDMobject cmd = new Command_MoveDMobject();
				cmd.SourceID = moved.ElementID;
				cmd.DestinationID = image.ElementID;
				// An image is accepted as destination because the move goes to the image's parent.
				Assert.True(cmd.MoveIsOK());
				Assert.True(cmd.Do());
				Assert.Equal(target.ElementID, moved.GetParentElement().ElementID);

				// Destination 1 is refused by MoveIsOK; Do is not tried.
				cmd.DestinationID = 1;
				Assert.False(cmd.MoveIsOK());
				exp.Delete();
			});
		}

		[Fact]
		public void CloseAsksOnlyForChangesAndCancelKeepsTheExperiment()
		{
			UiThread.Run(() =>
			{
				DataContainer.Connect();
				Notificator notificator = new Notificator();
				// An unchanged experiment closes without any question.
				DMExperiment untouched = NewExperiment();
				Command_CloseDMExperiment cmd = new Command_CloseDMExperiment(notificator);
				cmd.ID = untouched.ElementID;
				Assert.True(cmd.Do());
				Assert.Empty(notificator.Messages);
				Assert.False(DataManager.Instance.Factory.ExistElement(cmd.ID));

				DMExperiment changed = NewExperiment();
				// Adding a collection marks the experiment as changed, so closing it now asks.
				NewCollection(changed.ElementID);
				// Cancel stops the close: Do returns false and the experiment stays.
				notificator.Answer = MessageResult.Cancel;
				cmd = new Command_CloseDMExperiment(notificator);
				cmd.ID = changed.ElementID;
				Assert.False(cmd.Do());
				Assert.Single(notificator.Messages);
				Assert.True(DataManager.Instance.Factory.ExistElement(cmd.ID));

				// The same command again, answered No: it closes without saving.
				notificator.Answer = MessageResult.No;
				Assert.True(cmd.Do());
				Assert.False(DataManager.Instance.Factory.ExistElement(cmd.ID));
				// Afterwards nothing is selected; the subject node holds 0.
				Assert.Equal(0, ExpTreeSubjectNode.Instance.SelectedElementID.Value);
			});
		}

		/// <summary>
		/// An experiment opened from its file and renamed takes the file along, is reopened under
		/// the new name and can be renamed again; Save then writes the file of the new name.
		/// </summary>
		[Fact]
		public void RenameOfASavedExperimentMovesItsFileAndSaveWritesThere()
		{
			string folder = Path.Combine(Path.GetTempPath(), "i22_rename_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			try
			{
				UiThread.Run(() =>
				{
					DataContainer.Connect();
					DMExperiment exp = DMExperiment.CreateNewExperiment("ExpB");
					// Gives the experiment a file, so it can be closed and opened again from that
					// file.
					Assert.True(DataManager.Instance.DataContainer.SaveElement(exp.ElementID, Path.Combine(folder, "ExpB.lif"), null));
					exp.Delete();
					int opened;
					// The loaded experiment's new ID comes back through opened.
					Assert.True(DataManager.Instance.DataContainer.LoadElement(1, Path.Combine(folder, "ExpB.lif"), null, out opened));
					Notificator notificator = new Notificator();
					Command_RenameDMObject rename = new Command_RenameDMObject(notificator);
					rename.ID = opened;
					rename.Name = "ExpC";
					Assert.True(rename.Do());
					Assert.Empty(notificator.Messages);
					// Only the renamed file is left, so the rename moves the file rather than
					// copying it.
					Assert.Equal(new string[] { "ExpC.lif" }, Array.ConvertAll(Directory.GetFiles(folder), Path.GetFileName));

					// reopened, it comes back under its file's name and can be renamed again
					DataManager.Instance.Factory.GetElement(opened).Delete();
					Assert.True(DataManager.Instance.DataContainer.LoadElement(1, Path.Combine(folder, "ExpC.lif"), null, out opened));
					Assert.Equal("ExpC", DataManager.Instance.Factory.GetElement(opened).Name);
					rename.ID = opened;
					rename.Name = "ExpD";
					Assert.True(rename.Do());
					Assert.Empty(notificator.Messages);
					Assert.Equal(new string[] { "ExpD.lif" }, Array.ConvertAll(Directory.GetFiles(folder), Path.GetFileName));

					// Adds a named child so the save has a change to write.
					NewCollection(opened).Name = "After rename";
					Command_SaveDMExperiment save = new Command_SaveDMExperiment(notificator);
					save.ID = opened;
					Assert.True(save.Do());
				});
				// The save finishes on a background IO thread. Polling outside the UI thread run
				// waits at most 100 x 100 ms = 10 s before the file is read.
				for (int i = 0; i < 100 && Command_ImageIO.IsIOThreadInProgress; i++)
					Thread.Sleep(100);
				UiThread.Run(() =>
				{
					int loaded;
					Assert.True(DataManager.Instance.DataContainer.LoadElement(0, Path.Combine(folder, "ExpD.lif"), null, out loaded));
					DMObject again = DataManager.Instance.Factory.GetElement(loaded);
					Assert.Equal(new string[] { "After rename" }, ChildNames(again).ToArray());
					again.Delete();
					// Still one file: the save wrote into ExpD.lif and created no other.
					Assert.Single(Directory.GetFiles(folder));
				});
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		/// <summary>
		/// Counts how often the user dialog is opened and switches the shared notificator to Abort,
		/// so the next no-stick question ends the loop; the exit hook does nothing.
		/// </summary>
		private class UserDialog : GUISubject.Interfaces.IDialogCreateUserOpener, GUISubject.Interfaces.IPersistentDataManagerExiter
		{
			public Notificator Notificator;
			public int Shown;
			public void ShowDialog() { Shown++; Notificator.Answer = MessageResult.Abort; }
			public void ExitPersistentDataManager() { }
		}

		/// <summary>
		/// "No USB stick found": Retry opens the user dialog and looks again, Abort ends it.
		/// </summary>
		[Fact]
		public void NoUSBStickFoundRetryLooksAgain()
		{
			UiThread.Run(() =>
			{
				DataContainer.Connect();
				Notificator notificator = new Notificator();
				// Retry first, which leads to one dialog and then the same question again.
				notificator.Answer = MessageResult.Retry;
				UserDialog dialog = new UserDialog();
				dialog.Notificator = notificator;
				// One object serves as both the dialog opener and the exiter.
				Assert.True(new CommandChangeUSBStick(notificator, dialog, dialog).Do());
				Assert.Equal(1, dialog.Shown);
				string notFound = ResLibrary.ResObj.Instance.GetString("ID_ComandsUserPath_NoUsbStickFound");
				// The message is shown twice: before the dialog with Retry, and after it with
				// Abort, which ends the command.
				Assert.Equal(2, notificator.Messages.FindAll(m => m == notFound).Count);
			});
		}

		[Fact]
		public void SaveWritesAChangedExperimentToItsFile()
		{
			string file = Path.Combine(Path.GetTempPath(), "i13_save_" + Guid.NewGuid().ToString("N") + ".lif");
			try
			{
				UiThread.Run(() =>
				{
					DataContainer.Connect();
					DMExperiment exp = NewExperiment();
					// Saving once gives the experiment its file; the Save command later writes to
					// that file.
					Assert.True(DataManager.Instance.DataContainer.SaveElement(exp.ElementID, file, null));
					DMCollection coll = NewCollection(exp.ElementID);
					coll.Name = "Saved collection";
					// The added and renamed collection sets the recursive change flag.
					Assert.True(exp.GetChangeFlagRecursive());

					Command_SaveDMExperiment cmd = new Command_SaveDMExperiment(new Notificator());
					cmd.ID = exp.ElementID;
					Assert.True(cmd.Do());
				});
				for (int i = 0; i < 100 && Command_ImageIO.IsIOThreadInProgress; i++)
					Thread.Sleep(100);
				// Fails if the IO thread was still running after the 10 s wait.
				Assert.False(Command_ImageIO.IsIOThreadInProgress);
				UiThread.Run(() =>
				{
					int loaded;
					Assert.True(DataManager.Instance.DataContainer.LoadElement(0, file, null, out loaded));
					DMObject again = DataManager.Instance.Factory.GetElement(loaded);
					Assert.Equal(new string[] { "Saved collection" }, ChildNames(again).ToArray());
					again.Delete();
				});
			}
			finally
			{
				// File.Delete does not throw when the file does not exist.
				File.Delete(file);
			}
		}
	}
}
