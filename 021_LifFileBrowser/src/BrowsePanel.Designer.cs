namespace LifFileBrowser
{
    partial class BrowsePanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            VelmeTro.Collections.GLColumn glColumn1 = new VelmeTro.Collections.GLColumn();
            VelmeTro.Collections.GLItem glItem1 = new VelmeTro.Collections.GLItem();
            VelmeTro.Collections.GLSubItem glSubItem1 = new VelmeTro.Collections.GLSubItem();
            this.m_TabControl1 = new VelmeTro.GUI.LMSTabControl();
            this.tabPage1 = new VelmeTro.GUI.RALVONOTabPage();
            this.lmsControlPanelContainer1 = new VelmeTro.GUI.RALVONOControlPanelContainer();
            this.lmsControlPanel1 = new VelmeTro.GUI.LMSControlPanel();
            this.m_Button_LoadLif = new VelmeTro.GUI.LMSButton();
            this.m_TreeView_FilterResults = new VelmeTro.GUI.LMSTreeView();
            this.m_Button_Load = new VelmeTro.GUI.LMSButton();
            this.containerPanel1 = new VelmeTro.GUI.LMSSubControlPanel();
            this.m_ListViewMetaData = new VelmeTro.GUI.LMSListView();
            this.m_ProgressBar_Load = new VelmeTro.GUI.LMSProgressBar();
            this.m_TabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.lmsControlPanelContainer1.SuspendLayout();
            this.lmsControlPanel1.SuspendLayout();
            this.containerPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TabControl1
            // 
            this.m_TabControl1.AdditionalButton = false;
            this.m_TabControl1.Controls.Add(this.tabPage1);
            this.m_TabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TabControl1.EnableAdditionalButton = true;
            this.m_TabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.2F);
            this.m_TabControl1.ItemSize = new System.Drawing.Size(277, 31);
            this.m_TabControl1.RALVONOContextMenu = null;
            this.m_TabControl1.Location = new System.Drawing.Point(0, 0);
            this.m_TabControl1.Margin = new System.Windows.Forms.Padding(2);
            this.m_TabControl1.Name = "m_TabControl1";
            this.m_TabControl1.SelectedIndex = 0;
            this.m_TabControl1.Size = new System.Drawing.Size(280, 852);
            this.m_TabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.m_TabControl1.TabIndex = 14;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(166)))), ((int)(((byte)(161)))));
            this.tabPage1.Controls.Add(this.lmsControlPanelContainer1);
            this.tabPage1.Location = new System.Drawing.Point(4, 35);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage1.Size = new System.Drawing.Size(272, 813);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Browse";
            // 
            // lmsControlPanelContainer1
            // 
            this.lmsControlPanelContainer1.AutomaticCollapsing = false;
            this.lmsControlPanelContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(166)))), ((int)(((byte)(161)))));
            this.lmsControlPanelContainer1.Controls.Add(this.lmsControlPanel1);
            this.lmsControlPanelContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lmsControlPanelContainer1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lmsControlPanelContainer1.Location = new System.Drawing.Point(2, 2);
            this.lmsControlPanelContainer1.Margin = new System.Windows.Forms.Padding(2);
            this.lmsControlPanelContainer1.Name = "lmsControlPanelContainer1";
            this.lmsControlPanelContainer1.Size = new System.Drawing.Size(268, 809);
            this.lmsControlPanelContainer1.TabIndex = 0;
            this.lmsControlPanelContainer1.Text = "lmsControlPanelContainer1 [VelmeTro.GUI.RALVONOControlPanelContainer], Bord" +
                "erStyle: System.Windows.Forms.BorderStyle.None";
            // 
            // lmsControlPanel1
            // 
            this.lmsControlPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lmsControlPanel1.Animation = true;
            this.lmsControlPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(166)))), ((int)(((byte)(161)))));
            this.lmsControlPanel1.CaptionAsLink = false;
            this.lmsControlPanel1.CaptionLine = true;
            this.lmsControlPanel1.Controls.Add(this.m_Button_LoadLif);
            this.lmsControlPanel1.Controls.Add(this.m_TreeView_FilterResults);
            this.lmsControlPanel1.Controls.Add(this.m_Button_Load);
            this.lmsControlPanel1.Controls.Add(this.containerPanel1);
            this.lmsControlPanel1.Controls.Add(this.m_ProgressBar_Load);
            this.lmsControlPanel1.CornerType = VelmeTro.GUI.RoundedCorner.All;
            this.lmsControlPanel1.ExtendedHeight = 805;
            this.lmsControlPanel1.Floating = false;
            this.lmsControlPanel1.FloatingState = false;
            this.lmsControlPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.2F);
            this.lmsControlPanel1.HelpIcon = false;
            this.lmsControlPanel1.RALVONOContextMenu = null;
            this.lmsControlPanel1.Location = new System.Drawing.Point(2, 2);
            this.lmsControlPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.lmsControlPanel1.MdiParent = null;
            this.lmsControlPanel1.Name = "lmsControlPanel1";
            this.lmsControlPanel1.Opacity = 0D;
            this.lmsControlPanel1.Owner = null;
            this.lmsControlPanel1.PanelState = VelmeTro.GUI.ControlPanelState.Normal;
            this.lmsControlPanel1.PanelStyle = VelmeTro.GUI.ControlPanelStyle.Vertical;
            this.lmsControlPanel1.ShowInTaskbar = false;
            this.lmsControlPanel1.Size = new System.Drawing.Size(264, 805);
            this.lmsControlPanel1.Steps = 6;
            this.lmsControlPanel1.TabIndex = 0;
            this.lmsControlPanel1.Text = "Images";
            this.lmsControlPanel1.TopMost = false;
            this.lmsControlPanel1.UseBackColor = false;
            // 
            // m_Button_LoadLif
            // 
            this.m_Button_LoadLif.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_Button_LoadLif.BackColor = System.Drawing.Color.Transparent;
            this.m_Button_LoadLif.CornerType = VelmeTro.GUI.RoundedCorner.All;
            this.m_Button_LoadLif.FixAlignment = true;
            this.m_Button_LoadLif.FixButtonSize = VelmeTro.GUI.ButtonSize.Middle;
            this.m_Button_LoadLif.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.m_Button_LoadLif.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_Button_LoadLif.RALVONOContextMenu = null;
            this.m_Button_LoadLif.Location = new System.Drawing.Point(132, 777);
            this.m_Button_LoadLif.Name = "m_Button_LoadLif";
            this.m_Button_LoadLif.SecondTextLine = "";
            this.m_Button_LoadLif.Size = new System.Drawing.Size(122, 25);
            this.m_Button_LoadLif.TabIndex = 2;
            this.m_Button_LoadLif.Text = "Load LIF";
            this.m_Button_LoadLif.UseVisualStyleBackColor = true;
            this.m_Button_LoadLif.Valid = false;
            // 
            // m_TreeView_FilterResults
            // 
            this.m_TreeView_FilterResults.AllowAfterSelectIfSelected = false;
            this.m_TreeView_FilterResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TreeView_FilterResults.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.m_TreeView_FilterResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.m_TreeView_FilterResults.ImageList = null;
            this.m_TreeView_FilterResults.Indent = 19;
            this.m_TreeView_FilterResults.IsVScrollVisible = false;
            this.m_TreeView_FilterResults.LabelEdit = false;
            this.m_TreeView_FilterResults.RALVONOContextMenu = null;
            this.m_TreeView_FilterResults.Location = new System.Drawing.Point(11, 29);
            this.m_TreeView_FilterResults.Margin = new System.Windows.Forms.Padding(0);
            this.m_TreeView_FilterResults.Name = "m_TreeView_FilterResults";
            this.m_TreeView_FilterResults.PathSeparator = "\\";
            this.m_TreeView_FilterResults.SelectedImageIndex = -1;
            this.m_TreeView_FilterResults.ShowNodeToolTips = true;
            this.m_TreeView_FilterResults.Size = new System.Drawing.Size(243, 498);
            this.m_TreeView_FilterResults.SystemImageList = null;
            this.m_TreeView_FilterResults.TabIndex = 2;
            this.m_TreeView_FilterResults.Text = "lmsTreeView1";
            this.m_TreeView_FilterResults.UseDefaultToolTips = true;
            // 
            // m_Button_Load
            // 
            this.m_Button_Load.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_Button_Load.BackColor = System.Drawing.Color.Transparent;
            this.m_Button_Load.CornerType = VelmeTro.GUI.RoundedCorner.All;
            this.m_Button_Load.FixAlignment = true;
            this.m_Button_Load.FixButtonSize = VelmeTro.GUI.ButtonSize.Middle;
            this.m_Button_Load.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.m_Button_Load.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_Button_Load.RALVONOContextMenu = null;
            this.m_Button_Load.Location = new System.Drawing.Point(9, 777);
            this.m_Button_Load.Name = "m_Button_Load";
            this.m_Button_Load.SecondTextLine = "";
            this.m_Button_Load.Size = new System.Drawing.Size(122, 25);
            this.m_Button_Load.TabIndex = 1;
            this.m_Button_Load.Text = "Load";
            this.m_Button_Load.UseVisualStyleBackColor = true;
            this.m_Button_Load.Valid = false;
            // 
            // containerPanel1
            // 
            this.containerPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.containerPanel1.Caption = "MetaData";
            this.containerPanel1.ControlAlignment = VelmeTro.Drawing.EnumControlAlignment.TopLeft;
            this.containerPanel1.Controls.Add(this.m_ListViewMetaData);
            this.containerPanel1.CornerStyle = VelmeTro.GUI.RALVONOPanel.CornerStyles.None;
            this.containerPanel1.DockBelowControl = this.m_TreeView_FilterResults;
            this.containerPanel1.Dragable = true;
            this.containerPanel1.Expanded = true;
            this.containerPanel1.RALVONOContextMenu = null;
            this.containerPanel1.Location = new System.Drawing.Point(11, 530);
            this.containerPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.containerPanel1.Name = "containerPanel1";
            this.containerPanel1.RowCount = 0;
            this.containerPanel1.Size = new System.Drawing.Size(241, 242);
            this.containerPanel1.TabIndex = 4;
            this.containerPanel1.Text = "containerPanel1 [VelmeTro.GUI.LMSSubControlPanel], BorderStyle: System." +
                "Windows.Forms.BorderStyle.None";
            this.containerPanel1.XYOffset = new System.Drawing.Point(0, 0);
            // 
            // m_ListViewMetaData
            // 
            this.m_ListViewMetaData.AllowColumnResize = true;
            this.m_ListViewMetaData.AllowMultiselect = false;
            this.m_ListViewMetaData.AlternateBackground = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_ListViewMetaData.AlternatingColors = false;
            this.m_ListViewMetaData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ListViewMetaData.AutoHeight = true;
            this.m_ListViewMetaData.BackColor = System.Drawing.Color.DarkRed;
            this.m_ListViewMetaData.BackgroundStretchToFit = false;
            glColumn1.ActivatedEmbeddedType = VelmeTro.GUI.GLActivatedEmbeddedTypes.None;
            glColumn1.CheckBoxes = false;
            glColumn1.ImageIndex = -1;
            glColumn1.Name = "Column1";
            glColumn1.NumericSort = false;
            glColumn1.Text = "Column";
            glColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn1.Width = 238;
            this.m_ListViewMetaData.Columns.AddRange(new VelmeTro.Collections.GLColumn[] {
            glColumn1});
            this.m_ListViewMetaData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.m_ListViewMetaData.ForeColor = System.Drawing.Color.White;
            this.m_ListViewMetaData.FullRowSelect = true;
            this.m_ListViewMetaData.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.m_ListViewMetaData.GridLines = VelmeTro.GUI.GLGridLines.None;
            this.m_ListViewMetaData.GridLineStyle = VelmeTro.GUI.GLGridLineStyles.DASH;
            this.m_ListViewMetaData.GridTypes = VelmeTro.GUI.GLGridTypes.col;
            this.m_ListViewMetaData.HeaderHeight = 0;
            this.m_ListViewMetaData.HeaderVisible = false;
            this.m_ListViewMetaData.HeaderWordWrap = false;
            this.m_ListViewMetaData.HotColumnTracking = false;
            this.m_ListViewMetaData.HotItemTracking = false;
            this.m_ListViewMetaData.HotTrackingColor = System.Drawing.Color.LightGray;
            this.m_ListViewMetaData.HoverEvents = false;
            this.m_ListViewMetaData.HoverTime = 1;
            this.m_ListViewMetaData.ImageList = null;
            this.m_ListViewMetaData.ItemHeight = 4;
            glItem1.BackColor = System.Drawing.Color.White;
            glItem1.ForeColor = System.Drawing.Color.Black;
            glItem1.RowBorderColor = System.Drawing.Color.Black;
            glItem1.RowBorderSize = 0;
            glSubItem1.BackColor = System.Drawing.Color.Empty;
            glSubItem1.Checked = false;
            glSubItem1.ForceText = false;
            glSubItem1.ForeColor = System.Drawing.Color.Black;
            glSubItem1.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            glSubItem1.ImageIndex = -1;
            glSubItem1.Text = "";
            glItem1.SubItems.AddRange(new VelmeTro.Collections.GLSubItem[] {
            glSubItem1});
            glItem1.Text = "";
            this.m_ListViewMetaData.Items.AddRange(new VelmeTro.Collections.GLItem[] {
            glItem1});
            this.m_ListViewMetaData.ItemWordWrap = false;
            this.m_ListViewMetaData.RALVONOContextMenu = null;
            this.m_ListViewMetaData.Location = new System.Drawing.Point(3, 27);
            this.m_ListViewMetaData.Name = "m_ListViewMetaData";
            this.m_ListViewMetaData.Selectable = false;
            this.m_ListViewMetaData.SelectedTextColor = System.Drawing.Color.White;
            this.m_ListViewMetaData.SelectionColor = System.Drawing.Color.Silver;
            this.m_ListViewMetaData.ShowBorder = true;
            this.m_ListViewMetaData.ShowFocusRect = false;
            this.m_ListViewMetaData.Size = new System.Drawing.Size(235, 210);
            this.m_ListViewMetaData.SortType = VelmeTro.GUI.SortTypes.Ascending;
            this.m_ListViewMetaData.SuperFlatHeaderColor = System.Drawing.Color.White;
            this.m_ListViewMetaData.TabIndex = 1;
            this.m_ListViewMetaData.Text = "lmsListView1";
            this.m_ListViewMetaData.ToolTipsEnabled = true;
            // 
            // m_ProgressBar_Load
            // 
            this.m_ProgressBar_Load.Align = VelmeTro.GUI.LMSProgressBar.Alignment.Horizontally;
            this.m_ProgressBar_Load.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ProgressBar_Load.CancelButton = false;
            this.m_ProgressBar_Load.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.m_ProgressBar_Load.HeightBar = 12;
            this.m_ProgressBar_Load.RALVONOContextMenu = null;
            this.m_ProgressBar_Load.Location = new System.Drawing.Point(14, 773);
            this.m_ProgressBar_Load.Maximum = 100;
            this.m_ProgressBar_Load.Minimum = 0;
            this.m_ProgressBar_Load.Name = "m_ProgressBar_Load";
            this.m_ProgressBar_Load.Size = new System.Drawing.Size(238, 24);
            this.m_ProgressBar_Load.TabIndex = 3;
            this.m_ProgressBar_Load.Text = "lmsProgressBar1";
            this.m_ProgressBar_Load.Visible = false;
            // 
            // BrowsePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.m_TabControl1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "BrowsePanel";
            this.Size = new System.Drawing.Size(280, 852);
            this.m_TabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.lmsControlPanelContainer1.ResumeLayout(false);
            this.lmsControlPanel1.ResumeLayout(false);
            this.lmsControlPanel1.PerformLayout();
            this.containerPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private VelmeTro.GUI.LMSTabControl m_TabControl1;
        private VelmeTro.GUI.RALVONOTabPage tabPage1;
        private VelmeTro.GUI.RALVONOControlPanelContainer lmsControlPanelContainer1;
        private VelmeTro.GUI.LMSControlPanel lmsControlPanel1;
        private VelmeTro.GUI.LMSTreeView m_TreeView_FilterResults;
        private VelmeTro.GUI.LMSButton m_Button_LoadLif;
        private VelmeTro.GUI.LMSButton m_Button_Load;
        private VelmeTro.GUI.LMSProgressBar m_ProgressBar_Load;
        private VelmeTro.GUI.LMSSubControlPanel containerPanel1;
        private VelmeTro.GUI.LMSListView m_ListViewMetaData;
    }
}
