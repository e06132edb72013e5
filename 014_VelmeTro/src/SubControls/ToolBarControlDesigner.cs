using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using VelmeTro.GUI; 
using VelmeTro.SubControls;

namespace VelmeTro.SubControls
{
	/// <summary>
	/// Summary description for <see cref="ToolBarControlDesigner"/>.
	/// </summary>
	public class ToolBarControlDesigner : ControlDesigner
	{
		#region Data
		/// <summary>
		/// Set once in Initialize from the component being designed; every handler below assumes it
		/// is non-null.
		/// </summary>
		private LMSToolBar myControl;
		#endregion //Data

		#region Properties
		/// <summary>
		/// Reporting the buttons as associated components lets copy, paste and delete in the
		/// designer act on them together with the toolbar.
		/// </summary>
		public override ICollection AssociatedComponents
		{
			get
			{
				 return myControl.Buttons;
			}
		}
		#endregion //Properties

		#region Methods
		#region Initialize
		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
      // The cast throws if this designer is attached to anything other than a LMSToolBar.
      myControl = (LMSToolBar)component;
			//
			// Hook up listeners
			//
			ISelectionService s   = (ISelectionService)GetService(typeof(ISelectionService));
			IComponentChangeService c = (IComponentChangeService)GetService(typeof(IComponentChangeService));

			// These handlers are removed again in Dispose; if either subscription is dropped
			// there, the service keeps calling into a disposed designer.
			c.ComponentRemoving += new ComponentEventHandler(OnComponentRemoving);
			s.SelectionChanging += new EventHandler(OnSelectionChanging);
		}
		#endregion

		#region OnComponentRemoving
		/// <summary>
		/// Triggered when the either the ToolBar is deleted or any
		/// of its buttons are deleted.
		/// </summary>
		private void OnComponentRemoving(object sender, ComponentEventArgs e)
		{
			// We only want to hook onto Tool Bar Buttons
			IComponentChangeService c = (IComponentChangeService)GetService(typeof(IComponentChangeService));
			ToolBarBtn tButton;
			IDesignerHost d = (IDesignerHost)GetService(typeof(IDesignerHost));

			if (e.Component is ToolBarBtn)
			{
				tButton = (ToolBarBtn)e.Component;
				// The Contains check ignores buttons that belong to some other toolbar on the same
				// design surface.
				if (myControl.Buttons.Contains(tButton))
				{
					// Wrapping the removal in changing/changed notifications records it for undo
					// and marks the form as modified for serialization.
					c.OnComponentChanging(myControl,null);
					myControl.Buttons.Remove(tButton);
					c.OnComponentChanged(myControl,null,null,null);
				}
			}
			// Are we deleting the ToolBar itself?
			else if (e.Component == myControl)
			{
				//
				// Go through each button in the collection and
				// delete it.
				//
				for(int i = myControl.Buttons.Count-1; i >= 0; i--)
				{
					// Walking from the last index down keeps the remaining indices valid while
					// buttons are removed from the collection.
					tButton = myControl.Buttons[i];
					c.OnComponentChanging(myControl,null);
					myControl.Buttons.Remove(tButton);
					// Each button is destroyed through the host, so its declaration is dropped
					// from the form code along with the toolbar.
					d.DestroyComponent(tButton);
					c.OnComponentChanged(myControl,null,null,null);
				}
			}
		} 
		#endregion
		#region OnSelectionChanging
		/// <remarks>
		/// Here we ensure that if a button is the primary selection,
		/// it becomes the only selected component.
		/// </remarks>
		private void OnSelectionChanging(object sender, EventArgs e)
		{
			ISelectionService s = (ISelectionService)GetService(typeof(ISelectionService));
			foreach(ToolBarBtn button in myControl.Buttons)
			{
				// A match replaces the whole selection with just this button, so selecting a
				// button together with other components is reduced to the button alone.
				if (s.PrimarySelection == button)
				{
					ArrayList list = new ArrayList();
					list.Add(button);
					s.SetSelectedComponents(list);
				}
			}
		}//Method
		#endregion //OnSelectionChanging
		#region Dispose
		protected override void Dispose(bool disposing)
		{
			ISelectionService s = (ISelectionService)GetService(typeof(ISelectionService));
			IComponentChangeService c = (IComponentChangeService)GetService(typeof(IComponentChangeService));

			// Unlike the selection service, the change service is not null-checked, so Dispose
			// throws if it is no longer available.
			c.ComponentRemoving -= new ComponentEventHandler(this.OnComponentRemoving);
			if (s != null)
				s.SelectionChanging -= new EventHandler(this.OnSelectionChanging);
 
			base.Dispose(disposing);
		}

		#endregion
		#endregion //Methods
	}
}
