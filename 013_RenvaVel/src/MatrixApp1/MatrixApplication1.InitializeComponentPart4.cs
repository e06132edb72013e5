/*
 * Sets position, styling, tooltips and click handlers for pump, focus-map, start-position,
 * template and autofocus-pattern controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using EvvaTra.Button;


using Microsoft.Win32;



namespace RenvaVel.MatrixApp1
{
	public partial class MatrixApplication1 : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Every control field must already be constructed, since each is dereferenced here.
		/// </summary>
		private void InitializeComponentPart4()
		{
			// 
			// btnSetAllZZero
			// 
			this.btnSetAllZZero.ButtonColorUp = System.Drawing.Color.Black;
			this.btnSetAllZZero.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnSetAllZZero.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnSetAllZZero.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnSetAllZZero.ButtonImageOff = null;
			this.btnSetAllZZero.ButtonImageOn = null;
			this.btnSetAllZZero.ButtonOn = false;
			this.btnSetAllZZero.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_ROUNDED;
			this.btnSetAllZZero.ButtonToggleMode = false;
			this.btnSetAllZZero.CornerRadius = 3;
			this.btnSetAllZZero.CornerRadiusLowerLeft = 11;
			this.btnSetAllZZero.CornerRadiusLowerRight = 11;
			this.btnSetAllZZero.CornerRadiusUpperLeft = 11;
			this.btnSetAllZZero.CornerRadiusUpperRight = 11;
			this.btnSetAllZZero.DrawIndividualCorners = false;
			this.btnSetAllZZero.EnableImage = false;
			this.btnSetAllZZero.EnableShadow = true;
			this.btnSetAllZZero.EnableText = true;
			this.btnSetAllZZero.ImageCentered = true;
			this.btnSetAllZZero.ImageOffsetX = -1;
			this.btnSetAllZZero.Location = new System.Drawing.Point(8, 29);
			this.btnSetAllZZero.Name = "btnSetAllZZero";
			this.btnSetAllZZero.SetParent = this.roundPanel1;
			this.btnSetAllZZero.ShadowColor = System.Drawing.Color.Black;
			this.btnSetAllZZero.ShadowThickness = 3;
			this.btnSetAllZZero.Size = new System.Drawing.Size(100, 28);
			this.btnSetAllZZero.TabIndex = 17;
			this.btnSetAllZZero.TextColorDown = System.Drawing.Color.White;
			this.btnSetAllZZero.TextColorUp = System.Drawing.Color.White;
			this.btnSetAllZZero.TextDown = "Set all  z = 0 µm ";
			this.btnSetAllZZero.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSetAllZZero.TextOffsetX = 1;
			this.btnSetAllZZero.TextUp = "Set all  z = 0 µm ";
			this.toolTip.SetToolTip(this.btnSetAllZZero, "Will set the z-position of all(!) scan fields of all(!) wells to be 0.0 µm");
			this.btnSetAllZZero.TransparentColor = System.Drawing.Color.Magenta;
			this.btnSetAllZZero.Click += new System.EventHandler(this.OnManualZAdjustment);
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.BackColor = System.Drawing.Color.Transparent;
			this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label45.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label45.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label45.Location = new System.Drawing.Point(8, 8);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(137, 13);
			this.label45.TabIndex = 27;
			this.label45.Text = "Manual Position Adjustment";
			// 
			// chkPumpEnabled
			// 
			this.chkPumpEnabled.AutoSize = true;
			this.chkPumpEnabled.BackColor = System.Drawing.Color.Transparent;
			this.chkPumpEnabled.ForeColor = System.Drawing.Color.Black;
			this.chkPumpEnabled.Location = new System.Drawing.Point(96, 8);
			this.chkPumpEnabled.Name = "chkPumpEnabled";
			this.chkPumpEnabled.Size = new System.Drawing.Size(53, 17);
			this.chkPumpEnabled.TabIndex = 72;
			this.chkPumpEnabled.Text = "Pump";
			this.toolTip.SetToolTip(this.chkPumpEnabled, "Will activate the automatically water refill system");
			this.chkPumpEnabled.UseVisualStyleBackColor = false;
			this.chkPumpEnabled.Click += new System.EventHandler(this.OnSetPump);
			// 
			// chkCAMEnabled
			// 
			this.chkCAMEnabled.AutoSize = true;
			this.chkCAMEnabled.BackColor = System.Drawing.Color.Transparent;
			this.chkCAMEnabled.ForeColor = System.Drawing.Color.Black;
			this.chkCAMEnabled.Location = new System.Drawing.Point(96, 30);
			this.chkCAMEnabled.Name = "chkCAMEnabled";
			this.chkCAMEnabled.Size = new System.Drawing.Size(49, 17);
			this.chkCAMEnabled.TabIndex = 70;
			this.chkCAMEnabled.Text = "CAM";
			this.toolTip.SetToolTip(this.chkCAMEnabled, "Will activate the Computer Aided Microscopy mode");
			this.chkCAMEnabled.UseVisualStyleBackColor = false;
			this.chkCAMEnabled.Click += new System.EventHandler(this.OnSetCAM);
			// 
			// chkEnableTracking
			// 
			this.chkEnableTracking.AutoSize = true;
			this.chkEnableTracking.BackColor = System.Drawing.Color.Transparent;
			this.chkEnableTracking.ForeColor = System.Drawing.Color.Black;
			this.chkEnableTracking.Location = new System.Drawing.Point(11, 8);
			this.chkEnableTracking.Name = "chkEnableTracking";
			this.chkEnableTracking.Size = new System.Drawing.Size(68, 17);
			this.chkEnableTracking.TabIndex = 71;
			this.chkEnableTracking.Text = "Tracking";
			this.toolTip.SetToolTip(this.chkEnableTracking, "Will enable the single object tracking");
			this.chkEnableTracking.UseVisualStyleBackColor = false;
			this.chkEnableTracking.Click += new System.EventHandler(this.OnTracking);
			// 
			// chkShowFocusMap
			// 
			this.chkShowFocusMap.AutoSize = true;
			this.chkShowFocusMap.BackColor = System.Drawing.Color.Transparent;
			this.chkShowFocusMap.ForeColor = System.Drawing.Color.Black;
			this.chkShowFocusMap.Location = new System.Drawing.Point(167, 8);
			this.chkShowFocusMap.Name = "chkShowFocusMap";
			this.chkShowFocusMap.Size = new System.Drawing.Size(79, 17);
			this.chkShowFocusMap.TabIndex = 63;
			this.chkShowFocusMap.Text = "Focus Map";
			this.toolTip.SetToolTip(this.chkShowFocusMap, "The different z values found when generating the autofocus map will shown in a he" +
					"atmap");
			this.chkShowFocusMap.UseVisualStyleBackColor = false;
			this.chkShowFocusMap.Click += new System.EventHandler(this.OnShowFocusMap);
			// 
			// chkAutoStartAfterAF
			// 
			this.chkAutoStartAfterAF.AutoSize = true;
			this.chkAutoStartAfterAF.BackColor = System.Drawing.Color.Transparent;
			this.chkAutoStartAfterAF.ForeColor = System.Drawing.Color.Black;
			this.chkAutoStartAfterAF.Location = new System.Drawing.Point(167, 30);
			this.chkAutoStartAfterAF.Name = "chkAutoStartAfterAF";
			this.chkAutoStartAfterAF.Size = new System.Drawing.Size(73, 17);
			this.chkAutoStartAfterAF.TabIndex = 64;
			this.chkAutoStartAfterAF.Text = "Auto Start";
			this.toolTip.SetToolTip(this.chkAutoStartAfterAF, "After scanning the autofocus map the experiment will start automatically");
			this.chkAutoStartAfterAF.UseVisualStyleBackColor = false;
			this.chkAutoStartAfterAF.Click += new System.EventHandler(this.OnAutoStartAfterAF);
			// 
			// chkDzOffset
			// 
			this.chkDzOffset.AutoSize = true;
			this.chkDzOffset.BackColor = System.Drawing.Color.Transparent;
			this.chkDzOffset.ForeColor = System.Drawing.Color.Black;
			this.chkDzOffset.Location = new System.Drawing.Point(167, 52);
			this.chkDzOffset.Name = "chkDzOffset";
			this.chkDzOffset.Size = new System.Drawing.Size(68, 17);
			this.chkDzOffset.TabIndex = 70;
			this.chkDzOffset.Text = "dz Offset";
			this.toolTip.SetToolTip(this.chkDzOffset, "Will enable a z - offset for the focus map");
			this.chkDzOffset.UseVisualStyleBackColor = false;
			this.chkDzOffset.Click += new System.EventHandler(this.OnAFDZOffset);
			// 
			// chkEnableDriftCompensation
			// 
			this.chkEnableDriftCompensation.AutoSize = true;
			this.chkEnableDriftCompensation.BackColor = System.Drawing.Color.Transparent;
			this.chkEnableDriftCompensation.ForeColor = System.Drawing.Color.Black;
			this.chkEnableDriftCompensation.Location = new System.Drawing.Point(11, 30);
			this.chkEnableDriftCompensation.Name = "chkEnableDriftCompensation";
			this.chkEnableDriftCompensation.Size = new System.Drawing.Size(45, 17);
			this.chkEnableDriftCompensation.TabIndex = 51;
			this.chkEnableDriftCompensation.Text = "Drift";
			this.toolTip.SetToolTip(this.chkEnableDriftCompensation, "Activate the drift compensation to keep the focus map in focus");
			this.chkEnableDriftCompensation.UseVisualStyleBackColor = false;
			this.chkEnableDriftCompensation.Click += new System.EventHandler(this.OnSetDriftCompensation);
			// 
			// numStartPtX2
			// 
			this.numStartPtX2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.numStartPtX2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numStartPtX2.DecimalPlaces = 1;
			this.numStartPtX2.ForeColor = System.Drawing.Color.White;
			this.numStartPtX2.Location = new System.Drawing.Point(158, 35);
			this.numStartPtX2.Maximum = new System.Decimal(new int[] {
									    10000000,
									    0,
									    0,
									    0});
			this.numStartPtX2.Minimum = new System.Decimal(new int[] {
									    10000000,
									    0,
									    0,
									    -2147483648});
			this.numStartPtX2.Name = "numStartPtX2";
			this.numStartPtX2.Size = new System.Drawing.Size(73, 20);
			this.numStartPtX2.TabIndex = 25;
			this.numStartPtX2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip(this.numStartPtX2, "The current X stage co-ordinates of the start position.");
			this.numStartPtX2.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
			// 
			// numStartPtY2
			// 
			this.numStartPtY2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.numStartPtY2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numStartPtY2.DecimalPlaces = 1;
			this.numStartPtY2.ForeColor = System.Drawing.Color.White;
			this.numStartPtY2.Location = new System.Drawing.Point(234, 35);
			this.numStartPtY2.Maximum = new System.Decimal(new int[] {
									    10000000,
									    0,
									    0,
									    0});
			this.numStartPtY2.Minimum = new System.Decimal(new int[] {
									    10000000,
									    0,
									    0,
									    -2147483648});
			this.numStartPtY2.Name = "numStartPtY2";
			this.numStartPtY2.Size = new System.Drawing.Size(73, 20);
			this.numStartPtY2.TabIndex = 26;
			this.numStartPtY2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip(this.numStartPtY2, "The current Y stage co-ordinates of the start position.");
			this.numStartPtY2.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
			// 
			// btnLearnStartPtXY2
			// 
			this.btnLearnStartPtXY2.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnLearnStartPtXY2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnLearnStartPtXY2.BackColor = System.Drawing.Color.Transparent;
			this.btnLearnStartPtXY2.BorderColorDown = System.Drawing.Color.White;
			this.btnLearnStartPtXY2.BorderColorUp = System.Drawing.Color.White;
			this.btnLearnStartPtXY2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_BLACK;
			this.btnLearnStartPtXY2.ButtonColorDown = System.Drawing.Color.Black;
			this.btnLearnStartPtXY2.ButtonColorUp = System.Drawing.Color.Black;
			this.btnLearnStartPtXY2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnLearnStartPtXY2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnLearnStartPtXY2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnLearnStartPtXY2.ButtonImageOff = null;
			this.btnLearnStartPtXY2.ButtonImageOn = null;
			this.btnLearnStartPtXY2.ButtonOn = false;
			this.btnLearnStartPtXY2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_ROUNDED_LEFT;
			this.btnLearnStartPtXY2.ButtonToggleMode = false;
			this.btnLearnStartPtXY2.CornerRadius = 11;
			this.btnLearnStartPtXY2.CornerRadiusLowerLeft = 3;
			this.btnLearnStartPtXY2.CornerRadiusUpperLeft = 3;
			this.btnLearnStartPtXY2.DrawIndividualCorners = true;
			this.btnLearnStartPtXY2.EnableImage = false;
			this.btnLearnStartPtXY2.EnableShadow = true;
			this.btnLearnStartPtXY2.EnableText = true;
			this.btnLearnStartPtXY2.ImageCentered = true;
			this.btnLearnStartPtXY2.ImageOffsetX = -1;
			this.btnLearnStartPtXY2.Location = new System.Drawing.Point(9, 32);
			this.btnLearnStartPtXY2.Name = "btnLearnStartPtXY2";
			this.btnLearnStartPtXY2.SetParent = this.roundPanel15;
			this.btnLearnStartPtXY2.ShadowColor = System.Drawing.Color.Black;
			this.btnLearnStartPtXY2.ShadowThickness = 3;
			this.btnLearnStartPtXY2.Size = new System.Drawing.Size(63, 28);
			this.btnLearnStartPtXY2.TabIndex = 17;
			this.btnLearnStartPtXY2.TextColorDown = System.Drawing.Color.White;
			this.btnLearnStartPtXY2.TextColorUp = System.Drawing.Color.White;
			this.btnLearnStartPtXY2.TextDown = "Learn";
			this.btnLearnStartPtXY2.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnLearnStartPtXY2.TextOffsetX = 4;
			this.btnLearnStartPtXY2.TextUp = "Learn";
			this.toolTip.SetToolTip(this.btnLearnStartPtXY2, "The current stage position will used for the first, upper, left scan field as sta" +
					"rt position for the scan matrix");
			this.btnLearnStartPtXY2.TransparentColor = System.Drawing.Color.Magenta;
			this.btnLearnStartPtXY2.Click += new System.EventHandler(this.OnExperimentButtonClick);
			// 
			// roundPanel15
			// 
			this.roundPanel15.BackColor = System.Drawing.Color.Gray;
			this.roundPanel15.BorderColor = System.Drawing.Color.Black;
			this.roundPanel15.Controls.Add(this.numStartPtX2);
			this.roundPanel15.Controls.Add(this.numStartPtY2);
			this.roundPanel15.Controls.Add(this.btnLearnStartPtXY2);
			this.roundPanel15.Controls.Add(this.label51);
			this.roundPanel15.Controls.Add(this.label52);
			this.roundPanel15.Controls.Add(this.label53);
			this.roundPanel15.Controls.Add(this.btnMoveToStartPtXY2);
			this.roundPanel15.CornerRadius = 5;
			this.roundPanel15.CornerRadiusLowerLeft = 11;
			this.roundPanel15.CornerRadiusLowerRight = 11;
			this.roundPanel15.CornerRadiusUpperLeft = 11;
			this.roundPanel15.CornerRadiusUpperRight = 11;
			this.roundPanel15.DrawIndividualCorners = false;
			this.roundPanel15.EnableShadow = true;
			this.roundPanel15.Location = new System.Drawing.Point(296, 4);
			this.roundPanel15.Name = "roundPanel15";
			this.roundPanel15.PanelColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.roundPanel15.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.roundPanel15.PanelGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.roundPanel15.ShadowColor = System.Drawing.Color.Black;
			this.roundPanel15.ShadowThickness = 3;
			this.roundPanel15.Size = new System.Drawing.Size(320, 76);
			this.roundPanel15.TabIndex = 61;
			// 
			// label51
			// 
			this.label51.AutoSize = true;
			this.label51.BackColor = System.Drawing.Color.Transparent;
			this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label51.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label51.Location = new System.Drawing.Point(170, 19);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(37, 13);
			this.label51.TabIndex = 23;
			this.label51.Text = "X [µm]";
			// 
			// label52
			// 
			this.label52.AutoSize = true;
			this.label52.BackColor = System.Drawing.Color.Transparent;
			this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label52.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label52.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label52.Location = new System.Drawing.Point(8, 11);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(91, 13);
			this.label52.TabIndex = 20;
			this.label52.Text = "Start Co-ordinates";
			// 
			// label53
			// 
			this.label53.AutoSize = true;
			this.label53.BackColor = System.Drawing.Color.Transparent;
			this.label53.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label53.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label53.Location = new System.Drawing.Point(247, 19);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(37, 13);
			this.label53.TabIndex = 24;
			this.label53.Text = "Y [µm]";
			// 
			// btnMoveToStartPtXY2
			// 
			this.btnMoveToStartPtXY2.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnMoveToStartPtXY2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnMoveToStartPtXY2.BackColor = System.Drawing.Color.Transparent;
			this.btnMoveToStartPtXY2.BorderColorDown = System.Drawing.Color.White;
			this.btnMoveToStartPtXY2.BorderColorUp = System.Drawing.Color.White;
			this.btnMoveToStartPtXY2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_BLACK;
			this.btnMoveToStartPtXY2.ButtonColorDown = System.Drawing.Color.Black;
			this.btnMoveToStartPtXY2.ButtonColorUp = System.Drawing.Color.Black;
			this.btnMoveToStartPtXY2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnMoveToStartPtXY2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnMoveToStartPtXY2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnMoveToStartPtXY2.ButtonImageOff = null;
			this.btnMoveToStartPtXY2.ButtonImageOn = null;
			this.btnMoveToStartPtXY2.ButtonOn = false;
			this.btnMoveToStartPtXY2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_ROUNDED_RIGHT;
			this.btnMoveToStartPtXY2.ButtonToggleMode = false;
			this.btnMoveToStartPtXY2.CornerRadius = 11;
			this.btnMoveToStartPtXY2.CornerRadiusLowerRight = 3;
			this.btnMoveToStartPtXY2.CornerRadiusUpperRight = 3;
			this.btnMoveToStartPtXY2.DrawIndividualCorners = true;
			this.btnMoveToStartPtXY2.EnableImage = false;
			this.btnMoveToStartPtXY2.EnableShadow = true;
			this.btnMoveToStartPtXY2.EnableText = true;
			this.btnMoveToStartPtXY2.ImageCentered = true;
			this.btnMoveToStartPtXY2.ImageOffsetX = 0;
			this.btnMoveToStartPtXY2.Location = new System.Drawing.Point(71, 32);
			this.btnMoveToStartPtXY2.Name = "btnMoveToStartPtXY2";
			this.btnMoveToStartPtXY2.SetParent = this.roundPanel15;
			this.btnMoveToStartPtXY2.ShadowColor = System.Drawing.Color.Black;
			this.btnMoveToStartPtXY2.ShadowThickness = 3;
			this.btnMoveToStartPtXY2.Size = new System.Drawing.Size(63, 28);
			this.btnMoveToStartPtXY2.TabIndex = 17;
			this.btnMoveToStartPtXY2.TextColorDown = System.Drawing.Color.White;
			this.btnMoveToStartPtXY2.TextColorUp = System.Drawing.Color.White;
			this.btnMoveToStartPtXY2.TextDown = "Move To";
			this.btnMoveToStartPtXY2.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnMoveToStartPtXY2.TextOffsetX = 2;
			this.btnMoveToStartPtXY2.TextUp = "Move To";
			this.toolTip.SetToolTip(this.btnMoveToStartPtXY2, "The stage will move back to the start position");
			this.btnMoveToStartPtXY2.TransparentColor = System.Drawing.Color.Magenta;
			this.btnMoveToStartPtXY2.Click += new System.EventHandler(this.OnExperimentButtonClick);
			// 
			// btnLoadTemplate2
			// 
			this.btnLoadTemplate2.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnLoadTemplate2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnLoadTemplate2.BackColor = System.Drawing.Color.Transparent;
			this.btnLoadTemplate2.BorderColorDown = System.Drawing.Color.White;
			this.btnLoadTemplate2.BorderColorUp = System.Drawing.Color.White;
			this.btnLoadTemplate2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_BLACK;
			this.btnLoadTemplate2.ButtonColorDown = System.Drawing.Color.Black;
			this.btnLoadTemplate2.ButtonColorUp = System.Drawing.Color.Black;
			this.btnLoadTemplate2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnLoadTemplate2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnLoadTemplate2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnLoadTemplate2.ButtonImageOff = RenvaVel.Properties.Resources.RenvaVel_18;
			this.btnLoadTemplate2.ButtonImageOn = RenvaVel.Properties.Resources.RenvaVel_18;
			this.btnLoadTemplate2.ButtonOn = false;
			this.btnLoadTemplate2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ORIGINAL;
			this.btnLoadTemplate2.ButtonToggleMode = false;
			this.btnLoadTemplate2.DrawIndividualCorners = false;
			this.btnLoadTemplate2.EnableImage = true;
			this.btnLoadTemplate2.EnableShadow = true;
			this.btnLoadTemplate2.EnableText = false;
			this.btnLoadTemplate2.ImageCentered = true;
			this.btnLoadTemplate2.ImageOffsetX = -1;
			this.btnLoadTemplate2.Location = new System.Drawing.Point(21, 71);
			this.btnLoadTemplate2.Name = "btnLoadTemplate2";
			this.btnLoadTemplate2.SetParent = this.roundPanel16;
			this.btnLoadTemplate2.ShadowColor = System.Drawing.Color.Black;
			this.btnLoadTemplate2.ShadowThickness = 3;
			this.btnLoadTemplate2.Size = new System.Drawing.Size(52, 52);
			this.btnLoadTemplate2.TabIndex = 19;
			this.btnLoadTemplate2.TextColorDown = System.Drawing.Color.White;
			this.btnLoadTemplate2.TextColorUp = System.Drawing.Color.White;
			this.btnLoadTemplate2.TextDown = "Button On";
			this.btnLoadTemplate2.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnLoadTemplate2.TextOffsetX = 0;
			this.btnLoadTemplate2.TextUp = "Button Off";
			this.toolTip.SetToolTip(this.btnLoadTemplate2, "Will load an existing scanning template");
			this.btnLoadTemplate2.TransparentColor = System.Drawing.Color.Magenta;
			this.btnLoadTemplate2.Click += new System.EventHandler(this.OnLoadSaveClick);
			// 
			// roundPanel16
			// 
			this.roundPanel16.BackColor = System.Drawing.Color.Gray;
			this.roundPanel16.BorderColor = System.Drawing.Color.Black;
			this.roundPanel16.Controls.Add(this.btnLoadTemplate2);
			this.roundPanel16.Controls.Add(this.btnSaveScreenShot2);
			this.roundPanel16.Controls.Add(this.btnDrawStyle2);
			this.roundPanel16.Controls.Add(this.btnPrintTemplate2);
			this.roundPanel16.Controls.Add(this.btnEnableAF2);
			this.roundPanel16.Controls.Add(this.btnFlipWellText2);
			this.roundPanel16.Controls.Add(this.btnSaveTemplate);
			this.roundPanel16.Controls.Add(this.btnEnableRubberBand2);
			this.roundPanel16.CornerRadius = 5;
			this.roundPanel16.CornerRadiusLowerLeft = 11;
			this.roundPanel16.CornerRadiusLowerRight = 11;
			this.roundPanel16.CornerRadiusUpperLeft = 11;
			this.roundPanel16.CornerRadiusUpperRight = 11;
			this.roundPanel16.DrawIndividualCorners = false;
			this.roundPanel16.EnableShadow = true;
			this.roundPanel16.Location = new System.Drawing.Point(617, 81);
			this.roundPanel16.Name = "roundPanel16";
			this.roundPanel16.PanelColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.roundPanel16.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.roundPanel16.PanelGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.roundPanel16.ShadowColor = System.Drawing.Color.Black;
			this.roundPanel16.ShadowThickness = 3;
			this.roundPanel16.Size = new System.Drawing.Size(249, 140);
			this.roundPanel16.TabIndex = 56;
			// 
			// btnSaveScreenShot2
			// 
			this.btnSaveScreenShot2.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnSaveScreenShot2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnSaveScreenShot2.BackColor = System.Drawing.Color.Transparent;
			this.btnSaveScreenShot2.BorderColorDown = System.Drawing.Color.White;
			this.btnSaveScreenShot2.BorderColorUp = System.Drawing.Color.White;
			this.btnSaveScreenShot2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_BLACK;
			this.btnSaveScreenShot2.ButtonColorDown = System.Drawing.Color.Black;
			this.btnSaveScreenShot2.ButtonColorUp = System.Drawing.Color.Black;
			this.btnSaveScreenShot2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnSaveScreenShot2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnSaveScreenShot2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnSaveScreenShot2.ButtonImageOff = RenvaVel.Properties.Resources._253_Tube_Camera_BG2;
			this.btnSaveScreenShot2.ButtonImageOn = RenvaVel.Properties.Resources._253_Tube_Camera_BG2;
			this.btnSaveScreenShot2.ButtonOn = false;
			this.btnSaveScreenShot2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ORIGINAL;
			this.btnSaveScreenShot2.ButtonToggleMode = false;
			this.btnSaveScreenShot2.DrawIndividualCorners = false;
			this.btnSaveScreenShot2.EnableImage = true;
			this.btnSaveScreenShot2.EnableShadow = true;
			this.btnSaveScreenShot2.EnableText = false;
			this.btnSaveScreenShot2.ImageCentered = true;
			this.btnSaveScreenShot2.ImageOffsetX = -1;
			this.btnSaveScreenShot2.Location = new System.Drawing.Point(74, 71);
			this.btnSaveScreenShot2.Name = "btnSaveScreenShot2";
			this.btnSaveScreenShot2.SetParent = this.roundPanel16;
			this.btnSaveScreenShot2.ShadowColor = System.Drawing.Color.Black;
			this.btnSaveScreenShot2.ShadowThickness = 3;
			this.btnSaveScreenShot2.Size = new System.Drawing.Size(52, 52);
			this.btnSaveScreenShot2.TabIndex = 18;
			this.btnSaveScreenShot2.TextColorDown = System.Drawing.Color.White;
			this.btnSaveScreenShot2.TextColorUp = System.Drawing.Color.White;
			this.btnSaveScreenShot2.TextDown = "Button On";
			this.btnSaveScreenShot2.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnSaveScreenShot2.TextOffsetX = 0;
			this.btnSaveScreenShot2.TextUp = "Button Off";
			this.toolTip.SetToolTip(this.btnSaveScreenShot2, "Will make a screen shot of the current scanning template for documentation");
			this.btnSaveScreenShot2.TransparentColor = System.Drawing.Color.Magenta;
			this.btnSaveScreenShot2.Click += new System.EventHandler(this.OnLoadSaveClick);
			// 
			// btnDrawStyle2
			// 
			this.btnDrawStyle2.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnDrawStyle2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnDrawStyle2.BackColor = System.Drawing.Color.Transparent;
			this.btnDrawStyle2.BorderColorDown = System.Drawing.Color.White;
			this.btnDrawStyle2.BorderColorUp = System.Drawing.Color.White;
			this.btnDrawStyle2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_BLACK;
			this.btnDrawStyle2.ButtonColorDown = System.Drawing.Color.Black;
			this.btnDrawStyle2.ButtonColorUp = System.Drawing.Color.Black;
			this.btnDrawStyle2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnDrawStyle2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnDrawStyle2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnDrawStyle2.ButtonImageOff = RenvaVel.Properties.Resources.IsRectangle;
			this.btnDrawStyle2.ButtonImageOn = RenvaVel.Properties.Resources.IsCircle;
			this.btnDrawStyle2.ButtonOn = false;
			this.btnDrawStyle2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ORIGINAL;
			this.btnDrawStyle2.ButtonToggleMode = true;
			this.btnDrawStyle2.DrawIndividualCorners = false;
			this.btnDrawStyle2.EnableImage = true;
			this.btnDrawStyle2.EnableShadow = true;
			this.btnDrawStyle2.EnableText = false;
			this.btnDrawStyle2.ImageCentered = true;
			this.btnDrawStyle2.ImageOffsetX = -1;
			this.btnDrawStyle2.Location = new System.Drawing.Point(125, 19);
			this.btnDrawStyle2.Name = "btnDrawStyle2";
			this.btnDrawStyle2.SetParent = this.roundPanel16;
			this.btnDrawStyle2.ShadowColor = System.Drawing.Color.Black;
			this.btnDrawStyle2.ShadowThickness = 3;
			this.btnDrawStyle2.Size = new System.Drawing.Size(52, 52);
			this.btnDrawStyle2.TabIndex = 18;
			this.btnDrawStyle2.TextColorDown = System.Drawing.Color.White;
			this.btnDrawStyle2.TextColorUp = System.Drawing.Color.White;
			this.btnDrawStyle2.TextDown = "Button On";
			this.btnDrawStyle2.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnDrawStyle2.TextOffsetX = 0;
			this.btnDrawStyle2.TextUp = "Button Off";
			this.toolTip.SetToolTip(this.btnDrawStyle2, "Will toggle the shape of the single scan fields shown in the GUI. Rectangle or Ci" +
					"rcle");
			this.btnDrawStyle2.TransparentColor = System.Drawing.Color.Magenta;
			this.btnDrawStyle2.Click += new System.EventHandler(this.OnDesignMode);
			// 
			// btnPrintTemplate2
			// 
			this.btnPrintTemplate2.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnPrintTemplate2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnPrintTemplate2.BackColor = System.Drawing.Color.Transparent;
			this.btnPrintTemplate2.BorderColorDown = System.Drawing.Color.White;
			this.btnPrintTemplate2.BorderColorUp = System.Drawing.Color.White;
			this.btnPrintTemplate2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_BLACK;
			this.btnPrintTemplate2.ButtonColorDown = System.Drawing.Color.Black;
			this.btnPrintTemplate2.ButtonColorUp = System.Drawing.Color.Black;
			this.btnPrintTemplate2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnPrintTemplate2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnPrintTemplate2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnPrintTemplate2.ButtonImageOff = RenvaVel.Properties.Resources.RenvaVel_19;
			this.btnPrintTemplate2.ButtonImageOn = RenvaVel.Properties.Resources.RenvaVel_19;
			this.btnPrintTemplate2.ButtonOn = false;
			this.btnPrintTemplate2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_ROUNDED_RIGHT;
			this.btnPrintTemplate2.ButtonToggleMode = false;
			this.btnPrintTemplate2.CornerRadius = 11;
			this.btnPrintTemplate2.CornerRadiusLowerRight = 3;
			this.btnPrintTemplate2.CornerRadiusUpperRight = 3;
			this.btnPrintTemplate2.DrawIndividualCorners = true;
			this.btnPrintTemplate2.EnableImage = true;
			this.btnPrintTemplate2.EnableShadow = true;
			this.btnPrintTemplate2.EnableText = false;
			this.btnPrintTemplate2.ImageCentered = true;
			this.btnPrintTemplate2.ImageOffsetX = -1;
			this.btnPrintTemplate2.Location = new System.Drawing.Point(126, 71);
			this.btnPrintTemplate2.Name = "btnPrintTemplate2";
			this.btnPrintTemplate2.SetParent = this.roundPanel16;
			this.btnPrintTemplate2.ShadowColor = System.Drawing.Color.Black;
			this.btnPrintTemplate2.ShadowThickness = 3;
			this.btnPrintTemplate2.Size = new System.Drawing.Size(52, 52);
			this.btnPrintTemplate2.TabIndex = 16;
			this.btnPrintTemplate2.TextColorDown = System.Drawing.Color.White;
			this.btnPrintTemplate2.TextColorUp = System.Drawing.Color.White;
			this.btnPrintTemplate2.TextDown = "Button On";
			this.btnPrintTemplate2.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnPrintTemplate2.TextOffsetX = 0;
			this.btnPrintTemplate2.TextUp = "Button Off";
			this.toolTip.SetToolTip(this.btnPrintTemplate2, "Will print the current scanning template for documentation");
			this.btnPrintTemplate2.TransparentColor = System.Drawing.Color.Magenta;
			this.btnPrintTemplate2.Click += new System.EventHandler(this.OnLoadSaveClick);
			// 
			// btnEnableAF2
			// 
			this.btnEnableAF2.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnEnableAF2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnEnableAF2.BackColor = System.Drawing.Color.Transparent;
			this.btnEnableAF2.BorderColorDown = System.Drawing.Color.White;
			this.btnEnableAF2.BorderColorUp = System.Drawing.Color.White;
			this.btnEnableAF2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_BLACK;
			this.btnEnableAF2.ButtonColorDown = System.Drawing.Color.Black;
			this.btnEnableAF2.ButtonColorUp = System.Drawing.Color.Black;
			this.btnEnableAF2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnEnableAF2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnEnableAF2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnEnableAF2.ButtonImageOff = RenvaVel.Properties.Resources.RenvaVel_22AFOff;
			this.btnEnableAF2.ButtonImageOn = RenvaVel.Properties.Resources.RenvaVel_22AFOn;
			this.btnEnableAF2.ButtonOn = false;
			this.btnEnableAF2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ORIGINAL;
			this.btnEnableAF2.ButtonToggleMode = true;
			this.btnEnableAF2.DrawIndividualCorners = false;
			this.btnEnableAF2.EnableImage = true;
			this.btnEnableAF2.EnableShadow = true;
			this.btnEnableAF2.EnableText = false;
			this.btnEnableAF2.ImageCentered = true;
			this.btnEnableAF2.ImageOffsetX = -1;
			this.btnEnableAF2.Location = new System.Drawing.Point(73, 19);
			this.btnEnableAF2.Name = "btnEnableAF2";
			this.btnEnableAF2.SetParent = this.roundPanel16;
			this.btnEnableAF2.ShadowColor = System.Drawing.Color.Black;
			this.btnEnableAF2.ShadowThickness = 3;
			this.btnEnableAF2.Size = new System.Drawing.Size(52, 52);
			this.btnEnableAF2.TabIndex = 18;
			this.btnEnableAF2.TextColorDown = System.Drawing.Color.White;
			this.btnEnableAF2.TextColorUp = System.Drawing.Color.White;
			this.btnEnableAF2.TextDown = "Button On";
			this.btnEnableAF2.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnEnableAF2.TextOffsetX = 0;
			this.btnEnableAF2.TextUp = "Button Off";
			this.toolTip.SetToolTip(this.btnEnableAF2, "Will activate the autofocus measurement point mask");
			this.btnEnableAF2.TransparentColor = System.Drawing.Color.Magenta;
			this.btnEnableAF2.Click += new System.EventHandler(this.OnDesignMode);
			// 
			// btnFlipWellText2
			// 
			this.btnFlipWellText2.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnFlipWellText2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnFlipWellText2.BackColor = System.Drawing.Color.Transparent;
			this.btnFlipWellText2.BorderColorDown = System.Drawing.Color.White;
			this.btnFlipWellText2.BorderColorUp = System.Drawing.Color.White;
			this.btnFlipWellText2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_BLACK;
			this.btnFlipWellText2.ButtonColorDown = System.Drawing.Color.Black;
			this.btnFlipWellText2.ButtonColorUp = System.Drawing.Color.Black;
			this.btnFlipWellText2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnFlipWellText2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnFlipWellText2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnFlipWellText2.ButtonImageOff = RenvaVel.Properties.Resources.TextOrientation2;
			this.btnFlipWellText2.ButtonImageOn = RenvaVel.Properties.Resources.TextOrientation;
			this.btnFlipWellText2.ButtonOn = false;
			this.btnFlipWellText2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_ROUNDED_RIGHT;
			this.btnFlipWellText2.ButtonToggleMode = true;
			this.btnFlipWellText2.CornerRadius = 11;
			this.btnFlipWellText2.CornerRadiusLowerRight = 3;
			this.btnFlipWellText2.CornerRadiusUpperRight = 3;
			this.btnFlipWellText2.DrawIndividualCorners = true;
			this.btnFlipWellText2.EnableImage = true;
			this.btnFlipWellText2.EnableShadow = true;
			this.btnFlipWellText2.EnableText = false;
			this.btnFlipWellText2.ImageCentered = true;
			this.btnFlipWellText2.ImageOffsetX = -1;
			this.btnFlipWellText2.Location = new System.Drawing.Point(177, 19);
			this.btnFlipWellText2.Name = "btnFlipWellText2";
			this.btnFlipWellText2.SetParent = this.roundPanel16;
			btnFlipWellText2.ShadowColor = Color.Black;
			btnFlipWellText2.ShadowThickness = 3;
			btnFlipWellText2.Size = new Size(52, 52);
			btnFlipWellText2.TabIndex = 16;
			btnFlipWellText2.TextColorDown = Color.White;
			btnFlipWellText2.TextColorUp = Color.White;
			btnFlipWellText2.TextDown = "Button On";
			btnFlipWellText2.TextFont = new Font("Arial", 10F);
			btnFlipWellText2.TextOffsetX = 0;
			btnFlipWellText2.TextUp = "Button Off";
			toolTip.SetToolTip(btnFlipWellText2, "Will toggle the well plate description characters and numbers (X Well Description = A,B, C ... or 1, 2 , 3)");
			btnFlipWellText2.TransparentColor = Color.Magenta;
			btnFlipWellText2.Click += new System.EventHandler(OnDesignMode);
			// 
			// btnSaveTemplate
			// 
			btnSaveTemplate.AutoScrollMargin = new Size(0, 0);
			btnSaveTemplate.AutoScrollMinSize = new Size(0, 0);
			btnSaveTemplate.BackColor = Color.Transparent;
			btnSaveTemplate.BorderColorDown = Color.White;
			btnSaveTemplate.BorderColorUp = Color.White;
			btnSaveTemplate.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_BLACK;
			btnSaveTemplate.ButtonColorDown = Color.Black;
			btnSaveTemplate.ButtonColorUp = Color.Black;
			btnSaveTemplate.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			btnSaveTemplate.ButtonGradientColorDown = Color.FromArgb(101, 54, 43);
			btnSaveTemplate.ButtonGradientColorUp = Color.FromArgb(35, 39, 46);
			btnSaveTemplate.ButtonImageOff = RenvaVel.Properties.Resources.RenvaVel_17;
			btnSaveTemplate.ButtonImageOn = RenvaVel.Properties.Resources.RenvaVel_17;
			btnSaveTemplate.ButtonOn = false;
			btnSaveTemplate.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_ROUNDED_LEFT;
			btnSaveTemplate.ButtonToggleMode = false;
			btnSaveTemplate.CornerRadius = 11;
			btnSaveTemplate.CornerRadiusLowerLeft = 3;
			btnSaveTemplate.CornerRadiusUpperLeft = 3;
			btnSaveTemplate.DrawIndividualCorners = true;
			btnSaveTemplate.EnableImage = true;
			btnSaveTemplate.EnableShadow = true;
			btnSaveTemplate.EnableText = false;
			btnSaveTemplate.ImageCentered = true;
			btnSaveTemplate.ImageOffsetX = -1;
			btnSaveTemplate.Location = new Point(177, 71);
			btnSaveTemplate.Name = "btnSaveTemplate";
			btnSaveTemplate.SetParent = roundPanel16;
			btnSaveTemplate.ShadowColor = Color.Black;
			btnSaveTemplate.ShadowThickness = 3;
			btnSaveTemplate.Size = new Size(52, 52);
			btnSaveTemplate.TabIndex = 13;
			btnSaveTemplate.TextColorDown = Color.White;
			btnSaveTemplate.TextColorUp = Color.White;
			btnSaveTemplate.TextDown = "Button On";
			btnSaveTemplate.TextFont = new Font("Arial", 10F);
			btnSaveTemplate.TextOffsetX = 0;
			btnSaveTemplate.TextUp = "Button Off";
			toolTip.SetToolTip(btnSaveTemplate, "Will save the current scanning template");
			btnSaveTemplate.TransparentColor = Color.Magenta;
			btnSaveTemplate.Click += new System.EventHandler(OnLoadSaveClick);
			// 
			// btnEnableRubberBand2
			// 
			btnEnableRubberBand2.AutoScrollMargin = new Size(0, 0);
			btnEnableRubberBand2.AutoScrollMinSize = new Size(0, 0);
			btnEnableRubberBand2.BackColor = Color.Transparent;
			btnEnableRubberBand2.BorderColorDown = Color.White;
			btnEnableRubberBand2.BorderColorUp = Color.White;
			btnEnableRubberBand2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_BLACK;
			btnEnableRubberBand2.ButtonColorDown = Color.Black;
			btnEnableRubberBand2.ButtonColorUp = Color.Black;
			btnEnableRubberBand2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			btnEnableRubberBand2.ButtonGradientColorDown = Color.FromArgb(101, 54, 43);
			btnEnableRubberBand2.ButtonGradientColorUp = Color.FromArgb(35, 39, 46);
			btnEnableRubberBand2.ButtonImageOff = RenvaVel.Properties.Resources.SelectRange;
			btnEnableRubberBand2.ButtonImageOn = RenvaVel.Properties.Resources.Stage;
			btnEnableRubberBand2.ButtonOn = false;
			btnEnableRubberBand2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_ROUNDED_LEFT;
			btnEnableRubberBand2.ButtonToggleMode = true;
			btnEnableRubberBand2.CornerRadius = 11;
			btnEnableRubberBand2.CornerRadiusLowerLeft = 3;
			btnEnableRubberBand2.CornerRadiusUpperLeft = 3;
			btnEnableRubberBand2.DrawIndividualCorners = true;
			btnEnableRubberBand2.EnableImage = true;
			btnEnableRubberBand2.EnableShadow = true;
			btnEnableRubberBand2.EnableText = false;
			btnEnableRubberBand2.ImageCentered = true;
			btnEnableRubberBand2.ImageOffsetX = -1;
			btnEnableRubberBand2.Location = new Point(21, 19);
			btnEnableRubberBand2.Name = "btnEnableRubberBand2";
			btnEnableRubberBand2.SetParent = roundPanel16;
			btnEnableRubberBand2.ShadowColor = Color.Black;
			btnEnableRubberBand2.ShadowThickness = 3;
			btnEnableRubberBand2.Size = new Size(52, 52);
			btnEnableRubberBand2.TabIndex = 13;
			btnEnableRubberBand2.TextColorDown = Color.White;
			btnEnableRubberBand2.TextColorUp = Color.White;
			btnEnableRubberBand2.TextDown = "Button On";
			btnEnableRubberBand2.TextFont = new Font("Arial", 10F);
			btnEnableRubberBand2.TextOffsetX = 0;
			btnEnableRubberBand2.TextUp = "Button Off";
			toolTip.SetToolTip(btnEnableRubberBand2, "Will toggle between the scan field selection mode and the scan field stage mode");
			btnEnableRubberBand2.TransparentColor = Color.Magenta;
			btnEnableRubberBand2.Click += new System.EventHandler(OnDesignMode);
			// 
			// btnIndividualAFScanFieldPattern
			// 
			btnIndividualAFScanFieldPattern.AutoScrollMargin = new Size(0, 0);
			btnIndividualAFScanFieldPattern.AutoScrollMinSize = new Size(0, 0);
			btnIndividualAFScanFieldPattern.BackColor = Color.Transparent;
			btnIndividualAFScanFieldPattern.BorderColorDown = Color.White;
			btnIndividualAFScanFieldPattern.BorderColorUp = Color.White;
			btnIndividualAFScanFieldPattern.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_BLACK;
			btnIndividualAFScanFieldPattern.ButtonColorDown = Color.Black;
			btnIndividualAFScanFieldPattern.ButtonColorUp = Color.Black;
			btnIndividualAFScanFieldPattern.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			btnIndividualAFScanFieldPattern.ButtonGradientColorDown = Color.FromArgb(101, 54, 43);
			btnIndividualAFScanFieldPattern.ButtonGradientColorUp = Color.FromArgb(35, 39, 46);
			btnIndividualAFScanFieldPattern.ButtonImageOff = RenvaVel.Properties.Resources.AFType20;
			btnIndividualAFScanFieldPattern.ButtonImageOn = RenvaVel.Properties.Resources.AFType20;
			btnIndividualAFScanFieldPattern.ButtonOn = false;
			btnIndividualAFScanFieldPattern.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ORIGINAL;
			btnIndividualAFScanFieldPattern.ButtonToggleMode = true;
			btnIndividualAFScanFieldPattern.DrawIndividualCorners = false;
			btnIndividualAFScanFieldPattern.EnableImage = true;
			btnIndividualAFScanFieldPattern.EnableShadow = true;
			btnIndividualAFScanFieldPattern.EnableText = false;
			btnIndividualAFScanFieldPattern.ImageCentered = true;
			btnIndividualAFScanFieldPattern.ImageOffsetX = -1;
			btnIndividualAFScanFieldPattern.Location = new Point(215, 59);
			btnIndividualAFScanFieldPattern.Name = "btnIndividualAFScanFieldPattern";
			btnIndividualAFScanFieldPattern.SetParent = tabPattern;
			btnIndividualAFScanFieldPattern.ShadowColor = Color.Black;
			btnIndividualAFScanFieldPattern.ShadowThickness = 3;
			btnIndividualAFScanFieldPattern.Size = new Size(52, 52);
			btnIndividualAFScanFieldPattern.TabIndex = 12;
			btnIndividualAFScanFieldPattern.TextColorDown = Color.White;
			btnIndividualAFScanFieldPattern.TextColorUp = Color.White;
			btnIndividualAFScanFieldPattern.TextDown = "Button On";
			btnIndividualAFScanFieldPattern.TextFont = new Font("Arial", 10F);
			btnIndividualAFScanFieldPattern.TextOffsetX = 0;
			btnIndividualAFScanFieldPattern.TextUp = "Button Off";
			toolTip.SetToolTip(btnIndividualAFScanFieldPattern, "Will allow you to select individual autofocus measurement points");
			btnIndividualAFScanFieldPattern.TransparentColor = Color.Magenta;
			btnIndividualAFScanFieldPattern.Click += new System.EventHandler(OnFocusMapPattern);
			// 
			// tabPattern
			// 
			tabPattern.BackColor = Color.FromArgb(212, 211, 204);
			tabPattern.Controls.Add(btnIndividualAFScanFieldPattern);
			tabPattern.Controls.Add(btnStandardAFWellPattern);
			tabPattern.Controls.Add(btnStandardAFScanFieldPattern);
			tabPattern.Controls.Add(btnCornerPointAFWellPattern);
			tabPattern.Controls.Add(btnCornerPointAFScanFieldPattern);
			tabPattern.ForeColor = Color.Black;
			tabPattern.Location = new Point(4, 26);
			tabPattern.Name = "tabPattern";
			tabPattern.Padding = new System.Windows.Forms.Padding(3);
			tabPattern.Size = new Size(274, 174);
			tabPattern.TabIndex = 0;
			tabPattern.Text = "Pattern";
			// 
			// btnStandardAFWellPattern
			// 
			btnStandardAFWellPattern.AutoScrollMargin = new Size(0, 0);
			btnStandardAFWellPattern.AutoScrollMinSize = new Size(0, 0);
			btnStandardAFWellPattern.BackColor = Color.Transparent;
			btnStandardAFWellPattern.BorderColorDown = Color.White;
			btnStandardAFWellPattern.BorderColorUp = Color.White;
			btnStandardAFWellPattern.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_BLACK;
			btnStandardAFWellPattern.ButtonColorDown = Color.Black;
			btnStandardAFWellPattern.ButtonColorUp = Color.Black;
			btnStandardAFWellPattern.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			btnStandardAFWellPattern.ButtonGradientColorDown = Color.FromArgb(101, 54, 43);
			btnStandardAFWellPattern.ButtonGradientColorUp = Color.FromArgb(35, 39, 46);
			btnStandardAFWellPattern.ButtonImageOff = RenvaVel.Properties.Resources.AFType13_1;
			btnStandardAFWellPattern.ButtonImageOn = RenvaVel.Properties.Resources.AFType13_1;
			btnStandardAFWellPattern.ButtonOn = false;
			btnStandardAFWellPattern.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ORIGINAL;
			btnStandardAFWellPattern.ButtonToggleMode = true;
			btnStandardAFWellPattern.DrawIndividualCorners = false;
			btnStandardAFWellPattern.EnableImage = true;
			btnStandardAFWellPattern.EnableShadow = true;
			btnStandardAFWellPattern.EnableText = false;
			btnStandardAFWellPattern.ImageCentered = true;
			btnStandardAFWellPattern.ImageOffsetX = -1;
			btnStandardAFWellPattern.Location = new Point(111, 59);
			btnStandardAFWellPattern.Name = "btnStandardAFWellPattern";
			btnStandardAFWellPattern.SetParent = tabPattern;
			btnStandardAFWellPattern.ShadowColor = Color.Black;
			btnStandardAFWellPattern.ShadowThickness = 3;
			btnStandardAFWellPattern.Size = new Size(52, 52);
			btnStandardAFWellPattern.TabIndex = 18;
			btnStandardAFWellPattern.TextColorDown = Color.White;
			btnStandardAFWellPattern.TextColorUp = Color.White;
			btnStandardAFWellPattern.TextDown = "Button On";
			btnStandardAFWellPattern.TextFont = new Font("Arial", 10F);
			btnStandardAFWellPattern.TextOffsetX = 0;
			btnStandardAFWellPattern.TextUp = "Button Off";
			toolTip.SetToolTip(btnStandardAFWellPattern, "Only one point in the middle of each scan matrix (well) will used to generate the focus map. All scan fields in the scan matrix will get the same z value");
			btnStandardAFWellPattern.TransparentColor = Color.Magenta;
			btnStandardAFWellPattern.Click += new System.EventHandler(OnFocusMapPattern);
			// 
			// btnStandardAFScanFieldPattern
			// 
			btnStandardAFScanFieldPattern.AutoScrollMargin = new Size(0, 0);
			btnStandardAFScanFieldPattern.AutoScrollMinSize = new Size(0, 0);
			btnStandardAFScanFieldPattern.BackColor = Color.Transparent;
			btnStandardAFScanFieldPattern.BorderColorDown = Color.White;
			btnStandardAFScanFieldPattern.BorderColorUp = Color.White;
			btnStandardAFScanFieldPattern.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_BLACK;
			btnStandardAFScanFieldPattern.ButtonColorDown = Color.Black;
			btnStandardAFScanFieldPattern.ButtonColorUp = Color.Black;
			btnStandardAFScanFieldPattern.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			btnStandardAFScanFieldPattern.ButtonGradientColorDown = Color.FromArgb(101, 54, 43);
			btnStandardAFScanFieldPattern.ButtonGradientColorUp = Color.FromArgb(35, 39, 46);
			btnStandardAFScanFieldPattern.ButtonImageOff = RenvaVel.Properties.Resources.AFType11;
			btnStandardAFScanFieldPattern.ButtonImageOn = RenvaVel.Properties.Resources.AFType11;
			btnStandardAFScanFieldPattern.ButtonOn = true;
			btnStandardAFScanFieldPattern.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_ROUNDED_LEFT;
			btnStandardAFScanFieldPattern.ButtonToggleMode = true;
			btnStandardAFScanFieldPattern.CornerRadius = 11;
			btnStandardAFScanFieldPattern.CornerRadiusLowerLeft = 3;
			btnStandardAFScanFieldPattern.CornerRadiusUpperLeft = 3;
			btnStandardAFScanFieldPattern.DrawIndividualCorners = true;
			btnStandardAFScanFieldPattern.EnableImage = true;
			btnStandardAFScanFieldPattern.EnableShadow = true;
			btnStandardAFScanFieldPattern.EnableText = false;
			btnStandardAFScanFieldPattern.ImageCentered = true;
			btnStandardAFScanFieldPattern.ImageOffsetX = -1;
			btnStandardAFScanFieldPattern.Location = new Point(7, 59);
			btnStandardAFScanFieldPattern.Name = "btnStandardAFScanFieldPattern";
			btnStandardAFScanFieldPattern.SetParent = tabPattern;
			btnStandardAFScanFieldPattern.ShadowColor = Color.Black;
			btnStandardAFScanFieldPattern.ShadowThickness = 3;
			btnStandardAFScanFieldPattern.Size = new Size(52, 52);
			btnStandardAFScanFieldPattern.TabIndex = 13;
			btnStandardAFScanFieldPattern.TextColorDown = Color.White;
			btnStandardAFScanFieldPattern.TextColorUp = Color.White;
			btnStandardAFScanFieldPattern.TextDown = "Button On";
			btnStandardAFScanFieldPattern.TextFont = new Font("Arial", 10F);
			btnStandardAFScanFieldPattern.TextOffsetX = 0;
			btnStandardAFScanFieldPattern.TextUp = "Button Off";
			toolTip.SetToolTip(btnStandardAFScanFieldPattern, "Multiple AF points (as adjusted using the point density) will used to generate the focus map");
			btnStandardAFScanFieldPattern.TransparentColor = Color.Magenta;
			btnStandardAFScanFieldPattern.Click += new System.EventHandler(OnFocusMapPattern);
			// 
			// btnCornerPointAFWellPattern
			// 
			btnCornerPointAFWellPattern.AutoScrollMargin = new Size(0, 0);
			btnCornerPointAFWellPattern.AutoScrollMinSize = new Size(0, 0);
			btnCornerPointAFWellPattern.BackColor = Color.Transparent;
			btnCornerPointAFWellPattern.BorderColorDown = Color.White;
			btnCornerPointAFWellPattern.BorderColorUp = Color.White;
			btnCornerPointAFWellPattern.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_BLACK;
			btnCornerPointAFWellPattern.ButtonColorDown = Color.Black;
			btnCornerPointAFWellPattern.ButtonColorUp = Color.Black;
			btnCornerPointAFWellPattern.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			btnCornerPointAFWellPattern.ButtonGradientColorDown = Color.FromArgb(101, 54, 43);
			btnCornerPointAFWellPattern.ButtonGradientColorUp = Color.FromArgb(35, 39, 46);
			btnCornerPointAFWellPattern.ButtonImageOff = RenvaVel.Properties.Resources.AFType14;
			btnCornerPointAFWellPattern.ButtonImageOn = RenvaVel.Properties.Resources.AFType14;
			btnCornerPointAFWellPattern.ButtonOn = false;
			btnCornerPointAFWellPattern.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_ROUNDED_RIGHT;
			btnCornerPointAFWellPattern.ButtonToggleMode = true;
			btnCornerPointAFWellPattern.CornerRadius = 11;
			btnCornerPointAFWellPattern.CornerRadiusLowerRight = 3;
			btnCornerPointAFWellPattern.CornerRadiusUpperRight = 3;
			btnCornerPointAFWellPattern.DrawIndividualCorners = true;
			btnCornerPointAFWellPattern.EnableImage = true;
			btnCornerPointAFWellPattern.EnableShadow = true;
			btnCornerPointAFWellPattern.EnableText = false;
			btnCornerPointAFWellPattern.ImageCentered = true;
			btnCornerPointAFWellPattern.ImageOffsetX = -1;
			btnCornerPointAFWellPattern.Location = new Point(163, 59);
			btnCornerPointAFWellPattern.Name = "btnCornerPointAFWellPattern";
			btnCornerPointAFWellPattern.SetParent = tabPattern;
			btnCornerPointAFWellPattern.ShadowColor = Color.Black;
			btnCornerPointAFWellPattern.ShadowThickness = 3;
			btnCornerPointAFWellPattern.Size = new Size(52, 52);
			btnCornerPointAFWellPattern.TabIndex = 16;
			btnCornerPointAFWellPattern.TextColorDown = Color.White;
			btnCornerPointAFWellPattern.TextColorUp = Color.White;
			btnCornerPointAFWellPattern.TextDown = "Button On";
			btnCornerPointAFWellPattern.TextFont = new Font("Arial", 10F);
			btnCornerPointAFWellPattern.TextOffsetX = 0;
			btnCornerPointAFWellPattern.TextUp = "Button Off";
			toolTip.SetToolTip(btnCornerPointAFWellPattern, "Only the middle points of the corner wells will used to generate the focus map.");
			btnCornerPointAFWellPattern.TransparentColor = Color.Magenta;
			btnCornerPointAFWellPattern.Click += new System.EventHandler(OnFocusMapPattern);
			// 
			// btnCornerPointAFScanFieldPattern
			// 
			btnCornerPointAFScanFieldPattern.AutoScrollMargin = new Size(0, 0);
			btnCornerPointAFScanFieldPattern.AutoScrollMinSize = new Size(0, 0);
			btnCornerPointAFScanFieldPattern.BackColor = Color.Transparent;
			btnCornerPointAFScanFieldPattern.BorderColorDown = Color.White;
			btnCornerPointAFScanFieldPattern.BorderColorUp = Color.White;
			btnCornerPointAFScanFieldPattern.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_BLACK;
		}
	}
}
