/*
 * A grid that edits one cell at a time through a single NumericTextBox kept hidden on the client
 * area panel. When the selection becomes exactly one cell, the box is placed and sized over that
 * cell, filled with its text, shown and focused. When the box submits, its text is written to the
 * first selected cell and the box is hidden again. The scroll handlers keep the box over its cell,
 * and InputType and DecimalPlacesAllowed are passed on so the box filters input the same way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace VelmeTro.GUI
{
	/// <summary>
	/// Summary description for RALVONOGridEdit.
	/// </summary>
	public class RALVONOGridEdit : RALVONOGridControl
	{
		private RALVONOGridEditInputOptions m_InputType;
	private int m_decPlaces;
		/// <summary>
		/// One editor reused for every cell; the constructor adds it to ClientAreaPanel.
		/// </summary>
		private NumericTextBox lmstxtCellData = new NumericTextBox();

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public RALVONOGridEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			lmstxtCellData.TextSubmitted+=new EventHandler(lmstxtCellData_TextSubmitted);

			lmstxtCellData.Visible = false;

			// The cast throws InvalidCastException if ClientAreaPanel is not a ClientPanel.
			ClientPanel c = (ClientPanel) ClientAreaPanel;
			c.Controls.Add(lmstxtCellData);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.SuspendLayout();
			// 
			// m_BottomRightControl
			// 
			this.m_BottomRightControl.Location = new System.Drawing.Point(17, 17);
			this.m_BottomRightControl.Name = "m_BottomRightControl";
			this.m_BottomRightControl.TabIndex = 2;
			this.CellSelectionChangedEventHandler += new System.EventHandler(this.ModuleGridEditII_CellSelectionChangedEventHandler);
			// 
			// RALVONOGridEdit
			// 
			this.Name = "RALVONOGridEdit";
			this.Controls.SetChildIndex(this.m_BottomRightControl, 0);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Row of the first selected cell, or -1 when nothing is selected.
		/// </summary>
		public int SelectedCellRow
		{
			get
			{
				if(SelectedItemsList.Count>0)
				{
					RALVONODataElement cs=(RALVONODataElement)m_SelectedItemList[0];
					return cs.RowIndex;
				}
				return -1;
			}
		}

		public int SelectedCellColumn
		{
			get
			{
                if(SelectedItemsList.Count > 0)
				{
					RALVONODataElement cs=(RALVONODataElement)m_SelectedItemList[0];
					return cs.ColumnIndex;
				}
				return -1;
			}
		}

		public RALVONOGridEditInputOptions InputType 
		{
			
			get
			{
				return m_InputType;
			}
			set
			{
				m_InputType = value;
				// Passed on to the editor; choosing String also clears the editor's text.
				lmstxtCellData.InputType = value;
			}
		}

		public int DecimalPlacesAllowed
		{
			get
			{
				return m_decPlaces;	
			}
			set
			{
				m_decPlaces = value;
				lmstxtCellData.DecimalPlacesAllowed = value;
			}
		}
        #region Event Handlers
        protected override void m_HScroll_ValueChanged(object sender, EventArgs e)
		{
			// The selected cell is fetched before the base handler runs, but its Left is read only
			// afterwards; the new element is used only when nothing is selected and is then
			// ignored.
			RALVONODataElement cs= new RALVONODataElement();
			if(m_SelectedItemList.Count>0)
			{
				cs=(RALVONODataElement)m_SelectedItemList[0];
			}
			base.m_HScroll_ValueChanged(sender,e);

            if (m_SelectedItemList.Count > 0)
            {
                lmstxtCellData.Left = cs.Left;
                lmstxtCellData.Refresh();
            }
		}

		/// <summary>
		/// Same pattern as the horizontal handler, moving the editor's Top instead.
		/// </summary>
		protected override void m_VScroll_ValueChanged(object sender, EventArgs e)
		{
			RALVONODataElement cs= new RALVONODataElement();
			if(m_SelectedItemList.Count>0)
			{
				cs=(RALVONODataElement)m_SelectedItemList[0];
			}
			base.m_VScroll_ValueChanged(sender,e);

            if (m_SelectedItemList.Count > 0)
            {
                lmstxtCellData.Top = cs.Top;
                lmstxtCellData.Refresh();
            }
		}

		/// <summary>
		/// Writes to the first selected cell; with nothing selected, the typed text is dropped and
		/// the box stays visible.
		/// </summary>
		private void lmstxtCellData_TextSubmitted(object sender, EventArgs e)
		{
			if(m_SelectedItemList.Count>0)
			{
				RALVONODataElement cs = (RALVONODataElement)m_SelectedItemList[0];
				cs.Text = lmstxtCellData.Text;
				// Stays disabled and hidden until the next single-cell selection enables it again.
				lmstxtCellData.Enabled = false;
				lmstxtCellData.Visible = false;
			}
		}

		private void ModuleGridEditII_CellSelectionChangedEventHandler(object sender, EventArgs e)
		{
			// An empty or multi-cell selection leaves the editor exactly as it was.
			if(SelectedItemsList.Count==1)
			{
				RALVONODataElement CS=(RALVONODataElement)SelectedItemsList[0];
				lmstxtCellData.Left=CS.Left;
				lmstxtCellData.Top=CS.Top;
				lmstxtCellData.Size=CS.Size;
				// Setting Text runs NumericTextBox's OnTextChanged, so cell text that fails the
				// current input type is replaced by the box's last accepted value.
				lmstxtCellData.Text=CS.Text;
				lmstxtCellData.TextAlign=HorizontalAlignment.Center;
				lmstxtCellData.BringToFront();
				lmstxtCellData.Enabled = true;
				lmstxtCellData.Visible = true;
				// Focus lets typing go straight into the editor.
				lmstxtCellData.Focus();
			}
		}
		#endregion

    }

    




}
