/*
 * Finishes the designer setup of the mosaic control by styling rounded panels, a heading label and
 * the control itself, and by hooking click, timer and load handlers. It then calls EndInit on the
 * numeric inputs and resumes layout of the containers, with the control itself last.
 */
using System;
using System.IO.Ports;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.Security.Permissions;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Net.Sockets;
using System.Linq.Expressions;
using System.Dynamic;

using EvvaTra;

namespace RenvaVel.MosaicApp2
{
    #region MosaicApplication

    [System.ComponentModel.DesignerAttribute("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public partial class MosaicApplication2 : System.Windows.Forms.UserControl
    {

        #region InitializeComponent章节8
        /// <summary>
        /// The timer raises OnTimer every 600 ms once it runs. ResumeLayout(false) restores layout
        /// without forcing a pass, so the PerformLayout calls that follow run one where it is
        /// needed.
        /// </summary>
        private void InitializeComponentPart8()
        {
            // tabsControl1
            // 
            this.tabsControl1.UseIndividualTabTextColor = true;

            //
            // scanningTemplatePanel3
            //
            this.scanningTemplatePanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.scanningTemplatePanel3.BorderColor = System.Drawing.Color.Black;
            this.scanningTemplatePanel3.Controls.Add(this.label60);
            this.scanningTemplatePanel3.CornerRadius = 11;
            this.scanningTemplatePanel3.CornerRadiusLowerLeft = 11;
            this.scanningTemplatePanel3.CornerRadiusLowerRight = 11;
            this.scanningTemplatePanel3.CornerRadiusUpperLeft = 11;
            this.scanningTemplatePanel3.CornerRadiusUpperRight = 11;
            this.scanningTemplatePanel3.DrawIndividualCorners = false;
            this.scanningTemplatePanel3.EnableShadow = true;
            this.scanningTemplatePanel3.Location = new System.Drawing.Point(7, 5);
            this.scanningTemplatePanel3.Name = "scanningTemplatePanel3";
            this.scanningTemplatePanel3.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.scanningTemplatePanel3.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.scanningTemplatePanel3.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.scanningTemplatePanel3.ShadowColor = System.Drawing.Color.Black;
            this.scanningTemplatePanel3.ShadowThickness = 2;
            this.scanningTemplatePanel3.Size = new System.Drawing.Size(871, 560);
            this.scanningTemplatePanel3.TabIndex = 4;
            this.scanningTemplatePanel3.Click += new System.EventHandler(this.OnBtnIndividualAFPoint);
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
            this.roundPanel14.Controls.Add(this.chkDzOffset);
            this.roundPanel14.Controls.Add(this.chkAutoStartAfterAF);
            this.roundPanel14.Controls.Add(this.chkEnableDriftCompensation);
            this.roundPanel14.Controls.Add(this.chkShowFocusMap);
            this.roundPanel14.CornerRadius = 5;
            this.roundPanel14.CornerRadiusLowerLeft = 11;
            this.roundPanel14.CornerRadiusLowerRight = 11;
            this.roundPanel14.CornerRadiusUpperLeft = 11;
            this.roundPanel14.CornerRadiusUpperRight = 11;
            this.roundPanel14.DrawIndividualCorners = false;
            this.roundPanel14.EnableShadow = true;
            this.roundPanel14.Location = new System.Drawing.Point(613, 11);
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
            this.roundPanel17.CornerRadius = 5;
            this.roundPanel17.CornerRadiusLowerLeft = 11;
            this.roundPanel17.CornerRadiusLowerRight = 11;
            this.roundPanel17.CornerRadiusUpperLeft = 11;
            this.roundPanel17.CornerRadiusUpperRight = 11;
            this.roundPanel17.DrawIndividualCorners = false;
            this.roundPanel17.EnableShadow = true;
            this.roundPanel17.Location = new System.Drawing.Point(9, 11);
            this.roundPanel17.Name = "roundPanel17";
            this.roundPanel17.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel17.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel17.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel17.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel17.ShadowThickness = 3;
            this.roundPanel17.Size = new System.Drawing.Size(290, 205);
            this.roundPanel17.TabIndex = 58;
            //
            // timer
            //
            this.timer.Interval = 600;
            this.timer.Tick += new System.EventHandler(this.OnTimer);
            // 
            // MosaicApplication2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.Controls.Add(this.tabsControl);
            this.Name = "MosaicApplication2";
            this.Size = new System.Drawing.Size(1244, 850);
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
            this.roundPanel4.ResumeLayout(false);
            this.roundPanel4.PerformLayout();
            this.scanningTemplate.ResumeLayout(false);
            this.scanningTemplatePanel1.ResumeLayout(false);
            this.scanningTemplatePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTileImgOverlapPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSingleImgWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSingleImgHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScanImgRotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTileImgOverlapX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTileImgOverlapY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentZPos3)).EndInit();
            this.roundPanel20.ResumeLayout(false);
            this.roundPanel20.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMosaicImgWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMosaicImgHeight)).EndInit();
            this.scanningTemplatePanel2.ResumeLayout(false);
            this.scanningTemplatePanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMosaicImgStartX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMosaicImgEndX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMosaicImgEndY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMosaicImgStartY)).EndInit();
            this.roundPanel25.ResumeLayout(false);
            this.roundPanel25.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAFOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAFPointDesity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAFScanRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAFCountSlices)).EndInit();
            this.tabPage12.ResumeLayout(false);
            this.tabPage12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDriftScanRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDriftCountSlices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDriftCompensationRepeatInterval)).EndInit();
            this.tabDrift.ResumeLayout(false);
            this.tabDrift.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPumpTime)).EndInit();
            this.tabPump.ResumeLayout(false);
            this.tabPump.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPumpDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPumpRepeatInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentZPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentXPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentYPos)).EndInit();
            this.roundPanel1.ResumeLayout(false);
            this.roundPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtX2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtY2)).EndInit();
            this.roundPanel15.ResumeLayout(false);
            this.roundPanel15.PerformLayout();
            this.roundPanel12.ResumeLayout(false);
            this.roundPanel11.ResumeLayout(false);
            this.roundPanel11.PerformLayout();
            this.roundPanel5.ResumeLayout(false);
            this.roundPanel5.PerformLayout();
            this.templateSelectPanel.ResumeLayout(false);
            this.templateSelectPanel.PerformLayout();
            this.experimentPanel1.ResumeLayout(false);
            this.experimentPanel1.PerformLayout();
            this.countOfLoopsPanel.ResumeLayout(false);
            this.countOfLoopsPanel.PerformLayout();
            this.experimentPanel3.ResumeLayout(false);
            this.experimentPanel3.PerformLayout();
            this.tabPattern.ResumeLayout(false);
            this.roundPanel16.ResumeLayout(false);
            this.experimentPanel2.ResumeLayout(false);
            this.experimentPanel2.PerformLayout();
            this.monitorPanel.ResumeLayout(false);
            this.monitorPanel.PerformLayout();
            this.tabPage13.ResumeLayout(false);
            this.tabPage13.PerformLayout();
            this.tabAF.ResumeLayout(false);
            this.tabsControl6.ResumeLayout(false);
            this.tabsControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.roundPanel3.ResumeLayout(false);
            this.roundPanel10.ResumeLayout(false);
            this.roundPanel10.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.roundPanel7.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabsControl1.ResumeLayout(false);
            this.scanningTemplatePanel3.ResumeLayout(false);
            this.scanningTemplatePanel3.PerformLayout();
            this.roundPanel13.ResumeLayout(false);
            this.roundPanel14.ResumeLayout(false);
            this.roundPanel14.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion InitializeComponent章节8

    }
    #endregion MosaicApplication  
}
