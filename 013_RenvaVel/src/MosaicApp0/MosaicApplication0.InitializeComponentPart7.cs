/*
 * Sets layout, colors, tooltips and click handlers for the experiment panel, monitor labels, scan
 * buttons and tab pages, and nests them into their parents.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace RenvaVel.MosaicApp0
{
    public partial class MosaicApplication0 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The Start, Pause and Stop buttons all raise the same OnStartStopPause handler when
        /// clicked.
        /// </summary>
        private void InitializeComponentPart7()
        {
            this.toolTip.SetToolTip(this.btnLive2, "Start the Live Scan Mode");
            this.btnLive2.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLive2.Click += new System.EventHandler(this.OnBtnLive);
            this.experimentPanel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
            this.experimentPanel2.BorderColor = System.Drawing.Color.Black;
            this.experimentPanel2.Controls.Add(this.chkShowLiveJob);
            this.experimentPanel2.Controls.Add(this.monitorPanel);
            this.experimentPanel2.Controls.Add(this.btnLive2);
            this.experimentPanel2.Controls.Add(this.roundPanel12);
            this.experimentPanel2.Controls.Add(this.btnStop);
            this.experimentPanel2.Controls.Add(this.btnPause);
            this.experimentPanel2.Controls.Add(this.btnStart);
            this.experimentPanel2.Controls.Add(this.label47);
            this.experimentPanel2.Controls.Add(this.btnCreateFocusMap);
            this.experimentPanel2.CornerRadius = 11;
            this.experimentPanel2.CornerRadiusLowerLeft = 11;
            this.experimentPanel2.CornerRadiusLowerRight = 11;
            this.experimentPanel2.CornerRadiusUpperLeft = 11;
            this.experimentPanel2.CornerRadiusUpperRight = 11;
            this.experimentPanel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.experimentPanel2.DrawIndividualCorners = false;
            this.experimentPanel2.EnableShadow = true;
            this.experimentPanel2.Location = new System.Drawing.Point(886, 5);
            this.experimentPanel2.Name = "experimentPanel2";
            this.experimentPanel2.PanelColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(128)), ((System.Byte)(128)));
            this.experimentPanel2.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.experimentPanel2.PanelGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(128)), ((System.Byte)(128)));
            this.experimentPanel2.ShadowColor = System.Drawing.Color.Black;
            this.experimentPanel2.ShadowThickness = 2;
            this.experimentPanel2.Size = new System.Drawing.Size(310, 792);
            this.experimentPanel2.TabIndex = 2;
            // 
            // chkShowLiveJob
            // 
            this.chkShowLiveJob.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowLiveJob.AutoSize = true;
            this.chkShowLiveJob.BackColor = System.Drawing.Color.Transparent;
            this.chkShowLiveJob.ForeColor = System.Drawing.Color.Gainsboro;
            this.chkShowLiveJob.Location = new System.Drawing.Point(205, 13);
            this.chkShowLiveJob.Name = "chkShowLiveJob";
            this.chkShowLiveJob.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkShowLiveJob.Size = new System.Drawing.Size(90, 17);
            this.chkShowLiveJob.TabIndex = 83;
            this.chkShowLiveJob.Text = "live image job";
            this.toolTip.SetToolTip(this.chkShowLiveJob, "If selected, the live image will use the currently selected job within the list. \r\n" +
        "If not selected, the AF job settings can be adjusted and will not longer greyed " +
        "out!");
            this.chkShowLiveJob.UseVisualStyleBackColor = false;
            this.chkShowLiveJob.Click += new System.EventHandler(this.OnSelectLiveJob);
            // 
            // monitorPanel
            // 
            this.monitorPanel.BackColor = System.Drawing.Color.Gray;
            this.monitorPanel.BorderColor = System.Drawing.Color.Black;
            this.monitorPanel.Controls.Add(this.monitor);
            this.monitorPanel.Controls.Add(this.lblCurrentStatus);
            this.monitorPanel.Controls.Add(this.lblCoutOfFramesAcquired);
            this.monitorPanel.Controls.Add(this.lblTotalCountOfFrames);
            this.monitorPanel.Controls.Add(this.lblCurrentYPosition);
            this.monitorPanel.Controls.Add(this.lblCurrentXPosition);
            this.monitorPanel.Controls.Add(this.lblCurrentLoop);
            this.monitorPanel.Controls.Add(this.lblCurrentJob);
            this.monitorPanel.Controls.Add(this.lblCurrentWell);
            this.monitorPanel.Controls.Add(this.lblCurrentField);
            this.monitorPanel.Controls.Add(this.lblStatus);
            this.monitorPanel.Controls.Add(this.label3);
            this.monitorPanel.Controls.Add(this.label6);
            this.monitorPanel.Controls.Add(this.label19);
            this.monitorPanel.Controls.Add(this.label28);
            this.monitorPanel.Controls.Add(this.label21);
            this.monitorPanel.Controls.Add(this.label22);
            this.monitorPanel.Controls.Add(this.label23);
            this.monitorPanel.Controls.Add(this.label24);
            this.monitorPanel.Controls.Add(this.label26);
            this.monitorPanel.Controls.Add(this.label27);
            this.monitorPanel.Controls.Add(this.label34);
            this.monitorPanel.Controls.Add(this.label35);
            this.monitorPanel.Controls.Add(this.label36);
            this.monitorPanel.CornerRadius = 5;
            this.monitorPanel.CornerRadiusLowerLeft = 11;
            this.monitorPanel.CornerRadiusLowerRight = 11;
            this.monitorPanel.CornerRadiusUpperLeft = 11;
            this.monitorPanel.CornerRadiusUpperRight = 11;
            this.monitorPanel.DrawIndividualCorners = false;
            this.monitorPanel.EnableShadow = true;
            this.monitorPanel.Location = new System.Drawing.Point(4, 324);
            this.monitorPanel.Name = "monitorPanel";
            this.monitorPanel.PanelColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
            this.monitorPanel.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.monitorPanel.PanelGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
            this.monitorPanel.ShadowColor = System.Drawing.Color.Black;
            this.monitorPanel.ShadowThickness = 3;
            this.monitorPanel.Size = new System.Drawing.Size(300, 388);
            this.monitorPanel.TabIndex = 62;
            // 
            // lblCurrentStatus
            // 
            this.lblCurrentStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblCurrentStatus.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblCurrentStatus.Location = new System.Drawing.Point(171, 261);
            this.lblCurrentStatus.Name = "lblCurrentStatus";
            this.lblCurrentStatus.Size = new System.Drawing.Size(89, 17);
            this.lblCurrentStatus.TabIndex = 60;
            this.lblCurrentStatus.Text = "0 %";
            this.lblCurrentStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCoutOfFramesAcquired
            // 
            this.lblCoutOfFramesAcquired.BackColor = System.Drawing.Color.Transparent;
            this.lblCoutOfFramesAcquired.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblCoutOfFramesAcquired.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblCoutOfFramesAcquired.Location = new System.Drawing.Point(171, 237);
            this.lblCoutOfFramesAcquired.Name = "lblCoutOfFramesAcquired";
            this.lblCoutOfFramesAcquired.Size = new System.Drawing.Size(89, 17);
            this.lblCoutOfFramesAcquired.TabIndex = 59;
            this.lblCoutOfFramesAcquired.Text = "?";
            this.lblCoutOfFramesAcquired.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalCountOfFrames
            // 
            this.lblTotalCountOfFrames.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalCountOfFrames.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblTotalCountOfFrames.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblTotalCountOfFrames.Location = new System.Drawing.Point(171, 214);
            this.lblTotalCountOfFrames.Name = "lblTotalCountOfFrames";
            this.lblTotalCountOfFrames.Size = new System.Drawing.Size(89, 17);
            this.lblTotalCountOfFrames.TabIndex = 58;
            this.lblTotalCountOfFrames.Text = "?";
            this.lblTotalCountOfFrames.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrentYPosition
            // 
            this.lblCurrentYPosition.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentYPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblCurrentYPosition.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblCurrentYPosition.Location = new System.Drawing.Point(171, 169);
            this.lblCurrentYPosition.Name = "lblCurrentYPosition";
            this.lblCurrentYPosition.Size = new System.Drawing.Size(89, 17);
            this.lblCurrentYPosition.TabIndex = 57;
            this.lblCurrentYPosition.Text = "? µm";
            this.lblCurrentYPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrentXPosition
            // 
            this.lblCurrentXPosition.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentXPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblCurrentXPosition.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblCurrentXPosition.Location = new System.Drawing.Point(171, 146);
            this.lblCurrentXPosition.Name = "lblCurrentXPosition";
            this.lblCurrentXPosition.Size = new System.Drawing.Size(89, 17);
            this.lblCurrentXPosition.TabIndex = 56;
            this.lblCurrentXPosition.Text = "? µm";
            this.lblCurrentXPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrentLoop
            // 
            this.lblCurrentLoop.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentLoop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblCurrentLoop.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblCurrentLoop.Location = new System.Drawing.Point(171, 109);
            this.lblCurrentLoop.Name = "lblCurrentLoop";
            this.lblCurrentLoop.Size = new System.Drawing.Size(89, 17);
            this.lblCurrentLoop.TabIndex = 55;
            this.lblCurrentLoop.Text = "0 / 0";
            this.lblCurrentLoop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrentJob
            // 
            this.lblCurrentJob.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentJob.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblCurrentJob.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblCurrentJob.Location = new System.Drawing.Point(171, 86);
            this.lblCurrentJob.Name = "lblCurrentJob";
            this.lblCurrentJob.Size = new System.Drawing.Size(89, 17);
            this.lblCurrentJob.TabIndex = 54;
            this.lblCurrentJob.Text = "?";
            this.lblCurrentJob.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrentWell
            // 
            this.lblCurrentWell.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentWell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblCurrentWell.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblCurrentWell.Location = new System.Drawing.Point(171, 63);
            this.lblCurrentWell.Name = "lblCurrentWell";
            this.lblCurrentWell.Size = new System.Drawing.Size(89, 17);
            this.lblCurrentWell.TabIndex = 53;
            this.lblCurrentWell.Text = "( 1,  1)";
            this.lblCurrentWell.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrentField
            // 
            this.lblCurrentField.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentField.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblCurrentField.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblCurrentField.Location = new System.Drawing.Point(171, 40);
            this.lblCurrentField.Name = "lblCurrentField";
            this.lblCurrentField.Size = new System.Drawing.Size(89, 17);
            this.lblCurrentField.TabIndex = 52;
            this.lblCurrentField.Text = "( 1,  1)";
            this.lblCurrentField.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblStatus.Location = new System.Drawing.Point(171, 19);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(89, 15);
            this.lblStatus.TabIndex = 51;
            this.lblStatus.Text = "Idle";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label3.Location = new System.Drawing.Point(33, 261);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(138, 17);
            this.label3.TabIndex = 50;
            this.label3.Text = "Current status :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label6.Location = new System.Drawing.Point(18, 238);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(153, 16);
            this.label6.TabIndex = 49;
            this.label6.Text = "Count of Frames acquired :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label19.Location = new System.Drawing.Point(33, 214);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(138, 17);
            this.label19.TabIndex = 48;
            this.label19.Text = "Total Count of Frames :";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label28.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label28.Location = new System.Drawing.Point(33, 109);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(138, 17);
            this.label28.TabIndex = 47;
            this.label28.Text = "Current Loop :";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label21.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label21.Location = new System.Drawing.Point(5, 192);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(41, 13);
            this.label21.TabIndex = 46;
            this.label21.Text = "Image";
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label22.Location = new System.Drawing.Point(33, 169);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(138, 17);
            this.label22.TabIndex = 45;
            this.label22.Text = "Y Position :";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label23.Location = new System.Drawing.Point(33, 146);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(138, 17);
            this.label23.TabIndex = 44;
            this.label23.Text = "X Position :";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label24.Location = new System.Drawing.Point(5, 133);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(40, 13);
            this.label24.TabIndex = 43;
            this.label24.Text = "Stage";
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label26.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label26.Location = new System.Drawing.Point(33, 86);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(138, 17);
            this.label26.TabIndex = 42;
            this.label26.Text = "Current Job :";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label27.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label27.Location = new System.Drawing.Point(33, 63);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(138, 17);
            this.label27.TabIndex = 41;
            this.label27.Text = "Current Well (u. v) :";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.Transparent;
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label34.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label34.Location = new System.Drawing.Point(33, 40);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(138, 17);
            this.label34.TabIndex = 40;
            this.label34.Text = "Current Field (x. y) :";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label35.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label35.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label35.Location = new System.Drawing.Point(5, 6);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(49, 13);
            this.label35.TabIndex = 38;
            this.label35.Text = "Monitor";
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label36.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label36.Location = new System.Drawing.Point(82, 19);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(89, 15);
            this.label36.TabIndex = 39;
            this.label36.Text = "Status :";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnStop
            // 
            this.btnStop.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnStop.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnStop.BackColor = System.Drawing.Color.Transparent;
            this.btnStop.BorderColorDown = System.Drawing.Color.White;
            this.btnStop.BorderColorUp = System.Drawing.Color.White;
            this.btnStop.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.DARKBLUE;
            this.btnStop.ButtonColorDown = System.Drawing.Color.Black;
            this.btnStop.ButtonColorUp = System.Drawing.Color.Black;
            this.btnStop.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnStop.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
            this.btnStop.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.btnStop.ButtonImageOff = RenvaVel.Properties.Resources.Stop2;
            this.btnStop.ButtonImageOn = RenvaVel.Properties.Resources.StopActive;
            this.btnStop.ButtonOn = false;
            this.btnStop.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDRIGHT;
            this.btnStop.ButtonToggleMode = false;
            this.btnStop.CornerRadius = 3;
            this.btnStop.CornerRadiusLowerRight = 3;
            this.btnStop.CornerRadiusUpperRight = 3;
            this.btnStop.DrawIndividualCorners = true;
            this.btnStop.Enabled = false;
            this.btnStop.EnableImage = true;
            this.btnStop.EnableShadow = true;
            this.btnStop.EnableText = false;
            this.btnStop.ImageCentered = true;
            this.btnStop.ImageOffsetX = -1;
            this.btnStop.Location = new System.Drawing.Point(178, 732);
            this.btnStop.Name = "btnStop";
            this.btnStop.SetParent = this.experimentPanel2;
            this.btnStop.ShadowColor = System.Drawing.Color.Black;
            this.btnStop.ShadowThickness = 3;
            this.btnStop.Size = new System.Drawing.Size(50, 34);
            this.btnStop.TabIndex = 16;
            this.btnStop.TextColorDown = System.Drawing.Color.White;
            this.btnStop.TextColorUp = System.Drawing.Color.White;
            this.btnStop.TextDown = "Button On";
            this.btnStop.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnStop.TextOffsetX = 0;
            this.btnStop.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnStop, "Will stop the current scan process");
            this.btnStop.TransparentColor = System.Drawing.Color.Magenta;
            this.btnStop.Click += new System.EventHandler(this.OnStartStopPause);
            // 
            // btnPause
            // 
            this.btnPause.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnPause.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnPause.BackColor = System.Drawing.Color.Transparent;
            this.btnPause.BorderColorDown = System.Drawing.Color.White;
            this.btnPause.BorderColorUp = System.Drawing.Color.White;
            this.btnPause.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.DARKBLUE;
            this.btnPause.ButtonColorDown = System.Drawing.Color.Black;
            this.btnPause.ButtonColorUp = System.Drawing.Color.Black;
            this.btnPause.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnPause.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
            this.btnPause.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.btnPause.ButtonImageOff = RenvaVel.Properties.Resources.Pause21;
            this.btnPause.ButtonImageOn = RenvaVel.Properties.Resources.PauseActive;
            this.btnPause.ButtonOn = false;
            this.btnPause.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SQUARE;
            this.btnPause.ButtonToggleMode = true;
            this.btnPause.DrawIndividualCorners = false;
            this.btnPause.Enabled = false;
            this.btnPause.EnableImage = true;
            this.btnPause.EnableShadow = true;
            this.btnPause.EnableText = false;
            this.btnPause.ImageCentered = true;
            this.btnPause.ImageOffsetX = -1;
            this.btnPause.Location = new System.Drawing.Point(128, 732);
            this.btnPause.Name = "btnPause";
            this.btnPause.SetParent = this.experimentPanel2;
            this.btnPause.ShadowColor = System.Drawing.Color.Black;
            this.btnPause.ShadowThickness = 3;
            this.btnPause.Size = new System.Drawing.Size(50, 34);
            this.btnPause.TabIndex = 12;
            this.btnPause.TextColorDown = System.Drawing.Color.White;
            this.btnPause.TextColorUp = System.Drawing.Color.White;
            this.btnPause.TextDown = "Button On";
            this.btnPause.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnPause.TextOffsetX = 0;
            this.btnPause.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnPause, "Will switch the current scan process into a Pause mode");
            this.btnPause.TransparentColor = System.Drawing.Color.Magenta;
            this.btnPause.Click += new System.EventHandler(this.OnStartStopPause);
            // 
            // btnStart
            // 
            this.btnStart.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnStart.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnStart.BackColor = System.Drawing.Color.Transparent;
            this.btnStart.BorderColorDown = System.Drawing.Color.White;
            this.btnStart.BorderColorUp = System.Drawing.Color.White;
            this.btnStart.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.DARKBLUE;
            this.btnStart.ButtonColorDown = System.Drawing.Color.Black;
            this.btnStart.ButtonColorUp = System.Drawing.Color.Black;
            this.btnStart.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnStart.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
            this.btnStart.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.btnStart.ButtonImageOff = RenvaVel.Properties.Resources.Play21;
            this.btnStart.ButtonImageOn = RenvaVel.Properties.Resources.PlayActive;
            this.btnStart.ButtonOn = false;
            this.btnStart.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDLEFT;
            this.btnStart.ButtonToggleMode = true;
            this.btnStart.CornerRadius = 11;
            this.btnStart.CornerRadiusLowerLeft = 3;
            this.btnStart.CornerRadiusUpperLeft = 3;
            this.btnStart.DrawIndividualCorners = true;
            this.btnStart.EnableImage = true;
            this.btnStart.EnableShadow = true;
            this.btnStart.EnableText = false;
            this.btnStart.ImageCentered = true;
            this.btnStart.ImageOffsetX = -1;
            this.btnStart.Location = new System.Drawing.Point(78, 732);
            this.btnStart.Name = "btnStart";
            this.btnStart.SetParent = this.experimentPanel2;
            this.btnStart.ShadowColor = System.Drawing.Color.Black;
            this.btnStart.ShadowThickness = 3;
            this.btnStart.Size = new System.Drawing.Size(50, 34);
            this.btnStart.TabIndex = 13;
            this.btnStart.TextColorDown = System.Drawing.Color.White;
            this.btnStart.TextColorUp = System.Drawing.Color.White;
            this.btnStart.TextDown = "Button On";
            this.btnStart.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnStart.TextOffsetX = 0;
            this.btnStart.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnStart, "Start the MatrixScreener experiment");
            this.btnStart.TransparentColor = System.Drawing.Color.Magenta;
            this.btnStart.Click += new System.EventHandler(this.OnStartStopPause);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.BackColor = System.Drawing.Color.Transparent;
            this.label47.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.label47.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.label47.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label47.Location = new System.Drawing.Point(9, 12);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(156, 16);
            this.label47.TabIndex = 10;
            this.label47.Text = "Experiment Adjustment";
            // 
            // btnCreateFocusMap
            // 
            this.btnCreateFocusMap.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnCreateFocusMap.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnCreateFocusMap.BackColor = System.Drawing.Color.Transparent;
            this.btnCreateFocusMap.BorderColorDown = System.Drawing.Color.White;
            this.btnCreateFocusMap.BorderColorUp = System.Drawing.Color.White;
            this.btnCreateFocusMap.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.DARKBLUE;
            this.btnCreateFocusMap.ButtonColorDown = System.Drawing.Color.Black;
            this.btnCreateFocusMap.ButtonColorUp = System.Drawing.Color.Black;
            this.btnCreateFocusMap.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCreateFocusMap.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
            this.btnCreateFocusMap.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.btnCreateFocusMap.ButtonImageOff = RenvaVel.Properties.Resources.AutoFocusMapOff;
            this.btnCreateFocusMap.ButtonImageOn = RenvaVel.Properties.Resources.AutoFocusMapOn;
            this.btnCreateFocusMap.ButtonOn = false;
            this.btnCreateFocusMap.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED;
            this.btnCreateFocusMap.ButtonToggleMode = true;
            this.btnCreateFocusMap.CornerRadius = 3;
            this.btnCreateFocusMap.CornerRadiusLowerLeft = 11;
            this.btnCreateFocusMap.CornerRadiusLowerRight = 11;
            this.btnCreateFocusMap.CornerRadiusUpperLeft = 11;
            this.btnCreateFocusMap.CornerRadiusUpperRight = 11;
            this.btnCreateFocusMap.DrawIndividualCorners = false;
            this.btnCreateFocusMap.EnableImage = true;
            this.btnCreateFocusMap.EnableShadow = true;
            this.btnCreateFocusMap.EnableText = false;
            this.btnCreateFocusMap.ImageCentered = true;
            this.btnCreateFocusMap.ImageOffsetX = -1;
            this.btnCreateFocusMap.Location = new System.Drawing.Point(28, 732);
            this.btnCreateFocusMap.Name = "btnCreateFocusMap";
            this.btnCreateFocusMap.SetParent = this.experimentPanel2;
            this.btnCreateFocusMap.ShadowColor = System.Drawing.Color.Black;
            this.btnCreateFocusMap.ShadowThickness = 3;
            this.btnCreateFocusMap.Size = new System.Drawing.Size(50, 34);
            this.btnCreateFocusMap.TabIndex = 17;
            this.btnCreateFocusMap.TextColorDown = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
            this.btnCreateFocusMap.TextColorUp = System.Drawing.Color.White;
            this.btnCreateFocusMap.TextDown = "Creating Focus Map";
            this.btnCreateFocusMap.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnCreateFocusMap.TextOffsetX = 2;
            this.btnCreateFocusMap.TextUp = "Create Focus Map";
            this.toolTip.SetToolTip(this.btnCreateFocusMap, "Start the measurement of the Autofocus Map");
            this.btnCreateFocusMap.TransparentColor = System.Drawing.Color.Magenta;
            this.btnCreateFocusMap.Click += new System.EventHandler(this.OnButtonCreateFocusMap);
            // 
            // tabAF
            // 
            this.tabAF.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
            this.tabAF.Controls.Add(this.tabsControl6);
            this.tabAF.ForeColor = System.Drawing.Color.Black;
            this.tabAF.Location = new System.Drawing.Point(4, 26);
            this.tabAF.Name = "tabAF";
            this.tabAF.Padding = new System.Windows.Forms.Padding(3);
            this.tabAF.Size = new System.Drawing.Size(274, 163);
            this.tabAF.TabIndex = 1;
            this.tabAF.Text = "AF";
            // 
            // tabsControl6
            // 
            this.tabsControl6.ColorTabsLine = System.Drawing.Color.Gray;
            this.tabsControl6.ColorTabText = System.Drawing.Color.Black;
            this.tabsControl6.ColorTabTextSelected = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
            this.tabsControl6.Controls.Add(this.tabPage11);
            this.tabsControl6.Controls.Add(this.tabPage12);
            this.tabsControl6.Controls.Add(this.tabPage13);
            this.tabsControl6.FontTabTextSelected = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.tabsControl6.Location = new System.Drawing.Point(0, 3);
            this.tabsControl6.Name = "tabsControl6";
            this.tabsControl6.SelectedIndex = 0;
            this.tabsControl6.ShowSuperFlatButton = true;
            this.tabsControl6.Size = new System.Drawing.Size(272, 164);
            this.tabsControl6.TabBoarderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.tabsControl6.TabButtonVisible = true;
            this.tabsControl6.TabIndex = 29;
            this.tabsControl6.UseIndividualBkColor = true;
            this.tabsControl6.UseIndividualTabTextColor = true;
            // 
            // tabsControl
            // 
            this.tabsControl.ColorTabsLine = System.Drawing.Color.Gray;
            this.tabsControl.ColorTabText = System.Drawing.Color.Black;
            this.tabsControl.ColorTabTextSelected = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.tabsControl.Controls.Add(this.tabPage1);
            this.tabsControl.Controls.Add(this.tabPage2);
            this.tabsControl.Controls.Add(this.tabPage3);
            this.tabsControl.FontTabTextSelected = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.tabsControl.Location = new System.Drawing.Point(34, 17);
            this.tabsControl.Name = "tabsControl";
            this.tabsControl.SelectedIndex = 0;
            this.tabsControl.ShowSuperFlatButton = true;
            this.tabsControl.Size = new System.Drawing.Size(1210, 830);
            this.tabsControl.TabBoarderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.tabsControl.TabButtonVisible = true;
            this.tabsControl.TabIndex = 0;
            this.tabsControl.UseIndividualBkColor = true;
            this.tabsControl.UseIndividualTabTextColor = true;
            this.tabsControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.OnTabPageChanged);
            this.tabsControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnTabsControlKeyUp);
            this.tabsControl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabsControlKeyPress);
            this.tabsControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnTabsControlKeyDown);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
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
            this.roundPanel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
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
            this.roundPanel3.PanelColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(128)), ((System.Byte)(128)));
            this.roundPanel3.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel3.PanelGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(128)), ((System.Byte)(128)));
            this.roundPanel3.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel3.ShadowThickness = 2;
            this.roundPanel3.Size = new System.Drawing.Size(871, 226);
            this.roundPanel3.TabIndex = 3;
            // 
            // roundPanel10
            // 
            this.roundPanel10.BackColor = System.Drawing.Color.Gray;
            this.roundPanel10.BorderColor = System.Drawing.Color.Black;
            this.roundPanel10.Controls.Add(this.label11);
            this.roundPanel10.Controls.Add(this.label65);
            this.roundPanel10.Controls.Add(this.label68);
            this.roundPanel10.Controls.Add(this.numWellHeight);
            this.roundPanel10.Controls.Add(this.numWellWidth);
            this.roundPanel10.Controls.Add(this.numCountFieldsY);
            this.roundPanel10.Controls.Add(this.numCountFieldsX);
            this.roundPanel10.Controls.Add(this.label25);
            this.roundPanel10.Controls.Add(this.label33);
            this.roundPanel10.Controls.Add(this.label32);
            this.roundPanel10.Controls.Add(this.label31);
            this.roundPanel10.CornerRadius = 5;
            this.roundPanel10.CornerRadiusLowerLeft = 11;
            this.roundPanel10.CornerRadiusLowerRight = 11;
            this.roundPanel10.CornerRadiusUpperLeft = 11;
            this.roundPanel10.CornerRadiusUpperRight = 11;
            this.roundPanel10.DrawIndividualCorners = false;
            this.roundPanel10.EnableShadow = true;
            this.roundPanel10.Location = new System.Drawing.Point(308, 9);
            this.roundPanel10.Name = "roundPanel10";
            this.roundPanel10.PanelColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
            this.roundPanel10.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel10.PanelGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
            this.roundPanel10.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel10.ShadowThickness = 3;
            this.roundPanel10.Size = new System.Drawing.Size(245, 206);
            this.roundPanel10.TabIndex = 58;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label11.ForeColor = System.Drawing.Color.Gray;
            this.label11.Location = new System.Drawing.Point(107, 59);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(124, 13);
            this.label11.TabIndex = 71;
            this.label11.Text = "Automatically calculated!";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.BackColor = System.Drawing.Color.Transparent;
            this.label65.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label65.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label65.Location = new System.Drawing.Point(118, 96);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(40, 13);
            this.label65.TabIndex = 69;
            this.label65.Text = "Width";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.BackColor = System.Drawing.Color.Transparent;
            this.label68.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label68.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label68.Location = new System.Drawing.Point(176, 96);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(44, 13);
            this.label68.TabIndex = 70;
            this.label68.Text = "Height";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label25.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label25.Location = new System.Drawing.Point(129, 16);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(15, 13);
            this.label25.TabIndex = 53;
            this.label25.Text = "X";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label33.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label33.Location = new System.Drawing.Point(187, 16);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(15, 13);
            this.label33.TabIndex = 54;
            this.label33.Text = "Y";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label32.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label32.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label32.Location = new System.Drawing.Point(10, 113);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(81, 13);
            this.label32.TabIndex = 52;
            this.label32.Text = "Well Size (pixel)";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label31.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label31.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label31.Location = new System.Drawing.Point(16, 36);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(77, 13);
            this.label31.TabIndex = 51;
            this.label31.Text = "Count of Fields";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
            this.tabPage2.Controls.Add(this.roundPanel7);
            this.tabPage2.Controls.Add(this.experimentPanel3);
            this.tabPage2.Controls.Add(this.scanningTemplatePanel2);
            this.tabPage2.ForeColor = System.Drawing.Color.Black;
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1202, 800);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "tabPage2";
            // 
            // roundPanel7
            // 
            this.roundPanel7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
            this.roundPanel7.BorderColor = System.Drawing.Color.Black;
            this.roundPanel7.Controls.Add(this.roundPanel25);
            this.roundPanel7.Controls.Add(this.roundPanel20);
            this.roundPanel7.CornerRadius = 11;
            this.roundPanel7.CornerRadiusLowerLeft = 11;
            this.roundPanel7.CornerRadiusLowerRight = 11;
            this.roundPanel7.CornerRadiusUpperLeft = 11;
            this.roundPanel7.CornerRadiusUpperRight = 11;
            this.roundPanel7.DrawIndividualCorners = false;
            this.roundPanel7.EnableShadow = true;
            this.roundPanel7.Location = new System.Drawing.Point(7, 571);
            this.roundPanel7.Name = "roundPanel7";
            this.roundPanel7.PanelColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(128)), ((System.Byte)(128)));
            this.roundPanel7.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel7.PanelGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(128)), ((System.Byte)(128)));
            this.roundPanel7.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel7.ShadowThickness = 2;
            this.roundPanel7.Size = new System.Drawing.Size(871, 226);
            this.roundPanel7.TabIndex = 7;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
            this.tabPage3.Controls.Add(this.tabsControl1);
            this.tabPage3.Controls.Add(this.scanningTemplatePanel3);
            this.tabPage3.Controls.Add(this.roundPanel13);
            this.tabPage3.Controls.Add(this.experimentPanel2);
            this.tabPage3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1202, 800);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.Text = "tabPage3";
            // 
            // tabsControl1
            // 
            this.tabsControl1.ColorTabsLine = System.Drawing.Color.Gray;
            this.tabsControl1.ColorTabText = System.Drawing.Color.Black;
            this.tabsControl1.ColorTabTextSelected = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
            this.tabsControl1.Controls.Add(this.tabPattern);
            this.tabsControl1.Controls.Add(this.tabAF);
            this.tabsControl1.Controls.Add(this.tabDrift);
            this.tabsControl1.Controls.Add(this.tabPump);
            this.tabsControl1.FontTabTextSelected = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.tabsControl1.Location = new System.Drawing.Point(19, 584);
            this.tabsControl1.Name = "tabsControl1";
            this.tabsControl1.SelectedIndex = 0;
            this.tabsControl1.ShowSuperFlatButton = true;
            this.tabsControl1.Size = new System.Drawing.Size(282, 193);
            this.tabsControl1.TabBoarderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.tabsControl1.TabButtonVisible = true;
        }
    }
}
