 /*
  * A drop-down editor for a single table cell. Load records the cell's row, column, sub-item and
  * owning TableView, refills the list and shows the sub-item's current text. Unload copies the
  * box's text back into that sub-item. Load (or the SubItem setter) must run before Unload,
  * because Unload writes through the stored sub-item reference.
  */
 using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;
using TableControl.Items;

namespace TableControl.Controls
{
    public class CLComboBox : System.Windows.Forms.ComboBox, IEmbeddedControl
    {
        private System.ComponentModel.Container components;

        #region Internal variables

        private int m_iRow;
        private int m_iColumn;
        /// <summary>
        /// Sub-item of the cell being edited; stored by Load and written back by Unload.
        /// </summary>
        private CLSubItem m_SubItem;
        private TableView m_TableControl;

        #endregion
        #region Class constructors, finalizers, and co.

        public CLComboBox()
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit Dispose call (disposing true), not on the
            // finalizer path.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region Event handlers.

        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(System.EventArgs e)
        {
            base.OnLostFocus(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        #endregion
        #region IEmbeddedControl Members

        public int RowIndex
        {
            set
            {
                m_iRow = value;
            }
            get
            {
                return m_iRow;
            }
        }
        public int ColumnIndex
        {
            set
            {
                m_iColumn = value;
            }
            get
            {
                return m_iColumn;
            }
        }
        public CLSubItem SubItem
        {
            set
            {
                m_SubItem = value;
            }
            get
            {
                return m_SubItem;
            }
        }
        public TableView TableControl
        {
            set
            {
                m_TableControl = value;
            }
            get
            {
                return m_TableControl;
            }
        }

        /// <summary>
        /// Reads the current edited value without committing it to the sub-item, unlike Unload.
        /// </summary>
        public string ReturnText() { return Text; }
        /// <summary>
        /// Always returns true. subItem must not be null, because its Text is read at the end.
        /// </summary>
        public bool Load(int iRow, int iColumn, CLSubItem subItem, TableView TableControl)
        {
            RowIndex = iRow;
            ColumnIndex = iColumn;
            m_SubItem = subItem;
            m_TableControl = TableControl;

            // Every call to Load refills the list with these entries.
            Items.Clear();
            Items.Add("choice 1");
            Items.Add("choice 2");
            Items.Add("choice 3");
            Text = subItem.Text;

            return true;
        }

        /// <summary>
        /// Commits the edit by replacing the sub-item's text with the box's current Text.
        /// </summary>
        public void Unload() { m_SubItem.Text = Text; }

        #endregion

        #region Methods inherited from Component
        private void InitializeComponent()
        {
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CLComboBox_KeyPress);

        }
        #endregion

        private void CLComboBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

        }
    }
}
