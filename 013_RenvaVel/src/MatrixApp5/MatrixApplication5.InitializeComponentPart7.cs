/*
 * Finishes designer setup by styling the remaining panels, tabs and labels, then ending
 * numeric-control initialization and resuming layout.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RenvaVel.MatrixApp5 {
    public partial class MatrixApplication5 : UserControl {
        #region InitializeComponent
        private void InitializeComponentPart7() {
            //
            // roundPanel13
            //
            this.roundPanel13.Name = "roundPanel13";
            this.roundPanel13.PanelColor = Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.roundPanel13.PanelGradient = LinearGradientMode.ForwardDiagonal;
            this.roundPanel13.PanelGradientColor = Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.roundPanel13.ShadowColor = Color.Black;
            this.roundPanel13.ShadowThickness = 2;
            this.roundPanel13.Size = new System.Drawing.Size(871, 226);
            this.roundPanel13.TabIndex = 3;
            //
            // roundPanel14
            //
            this.roundPanel14.BackColor = Color.Gray;
            this.roundPanel14.BorderColor = Color.Black;
            this.roundPanel14.Controls.Add(this.chkEnableTracking);
            this.roundPanel14.Controls.Add(this.chkAutoStartAfterAF);
            this.roundPanel14.Controls.Add(this.chkShowFocusMap);
            this.roundPanel14.Controls.Add(this.chkDzOffset);
            this.roundPanel14.Controls.Add(this.chkEnableDriftCompensation);
            this.roundPanel14.CornerRadius = 5;
            this.roundPanel14.CornerRadiusLowerLeft = 11;
            this.roundPanel14.CornerRadiusLowerRight = 11;
            this.roundPanel14.CornerRadiusUpperLeft = 11;
            this.roundPanel14.CornerRadiusUpperRight = 11;
            this.roundPanel14.DrawIndividualCorners = false;
            this.roundPanel14.EnableShadow = true;
            this.roundPanel14.Location = new System.Drawing.Point(609, 6);
            this.roundPanel14.Name = "roundPanel14";
            this.roundPanel14.PanelColor = Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel14.PanelGradient = LinearGradientMode.ForwardDiagonal;
            this.roundPanel14.PanelGradientColor = Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel14.ShadowColor = Color.Black;
            this.roundPanel14.ShadowThickness = 3;
            this.roundPanel14.Size = new System.Drawing.Size(256, 99);
            this.roundPanel14.TabIndex = 62;
            //
            // roundPanel17
            //
            this.roundPanel17.BackColor = Color.Gray;
            this.roundPanel17.BorderColor = Color.Black;
            this.roundPanel17.Controls.Add(this.tabsControl1);
            this.roundPanel17.CornerRadius = 5;
            this.roundPanel17.CornerRadiusLowerLeft = 11;
            this.roundPanel17.CornerRadiusLowerRight = 11;
            this.roundPanel17.CornerRadiusUpperLeft = 11;
            this.roundPanel17.CornerRadiusUpperRight = 11;
            this.roundPanel17.DrawIndividualCorners = false;
            this.roundPanel17.EnableShadow = true;
            this.roundPanel17.Location = new System.Drawing.Point(6, 6);
            this.roundPanel17.Name = "roundPanel17";
            this.roundPanel17.PanelColor = Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel17.PanelGradient = LinearGradientMode.ForwardDiagonal;
            this.roundPanel17.PanelGradientColor = Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel17.ShadowColor = Color.Black;
            this.roundPanel17.ShadowThickness = 3;
            this.roundPanel17.Size = new System.Drawing.Size(290, 215);
            this.roundPanel17.TabIndex = 58;
            //
            // tabsControl1
            //
            this.tabsControl1.BackColor = Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.tabsControl1.ColorTabsLine = Color.Gray;
            this.tabsControl1.ColorTabText = Color.Black;
            this.tabsControl1.ColorTabTextSelected = Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.tabsControl1.Controls.Add(this.tabPage3);
            this.tabsControl1.Controls.Add(this.tabPage4);
            this.tabsControl1.Controls.Add(this.tabPage5);
            this.tabsControl1.Controls.Add(this.tabPage6);
            this.tabsControl1.FontTabTextSelected = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold);
            this.tabsControl1.Location = new System.Drawing.Point(7, 4);
            this.tabsControl1.Name = "tabsControl1";
            this.tabsControl1.SelectedIndex = 0;
            this.tabsControl1.ShowSuperFlatButton = true;
            this.tabsControl1.Size = new System.Drawing.Size(276, 204);
            this.tabsControl1.TabBoarderStyle = ButtonBorderStyle.None;
            this.tabsControl1.TabButtonVisible = true;
            this.tabsControl1.TabIndex = 25;
            this.tabsControl1.UseIndividualBkColor = true;
            this.tabsControl1.UseIndividualTabTextColor = true;
            //
            // tabPage6
            //
            this.tabPage6.BackColor = Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.tabPage6.Controls.Add(this.chkTrackRemoveBoundaryObjects);
            this.tabPage6.Controls.Add(this.chkTrackRemoveSmallObjects);
            this.tabPage6.Controls.Add(this.numTrackSmallObjects);
            this.tabPage6.Controls.Add(this.numTrackAdaptiveThreshold);
            this.tabPage6.Controls.Add(this.comboBoxTrackingJob);
            this.tabPage6.Controls.Add(this.label48);
            this.tabPage6.Controls.Add(this.label55);
            this.tabPage6.Controls.Add(this.label59);
            this.tabPage6.ForeColor = Color.Black;
            this.tabPage6.Location = new System.Drawing.Point(4, 26);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(268, 174);
            this.tabPage6.TabIndex = 3;
            this.tabPage6.Text = "Tracking";
            //
            // label48
            //
            this.label48.AutoSize = true;
            this.label48.BackColor = Color.Transparent;
            this.label48.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label48.ForeColor = Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label48.ImeMode = ImeMode.NoControl;
            this.label48.Location = new System.Drawing.Point(75, 55);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(108, 13);
            this.label48.TabIndex = 80;
            this.label48.Text = "Size of small objects :";
            //
            // label55
            //
            this.label55.AutoSize = true;
            this.label55.BackColor = Color.Transparent;
            this.label55.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label55.ForeColor = Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label55.ImeMode = ImeMode.NoControl;
            this.label55.Location = new System.Drawing.Point(27, 21);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(109, 13);
            this.label55.TabIndex = 76;
            this.label55.Text = "Assign Tracking Job :";
            this.label55.TextAlign = ContentAlignment.MiddleRight;
            //
            // label59
            //
            this.label59.AutoSize = true;
            this.label59.BackColor = Color.Transparent;
            this.label59.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label59.ForeColor = Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label59.ImeMode = ImeMode.NoControl;
            this.label59.Location = new System.Drawing.Point(56, 80);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(126, 13);
            this.label59.TabIndex = 78;
            this.label59.Text = "Adaptive threshold level :";			
            //
            // MatrixApplication5
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.Controls.Add(this.tabsControl);
            this.Name = "MatrixApplication5";
            this.Size = new Size(1210, 830);
            this.Load += new System.EventHandler(this.OnControlLoad);
            this.numWellDistanceX.EndInit();
            this.numWellHeight.EndInit();
            this.numWellWidth.EndInit();
            this.numWellDistanceY.EndInit();
            this.numFieldDistanceX.EndInit();
            this.numFieldDistanceY.EndInit();
            this.numCountWellsY.EndInit();
            this.numCountWellsX.EndInit();
            this.roundPanel11.ResumeLayout(false);
            this.roundPanel11.PerformLayout();
            this.numCountFieldsY.EndInit();
            this.numCountFieldsX.EndInit();
            this.roundPanel5.ResumeLayout(false);
            this.roundPanel5.PerformLayout();
            this.templateSelectPanel.ResumeLayout(false);
            this.templateSelectPanel.PerformLayout();
            this.experimentPanel1.ResumeLayout(false);
            this.experimentPanel1.PerformLayout();
            this.countOfLoopsPanel.ResumeLayout(false);
            this.countOfLoopsPanel.PerformLayout();
            this.numTimeRepeatM.EndInit();
            this.numTimeRepeatH.EndInit();
            this.numTotalRunTimeM.EndInit();
            this.numTotalRunTimeH.EndInit();
            this.numTimeRepeatS.EndInit();
            this.numCountLoops.EndInit();
            this.numTotalRunTimeS.EndInit();
            this.roundPanel4.ResumeLayout(false);
            this.roundPanel4.PerformLayout();
            this.numStartPtX.EndInit();
            this.numStartPtY.EndInit();
            this.numDistanceWellX.EndInit();
            this.numDistanceWellY.EndInit();
            this.numDistanceFieldX.EndInit();
            this.numDistanceFieldY.EndInit();
            this.scanningTemplate.ResumeLayout(false);
            this.scanningTemplatePanel1.ResumeLayout(false);
            this.scanningTemplatePanel1.PerformLayout();
            this.numCurrentZPos.EndInit();
            this.numCurrentXPos.EndInit();
            this.numCurrentYPos.EndInit();
            this.roundPanel1.ResumeLayout(false);
            this.roundPanel1.PerformLayout();
            this.numStartPtX2.EndInit();
            this.numStartPtY2.EndInit();
            this.roundPanel15.ResumeLayout(false);
            this.roundPanel15.PerformLayout();
            this.roundPanel16.ResumeLayout(false);            
            this.tabPage3.ResumeLayout(false);
            this.numAFOffset.EndInit();
            this.numAFPointDesity.EndInit();
            this.numAFScanRange.EndInit();
            this.numAFCountSlices.EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.numDriftCompensationRepeatInterval.EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.numTrackSmallObjects.EndInit();
            this.numTrackAdaptiveThreshold.EndInit();            
            this.experimentPanel2.ResumeLayout(false);
            this.experimentPanel2.PerformLayout();
            this.roundPanel8.ResumeLayout(false);
            this.roundPanel8.PerformLayout();
            this.roundPanel12.ResumeLayout(false);            
            this.tabPage13.ResumeLayout(false);            
            this.tabsControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.roundPanel3.ResumeLayout(false);
            this.roundPanel2.ResumeLayout(false);
            this.roundPanel2.PerformLayout();
            this.roundPanel10.ResumeLayout(false);
            this.roundPanel10.PerformLayout();	
            this.tabPage2.ResumeLayout(false);
            this.scanningTemplatePanel2.ResumeLayout(false);
            this.scanningTemplatePanel2.PerformLayout();			
            this.tabsControl6.ResumeLayout(false);
            this.roundPanel13.ResumeLayout(false);
            this.roundPanel14.ResumeLayout(false);
            this.roundPanel14.PerformLayout();
            this.roundPanel17.ResumeLayout(false);
            this.tabsControl1.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
