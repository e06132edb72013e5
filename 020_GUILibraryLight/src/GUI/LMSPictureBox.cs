using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace VelmeTro.GUI
{
	/// <summary>
	/// Summary description for LMSPictureBox.
	/// </summary>
	public class LMSPictureBox : PictureBox
	{
		#region Constructor

		public LMSPictureBox()
		{
			
		}

		#endregion

		#region Overridden Base Members

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// The menu opens after the base handlers run, only for the right button and only when
			// a menu is assigned. The point is in this control's client coordinates.
			if( e.Button == MouseButtons.Right && m_ContextMenu != null)
			{
				m_ContextMenu.Show(this, new Point(e.X, e.Y));
			}
		}
		#endregion

		#region Context Menu Property (New)

		private RALVONOContextMenu m_ContextMenu;

		[DefaultValue("")]
		[Category("Behavior")]
		[Description("Gets or sets the RALVONOContextMenu associated with the control.")]
		[Browsable(false)]
		public RALVONOContextMenu RALVONOContextMenu
		{
			get {return m_ContextMenu;}
			set {m_ContextMenu = value;}
		}
		#endregion
		#region Context Menu Property (Hide base class behavior)

		/// <summary>
		/// This hides the inherited menu so only RALVONOContextMenu is used. Code holding a PictureBox
		/// or Control reference still reaches the base property.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ContextMenu ContextMenu
		{
			// This will always return null...
			get {return null;}
		}

		#endregion
	}
}
