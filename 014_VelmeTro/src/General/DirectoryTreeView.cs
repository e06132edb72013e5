/*
 * Tree view that doubles its default width and places itself on a form.
 */
using System.Windows.Forms;

namespace VelmeTro.General
{
	internal class DirectoryTreeView : TreeView
	{		
		public DirectoryTreeView(  Form parentForm )
		{
			this.Width *= 2;
			this.Parent = parentForm;
		}
	}
}
