/*
 * Sets the layout, look, tooltips and click handlers for the controls for manual z adjustment,
 * experiment options, start coordinates, template tools and autofocus patterns. Several buttons
 * share one handler; for example, four buttons all use OnLoadSaveClick.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Resources;

using EvvaTra;  
using EvvaTra.Button;

namespace RenvaVel.MatrixApp3
{
    public partial class MatrixApplication3 : System.Windows.Forms.UserControl
    {        
        
        #region InitializeComponentPart4()
        /// <summary>
        /// Every control field must already be constructed before this runs, because each line
        /// dereferences one. The start-point boxes get the range -10,000,000 to 10,000,000 from
        /// their decimal bit arrays, where the sign bit marks the minimum as negative.
        /// </summary>
        private void InitializeComponentPart4()
        {
          
        // 
        // btnSetZCurrentToAll
        // 
        this.btnSetZCurrentToAll.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
        this.btnSetZCurrentToAll.ButtonImageOff = null;
        this.btnSetZCurrentToAll.ButtonImageOn = null;
        this.btnSetZCurrentToAll.ButtonOn = false;
        this.btnSetZCurrentToAll.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.CORNER_ROUNDED;
        this.btnSetZCurrentToAll.ButtonToggleMode = false;
        this.btnSetZCurrentToAll.CornerRadius = 3;
        this.btnSetZCurrentToAll.CornerRadiusLowerLeft = 11;
        this.btnSetZCurrentToAll.CornerRadiusLowerRight = 11;
        this.btnSetZCurrentToAll.CornerRadiusUpperLeft = 11;
        this.btnSetZCurrentToAll.CornerRadiusUpperRight = 11;
        this.btnSetZCurrentToAll.DrawIndividualCorners = false;
        this.btnSetZCurrentToAll.EnableImage = false;
        this.btnSetZCurrentToAll.EnableShadow = true;
        this.btnSetZCurrentToAll.EnableText = true;
        this.btnSetZCurrentToAll.ImageCentered = true;
        this.btnSetZCurrentToAll.ImageOffsetX = -1;
        this.btnSetZCurrentToAll.Location = new System.Drawing.Point(106, 26);
        this.btnSetZCurrentToAll.Name = "btnSetZCurrentToAll";
        this.btnSetZCurrentToAll.SetParent = this.roundPanel1;
        this.btnSetZCurrentToAll.ShadowColor = System.Drawing.Color.Black;
        this.btnSetZCurrentToAll.ShadowThickness = 3;
        this.btnSetZCurrentToAll.Size = new System.Drawing.Size(100, 28);
        this.btnSetZCurrentToAll.TabIndex = 17;
        this.btnSetZCurrentToAll.TextColorDown = System.Drawing.Color.White;
        this.btnSetZCurrentToAll.TextColorUp = System.Drawing.Color.White;
        this.btnSetZCurrentToAll.TextDown = "Set z to all fields";
        this.btnSetZCurrentToAll.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnSetZCurrentToAll.TextOffsetX = 1;
        this.btnSetZCurrentToAll.TextUp = "Set z to all fields";
        this.toolTip.SetToolTip(this.btnSetZCurrentToAll, "Will set the current adjusted or selected z-position to all(!) scan fields of all" +
                "(!) wells");
        this.btnSetZCurrentToAll.TransparentColor = System.Drawing.Color.Magenta;
        this.btnSetZCurrentToAll.Click += new System.EventHandler(this.OnManualZAdjustment);
        //
        // btnSetAllZZero
        //
        this.btnSetAllZZero.AutoScrollMargin = new System.Drawing.Size(0, 0);
        this.btnSetAllZZero.AutoScrollMinSize = new System.Drawing.Size(0, 0);
        this.btnSetAllZZero.BackColor = System.Drawing.Color.Transparent;
        this.btnSetAllZZero.BorderColorDown = System.Drawing.Color.White;
        this.btnSetAllZZero.BorderColorUp = System.Drawing.Color.White;
        this.btnSetAllZZero.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Black;
        this.btnSetAllZZero.ButtonColorDown = System.Drawing.Color.Black;
        this.btnSetAllZZero.ButtonColorUp = System.Drawing.Color.Black;
        this.btnSetAllZZero.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
        this.btnSetAllZZero.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
        this.btnSetAllZZero.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
        this.btnSetAllZZero.ButtonImageOff = null;
        this.btnSetAllZZero.ButtonImageOn = null;
        this.btnSetAllZZero.ButtonOn = false;
        this.btnSetAllZZero.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.CORNER_ROUNDED;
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
        this.btnSetAllZZero.Location = new System.Drawing.Point(6, 26);
        this.btnSetAllZZero.Name = "btnSetAllZZero";
        this.btnSetAllZZero.SetParent = this.roundPanel1;
        this.btnSetAllZZero.ShadowColor = System.Drawing.Color.Black;
        this.btnSetAllZZero.ShadowThickness = 3;
        this.btnSetAllZZero.Size = new System.Drawing.Size(100, 28);
        this.btnSetAllZZero.TabIndex = 17;
        this.btnSetAllZZero.TextColorDown = System.Drawing.Color.White;
        this.btnSetAllZZero.TextColorUp = System.Drawing.Color.White;
        this.btnSetAllZZero.TextDown = "Set all  z = 0 µm ";
        this.btnSetAllZZero.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
        this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label45.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
        this.label45.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.label45.Location = new System.Drawing.Point(9, 6);
        this.label45.Name = "label45";
        this.label45.Size = new System.Drawing.Size(137, 13);
        this.label45.TabIndex = 27;
        this.label45.Text = "Manual Position Adjustment";
        // 
        // chkCAMEnabled
        // 
        this.chkCAMEnabled.AutoSize = true;
        this.chkCAMEnabled.BackColor = System.Drawing.Color.Transparent;
        this.chkCAMEnabled.ForeColor = System.Drawing.Color.Black;
        this.chkCAMEnabled.Location = new System.Drawing.Point(94, 41);
        this.chkCAMEnabled.Name = "chkCAMEnabled";
        this.chkCAMEnabled.Size = new System.Drawing.Size(49, 17);
        this.chkCAMEnabled.TabIndex = 70;
        this.chkCAMEnabled.Text = "CAM";
        this.toolTip.SetToolTip(this.chkCAMEnabled, "Will activate the Computer Aided Microscopy mode");
        this.chkCAMEnabled.UseVisualStyleBackColor = false;
        this.chkCAMEnabled.Click += new System.EventHandler(this.OnSetCAM);   
        // 
        // chkDzOffset
        // 
        this.chkDzOffset.AutoSize = true;
        this.chkDzOffset.BackColor = System.Drawing.Color.Transparent;
        this.chkDzOffset.ForeColor = System.Drawing.Color.Black;
        this.chkDzOffset.Location = new System.Drawing.Point(165, 70);
        this.chkDzOffset.Name = "chkDzOffset";
        this.chkDzOffset.Size = new System.Drawing.Size(68, 17);
        this.chkDzOffset.TabIndex = 76;
        this.chkDzOffset.Text = "dz Offset";
        this.toolTip.SetToolTip(this.chkDzOffset, "Will enable a z - offset for the focus map");
        this.chkDzOffset.UseVisualStyleBackColor = false;
        this.chkDzOffset.Click += new System.EventHandler(this.OnAFDZOffset);
        // 
        // chkPumpEnabled
        // 
        this.chkPumpEnabled.AutoSize = true;
        this.chkPumpEnabled.BackColor = System.Drawing.Color.Transparent;
        this.chkPumpEnabled.ForeColor = System.Drawing.Color.Black;
        this.chkPumpEnabled.Location = new System.Drawing.Point(94, 12);
        this.chkPumpEnabled.Name = "chkPumpEnabled";
        this.chkPumpEnabled.Size = new System.Drawing.Size(53, 17);
        this.chkPumpEnabled.TabIndex = 74;
        this.chkPumpEnabled.Text = "Pump";
        this.toolTip.SetToolTip(this.chkPumpEnabled, "Will activate the automatically water refill system");
        this.chkPumpEnabled.UseVisualStyleBackColor = false;
        this.chkPumpEnabled.Click += new System.EventHandler(this.OnSetPump);
        // 
        // chkEnableTracking
        // 
        this.chkEnableTracking.AutoSize = true;
        this.chkEnableTracking.BackColor = System.Drawing.Color.Transparent;
        this.chkEnableTracking.ForeColor = System.Drawing.Color.Black;
        this.chkEnableTracking.Location = new System.Drawing.Point(9, 12);
        this.chkEnableTracking.Name = "chkEnableTracking";
        this.chkEnableTracking.Size = new System.Drawing.Size(68, 17);
        this.chkEnableTracking.TabIndex = 77;
        this.chkEnableTracking.Text = "Tracking";
        this.toolTip.SetToolTip(this.chkEnableTracking, "Will enable the single object tracking");
        this.chkEnableTracking.UseVisualStyleBackColor = false;
        this.chkEnableTracking.Click += new System.EventHandler(this.OnTracking);
        // 
        // chkAutoStartAfterAF
        // 
        this.chkAutoStartAfterAF.AutoSize = true;
        this.chkAutoStartAfterAF.BackColor = System.Drawing.Color.Transparent;
        this.chkAutoStartAfterAF.ForeColor = System.Drawing.Color.Black;
        this.chkAutoStartAfterAF.Location = new System.Drawing.Point(165, 41);
        this.chkAutoStartAfterAF.Name = "chkAutoStartAfterAF";
        this.chkAutoStartAfterAF.Size = new System.Drawing.Size(73, 17);
        this.chkAutoStartAfterAF.TabIndex = 64;
        this.chkAutoStartAfterAF.Text = "Auto Start";
        this.toolTip.SetToolTip(this.chkAutoStartAfterAF, "After scanning the autofocus map the experiment will start automatically");
        this.chkAutoStartAfterAF.UseVisualStyleBackColor = false;
        this.chkAutoStartAfterAF.Click += new System.EventHandler(this.OnAutoStartAfterAF);
        // 
        // chkShowFocusMap
        // 
        this.chkShowFocusMap.AutoSize = true;
        this.chkShowFocusMap.BackColor = System.Drawing.Color.Transparent;
        this.chkShowFocusMap.ForeColor = System.Drawing.Color.Black;
        this.chkShowFocusMap.Location = new System.Drawing.Point(165, 12);
        this.chkShowFocusMap.Name = "chkShowFocusMap";
        this.chkShowFocusMap.Size = new System.Drawing.Size(79, 17);
        this.chkShowFocusMap.TabIndex = 63;
        this.chkShowFocusMap.Text = "Focus Map";
        this.toolTip.SetToolTip(this.chkShowFocusMap, "The different z values found when generating the autofocus map will shown in a he" +
                "atmap");
        this.chkShowFocusMap.UseVisualStyleBackColor = false;
        this.chkShowFocusMap.Click += new System.EventHandler(this.OnShowFocusMap);
        // 
        // chkEnableDriftCompensation
        // 
        this.chkEnableDriftCompensation.AutoSize = true;
        this.chkEnableDriftCompensation.BackColor = System.Drawing.Color.Transparent;
        this.chkEnableDriftCompensation.ForeColor = System.Drawing.Color.Black;
        this.chkEnableDriftCompensation.Location = new System.Drawing.Point(9, 41);
        this.chkEnableDriftCompensation.Name = "chkEnableDriftCompensation";
        this.chkEnableDriftCompensation.Size = new System.Drawing.Size(45, 17);
        this.chkEnableDriftCompensation.TabIndex = 51;
        this.chkEnableDriftCompensation.Text = "Drift";
        this.toolTip.SetToolTip(this.chkEnableDriftCompensation, "Activate the drift compensation to keep the focus map in focus");
        this.chkEnableDriftCompensation.UseVisualStyleBackColor = false;
        this.chkEnableDriftCompensation.Click += new System.EventHandler(this.OnSetDriftCompensation);
        // 
        // lblStartCoordinateForWell
        // 
        this.lblStartCoordinateForWell.BackColor = System.Drawing.Color.Transparent;
        this.lblStartCoordinateForWell.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
        this.lblStartCoordinateForWell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
        this.lblStartCoordinateForWell.Location = new System.Drawing.Point(154, 77);
        this.lblStartCoordinateForWell.Name = "lblStartCoordinateForWell";
        this.lblStartCoordinateForWell.Size = new System.Drawing.Size(149, 15);
        this.lblStartCoordinateForWell.TabIndex = 53;
        this.lblStartCoordinateForWell.Text = "For Well [1, 1]";
        this.lblStartCoordinateForWell.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.toolTip.SetToolTip(this.lblStartCoordinateForWell, "The current well start co-ordinates");
        // 
        // chkEnableIndividualStartCoordinates
        // 
        this.chkEnableIndividualStartCoordinates.AutoSize = true;
        this.chkEnableIndividualStartCoordinates.BackColor = System.Drawing.Color.Transparent;
        this.chkEnableIndividualStartCoordinates.ForeColor = System.Drawing.Color.Black;
        this.chkEnableIndividualStartCoordinates.Location = new System.Drawing.Point(232, 12);
        this.chkEnableIndividualStartCoordinates.Name = "chkEnableIndividualStartCoordinates";
        this.chkEnableIndividualStartCoordinates.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        this.chkEnableIndividualStartCoordinates.Size = new System.Drawing.Size(71, 17);
        this.chkEnableIndividualStartCoordinates.TabIndex = 52;
        this.chkEnableIndividualStartCoordinates.Text = "Individual";
        this.toolTip.SetToolTip(this.chkEnableIndividualStartCoordinates, "Activate individual start co-ordinates for each scan well");
        this.chkEnableIndividualStartCoordinates.UseVisualStyleBackColor = false;
        // 
        // numStartPtX2
        // 
        this.numStartPtX2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
        this.numStartPtX2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.numStartPtX2.DecimalPlaces = 1;
        this.numStartPtX2.ForeColor = System.Drawing.Color.White;
        this.numStartPtX2.Location = new System.Drawing.Point(154, 51);
        this.numStartPtX2.Maximum = new decimal(new int[] {
        10000000,
        0,
        0,
        0});
        this.numStartPtX2.Minimum = new decimal(new int[] {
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
        this.numStartPtY2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
        this.numStartPtY2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.numStartPtY2.DecimalPlaces = 1;
        this.numStartPtY2.ForeColor = System.Drawing.Color.White;
        this.numStartPtY2.Location = new System.Drawing.Point(230, 51);
        this.numStartPtY2.Maximum = new decimal(new int[] {
        10000000,
        0,
        0,
        0});
        this.numStartPtY2.Minimum = new decimal(new int[] {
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
        this.btnLearnStartPtXY2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Black;
        this.btnLearnStartPtXY2.ButtonColorDown = System.Drawing.Color.Black;
        this.btnLearnStartPtXY2.ButtonColorUp = System.Drawing.Color.Black;
        this.btnLearnStartPtXY2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
        this.btnLearnStartPtXY2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
        this.btnLearnStartPtXY2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
        this.btnLearnStartPtXY2.ButtonImageOff = null;
        this.btnLearnStartPtXY2.ButtonImageOn = null;
        this.btnLearnStartPtXY2.ButtonOn = false;
        this.btnLearnStartPtXY2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.CORNER_SQUARE_RIGHT;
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
        this.btnLearnStartPtXY2.Location = new System.Drawing.Point(7, 47);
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
        this.roundPanel15.Controls.Add(this.lblStartCoordinateForWell);
        this.roundPanel15.Controls.Add(this.chkEnableIndividualStartCoordinates);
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
        this.roundPanel15.Location = new System.Drawing.Point(295, 6);
        this.roundPanel15.Name = "roundPanel15";
        this.roundPanel15.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
        this.roundPanel15.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
        this.roundPanel15.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
        this.roundPanel15.ShadowColor = System.Drawing.Color.Black;
        this.roundPanel15.ShadowThickness = 3;
        this.roundPanel15.Size = new System.Drawing.Size(313, 99);
        this.roundPanel15.TabIndex = 61;
        // 
        // label51
        // 
        this.label51.AutoSize = true;
        this.label51.BackColor = System.Drawing.Color.Transparent;
        this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label51.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
        this.label51.Location = new System.Drawing.Point(167, 35);
        this.label51.Name = "label51";
        this.label51.Size = new System.Drawing.Size(37, 13);
        this.label51.TabIndex = 23;
        this.label51.Text = "X [µm]";
        // 
        // label52
        // 
        this.label52.AutoSize = true;
        this.label52.BackColor = System.Drawing.Color.Transparent;
        this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label52.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
        this.label52.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.label52.Location = new System.Drawing.Point(9, 11);
        this.label52.Name = "label52";
        this.label52.Size = new System.Drawing.Size(91, 13);
        this.label52.TabIndex = 20;
        this.label52.Text = "Start Co-ordinates";
        // 
        // label53
        // 
        this.label53.AutoSize = true;
        this.label53.BackColor = System.Drawing.Color.Transparent;
        this.label53.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label53.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
        this.label53.Location = new System.Drawing.Point(244, 35);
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
        this.btnMoveToStartPtXY2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Black;
        this.btnMoveToStartPtXY2.ButtonColorDown = System.Drawing.Color.Black;
        this.btnMoveToStartPtXY2.ButtonColorUp = System.Drawing.Color.Black;
        this.btnMoveToStartPtXY2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
        this.btnMoveToStartPtXY2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
        this.btnMoveToStartPtXY2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
        this.btnMoveToStartPtXY2.ButtonImageOff = null;
        this.btnMoveToStartPtXY2.ButtonImageOn = null;
        this.btnMoveToStartPtXY2.ButtonOn = false;
        this.btnMoveToStartPtXY2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.CORNER_SQUARE_LEFT;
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
        this.btnMoveToStartPtXY2.Location = new System.Drawing.Point(69, 47);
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
        this.btnLoadTemplate2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Black;
        this.btnLoadTemplate2.ButtonColorDown = System.Drawing.Color.Black;
        this.btnLoadTemplate2.ButtonColorUp = System.Drawing.Color.Black;
        this.btnLoadTemplate2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
        this.btnLoadTemplate2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
        this.btnLoadTemplate2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
        this.btnLoadTemplate2.ButtonImageOff = global::RenvaVel.Properties.Resources.RenvaVel_18;
        this.btnLoadTemplate2.ButtonImageOn = global::RenvaVel.Properties.Resources.RenvaVel_18;
        this.btnLoadTemplate2.ButtonOn = false;
        this.btnLoadTemplate2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED;
        this.btnLoadTemplate2.ButtonToggleMode = false;
        this.btnLoadTemplate2.DrawIndividualCorners = false;
        this.btnLoadTemplate2.EnableImage = true;
        this.btnLoadTemplate2.EnableShadow = true;
        this.btnLoadTemplate2.EnableText = false;
        this.btnLoadTemplate2.ImageCentered = true;
        this.btnLoadTemplate2.ImageOffsetX = -1;
        this.btnLoadTemplate2.Location = new System.Drawing.Point(25, 57);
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
        this.roundPanel16.Location = new System.Drawing.Point(609, 106);
        this.roundPanel16.Name = "roundPanel16";
        this.roundPanel16.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
        this.roundPanel16.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
        this.roundPanel16.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
        this.roundPanel16.ShadowColor = System.Drawing.Color.Black;
        this.roundPanel16.ShadowThickness = 3;
        this.roundPanel16.Size = new System.Drawing.Size(256, 115);
        this.roundPanel16.TabIndex = 56;
        // 
        // btnSaveScreenShot2
        // 
        this.btnSaveScreenShot2.AutoScrollMargin = new System.Drawing.Size(0, 0);
        this.btnSaveScreenShot2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
        this.btnSaveScreenShot2.BackColor = System.Drawing.Color.Transparent;
        this.btnSaveScreenShot2.BorderColorDown = System.Drawing.Color.White;
        this.btnSaveScreenShot2.BorderColorUp = System.Drawing.Color.White;
        this.btnSaveScreenShot2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Black;
        this.btnSaveScreenShot2.ButtonColorDown = System.Drawing.Color.Black;
        this.btnSaveScreenShot2.ButtonColorUp = System.Drawing.Color.Black;
        this.btnSaveScreenShot2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
        this.btnSaveScreenShot2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
        this.btnSaveScreenShot2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
        this.btnSaveScreenShot2.ButtonImageOff = global::RenvaVel.Properties.Resources._253_Tube_Camera_BG2;
        this.btnSaveScreenShot2.ButtonImageOn = global::RenvaVel.Properties.Resources._253_Tube_Camera_BG2;
        this.btnSaveScreenShot2.ButtonOn = false;
        this.btnSaveScreenShot2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED;
        this.btnSaveScreenShot2.ButtonToggleMode = false;
        this.btnSaveScreenShot2.DrawIndividualCorners = false;
        this.btnSaveScreenShot2.EnableImage = true;
        this.btnSaveScreenShot2.EnableShadow = true;
        this.btnSaveScreenShot2.EnableText = false;
        this.btnSaveScreenShot2.ImageCentered = true;
        this.btnSaveScreenShot2.ImageOffsetX = -1;
        this.btnSaveScreenShot2.Location = new System.Drawing.Point(78, 57);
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
        this.btnDrawStyle2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Black;
        this.btnDrawStyle2.ButtonColorDown = System.Drawing.Color.Black;
        this.btnDrawStyle2.ButtonColorUp = System.Drawing.Color.Black;
        this.btnDrawStyle2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
        this.btnDrawStyle2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
        this.btnDrawStyle2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
        this.btnDrawStyle2.ButtonImageOff = global::RenvaVel.Properties.Resources.IsRectangle;
        this.btnDrawStyle2.ButtonImageOn = global::RenvaVel.Properties.Resources.IsCircle;
        this.btnDrawStyle2.ButtonOn = false;
        this.btnDrawStyle2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED;
        this.btnDrawStyle2.ButtonToggleMode = true;
        this.btnDrawStyle2.DrawIndividualCorners = false;
        this.btnDrawStyle2.EnableImage = true;
        this.btnDrawStyle2.EnableShadow = true;
        this.btnDrawStyle2.EnableText = false;
        this.btnDrawStyle2.ImageCentered = true;
        this.btnDrawStyle2.ImageOffsetX = -1;
        this.btnDrawStyle2.Location = new System.Drawing.Point(129, 5);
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
        this.btnPrintTemplate2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Black;
        this.btnPrintTemplate2.ButtonColorDown = System.Drawing.Color.Black;
        this.btnPrintTemplate2.ButtonColorUp = System.Drawing.Color.Black;
        this.btnPrintTemplate2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
        this.btnPrintTemplate2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
        this.btnPrintTemplate2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
        this.btnPrintTemplate2.ButtonImageOff = global::RenvaVel.Properties.Resources.RenvaVel_19;
        this.btnPrintTemplate2.ButtonImageOn = global::RenvaVel.Properties.Resources.RenvaVel_19;
        this.btnPrintTemplate2.ButtonOn = false;
        this.btnPrintTemplate2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.CORNER_SQUARE_LEFT;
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
        this.btnPrintTemplate2.Location = new System.Drawing.Point(130, 57);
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
        this.btnEnableAF2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Black;
        this.btnEnableAF2.ButtonColorDown = System.Drawing.Color.Black;
        this.btnEnableAF2.ButtonColorUp = System.Drawing.Color.Black;
        this.btnEnableAF2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
        this.btnEnableAF2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
        this.btnEnableAF2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
        this.btnEnableAF2.ButtonImageOff = global::RenvaVel.Properties.Resources.RenvaVel_22AFOff;
        this.btnEnableAF2.ButtonImageOn = global::RenvaVel.Properties.Resources.RenvaVel_22AFOn;
        this.btnEnableAF2.ButtonOn = false;
        this.btnEnableAF2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED;
        this.btnEnableAF2.ButtonToggleMode = true;
        this.btnEnableAF2.DrawIndividualCorners = false;
        this.btnEnableAF2.EnableImage = true;
        this.btnEnableAF2.EnableShadow = true;
        this.btnEnableAF2.EnableText = false;
        this.btnEnableAF2.ImageCentered = true;
        this.btnEnableAF2.ImageOffsetX = -1;
        this.btnEnableAF2.Location = new System.Drawing.Point(77, 5);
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
        this.btnEnableAF2.Click += new System.EventHandler(OnDesignMode);
        // 
        // btnFlipWellText2
        // 
        this.btnFlipWellText2.AutoScrollMargin = new System.Drawing.Size(0, 0);
        this.btnFlipWellText2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
        this.btnFlipWellText2.BackColor = System.Drawing.Color.Transparent;
        this.btnFlipWellText2.BorderColorDown = System.Drawing.Color.White;
        this.btnFlipWellText2.BorderColorUp = System.Drawing.Color.White;
        this.btnFlipWellText2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Black;
        this.btnFlipWellText2.ButtonColorDown = System.Drawing.Color.Black;
        this.btnFlipWellText2.ButtonColorUp = System.Drawing.Color.Black;
        this.btnFlipWellText2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
        this.btnFlipWellText2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
        this.btnFlipWellText2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
        this.btnFlipWellText2.ButtonImageOff = global::RenvaVel.Properties.Resources.TextOrientation2;
        this.btnFlipWellText2.ButtonImageOn = global::RenvaVel.Properties.Resources.TextOrientation;
        this.btnFlipWellText2.ButtonOn = false;
        this.btnFlipWellText2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.CORNER_SQUARE_LEFT;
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
        this.btnFlipWellText2.Location = new System.Drawing.Point(181, 5);
        this.btnFlipWellText2.Name = "btnFlipWellText2";
        this.btnFlipWellText2.SetParent = this.roundPanel16;
        this.btnFlipWellText2.ShadowColor = System.Drawing.Color.Black;
        this.btnFlipWellText2.ShadowThickness = 3;
        this.btnFlipWellText2.Size = new System.Drawing.Size(52, 52);
        this.btnFlipWellText2.TabIndex = 16;
        this.btnFlipWellText2.TextColorDown = System.Drawing.Color.White;
        this.btnFlipWellText2.TextColorUp = System.Drawing.Color.White;
        this.btnFlipWellText2.TextDown = "Button On";
        this.btnFlipWellText2.TextFont = new System.Drawing.Font("Arial", 10F);
        this.btnFlipWellText2.TextOffsetX = 0;
        this.btnFlipWellText2.TextUp = "Button Off";
        this.toolTip.SetToolTip(this.btnFlipWellText2, "Will toggle the well plate description characters and numbers (X Well Description" +
                " = A,B, C ... or 1, 2 , 3)");
        this.btnFlipWellText2.TransparentColor = System.Drawing.Color.Magenta;
        this.btnFlipWellText2.Click += new System.EventHandler(OnDesignMode);
        // 
        // btnSaveTemplate
        // 
        this.btnSaveTemplate.AutoScrollMargin = new System.Drawing.Size(0, 0);
        this.btnSaveTemplate.AutoScrollMinSize = new System.Drawing.Size(0, 0);
        this.btnSaveTemplate.BackColor = System.Drawing.Color.Transparent;
        this.btnSaveTemplate.BorderColorDown = System.Drawing.Color.White;
        this.btnSaveTemplate.BorderColorUp = System.Drawing.Color.White;
        this.btnSaveTemplate.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Black;
        this.btnSaveTemplate.ButtonColorDown = System.Drawing.Color.Black;
        this.btnSaveTemplate.ButtonColorUp = System.Drawing.Color.Black;
        this.btnSaveTemplate.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
        this.btnSaveTemplate.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
        this.btnSaveTemplate.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
        this.btnSaveTemplate.ButtonImageOff = global::RenvaVel.Properties.Resources.RenvaVel_17;
        this.btnSaveTemplate.ButtonImageOn = global::RenvaVel.Properties.Resources.RenvaVel_17;
        this.btnSaveTemplate.ButtonOn = false;
        this.btnSaveTemplate.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.CORNER_SQUARE_RIGHT;
        this.btnSaveTemplate.ButtonToggleMode = false;
        this.btnSaveTemplate.CornerRadius = 11;
        this.btnSaveTemplate.CornerRadiusLowerLeft = 3;
        this.btnSaveTemplate.CornerRadiusUpperLeft = 3;
        this.btnSaveTemplate.DrawIndividualCorners = true;
        this.btnSaveTemplate.EnableImage = true;
        this.btnSaveTemplate.EnableShadow = true;
        this.btnSaveTemplate.EnableText = false;
        this.btnSaveTemplate.ImageCentered = true;
        this.btnSaveTemplate.ImageOffsetX = -1;
        this.btnSaveTemplate.Location = new System.Drawing.Point(181, 57);
        this.btnSaveTemplate.Name = "btnSaveTemplate";
        this.btnSaveTemplate.SetParent = this.roundPanel16;
        this.btnSaveTemplate.ShadowColor = System.Drawing.Color.Black;
        this.btnSaveTemplate.ShadowThickness = 3;
        this.btnSaveTemplate.Size = new System.Drawing.Size(52, 52);
        this.btnSaveTemplate.TabIndex = 13;
        this.btnSaveTemplate.TextColorDown = System.Drawing.Color.White;
        this.btnSaveTemplate.TextColorUp = System.Drawing.Color.White;
        this.btnSaveTemplate.TextDown = "Button On";
        this.btnSaveTemplate.TextFont = new System.Drawing.Font("Arial", 10F);
        this.btnSaveTemplate.TextOffsetX = 0;
        this.btnSaveTemplate.TextUp = "Button Off";
        this.toolTip.SetToolTip(this.btnSaveTemplate, "Will save the current scanning template");
        this.btnSaveTemplate.TransparentColor = System.Drawing.Color.Magenta;
        this.btnSaveTemplate.Click += new System.EventHandler(this.OnLoadSaveClick);
        // 
        // btnEnableRubberBand2
        // 
        this.btnEnableRubberBand2.AutoScrollMargin = new System.Drawing.Size(0, 0);
        this.btnEnableRubberBand2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
        this.btnEnableRubberBand2.BackColor = System.Drawing.Color.Transparent;
        this.btnEnableRubberBand2.BorderColorDown = System.Drawing.Color.White;
        this.btnEnableRubberBand2.BorderColorUp = System.Drawing.Color.White;
        this.btnEnableRubberBand2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Black;
        this.btnEnableRubberBand2.ButtonColorDown = System.Drawing.Color.Black;
        this.btnEnableRubberBand2.ButtonColorUp = System.Drawing.Color.Black;
        this.btnEnableRubberBand2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
        this.btnEnableRubberBand2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
        this.btnEnableRubberBand2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
        this.btnEnableRubberBand2.ButtonImageOff = global::RenvaVel.Properties.Resources.SelectRange;
        this.btnEnableRubberBand2.ButtonImageOn = global::RenvaVel.Properties.Resources.Stage;
        this.btnEnableRubberBand2.ButtonOn = false;
        this.btnEnableRubberBand2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.CORNER_SQUARE_RIGHT;
        this.btnEnableRubberBand2.ButtonToggleMode = true;
        this.btnEnableRubberBand2.CornerRadius = 11;
        this.btnEnableRubberBand2.CornerRadiusLowerLeft = 3;
        this.btnEnableRubberBand2.CornerRadiusUpperLeft = 3;
        this.btnEnableRubberBand2.DrawIndividualCorners = true;
        this.btnEnableRubberBand2.EnableImage = true;
        this.btnEnableRubberBand2.EnableShadow = true;
        this.btnEnableRubberBand2.EnableText = false;
        this.btnEnableRubberBand2.ImageCentered = true;
        this.btnEnableRubberBand2.ImageOffsetX = -1;
        this.btnEnableRubberBand2.Location = new System.Drawing.Point(25, 5);
        this.btnEnableRubberBand2.Name = "btnEnableRubberBand2";
        this.btnEnableRubberBand2.SetParent = this.roundPanel16;
        this.btnEnableRubberBand2.ShadowColor = System.Drawing.Color.Black;
        this.btnEnableRubberBand2.ShadowThickness = 3;
        this.btnEnableRubberBand2.Size = new System.Drawing.Size(52, 52);
        this.btnEnableRubberBand2.TabIndex = 13;
        this.btnEnableRubberBand2.TextColorDown = System.Drawing.Color.White;
        this.btnEnableRubberBand2.TextColorUp = System.Drawing.Color.White;
        this.btnEnableRubberBand2.TextDown = "Button On";
        this.btnEnableRubberBand2.TextFont = new System.Drawing.Font("Arial", 10F);
        this.btnEnableRubberBand2.TextOffsetX = 0;
        this.btnEnableRubberBand2.TextUp = "Button Off";
        this.toolTip.SetToolTip(this.btnEnableRubberBand2, "Will toggle between the scan field selection mode and the scan field stage mode");
        this.btnEnableRubberBand2.TransparentColor = System.Drawing.Color.Magenta;
        this.btnEnableRubberBand2.Click += new System.EventHandler(OnDesignMode);
        // 
        // btnIndividualAFScanFieldPattern
        // 
        this.btnIndividualAFScanFieldPattern.AutoScrollMargin = new System.Drawing.Size(0, 0);
        this.btnIndividualAFScanFieldPattern.AutoScrollMinSize = new System.Drawing.Size(0, 0);
        this.btnIndividualAFScanFieldPattern.BackColor = System.Drawing.Color.Transparent;
        this.btnIndividualAFScanFieldPattern.BorderColorDown = System.Drawing.Color.White;
        this.btnIndividualAFScanFieldPattern.BorderColorUp = System.Drawing.Color.White;
        this.btnIndividualAFScanFieldPattern.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Black;
        this.btnIndividualAFScanFieldPattern.ButtonColorDown = System.Drawing.Color.Black;
        this.btnIndividualAFScanFieldPattern.ButtonColorUp = System.Drawing.Color.Black;
        this.btnIndividualAFScanFieldPattern.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
        this.btnIndividualAFScanFieldPattern.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
        this.btnIndividualAFScanFieldPattern.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
        this.btnIndividualAFScanFieldPattern.ButtonImageOff = global::RenvaVel.Properties.Resources.AFType20;
        this.btnIndividualAFScanFieldPattern.ButtonImageOn = global::RenvaVel.Properties.Resources.AFType20;
        this.btnIndividualAFScanFieldPattern.ButtonOn = false;
        this.btnIndividualAFScanFieldPattern.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED;
        this.btnIndividualAFScanFieldPattern.ButtonToggleMode = true;
        this.btnIndividualAFScanFieldPattern.DrawIndividualCorners = false;
        this.btnIndividualAFScanFieldPattern.EnableImage = true;
        this.btnIndividualAFScanFieldPattern.EnableShadow = true;
        this.btnIndividualAFScanFieldPattern.EnableText = false;
        this.btnIndividualAFScanFieldPattern.ImageCentered = true;
        this.btnIndividualAFScanFieldPattern.ImageOffsetX = -1;
        this.btnIndividualAFScanFieldPattern.Location = new System.Drawing.Point(216, 56);
        this.btnIndividualAFScanFieldPattern.Name = "btnIndividualAFScanFieldPattern";
        this.btnIndividualAFScanFieldPattern.SetParent = this.tabPattern;
        this.btnIndividualAFScanFieldPattern.ShadowColor = System.Drawing.Color.Black;
        this.btnIndividualAFScanFieldPattern.ShadowThickness = 3;
        this.btnIndividualAFScanFieldPattern.Size = new System.Drawing.Size(52, 52);
        this.btnIndividualAFScanFieldPattern.TabIndex = 12;
        this.btnIndividualAFScanFieldPattern.TextColorDown = System.Drawing.Color.White;
        this.btnIndividualAFScanFieldPattern.TextColorUp = System.Drawing.Color.White;
        this.btnIndividualAFScanFieldPattern.TextDown = "Button On";
        this.btnIndividualAFScanFieldPattern.TextFont = new System.Drawing.Font("Arial", 10F);
        this.btnIndividualAFScanFieldPattern.TextOffsetX = 0;
        this.btnIndividualAFScanFieldPattern.TextUp = "Button Off";
        this.toolTip.SetToolTip(this.btnIndividualAFScanFieldPattern, "Will allow you to select individual autofocus measurement points");
        this.btnIndividualAFScanFieldPattern.TransparentColor = System.Drawing.Color.Magenta;
        this.btnIndividualAFScanFieldPattern.Click += new System.EventHandler(this.OnFocusMapPattern);
        // 
        // tabPattern
        // 
        this.tabPattern.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
        this.tabPattern.Controls.Add(this.btnIndividualAFScanFieldPattern);
        this.tabPattern.Controls.Add(this.btnStandardAFWellPattern);
        this.tabPattern.Controls.Add(this.btnStandardAFScanFieldPattern);
        this.tabPattern.Controls.Add(this.btnCornerPointAFWellPattern);
        this.tabPattern.Controls.Add(this.btnCornerPointAFScanFieldPattern);
        this.tabPattern.ForeColor = System.Drawing.Color.Black;
        this.tabPattern.Location = new System.Drawing.Point(4, 26);
        this.tabPattern.Name = "tabPattern";
        this.tabPattern.Padding = new System.Windows.Forms.Padding(3);
        this.tabPattern.Size = new System.Drawing.Size(274, 174);
        this.tabPattern.TabIndex = 0;
        this.tabPattern.Text = "Pattern";
        // 
        // btnStandardAFWellPattern
        // 
        this.btnStandardAFWellPattern.AutoScrollMargin = new System.Drawing.Size(0, 0);
        this.btnStandardAFWellPattern.AutoScrollMinSize = new System.Drawing.Size(0, 0);
        this.btnStandardAFWellPattern.BackColor = System.Drawing.Color.Transparent;
        this.btnStandardAFWellPattern.BorderColorDown = System.Drawing.Color.White;
        this.btnStandardAFWellPattern.BorderColorUp = System.Drawing.Color.White;
        this.btnStandardAFWellPattern.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Black;
        this.btnStandardAFWellPattern.ButtonColorDown = System.Drawing.Color.Black;
        this.btnStandardAFWellPattern.ButtonColorUp = System.Drawing.Color.Black;
        this.btnStandardAFWellPattern.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
        this.btnStandardAFWellPattern.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
        this.btnStandardAFWellPattern.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
        this.btnStandardAFWellPattern.ButtonImageOff = global::RenvaVel.Properties.Resources.AFType13_1;
        this.btnStandardAFWellPattern.ButtonImageOn = global::RenvaVel.Properties.Resources.AFType13_1;
        this.btnStandardAFWellPattern.ButtonOn = false;
        this.btnStandardAFWellPattern.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED;
        this.btnStandardAFWellPattern.ButtonToggleMode = true;
        this.btnStandardAFWellPattern.DrawIndividualCorners = false;
        this.btnStandardAFWellPattern.EnableImage = true;
        this.btnStandardAFWellPattern.EnableShadow = true;
        this.btnStandardAFWellPattern.EnableText = false;
        this.btnStandardAFWellPattern.ImageCentered = true;
        this.btnStandardAFWellPattern.ImageOffsetX = -1;
        this.btnStandardAFWellPattern.Location = new System.Drawing.Point(112, 56);
        this.btnStandardAFWellPattern.Name = "btnStandardAFWellPattern";
        this.btnStandardAFWellPattern.SetParent = this.tabPattern;
        this.btnStandardAFWellPattern.ShadowColor = System.Drawing.Color.Black;
        this.btnStandardAFWellPattern.ShadowThickness = 3;
        this.btnStandardAFWellPattern.Size = new System.Drawing.Size(52, 52);
        this.btnStandardAFWellPattern.TabIndex = 18;
        this.btnStandardAFWellPattern.TextColorDown = System.Drawing.Color.White;
        this.btnStandardAFWellPattern.TextColorUp = System.Drawing.Color.White;
        this.btnStandardAFWellPattern.TextDown = "Button On";
        this.btnStandardAFWellPattern.TextFont = new System.Drawing.Font("Arial", 10F);
        this.btnStandardAFWellPattern.TextOffsetX = 0;
        this.btnStandardAFWellPattern.TextUp = "Button Off";
        this.toolTip.SetToolTip(this.btnStandardAFWellPattern, "Only one point in the middle of each scan matrix (well) will used to generate the" +
                " focus map. All scan fields in the scan matrix will get the same z value");
        this.btnStandardAFWellPattern.TransparentColor = System.Drawing.Color.Magenta;
        this.btnStandardAFWellPattern.Click += new System.EventHandler(this.OnFocusMapPattern);
        // 
        // btnStandardAFScanFieldPattern
        // 
        this.btnStandardAFScanFieldPattern.AutoScrollMargin = new System.Drawing.Size(0, 0);
        this.btnStandardAFScanFieldPattern.AutoScrollMinSize = new System.Drawing.Size(0, 0);
        this.btnStandardAFScanFieldPattern.BackColor = System.Drawing.Color.Transparent;
        this.btnStandardAFScanFieldPattern.BorderColorDown = System.Drawing.Color.White;
        this.btnStandardAFScanFieldPattern.BorderColorUp = System.Drawing.Color.White;
        this.btnStandardAFScanFieldPattern.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Black;
        this.btnStandardAFScanFieldPattern.ButtonColorDown = System.Drawing.Color.Black;
        this.btnStandardAFScanFieldPattern.ButtonColorUp = System.Drawing.Color.Black;
        this.btnStandardAFScanFieldPattern.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
        this.btnStandardAFScanFieldPattern.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
        this.btnStandardAFScanFieldPattern.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
        this.btnStandardAFScanFieldPattern.ButtonImageOff = global::RenvaVel.Properties.Resources.AFType11;
        this.btnStandardAFScanFieldPattern.ButtonImageOn = global::RenvaVel.Properties.Resources.AFType11;
        this.btnStandardAFScanFieldPattern.ButtonOn = true;
        this.btnStandardAFScanFieldPattern.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.CORNER_SQUARE_RIGHT;
        this.btnStandardAFScanFieldPattern.ButtonToggleMode = true;
        this.btnStandardAFScanFieldPattern.CornerRadius = 11;
        this.btnStandardAFScanFieldPattern.CornerRadiusLowerLeft = 3;
        this.btnStandardAFScanFieldPattern.CornerRadiusUpperLeft = 3;
        this.btnStandardAFScanFieldPattern.DrawIndividualCorners = true;
        this.btnStandardAFScanFieldPattern.EnableImage = true;
        this.btnStandardAFScanFieldPattern.EnableShadow = true;
        this.btnStandardAFScanFieldPattern.EnableText = false;
        this.btnStandardAFScanFieldPattern.ImageCentered = true;
        this.btnStandardAFScanFieldPattern.ImageOffsetX = -1;
        this.btnStandardAFScanFieldPattern.Location = new System.Drawing.Point(8, 56);
        this.btnStandardAFScanFieldPattern.Name = "btnStandardAFScanFieldPattern";
        this.btnStandardAFScanFieldPattern.SetParent = this.tabPattern;
        this.btnStandardAFScanFieldPattern.ShadowColor = System.Drawing.Color.Black;
        this.btnStandardAFScanFieldPattern.ShadowThickness = 3;
        this.btnStandardAFScanFieldPattern.Size = new System.Drawing.Size(52, 52);
        this.btnStandardAFScanFieldPattern.TabIndex = 13;

          
          
        }
            #endregion InitializeComponentPart4()  
        
        
    }
}
