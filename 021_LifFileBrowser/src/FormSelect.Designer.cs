namespace LifFileBrowser
	{
	internal partial class FormSelect
		{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
			{
			FirstStepDispose(disposing);
			if (disposing && (components != null))
				{
				components.Dispose();
				}
			base.Dispose(disposing);
			}

		#region Windows Form Designer generated code

		private void InitializeComponent()
			{
			this.m_radioButtonCheckSize_BiggerAs = new System.Windows.Forms.RadioButton();
			this.m_radioButtonCheckSize_SmalerAs = new System.Windows.Forms.RadioButton();
			this.m_radioButtonCheckSize_None = new System.Windows.Forms.RadioButton();
			this.m_textBoxSize = new System.Windows.Forms.TextBox();
			this.m_buttonReset = new System.Windows.Forms.Button();
			this.m_dateTimePickerBefore = new System.Windows.Forms.DateTimePicker();
			this.m_dateTimePicker_After = new System.Windows.Forms.DateTimePicker();
			this.m_treeView_Folders = new System.Windows.Forms.TreeView();
			this.m_textBox_NameSearch = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.m_checkedListBoxDims = new System.Windows.Forms.CheckedListBox();
			this.m_radioButtonRAWandRGB = new System.Windows.Forms.RadioButton();
			this.m_radioButtonRAW = new System.Windows.Forms.RadioButton();
			this.m_radioButtonRGB = new System.Windows.Forms.RadioButton();
			this.m_checkBoxXZonly = new System.Windows.Forms.CheckBox();
			this.m_checkBoxZthanLambda = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.m_textBoxBitResolution = new System.Windows.Forms.TextBox();
			this.m_textBoxChannelNumber = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.m_checkBoxUseDateAfter = new System.Windows.Forms.CheckBox();
			this.m_checkBoxUseDateBefore = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_radioButtonCheckSize_BiggerAs
			// 
			this.m_radioButtonCheckSize_BiggerAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_radioButtonCheckSize_BiggerAs.AutoSize = true;
			this.m_radioButtonCheckSize_BiggerAs.Location = new System.Drawing.Point(25, 68);
			this.m_radioButtonCheckSize_BiggerAs.Name = "m_radioButtonCheckSize_BiggerAs";
			this.m_radioButtonCheckSize_BiggerAs.Size = new System.Drawing.Size(70, 17);
			this.m_radioButtonCheckSize_BiggerAs.TabIndex = 7;
			this.m_radioButtonCheckSize_BiggerAs.TabStop = true;
			this.m_radioButtonCheckSize_BiggerAs.Text = "Bigger As";
			this.m_radioButtonCheckSize_BiggerAs.UseVisualStyleBackColor = true;
			this.m_radioButtonCheckSize_BiggerAs.CheckedChanged += new System.EventHandler(this.m_radioButtonCheckSize_BiggerAs_CheckedChanged);
			// 
			// m_radioButtonCheckSize_SmalerAs
			// 
			this.m_radioButtonCheckSize_SmalerAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_radioButtonCheckSize_SmalerAs.AutoSize = true;
			this.m_radioButtonCheckSize_SmalerAs.Location = new System.Drawing.Point(25, 42);
			this.m_radioButtonCheckSize_SmalerAs.Name = "m_radioButtonCheckSize_SmalerAs";
			this.m_radioButtonCheckSize_SmalerAs.Size = new System.Drawing.Size(78, 17);
			this.m_radioButtonCheckSize_SmalerAs.TabIndex = 6;
			this.m_radioButtonCheckSize_SmalerAs.TabStop = true;
			this.m_radioButtonCheckSize_SmalerAs.Text = "Samaler As";
			this.m_radioButtonCheckSize_SmalerAs.UseVisualStyleBackColor = true;
			this.m_radioButtonCheckSize_SmalerAs.CheckedChanged += new System.EventHandler(this.m_radioButtonCheckSize_SmalerAs_CheckedChanged);
			// 
			// m_radioButtonCheckSize_None
			// 
			this.m_radioButtonCheckSize_None.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_radioButtonCheckSize_None.AutoSize = true;
			this.m_radioButtonCheckSize_None.Location = new System.Drawing.Point(25, 16);
			this.m_radioButtonCheckSize_None.Name = "m_radioButtonCheckSize_None";
			this.m_radioButtonCheckSize_None.Size = new System.Drawing.Size(51, 17);
			this.m_radioButtonCheckSize_None.TabIndex = 5;
			this.m_radioButtonCheckSize_None.TabStop = true;
			this.m_radioButtonCheckSize_None.Text = "None";
			this.m_radioButtonCheckSize_None.UseVisualStyleBackColor = true;
			this.m_radioButtonCheckSize_None.CheckedChanged += new System.EventHandler(this.m_radioButtonCheckSize_None_CheckedChanged);
			// 
			// m_textBoxSize
			// 
			this.m_textBoxSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxSize.Location = new System.Drawing.Point(9, 92);
			this.m_textBoxSize.Name = "m_textBoxSize";
			this.m_textBoxSize.Size = new System.Drawing.Size(100, 20);
			this.m_textBoxSize.TabIndex = 4;
			this.m_textBoxSize.TextChanged += new System.EventHandler(this.m_textBoxSize_TextChanged);
			// 
			// m_buttonReset
			// 
			this.m_buttonReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonReset.Location = new System.Drawing.Point(183, 12);
			this.m_buttonReset.Name = "m_buttonReset";
			this.m_buttonReset.Size = new System.Drawing.Size(75, 23);
			this.m_buttonReset.TabIndex = 3;
			this.m_buttonReset.Text = "Reset";
			this.m_buttonReset.UseVisualStyleBackColor = true;
			this.m_buttonReset.Click += new System.EventHandler(this.m_buttonReset_Click);
			// 
			// m_dateTimePickerBefore
			// 
			this.m_dateTimePickerBefore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_dateTimePickerBefore.Location = new System.Drawing.Point(183, 98);
			this.m_dateTimePickerBefore.Name = "m_dateTimePickerBefore";
			this.m_dateTimePickerBefore.Size = new System.Drawing.Size(200, 20);
			this.m_dateTimePickerBefore.TabIndex = 2;
			this.m_dateTimePickerBefore.ValueChanged += new System.EventHandler(this.m_dateTimePickerBefore_ValueChanged);
			// 
			// m_dateTimePicker_After
			// 
			this.m_dateTimePicker_After.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_dateTimePicker_After.Location = new System.Drawing.Point(183, 51);
			this.m_dateTimePicker_After.Name = "m_dateTimePicker_After";
			this.m_dateTimePicker_After.Size = new System.Drawing.Size(200, 20);
			this.m_dateTimePicker_After.TabIndex = 1;
			this.m_dateTimePicker_After.ValueChanged += new System.EventHandler(this.m_dateTimePicker_After_ValueChanged);
			// 
			// m_treeView_Folders
			// 
			this.m_treeView_Folders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_treeView_Folders.Location = new System.Drawing.Point(3, 4);
			this.m_treeView_Folders.Name = "m_treeView_Folders";
			this.m_treeView_Folders.Size = new System.Drawing.Size(162, 452);
			this.m_treeView_Folders.TabIndex = 0;
			this.m_treeView_Folders.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_treeView_Folders_AfterSelect);
			// 
			// m_textBox_NameSearch
			// 
			this.m_textBox_NameSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBox_NameSearch.Location = new System.Drawing.Point(189, 273);
			this.m_textBox_NameSearch.Name = "m_textBox_NameSearch";
			this.m_textBox_NameSearch.Size = new System.Drawing.Size(100, 20);
			this.m_textBox_NameSearch.TabIndex = 8;
			this.m_textBox_NameSearch.TextChanged += new System.EventHandler(this.m_textBox_NameSearch_TextChanged);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(186, 251);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(63, 13);
			this.label1.TabIndex = 10;
			this.label1.Text = "Name(Part):";
			// 
			// m_checkedListBoxDims
			// 
			this.m_checkedListBoxDims.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_checkedListBoxDims.CheckOnClick = true;
			this.m_checkedListBoxDims.FormattingEnabled = true;
			this.m_checkedListBoxDims.Location = new System.Drawing.Point(301, 134);
			this.m_checkedListBoxDims.Name = "m_checkedListBoxDims";
			this.m_checkedListBoxDims.Size = new System.Drawing.Size(82, 154);
			this.m_checkedListBoxDims.TabIndex = 12;
			this.m_checkedListBoxDims.SelectedIndexChanged += new System.EventHandler(this.m_checkedListBoxDims_SelectedIndexChanged);
			// 
			// m_radioButtonRAWandRGB
			// 
			this.m_radioButtonRAWandRGB.AutoSize = true;
			this.m_radioButtonRAWandRGB.Location = new System.Drawing.Point(20, 24);
			this.m_radioButtonRAWandRGB.Name = "m_radioButtonRAWandRGB";
			this.m_radioButtonRAWandRGB.Size = new System.Drawing.Size(36, 17);
			this.m_radioButtonRAWandRGB.TabIndex = 13;
			this.m_radioButtonRAWandRGB.TabStop = true;
			this.m_radioButtonRAWandRGB.Text = "All";
			this.m_radioButtonRAWandRGB.UseVisualStyleBackColor = true;
			this.m_radioButtonRAWandRGB.CheckedChanged += new System.EventHandler(this.m_radioButtonRAWandRGB_CheckedChanged);
			// 
			// m_radioButtonRAW
			// 
			this.m_radioButtonRAW.AutoSize = true;
			this.m_radioButtonRAW.Location = new System.Drawing.Point(20, 47);
			this.m_radioButtonRAW.Name = "m_radioButtonRAW";
			this.m_radioButtonRAW.Size = new System.Drawing.Size(73, 17);
			this.m_radioButtonRAW.TabIndex = 14;
			this.m_radioButtonRAW.TabStop = true;
			this.m_radioButtonRAW.Text = "RAW only";
			this.m_radioButtonRAW.UseVisualStyleBackColor = true;
			this.m_radioButtonRAW.CheckedChanged += new System.EventHandler(this.m_radioButtonRAW_CheckedChanged);
			// 
			// m_radioButtonRGB
			// 
			this.m_radioButtonRGB.AutoSize = true;
			this.m_radioButtonRGB.Location = new System.Drawing.Point(20, 70);
			this.m_radioButtonRGB.Name = "m_radioButtonRGB";
			this.m_radioButtonRGB.Size = new System.Drawing.Size(70, 17);
			this.m_radioButtonRGB.TabIndex = 15;
			this.m_radioButtonRGB.TabStop = true;
			this.m_radioButtonRGB.Text = "RGB only";
			this.m_radioButtonRGB.UseVisualStyleBackColor = true;
			this.m_radioButtonRGB.CheckedChanged += new System.EventHandler(this.m_radioButtonRGB_CheckedChanged);
			// 
			// m_checkBoxXZonly
			// 
			this.m_checkBoxXZonly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_checkBoxXZonly.AutoSize = true;
			this.m_checkBoxXZonly.Location = new System.Drawing.Point(298, 308);
			this.m_checkBoxXZonly.Name = "m_checkBoxXZonly";
			this.m_checkBoxXZonly.Size = new System.Drawing.Size(58, 17);
			this.m_checkBoxXZonly.TabIndex = 16;
			this.m_checkBoxXZonly.Text = "xz only";
			this.m_checkBoxXZonly.UseVisualStyleBackColor = true;
			this.m_checkBoxXZonly.CheckedChanged += new System.EventHandler(this.m_checkBoxXZonly_CheckedChanged);
			// 
			// m_checkBoxZthanLambda
			// 
			this.m_checkBoxZthanLambda.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_checkBoxZthanLambda.AutoSize = true;
			this.m_checkBoxZthanLambda.Location = new System.Drawing.Point(298, 331);
			this.m_checkBoxZthanLambda.Name = "m_checkBoxZthanLambda";
			this.m_checkBoxZthanLambda.Size = new System.Drawing.Size(98, 17);
			this.m_checkBoxZthanLambda.TabIndex = 17;
			this.m_checkBoxZthanLambda.Text = "Z than Lambda";
			this.m_checkBoxZthanLambda.UseVisualStyleBackColor = true;
			this.m_checkBoxZthanLambda.CheckedChanged += new System.EventHandler(this.m_checkBoxZthanLambda_CheckedChanged);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(192, 402);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(75, 13);
			this.label2.TabIndex = 18;
			this.label2.Text = "Bit Resolution:";
			// 
			// m_textBoxBitResolution
			// 
			this.m_textBoxBitResolution.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxBitResolution.Location = new System.Drawing.Point(195, 421);
			this.m_textBoxBitResolution.Name = "m_textBoxBitResolution";
			this.m_textBoxBitResolution.Size = new System.Drawing.Size(67, 20);
			this.m_textBoxBitResolution.TabIndex = 19;
			this.m_textBoxBitResolution.TextChanged += new System.EventHandler(this.m_textBoxBitResolution_TextChanged);
			// 
			// m_textBoxChannelNumber
			// 
			this.m_textBoxChannelNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxChannelNumber.Location = new System.Drawing.Point(298, 421);
			this.m_textBoxChannelNumber.Name = "m_textBoxChannelNumber";
			this.m_textBoxChannelNumber.Size = new System.Drawing.Size(67, 20);
			this.m_textBoxChannelNumber.TabIndex = 21;
			this.m_textBoxChannelNumber.TextChanged += new System.EventHandler(this.m_textBoxChannelNumber_TextChanged);
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(295, 402);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(89, 13);
			this.label3.TabIndex = 20;
			this.label3.Text = "Channel Number:";
			// 
			// m_checkBoxUseDateAfter
			// 
			this.m_checkBoxUseDateAfter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_checkBoxUseDateAfter.AutoSize = true;
			this.m_checkBoxUseDateAfter.Location = new System.Drawing.Point(278, 29);
			this.m_checkBoxUseDateAfter.Name = "m_checkBoxUseDateAfter";
			this.m_checkBoxUseDateAfter.Size = new System.Drawing.Size(96, 17);
			this.m_checkBoxUseDateAfter.TabIndex = 22;
			this.m_checkBoxUseDateAfter.Text = "Use Date After";
			this.m_checkBoxUseDateAfter.UseVisualStyleBackColor = true;
			this.m_checkBoxUseDateAfter.CheckedChanged += new System.EventHandler(this.m_checkBoxUseDateAfter_CheckedChanged);
			// 
			// m_checkBoxUseDateBefore
			// 
			this.m_checkBoxUseDateBefore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_checkBoxUseDateBefore.AutoSize = true;
			this.m_checkBoxUseDateBefore.Location = new System.Drawing.Point(278, 77);
			this.m_checkBoxUseDateBefore.Name = "m_checkBoxUseDateBefore";
			this.m_checkBoxUseDateBefore.Size = new System.Drawing.Size(105, 17);
			this.m_checkBoxUseDateBefore.TabIndex = 23;
			this.m_checkBoxUseDateBefore.Text = "Use Date Before";
			this.m_checkBoxUseDateBefore.UseVisualStyleBackColor = true;
			this.m_checkBoxUseDateBefore.CheckedChanged += new System.EventHandler(this.m_checkBoxUseDateBefore_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.m_radioButtonCheckSize_SmalerAs);
			this.groupBox1.Controls.Add(this.m_radioButtonCheckSize_None);
			this.groupBox1.Controls.Add(this.m_radioButtonCheckSize_BiggerAs);
			this.groupBox1.Controls.Add(this.m_textBoxSize);
			this.groupBox1.Location = new System.Drawing.Point(183, 124);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(112, 116);
			this.groupBox1.TabIndex = 24;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "File Size";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.m_radioButtonRAW);
			this.groupBox2.Controls.Add(this.m_radioButtonRAWandRGB);
			this.groupBox2.Controls.Add(this.m_radioButtonRGB);
			this.groupBox2.Location = new System.Drawing.Point(183, 299);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(112, 100);
			this.groupBox2.TabIndex = 25;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Voxel Type";
			// 
			// FormSelect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(390, 460);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.m_checkBoxUseDateBefore);
			this.Controls.Add(this.m_checkBoxUseDateAfter);
			this.Controls.Add(this.m_textBoxChannelNumber);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.m_textBoxBitResolution);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.m_checkBoxZthanLambda);
			this.Controls.Add(this.m_checkBoxXZonly);
			this.Controls.Add(this.m_checkedListBoxDims);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.m_textBox_NameSearch);
			this.Controls.Add(this.m_buttonReset);
			this.Controls.Add(this.m_treeView_Folders);
			this.Controls.Add(this.m_dateTimePicker_After);
			this.Controls.Add(this.m_dateTimePickerBefore);
			this.Name = "FormSelect";
			this.Text = "Select Images";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
			}

		#endregion

		private System.Windows.Forms.TreeView m_treeView_Folders;
		private System.Windows.Forms.TextBox m_textBoxSize;
		private System.Windows.Forms.Button m_buttonReset;
		private System.Windows.Forms.DateTimePicker m_dateTimePickerBefore;
		private System.Windows.Forms.DateTimePicker m_dateTimePicker_After;
		private System.Windows.Forms.RadioButton m_radioButtonCheckSize_BiggerAs;
		private System.Windows.Forms.RadioButton m_radioButtonCheckSize_SmalerAs;
		private System.Windows.Forms.RadioButton m_radioButtonCheckSize_None;
		private System.Windows.Forms.TextBox m_textBox_NameSearch;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckedListBox m_checkedListBoxDims;
		private System.Windows.Forms.RadioButton m_radioButtonRAWandRGB;
		private System.Windows.Forms.RadioButton m_radioButtonRAW;
		private System.Windows.Forms.RadioButton m_radioButtonRGB;
		private System.Windows.Forms.CheckBox m_checkBoxXZonly;
		private System.Windows.Forms.CheckBox m_checkBoxZthanLambda;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox m_textBoxBitResolution;
		private System.Windows.Forms.TextBox m_textBoxChannelNumber;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox m_checkBoxUseDateAfter;
		private System.Windows.Forms.CheckBox m_checkBoxUseDateBefore;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		}
	}
