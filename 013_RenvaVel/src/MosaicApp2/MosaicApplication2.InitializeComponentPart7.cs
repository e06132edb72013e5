/*
 * Sets layout, styling, tooltips and click handlers for status labels, scan buttons, z-plane
 * buttons and nested tab pages.
 */
using System;
using System.Windows.Forms;
using EvvaTra.Button;

namespace RenvaVel.MosaicApp2
{
    public partial class MosaicApplication2 : UserControl
    {
        /// <summary>
        /// Start, Pause and Stop share OnStartStopPause, and the four z-plane buttons share
        /// OnManualZAdjustment, so those handlers must tell senders apart.
        /// </summary>
        private void InitializeComponentPart7()
        {
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label24.Location = new System.Drawing.Point(5, 133);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(40, 13);
            this.label24.TabIndex = 43;
            this.label24.Text = "Stage";
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label26.Location = new System.Drawing.Point(33, 86);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(138, 17);
            this.label26.TabIndex = 42;
            this.label26.Text = "Current Job :";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label27.Location = new System.Drawing.Point(33, 63);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(138, 17);
            this.label27.TabIndex = 41;
            this.label27.Text = "Current Well (u. v) :";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label34.BackColor = System.Drawing.Color.Transparent;
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label34.Location = new System.Drawing.Point(33, 40);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(138, 17);
            this.label34.TabIndex = 40;
            this.label34.Text = "Current Field (x. y) :";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label35.AutoSize = true;
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label35.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label35.Location = new System.Drawing.Point(5, 6);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(49, 13);
            this.label35.TabIndex = 38;
            this.label35.Text = "Monitor";
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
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
            this.btnStop.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_RED;
            this.btnStop.ButtonColorDown = System.Drawing.Color.Black;
            this.btnStop.ButtonColorUp = System.Drawing.Color.Black;
            this.btnStop.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnStop.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnStop.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnStop.ButtonImageOff = global::RenvaVel.Properties.Resources.Stop2;
            this.btnStop.ButtonImageOn = global::RenvaVel.Properties.Resources.StopActive;
            this.btnStop.ButtonOn = false;
            this.btnStop.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RIGHT_ROUNDED;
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
            this.btnPause.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_RED;
            this.btnPause.ButtonColorDown = System.Drawing.Color.Black;
            this.btnPause.ButtonColorUp = System.Drawing.Color.Black;
            this.btnPause.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnPause.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnPause.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnPause.ButtonImageOff = global::RenvaVel.Properties.Resources.Pause21;
            this.btnPause.ButtonImageOn = global::RenvaVel.Properties.Resources.PauseActive;
            this.btnPause.ButtonOn = false;
            this.btnPause.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED;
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
            this.btnStart.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_RED;
            this.btnStart.ButtonColorDown = System.Drawing.Color.Black;
            this.btnStart.ButtonColorUp = System.Drawing.Color.Black;
            this.btnStart.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnStart.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnStart.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnStart.ButtonImageOff = global::RenvaVel.Properties.Resources.Play21;
            this.btnStart.ButtonImageOn = global::RenvaVel.Properties.Resources.PlayActive;
            this.btnStart.ButtonOn = false;
            this.btnStart.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.LEFT_ROUNDED;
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
            this.label47.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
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
            this.btnCreateFocusMap.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_RED;
            this.btnCreateFocusMap.ButtonColorDown = System.Drawing.Color.Black;
            this.btnCreateFocusMap.ButtonColorUp = System.Drawing.Color.Black;
            this.btnCreateFocusMap.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCreateFocusMap.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnCreateFocusMap.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnCreateFocusMap.ButtonImageOff = global::RenvaVel.Properties.Resources.AutoFocusMapOff;
            this.btnCreateFocusMap.ButtonImageOn = global::RenvaVel.Properties.Resources.AutoFocusMapOn;
            this.btnCreateFocusMap.ButtonOn = false;
            this.btnCreateFocusMap.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ALLROUNDED;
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
            this.btnCreateFocusMap.TextColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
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
            this.btnMoveToFocusPlane.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_RED;
            this.btnMoveToFocusPlane.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMoveToFocusPlane.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMoveToFocusPlane.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToFocusPlane.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnMoveToFocusPlane.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnMoveToFocusPlane.ButtonImageOff = null;
            this.btnMoveToFocusPlane.ButtonImageOn = null;
            this.btnMoveToFocusPlane.ButtonOn = false;
            this.btnMoveToFocusPlane.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RIGHT_ROUNDED;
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
            this.btnMoveToFocusPlane.SetParent = this.tabPage13;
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
            // tabPage13
            // 
            this.tabPage13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.tabPage13.Controls.Add(this.numAFOffset);
            this.tabPage13.Controls.Add(this.btnMoveToFocusPlane);
            this.tabPage13.Controls.Add(this.label9);
            this.tabPage13.Controls.Add(this.btnMoveToImagePlane);
            this.tabPage13.Controls.Add(this.btnSetImagePlane);
            this.tabPage13.Controls.Add(this.btnSetFocusPlane);
            this.tabPage13.ForeColor = System.Drawing.Color.Black;
            this.tabPage13.Location = new System.Drawing.Point(4, 26);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage13.Size = new System.Drawing.Size(264, 134);
            this.tabPage13.TabIndex = 1;
            this.tabPage13.Text = "dz Offset";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(55, 112);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(78, 13);
            this.label9.TabIndex = 69;
            this.label9.Text = "dz Offset (µm) :";
            // 
            // btnMoveToImagePlane
            // 
            this.btnMoveToImagePlane.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnMoveToImagePlane.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnMoveToImagePlane.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveToImagePlane.BorderColorDown = System.Drawing.Color.White;
            this.btnMoveToImagePlane.BorderColorUp = System.Drawing.Color.White;
            this.btnMoveToImagePlane.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_RED;
            this.btnMoveToImagePlane.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMoveToImagePlane.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMoveToImagePlane.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToImagePlane.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnMoveToImagePlane.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnMoveToImagePlane.ButtonImageOff = null;
            this.btnMoveToImagePlane.ButtonImageOn = null;
            this.btnMoveToImagePlane.ButtonOn = false;
            this.btnMoveToImagePlane.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RIGHT_ROUNDED;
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
            this.btnMoveToImagePlane.SetParent = this.tabPage13;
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
            this.btnSetImagePlane.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_RED;
            this.btnSetImagePlane.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetImagePlane.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetImagePlane.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetImagePlane.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetImagePlane.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetImagePlane.ButtonImageOff = null;
            this.btnSetImagePlane.ButtonImageOn = null;
            this.btnSetImagePlane.ButtonOn = false;
            this.btnSetImagePlane.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ALLROUNDED;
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
            this.btnSetImagePlane.SetParent = this.tabPage13;
            this.btnSetImagePlane.ShadowColor = System.Drawing.Color.Black;
            this.btnSetImagePlane.ShadowThickness = 3;
            this.btnSetImagePlane.Size = new System.Drawing.Size(117, 28);
            this.btnSetImagePlane.TabIndex = 17;
            this.btnSetImagePlane.TabStop = false;
            this.btnSetImagePlane.TextColorDown = System.Drawing.Color.White;
            this.btnSetImagePlane.TextColorUp = System.Drawing.Color.White;
            this.btnSetImagePlane.TextDown = "Set Image Plane";
            this.btnSetImagePlane.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetImagePlane.TextOffsetX = 1;
            this.btnSetImagePlane.TextUp = "Set Image Plane";
            this.toolTip.SetToolTip(this.btnSetImagePlane, "The image plane is the z position where to acquire the images for the experiment. " +
        "It is dz away of the focus plane!");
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
            this.btnSetFocusPlane.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_RED;
            this.btnSetFocusPlane.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetFocusPlane.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetFocusPlane.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetFocusPlane.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetFocusPlane.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetFocusPlane.ButtonImageOff = null;
            this.btnSetFocusPlane.ButtonImageOn = null;
            this.btnSetFocusPlane.ButtonOn = false;
            this.btnSetFocusPlane.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ALLROUNDED;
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
            this.btnSetFocusPlane.SetParent = this.tabPage13;
            this.btnSetFocusPlane.ShadowColor = System.Drawing.Color.Black;
            this.btnSetFocusPlane.ShadowThickness = 3;
            this.btnSetFocusPlane.Size = new System.Drawing.Size(117, 28);
            this.btnSetFocusPlane.TabIndex = 17;
            this.btnSetFocusPlane.TabStop = false;
            this.btnSetFocusPlane.TextColorDown = System.Drawing.Color.White;
            this.btnSetFocusPlane.TextColorUp = System.Drawing.Color.White;
            this.btnSetFocusPlane.TextDown = "Set Fokus Plane";
            this.btnSetFocusPlane.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetFocusPlane.TextOffsetX = 1;
            this.btnSetFocusPlane.TextUp = "Set Focus Plane";
            this.toolTip.SetToolTip(this.btnSetFocusPlane, "The focus plane is the z position where to acquire the focus images to calculate " +
        "the focus map");
            this.btnSetFocusPlane.TransparentColor = System.Drawing.Color.Magenta;
            this.btnSetFocusPlane.Click += new System.EventHandler(this.OnManualZAdjustment);
            // 
            // tabAF
            // 
            this.tabAF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.tabAF.Controls.Add(this.tabsControl6);
            this.tabAF.ForeColor = System.Drawing.Color.Black;
            this.tabAF.Location = new System.Drawing.Point(4, 26);
            this.tabAF.Name = "tabAF";
            this.tabAF.Padding = new System.Windows.Forms.Padding(3);
            this.tabAF.Size = new System.Drawing.Size(274, 168);
            this.tabAF.TabIndex = 1;
            this.tabAF.Text = "AF";
            // 
            // tabsControl6
            // 
            this.tabsControl6.ColorTabsLine = System.Drawing.Color.Gray;
            this.tabsControl6.ColorTabText = System.Drawing.Color.Black;
            this.tabsControl6.ColorTabTextSelected = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.tabsControl6.Controls.Add(this.tabPage11);
            this.tabsControl6.Controls.Add(this.tabPage12);
            this.tabsControl6.Controls.Add(this.tabPage13);
            this.tabsControl6.FontTabTextSelected = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.tabsControl6.Location = new System.Drawing.Point(2, 2);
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
            this.tabsControl.ColorTabTextSelected = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.tabsControl.Controls.Add(this.tabPage1);
            this.tabsControl.Controls.Add(this.tabPage2);
            this.tabsControl.Controls.Add(this.tabPage3);
            this.tabsControl.FontTabTextSelected = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.tabsControl.Location = new System.Drawing.Point(31, 20);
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
            this.roundPanel10.Controls.Add(this.label30);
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
            this.roundPanel10.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel10.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel10.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel10.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel10.ShadowThickness = 3;
            this.roundPanel10.Size = new System.Drawing.Size(245, 206);
            this.roundPanel10.TabIndex = 58;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.Gray;
            this.label30.Location = new System.Drawing.Point(108, 59);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(124, 13);
            this.label30.TabIndex = 71;
            this.label30.Text = "Automatically calculated!";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.BackColor = System.Drawing.Color.Transparent;
            this.label65.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label65.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label65.Location = new System.Drawing.Point(118, 96);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(35, 13);
            this.label65.TabIndex = 69;
            this.label65.Text = "Width";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.BackColor = System.Drawing.Color.Transparent;
            this.label68.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label68.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label68.Location = new System.Drawing.Point(176, 96);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(38, 13);
            this.label68.TabIndex = 70;
            this.label68.Text = "Height";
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
            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label32.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label32.Location = new System.Drawing.Point(20, 113);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(81, 13);
            this.label32.TabIndex = 52;
            this.label32.Text = "Well Size (pixel)";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label31.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label31.Location = new System.Drawing.Point(24, 36);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(77, 13);
            this.label31.TabIndex = 51;
            this.label31.Text = "Count of Fields";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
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
            this.roundPanel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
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
            this.roundPanel7.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.roundPanel7.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel7.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.roundPanel7.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel7.ShadowThickness = 2;
            this.roundPanel7.Size = new System.Drawing.Size(871, 226);
            this.roundPanel7.TabIndex = 7;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.tabPage3.Controls.Add(this.tabsControl1);
            this.tabPage3.Controls.Add(this.scanningTemplatePanel3);
            this.tabPage3.Controls.Add(this.roundPanel13);
            this.tabPage3.Controls.Add(this.experimentPanel2);
            this.tabPage3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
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
            this.tabsControl1.ColorTabTextSelected = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.tabsControl1.Controls.Add(this.tabPattern);
            this.tabsControl1.Controls.Add(this.tabAF);
            this.tabsControl1.Controls.Add(this.tabDrift);
            this.tabsControl1.Controls.Add(this.tabPump);
            this.tabsControl1.FontTabTextSelected = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.tabsControl1.Location = new System.Drawing.Point(19, 585);
            this.tabsControl1.Name = "tabsControl1";
            this.tabsControl1.SelectedIndex = 0;
            this.tabsControl1.ShowSuperFlatButton = true;
            this.tabsControl1.Size = new System.Drawing.Size(282, 198);
            this.tabsControl1.TabBoarderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.tabsControl1.TabButtonVisible = true;
            this.tabsControl1.TabIndex = 24;
            this.tabsControl1.UseIndividualBkColor = true;
        }
    }
}
