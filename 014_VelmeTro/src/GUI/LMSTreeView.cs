using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VelmeTro.BaseControls;
using VelmeTro.General;

namespace VelmeTro.GUI
{
	/// <summary>
	/// A tree view in the library's look: a custom-drawn <see cref="BaseTreeView"/> inside a
	/// one-pixel border, with its nodes, selection and events handed through.
	/// </summary>
	[ToolboxItem(true)]
	public class LMSTreeView : UserControl
	{
		protected BaseTreeView m_TreeView;

		private Color m_BorderColor = RALVONOColor.BlackBlue;
		private bool m_bAllowAfterSelectIfSelected;
		private RALVONOContextMenu m_ContextMenu;

		[Category("Behavior")]
		public new event TreeViewEventHandler AfterSelect;
		[Category("Behavior")]
		public new event TreeViewCancelEventHandler BeforeSelect;
		/// <summary>
		/// A mouse button went down on the inner tree view.
		/// </summary>
		public event MouseEventHandler InternalMouseDown;

		public LMSTreeView()
		{
			m_TreeView = new BaseTreeView();
			m_TreeView.BorderStyle = BorderStyle.None;
			m_TreeView.Dock = DockStyle.Fill;
			m_TreeView.HideSelection = false;
			m_TreeView.BeforeSelect += new TreeViewCancelEventHandler(m_TreeView_BeforeSelect);
			m_TreeView.AfterSelect += new TreeViewEventHandler(m_TreeView_AfterSelect);
			m_TreeView.MouseDown += new MouseEventHandler(m_TreeView_MouseDown);
			Padding = new Padding(1);
			Controls.Add(m_TreeView);
		}

		#region Event forwarding

		protected void m_TreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			if (BeforeSelect != null)
				BeforeSelect(this, e);
		}

		protected void m_TreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (AfterSelect != null)
				AfterSelect(this, e);
		}

		/// <summary>
		/// Raises InternalMouseDown; a left click on the node that is already selected raises
		/// AfterSelect once more when AllowAfterSelectIfSelected is set; a right click shows the
		/// context menu.
		/// </summary>
		private void m_TreeView_MouseDown(object sender, MouseEventArgs e)
		{
			if (InternalMouseDown != null)
				InternalMouseDown(this, e);

			TreeNode node = m_TreeView.GetNodeAt(e.X, e.Y);
			if (e.Button == MouseButtons.Left && m_bAllowAfterSelectIfSelected && node != null && node == m_TreeView.SelectedNode)
				m_TreeView_AfterSelect(this, new TreeViewEventArgs(node, TreeViewAction.ByMouse));
			if (e.Button == MouseButtons.Right && m_ContextMenu != null)
				m_ContextMenu.Show(m_TreeView, new Point(e.X, e.Y));
		}

		#endregion

		#region Painting

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (Pen pen = new Pen(m_BorderColor))
				e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
		}

		#endregion

		#region Properties

		[Browsable(false)]
		public BaseTreeView InnerTreeView
		{
			get { return m_TreeView; }
		}

		[Browsable(false)]
		public TreeNodeCollection Nodes
		{
			get { return m_TreeView.Nodes; }
		}

		[Browsable(false)]
		public TreeNode SelectedNode
		{
			get { return m_TreeView.SelectedNode; }
			set { m_TreeView.SelectedNode = value; }
		}

		/// <summary>
		/// Index of the selected top-level node, -1 for none; setting it selects that node.
		/// </summary>
		[Browsable(false)]
		public int SelectedIndex
		{
			get
			{
				TreeNode node = m_TreeView.SelectedNode;
				return node == null ? -1 : m_TreeView.Nodes.IndexOf(node);
			}
			set
			{
				m_TreeView.SelectedNode = (value >= 0 && value < m_TreeView.Nodes.Count) ? m_TreeView.Nodes[value] : null;
			}
		}

		/// <summary>
		/// When true, clicking the node that is already selected raises AfterSelect again.
		/// </summary>
		[DefaultValue(false)]
		public bool AllowAfterSelectIfSelected
		{
			get { return m_bAllowAfterSelectIfSelected; }
			set { m_bAllowAfterSelectIfSelected = value; }
		}

		public Color BorderColor
		{
			get { return m_BorderColor; }
			set { m_BorderColor = value; Invalidate(); }
		}

		public ImageList ImageList
		{
			get { return m_TreeView.ImageList; }
			set { m_TreeView.ImageList = value; }
		}

		public int Indent
		{
			get { return m_TreeView.Indent; }
			set { m_TreeView.Indent = value; }
		}

		/// <summary>
		/// Whether the tree may show its vertical scroll bar.
		/// </summary>
		public bool IsVScrollVisible
		{
			get { return m_TreeView.Scrollable; }
			set { m_TreeView.Scrollable = value; }
		}

		public bool LabelEdit
		{
			get { return m_TreeView.LabelEdit; }
			set { m_TreeView.LabelEdit = value; }
		}

		public string PathSeparator
		{
			get { return m_TreeView.PathSeparator; }
			set { m_TreeView.PathSeparator = value; }
		}

		public int SelectedImageIndex
		{
			get { return m_TreeView.SelectedImageIndex; }
			set { m_TreeView.SelectedImageIndex = value; }
		}

		public bool ShowNodeToolTips
		{
			get { return m_TreeView.ShowNodeToolTips; }
			set { m_TreeView.ShowNodeToolTips = value; }
		}

		public SystemImageList SystemImageList
		{
			get { return m_TreeView.SystemImageList; }
			set { m_TreeView.SystemImageList = value; }
		}

		public bool UseDefaultToolTips
		{
			get { return m_TreeView.UseDefaultToolTips; }
			set { m_TreeView.UseDefaultToolTips = value; }
		}

		/// <summary>
		/// The menu shown on a right click in the tree.
		/// </summary>
		[DefaultValue(null)]
		public RALVONOContextMenu RALVONOContextMenu
		{
			get { return m_ContextMenu; }
			set { m_ContextMenu = value; }
		}

		#endregion

		#region Methods

		public void BeginUpdate()
		{
			m_TreeView.BeginUpdate();
		}

		public void EndUpdate()
		{
			m_TreeView.EndUpdate();
		}

		#endregion
	}
}
