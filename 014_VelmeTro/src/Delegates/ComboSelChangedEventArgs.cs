/*
 * Two read-only event payloads for selection changes. One pairs the selected string with its
 * integer index, the other pairs the string with a TreeNode; both values are fixed in the
 * constructor.
 */
using System;
using System.Windows.Forms;


namespace VelmeTro.Delegates
{
	public class ComboSelChangedEventArgs: EventArgs
	{
		private string m_SelectedValue;
		private int m_SelectedIndex;

		public ComboSelChangedEventArgs(string selectedValue, int selectedIndex)
		{
			m_SelectedValue = selectedValue;
			m_SelectedIndex = selectedIndex;
		}

		public string Value{get{return m_SelectedValue;}}
		public int Index{get{return m_SelectedIndex;}}
	}

	public class TreeComboSelChangedEventArgs: EventArgs
	{
		private string m_SelectedValue;
		private TreeNode m_SelectedNode;

		public TreeComboSelChangedEventArgs(string selectedValue, TreeNode selectedNode)
		{
			m_SelectedValue = selectedValue;
			m_SelectedNode = selectedNode;
		}

		public string Value{get{return m_SelectedValue;}}
		public TreeNode Node{get{return m_SelectedNode;}}
	}
}
