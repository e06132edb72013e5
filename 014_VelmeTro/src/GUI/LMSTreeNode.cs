using System;
using System.Windows.Forms;
using VelmeTro.Pattern;
using VelmeTro.General;

namespace VelmeTro.GUI
{
	/// <summary>
	/// Tree node carrying selection, partial selection and cut flags. The flags are independent of
	/// each other and of TreeNode's own selection. Setting one only stores the value, so nothing is
	/// repainted.
	/// </summary>
	public class LMSTreeNode : TreeNode
	{
		/// <summary>
		/// All three flags start false.
		/// </summary>
		private bool m_isSelected;
		private bool m_isCut;
		private bool m_isPartSelected;

		/// <summary>
		/// Default constructor
		/// </summary>
		public LMSTreeNode():base()
		{
		}

		/// <summary>
		/// Constructor where the text in the tree node is set 
		/// </summary>
		/// <param name="text">Text to be displayed by the tree node</param>
		public LMSTreeNode(string text):base(text)
		{
		}

		/// <summary>
		/// Constructor where the text in the tree node and the subnodes are set 
		/// </summary>
		/// <param name="text">Text to be displayed by the tree node</param>
		/// <param name="children">subnodes to the tree node</param>
		public LMSTreeNode(string text, LMSTreeNode[] children):base(text, children)
		{
		}

		/// <summary>
		/// Constructor where the text in the tree node, the image index , the selected image index and the subnodes are set 
		/// </summary>
		/// <param name="text">Text to be displayed by the tree node</param>
		/// <param name="imageIndex">Index to the image when the treenode is not selected </param>
		/// <param name="selectedImageIndex">Index to the image when the treenode is selected </param>
		/// <param name="children">subnodes to the tree node</param>
		public LMSTreeNode(string text, System.Int32 imageIndex, System.Int32 selectedImageIndex, LMSTreeNode[] children):base(text, imageIndex, selectedImageIndex, children)
		{
		}

		/// <summary>
		/// Is the tree node selected
		/// </summary>
		public bool IsSelected
		{
			get { return m_isSelected;}
			set {m_isSelected = value;}
		}

		/// <summary>
		/// Is the tree node cut
		/// </summary>
		public bool IsCut
		{
			get { return m_isCut;}
			set {m_isCut = value;}
		}

		/// <summary>
		/// Is the tree node part selected
		/// </summary>
		public bool IsPartSelected
		{
			get { return m_isPartSelected;}
			set {m_isPartSelected = value;}
		}


	}
}
