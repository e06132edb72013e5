/*
 * A panel that brings a child to the front of the z-order whenever that child becomes visible.
 * After each add or remove, the VisibleChanged handler is detached from every child and then
 * attached again, so each current child holds one subscription. Dispose detaches them all.
 */
using System;
using System.Windows.Forms;

namespace VelmeTro.GUI
{
	public class RALVONOToolPanel : RALVONOPanel
	{
		public RALVONOToolPanel() : base (true)
		{
			ControlAdded += new ControlEventHandler(RALVONOToolPanel_ControlAdded);
			ControlRemoved += new ControlEventHandler(RALVONOToolPanel_ControlRemoved);
		}

		private void RALVONOToolPanel_ControlRemoved(object sender, ControlEventArgs e)
		{
			RemoveHandlers();
			UpdateHandlers();
		}

		private void RALVONOToolPanel_ControlAdded(object sender, ControlEventArgs e)
		{
			RemoveHandlers();
			UpdateHandlers();
		}

		protected void RemoveHandlers()
		{
			foreach (Control control in Controls)
			{
				// A fresh delegate still unsubscribes the earlier one, because delegates compare
				// by target and method; children that were never subscribed are unaffected.
				control.VisibleChanged -= new EventHandler(control_VisibleChanged);
			}
		}

		private void control_VisibleChanged(object sender, EventArgs e)
		{
			Control control = sender as Control;
			// The child shown most recently ends up on top.
			if (control.Visible) 
			{
				control.BringToFront();
			}
		}

		protected void UpdateHandlers()
		{
			foreach (Control control in Controls)
			{
				control.VisibleChanged += new EventHandler(control_VisibleChanged);
			}
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				RemoveHandlers();
			}
			base.Dispose(disposing);
		}
	}
}
