/*
 * Holds the state of one item of a workflow bar: its text, its ID and its Active, Disabled and
 * Attention flags. Public layout fields (regions, rectangles, bitmaps, index, mouse-over) are
 * never assigned by this class itself. Setting Text, Attention, Disabled or Active calls Refresh
 * on the bar in m_Control when one is set, so each such change repaints the bar at once. ID
 * changes do not repaint. The component otherwise only creates and disposes a designer container.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace VelmeTro.SubControls
{
    [ToolboxItem(false)]
    public class WorkflowItem : System.ComponentModel.Component
    {
        private string m_Text;
        private object m_ID;
        private bool m_Active;
        private bool m_Disabled;
        private bool m_Attention;
        /// <summary>
        /// Read through Index; nothing in this class assigns it, so it stays 0 unless it is set
        /// from outside.
        /// </summary>
        public int m_Index;
        public bool m_MouseOver;
        public Region m_RegionTop;
        public Region m_RegionActiveTop;
        public Region m_RegionBottom;
        public Rectangle m_LabelRectangle;	
        public Region m_RegionClick;
        public Rectangle m_PictureRect;
        /// <summary>
        /// Bitmaps for the disabled and active states; this class neither creates nor disposes
        /// them.
        /// </summary>
        public Bitmap BitmapDisabled;
        public Bitmap BitmapActive;
		
        /// <summary>
        /// Owning bar; while it is null, the property setters change state without any repaint.
        /// </summary>
        internal VelmeTro.GUI.RALVONOWorkflowBar m_Control;
		#region Designer generated code
		/// <summary>
		/// Required by the Designer
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		/// <summary>
		/// m_Active and m_ID keep their defaults, false and null; Text starts as an empty string
		/// rather than null.
		/// </summary>
		public WorkflowItem()
		{
			InitializeComponent();
			m_Text = "";
			m_Disabled = false;
			m_Attention = false;
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Component Designer generated code
		/// <summary>
		/// Required by Designer support - do not modify
		/// the following method
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
		                
        [ DescriptionAttribute("Text of the workflow item."),
        BindableAttribute(true),
        CategoryAttribute("Item Properties")]
        public string Text
        {
            get
            {
                return this.m_Text;
            }
            set
            {
                this.m_Text = value;
                // The bar refreshes on every assignment, even an unchanged one; setting Text to
                // its current value still repaints.
                if (m_Control != null)
                {
                    m_Control.Refresh();
                }
            }
        }

        [
        BindableAttribute(true),
        CategoryAttribute("Item Properties"),
        Description("Attention state of the workflow item.")
        ]
        public bool Attention
        {
            get
            {
                return this.m_Attention;
            }
            set
            {
                this.m_Attention = value;
                if (m_Control != null)
                {
                    m_Control.Refresh();
                }
            }
        }

        [CategoryAttribute("Item Properties"),
        BindableAttribute(true),
        Description("Set the disable state of the workflow item.")]
        public bool Disabled
        {
            get
            {
                return this.m_Disabled;
            }
            set
            {
                this.m_Disabled = value;
                if (m_Control != null)
                {
                    m_Control.Refresh();
                }
            }
        }

        [CategoryAttribute("Item Properties"),
        DescriptionAttribute("ID of the item."),
        BindableAttribute(true)]
        public object ID
        {
            get
            {
                return this.m_ID;
            }
            // Unlike the other setters, this one does not refresh the bar.
            set
            {
                this.m_ID = value;
            }
        }

        [BindableAttribute(true),
        CategoryAttribute("Item Properties"),
        Description("Activation state of the item.")
        ]
        public bool Active
        {
            get
            {
                return this.m_Active;
            }
            set
            {
                this.m_Active = value;
                if (m_Control != null)
                {
                    m_Control.Refresh();
                }
            }
        }
	
        /// <summary>
        /// Read-only; the value comes from the public m_Index field.
        /// </summary>
        public int Index
        {
            get
            {
                return this.m_Index;
            }
        }
    }
}
