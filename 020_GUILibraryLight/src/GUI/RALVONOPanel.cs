/*
 * A double-buffered panel that can show a RALVONOContextMenu on right-click and takes its colors
 * and font from the library's palette rather than from stored values. The background color comes
 * from the flat flag first, then from the parent, then from a fixed gray-white. The fore color
 * always comes from RALVONOColor, and the font is passed through GUIRender. The corner style is
 * only stored and returned here.
 */
namespace VelmeTro.GUI
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using VelmeTro.General;
	using VelmeTro.Drawing;

	[ToolboxItem(true), 
	ToolboxBitmap(typeof(RALVONOPanel),"RALVONOPanel.bmp")] 
	public class RALVONOPanel : RALVONOBufferedPanel
	{											
		private RALVONOContextMenu			m_ContextMenu			=	null;
		protected CornerStyles			m_CornerStyle;
		/// <summary>
		/// When true, BackColor always reads gray-white whatever the parent is. Only the
		/// one-argument constructor sets it; the parameterless constructor leaves it false.
		/// </summary>
		protected bool                  FlatBackColor;
		#region RALVONOPanel	
		public RALVONOPanel() 
		{
			Name = ToString();			

			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// Transparent back colors must be supported, because BackColor can return
			// Color.Transparent. Painting everything in WM_PAINT with optimized double buffering
			// reduces flicker.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}

		public RALVONOPanel(bool FlatBack) 
		{
			Name = ToString();			

			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			FlatBackColor = FlatBack;
		}

		protected override void Dispose(bool disposing) 
		{
            base.Dispose(disposing);
		}
		#endregion RALVONOPanel
		#region OnMouse*
		protected override void OnMouseUp(MouseEventArgs e) 
		{
			base.OnMouseUp(e);

			// Only a right-button release opens the menu, placed at the cursor position in this
			// panel's client coordinates. With no menu assigned, nothing happens.
			if (e.Button == MouseButtons.Right)
				if (null != m_ContextMenu) 
				{
					m_ContextMenu.Show(this, new Point(e.X,e.Y));		
				}				
		}
		#endregion OnMouse*
		#region Properties

		// corner style
		public enum CornerStyles {Square, Rounded, None = Square};

		[DefaultValue("Square"), Browsable(true), 
		Description("Determines type of corner used by the panel."), 
		Category("Appearance")]
		public CornerStyles CornerStyle 
		{
			set 
			{
				m_CornerStyle = value;								
			}
			get 
			{
				return m_CornerStyle;
			}
		}

		[DefaultValue(""), Browsable(false),
		Description("Gets or sets the RALVONOContextMenu associated with the control."), 
		Category("Behavior")]
		public RALVONOContextMenu RALVONOContextMenu 
		{
			set 
			{
				m_ContextMenu = value;
			}
			get 
			{
				return m_ContextMenu;
			}
		}

		/// <summary>
		/// This hides the inherited menu from the designer and from serialization. It always reads
		/// null, so menus are attached through RALVONOContextMenu.
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
		EditorBrowsable(EditorBrowsableState.Never)] 
		public new System.Windows.Forms.ContextMenu ContextMenu 
		{
			get 
			{
				return null;
			}
		}

		/// <summary>
		/// This override has no setter, so the value is worked out again on each read. The checks
		/// run in order: the flat flag wins first, then a parent's color is inherited, and a panel
		/// without a parent falls back to gray-white.
		/// </summary>
		public override Color BackColor 
		{
			get 
			{
                if (FlatBackColor)
                    return RALVONOColor.GrayWhite;
                if (Parent != null) 
				{
					if (Parent.GetType().Name == "VelmeTro.GUI.LMSControlPanel")
					{
						MessageBox.Show("Eventually not supported by Viewer-GUILibrary!\nif (Parent.GetType().Name == \"VelmeTro.GUI.LMSControlPanel\")");
						return Color.Transparent;
					}
					else
						return Parent.BackColor;
				}
				else
					return RALVONOColor.GrayWhite;
			}
		}

		public override Color ForeColor 
		{
			get 
			{
				// Any assigned fore color is ignored on read; the palette's text color is always
				// returned.
				return RALVONOColor.TextColor;
			}
		}

		public override Font Font 
		{
			get 
			{
				// The returned font is whatever GUIRender.GetFont gives for the stored base font,
				// so an assigned font is not returned as is.
				return GUIRender.GetFont(base.Font);
			}
		}
		#endregion Properties
	}
}
