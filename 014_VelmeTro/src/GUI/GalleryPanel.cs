/*
 * Gives a RALVONOGallery keyboard navigation through its thumbnails. IsInputKey lets the arrow
 * keys reach the panel. ProcessCmdKey then moves the selection to the next or previous entry of
 * the gallery's m_Thumbs list. Holding Ctrl in MultiExtended mode grows or shrinks the selected
 * range instead of replacing it. Every handler works on state kept on the gallery: SelectedItems,
 * m_Counter, m_bControlKeyDown and m_bMultiSelectWithMouse. The anchor for each move is the last
 * item in SelectedItems, whose Index is copied into m_Counter before anything else happens.
 */
namespace VelmeTro.GUI
{

	using System;
	using System.ComponentModel;
		
	/// <summary>
	/// Hidden from the designer toolbox. The Parent must be a RALVONOGallery, because every key
	/// handler casts it without a check.
	/// </summary>
	[ToolboxItem(false)]
	public class GalleryPanel : LMSControlPanel
	{
		public GalleryPanel() : base()
		{
		}
	
		// When the user releases the control key m_bControlKeyDown
		// from RALVONOGallery should be set false.
		protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
		{
			base.OnKeyUp(e);
			RALVONOGallery gallery = (RALVONOGallery)this.Parent;
			gallery.m_bControlKeyDown = false;
		}

		/// <summary>
		/// Without this override WinForms would use the arrow keys for focus navigation, and they
		/// would never reach the panel's key handling.
		/// </summary>
		protected override bool IsInputKey(System.Windows.Forms.Keys key)
		{
			switch (key)
			{
				case System.Windows.Forms.Keys.Left:
				case System.Windows.Forms.Keys.Right:
				case System.Windows.Forms.Keys.Up:
				case System.Windows.Forms.Keys.Down:
					return true;
				
				default:
					return base.IsInputKey(key);
			}
		}
		/// <summary>
		/// Records the anchor index and the Ctrl state so other gallery code can use them between
		/// key presses. With no selection it leaves both untouched.
		/// </summary>
		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			base.OnKeyDown(e);
			RALVONOGallery gallery = (RALVONOGallery)this.Parent;

			if (gallery.SelectedItems.Count == 0) return;
			RALVONOThumbnail theSelectedItem = (RALVONOThumbnail)gallery.SelectedItems[gallery.SelectedItems.Count-1];
			gallery.m_Counter = theSelectedItem.Index;

			// Exact comparison: Ctrl alone sets the flag, but Ctrl+Shift does not.
			if (e.Modifiers == System.Windows.Forms.Keys.Control)
			{
				gallery.m_bControlKeyDown = true;
			}
		}

		/// <summary>
		/// Does the arrow navigation before the normal key events run. It always returns false, so
		/// the key still goes on to OnKeyDown and the other handlers.
		/// </summary>
		protected override  bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			RALVONOGallery gallery = (RALVONOGallery)this.Parent;

			// With nothing selected there is no anchor, so it also skips the Focus and Refresh at
			// the end.
			if (gallery.SelectedItems.Count == 0) return false;
			RALVONOThumbnail theSelectedItem = (RALVONOThumbnail)gallery.SelectedItems[gallery.SelectedItems.Count-1];
			gallery.m_Counter = theSelectedItem.Index;

			if ( msg.Msg == 0x100 ) 
			{
				int wParam = (int)msg.WParam;
				// WParam carries only the key code without modifier bits, which is why the Ctrl
				// checks below read Control.ModifierKeys.
				System.Windows.Forms.Keys keyPressed = (System.Windows.Forms.Keys) wParam;

				if (gallery.m_Thumbs.Count > 0)
				{
					// DOWN + CTRL
					// -----------------------------
					if ( (keyPressed == System.Windows.Forms.Keys.Down) && ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control) ||
					     (keyPressed == System.Windows.Forms.Keys.Right) && ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control) )
					{
						gallery.m_bControlKeyDown = true;
						// Ctrl+Down or Ctrl+Right only acts in MultiExtended mode and when the
						// anchor is not the last thumbnail, so index m_Counter+1 is always in
						// range.
						if (gallery.SelectionMode == SelectionMode.MultiExtended && gallery.m_Counter < (gallery.m_Thumbs.Count-1))
						{
							// A range built with the mouse is reset once through
							// ClearItemsSaveLastSelected(false) before the keyboard takes over;
							// clearing the flag keeps later presses from resetting it again.
							if (gallery.m_bMultiSelectWithMouse)
							{
								gallery.ClearItemsSaveLastSelected(false);
								gallery.m_bMultiSelectWithMouse = false;
							}

							RALVONOThumbnail thumbToUnselect = (RALVONOThumbnail)gallery.m_Thumbs[gallery.m_Counter];
							RALVONOThumbnail thumbDisplayedCenter = (RALVONOThumbnail)gallery.m_Thumbs[gallery.m_Counter+1];
							// Moving onto an already selected neighbour shrinks the range,
							// otherwise the range grows. Trace: 3 selected, Ctrl+Down adds 4 (last
							// is now 4); Ctrl+Up then sees 3 selected and removes 4; Ctrl+Up again
							// adds 2.
							if (thumbDisplayedCenter.Selected)
							{
								thumbToUnselect.Selected = false;
								gallery.SelectedItems.Remove(thumbToUnselect);
							}
							else
							{
								thumbDisplayedCenter.Selected = true;
								gallery.SelectedItems.Add( thumbDisplayedCenter );
							}
							// The true flag is passed for forward moves and false for backward
							// moves (see the Up branches).
							gallery.CheckForScroll(thumbDisplayedCenter,true);
							gallery.UpdateSelection();
						}
					}
			
					// DOWN - CTRL
					// -----------------------------
					else if ( (keyPressed == System.Windows.Forms.Keys.Down) || (keyPressed == System.Windows.Forms.Keys.Right) )
					{
						// Without Ctrl the selection is replaced by the single next thumbnail; on
						// the last thumbnail nothing changes.
						if (gallery.m_Counter < (gallery.m_Thumbs.Count-1))
						{
							gallery.ClearSelectedItemList();
							RALVONOThumbnail thumbDisplayedCenter = (RALVONOThumbnail)gallery.m_Thumbs[gallery.m_Counter+1];
							thumbDisplayedCenter.Selected = true;
							gallery.SelectedItems.Add( thumbDisplayedCenter );
							gallery.CheckForScroll(thumbDisplayedCenter,true);
							gallery.UpdateSelection();
						}
					}

					// UP + CTRL
					// -----------------------------
					if ( (keyPressed == System.Windows.Forms.Keys.Up) && ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control) ||
					     (keyPressed == System.Windows.Forms.Keys.Left) && ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control) )
					{
						gallery.m_bControlKeyDown = true;
						// Mirror of the Ctrl+Down branch. The m_Counter > 0 guard keeps index
						// m_Counter-1 in range.
						if (gallery.SelectionMode == SelectionMode.MultiExtended && gallery.m_Counter > 0)
						{
							if (gallery.m_bMultiSelectWithMouse)
							{
								gallery.ClearItemsSaveLastSelected(false);
								gallery.m_bMultiSelectWithMouse = false;
							}

							RALVONOThumbnail thumbToUnselect = (RALVONOThumbnail)gallery.m_Thumbs[gallery.m_Counter];
							System.Diagnostics.Debug.Assert(gallery.m_Counter != 0);
							RALVONOThumbnail thumbDisplayedCenter = (RALVONOThumbnail)gallery.m_Thumbs[gallery.m_Counter-1];
							
							// Same grow-or-shrink rule as going forward, applied to the previous
							// thumbnail.
							if (thumbDisplayedCenter.Selected)
							{
								thumbToUnselect.Selected = false;
								gallery.SelectedItems.Remove(thumbToUnselect);
							}
							else
							{
								thumbDisplayedCenter.Selected = true;
								gallery.SelectedItems.Add( thumbDisplayedCenter );
							}
							gallery.CheckForScroll(thumbDisplayedCenter,false);
							gallery.UpdateSelection();
						}
					}
			
					// UP - CTRL
					// -----------------------------
					else if ( (keyPressed == System.Windows.Forms.Keys.Up) || (keyPressed == System.Windows.Forms.Keys.Left) )
					{
						// On the first thumbnail a plain Up or Left does nothing.
						if ( gallery.m_Counter > 0 )
						{
							gallery.ClearSelectedItemList();
							System.Diagnostics.Debug.Assert(gallery.m_Counter != 0);
							RALVONOThumbnail thumbDisplayedCenter = (RALVONOThumbnail)gallery.m_Thumbs[gallery.m_Counter-1];
							thumbDisplayedCenter.Selected = true;
							gallery.SelectedItems.Add( thumbDisplayedCenter );
							gallery.CheckForScroll(thumbDisplayedCenter,false);
							gallery.UpdateSelection();
						}
					}
				}
			}
			// Runs for every message that reaches this point, arrow or not, so the panel keeps
			// focus and the gallery repaints.
			this.Focus();
			gallery.Refresh();
			return false;
		}
	}
}
