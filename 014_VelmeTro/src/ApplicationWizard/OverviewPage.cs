using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelmeTro.ApplicationWizard
{
    /// <summary>
    /// OverviewPage, derived from BasePage, displays an overview of execution steps 
    /// </summary>
    public class OverviewPage : BasePage
	{
        // Members
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// OverviewPage constructor
        /// </summary>
		public OverviewPage()
		{
			// called from designer
			// to initialize component
			InitializeComponent();
            // Keeps this page out of the contents page.
            m_showInContentsPage = false;
		}

        protected override void SetBasicScreenLayout()
        {
            // The page shows no panel1, so it is taken off the control list if present.
            if ( (this.Controls.Contains( panel1 )) )
            {
                this.Controls.Remove( panel1 );
            }
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used. Called from the framework.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
            base.Dispose (disposing);
        }

        #endregion Dispose

        #region Resize methods

        /// <summary>
        /// Event happens when resizing OverviewPage
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize( e );
            // Items are laid out again each time the page changes size.
            CalculatePositions();
        }



        /// <summary>
        /// Calculate the position and size for every StepOverviewItem
        /// </summary>
        public override void CalculatePositions()
        {
            IOverviewPageData parentWizard = ParentWizard;
            if (parentWizard == null)
                return;
            
            Size size = this.Size;
            // Only the area below the description label is used for the items.
            size.Height -= m_Description.Bottom;

            int lines = 0;
            int columns = 1;


            if (parentWizard == null || parentWizard.Items == null)
                return;

            StepOverviewItem[] items = parentWizard.Items;

            // The grid holds at most eight items, in up to four rows and two columns; more than
            // eight throws.
            if (items.Length <= 4)
            {
                lines = items.Length;
            }
            else if (items.Length <= 8)
            {
                lines = 4;
                columns = 2;
            }
            else
            {
                throw new IndexOutOfRangeException("Too many pages in the wizard");
            }


            // With two columns each item is half the width less 40: a width of 800 gives 360 per
            // item.
            int width = size.Width / columns - 40;
            // With more than four items each row gets a quarter of the free height, so with five
            // to eight items the rows keep the same height and the second column may stay partly
            // empty.
            int height = (size.Height - 40) / 4;

            if (items.Length > 0 && items.Length <= 4)
            {
                // With one to four items they share the full height in one column; an empty item
                // list lays out nothing.
                height = (size.Height - 40) / items.Length;
            }

            // Items start 20 pixels in from the left and 20 pixels below the description.
            Point pos = new Point(20, m_Description.Bottom + 20);

            for (int line = 0; line < lines; line++)
            {
                for (int col = 0; col < columns; col++)
                {
                    // Items fill the grid column by column, four rows per column: index 5 of eight
                    // items sits in row 1 of column 1.
                    int index = line + 4 * col;
                    if (index < items.Length)
                    {
                        items[index].Location = pos;
                        items[index].Size = new Size(width, height);
                        items[index].CalculatePositions();
                        pos.X += width;
                    }
                }
                pos.Y += height;
                // Each row starts again at the left margin.
                pos.X = 20;
            }
        }
        #endregion Resize methods

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // m_Title
            // 
            this.m_Title.Name = "m_Title";
            // 
            // m_Description
            // 
            this.m_Description.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_Description.Name = "m_Description";
            this.m_Description.Size = new System.Drawing.Size( 776, 44 );
            // 
            // m_overviewEntry
            // 
            this.m_overviewEntry.Name = "m_overviewEntry";
            // 
            // OverviewPage
            // 
            this.Name = "OverviewPage";
            this.ResumeLayout(false);

        }
        #endregion
	}
}
