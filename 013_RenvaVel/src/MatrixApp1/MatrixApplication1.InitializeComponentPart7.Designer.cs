#pragma warning disable 1591

namespace RenvaVel.MatrixApp1
{
    partial class MatrixApplication1
    {
        /// <summary>
        /// Runs EndInit and ResumeLayout last, so properties set above apply before layout.
        /// </summary>
        private void InitializeComponentPart7()
        {
            this.tabsControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnTabsControlKeyDown);
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.tabPage1.Controls.Add(this.roundPanel3);
            this.tabPage1.Controls.Add(this.experimentPanel1);
            this.tabPage1.Controls.Add(this.scanningTemplatePanel1);
            this.tabPage1.ForeColor = System.Drawing.Color.Black;
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1202, 800);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            // 
            // roundPanel3
            // 
            this.roundPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel3.BorderColor = System.Drawing.Color.Black;
            this.roundPanel3.Controls.Add(this.roundPanel11);
            this.roundPanel3.Controls.Add(this.roundPanel10);
            this.roundPanel3.Controls.Add(this.roundPanel5);
            this.roundPanel3.Controls.Add(this.templateSelectPanel);
            this.roundPanel3.CornerRadius = 11;
            this.roundPanel3.CornerRadiusLowerLeft = 11;
            this.roundPanel3.CornerRadiusLowerRight = 11;
            this.roundPanel3.CornerRadiusUpperLeft = 11;
            this.roundPanel3.CornerRadiusUpperRight = 11;
            this.roundPanel3.DrawIndividualCorners = false;
            this.roundPanel3.EnableShadow = true;
            this.roundPanel3.Location = new System.Drawing.Point(7, 571);
            this.roundPanel3.Name = "roundPanel3";
            this.roundPanel3.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.roundPanel3.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel3.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.roundPanel3.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel3.ShadowThickness = 2;
            this.roundPanel3.Size = new System.Drawing.Size(871, 226);
            this.roundPanel3.TabIndex = 3;
            // 
            // roundPanel10
            // 
            this.roundPanel10.BackColor = System.Drawing.Color.Gray;
            this.roundPanel10.BorderColor = System.Drawing.Color.Black;
            this.roundPanel10.Controls.Add(this.numWellDistanceY);
            this.roundPanel10.Controls.Add(this.numWellDistanceX);
            this.roundPanel10.Controls.Add(this.numFieldDistanceY);
            this.roundPanel10.Controls.Add(this.numFieldDistanceX);
            this.roundPanel10.Controls.Add(this.numCountWellsY);
            this.roundPanel10.Controls.Add(this.numCountWellsX);
            this.roundPanel10.Controls.Add(this.numCountFieldsY);
            this.roundPanel10.Controls.Add(this.numCountFieldsX);
            this.roundPanel10.Controls.Add(this.numFieldDiameter);
            this.roundPanel10.Controls.Add(this.label39);
            this.roundPanel10.Controls.Add(this.label40);
            this.roundPanel10.Controls.Add(this.label41);
            this.roundPanel10.Controls.Add(this.label25);
            this.roundPanel10.Controls.Add(this.label33);
            this.roundPanel10.Controls.Add(this.label32);
            this.roundPanel10.Controls.Add(this.label38);
            this.roundPanel10.Controls.Add(this.label31);
            this.roundPanel10.Controls.Add(this.label30);
            this.roundPanel10.CornerRadius = 5;
            this.roundPanel10.CornerRadiusLowerLeft = 11;
            this.roundPanel10.CornerRadiusLowerRight = 11;
            this.roundPanel10.CornerRadiusUpperLeft = 11;
            this.roundPanel10.CornerRadiusUpperRight = 11;
            this.roundPanel10.DrawIndividualCorners = false;
            this.roundPanel10.EnableShadow = true;
            this.roundPanel10.Location = new System.Drawing.Point(308, 9);
            this.roundPanel10.Name = "roundPanel10";
            this.roundPanel10.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel10.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel10.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel10.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel10.ShadowThickness = 3;
            this.roundPanel10.Size = new System.Drawing.Size(245, 206);
            this.roundPanel10.TabIndex = 58;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.BackColor = System.Drawing.Color.Transparent;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label39.Location = new System.Drawing.Point(127, 92);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(20, 13);
            this.label39.TabIndex = 65;
            this.label39.Text = "dX";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.BackColor = System.Drawing.Color.Transparent;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label40.Location = new System.Drawing.Point(184, 92);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(20, 13);
            this.label40.TabIndex = 66;
            this.label40.Text = "dY";
            // 
            // label41
            // 
            this.label41.BackColor = System.Drawing.Color.Transparent;
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label41.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label41.Location = new System.Drawing.Point(9, 138);
            this.label41.Name = "label41";
            this.label41.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label41.Size = new System.Drawing.Size(104, 13);
            this.label41.TabIndex = 64;
            this.label41.Text = "Field Distance (pixel)";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label25.Location = new System.Drawing.Point(129, 16);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(14, 13);
            this.label25.TabIndex = 53;
            this.label25.Text = "X";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label33.Location = new System.Drawing.Point(187, 16);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(14, 13);
            this.label33.TabIndex = 54;
            this.label33.Text = "Y";
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label32.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label32.Location = new System.Drawing.Point(9, 176);
            this.label32.Name = "label32";
            this.label32.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label32.Size = new System.Drawing.Size(104, 13);
            this.label32.TabIndex = 52;
            this.label32.Text = "Field Diameter (pixel)";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label38
            // 
            this.label38.BackColor = System.Drawing.Color.Transparent;
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label38.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label38.Location = new System.Drawing.Point(10, 111);
            this.label38.Name = "label38";
            this.label38.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label38.Size = new System.Drawing.Size(103, 13);
            this.label38.TabIndex = 59;
            this.label38.Text = "Well Distance (pixel)";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label31.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label31.Location = new System.Drawing.Point(36, 64);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(77, 13);
            this.label31.TabIndex = 51;
            this.label31.Text = "Count of Fields";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label30.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label30.Location = new System.Drawing.Point(37, 34);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(76, 13);
            this.label30.TabIndex = 50;
            this.label30.Text = "Count of Wells";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.tabPage2.Controls.Add(this.scanningTemplatePanel2);
            this.tabPage2.Controls.Add(this.roundPanel13);
            this.tabPage2.Controls.Add(this.experimentPanel2);
            this.tabPage2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1202, 800);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            // 
            // scanningTemplatePanel2
            // 
            this.scanningTemplatePanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.scanningTemplatePanel2.BorderColor = System.Drawing.Color.Black;
            this.scanningTemplatePanel2.Controls.Add(this.label60);
            this.scanningTemplatePanel2.CornerRadius = 11;
            this.scanningTemplatePanel2.CornerRadiusLowerLeft = 11;
            this.scanningTemplatePanel2.CornerRadiusLowerRight = 11;
            this.scanningTemplatePanel2.CornerRadiusUpperLeft = 11;
            this.scanningTemplatePanel2.CornerRadiusUpperRight = 11;
            this.scanningTemplatePanel2.DrawIndividualCorners = false;
            this.scanningTemplatePanel2.EnableShadow = true;
            this.scanningTemplatePanel2.Location = new System.Drawing.Point(7, 5);
            this.scanningTemplatePanel2.Name = "scanningTemplatePanel2";
            this.scanningTemplatePanel2.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.scanningTemplatePanel2.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.scanningTemplatePanel2.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.scanningTemplatePanel2.ShadowColor = System.Drawing.Color.Black;
            this.scanningTemplatePanel2.ShadowThickness = 2;
            this.scanningTemplatePanel2.Size = new System.Drawing.Size(871, 560);
            this.scanningTemplatePanel2.TabIndex = 4;

            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.BackColor = System.Drawing.Color.Transparent;
            this.label60.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold|System.Drawing.FontStyle.Underline);
            this.label60.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label60.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label60.Location = new System.Drawing.Point(22, 12);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(131, 16);
            this.label60.TabIndex = 22;
            this.label60.Text = "Scanning Template";
            // 
            // roundPanel13
            // 
            this.roundPanel13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel13.BorderColor = System.Drawing.Color.Black;
            this.roundPanel13.Controls.Add(this.roundPanel1);
            this.roundPanel13.Controls.Add(this.roundPanel14);
            this.roundPanel13.Controls.Add(this.roundPanel15);
            this.roundPanel13.Controls.Add(this.roundPanel16);
            this.roundPanel13.Controls.Add(this.roundPanel17);
            this.roundPanel13.CornerRadius = 11;
            this.roundPanel13.CornerRadiusLowerLeft = 11;
            this.roundPanel13.CornerRadiusLowerRight = 11;
            this.roundPanel13.CornerRadiusUpperLeft = 11;
            this.roundPanel13.CornerRadiusUpperRight = 11;
            this.roundPanel13.DrawIndividualCorners = false;
            this.roundPanel13.EnableShadow = true;
            this.roundPanel13.Location = new System.Drawing.Point(7, 571);
            this.roundPanel13.Name = "roundPanel13";
            this.roundPanel13.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.roundPanel13.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel13.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.roundPanel13.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel13.ShadowThickness = 2;
            this.roundPanel13.Size = new System.Drawing.Size(871, 226);
            this.roundPanel13.TabIndex = 3;
            // 
            // roundPanel14
            // 
            this.roundPanel14.BackColor = System.Drawing.Color.Gray;
            this.roundPanel14.BorderColor = System.Drawing.Color.Black;
            this.roundPanel14.Controls.Add(this.chkPumpEnabled);
            this.roundPanel14.Controls.Add(this.chkCAMEnabled);
            this.roundPanel14.Controls.Add(this.chkEnableTracking);
            this.roundPanel14.Controls.Add(this.chkShowFocusMap);
            this.roundPanel14.Controls.Add(this.chkAutoStartAfterAF);
            this.roundPanel14.Controls.Add(this.chkDzOffset);
            this.roundPanel14.Controls.Add(this.chkEnableDriftCompensation);
            this.roundPanel14.CornerRadius = 5;
            this.roundPanel14.CornerRadiusLowerLeft = 11;
            this.roundPanel14.CornerRadiusLowerRight = 11;
            this.roundPanel14.CornerRadiusUpperLeft = 11;
            this.roundPanel14.CornerRadiusUpperRight = 11;
            this.roundPanel14.DrawIndividualCorners = false;
            this.roundPanel14.EnableShadow = true;
            this.roundPanel14.Location = new System.Drawing.Point(617, 4);
            this.roundPanel14.Name = "roundPanel14";
            this.roundPanel14.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel14.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel14.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel14.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel14.ShadowThickness = 3;
            this.roundPanel14.Size = new System.Drawing.Size(249, 76);
            this.roundPanel14.TabIndex = 62;
            // 
            // roundPanel17
            // 
            this.roundPanel17.BackColor = System.Drawing.Color.Gray;
            this.roundPanel17.BorderColor = System.Drawing.Color.Black;
            this.roundPanel17.Controls.Add(this.tabsControl1);
            this.roundPanel17.CornerRadius = 5;
            this.roundPanel17.CornerRadiusLowerLeft = 11;
            this.roundPanel17.CornerRadiusLowerRight = 11;
            this.roundPanel17.CornerRadiusUpperLeft = 11;
            this.roundPanel17.CornerRadiusUpperRight = 11;
            this.roundPanel17.DrawIndividualCorners = false;
            this.roundPanel17.EnableShadow = true;
            this.roundPanel17.Location = new System.Drawing.Point(5, 4);
            this.roundPanel17.Name = "roundPanel17";
            this.roundPanel17.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel17.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel17.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel17.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel17.ShadowThickness = 3;
            this.roundPanel17.Size = new System.Drawing.Size(290, 217);
            this.roundPanel17.TabIndex = 58;
            // 
            // tabsControl1
            // 
            this.tabsControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.tabsControl1.ColorTabsLine = System.Drawing.Color.Gray;
            this.tabsControl1.ColorTabText = System.Drawing.Color.Black;
            this.tabsControl1.ColorTabTextSelected = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.tabsControl1.Controls.Add(this.tabPattern);
            this.tabsControl1.Controls.Add(this.tabAF);
            this.tabsControl1.Controls.Add(this.tabDrift);
            this.tabsControl1.Controls.Add(this.tabTrack);
            this.tabsControl1.Controls.Add(this.tabPump);
            this.tabsControl1.FontTabTextSelected = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.tabsControl1.Location = new System.Drawing.Point(3, 3);
            this.tabsControl1.Multiline = true;
            this.tabsControl1.Name = "tabsControl1";
            this.tabsControl1.SelectedIndex = 0;
            this.tabsControl1.ShowSuperFlatButton = true;
            this.tabsControl1.Size = new System.Drawing.Size(282, 204);
            this.tabsControl1.TabBoarderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.tabsControl1.TabButtonVisible = true;
            this.tabsControl1.TabIndex = 23;
            this.tabsControl1.UseIndividualBkColor = true;
            this.tabsControl1.UseIndividualTabTextColor = true;

            // tabAF
            //
            this.tabAF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.tabAF.Controls.Add(this.tabsControl3);
            this.tabAF.ForeColor = System.Drawing.Color.Black;
            this.tabAF.Location = new System.Drawing.Point(4, 26);
            this.tabAF.Name = "tabAF";
            this.tabAF.Padding = new System.Windows.Forms.Padding(3);
            this.tabAF.Size = new System.Drawing.Size(274, 174);
            this.tabAF.TabIndex = 1;
            this.tabAF.Text = "AF";
            // 
            // tabsControl3
            // 
            this.tabsControl3.ColorTabsLine = System.Drawing.Color.Gray;
            this.tabsControl3.ColorTabText = System.Drawing.Color.Black;
            this.tabsControl3.ColorTabTextSelected = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.tabsControl3.Controls.Add(this.tabPage3);
            this.tabsControl3.Controls.Add(this.tabPage4);
            this.tabsControl3.Controls.Add(this.tabPage5);
            this.tabsControl3.FontTabTextSelected = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.tabsControl3.Location = new System.Drawing.Point(0, 1);
            this.tabsControl3.Name = "tabsControl3";
            this.tabsControl3.SelectedIndex = 0;
            this.tabsControl3.ShowSuperFlatButton = true;
            this.tabsControl3.Size = new System.Drawing.Size(272, 171);
            this.tabsControl3.TabBoarderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.tabsControl3.TabButtonVisible = true;
            this.tabsControl3.TabIndex = 25;
            this.tabsControl3.UseIndividualBkColor = true;
            this.tabsControl3.UseIndividualTabTextColor = true;
            // 
            // timer
            // 
            this.timer.Interval = 500;
            this.timer.Tick += new System.EventHandler(this.OnTimer);
            // 
            // MatrixApplication1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.Controls.Add(this.tabsControl);
            this.Name = "MatrixApplication1";
            this.Size = new System.Drawing.Size(1244, 850);
            this.Load += new System.EventHandler(this.OnControlLoad);
            this.roundPanel11.ResumeLayout(false);
            this.roundPanel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWellDistanceY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWellDistanceX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFieldDistanceY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFieldDistanceX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountWellsY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountWellsX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountFieldsY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountFieldsX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFieldDiameter)).EndInit();
            this.roundPanel5.ResumeLayout(false);
            this.roundPanel5.PerformLayout();
            this.templateSelectPanel.ResumeLayout(false);
            this.templateSelectPanel.PerformLayout();
            this.experimentPanel1.ResumeLayout(false);
            this.experimentPanel1.PerformLayout();
            this.countOfLoopsPanel.ResumeLayout(false);
            this.countOfLoopsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTotalRunTimeM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTotalRunTimeH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountLoops)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTotalRunTimeS)).EndInit();
            this.roundPanel4.ResumeLayout(false);
            this.roundPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceWellX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceWellY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceFieldX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceFieldY)).EndInit();
            this.scanningTemplate.ResumeLayout(false);
            this.scanningTemplatePanel1.ResumeLayout(false);
            this.scanningTemplatePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentZPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentXPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentYPos)).EndInit();
            this.roundPanel1.ResumeLayout(false);
            this.roundPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtX2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtY2)).EndInit();
            this.roundPanel15.ResumeLayout(false);
            this.roundPanel15.PerformLayout();
            this.roundPanel16.ResumeLayout(false);
            tabPattern.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAFScanRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAFPointDesity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAFCountSlices)).EndInit();
            tabPage4.ResumeLayout(false);
            tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAFOffset)).EndInit();
            tabPage5.ResumeLayout(false);
            tabPage5.PerformLayout();
            tabDrift.ResumeLayout(false);
            tabDrift.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDriftScanRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDriftCountSlices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDriftCompensationRepeatInterval)).EndInit();
            tabTrack.ResumeLayout(false);
            tabTrack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTrackRepeatInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTrackSmallObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTrackAdaptiveThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPumpTime)).EndInit();
            tabPump.ResumeLayout(false);
            tabPump.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPumpDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPumpRepeatInterval)).EndInit();
            this.experimentPanel2.ResumeLayout(false);
            this.experimentPanel2.PerformLayout();
            this.roundPanel8.ResumeLayout(false);
            this.roundPanel8.PerformLayout();
            this.roundPanel12.ResumeLayout(false);
            this.tabsControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.roundPanel3.ResumeLayout(false);
            this.roundPanel10.ResumeLayout(false);
            this.roundPanel10.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.scanningTemplatePanel2.ResumeLayout(false);
            this.scanningTemplatePanel2.PerformLayout();
            this.roundPanel13.ResumeLayout(false);
            this.roundPanel14.ResumeLayout(false);
            this.roundPanel14.PerformLayout();
            this.roundPanel17.ResumeLayout(false);
            tabsControl1.ResumeLayout(false);
            tabAF.ResumeLayout(false);
            this.tabsControl3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

#pragma warning restore 1591
