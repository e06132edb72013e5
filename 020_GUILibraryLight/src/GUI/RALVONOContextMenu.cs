/*
 * A Component that holds a MenuCommandCollection and shows it on request as a PopupMenu at a point
 * given in a control's client coordinates. Each Show raises the Popup event, creates a new
 * PopupMenu and calls its TrackPopup, with Visible reading true only while that call is in
 * progress. Hide reaches only the PopupMenu created by the most recent Show.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;


using VelmeTro.Collections;
using VelmeTro.SubControls;
using VelmeTro.Win32;



namespace VelmeTro.GUI  
{		
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(RALVONOContextMenu),"RALVONOContextMenu.bmp")]
    public class RALVONOContextMenu : Component
	{
		/// <summary>
		/// Copied into each new PopupMenu by the two-argument Show; the constructor sets it to true
		/// so that it matches the DefaultValue attribute.
		/// </summary>
		protected bool _allowLayeredShadow;
		protected MenuCommandCollection	m_MenuCommands;
		protected PopupMenu	m_PopupMenu;
		/// <summary>
		/// Show writes this only around TrackPopup; the public setter changes the flag alone and
		/// does not open or close any menu.
		/// </summary>
		bool isVisible = false;
	

		[Category("Behaviour"),DefaultValue(true)]
		public bool AllowLayeredShadow
		{
			get{return _allowLayeredShadow;}
			set{_allowLayeredShadow=value;}
		}

		public bool Visible
		{
			get{return isVisible;}
			set{isVisible=value;}
		}

		#region events

		event EventHandler popupHandler;

		[Browsable(true),Description("Occurs before the context menu is displayed.")]
		public event EventHandler Popup
		{
			add{popupHandler+=value;}
			remove{popupHandler-=value;}
		}
		#endregion events

		public RALVONOContextMenu()
		{
			m_MenuCommands	= new MenuCommandCollection();
			
			_allowLayeredShadow=true;
		}

		#region public
		public void Show(Control control, Point pos)
		{
			Point	posScreen = control.PointToScreen(pos);
			// Handlers run before the PopupMenu is created, so they can still add or change
			// entries in MenuCommands for this showing.
			SendPopupEvent();

			// Each call replaces the previous PopupMenu reference, so Hide cannot reach menus from
			// earlier calls.
			m_PopupMenu = new PopupMenu();
			m_PopupMenu.AllowLayeredShadow=AllowLayeredShadow;
			int command = 0;			
			isVisible=true;
			m_PopupMenu.TrackPopup(posScreen, new Point(0,0), m_MenuCommands ,0, false, null, true,ref command);
			isVisible=false;
		}

		/// <summary>
		/// Same sequence as the overload above, but the shadow setting comes from the argument and
		/// the AllowLayeredShadow property is left unchanged.
		/// </summary>
		public void Show(Control control, Point pos, bool bAllowLayeredShadow)
		{
			Point	posScreen = control.PointToScreen(pos);
			SendPopupEvent();

			m_PopupMenu = new PopupMenu();
			m_PopupMenu.AllowLayeredShadow=bAllowLayeredShadow;
			int command = 0;
			isVisible=true;
			m_PopupMenu.TrackPopup(posScreen, new Point(0,0), m_MenuCommands ,0, false, null, true,ref command);
			isVisible=false;
		}

		public void Hide()
		{
			// Does nothing if Show has never been called.
			if(m_PopupMenu!=null)
				m_PopupMenu.Dismiss();
		}
		#endregion

		#region private

		private void SendPopupEvent()
		{
			EventArgs args = new EventArgs();
			if(popupHandler!=null)
				popupHandler(this,args);
		}
		#endregion

	#region properties

		[Category("Behaviour"), Description("Gets a value indicating the collection of MenuCommands objects associated with the menu.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MenuCommandCollection MenuCommands
		{
			get	{return m_MenuCommands;}
		}

#region PInvoke

		[Browsable(false), Description("Gets a value representing the window handle for the menu.")]
		public IntPtr Handle
		{
			// Reads WindowsAPI.GetSafeHwnd with no argument, so the value does not depend on
			// m_PopupMenu or on whether a menu is open.
			get{return WindowsAPI.GetSafeHwnd();}
		}


#endregion PInvoke
		#endregion
	}
}
