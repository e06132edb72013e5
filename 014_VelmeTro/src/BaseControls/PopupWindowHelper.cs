using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel.Design;
using System.Resources;

namespace VelmeTro.BaseControls
{
	/// <summary>
	/// Event arguments raised after the popup window has been closed.
	/// </summary>
	public class PopupClosedEventArgs : EventArgs 
	{
		private Form popup;

		/// <summary>
		/// Gets the instance of the popup window.
		/// </summary>
		public Form Popup { get { return popup; } }		

		/// <summary>
		/// Initializes a new instance of the <see cref="PopupClosedEventArgs"/> class. 
		/// </summary>
		/// <param name="popup">The popup window.</param>
		public PopupClosedEventArgs(Form popup)
		{
			this.popup = popup;			
		}
	}

	/// <summary>
	/// Event arguments for CancelPopup event. This is raised before actually cancelling the popup.
	/// </summary>
	public class PopupCancelEventArgs : EventArgs 
	{
		private bool cancel;
		private Point location;
		private Form popup;

		/// <summary>
		/// Initializes a new instance of the <see cref="PopupCancelEventArgs"/> class. 
		/// </summary>
		/// <param name="popup">The popup window.</param>
		/// <param name="location">The mouse location.</param>
		public PopupCancelEventArgs(Form popup, Point location) { 
			this.popup = popup; 
			this.location = location; 
			// Defaults to closing; a PopupCancel handler must set Cancel to keep the popup open.
			this.cancel = false;
		}

		/// <summary>
		/// Gets the instance of the popup window.
		/// </summary>
		public Form Popup { get { return popup; } }
		/// <summary>
		/// Gets the mouse cursor location.
		/// </summary>
		public Point CursorLocation { get { return location; } }

		/// <summary>
		/// Gets or sets a flag indicating if popup window cancelling should be performed.
		/// </summary>
		public bool Cancel { get { return cancel; } set { cancel = value; } }
	}
	
	/// <summary>
	/// PopupWindowHelperMessageFilter
	/// The PopupWindowHelperMessageFilter class captures mouse clicks
	/// and deactivates the current popup window, e.g. the popup window of a menu control.
	/// When the user clicks on a control outside of the popup client region,
	/// it closes the popup window.
	/// This provides a U-I paradigm similiar to typical WIN32 popup menu behavior.
	/// </summary>
	public class PopupWindowHelperMessageFilter : IMessageFilter 
	{
		/// <summary>
		/// Raised before the popup is closed, so a handler can still veto the close through Cancel.
		/// </summary>
		public event PopupCancelEventHandler PopupCancel;
		private Form popup;
		private PopupWindowHelper owner;		
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PopupWindowHelperMessageFilter"/> class. 
		/// </summary>
		/// <param name="owner"> The PopupWindowHelper object raised the message filter event. </param>
		public PopupWindowHelperMessageFilter(PopupWindowHelper owner)
		{
			this.owner = owner;			
		}

		/// <summary>
		/// Gets or sets the referring popup window.
		/// </summary>
		public Form Popup {	
			get { return popup; }
			set { popup = value;}
		}

		/// <summary>
		/// Interface method called to pre-filter messages to determine
		/// if popup window needs to be canceled.
		/// </summary>
		/// <param name="m"> Message object. </param>
		/// <returns> Returns false to allow message to continue. </returns>
		public bool PreFilterMessage(ref Message m) 
		{			
			// If we don't have a popup window, no need for canceling target			
			if (popup != null)
			{
				// Capture window messages
				switch ( m.Msg )
				{
					// Button-down in the non-client area (title bar, border) and the client area,
					// for the left, right and middle buttons.
					case 0xa1: // WM_NCLBUTTONDOWN
					case 0xa4: // WM_NCRBUTTONDOWN						
					case 0xa7: // WM_NCMBUTTONDOWN
					case 0x201: // WM_LBUTTONDOWN
					case 0x204: // WM_RBUTTONDOWN
					case 0x207: // WM_MBUTTONDOWN
						this.OnMouseDown();
						break;					
				}
			}
			return false;			
		}
		
		/// <summary>
		/// Capture mouse click messages
		/// </summary>
		private void OnMouseDown() 
		{
			if (popup == null)
			{
				return;
			}

			// If cursor is not inside a menu control		
			Point location = Cursor.Position;
			
			//Get Location of the Popup
			Rectangle rect  = popup.Bounds;
						
			// A click inside the popup, including its border, keeps it open.
			if (! rect.Contains(location))
			{
				this.OnCancelPopup(new PopupCancelEventArgs(popup, location));					
			}
		}
		
		/// <summary>
		/// Handle CancelPopup event for PopupWindowHelper class.
		/// </summary>
		/// <param name="e">CancelPopupEventArgs</param>
		protected virtual void OnCancelPopup(PopupCancelEventArgs e) 
		{
			// Notify client
			if (this.PopupCancel != null)
			{
				this.PopupCancel(this, e);
			}
			
			// If a handler set Cancel, the popup stays, and each later outside click raises
			// PopupCancel again.
			if (e.Cancel == false)
			{
				// Close popup window			
				owner.ClosePopup();
				// Cleared after closing so later clicks are ignored until Popup is assigned again.
				this.popup = null;				
			}
		}
	}
}
