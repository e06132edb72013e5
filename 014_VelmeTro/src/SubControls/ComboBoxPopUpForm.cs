/*
 * Shows a borderless drop-down form holding a ComboListBox filled from the list box passed in, and
 * reports the user's choice back through SelectionChanged. Moving the mouse moves the selection,
 * and releasing the button raises SelectionChanged and then closes the form. ProcessCmdKey handles
 * the arrow keys, Escape, Return and Tab, and swallows every other key. SetCornerType sets the
 * window's region and height, and the Resize handler keeps the width fixed at the drop-down width
 * worked out in the constructor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VelmeTro.GUI;
using VelmeTro.Delegates;
using VelmeTro.General;
using VelmeTro.Win32;

namespace VelmeTro.SubControls
{
	/// <summary>
	/// Summary description for ComboboxPopup.
	/// </summary>
	[ToolboxItem(false)]
	public class ComboBoxPopUpForm	: System.Windows.Forms.Form
	{
		#region Data

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private Control						parent = null;
		private ComboListBox			m_ListBox = null;
		/// <summary>
		/// Width the form is held to, set once in the constructor and enforced by
		/// ComboBoxPopUpForm_Resize.
		/// </summary>
		private int								m_DropDownWidth = 0;

		#endregion // Data

		#region Events

		/// <summary>
		/// Raised only from mouse-up, and only when an item is selected; keyboard closing does not
		/// raise it.
		/// </summary>
		public event ComboSelectionChangedEventHandler SelectionChanged;

		#endregion // Events

		#region Construction and Finalization

		/// <summary>
		/// Constructor for Listbox with precalculated drop down items
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="visibleItems"></param>
		/// <param name="selectedText">  selection</param>
		/// <param name="dropDownWidth">  calculated width (from owner control)</param>
		/// <param name="listbox"> actual content</param>
		public ComboBoxPopUpForm( Control parent, int visibleItems, string selectedText, int dropDownWidth, RALVONOListBox listbox, int nRadius)
		{
			this.parent = parent;

			// With NewStyle the width is 3 narrower, e.g. 150 becomes 147.
			m_DropDownWidth = GUIRender.NewStyle ? (dropDownWidth - 3) : dropDownWidth;


			// Must run before the list box is touched, because it creates m_ListBox.
			InitializeComponent();

			// The items are added before the data-binding members are copied.
			this.m_ListBox.Items.AddRange( listbox.Items );
  
			this.m_ListBox.DataSource = listbox.DataSource;
			this.m_ListBox.DisplayMember = listbox.DisplayMember;
			this.m_ListBox.ValueMember = listbox.ValueMember;
			this.m_ListBox.VisibleItems = visibleItems;

      // NewStyle draws with a radius of 1; otherwise the caller's radius is used.
      this.m_ListBox.ComboRadius = GUIRender.NewStyle ? 1 : nRadius;

      this.m_ListBox.Font = FontHelper.GetUnivers57Font(8.0f, FontStyle.Regular);
			this.m_ListBox.Cursor = System.Windows.Forms.Cursors.Hand;
			
			this.Width = m_DropDownWidth;
			this.Height = m_ListBox.Height;

			// Looks for selectedText among the items; if it is not found (-1), nothing is
			// selected.
			int nSel = this.m_ListBox.Items.IndexOf(selectedText);
			if (nSel > -1)
			{
				this.m_ListBox.SelectedIndex = nSel;
			}
 
			// Runs last because it uses the final ClientRectangle and list height, and it sets
			// Height and the list width again.
			this.SetCornerType(RoundedCorner.Bottom);

		}

		#endregion // Construction and Finalization

		#region Overrides of Form

		public override Color BackColor
		{
			// The getter always returns black, whatever InitializeComponent assigns; only the
			// setter is inherited.
			get
			{
				return Color.Black;
			}
		}

		
		public override Color ForeColor
		{
			get
			{
				return RALVONOColor.TextColor;
			}
		}

		#endregion // Overrides of Form

		#region Clean up any resources being used.

		protected override void Dispose( bool disposing )
		{

			if( disposing )
			{

				// Hides the form before the components are released.
				Hide();
				this.Visible = false;
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.m_ListBox = new ComboListBox();
			this.SuspendLayout();
			// 
			// m_ListBox
			// 
			this.m_ListBox.ColumnWidth = 0;
			this.m_ListBox.ComboRadius = 18;
			this.m_ListBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ListBox.ItemHeight = 18;
			this.m_ListBox.Location = new System.Drawing.Point(0, 0);
			this.m_ListBox.MultiColumn = false;
			this.m_ListBox.Name = "m_ListBox";
			this.m_ListBox.SelectedIndex = -1;
			this.m_ListBox.SelectedItem = null;
			this.m_ListBox.SelectedValue = null;
			this.m_ListBox.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.m_ListBox.Size = new System.Drawing.Size(192, 92);
			this.m_ListBox.Sorted = false;
			this.m_ListBox.TabIndex = 0;
			this.m_ListBox.Text = "comboListBox1";
			this.m_ListBox.TopIndex = 0;
			this.m_ListBox.ValueMember = "";
			this.m_ListBox.VisibleItems = 5;
			this.m_ListBox.InternalMouseUp += new MouseEventHandler(m_ListBox_MouseUp);
			this.m_ListBox.InternalMouseMove += new MouseEventHandler(m_ListBox_MouseMove);
			this.m_ListBox.InternalMouseWheel += new MouseEventHandler(m_ListBox_InternalMouseWheel);
			// 
			// ComboBoxPopUpForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(192, 120);
			this.ControlBox = false;
			this.Controls.Add(this.m_ListBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ComboBoxPopUpForm";
			this.ShowInTaskbar = false;
			this.TopMost = false;
			this.Resize += new System.EventHandler(this.ComboBoxPopUpForm_Resize);
			this.ResumeLayout(false);

		}

		#endregion

		#region EventHandlers

		private void m_ListBox_MouseMove(object sender, MouseEventArgs e)
		{
			int nNewIndex = this.m_ListBox.IndexFromPoint(e.X, e.Y);
			// Only a change of hovered index does work, so still mouse moves cause no repaint.
			if (m_ListBox.SelectedIndex != nNewIndex)
			{
				int nInvalIndex = m_ListBox.SelectedIndex;
				m_ListBox.SelectedIndex = nNewIndex;

				// The old item's rectangle is repainted at once so its highlight clears; this is
				// skipped when nothing was selected before.
				if (nInvalIndex != -1)
				{
					m_ListBox.Invalidate(this.m_ListBox.GetItemRectangle(nInvalIndex), true) ;
					m_ListBox.Update() ;
				}
			}
		}

		private void m_ListBox_MouseUp(object sender, MouseEventArgs e)
		{
			// The event is raised before Close so handlers can still read the list's selection.
			OnSelectionChanged();
			this.Close();
		}

		private void m_ListBox_InternalMouseWheel(object sender, MouseEventArgs e)
		{
			m_ListBox.SendMouseWheelEvent(sender, e);
		}
		#endregion // EventHandlers

		#region Methods
		public void SendMouseWheelEvent(object sender, MouseEventArgs e)
		{
			m_ListBox.SendMouseWheelEvent(sender, e);
		}

		private void ComboBoxPopUpForm_Resize(object sender, System.EventArgs e)
		{
			if (this.Width != m_DropDownWidth)
			{
				// Any resize snaps back, e.g. dragging to 200 returns to 147.
				this.Width = m_DropDownWidth;
			}
		}




	protected override bool ProcessCmdKey(ref Message msg, Keys keyData) 
	{	
		int nNewIndex;
		// Only messages with code 256 are handled here; all other messages fall through to the
		// final return and are absorbed.
		if (msg.Msg == 256) 
		{
            if (keyData == Keys.Down)
            {
				Console.WriteLine("Popup: KeyDown\n");
                nNewIndex = m_ListBox.SelectedIndex;
                Console.WriteLine("nNewIndex: " + nNewIndex.ToString());

				// From -1 (no selection) this gives 0, the first item; at the last of 5 items, 5
				// is out of range and the selection stays.
				nNewIndex++;
                Console.WriteLine("nNewIndex++: " + nNewIndex.ToString());
                if ((nNewIndex >= 0) && (nNewIndex < m_ListBox.Items.Count))
                {
					this.SelectedIndex = nNewIndex;
					Console.WriteLine("SelectedIndex: "+ this.SelectedIndex.ToString() + "\n");
                }
 
				return true ;
			}
			

			if (keyData == Keys.Up)
			{
				Console.WriteLine("Popup: KeyUp\n");
                nNewIndex = m_ListBox.SelectedIndex;
                Console.WriteLine("nNewIndex: " + nNewIndex.ToString());

				// At index 0 this gives -1, which is rejected, so the selection stays on the first
				// item.
				nNewIndex--;
                Console.WriteLine("nNewIndex--: " + nNewIndex.ToString());
                if ((nNewIndex >= 0) && (nNewIndex < m_ListBox.Items.Count))
                {
					this.SelectedIndex = nNewIndex;
					Console.WriteLine("SelectedIndex: "+ this.SelectedIndex.ToString() + "\n");
                }

				return true ;
			}
			if (keyData == Keys.Escape)
			{
				// Closes without raising SelectionChanged.
				this.Close();
				return true ;
			}
   
			if (keyData == Keys.Return)
			{
				// Sets the current index again through SetSelected and closes; SelectionChanged is
				// not raised.
				this.SelectedIndex = m_ListBox.SelectedIndex;
				this.Close();
				return true ;
			}
   
			if (keyData == Keys.Tab)
			{
				this.SelectedIndex = m_ListBox.SelectedIndex;
                this.Close();
				// Unlike Return, Tab is also passed on to the base so normal focus handling still
				// runs.
				return base.ProcessCmdKey(ref msg, keyData);
			}
     
		}

		// Absorb all the other keyboard events
		return true ;

	}



		private void OnSelectionChanged()
		{

			if (m_ListBox.SelectedItem != null)
			{
				// The event data carries the list's Text and its index.
				ComboSelChangedEventArgs e = new ComboSelChangedEventArgs(this.m_ListBox.Text, this.m_ListBox.SelectedIndex);
				if (SelectionChanged != null)
					this.SelectionChanged(this, e);
			}
		}

		/// <summary>
		/// Sets the rounded corner type of the drop down region
		/// </summary>
		/// <param name="corner"></param>
		public void SetCornerType(RoundedCorner corner)
		{
			m_ListBox.Corner = corner;

			if (GUIRender.NewStyle)
			{
				// A zero region handle removes any custom region, so the window is a plain
				// rectangle.
				WindowsAPI.SetWindowRgn(this.Handle, new System.IntPtr(0), true);
			}
			else
			{
				//
				// Rounded Dropdown Box
				Region rgn = Regions.RegionOfSpecialRoundedRect(this.ClientRectangle, new Size(m_ListBox.ComboRadius, m_ListBox.ComboRadius), corner);
				Graphics g = this.CreateGraphics();
				// The region is rounded with ComboRadius in both directions; the Graphics is
				// needed only for GetHrgn and is disposed right after.
				WindowsAPI.SetWindowRgn(this.Handle, rgn.GetHrgn(g), true);
				g.Dispose();
			}

			//
			// Remove the overlap at the top
			if (corner == RoundedCorner.Top)
			{
				// A top-rounded popup is 2 pixels shorter than its list, e.g. 92 becomes 90.
				this.Height = m_ListBox.Height - 2;
			}
			else 
			{
				this.Height = m_ListBox.Height;
			}

			this.m_ListBox.Width = this.Width;

		}
		#endregion // Methods

		#region Inquiry Methods

		public object SelectedItem
		{
			get
			{
				return m_ListBox.SelectedItem;
			}
		}

		public int SelectedIndex
		{
			get
			{
				return m_ListBox.SelectedIndex;
			}
			set
			{
				// SetSelected(value, true) throws for an index outside the list, so callers check
				// the range first.
				m_ListBox.SetSelected ( value, true );
			}

		}

		/// <summary>
		/// Hides Control.Parent and returns the control given to the constructor, not the form's
		/// container.
		/// </summary>
		public System.Windows.Forms.Control	Parent
		{
			get
			{
				return parent;
			}
		}

		#endregion // Inquiry Methods
	}
}
