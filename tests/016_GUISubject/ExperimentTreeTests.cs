/*
 * Drives the experiment tree control and the export dialog on the UI thread against the process's
 * data-container client, so both tests run in the non-parallel collection. The tree test creates
 * an experiment and a collection through the commands, which leave their selection in
 * ExpTreeSubjectNode. It then checks that the tree mirrors that selection and that a selection
 * made on the tree is written back. The export test builds a small one-channel image and selects
 * it through the same subject node. A timer presses OK on the modal export dialog, and the test
 * checks the TIFF that lands in a throw-away folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GUISubject;
using GUISubject.Commands;
using CommonDataStructures.MessageNotification;
using LASLife.GUI;
using TaldeVel;
using Xunit;
using ImageTests = Tests.ImageProcessingTests.ImageProcessingFilterTests;

namespace Tests.GUISubjectTests
{
	/// <summary>
	/// The main frame's joins of 016's commands: the experiment tree bound to the experiment tree
	/// subject node, and the export dialog as the TIFF export's opener.
	/// </summary>
	[Collection("GUISubject data container")]
	public class ExperimentTreeTests
	{
		/// <summary>
		/// Records every message and answers every question with OK, so the export test can assert
		/// that nothing was shown.
		/// </summary>
		private class Notificator : IMessageNotificator
		{
			public List<string> Messages = new List<string>();
			public void ShowMessage(string message) { Messages.Add(message); }
			public void ShowMessage(string message, string caption) { Messages.Add(message); }
			public MessageResult ShowMessage(string message, MessageConfirmationAction action) { Messages.Add(message); return MessageResult.OK; }
			public MessageResult ShowMessage(string message, string caption, MessageConfirmationAction action) { Messages.Add(message); return MessageResult.OK; }
			public MessageResult ShowMessage(string message, string caption, MessageConfirmationAction action, MessageIcon icon) { Messages.Add(message); return MessageResult.OK; }
		}

		/// <summary>
		/// One dimension of 4 elements over 4 um, which is 1 um per element. inc is the byte step
		/// between neighbours: 1 for x and 4 for y give the 4 x 4 8-bit image of 16 bytes written
		/// below.
		/// </summary>
		private static DMDimensionDescription MakeDim(EDimIdentifier id, ulong inc)
		{
			DMDimensionDescription dim = new DMDimensionDescription();
			dim.DimID = id;
			dim.NumberOfElements = 4;
			dim.Length = 4e-6;
			dim.Unit = "m";
			dim.MemoryIncrement.BytesInc = inc;
			return dim;
		}

		/// <summary>
		/// Searches only the given level, not the children below it. Each node's Tag must hold a
		/// boxed int element ID or the unboxing cast throws. Returns null when no node matches.
		/// </summary>
		private static TreeNode FindNode(TreeNodeCollection Nodes, int ElementID)
		{
			foreach (TreeNode Node in Nodes)
			{
				if ((int)Node.Tag == ElementID)
					return Node;
			}
			return null;
		}

		/// <summary>
		/// The tree shows the new experiment with its collection and the selection the command
		/// made; a node the user selects goes to the subject node as the single selection.
		/// </summary>
		[Fact]
		public void TreeShowsTheCommandsSelectionAndWritesTheUsersSelectionBack()
		{
			UiThread.Run(() =>
			{
				DataContainer.Connect();
				Assert.True(new Command_NewDMExperiment().Do());
				DMObject exp = DataManager.Instance.Factory.GetElement(ExpTreeSubjectNode.Instance.SelectedElementID.Value);
				Command_NewDMcollection cmd = new Command_NewDMcollection();
				cmd.ID = exp.ElementID;
				Assert.True(cmd.Do());
				int collID = ExpTreeSubjectNode.Instance.SelectedElementID.Value;

				using (ExperimentTree tree = new ExperimentTree())
				{
					// Forces the window handle to exist before the tree is filled and its
					// selection is changed.
					tree.CreateControl();
					tree.RefreshTree();
					TreeNode expNode = FindNode(tree.Nodes, exp.ElementID);
					Assert.NotNull(expNode);
					Assert.Equal(exp.Name, expNode.Text);
					TreeNode collNode = FindNode(expNode.Nodes, collID);
					Assert.NotNull(collNode);
					Assert.Same(collNode, tree.SelectedNode);

					// Setting SelectedNode in code raises the tree's selection events, which carry
					// the experiment's ID to the subject node.
					tree.SelectedNode = expNode;
					Assert.Equal(exp.ElementID, ExpTreeSubjectNode.Instance.SelectedElementID.Value);
					Assert.Equal(new int[] { exp.ElementID }, ExpTreeSubjectNode.Instance.SelectedElementIDs.Value);
					Assert.Equal(exp.ElementID, ExpTreeSubjectNode.Instance.HighlightedElementID.Value);
				}
				exp.Delete();
			});
		}

		/// <summary>
		/// The folder typed into the export dialog reaches the TIFF export; an option the command
		/// did not make available (views without plug-ins) stays off although it was ticked.
		/// </summary>
		[Fact]
		public void ExportDialogsFolderReachesTheTiffExport()
		{
			string folder = Path.Combine(Path.GetTempPath(), "j13_export_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			try
			{
				UiThread.Run(() =>
				{
					DataContainer.Connect();
					DMImageDescription desc = new DMImageDescription();
					desc.AddDimDescription(MakeDim(EDimIdentifier.eDim_x, 1), true);
					desc.AddDimDescription(MakeDim(EDimIdentifier.eDim_y, 4), true);
					DMChannelDescription ch = new DMChannelDescription();
					ch.Resolution = 8;
					ch.LUTName = "Gray";
					desc.AddChannelDescription(ch, true);
					DMImage image = DMImage.CreateNewImage("dialogexport", "", desc);
					ImageTests.Write(image, new byte[16]);
					// The export command is given no image ID, so the image reaches it only
					// through this selection.
					ExpTreeSubjectNode.Instance.SelectedElementIDs.Set(new int[] { image.ElementID });

					using (LASAF.Forms.FormExportImage dialog = new LASAF.Forms.FormExportImage())
					using (Timer timer = new Timer())
					{
						dialog.OutputFolder = folder;
						// Ticked here but expected to be off afterwards, because the viewer node
						// built below offers no views with plug-ins.
						dialog.ExportViews = true;
						// Presses OK once the modal dialog runs.
						timer.Interval = 100;
						// A Windows Forms timer ticks on this thread's message loop, which the
						// modal dialog keeps pumping while Do waits inside it.
						timer.Tick += delegate
						{
							if (dialog.Visible)
								((Button)dialog.AcceptButton).PerformClick();
						};
						timer.Start();
						LASAF.Common.ViewerSubjectNodeViewer viewer = new LASAF.Common.ViewerSubjectNodeViewer(new GUISubject.SubjectNodes.MultipleViewerSubjectNode());
						Notificator notificator = new Notificator();
						CommandExportTiff export = new CommandExportTiff(notificator, new LASAF.Common.FormCursorChanger(dialog), viewer, dialog);
						Assert.True(export.Do());
						// Stopped as soon as Do returns, so no later tick can click a dialog
						// again.
						timer.Stop();
						Assert.Empty(notificator.Messages);
						Assert.False(dialog.ExportViews);
					}
					image.Delete();
				});
				// Checked after the UI thread run has ended: the single image's channel 0 must
				// give exactly one file.
				Assert.Single(Directory.GetFiles(folder, "dialogexport*_ch00.tif"));
			}
			finally
			{
				// Removes the folder and everything in it even when an assertion failed.
				Directory.Delete(folder, true);
			}
		}
	}
}
