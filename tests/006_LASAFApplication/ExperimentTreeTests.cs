using System;
using System.Drawing;
using System.Windows.Forms;
using GUISubject;
using GUISubject.Commands;
using LASLife.GUI;
using Tests.GUISubjectTests;
using Xunit;

// A namespace, and so a test host, of its own: the start-up tests' closed main frame leaves the
// application logic's validators on the tree's selection, which throw on its next change.
namespace Tests.LASAFApplicationTreeTests
{
	[Collection("GUISubject data container")]
	public class ExperimentTreeTests
	{
		// Takes the mouse messages as the tree's window gets them.
		private class MouseTree : ExperimentTree
		{
			public void Send(int Msg, int Keys, TreeNode Node)
			{
				Rectangle Bounds = Node.Bounds;
				Message m = Message.Create(Handle, Msg, (IntPtr)Keys, (IntPtr)(((Bounds.Y + Bounds.Height / 2) << 16) | (Bounds.X + 2)));
				WndProc(ref m);
			}
		}

		/// <summary>
		/// A right click on a node while another node's label is edited selects the clicked node
		/// for the context menu and ends the edit. The press ends the edit, and the release comes
		/// in meanwhile, as under Mono when both are queued.
		/// </summary>
		[Fact]
		public void RightClickDuringALabelEditSelectsTheClickedNode()
		{
			UiThread.Run(() =>
			{
				DataContainer.Connect();
				Assert.True(new Command_NewDMExperiment().Do());
				int expID = ExpTreeSubjectNode.Instance.SelectedElementID.Value;
				Command_NewDMcollection cmd = new Command_NewDMcollection();
				cmd.ID = expID;
				Assert.True(cmd.Do());

				using (Form form = new Form())
				{
					MouseTree tree = new MouseTree();
					tree.Dock = DockStyle.Fill;
					form.Controls.Add(tree);
					form.Show();
					TreeNode collNode = tree.SelectedNode;
					collNode.BeginEdit();
					Assert.True(collNode.IsEditing);

					tree.BeginInvoke((MethodInvoker)delegate { tree.Send(0x205, 0, collNode.Parent); });
					tree.Send(0x204, 2, collNode.Parent);
					Assert.False(collNode.IsEditing);
					Assert.Equal(expID, tree.SelectedElementID);
					Assert.Equal(expID, ExpTreeSubjectNode.Instance.RightButtonSelectedElementID.Value);
				}
				DataManager.Instance.Factory.GetElement(expID).Delete();
			});
		}
	}
}
