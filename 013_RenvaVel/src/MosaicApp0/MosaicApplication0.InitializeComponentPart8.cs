/*
 * Finishes designer setup: styles the last panels, wires timer and Load handlers, then resumes
 * layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;


namespace RenvaVel.MosaicApp0 {
    public partial class MosaicApplication0 : UserControl {
        

        private void InitializeComponentPart8() {
            tabsControl1.TabIndex = 23;
            
           
            // 
            // tabsControl1
            // 
            
            tabsControl1.UseIndividualBkColor = true;
            tabsControl1.UseIndividualTabTextColor = true;

            
            scanningTemplatePanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            scanningTemplatePanel3.BorderColor = System.Drawing.Color.Black;
            scanningTemplatePanel3.Controls.Add(this.label60);
            scanningTemplatePanel3.CornerRadius = 11;
            scanningTemplatePanel3.CornerRadiusLowerLeft = 11;
            scanningTemplatePanel3.CornerRadiusLowerRight = 11;
            scanningTemplatePanel3.CornerRadiusUpperLeft = 11;
            scanningTemplatePanel3.CornerRadiusUpperRight = 11;
            scanningTemplatePanel3.DrawIndividualCorners = false;
            scanningTemplatePanel3.EnableShadow = true;
            scanningTemplatePanel3.Location = new System.Drawing.Point(7, 5);
            scanningTemplatePanel3.Name = "scanningTemplatePanel3";
            scanningTemplatePanel3.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            scanningTemplatePanel3.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            scanningTemplatePanel3.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            scanningTemplatePanel3.ShadowColor = System.Drawing.Color.Black;
            scanningTemplatePanel3.ShadowThickness = 2;
            scanningTemplatePanel3.Size = new System.Drawing.Size(871, 560);
            scanningTemplatePanel3.TabIndex = 4;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.BackColor = System.Drawing.Color.Transparent;
            this.label60.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.label60.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label60.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label60.Location = new System.Drawing.Point(22, 12);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(179, 16);
            this.label60.TabIndex = 22;
            this.label60.Text = "Mosaic Scanning Template";
            // 
            // roundPanel13
            // 
            roundPanel13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            roundPanel13.BorderColor = System.Drawing.Color.Black;
            roundPanel13.Controls.Add(roundPanel1);
            roundPanel13.Controls.Add(roundPanel14);
            roundPanel13.Controls.Add(roundPanel15);
            roundPanel13.Controls.Add(roundPanel16);
            roundPanel13.Controls.Add(roundPanel17);
            roundPanel13.CornerRadius = 11;
            roundPanel13.CornerRadiusLowerLeft = 11;
            roundPanel13.CornerRadiusLowerRight = 11;
            roundPanel13.CornerRadiusUpperLeft = 11;
            roundPanel13.CornerRadiusUpperRight = 11;
            roundPanel13.DrawIndividualCorners = false;
            roundPanel13.EnableShadow = true;
            roundPanel13.Location = new System.Drawing.Point(7, 571);
            roundPanel13.Name = "roundPanel13";
            roundPanel13.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            roundPanel13.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            roundPanel13.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            roundPanel13.ShadowColor = System.Drawing.Color.Black;
            roundPanel13.ShadowThickness = 2;
            roundPanel13.Size = new System.Drawing.Size(871, 226);
            roundPanel13.TabIndex = 3;
            // 
            // roundPanel14
            // 
            roundPanel14.BackColor = System.Drawing.Color.Gray;
            roundPanel14.BorderColor = System.Drawing.Color.Black;
            roundPanel14.Controls.Add(this.chkPumpEnabled);
            roundPanel14.Controls.Add(this.chkDzOffset);
            roundPanel14.Controls.Add(this.chkCAMEnabled);
            roundPanel14.Controls.Add(this.chkAutoStartAfterAF);
            roundPanel14.Controls.Add(this.chkShowFocusMap);
            roundPanel14.Controls.Add(this.chkEnableDriftCompensation);
            roundPanel14.CornerRadius = 5;
            roundPanel14.CornerRadiusLowerLeft = 11;
            roundPanel14.CornerRadiusLowerRight = 11;
            roundPanel14.CornerRadiusUpperLeft = 11;
            roundPanel14.CornerRadiusUpperRight = 11;
            roundPanel14.DrawIndividualCorners = false;
            roundPanel14.EnableShadow = true;
            roundPanel14.Location = new System.Drawing.Point(613, 10);
            roundPanel14.Name = "roundPanel14";
            roundPanel14.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            roundPanel14.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            roundPanel14.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            roundPanel14.ShadowColor = System.Drawing.Color.Black;
            roundPanel14.ShadowThickness = 3;
            roundPanel14.Size = new System.Drawing.Size(249, 76);
            roundPanel14.TabIndex = 62;



            // 
            // roundPanel17
            // 
            roundPanel17.BackColor = System.Drawing.Color.Gray;
            roundPanel17.BorderColor = System.Drawing.Color.Black;
            roundPanel17.CornerRadius = 5;
            roundPanel17.CornerRadiusLowerLeft = 11;
            roundPanel17.CornerRadiusLowerRight = 11;
            roundPanel17.CornerRadiusUpperLeft = 11;
            roundPanel17.CornerRadiusUpperRight = 11;
            roundPanel17.DrawIndividualCorners = false;
            roundPanel17.EnableShadow = true;
            roundPanel17.Location = new System.Drawing.Point(9, 10);
            roundPanel17.Name = "roundPanel17";
            roundPanel17.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            roundPanel17.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            roundPanel17.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            roundPanel17.ShadowColor = System.Drawing.Color.Black;
            roundPanel17.ShadowThickness = 3;
            roundPanel17.Size = new System.Drawing.Size(290, 205);
            roundPanel17.TabIndex = 58;


            // Timer
            timer.Interval = 500;
            timer.Tick += new System.EventHandler(OnTimer);

            // 
            // MosaicApplication0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
     
            this.Controls.Add(tabsControl);
            
            this.Name = "MosaicApplication0";           
            Size = new System.Drawing.Size(1244, 850);

            this.Load += new System.EventHandler(this.OnControlLoad);        
         

            ((System.ComponentModel.ISupportInitialize)(this.numWellHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWellWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountFieldsY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountFieldsX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountLoops)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceFieldX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceFieldY)).EndInit();
            roundPanel4.ResumeLayout(false);
            roundPanel4.PerformLayout();
            scanningTemplate.ResumeLayout(false);
            scanningTemplatePanel1.ResumeLayout(false);
            scanningTemplatePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTileImgOverlapPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSingleImgWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSingleImgHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScanImgRotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTileImgOverlapX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTileImgOverlapY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentZPos3)).EndInit();
            roundPanel20.ResumeLayout(false);
            roundPanel20.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMosaicImgWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMosaicImgHeight)).EndInit();
            scanningTemplatePanel2.ResumeLayout(false);
            scanningTemplatePanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMosaicImgStartX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMosaicImgEndX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMosaicImgEndY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMosaicImgStartY)).EndInit();
            roundPanel25.ResumeLayout(false);
            roundPanel25.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAFOffset)).EndInit();
            tabPage11.ResumeLayout(false);
            tabPage11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAFPointDesity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAFScanRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAFCountSlices)).EndInit();
            tabPage12.ResumeLayout(false);
            tabPage12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDriftScanRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDriftCountSlices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDriftCompensationRepeatInterval)).EndInit();
            tabDrift.ResumeLayout(false);
            tabDrift.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPumpTime)).EndInit();
            tabPump.ResumeLayout(false);
            tabPump.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPumpDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPumpRepeatInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentZPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentXPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentYPos)).EndInit();
            roundPanel1.ResumeLayout(false);
            roundPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtX2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtY2)).EndInit();
            roundPanel15.ResumeLayout(false);
            roundPanel15.PerformLayout();
            roundPanel12.ResumeLayout(false);
            tabPage13.ResumeLayout(false);
            tabPage13.PerformLayout();
            roundPanel11.ResumeLayout(false);
            roundPanel11.PerformLayout();
            roundPanel5.ResumeLayout(false);
            roundPanel5.PerformLayout();
            templateSelectPanel.ResumeLayout(false);
            templateSelectPanel.PerformLayout();
            experimentPanel1.ResumeLayout(false);
            experimentPanel1.PerformLayout();
            countOfLoopsPanel.ResumeLayout(false);
            countOfLoopsPanel.PerformLayout();
            experimentPanel3.ResumeLayout(false);
            experimentPanel3.PerformLayout();
            tabPattern.ResumeLayout(false);
            roundPanel16.ResumeLayout(false);
            experimentPanel2.ResumeLayout(false);
            experimentPanel2.PerformLayout();
            monitorPanel.ResumeLayout(false);
            monitorPanel.PerformLayout();
            tabAF.ResumeLayout(false);
            tabsControl6.ResumeLayout(false);
            tabsControl.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            roundPanel3.ResumeLayout(false);
            roundPanel10.ResumeLayout(false);
            roundPanel10.PerformLayout();
            tabPage2.ResumeLayout(false);
            roundPanel7.ResumeLayout(false);
            tabPage3.ResumeLayout(false);

            this.tabsControl1.ResumeLayout(false);
            this.scanningTemplatePanel3.ResumeLayout(false);
            this.scanningTemplatePanel3.PerformLayout();
            this.roundPanel13.ResumeLayout(false);
            this.roundPanel14.ResumeLayout(false);
            this.roundPanel14.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
