using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace VelmeTro.GUI
{
	public class LMSSplitter : System.Windows.Forms.Splitter
	{
		private VelmeTro.GUI.RALVONOContextMenu m_ContextMenu;
		/// <summary>
		/// Default constructor
		/// </summary>
		public LMSSplitter() : base()
		{
		}

		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			// Base handling runs before the menu opens.
			base.OnMouseUp (e);
			if ((e.Button == MouseButtons.Right) && (m_ContextMenu != null))
			{
				// Shown at the click point in splitter coordinates. Without a menu set, a right
				// click does nothing extra.
				m_ContextMenu.Show(this, new Point(e.X, e.Y));
			}
		}

		#region RALVONOContextMenu

		/// <summary>
		/// Gets or sets a pointer to the RALVONOContextMenu shown when right-clicking on the LMSSplitter.
		/// </summary>
		[Category("Behavior"), Browsable(false), DefaultValue(""), Description("Gets or sets the RALVONOContextMenu associated with the control.")]
		public VelmeTro.GUI.RALVONOContextMenu RALVONOContextMenu
		{
			get { return m_ContextMenu; }
			set { m_ContextMenu = value; }
		}

		/// <summary>
		/// Gets the contextmenu associated with the control.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			EditorBrowsable(EditorBrowsableState.Never)]
		public new ContextMenu ContextMenu
		{
			// Always null and has no setter, so through this type a right-click menu comes only
			// from RALVONOContextMenu.
			get {return null;}
		}
		#endregion
	}
}
