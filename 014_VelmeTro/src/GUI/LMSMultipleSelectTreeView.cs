using System.Windows.Forms;
using System.Collections;
using VelmeTro.BaseControls;
using VelmeTro.General;



namespace VelmeTro.GUI
{		
	/// <summary>
	/// Tree view that keeps its own selection flags on each LMSTreeNode, so Ctrl, Shift and
	/// right-click can build a set of several nodes beyond the single native SelectedNode.
	/// </summary>
	public class LMSMultipleSelectTreeView : LMSTreeView
	{
		#region Event Handlers

		/// <summary>Event raised when a tree node is selected with right mouse button pressed</summary>
		[System.ComponentModel.Description("Occurs before the tree node is selected with right mouse button.")]
		[System.ComponentModel.Category("Behavior")]
		[System.ComponentModel.Browsable(true)]
		public event System.Windows.Forms.TreeViewEventHandler RightButtonSelect;

		#endregion Event Handlers

		#region Data Members

        #endregion Data Members

        /// <summary>
        /// Returns the Seleceted Node when the right Mouse is pressed
        /// If no right button is pressed return null
        /// calling the Function on the event RightButtonSelected
        /// </summary>
        public TreeNode RightButtonSelectedNode
        {
            get
            {
                return m_rightButtonSelectedNode;
            }
            set
            {
                m_rightButtonSelectedNode = value;
            }
        }

        #region Constructor(s)
        /// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="container"> container holding the control.</param>
		public LMSMultipleSelectTreeView (System.ComponentModel.IContainer container)
		{
			container.Add (this);
			InitializeComponent ();

			CreateControls ();
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public LMSMultipleSelectTreeView ()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent ();

			CreateControls ();
		}
		#endregion

		#region IDisposable methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// clean up the managed resources
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// Create the controls on the form several steps are required....
		/// </summary>
		protected void CreateControls()
		{
			AfterSelect += new System.Windows.Forms.TreeViewEventHandler(AfterSelectEvent);
			BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(BeforeSelectEvent);
			m_TreeView.CheckNodeIsSelected += new BaseTreeView.TreeNodeIsSelectedCheck(NodeIsSelected);
			m_TreeView.CheckNodeIsPartialySelected += new BaseTreeView.TreeNodeIsSelectedCheck(NodeIsPartSelected);
			InternalMouseDown += new System.Windows.Forms.MouseEventHandler(OnInternalMouseDown);
		}

		/// <summary>
		/// Inform all who want to know when a TreeView node has been selected with the right mouse button.
		/// </summary>
		/// <param name="sender">event sender object</param>
		/// <param name="e">event arguments.</param>
		protected void OnInternalMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Right-click selects only when RightClickSelects is on and neither Shift nor Control
			// is held alone; ModifierKeys is compared for equality, so Shift+Control together also
			// passes this test.
			if ((m_RightClickSelects == true) && (e.Button == MouseButtons.Right) &&
				(System.Windows.Forms.Control.ModifierKeys != System.Windows.Forms.Keys.Shift) &&
				(System.Windows.Forms.Control.ModifierKeys != System.Windows.Forms.Keys.Control))
			{
				LMSTreeNode node = m_TreeView.GetNodeAt(e.X, e.Y) as LMSTreeNode;
				// A node that is already selected is left alone, so right-clicking inside a
				// multiple selection keeps that selection.
				if ((node != null) && (node.IsSelected == false))
				{
                    TreeViewCancelEventArgs tvCancelE = new TreeViewCancelEventArgs(node, false, TreeViewAction.ByMouse);
                    // The select handlers are called directly around setting SelectedNode, so the
                    // cancel flag set on tvCancelE is never checked here.
                    this.m_TreeView_BeforeSelect(this, tvCancelE);

                    m_TreeView.SelectedNode = node;
                    TreeViewEventArgs evt = new TreeViewEventArgs(node, TreeViewAction.ByMouse);
                    this.m_TreeView_AfterSelect(this, evt);

                    // Recorded before RightButtonSelect fires, so handlers can read
                    // RightButtonSelectedNode.
                    m_rightButtonSelectedNode = node;

                    // Inform client(s)
                    if (RightButtonSelect != null)
                    {
                        RightButtonSelect(this, evt);
                    }

                }
            }
        }

		/// <summary>
		/// track the first and last selected nodes, un-select a selected node when control is pressed.
		/// </summary>
		/// <param name="sender">event sender object</param>
		/// <param name="e">event arguments.</param>
		private void BeforeSelectEvent(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			// Exact equality: with Ctrl+Shift held both flags are false, and the click behaves as
			// a plain single select.
			bool bControl = (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control);
			bool bShift = (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift);

			LMSTreeNode node = e.Node as LMSTreeNode;
			if(node != null)
			{
				// if we are un-selecting...
				if(bControl && node.IsSelected)
				{
					// Cancelling keeps the native selection where it was; only the node's own flag
					// is cleared, which is how Ctrl-click removes a node.
					e.Cancel = true;
					node.IsSelected = false;
				}
				else
				{
					LastNodeSelected = node;

					// if this is not a multiple select, then chuck the first selected node
					if(bShift == false)
					{
						// The anchor only moves on a non-Shift select, so a Shift-click extends
						// the range from the last plain or Ctrl click.
						m_FirstNodeSelected = node;
					}
				}
			}
		}

		/// <summary>
		/// refresh display.
		/// </summary>
		/// <param name="sender">event sender object</param>
		/// <param name="e">event arguments.</param>
		private void AfterSelectEvent(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			bool bControl = (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control);
			bool bShift = (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift);

			LMSTreeNode node = e.Node as LMSTreeNode;
			bool bRefresh = true;

			if (bControl)
			{
				// Toggles rather than sets, so a Ctrl-click adds a node to the selection without
				// touching the others.
				node.IsSelected = !node.IsSelected;
			}
			else if(bShift)
			{   
				// clear the current selections as the ones selected
				ClearSelections();

				// create the right order nodes.
				// from and to
				LMSTreeNode nodeFrom = (FirstNodeSelected != null) ? FirstNodeSelected : node;
				// Range runs from the anchor kept in BeforeSelectEvent to the node just selected.
				LMSTreeNode nodeTo   = node;

				// are we destending parents later in this...
				bool bParent = IsParent(nodeFrom, node);

				// if this node isn't a parent of the first selected then it might be the other way around..
				if (bParent == false)
				{
					// When the clicked node is an ancestor of the anchor, the two are swapped so
					// nodeFrom is always the ancestor.
					bParent = IsParent(nodeTo, nodeFrom);
					if(bParent == true)
					{
						// reverse the order that makes the heriarchy easier to manage...
						LMSTreeNode nodeTemp = nodeFrom;
						nodeFrom = nodeTo;
						nodeTo = nodeTemp;
					}
				}

				// if we are destending the parentage.
				if(bParent == true)
				{
                    //Start with nodeTo
                    LMSTreeNode tragetNode = nodeTo;

                    // Walks up from the descendant and stops at the ancestor's parent, so both
                    // ends and every node between them are selected; a root ancestor ends the walk
                    // at null.
                    while (tragetNode != nodeFrom.Parent)
                    {
                        //End with parent node of the first selected node
                        if (tragetNode.IsSelected == false)
                        {
                            tragetNode.IsSelected = true;
                        }

                        tragetNode = (LMSTreeNode)tragetNode.Parent;

                    }
				}
				else if(((nodeFrom.Parent == null) && (nodeTo.Parent == null)) ||
						((nodeFrom.Parent != null) && nodeFrom.Parent.Nodes.Contains(nodeTo)))
				{   // else if we are from the same level of the tree...
					// Siblings: the range is every node between the two indices, in either click
					// order.
					int nFromIndex = nodeFrom.Index;
					int nToIndex = nodeTo.Index;

					// correct the nodes to deal with the order
					if(nToIndex < nFromIndex)
					{
						LMSTreeNode node3 = nodeFrom;
						nodeFrom = nodeTo;
						nodeTo = node3;
						nFromIndex = nodeFrom.Index;
						nToIndex = nodeTo.Index;
					}

					// scan through and hilite...
					for (LMSTreeNode node4 = nodeFrom; nFromIndex <= nToIndex; nFromIndex++)
					{
						if (node4.IsSelected == false)
						{
							node4.IsSelected = true;
						}
						// NextNode is null after the last sibling, but the index count ends the
						// loop first, because nodeTo lies on the same level.
						node4 = (LMSTreeNode) node4.NextNode;
					}
				}
				else   // in this case we are a lil' confused and just we hilite these two..
				{
					// Nodes on unrelated branches: only the two end nodes are selected.
					if (nodeFrom.IsSelected == false)
					{
						nodeFrom.IsSelected = true;
					}
					if (nodeTo.IsSelected == false)
					{
						nodeTo.IsSelected = true;
					}
				}
			}
			else
			{
				// something is been selected so we have to un-select all the others....
				bRefresh = (Selections.Count > 1);
				ClearSelections();
				node.IsSelected =true;
			}

			if (bRefresh == true)
			{
				Refresh();
			}
		}

		/// <summary>
		/// determine whether a node is the parent (or an ancestor) of another node.
		/// </summary>
		/// <param name="parentNode">possible parent node.</param>
		/// <param name="childNode">possible child node.</param>
		protected bool IsParent(LMSTreeNode parentNode, LMSTreeNode childNode)
		{
			// if they are the same then return true as the prent could well be selection node as well as the child...
			if(parentNode == childNode)
			{
				// A node counts as its own parent, so Shift-clicking the anchor again takes the
				// ancestor branch and selects just that node.
				return true;
			}

			bool bResult = false;
			
			for(LMSTreeNode node = childNode; (bResult == false) && (node != null); )
			{
				// Stops once the root's null parent is reached; a null childNode returns false.
				node = (LMSTreeNode)node.Parent;
				bResult = (node == parentNode);
			}

			return bResult;
		}

		/// <summary>
		/// delegate invoked for TreeView to determine whether a partular node should be selected.
		/// </summary>
		/// <param name="node">node being tested.</param>
		/// <returns>returns the not's selection status or false if the node in't an LMSTreeNode.</returns>
		protected bool NodeIsSelected(System.Windows.Forms.TreeNode node)
		{
			// Nodes that are not LMSTreeNode are never drawn as selected.
			LMSTreeNode nodeTest = node as LMSTreeNode;
			if(nodeTest == null)
			{
				return false;
			}

			return nodeTest.IsSelected;
		}

		/// <summary>
		/// delegate invoked for TreeView to determine whether a partular node should be selected.
		/// </summary>
		/// <param name="node">node being tested.</param>
		/// <returns>returns the not's selection status or false if the node in't an LMSTreeNode.</returns>
		protected bool NodeIsPartSelected(System.Windows.Forms.TreeNode node)
		{
			LMSTreeNode nodeTest = node as LMSTreeNode;
			if(nodeTest == null)
            {
                return false;
            }

			return nodeTest.IsPartSelected;
		}

		/// <summary>
		/// Clear all the 'part selected' flags in the tree.
		/// </summary>
		public void ClearPartSelections()
		{
			foreach(LMSTreeNode nodeParent in m_TreeView.Nodes)
			{
				ClearPartSelections(nodeParent);
			}

            // The flags in the tree are cleared first; the cached list is emptied too so it cannot
            // hold stale nodes.
            m_partSelections.Clear();
        }

		/// <summary>
		/// Clear all the 'part selected' flags in the tree.
		/// </summary>
		/// <param name="node">node being explored.</param>
		protected void ClearPartSelections(LMSTreeNode node)
		{
			node.IsPartSelected = false;
			foreach(LMSTreeNode nodeChild in node.Nodes)
			{
				ClearPartSelections(nodeChild);
			}
        }

		/// <summary>
		/// Clear all the 'selected' flags in the tree.
		/// </summary>
		public void ClearSelections()
		{
			// Every node must be an LMSTreeNode; the foreach cast throws on any other TreeNode.
			foreach(LMSTreeNode nodeParent in m_TreeView.Nodes)
			{
				ClearSelections(nodeParent);
			}

            m_selections.Clear();
        }

		/// <summary>
		/// Clear all the 'selected' flags in the tree.
		/// </summary>
		/// <param name="node">node being explored.</param>
		protected void ClearSelections(LMSTreeNode node)
		{
			node.IsSelected = false;
            foreach (LMSTreeNode childNode in node.Nodes)
            {
                ClearSelections(childNode);
            }
        }

        /// <summary>
        /// gets the collection of currently selected nodes.
        /// </summary>
        /// <returns>a collection of selected nodes.</returns>
        public ArrayList Selections
        {
            get
            {
                // Rebuilt on every call and returned as the same shared list, so callers should
                // copy it before changing the selection.
                m_selections.Clear();
                foreach (LMSTreeNode childNode in m_TreeView.Nodes)
                {
                    // Depth-first, parents before children, so the list follows the order shown in
                    // the tree.
                    TraverseSelections(childNode);
                }

                return m_selections;
            }
        }

        /// <summary>
        /// run through the nodes and find the selected nodes..
        /// </summary>
        /// <param name="node">node being examined.</param>
        protected void TraverseSelections(LMSTreeNode node)
        {
            if (node.IsSelected == true)
            {
                m_selections.Add(node);
            }
            
            foreach (LMSTreeNode childNode in node.Nodes)
            {
                TraverseSelections(childNode);
            }
        }

        /// <summary>
        /// Gets or sets the last tree node selected.
        /// </summary>
        public LMSTreeNode LastNodeSelected
        {
			get
			{
				return m_LastNodeSelected;
            }
            set
            {
                m_LastNodeSelected = value;
            }
        }

        /// <summary>
        /// Gets or sets the first tree node selected.
        /// </summary>
        public LMSTreeNode FirstNodeSelected
        {
			get
			{
				return m_FirstNodeSelected;
            }
            set
            {
                m_FirstNodeSelected = value;
            }
        }

		/// <summary>
		/// Gets or sets the TreeView's RightClickSelects.
		/// </summary>       
		public bool RightClickSelects
		{
			get
			{
				return m_RightClickSelects;
			}
			set
			{
				m_RightClickSelects = value;				
			}
		}

		#region Data Members

        /// <summary>
        /// Data stored for first and last selected nodes
        /// </summary>
        private System.ComponentModel.IContainer components;
        private LMSTreeNode m_LastNodeSelected;
        private LMSTreeNode m_FirstNodeSelected;

		private ArrayList m_selections = new ArrayList ();
		private ArrayList m_partSelections = new ArrayList ();
		bool m_RightClickSelects;

        /// <summary>
        /// a private selected node .
        /// </summary>
        private TreeNode m_rightButtonSelectedNode;

		#endregion Data Members
	}
}
