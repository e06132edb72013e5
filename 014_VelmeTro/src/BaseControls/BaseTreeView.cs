/*
 * Extends the WinForms TreeView so that it draws every row itself and reports changes to its
 * contents. Reflected NM_CUSTOMDRAW notifications go through PreWndProc and NotifyTreeCustomDraw
 * to DoTreeCustomDrawing. That method paints the background, image, arrow, checkbox and text of
 * one row into an off-screen buffer and tells the native control to skip its own drawing. Insert,
 * set-item and delete messages are caught around the base window procedure and raised as the
 * NodeAdded, NodeItemChanged and NodeRemoved events. Key, expand and ensure-visible activity
 * recompute how many visible rows lie above TopNode and report it through UpdateScrollValue.
 * BeginEdit puts a separate text box over the selected node in place of native label editing.
 */
using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;

using VelmeTro.Win32;

using VelmeTro.Pattern;
using VelmeTro.General;
using VelmeTro.GUI;
using VelmeTro.Drawing;

namespace VelmeTro.BaseControls
{
	/// <summary>
	/// Hidden from the designer toolbox. The collapse arrows, selection colors and checkboxes are
	/// all painted by this class; only the hit testing and scrolling of the native control are used
	/// as they are.
	/// </summary>
	[ToolboxItem( false )]
	public class BaseTreeView : TreeView
	{
		#region delegates
		/// <summary>
		/// Please use <see cref="GUI.RALVONOEditDelegate"/>
		/// </summary>
		public delegate void RALVONOEditDelegate( object sender, NodeLabelEditEventArgs e );
		/// <summary>
		/// Lets a caller decide selection state for drawing, so that a row can look selected even
		/// when it is not the tree's SelectedNode.
		/// </summary>
		public delegate bool TreeNodeIsSelectedCheck( TreeNode node );

		/// <summary>
		/// When set, DoTreeCustomDrawing uses this result instead of node.IsSelected to choose the
		/// selected colors.
		/// </summary>
		public TreeNodeIsSelectedCheck CheckNodeIsSelected;
		/// <summary>
		/// When set and it returns true for a node, the partial-selection colors win over the
		/// full-selection colors.
		/// </summary>
		public TreeNodeIsSelectedCheck CheckNodeIsPartialySelected;

		#endregion

		#region class NodeEventArgs

		/// <summary>
		/// Carries the node of a NodeAdded, NodeRemoved or NodeItemChanged event; the node can be
		/// null when the message held no item handle.
		/// </summary>
		public class NodeEventArgs : EventArgs
		{
			private TreeNode m_node;

			public NodeEventArgs( TreeNode node )
			{
				m_node = node;
			}

			public TreeNode Node => m_node;
		}

		#endregion class NodeEventArgs

		#region Windows messages

		// Windows messages (#defines in commctrl.h)
		private const int TV_FIRST = 0x1100; // TreeView messages
		/// <summary>
		/// ANSI and Unicode variants of the same message are paired so that PreWndProc catches
		/// either form.
		/// </summary>
		private const int TVM_INSERTITEMA = TV_FIRST + 0;
		private const int TVM_INSERTITEMW = TV_FIRST + 50;
		private const int TVM_DELETEITEM = TV_FIRST + 1;
		private const int TVM_SETITEMA = TV_FIRST + 13;
		private const int TVM_SETITEMW = TV_FIRST + 63;
		private const int TVM_ENSUREVISIBLE = TV_FIRST + 20;

		/// <summary>
		/// Compared with KeyPressEventArgs.KeyChar in OnTextBoxKeyPress to cancel an edit.
		/// </summary>
		private const int ESCAPE = (char)27;
		public const int ARROW_PADDING = 2;
		protected const int ARROW_WIDTH = 12;
		protected const int ARROW_HEIGHT = 6;

		/// <summary>
		/// Private message number sent by PostUserDefMessage; WndProc hands it to the PostMessage
		/// event and never passes it to the base procedure.
		/// </summary>
		private const int WM_MyPostMessage = 0x0401; // WM_USER + 1

		#endregion Windows messages

		public delegate void PostMessageHandler( Message Msg ); //muss immer ein Message uebergeben werden

		#region Properties

		public SystemImageList SystemImageList {

			get // Alle Nodes muessen das gleiche SystemImageList verwenden	
				=> SysImageList;
			set // sonst kommt es zu Darstellungsproblemen
				=> SysImageList = value;
		}

		/// <summary>
		/// Setting either selection color calls Invalidate so the custom-drawn rows repaint in the
		/// new color.
		/// </summary>
		public Color SelectionColor
		{
			get => m_ColorSelection;
			set
			{
				m_ColorSelection = value;
				this.Invalidate();
			}
		}

		public Color SelectionTextColor
		{
			get => m_ColorTextSelection;
			set
			{
				m_ColorTextSelection = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Turning this off expands every node, hides the arrows (ArrowWidth becomes 0) and makes
		/// the mouse handlers skip arrow hit tests, double-click toggling and tool tip updates.
		/// </summary>
		public bool Collapsible
		{
			get => m_bCollapsible;
			set
			{
				m_bCollapsible = value;

				if ( !m_bCollapsible ) ExpandAll( );

				this.Invalidate();
				this.Update();
			}
		}

		public bool UseDefaultToolTips
		{
			get => m_useDefaultTips;
			set => m_useDefaultTips = value;
		}

		/// <summary>
		/// Width of the drawn arrow; it stays 0 while nodes cannot be collapsed.
		/// </summary>
		public int ArrowWidth
		{
			get
			{
				if ( Collapsible ) return ARROW_WIDTH;
				else return 0;
			}
		}

		/// <summary>
		/// Padding on both sides plus the arrow, for example 2 * 2 + 12 = 16 pixels when
		/// collapsible and 4 otherwise; OnMouseDown uses it as the width of the arrow hit
		/// rectangle.
		/// </summary>
		public int TotalArrowWidth => ARROW_PADDING * 2 + ArrowWidth;

		#endregion Properties
		
		#region private members

		/// <summary>
		/// Used by GetNodeImage only when no ImageList is assigned; a node's ImageIndex then
		/// selects an icon from this list.
		/// </summary>
		protected SystemImageList SysImageList;

		// Variables
		private Color m_ColorSelection;
		private Color m_ColorTextSelection;
		private bool m_bCollapsible = true;
		private bool m_useDefaultTips = true;

		protected ToolTip m_ToolTip;
		/// <summary>
		/// Keyed by TreeNode; DrawNodeText adds a node whose text reaches the client edge and
		/// removes it again once the text fits.
		/// </summary>
		protected HybridDictionary m_toolTips;

		#region text editing

		private RALVONOTextBox m_TextBox;
		private TreeNode m_EditingNode;

		#endregion

		private Bitmap m_checkedBoxImage;
		private Bitmap m_uncheckedBoxImage;

		/// <summary>
		/// TopNode as recorded before a key press or an expand; CheckForKeyboardScroll compares it
		/// with the current TopNode to find out whether the view scrolled.
		/// </summary>
		private TreeNode m_implicitNodeScroll;
		/// <summary>
		/// True between OnKeyDown and OnKeyUp, so a second KeyDown without a KeyUp (a held key)
		/// checks for scrolling before recording a new TopNode.
		/// </summary>
		private bool m_keyboardMultiDown;

		/// <summary>
		/// Tick count of the last row drawn by DoTreeCustomDrawing; the WM_ERASEBKGND handler reads
		/// it to suppress background erasing for 100 ms after custom drawing.
		/// </summary>
		private int LastCustomDrawingStamp = Environment.TickCount;
		/// <summary>
		/// Created on the first custom-drawn row and reused for every later row; each row is drawn
		/// into it at y = 0 and then copied to the row's position.
		/// </summary>
		private DoubleBuffer graphicBuffer;

		#endregion private members

		#region Constructor / Dispose

		public BaseTreeView( )
		{
			// The rows and the background are painted by this class, so the row height, full-row
			// selection and no native lines match the drawing code, which centers images and
			// arrows within ItemHeight.
			this.ResizeRedraw = true;
			this.SetStyle( ControlStyles.DoubleBuffer, true );
			this.SetStyle( ControlStyles.SupportsTransparentBackColor, true );

			this.SelectionColor = RALVONOColor.CoralRed;
			this.SelectionTextColor = RALVONOColor.White;
			this.BorderStyle = BorderStyle.None;
			// The value goes to the base setter, but the overridden getter below ignores it, so
			// the visible color always comes from GUIRender.NewStyle.
			this.BackColor = RALVONOColor.GrayWhite;
			this.ShowLines = false;
			this.ShowPlusMinus = true;
			this.ShowRootLines = true;
			this.ItemHeight = 21;
			this.Scrollable = true;
			this.FullRowSelect = true;

			m_ToolTip = new ToolTip();
			m_ToolTip.AutomaticDelay = 2000; // 2000 ms
			m_ToolTip.ShowAlways = false;

			m_toolTips = new HybridDictionary();
		}

		#endregion

		#region override

		/// <summary>
		/// Only the getter is overridden; the erase handler in PreWndProc copies this computed
		/// color into base.BackColor whenever the two differ.
		/// </summary>
		public override Color BackColor
		{
			get => GUIRender.NewStyle ? RALVONOColor.AgateGray : RALVONOColor.MainPanel;
		}

		public override Color ForeColor
		{
			get => RALVONOColor.TextColor;
		}

		/// <summary>
		/// Every measurement and every string drawn in this class uses this font, which GUIRender
		/// derives from the base font.
		/// </summary>
		public override Font Font
		{
			get => GUIRender.GetFont( base.Font );
		}

		#endregion override

		#region Change Detection

		/// <summary>
		/// Number of visible rows above TopNode, as last computed by OnUpdateScroll.
		/// </summary>
		internal int ScrollValue => m_scrollValue;

		/// <summary>
		/// Returns the number of nodes (including subnodes) that are above the TopNode.
		/// </summary>
		/// <returns></returns>
		private int CountTreeNodesAboveTopNode( TreeNodeCollection root )
		{
			bool stopCounting;
			return CountTreeNodesAboveTopNode( root, out stopCounting );
		}

		/// <summary>
		/// Walks visible nodes depth first and stops at TopNode. Example: roots A (expanded,
		/// children A1, A2) and B with TopNode A2 count A, recurse to count A1, meet A2 and set
		/// stopCounting, which ends the outer loop too, giving 2.
		/// </summary>
		private int CountTreeNodesAboveTopNode( TreeNodeCollection root, out bool stopCounting )
		{
			stopCounting = false;
			int count = 0;

			for ( int i = 0; i < root.Count && !stopCounting; i++ )
			{
				if ( root[i] == TopNode )
				{
					stopCounting = true;
					break;
				}

				// current node is a viewable node so count it
				count++;
				// Children of collapsed nodes are not shown, so they do not count as rows above
				// the top.
				if ( root[i].Nodes.Count > 0 && root[i].IsExpanded )
				{
					count += CountTreeNodesAboveTopNode( root[i].Nodes, out stopCounting );
				}
			}

			return count;
		}

		#endregion Change Detection

		#region Messaging

		/// <summary>
		/// Posts WM_MyPostMessage to this control's own queue, so the PostMessage event runs later
		/// on the UI thread rather than inside this call.
		/// </summary>
		public void PostUserDefMessage( int WParam, int LParam )
		{
			WindowsAPI.PostMessage( this.Handle, WM_MyPostMessage, WParam, LParam );
		}

		#endregion Messaging

		#region WndProc

		protected override void WndProc( ref Message message )
		{
			if ( IsDisposed ) return; // bugfix 53931 [deleting projects => exception]

			switch ( message.Msg )
			{
				// Returned before any handling, so neither the base procedure nor PreWndProc sees
				// the non-client size calculation.
				case (int)WindowsAPIUnManaged.WindowsMessage.WM_NCCALCSIZE:
					return;
			}

			switch ( message.Msg )
			{
				case (int)WindowsAPIUnManaged.WindowsMessage.WM_VSCROLL:
				case (int)WindowsAPIUnManaged.WindowsMessage.WM_HSCROLL:
					// Thumb scroll messages set the position of the matching bar from the high
					// word (thumb position) of WParam, then still go through PreWndProc and
					// the base procedure.
					int scrollCode = (int)Tools.LoWord( (int)message.WParam );
					if ( scrollCode == 4 || scrollCode == 5 ) // SB_THUMBPOSITION, SB_THUMBTRACK
						WindowsAPI.SetScrollPos(
							this.Handle,
							message.Msg == (int)WindowsAPIUnManaged.WindowsMessage.WM_VSCROLL ? 1 : 0, // SB_VERT : SB_HORZ
							(int)Tools.HiWord( (int)message.WParam ),
							true );
					// The result is set before the message reaches the base procedure below, which
					// may still replace it.
					message.Result = (IntPtr)1;
					break;
			}

			#region my post wnd proc

			// externally defined post message
			if ( message.Msg == WM_MyPostMessage )
			{
				// The message is handed on whole, so handlers read WParam and LParam as they were
				// passed to PostUserDefMessage.
				if ( m_postMessage != null )
					m_postMessage( message );

				return; // nothing more to do here
			}

			#endregion my post wnd proc

			#region call standard wnd procs

			// PreWndProc returns true when it has fully handled the message (custom draw, a
			// suppressed erase or a mouse wheel); the base procedure and PostWndProc are then
			// skipped.
			if ( PreWndProc( ref message ) == false )
			{
				// Exceptions from the native procedure are traced and not rethrown, so message
				// processing goes on.
				try
				{
					base.WndProc( ref message ); // call the standard wnd proc
				} catch( Exception ex )
				{
					GUILibDebugTracer.Trace( ex.ToString() );
				}
				// Runs after the base procedure, so deletions are reported once the native control
				// has handled them.
				PostWndProc( ref message );            
			}

			#endregion
		}

		/// <summary>
		/// Handles messages before the base procedure: it raises the node events and custom
		/// drawing, and its return value tells WndProc whether to skip the native handling.
		/// </summary>
		protected bool PreWndProc( ref Message message )
		{
			bool result = false;
			TreeNode node = null;

			switch ( message.Msg )
			{
				// The erase is skipped (result true) only while the last DoTreeCustomDrawing call
				// is under 100 ms old; otherwise the base procedure erases with the synchronized
				// color.
				case (int)WindowsAPIUnManaged.WindowsMessage.WM_ERASEBKGND:
					// Because of the framework bug may overwrite the background with gray so we
					// skip the OnPaintBackground call from windows forms for a short time if
					// custom drawing was IN FUNCTION or this method has been called after setting the background.							
					if ( base.BackColor != BackColor ) base.BackColor = BackColor;

					// time between this call and cdrawitem - if cdrawitem hasn't been called in
					// the last 100 millisec the background may paint the background
					if ( Environment.TickCount - LastCustomDrawingStamp < 100 ) result = true;
					break;

				case TVM_INSERTITEMA:
				case TVM_INSERTITEMW:
					TVINSERTSTRUCT insert = (TVINSERTSTRUCT)message.GetLParam( typeof( TVINSERTSTRUCT ) );
					// The item handle is read only when TVIF_HANDLE is in the mask; otherwise the
					// node stays null and OnNodeAdded still runs with null.
					if ( ( insert.item.mask & (uint)TVIF.TVIF_HANDLE ) != 0 )
						node = TreeNode.FromHandle( this, insert.item.hItem );

					// Runs before the base procedure inserts the item.
					OnNodeAdded( node );
					break;

				case TVM_SETITEMA:
				case TVM_SETITEMW:
					TVITEM item = (TVITEM)message.GetLParam( typeof( TVITEM ) );
					// Item changes are reported only when the text or image is part of the update;
					// other flag changes raise no event.
					if ( ( item.mask & (uint)( TVIF.TVIF_TEXT | TVIF.TVIF_IMAGE ) ) != 0 )
					{
						if ( ( item.mask & (uint)TVIF.TVIF_HANDLE ) != 0 )
							node = TreeNode.FromHandle( this, item.hItem );

						OnNodeItemChanged( node );
					}
					break;

				case TVM_ENSUREVISIBLE:
					// Deferred with BeginInvoke so the scroll count is taken after the native
					// control has scrolled the item into view.
					this.BeginInvoke( new MethodInvoker( this.OnUpdateScroll ) );
					break;
				case (int)WindowsAPIUnManaged.WindowsMessage.WM_MOUSEWHEEL:
					// Mouse wheel messages are marked handled and never reach the native tree.
					result = true;
					break;
					
				case (int)WindowsAPIUnManaged.WindowsMessage.WM_REFLECT + (int)WindowsAPIUnManaged.WindowsMessage.WM_NOTIFY:
					NMHDR notifyMessage = (NMHDR)message.GetLParam( typeof( NMHDR ) );
					// Only NM_CUSTOMDRAW for this control's own handle is taken over; other
					// notifications go on to the base procedure.
					if ( notifyMessage.code == (Int32)WindowsAPIUnManaged.TreeViewNotifacationMessage.NM_CUSTOMDRAW && NotifyTreeCustomDraw( ref message ) )
					{
						result = true;
					}
					break;
			}
			return result;
		}

		protected void PostWndProc( ref Message message )
		{
			TreeNode node = null;

			switch ( message.Msg )
			{
				// The node is looked up from the LParam item handle after the base deletion and
				// passed to OnNodeRemoved, possibly null.
				case TVM_DELETEITEM: node = TreeNode.FromHandle( this, message.LParam ); OnNodeRemoved( node ); break;
			}
		}
		#endregion WndProc

		#region TreeView events

		protected override void OnMouseDown( System.Windows.Forms.MouseEventArgs e )
		{
			// Without collapsing there is no arrow to hit, so only the default handling runs.
			if ( !Collapsible ) { base.OnMouseDown( e ); return; }

			if ( e.Button == System.Windows.Forms.MouseButtons.Left )
			{
				TreeNode clickNode = null;

				clickNode = GetNodeAt( e.X, e.Y );

				if ( clickNode != null )
				{
					// find out if the click is over the arrow
					Rectangle rect = clickNode.Bounds;

					// The hit area is found by stepping left from the label past arrow, image and
					// checkbox. Example: Bounds.X 40, a 16-pixel image and no checkboxes give 40 -
					// 14 - 18 = 8, so clicks at x 8 to 23 toggle.
					rect.X -= ARROW_PADDING + ARROW_WIDTH;
					Image img = GetNodeImage( clickNode );
					if ( img != null )
						rect.X -= ( img.Width + ARROW_PADDING );
					if ( CheckBoxes )
						rect.X -= CheckedBoxImage.Width + 2;

					// Only nodes with children have an arrow, so childless nodes are never toggled
					// by a click.
					if ( clickNode.Nodes.Count > 0 )
					{
						// handle click on padding + arrow
						rect.Width = TotalArrowWidth;
						if ( rect.Contains( e.X, e.Y ) )
							clickNode.Toggle();
					}
				}
			}
			base.OnMouseDown( e );
		}

		protected override void OnMouseMove( System.Windows.Forms.MouseEventArgs e )
		{
			base.OnMouseMove( e );

			if ( !Collapsible ) return;

			TreeNode hoverNode = null;

			hoverNode = GetNodeAt( e.X, e.Y );

			if ( hoverNode != null )
			{
				if ( UseDefaultToolTips )
				{
					// The tool tip is reset only when the hovered node's text differs, so moving
					// within one node does not restart the tool tip delay.
					string node = m_ToolTip.GetToolTip( this );

					if ( node != hoverNode.ToolTipText )
					{
						m_ToolTip.SetToolTip( this, hoverNode.ToolTipText );
					}
				}
			} else
			{
				// no node
				m_ToolTip.SetToolTip( this, null );
			}
		}

		protected override void OnDoubleClick( System.EventArgs e )
		{
			base.OnDoubleClick( e );

			if ( !Collapsible ) return;

			TreeNode clickNode = null;
			Point pt = this.PointToClient( Control.MousePosition );

			clickNode = GetNodeAt( pt );

			if ( clickNode != null )
			{
				// GetNodeAt found a row but the point is outside the label bounds, for example on
				// the arrow or image, so the double click toggles the node.
				if ( !clickNode.Bounds.Contains( pt ) )
				{
					clickNode.Toggle();
				}
			}
		}

		protected override void OnKeyDown( KeyEventArgs e )
		{
			// A KeyDown while the flag is still set means the key is repeating, so the scroll
			// caused by the previous repeat is reported first.
			if ( m_keyboardMultiDown )
			{
				CheckForKeyboardScroll();
			}

			m_keyboardMultiDown = true;
			// Recorded before the base handler moves the selection, so a scroll caused by this key
			// can be detected afterwards.
			m_implicitNodeScroll = TopNode;

			base.OnKeyDown( e );
		}

		protected override void OnKeyUp( KeyEventArgs e )
		{
			m_keyboardMultiDown = false;
			CheckForKeyboardScroll();
			base.OnKeyUp( e );
		}

		protected override void OnBeforeExpand( TreeViewCancelEventArgs e )
		{
			// Expanding may scroll the view, so TopNode is recorded here and compared in
			// OnAfterExpand.
			m_implicitNodeScroll = TopNode;
			base.OnBeforeExpand( e );
		}

		protected override void OnAfterExpand( TreeViewEventArgs e )
		{
			// Raises UpdateScrollValue only if the expand changed TopNode.
			CheckForKeyboardScroll();
			base.OnAfterExpand( e );
		}

		private void CheckForKeyboardScroll()
		{
			// Does nothing when either node is null or TopNode has not changed since it was
			// recorded.
			if ( ( TopNode != null ) && ( m_implicitNodeScroll != null ) && ( m_implicitNodeScroll != TopNode ) )
			{
				OnUpdateScroll();
			}
		}

		private void OnUpdateScroll()
		{
			// Recounts rows above TopNode from the roots each time, so the cost grows with the
			// number of expanded nodes before the top.
			m_scrollValue = CountTreeNodesAboveTopNode( this.Nodes );
			if ( m_updateScrollValue != null ) m_updateScrollValue( this, EventArgs.Empty );
		}

		#endregion TreeView events

		#region TextBox for editing

		/// <summary>
		/// Places a new text box over the selected node's label, stretched to the right client
		/// edge. The text is applied only through TextSubmitted; Escape cancels the edit.
		/// </summary>
		public void BeginEdit()
		{
			m_TextBox = new RALVONOTextBox();
			this.Controls.Add( m_TextBox );
			m_TextBox.Name = "m_TextBox";
			m_TextBox.Anchor = AnchorStyles.Left | AnchorStyles.Top;
			m_TextBox.BringToFront();
			m_TextBox.TextSubmitted += new System.EventHandler( m_TextBox_TextSubmitted );
			m_TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler( OnTextBoxKeyPress );
			// SelectedNode is dereferenced here, so a node must be selected before the call.
			m_TextBox.Text = SelectedNode.Text;
			m_TextBox.Left = SelectedNode.Bounds.Left;
			m_TextBox.Top = SelectedNode.Bounds.Top;
			m_TextBox.Width = this.ClientSize.Width - m_TextBox.Left;
			m_TextBox.AutoSize = true;
			m_TextBox.AcceptsReturn = false;
			m_TextBox.AcceptsTab = false;
			m_TextBox.Visible = true;

			m_TextBox.Focus();
			
			// Set after the box is shown; TextSubmitted writes into this node even if the
			// selection changes during editing.
			m_EditingNode = SelectedNode;
		}

		private NodeLabelEditEventHandler m_afterLabelEdit;
		/// <summary>
		/// Hides TreeView.AfterLabelEdit, so it is raised only by the text box edit; handlers added
		/// through a TreeView reference go to the base event instead.
		/// </summary>
		public new event NodeLabelEditEventHandler AfterLabelEdit
		{
			// Synchronized accessors lock on this instance while the handler list is changed.
			[System.Runtime.CompilerServices.MethodImpl(
				 System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
			add
			{
				m_afterLabelEdit += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(
				 System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
			remove
			{
				m_afterLabelEdit -= value;
			}
		}

		private void OnTextBoxKeyPress( object sender, KeyPressEventArgs e )
		{
			// Cancels the edit: the node is forgotten and the box disposed without changing the
			// node text.
			if ( e.KeyChar == ESCAPE ) // escape
			{
				m_EditingNode = null;
				m_TextBox.Dispose();
			}
		}

		private void m_TextBox_TextSubmitted( object sender, EventArgs e )
		{
			// Skips submission while the box is being disposed, for example during an Escape
			// cancel.
			if ( !m_TextBox.Disposing )
			{
				if ( m_EditingNode != null )
				{
					m_EditingNode.Text = m_TextBox.Text;

                    if ( m_afterLabelEdit != null )
                    {
                        // The event's sender is the text box, not the tree, and the label passed
                        // is the submitted text.
                        m_afterLabelEdit( sender, new NodeLabelEditEventArgs( m_EditingNode, m_TextBox.Text ) ); // bugfix 54134                               
					}

					m_EditingNode = null;
					m_TextBox.Dispose();
				}
			}
		}

        #endregion

        #region paint methods
		/// <summary>
		/// Handles one NM_CUSTOMDRAW stage and returns true when the message is consumed. Stages
		/// other than pre-paint and item pre-paint keep a result of zero, the default-draw answer.
		/// </summary>
		private bool NotifyTreeCustomDraw( ref Message m )
		{
			m.Result = IntPtr.Zero;
			NMTVCUSTOMDRAW strNMTVCD =
				(NMTVCUSTOMDRAW)m.GetLParam( typeof( NMTVCUSTOMDRAW ) );

			// Notifications from other windows are left for the base procedure.
			if ( strNMTVCD.nmcd.hdr.hwndFrom != this.Handle )
			{
				return false;
			}

			// get the stage we are in and the current item
			switch ( strNMTVCD.nmcd.dwDrawStage )
			{
				case (uint)WindowsAPIUnManaged.CustomDrawStageFlags.CDDS_PREPAINT:
					{
						// Asks for a per-item notification so that every row arrives as
						// CDDS_ITEMPREPAINT.
						m.Result = (IntPtr)(int)WindowsAPIUnManaged.CDRF.CDRF_NOTIFYITEMDRAW;
						break;
					}

				case (uint)WindowsAPIUnManaged.CustomDrawStageFlags.CDDS_ITEMPREPAINT:
					DoTreeCustomDrawing( ref m );
					break;
			}

			// Consumed for every stage of this control, so the base procedure never answers its
			// own custom draw.
			return true;
		}
		/// <summary>
		/// Paints a whole row (full client width by node height) into graphicBuffer, copies it to
		/// the device context in the notification, and answers CDRF_SKIPDEFAULT so the native row
		/// is not drawn.
		/// </summary>
		private void DoTreeCustomDrawing( ref Message message )
		{
			// Stamped first, so the erase handler holds back background erasing while rows are
			// being drawn.
			LastCustomDrawingStamp = Environment.TickCount;

			RALVONOColor ralvonoColor = new RALVONOColor( this.Enabled );
			NMTVCUSTOMDRAW strNMTVCD =
					(NMTVCUSTOMDRAW)message.GetLParam( typeof( NMTVCUSTOMDRAW ) );
			IntPtr itemHandle = (IntPtr)strNMTVCD.nmcd.dwItemSpec;
			// Node holen
			TreeNode node = null;
			node = TreeNode.FromHandle( this, itemHandle ); // Handle rumreichen 

			if ( node == null ) return; // sometimes custom drawing is invoked for deleted (dangling) nodes
			// Rows fully above the client area or starting below the control's Bottom are skipped.
			if ( ( node.Bounds.Bottom < 0 ) || ( node.Bounds.Top > this.Bottom ) ) return;

			Rectangle rect = node.Bounds;
			if ( ( node.Bounds.Width == 0 ) && ( node.Bounds.Height == 0 ) ) return;

			// Full-width target on screen; the helpers below draw at y = 0 inside the buffer, and
			// PaintBuffer shifts the result to nodeBound.Top.
			Rectangle nodeBound = new Rectangle(
				this.ClientRectangle.Left,
				rect.Top,
				this.ClientRectangle.Width,
				rect.Height );

			// Every row reuses the buffer, sized for each row by GetBufferGraphicsDevice.
			if ( graphicBuffer == null )
				graphicBuffer = new DoubleBuffer();

			// Hintergrund, der gezeichnet wird wenn die Nodes steppen
			using ( Graphics realGraphics = graphicBuffer.GetBufferGraphicsDevice( this.BackColor, new Size( nodeBound.Width, nodeBound.Height ), true ) )
			{
				// Colors
				Color backColor = this.BackColor; //Background Color
				Color lineColor = RALVONOColor.AgateGray;
				Color textColor = this.SelectionTextColor;

				bool bIsSelected = false;
				bool bIsPartialySelected = false;

				// Without a callback the tree's own selection decides; a callback lets several
				// rows show as selected at once.
				if ( CheckNodeIsSelected != null )
				{
					bIsSelected = CheckNodeIsSelected( node );
				} else
				{
					bIsSelected = node.IsSelected;
				}

				if ( CheckNodeIsPartialySelected != null )
				{
					bIsPartialySelected = CheckNodeIsPartialySelected( node );
				}

				// Partial Selection
				if ( bIsPartialySelected )
				{
					// The colors come from a RALVONOColor constructed with false, giving the
					// partial state a different shade of the selection colors.
					RALVONOColor enabledRalvonoColor = new RALVONOColor( false );
					lineColor = enabledRalvonoColor.GetColor( RALVONOColor.RedBrown );
					backColor = enabledRalvonoColor.GetColor( RALVONOColor.CoralRed );
				}
				// Selection
				else if ( bIsSelected )
				{
					lineColor = RALVONOColor.RedBrown;
					backColor = RALVONOColor.CoralRed;
				} else textColor = this.ForeColor;

				// The disabled and NewStyle rules are applied last, so they override the colors
				// picked by selection state.
				if ( this.Enabled == false ) textColor = RALVONOColor.T_11;
				if ( GUIRender.NewStyle ) textColor = RALVONOColor.TextColor;

				// Same row as nodeBound, moved to y = 0 for drawing inside the buffer.
				Rectangle newRec = new Rectangle(
					this.ClientRectangle.Left,
					0,
					this.ClientRectangle.Width,
					rect.Height );

				// Background
				DrawNodeBackground(
					realGraphics, newRec, ralvonoColor.GetColor( backColor ), GUIRender.NewStyle ? RALVONOColor.GrayWhite : ralvonoColor.GetColor( lineColor ),
					bIsSelected, GetNodeImage( node ) == null, node );

				// Node image
				DrawNodeImage( realGraphics, node, ralvonoColor.GetColor( lineColor ) );

				// Node arrow
				DrawNodeArrow( realGraphics, node );

				// Node checkbox
				DrawNodeCheckBox( realGraphics, node, ralvonoColor.GetColor( backColor ) );

				// Node text
				DrawNodeText( realGraphics, node, textColor, backColor );

                // X offset is not necessary here because this call will handle the left value of the RECT as 0 
                // so we always start to draw at right position (what we want)
				try
                {
					// A failure to copy the buffer to the device context is traced; the row still
					// reports CDRF_SKIPDEFAULT below.
					using ( Graphics devGraphics = Graphics.FromHdc( strNMTVCD.nmcd.hdc ) )
                    {
						graphicBuffer.PaintBuffer( devGraphics, nodeBound.Left, nodeBound.Top );
                    }
				} catch( Exception ex )
                {
					GUILibDebugTracer.Trace( ex.ToString() );
                }
            }
		    // if using my painting, mark the Control-Drawing as done
			Marshal.StructureToPtr( strNMTVCD, message.LParam, true );
			// The structure is written back into LParam before the result is set; CDRF_SKIPDEFAULT
			// keeps the native control from painting over the buffered row.
			message.Result = (IntPtr)(int)WindowsAPIUnManaged.CDRF.CDRF_SKIPDEFAULT;
		}

		/// <summary>
		/// Draws the node text
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="node"></param>
		private void DrawNodeText( Graphics graphics, TreeNode node, Color textColor, Color backColor )
		{
			string label = node.Text;
			Rectangle rect = node.Bounds;

			// Drawing happens inside the row buffer, whose top is 0.
			rect.Y = 0;

			SizeF size = graphics.MeasureString( label, Font );

			// Centers the text vertically: a 21-pixel row and a 15-pixel-high string give a top of
			// (21 - 15) / 2 = 3.
			Point loc = new Point( rect.Left, rect.Top + ( ( rect.Height - (int)size.Height ) / 2 ) );
			graphics.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;
			graphics.TextContrast = ResourceObjects.Instance.TextContrast;
            // NewStyle returns straight after drawing, so the cut-off bookkeeping below runs only
            // for the old style.
            if ( GUIRender.NewStyle )
			{
				GUIRender.DrawText( graphics, rect, node.Text, loc, node.IsSelected );
				return;
			}
			else // OldStyle
            {
				using ( SolidBrush textBrush = new SolidBrush( textColor ) )
                {
					graphics.DrawString( label, Font, textBrush, loc );
                }
            }
            // the text is cut off
			if ( loc.X + (int)size.Width >= this.ClientRectangle.Right ||
				 loc.Y + (int)size.Height >= this.ClientRectangle.Bottom )
			{
				// The measured text's right or bottom edge reaches the client rectangle's edge, so
				// the node is recorded as cut off.
				m_toolTips[node] = true;
			} else
			{
				if ( m_toolTips.Contains( node ) )
				{
					m_toolTips.Remove( node );
				}
			}
		}

		/// <summary>
		/// Draws the node CheckBox
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="node"></param>
		private void DrawNodeCheckBox( Graphics graphics, TreeNode node, Color background )
		{
			if ( CheckBoxes )
			{
				// The bitmaps are loaded once by the lazy properties and chosen by the node's
				// Checked state.
				Image checkImage = node.Checked ? this.CheckedBoxImage : this.UnCheckedBoxImage;

				Rectangle rect = node.Bounds;
				rect.Y = 0;
				Image img = GetNodeImage( node );
				int imgWidthPadding = 0;
				if ( img != null )
				{
					imgWidthPadding = img.Width + 2;
				}
				int y = rect.Top + ( ( rect.Height - checkImage.Height ) / 2 );
				// The checkbox sits left of the node image: label left minus box width minus 2,
				// minus image width plus 2 when there is an image.
				int x = rect.Left - checkImage.Width - 2 - imgWidthPadding;

				if ( this.Enabled )
				{
					graphics.DrawImageUnscaled( checkImage, x, y );
				} else
				{

					// Disabled trees draw a grayed box over the given background color.
					ControlPaint.DrawImageDisabled( graphics, checkImage, x, y, background );
				}
			}
		}

		/// <summary>
		/// Draws the node Image 

		/// Bugix 32849
		/// 
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="node"></param>
		private void DrawNodeImage( Graphics graphics, TreeNode node, Color background )
		{
			Image img = GetNodeImage( node );

			if ( img != null )
			{
				Rectangle rect = node.Bounds;
				rect.Y = 0;

				// The image ends 2 pixels left of the label bounds.
				int x = rect.Left - ( img.Width +  2 ); // Bugix 32849
				// Centered in ItemHeight rather than the node bounds; with a row of 21 and a
				// 16-pixel image, y = 2.
				int y = rect.Y + ( ( ItemHeight - img.Height ) / 2 );

				if ( this.Enabled )
				{
					graphics.DrawImage( img, x, y );
				} else
				{

					ControlPaint.DrawImageDisabled( graphics, img, x, y, background );
				}
			}
		}

		/// <summary>
		/// Draw the node background
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="rect"></param>
		/// <param name="back"></param>
		/// <param name="line"></param>
		/// <param name="Selected"></param>
		/// <param name="FirstNode"></param>
		private void DrawNodeBackground( Graphics graphics, Rectangle rect, Color back, Color line, bool Selected, bool FirstNode, TreeNode node )
		{
            // NewStyle paints only behind the label, as wide as the measured text, and ignores the
            // back and line colors; the old style fills the full width with a top and bottom line.
            if ( GUIRender.NewStyle )
            {
				bool GrayBackground = false;
				bool GrayFrame = false;
				rect = node.Bounds;
				rect.Y = 0;
				// Measured with GUIRender.GetFont(null), which need not be the font DrawNodeText
				// uses.
				rect.Width = (int)graphics.MeasureString( node.Text, GUIRender.GetFont( null ) ).Width;
				GUIRender.LMSPaintTreeItem( graphics, rect, BackColor, this.Enabled, GrayBackground, GrayFrame, Selected );
			} else
            {
				// Background
				using ( SolidBrush backgroundBrush = new SolidBrush( back ) )
				{
					// Filled to ItemHeight from rect.Top, which is 0 in the row buffer.
					graphics.FillRectangle( backgroundBrush,
						this.ClientRectangle.Left,
						rect.Top,
						this.ClientRectangle.Width,
						ItemHeight );
				}

				// Border
				using ( Pen borderPen = new Pen( line ) )
				{
					//top
					graphics.DrawLine( borderPen,
						this.ClientRectangle.Left,
						rect.Top,
						this.ClientRectangle.Right,
						rect.Top );
					//bottom
					graphics.DrawLine( borderPen,
						this.ClientRectangle.Left,
						rect.Bottom,
						this.ClientRectangle.Right,
						rect.Bottom );
				}
			}
        }

        /// <summary>
        /// Draws the arrow and padding
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="node"></param>
        private void DrawNodeArrow( Graphics g, TreeNode node )
		{
			// No arrow when collapsing is off or the node has no children, matching the hit test
			// in OnMouseDown.
			if ( !Collapsible ) return;

			if ( node.Nodes.Count <= 0 ) return;

			Color color = ForeColor;

			if ( node.IsSelected ) color = SelectionTextColor;

			Image img = GetNodeImage( node );
			int imgWidthOffset = 0;
			int checkWidthOffset = 0;
			if ( img != null )
			{
				imgWidthOffset = img.Width + 2;
			}
			if ( CheckBoxes )
			{
				checkWidthOffset = CheckedBoxImage.Width + 2;
			}

			using ( System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath() )
			{
				int y = 0;
				// Left edge of the arrow area. Example: Bounds.X 40 and a 16-pixel image with no
				// checkboxes give 40 - 18 - 12 - 2 - 2 = 6.
				int x = node.Bounds.X - imgWidthOffset - ARROW_WIDTH - ARROW_PADDING - 2 - checkWidthOffset;

				if ( node.IsExpanded == true )
				{
					// Expanded nodes get a downward triangle 11 wide and 6 high, centered in the
					// row; with ItemHeight 21 and x 6, its corners are (9,7), (20,7) and (14,13).
					y += ( ItemHeight - ARROW_HEIGHT ) / 2;
					x += 3; // row

					path.AddLine( x, y, x + 11, y );
					path.AddLine( x + 11, y, x + 5, y + 6 );
					path.AddLine( x + 5, y + 6, x, y );
				} else
				{
					// Collapsed nodes get a right-pointing triangle 6 wide and 12 high; with
					// ItemHeight 21 and x 6, its corners are (15,4), (21,10) and (15,16).
					y += ( ItemHeight - ARROW_WIDTH ) / 2;
					x += 9; // row

					path.AddLine( x, y, x + 6, y + 6 );
					path.AddLine( x + 6, y + 6, x, y + ARROW_WIDTH );
					path.AddLine( x, y + ARROW_WIDTH, x, y );
				}
				path.CloseFigure();
				g.SmoothingMode = SmoothingMode.Default;

				using ( Brush arrowBrush = new SolidBrush( color ) )
					g.FillPath( arrowBrush, path );
			}
		}

        /// <summary>
        /// Picks the image for drawing and hit testing. Each later check overrides the earlier
        /// ones, so a valid node index wins over the tree-wide index, and selected nodes use the
        /// selected indices.
        /// </summary>
        private Image GetNodeImage( TreeNode node )
		{
			Image img = null;
            if ( ImageList != null )
            {
                if ( !node.IsSelected && ImageIndex >= 0 && ImageIndex < ImageList.Images.Count )
                {
                    img = ImageList.Images[ImageIndex];
				}

                if ( node.IsSelected && SelectedImageIndex >= 0 && SelectedImageIndex < ImageList.Images.Count )
                {
                    img = ImageList.Images[SelectedImageIndex];
				}

                // Example: three images, tree ImageIndex 0 and node ImageIndex 2 on an unselected
                // node give image 2; a node index of 5 is out of range and leaves image 0.
                if ( !node.IsSelected && node.ImageIndex >= 0 && node.ImageIndex < ImageList.Images.Count )
                {
                    img = ImageList.Images[node.ImageIndex];
				}

                if ( node.IsSelected && node.SelectedImageIndex >= 0 && node.SelectedImageIndex < ImageList.Images.Count )
                {
                    img = ImageList.Images[node.SelectedImageIndex];
				}
            }
            // display system image
            else if ( node.ImageIndex >= 0 && this.SysImageList != null )
			{
				// Only reached without an ImageList; the node's ImageIndex picks an icon from the
				// system image list.
				System.Drawing.Icon icon = SysImageList.Icon( node.ImageIndex );
				if ( icon != null )
				{
					// A new bitmap is created from the icon on every call, and this method runs
					// for each drawn row and click.
					img = icon.ToBitmap();
				}
			}

			return img;
		}
        #endregion paint methods

        /// <summary>
        /// Loaded on first use; if the resource is missing the field stays null and loading is
        /// tried again on the next access.
        /// </summary>
        private System.Drawing.Image CheckedBoxImage
		{
			get
			{
				if ( m_checkedBoxImage == null )
					m_checkedBoxImage = LoadImageResource( "checkBoxChecked.bmp", Color.White );
				return m_checkedBoxImage;
			}
		}

        private System.Drawing.Image UnCheckedBoxImage
		{
			get
			{
				if ( m_uncheckedBoxImage == null )
					m_uncheckedBoxImage = LoadImageResource( "checkBoxUnchecked.bmp", Color.White );
				return m_uncheckedBoxImage;
			}
		}

		private Bitmap LoadImageResource( string name, Color tranparent )
		{
			Type type = this.GetType();
			// The resource is looked up in the assembly and namespace of the runtime type, so a
			// subclass in another namespace or assembly looks in its own.
			using ( Stream resourceStream = type.Assembly.GetManifestResourceStream(
				type.Namespace + "." + name
				) )
			{
				Image img = null;
				if ( resourceStream != null )
				{
					img = Image.FromStream( resourceStream );
					Bitmap bmp = new Bitmap( img );
					// Pixels of the given color become transparent, so the checkbox blends into
					// the row background.
					bmp.MakeTransparent( tranparent );
					return bmp;
				}
            }
			// Reached when no resource of that name exists.
			return null; // cannot load resource
		}
		#region version with postMessage


		public delegate void ContentChangedHandler( object sender, NodeEventArgs args );

		/// <summary>
		/// Written by OnUpdateScroll and read through ScrollValue.
		/// </summary>
		internal int m_scrollValue;
		private EventHandler m_updateScrollValue;
		/// <summary>
		/// Raised by OnUpdateScroll after m_scrollValue is recomputed, following key scrolling,
		/// expanding or an ensure-visible request.
		/// </summary>
		internal event EventHandler UpdateScrollValue
		{
			[System.Runtime.CompilerServices.MethodImpl(
				 System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
			add
			{
				m_updateScrollValue += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(
				 System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
			remove
			{
				m_updateScrollValue -= value;
			}
		}

		/// <summary>
		/// Raised from PreWndProc before the native insert; overrides should expect a null node.
		/// </summary>
		protected virtual void OnNodeAdded( TreeNode node )
		{
			if ( m_nodeAdded != null )
				m_nodeAdded( this, new NodeEventArgs( node ) );
            
		}

		/// <summary>
		/// Raised from PostWndProc once the base procedure has handled TVM_DELETEITEM.
		/// </summary>
		protected virtual void OnNodeRemoved( TreeNode node )
		{
			if ( m_nodeRemoved != null )
				m_nodeRemoved( this, new NodeEventArgs( node ) );
		}

		/// <summary>
		/// Raised before the native control applies the text or image change.
		/// </summary>
		protected virtual void OnNodeItemChanged( TreeNode node )
		{
			if ( m_nodeChanged != null )
				m_nodeChanged( this, new NodeEventArgs( node ) );
		}

		private ContentChangedHandler m_nodeAdded;
		public event ContentChangedHandler NodeAdded
		{
			[System.Runtime.CompilerServices.MethodImpl(
				 System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
			add
			{
				m_nodeAdded += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(
				 System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
			remove
			{
				m_nodeAdded -= value;
			}
		}

		private ContentChangedHandler m_nodeRemoved;
		public event ContentChangedHandler NodeRemoved
		{
			[System.Runtime.CompilerServices.MethodImpl(
				 System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
			add
			{
				m_nodeRemoved += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(
				 System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
			remove
			{
				m_nodeRemoved -= value;
			}
		}

		private ContentChangedHandler m_nodeChanged;
		public event ContentChangedHandler NodeItemChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(
				 System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
			add
			{
				m_nodeChanged += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(
				 System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
			remove
			{
				m_nodeChanged -= value;
			}
		}
		#endregion version with postMessage

		#region PostMessage

		private PostMessageHandler m_postMessage;
		/// <summary>
		/// Receives each message sent with PostUserDefMessage once it is processed by WndProc.
		/// </summary>
		public event PostMessageHandler PostMessage
		{
			[System.Runtime.CompilerServices.MethodImpl(
				 System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
			add
			{
				m_postMessage += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(
				 System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
			remove
			{
				m_postMessage -= value;
			}
		}
		#endregion PostMessage
	}
}
