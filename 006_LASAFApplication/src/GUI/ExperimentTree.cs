using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonDataStructures;
using GUISubject;
using SoftwarePatterns;

namespace LASLife.GUI
{
    /// <summary>
    /// The experiment tree of the main frame: the experiments, collections and images of the data
    /// container, as the experiment manager mirrors them. The node chosen by the user is written
    /// to the experiment tree subject node; a selection that a command sets there is shown. A
    /// click with Ctrl adds the node to the selection (the selected element IDs), for the
    /// commands that work on several elements.
    /// Renaming a node in place runs the rename command through RenameNode. Without a data
    /// container connection (no experiment manager) the tree stays empty.
    /// </summary>
    public class ExperimentTree : TreeView
    {
        private IObserver m_Observer;
        private bool m_bUpdatingSelection = false;

        /// <summary>
        /// The nodes of the selected element IDs, the selected node last.
        /// </summary>
        private List<TreeNode> m_SelectedNodes = new List<TreeNode>();
        private bool m_bRightClick = false;

        /// <summary>
        /// Runs the rename of an element; set by the frame's menus. Returns true when the name was
        /// taken.
        /// </summary>
        public Func<int, string, bool> RenameNode;

        public ExperimentTree()
        {
            Width = 250;
            HideSelection = false;
            LabelEdit = true;

            if (ExperimentManager.Instance != null)
            {
                ExperimentManager.Instance.EndUpdate += new EventHandler(OnExperimentManagerEndUpdate);
            }
            m_Observer = SubjectManager.CreateObserver("ExperimentTree");
            m_Observer.Register(ExpTreeSubjectNode.Instance.SelectedElementID);
            m_Observer.UpdateEvent += new ObserverUpdateHandler(OnObserverUpdate);
            RefreshTree();
        }

        /// <summary>
        /// The element ID of the selected node; 0 without a selection.
        /// </summary>
        public int SelectedElementID
        {
            get { return SelectedNode == null ? 0 : (int)SelectedNode.Tag; }
        }

        /// <summary>
        /// Reads the experiment manager's tree again and shows it; nodes keep their expansion.
        /// </summary>
        public void RefreshTree()
        {
            if (ExperimentManager.Instance == null)
            {
                return;
            }
            DCNode root = ExperimentManager.Instance.RootNode;
            root.Update();
            BeginUpdate();
            try
            {
                FillNodes(Nodes, root.Children);
            }
            finally
            {
                EndUpdate();
            }
            ShowSelection();
        }

        private void FillNodes(TreeNodeCollection treeNodes, List<DCNode> children)
        {
            for (int i = 0; i < children.Count; i++)
            {
                DCNode child = children[i];
                TreeNode treeNode = null;
                for (int j = i; j < treeNodes.Count; j++)
                {
                    if ((int)treeNodes[j].Tag == child.ElementID)
                    {
                        treeNode = treeNodes[j];
                        if (j != i)
                        {
                            treeNodes.RemoveAt(j);
                            treeNodes.Insert(i, treeNode);
                        }
                        break;
                    }
                }
                if (treeNode == null)
                {
                    treeNode = new TreeNode();
                    treeNode.Tag = child.ElementID;
                    treeNodes.Insert(i, treeNode);
                }
                if (treeNode.Text != child.Name)
                {
                    treeNode.Text = child.Name;
                }
                FillNodes(treeNode.Nodes, child.Children);
            }
            while (treeNodes.Count > children.Count)
            {
                treeNodes.RemoveAt(treeNodes.Count - 1);
            }
        }

        private TreeNode FindNode(TreeNodeCollection treeNodes, int elementID)
        {
            foreach (TreeNode treeNode in treeNodes)
            {
                if ((int)treeNode.Tag == elementID)
                {
                    return treeNode;
                }
                TreeNode found = FindNode(treeNode.Nodes, elementID);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Selects the node of the element the subject node names, once the tree holds it.
        /// </summary>
        private void ShowSelection()
        {
            int elementID = ExpTreeSubjectNode.Instance.SelectedElementID.Value;
            TreeNode treeNode = FindNode(Nodes, elementID);
            if (treeNode != null && treeNode != SelectedNode)
            {
                m_bUpdatingSelection = true;
                try
                {
                    SelectedNode = treeNode;
                    WriteSelection(treeNode, false);
                }
                finally
                {
                    m_bUpdatingSelection = false;
                }
            }
        }

        /// <summary>
        /// Makes the node the selected element, alone or added to the nodes selected before; the
        /// other selected nodes are marked.
        /// </summary>
        private void WriteSelection(TreeNode treeNode, bool bAdd)
        {
            if (!bAdd)
            {
                foreach (TreeNode selected in m_SelectedNodes)
                {
                    selected.BackColor = BackColor;
                    selected.ForeColor = ForeColor;
                }
                m_SelectedNodes.Clear();
            }
            m_SelectedNodes.RemoveAll(delegate(TreeNode selected) { return selected.TreeView == null; });
            m_SelectedNodes.Remove(treeNode);
            if (treeNode != null)
            {
                m_SelectedNodes.Add(treeNode);
            }
            int[] ids = new int[m_SelectedNodes.Count];
            for (int i = 0; i < ids.Length; i++)
            {
                ids[i] = (int)m_SelectedNodes[i].Tag;
                if (m_SelectedNodes[i] != treeNode)
                {
                    m_SelectedNodes[i].BackColor = System.Drawing.SystemColors.Highlight;
                    m_SelectedNodes[i].ForeColor = System.Drawing.SystemColors.HighlightText;
                }
            }
            if (treeNode != null)
            {
                treeNode.BackColor = BackColor;
                treeNode.ForeColor = ForeColor;
            }

            int elementID = treeNode == null ? 0 : (int)treeNode.Tag;
            ExpTreeSubjectNode node = ExpTreeSubjectNode.Instance;
            node.SelectedElementID.Value = elementID;
            node.HighlightedElementID.Value = elementID;
            node.SelectedElementIDs.Value = ids;
            SubjectManager.Update();
        }

        private void OnExperimentManagerEndUpdate(object sender, EventArgs e)
        {
            RefreshTree();
        }

        private void OnObserverUpdate(object source, EventArgs e)
        {
            if (!m_bUpdatingSelection)
            {
                ShowSelection();
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (!m_bUpdatingSelection)
            {
                m_bUpdatingSelection = true;
                try
                {
                    WriteSelection(e.Node, (Control.ModifierKeys & Keys.Control) != 0 || (m_bRightClick && m_SelectedNodes.Contains(e.Node)));
                }
                finally
                {
                    m_bUpdatingSelection = false;
                }
            }
        }

        /// <summary>
        /// A right click selects the node under the mouse before the context menu opens; on a
        /// selected node it keeps the other selected nodes. The release is taken, not the node
        /// click: a press that ends an open label edit gets no node click under Mono.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            TreeNode node = GetNodeAt(e.Location);
            if (e.Button == MouseButtons.Right && node != null)
            {
                m_bRightClick = true;
                try
                {
                    SelectedNode = node;
                }
                finally
                {
                    m_bRightClick = false;
                }
                ExpTreeSubjectNode.Instance.RightButtonSelectedElementID.Value = (int)node.Tag;
                SubjectManager.Update();
            }
        }

        /// <summary>
        /// The label keeps the new text only when the rename command took the name; the tree shows
        /// the element's name again on the next update.
        /// </summary>
        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            if (e.Label != null && RenameNode != null)
            {
                e.CancelEdit = true;
                RenameNode((int)e.Node.Tag, e.Label);
                RefreshTree();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_Observer != null)
            {
                if (ExperimentManager.Instance != null)
                {
                    ExperimentManager.Instance.EndUpdate -= new EventHandler(OnExperimentManagerEndUpdate);
                }
                m_Observer.Dispose();
                m_Observer = null;
            }
            base.Dispose(disposing);
        }
    }
}
