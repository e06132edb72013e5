/*
 * Lays out and fills with initial values the scan-status monitor, the experiment panel with its
 * run buttons and job list, and the dz-offset tab buttons; stop and pause start disabled.
 */
namespace RenvaVel.MatrixApp2 {
    [System.ComponentModel.Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public partial class MatrixApplication2 : System.Windows.Forms.UserControl {
				
        #region Component Designer generated code
        /// <summary>
        /// Start, pause and stop all use OnStartStopPause, and three of the z-plane buttons use
        /// OnManualZAdjustment, so each of those handlers gets clicks from more than one button.
        /// </summary>
        private void InitializeComponentPart6() {
            // 
						// monitor
						// 
						this.monitor.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.monitor.TitleTextAlign = System.Drawing.ContentAlignment.TopLeft;
						this.toolTip.SetToolTip(this.monitor, "This Monitor will keep you informed about the current scan status");
						this.monitor.ValueCurrentField = "[x, y] = [1, 2]";
						this.monitor.ValueCurrentWell = "[u, v] = [5, 3]";
						this.monitor.ValueCurrentXPosition = "0 µm";
						this.monitor.ValueCurrentYPosition = "0 µm";
						this.monitor.ValueCurrentZPosition = "0 µm";
						this.monitor.ValueEstimatedRunTime = "00d 00h 00m 00s";
						this.monitor.ValueRunTimePerLoop = "00h 00m 00s";
						this.monitor.ValueScanJob = "Job1";
						this.monitor.ValueScanStatus = "eIdle";
						this.monitor.ValueSpaceOnDisc = "0 GB";
						this.monitor.ValueStartTimeOfScan = "31.12.2009 | 00h 00m 00s";
						this.monitor.ValueTimeUntilNextScan = "00h 00m 00s";
						this.monitor.ValueTotalCountOfFields = "0 asigned / 0 total";
						this.monitor.ValueTotalCountOfImages = "0 / 0";
						this.monitor.ValueTotalRunTime = "00d 00h 00m 00s";
						this.monitor.WholeStatusBarMaximum = 1;
						this.monitor.WholeStatusBarMinimum = 0;
						this.monitor.WholeStatusBarShowPercent = true;
						this.monitor.WholeStatusBarStatusText = "Value";
						this.monitor.WholeStatusBarText = "0,0 % ";
						this.monitor.WholeStatusBarTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
						this.monitor.WholeStatusBarValue = 0;
						this.monitor.WholeStatusBarValueUnits = "";
						// 
						// btnLive2
						// 
						this.btnLive2.AutoScrollMargin = new System.Drawing.Size(0, 0);
						this.btnLive2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
						this.btnLive2.BackColor = System.Drawing.Color.Transparent;
						this.btnLive2.BorderColorDown = System.Drawing.Color.White;
						this.btnLive2.BorderColorUp = System.Drawing.Color.White;
						this.btnLive2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.UI_BLUE;
						this.btnLive2.ButtonColorDown = System.Drawing.Color.Black;
						this.btnLive2.ButtonColorUp = System.Drawing.Color.Black;
						this.btnLive2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
						this.btnLive2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(101)))), ((System.Int32)(((System.Byte)(54)))), ((System.Int32)(((System.Byte)(43)))));
						this.btnLive2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
						this.btnLive2.ButtonImageOff = RenvaVel.Properties.Resources.StepCenterX;
						this.btnLive2.ButtonImageOn = RenvaVel.Properties.Resources.StepCenterX5;
						this.btnLive2.ButtonOn = false;
						this.btnLive2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.VERTICAL_RIGHT;
						this.btnLive2.ButtonToggleMode = true;
						this.btnLive2.CornerRadius = 3;
						this.btnLive2.CornerRadiusLowerRight = 3;
						this.btnLive2.CornerRadiusUpperRight = 3;
						this.btnLive2.DrawIndividualCorners = true;
						this.btnLive2.EnableImage = true;
						this.btnLive2.EnableShadow = true;
						this.btnLive2.EnableText = false;
						this.btnLive2.ImageCentered = true;
						this.btnLive2.ImageOffsetX = -1;
						this.btnLive2.Location = new System.Drawing.Point(228, 732);
						this.btnLive2.Name = "btnLive2";
						this.btnLive2.SetParent = this.experimentPanel2;
						this.btnLive2.ShadowColor = System.Drawing.Color.Black;
						this.btnLive2.ShadowThickness = 3;
						this.btnLive2.Size = new System.Drawing.Size(50, 34);
						this.btnLive2.TabIndex = 16;
						this.btnLive2.TextColorDown = System.Drawing.Color.White;
						this.btnLive2.TextColorUp = System.Drawing.Color.White;
						this.btnLive2.TextDown = "Button On";
						this.btnLive2.TextFont = new System.Drawing.Font("Arial", 10F);
						this.btnLive2.TextOffsetX = 0;
						this.btnLive2.TextUp = "Button Off";
						this.toolTip.SetToolTip(this.btnLive2, "Start the Live Scan Mode");
						this.btnLive2.TransparentColor = System.Drawing.Color.Magenta;
						this.btnLive2.Click += new System.EventHandler(this.OnBtnLive);
						// 
						// experimentPanel2
						// 
						this.experimentPanel2.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(212)))), ((System.Int32)(((System.Byte)(211)))), ((System.Int32)(((System.Byte)(204)))));
						this.experimentPanel2.BorderColor = System.Drawing.Color.Black;
						this.experimentPanel2.Controls.Add(this.chkShowLiveJob);
						this.experimentPanel2.Controls.Add(this.roundPanel8);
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
						this.experimentPanel2.PanelColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(127)))), ((System.Int32)(((System.Byte)(128)))), ((System.Int32)(((System.Byte)(128)))));
						this.experimentPanel2.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
						this.experimentPanel2.PanelGradientColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(127)))), ((System.Int32)(((System.Byte)(128)))), ((System.Int32)(((System.Byte)(128)))));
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
						this.chkShowLiveJob.TabIndex = 86;
						this.chkShowLiveJob.Text = "live image job";
						this.toolTip.SetToolTip(this.chkShowLiveJob, "If selected, the live image will use the currently selected job within the list. " +
								"\r\nIf not selected, the AF job settings can be adjusted and will not longer greyed" +
								" out!");
						this.chkShowLiveJob.UseVisualStyleBackColor = false;
						this.chkShowLiveJob.Click += new System.EventHandler(this.OnSelectLiveJob);
						// 
						// roundPanel8
						// 
						this.roundPanel8.BackColor = System.Drawing.Color.Gray;
						this.roundPanel8.BorderColor = System.Drawing.Color.Black;
						this.roundPanel8.Controls.Add(this.monitor);
						this.roundPanel8.Controls.Add(this.lblCurrentStatus);
						this.roundPanel8.Controls.Add(this.lblCoutOfFramesAcquired);
						this.roundPanel8.Controls.Add(this.lblTotalCountOfFrames);
						this.roundPanel8.Controls.Add(this.lblCurrentYPosition);
						this.roundPanel8.Controls.Add(this.lblCurrentXPosition);
						this.roundPanel8.Controls.Add(this.lblCurrentLoop);
						this.roundPanel8.Controls.Add(this.lblCurrentJob);
						this.roundPanel8.Controls.Add(this.lblCurrentWell);
						this.roundPanel8.Controls.Add(this.lblCurrentField);
						this.roundPanel8.Controls.Add(this.lblStatus);
						this.roundPanel8.Controls.Add(this.label3);
						this.roundPanel8.Controls.Add(this.label6);
						this.roundPanel8.Controls.Add(this.label19);
						this.roundPanel8.Controls.Add(this.label28);
						this.roundPanel8.Controls.Add(this.label21);
						this.roundPanel8.Controls.Add(this.label22);
						this.roundPanel8.Controls.Add(this.label23);
						this.roundPanel8.Controls.Add(this.label24);
						this.roundPanel8.Controls.Add(this.label26);
						this.roundPanel8.Controls.Add(this.label27);
						this.roundPanel8.Controls.Add(this.label34);
						this.roundPanel8.Controls.Add(this.label35);
						this.roundPanel8.Controls.Add(this.label36);
						this.roundPanel8.CornerRadius = 5;
						this.roundPanel8.CornerRadiusLowerLeft = 11;
						this.roundPanel8.CornerRadiusLowerRight = 11;
						this.roundPanel8.CornerRadiusUpperLeft = 11;
						this.roundPanel8.CornerRadiusUpperRight = 11;
						this.roundPanel8.DrawIndividualCorners = false;
						this.roundPanel8.EnableShadow = true;
						this.roundPanel8.Location = new System.Drawing.Point(4, 322);
						this.roundPanel8.Name = "roundPanel8";
						this.roundPanel8.PanelColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(212)))), ((System.Int32)(((System.Byte)(211)))), ((System.Int32)(((System.Byte)(204)))));
						this.roundPanel8.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
						this.roundPanel8.PanelGradientColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(212)))), ((System.Int32)(((System.Byte)(211)))), ((System.Int32)(((System.Byte)(204)))));
						this.roundPanel8.ShadowColor = System.Drawing.Color.Black;
						this.roundPanel8.ShadowThickness = 3;
						this.roundPanel8.Size = new System.Drawing.Size(300, 388);
						this.roundPanel8.TabIndex = 62;
						// 
						// lblCurrentStatus
						// 
						this.lblCurrentStatus.BackColor = System.Drawing.Color.Transparent;
						this.lblCurrentStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.lblCurrentStatus.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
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
						this.lblCoutOfFramesAcquired.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.lblCoutOfFramesAcquired.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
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
						this.lblTotalCountOfFrames.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.lblTotalCountOfFrames.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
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
						this.lblCurrentYPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.lblCurrentYPosition.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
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
						this.lblCurrentXPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.lblCurrentXPosition.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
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
						this.lblCurrentLoop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.lblCurrentLoop.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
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
						this.lblCurrentJob.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.lblCurrentJob.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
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
						this.lblCurrentWell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.lblCurrentWell.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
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
						this.lblCurrentField.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.lblCurrentField.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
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
						this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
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
						this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.label3.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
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
						this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.label6.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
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
						this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.label19.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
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
						this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.label28.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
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
						this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.label21.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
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
						this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.label22.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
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
						this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.label23.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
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
						this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.label24.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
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
						this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.label26.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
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
						this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.label27.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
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
						this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.label34.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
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
						this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.label35.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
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
						this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.label36.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
						this.label36.Location = new System.Drawing.Point(82, 19);
						this.label36.Name = "label36";
						this.label36.Size = new System.Drawing.Size(89, 15);
						this.label36.TabIndex = 39;
						this.label36.Text = "Status :";
						this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
						// 
						// roundPanel12
						// 
						this.roundPanel12.BackColor = System.Drawing.Color.Gray;
						this.roundPanel12.BorderColor = System.Drawing.Color.Black;
						this.roundPanel12.Controls.Add(this.btnDeleteJobsFromSelection);
						this.roundPanel12.Controls.Add(this.jobListBox);
						this.roundPanel12.Controls.Add(this.btnAssignScanJob);
						this.roundPanel12.CornerRadius = 5;
						this.roundPanel12.CornerRadiusLowerLeft = 11;
						this.roundPanel12.CornerRadiusLowerRight = 11;
						this.roundPanel12.CornerRadiusUpperLeft = 11;
						this.roundPanel12.CornerRadiusUpperRight = 11;
						this.roundPanel12.DrawIndividualCorners = false;
						this.roundPanel12.EnableShadow = true;
						this.roundPanel12.Location = new System.Drawing.Point(4, 38);
						this.roundPanel12.Name = "roundPanel12";
						this.roundPanel12.PanelColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(212)))), ((System.Int32)(((System.Byte)(211)))), ((System.Int32)(((System.Byte)(204)))));
						this.roundPanel12.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
						this.roundPanel12.PanelGradientColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(212)))), ((System.Int32)(((System.Byte)(211)))), ((System.Int32)(((System.Byte)(204)))));
						this.roundPanel12.ShadowColor = System.Drawing.Color.Black;
						this.roundPanel12.ShadowThickness = 3;
						this.roundPanel12.Size = new System.Drawing.Size(300, 176);
						this.roundPanel12.TabIndex = 60;
						// 
						// btnDeleteJobsFromSelection
						// 
						this.btnDeleteJobsFromSelection.AutoScrollMargin = new System.Drawing.Size(0, 0);
						this.btnDeleteJobsFromSelection.AutoScrollMinSize = new System.Drawing.Size(0, 0);
						this.btnDeleteJobsFromSelection.BackColor = System.Drawing.Color.Transparent;
						this.btnDeleteJobsFromSelection.BorderColorDown = System.Drawing.Color.White;
						this.btnDeleteJobsFromSelection.BorderColorUp = System.Drawing.Color.White;
						this.btnDeleteJobsFromSelection.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.UI_BLUE;
						this.btnDeleteJobsFromSelection.ButtonColorDown = System.Drawing.Color.Black;
						this.btnDeleteJobsFromSelection.ButtonColorUp = System.Drawing.Color.Black;
						this.btnDeleteJobsFromSelection.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
						this.btnDeleteJobsFromSelection.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(101)))), ((System.Int32)(((System.Byte)(54)))), ((System.Int32)(((System.Byte)(43)))));
						this.btnDeleteJobsFromSelection.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
						this.btnDeleteJobsFromSelection.ButtonImageOff = null;
						this.btnDeleteJobsFromSelection.ButtonImageOn = null;
						this.btnDeleteJobsFromSelection.ButtonOn = false;
						this.btnDeleteJobsFromSelection.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.HORIZONTAL;
						this.btnDeleteJobsFromSelection.ButtonToggleMode = false;
						this.btnDeleteJobsFromSelection.CornerRadius = 3;
						this.btnDeleteJobsFromSelection.CornerRadiusLowerLeft = 11;
						this.btnDeleteJobsFromSelection.CornerRadiusLowerRight = 11;
						this.btnDeleteJobsFromSelection.CornerRadiusUpperLeft = 11;
						this.btnDeleteJobsFromSelection.CornerRadiusUpperRight = 11;
						this.btnDeleteJobsFromSelection.DrawIndividualCorners = false;
						this.btnDeleteJobsFromSelection.EnableImage = false;
						this.btnDeleteJobsFromSelection.EnableShadow = true;
						this.btnDeleteJobsFromSelection.EnableText = true;
						this.btnDeleteJobsFromSelection.ImageCentered = true;
						this.btnDeleteJobsFromSelection.ImageOffsetX = -1;
						this.btnDeleteJobsFromSelection.Location = new System.Drawing.Point(176, 132);
						this.btnDeleteJobsFromSelection.Name = "btnDeleteJobsFromSelection";
						this.btnDeleteJobsFromSelection.SetParent = this.roundPanel12;
						this.btnDeleteJobsFromSelection.ShadowColor = System.Drawing.Color.Black;
						this.btnDeleteJobsFromSelection.ShadowThickness = 3;
						this.btnDeleteJobsFromSelection.Size = new System.Drawing.Size(116, 28);
						this.btnDeleteJobsFromSelection.TabIndex = 17;
						this.btnDeleteJobsFromSelection.TextColorDown = System.Drawing.Color.White;
						this.btnDeleteJobsFromSelection.TextColorUp = System.Drawing.Color.White;
						this.btnDeleteJobsFromSelection.TextDown = "Delete Selection";
						this.btnDeleteJobsFromSelection.TextFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.btnDeleteJobsFromSelection.TextOffsetX = 2;
						this.btnDeleteJobsFromSelection.TextUp = "Delete Selection";
						this.toolTip.SetToolTip(this.btnDeleteJobsFromSelection, "Delete the Jobs assigned to the current selected scan fields");
						this.btnDeleteJobsFromSelection.TransparentColor = System.Drawing.Color.Magenta;
						this.btnDeleteJobsFromSelection.Click += new System.EventHandler(this.OnDeleteSelection);
						// 
						// jobListBox
						// 
						this.jobListBox.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
						this.jobListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						this.jobListBox.ForeColor = System.Drawing.Color.White;
						this.jobListBox.FormattingEnabled = true;
						this.jobListBox.Items.AddRange(new object[] {
            "Job 1 (Pre - Scan)",
            "Job 10 (633)",
            "Job 11 (405)",
            "Job 12 (Test)",
            "Job 13 (MP)",
            "Job 14 (STED)",
            "Job 15 (FRAP)",
            "Job 16 (FRET)",
            "Job 2 (Focus Scan)",
            "Job 3 (High Res Scan)",
            "Job 4 (Bleaching)",
            "Job 5 (GFP / YFP)",
            "Job 6 (BAC)",
            "Job 7 (488)",
            "Job 8 (516)",
            "Job 9 (WLL)"});
						this.jobListBox.Location = new System.Drawing.Point(7, 7);
						this.jobListBox.Name = "jobListBox";
						this.jobListBox.Size = new System.Drawing.Size(284, 119);
						this.jobListBox.TabIndex = 11;
						this.toolTip.SetToolTip(this.jobListBox, "This is the list of thought Scan Jobs and Scan Patterns possible to use for this " +
								"experiment");
						this.jobListBox.SelectedIndexChanged += new System.EventHandler(this.OnJobSelected);
						// 
						// btnAssignScanJob
						// 
						this.btnAssignScanJob.AutoScrollMargin = new System.Drawing.Size(0, 0);
						this.btnAssignScanJob.AutoScrollMinSize = new System.Drawing.Size(0, 0);
						this.btnAssignScanJob.BackColor = System.Drawing.Color.Transparent;
						this.btnAssignScanJob.BorderColorDown = System.Drawing.Color.White;
						this.btnAssignScanJob.BorderColorUp = System.Drawing.Color.White;
						this.btnAssignScanJob.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.UI_BLUE;
						this.btnAssignScanJob.ButtonColorDown = System.Drawing.Color.Black;
						this.btnAssignScanJob.ButtonColorUp = System.Drawing.Color.Black;
						this.btnAssignScanJob.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
						this.btnAssignScanJob.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(101)))), ((System.Int32)(((System.Byte)(54)))), ((System.Int32)(((System.Byte)(43)))));
						this.btnAssignScanJob.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
						this.btnAssignScanJob.ButtonImageOff = null;
						this.btnAssignScanJob.ButtonImageOn = null;
						this.btnAssignScanJob.ButtonOn = false;
						this.btnAssignScanJob.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.HORIZONTAL;
						this.btnAssignScanJob.ButtonToggleMode = false;
						this.btnAssignScanJob.CornerRadius = 3;
						this.btnAssignScanJob.CornerRadiusLowerLeft = 11;
						this.btnAssignScanJob.CornerRadiusLowerRight = 11;
						this.btnAssignScanJob.CornerRadiusUpperLeft = 11;
						this.btnAssignScanJob.CornerRadiusUpperRight = 11;
						this.btnAssignScanJob.DrawIndividualCorners = false;
						this.btnAssignScanJob.EnableImage = false;
						this.btnAssignScanJob.EnableShadow = true;
						this.btnAssignScanJob.EnableText = true;
						this.btnAssignScanJob.ImageCentered = true;
						this.btnAssignScanJob.ImageOffsetX = -1;
						this.btnAssignScanJob.Location = new System.Drawing.Point(7, 132);
						this.btnAssignScanJob.Name = "btnAssignScanJob";
						this.btnAssignScanJob.SetParent = this.roundPanel12;
						this.btnAssignScanJob.ShadowColor = System.Drawing.Color.Black;
						this.btnAssignScanJob.ShadowThickness = 3;
						this.btnAssignScanJob.Size = new System.Drawing.Size(130, 28);
						this.btnAssignScanJob.TabIndex = 17;
						this.btnAssignScanJob.TextColorDown = System.Drawing.Color.White;
						this.btnAssignScanJob.TextColorUp = System.Drawing.Color.White;
						this.btnAssignScanJob.TextDown = "Assign Scan Job";
						this.btnAssignScanJob.TextFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.btnAssignScanJob.TextOffsetX = 2;
						this.btnAssignScanJob.TextUp = "Assign Scan Job";
						this.toolTip.SetToolTip(this.btnAssignScanJob, "Assign the current selected Job to the currend selected scan fields");
						this.btnAssignScanJob.TransparentColor = System.Drawing.Color.Magenta;
						this.btnAssignScanJob.Click += new System.EventHandler(this.OnAssignScanJob);
						// 
						// btnStop
						// 
						this.btnStop.AutoScrollMargin = new System.Drawing.Size(0, 0);
						this.btnStop.AutoScrollMinSize = new System.Drawing.Size(0, 0);
						this.btnStop.BackColor = System.Drawing.Color.Transparent;
						this.btnStop.BorderColorDown = System.Drawing.Color.White;
						this.btnStop.BorderColorUp = System.Drawing.Color.White;
						this.btnStop.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.UI_BLUE;
						this.btnStop.ButtonColorDown = System.Drawing.Color.Black;
						this.btnStop.ButtonColorUp = System.Drawing.Color.Black;
						this.btnStop.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
						this.btnStop.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(101)))), ((System.Int32)(((System.Byte)(54)))), ((System.Int32)(((System.Byte)(43)))));
						this.btnStop.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
						this.btnStop.ButtonImageOff = RenvaVel.Properties.Resources.Stop2;
						this.btnStop.ButtonImageOn = RenvaVel.Properties.Resources.StopActive;
						this.btnStop.ButtonOn = false;
						this.btnStop.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.VERTICAL_RIGHT;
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
						this.btnPause.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.UI_BLUE;
						this.btnPause.ButtonColorDown = System.Drawing.Color.Black;
						this.btnPause.ButtonColorUp = System.Drawing.Color.Black;
						this.btnPause.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
						this.btnPause.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(101)))), ((System.Int32)(((System.Byte)(54)))), ((System.Int32)(((System.Byte)(43)))));
						this.btnPause.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
						this.btnPause.ButtonImageOff = RenvaVel.Properties.Resources.Pause21;
						this.btnPause.ButtonImageOn = RenvaVel.Properties.Resources.PauseActive;
						this.btnPause.ButtonOn = false;
						this.btnPause.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.NORMAL;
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
						this.btnStart.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.UI_BLUE;
						this.btnStart.ButtonColorDown = System.Drawing.Color.Black;
						this.btnStart.ButtonColorUp = System.Drawing.Color.Black;
						this.btnStart.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
						this.btnStart.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(101)))), ((System.Int32)(((System.Byte)(54)))), ((System.Int32)(((System.Byte)(43)))));
						this.btnStart.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
						this.btnStart.ButtonImageOff = RenvaVel.Properties.Resources.Play21;
						this.btnStart.ButtonImageOn = RenvaVel.Properties.Resources.PlayActive;
						this.btnStart.ButtonOn = false;
						this.btnStart.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.VERTICAL_LEFT;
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
						this.label47.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(224)))));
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
						this.btnCreateFocusMap.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.UI_BLUE;
						this.btnCreateFocusMap.ButtonColorDown = System.Drawing.Color.Black;
						this.btnCreateFocusMap.ButtonColorUp = System.Drawing.Color.Black;
						this.btnCreateFocusMap.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
						this.btnCreateFocusMap.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(101)))), ((System.Int32)(((System.Byte)(54)))), ((System.Int32)(((System.Byte)(43)))));
						this.btnCreateFocusMap.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
						this.btnCreateFocusMap.ButtonImageOff = RenvaVel.Properties.Resources.AutoFocusMapOff;
						this.btnCreateFocusMap.ButtonImageOn = RenvaVel.Properties.Resources.AutoFocusMapOn;
						this.btnCreateFocusMap.ButtonOn = false;
						this.btnCreateFocusMap.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.HORIZONTAL;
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
						this.btnCreateFocusMap.TextColorDown = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(192)))), ((System.Int32)(((System.Byte)(192)))));
						this.btnCreateFocusMap.TextColorUp = System.Drawing.Color.White;
						this.btnCreateFocusMap.TextDown = "Creating Focus Map";
						this.btnCreateFocusMap.TextFont = new System.Drawing.Font("Arial", 10F);
						this.btnCreateFocusMap.TextOffsetX = 2;
						this.btnCreateFocusMap.TextUp = "Create Focus Map";
						this.toolTip.SetToolTip(this.btnCreateFocusMap, "Start the measurement of the Autofocus Map");
						this.btnCreateFocusMap.TransparentColor = System.Drawing.Color.Magenta;
						this.btnCreateFocusMap.Click += new System.EventHandler(this.OnButtonCreateFocusMap);
						// 
						// btnMoveToFocusPlane
						// 
						this.btnMoveToFocusPlane.AutoScrollMargin = new System.Drawing.Size(0, 0);
						this.btnMoveToFocusPlane.AutoScrollMinSize = new System.Drawing.Size(0, 0);
						this.btnMoveToFocusPlane.BackColor = System.Drawing.Color.Transparent;
						this.btnMoveToFocusPlane.BorderColorDown = System.Drawing.Color.White;
						this.btnMoveToFocusPlane.BorderColorUp = System.Drawing.Color.White;
						this.btnMoveToFocusPlane.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.UI_BLUE;
						this.btnMoveToFocusPlane.ButtonColorDown = System.Drawing.Color.Black;
						this.btnMoveToFocusPlane.ButtonColorUp = System.Drawing.Color.Black;
						this.btnMoveToFocusPlane.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
						this.btnMoveToFocusPlane.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(101)))), ((System.Int32)(((System.Byte)(54)))), ((System.Int32)(((System.Byte)(43)))));
						this.btnMoveToFocusPlane.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
						this.btnMoveToFocusPlane.ButtonImageOff = null;
						this.btnMoveToFocusPlane.ButtonImageOn = null;
						this.btnMoveToFocusPlane.ButtonOn = false;
						this.btnMoveToFocusPlane.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.VERTICAL_RIGHT;
						this.btnMoveToFocusPlane.ButtonToggleMode = false;
						this.btnMoveToFocusPlane.CornerRadius = 11;
						this.btnMoveToFocusPlane.CornerRadiusLowerRight = 3;
						this.btnMoveToFocusPlane.CornerRadiusUpperRight = 3;
						this.btnMoveToFocusPlane.DrawIndividualCorners = true;
						this.btnMoveToFocusPlane.EnableImage = false;
						this.btnMoveToFocusPlane.EnableShadow = true;
						this.btnMoveToFocusPlane.EnableText = true;
						this.btnMoveToFocusPlane.ImageCentered = true;
						this.btnMoveToFocusPlane.ImageOffsetX = 0;
						this.btnMoveToFocusPlane.Location = new System.Drawing.Point(136, 62);
						this.btnMoveToFocusPlane.Name = "btnMoveToFocusPlane";
						this.btnMoveToFocusPlane.SetParent = this.tabPage5;
						this.btnMoveToFocusPlane.ShadowColor = System.Drawing.Color.Black;
						this.btnMoveToFocusPlane.ShadowThickness = 3;
						this.btnMoveToFocusPlane.Size = new System.Drawing.Size(116, 28);
						this.btnMoveToFocusPlane.TabIndex = 17;
						this.btnMoveToFocusPlane.TabStop = false;
						this.btnMoveToFocusPlane.TextColorDown = System.Drawing.Color.White;
						this.btnMoveToFocusPlane.TextColorUp = System.Drawing.Color.White;
						this.btnMoveToFocusPlane.TextDown = "Move To";
						this.btnMoveToFocusPlane.TextFont = new System.Drawing.Font("Arial", 10F);
						this.btnMoveToFocusPlane.TextOffsetX = 2;
						this.btnMoveToFocusPlane.TextUp = "Move To";
						this.toolTip.SetToolTip(this.btnMoveToFocusPlane, "Move to the z position of the focus plane");
						this.btnMoveToFocusPlane.TransparentColor = System.Drawing.Color.Magenta;
						this.btnMoveToFocusPlane.Click += new System.EventHandler(this.OnManualZAdjustment);
						// 
						// tabPage5
						// 
						this.tabPage5.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(212)))), ((System.Int32)(((System.Byte)(211)))), ((System.Int32)(((System.Byte)(204)))));
						this.tabPage5.Controls.Add(this.numAFOffset);
						this.tabPage5.Controls.Add(this.btnMoveToFocusPlane);
						this.tabPage5.Controls.Add(this.label66);
						this.tabPage5.Controls.Add(this.btnMoveToImagePlane);
						this.tabPage5.Controls.Add(this.btnSetImagePlane);
						this.tabPage5.Controls.Add(this.btnSetFocusPlane);
						this.tabPage5.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(101)))), ((System.Int32)(((System.Byte)(54)))), ((System.Int32)(((System.Byte)(43)))));
						this.tabPage5.Location = new System.Drawing.Point(4, 26);
						this.tabPage5.Name = "tabPage5";
						this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
						this.tabPage5.Size = new System.Drawing.Size(264, 141);
						this.tabPage5.TabIndex = 1;
						this.tabPage5.Text = "dz Offset";
						// 
						// label66
						// 
						this.label66.AutoSize = true;
						this.label66.BackColor = System.Drawing.Color.Transparent;
						this.label66.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.label66.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
						this.label66.ImeMode = System.Windows.Forms.ImeMode.NoControl;
						this.label66.Location = new System.Drawing.Point(55, 120);
						this.label66.Name = "label66";
						this.label66.Size = new System.Drawing.Size(78, 13);
						this.label66.TabIndex = 72;
						this.label66.Text = "dz Offset (µm) :";
						// 
						// btnMoveToImagePlane
						// 
						this.btnMoveToImagePlane.AutoScrollMargin = new System.Drawing.Size(0, 0);
						this.btnMoveToImagePlane.AutoScrollMinSize = new System.Drawing.Size(0, 0);
						this.btnMoveToImagePlane.BackColor = System.Drawing.Color.Transparent;
						this.btnMoveToImagePlane.BorderColorDown = System.Drawing.Color.White;
						this.btnMoveToImagePlane.BorderColorUp = System.Drawing.Color.White;
						this.btnMoveToImagePlane.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.UI_BLUE;
						this.btnMoveToImagePlane.ButtonColorDown = System.Drawing.Color.Black;
						this.btnMoveToImagePlane.ButtonColorUp = System.Drawing.Color.Black;
						this.btnMoveToImagePlane.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
						this.btnMoveToImagePlane.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(101)))), ((System.Int32)(((System.Byte)(54)))), ((System.Int32)(((System.Byte)(43)))));
						this.btnMoveToImagePlane.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
						this.btnMoveToImagePlane.ButtonImageOff = null;
						this.btnMoveToImagePlane.ButtonImageOn = null;
						this.btnMoveToImagePlane.ButtonOn = false;
						this.btnMoveToImagePlane.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.VERTICAL_RIGHT;
						this.btnMoveToImagePlane.ButtonToggleMode = false;
						this.btnMoveToImagePlane.CornerRadius = 11;
						this.btnMoveToImagePlane.CornerRadiusLowerRight = 3;
						this.btnMoveToImagePlane.CornerRadiusUpperRight = 3;
						this.btnMoveToImagePlane.DrawIndividualCorners = true;
						this.btnMoveToImagePlane.EnableImage = false;
						this.btnMoveToImagePlane.EnableShadow = true;
						this.btnMoveToImagePlane.EnableText = true;
						this.btnMoveToImagePlane.ImageCentered = true;
						this.btnMoveToImagePlane.ImageOffsetX = 0;
						this.btnMoveToImagePlane.Location = new System.Drawing.Point(136, 19);
						this.btnMoveToImagePlane.Name = "btnMoveToImagePlane";
						this.btnMoveToImagePlane.SetParent = this.tabPage5;
						this.btnMoveToImagePlane.ShadowColor = System.Drawing.Color.Black;
						this.btnMoveToImagePlane.ShadowThickness = 3;
						this.btnMoveToImagePlane.Size = new System.Drawing.Size(116, 28);
						this.btnMoveToImagePlane.TabIndex = 17;
						this.btnMoveToImagePlane.TabStop = false;
						this.btnMoveToImagePlane.TextColorDown = System.Drawing.Color.White;
						this.btnMoveToImagePlane.TextColorUp = System.Drawing.Color.White;
						this.btnMoveToImagePlane.TextDown = "Move To";
						this.btnMoveToImagePlane.TextFont = new System.Drawing.Font("Arial", 10F);
						this.btnMoveToImagePlane.TextOffsetX = 2;
						this.btnMoveToImagePlane.TextUp = "Move To";
						this.toolTip.SetToolTip(this.btnMoveToImagePlane, "Move to the z position of the image plane");
						this.btnMoveToImagePlane.TransparentColor = System.Drawing.Color.Magenta;
						this.btnMoveToImagePlane.Click += new System.EventHandler(this.OnManualZAdjustment);
						// 
						// btnSetImagePlane
						// 
						this.btnSetImagePlane.AutoScrollMargin = new System.Drawing.Size(0, 0);
						this.btnSetImagePlane.AutoScrollMinSize = new System.Drawing.Size(0, 0);
						this.btnSetImagePlane.BackColor = System.Drawing.Color.Transparent;
						this.btnSetImagePlane.BorderColorDown = System.Drawing.Color.White;
						this.btnSetImagePlane.BorderColorUp = System.Drawing.Color.White;
						this.btnSetImagePlane.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.UI_BLUE;
						this.btnSetImagePlane.ButtonColorDown = System.Drawing.Color.Black;
						this.btnSetImagePlane.ButtonColorUp = System.Drawing.Color.Black;
						this.btnSetImagePlane.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
						this.btnSetImagePlane.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(101)))), ((System.Int32)(((System.Byte)(54)))), ((System.Int32)(((System.Byte)(43)))));
						this.btnSetImagePlane.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
						this.btnSetImagePlane.ButtonImageOff = null;
						this.btnSetImagePlane.ButtonImageOn = null;
						this.btnSetImagePlane.ButtonOn = false;
						this.btnSetImagePlane.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.HORIZONTAL;
						this.btnSetImagePlane.ButtonToggleMode = false;
						this.btnSetImagePlane.CornerRadius = 3;
						this.btnSetImagePlane.CornerRadiusLowerLeft = 11;
						this.btnSetImagePlane.CornerRadiusLowerRight = 11;
						this.btnSetImagePlane.CornerRadiusUpperLeft = 11;
						this.btnSetImagePlane.CornerRadiusUpperRight = 11;
						this.btnSetImagePlane.DrawIndividualCorners = false;
						this.btnSetImagePlane.EnableImage = false;
						this.btnSetImagePlane.EnableShadow = true;
						this.btnSetImagePlane.EnableText = true;
						this.btnSetImagePlane.ImageCentered = true;
						this.btnSetImagePlane.ImageOffsetX = -1;
						this.btnSetImagePlane.Location = new System.Drawing.Point(13, 19);
						this.btnSetImagePlane.Name = "btnSetImagePlane";
						this.btnSetImagePlane.SetParent = this.tabPage5;
						this.btnSetImagePlane.ShadowColor = System.Drawing.Color.Black;
						this.btnSetImagePlane.ShadowThickness = 3;
						this.btnSetImagePlane.Size = new System.Drawing.Size(117, 28);
						this.btnSetImagePlane.TabIndex = 17;
						this.btnSetImagePlane.TabStop = false;
						this.btnSetImagePlane.TextColorDown = System.Drawing.Color.White;
						this.btnSetImagePlane.TextColorUp = System.Drawing.Color.White;
						this.btnSetImagePlane.TextDown = "Set Image Plane";
						this.btnSetImagePlane.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.btnSetImagePlane.TextOffsetX = 1;
						this.btnSetImagePlane.TextUp = "Set Image Plane";
						this.toolTip.SetToolTip(this.btnSetImagePlane, "The image plane is the z position where to acquire the images for the experiment." +
								" It is dz away of the focus plane!");
						this.btnSetImagePlane.TransparentColor = System.Drawing.Color.Magenta;
						this.btnSetImagePlane.Click += new System.EventHandler(this.OnManualZAdjustment);
						// 
						// btnSetFocusPlane
						// 
						this.btnSetFocusPlane.AutoScrollMargin = new System.Drawing.Size(0, 0);
						this.btnSetFocusPlane.AutoScrollMinSize = new System.Drawing.Size(0, 0);
						this.btnSetFocusPlane.BackColor = System.Drawing.Color.Transparent;
						this.btnSetFocusPlane.BorderColorDown = System.Drawing.Color.White;
						this.btnSetFocusPlane.BorderColorUp = System.Drawing.Color.White;
						this.btnSetFocusPlane.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.UI_BLUE;
						this.btnSetFocusPlane.ButtonColorDown = System.Drawing.Color.Black;
						this.btnSetFocusPlane.ButtonColorUp = System.Drawing.Color.Black;
						this.btnSetFocusPlane.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
						this.btnSetFocusPlane.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(101)))), ((System.Int32)(((System.Byte)(54)))), ((System.Int32)(((System.Byte)(43)))));
						this.btnSetFocusPlane.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(35)))), ((System.Int32)(((System.Byte)(39)))), ((System.Int32)(((System.Byte)(46)))));
						this.btnSetFocusPlane.ButtonImageOff = null;
						this.btnSetFocusPlane.ButtonImageOn = null;
						this.btnSetFocusPlane.ButtonOn = false;
						this.btnSetFocusPlane.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.HORIZONTAL;
						this.btnSetFocusPlane.ButtonToggleMode = false;
						this.btnSetFocusPlane.CornerRadius = 3;
						this.btnSetFocusPlane.CornerRadiusLowerLeft = 11;
						this.btnSetFocusPlane.CornerRadiusLowerRight = 11;
						this.btnSetFocusPlane.CornerRadiusUpperLeft = 11;
						this.btnSetFocusPlane.CornerRadiusUpperRight = 11;
						this.btnSetFocusPlane.DrawIndividualCorners = false;
						this.btnSetFocusPlane.EnableImage = false;
						this.btnSetFocusPlane.EnableShadow = true;
						this.btnSetFocusPlane.EnableText = true;
						this.btnSetFocusPlane.ImageCentered = true;
						this.btnSetFocusPlane.ImageOffsetX = -1;
						this.btnSetFocusPlane.Location = new System.Drawing.Point(13, 62);
						this.btnSetFocusPlane.Name = "btnSetFocusPlane";
						this.btnSetFocusPlane.SetParent = this.tabPage5;
						this.btnSetFocusPlane.ShadowColor = System.Drawing.Color.Black;
						this.btnSetFocusPlane.ShadowThickness = 3;
						this.btnSetFocusPlane.Size = new System.Drawing.Size(117, 28);
						this.btnSetFocusPlane.TabIndex = 17;
						this.btnSetFocusPlane.TabStop = false;
        }
        #endregion
    }
}
