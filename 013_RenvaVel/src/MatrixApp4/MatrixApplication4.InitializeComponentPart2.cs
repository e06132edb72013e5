using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

#pragma warning disable RedundantBaseQualifier

namespace RenvaVel.MatrixApp4
{
    public partial class MatrixApplication4 : UserControl
    {
        /// <summary> Sets designer related parameters </summary>
        void InitializeComponentPart2()
        {
            this.btnFlipWellText.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnFlipWellText.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnFlipWellText.ButtonImageOff = global::RenvaVel.Properties.Resources.TextOrientation2;
            this.btnFlipWellText.ButtonImageOn = global::RenvaVel.Properties.Resources.TextOrientation;
            this.btnFlipWellText.ButtonOn = false;
            this.btnFlipWellText.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RIGHT;
            this.btnFlipWellText.ButtonToggleMode = true;
            this.btnFlipWellText.CornerRadius = 11;
            this.btnFlipWellText.CornerRadiusLowerRight = 3;
            this.btnFlipWellText.CornerRadiusUpperRight = 3;
            this.btnFlipWellText.DrawIndividualCorners = true;
            this.btnFlipWellText.EnableImage = true;
            this.btnFlipWellText.EnableShadow = true;
            this.btnFlipWellText.EnableText = false;
            this.btnFlipWellText.ImageCentered = true;
            this.btnFlipWellText.ImageOffsetX = -1;
            this.btnFlipWellText.Location = new System.Drawing.Point(202, 33);
            this.btnFlipWellText.Name = "btnFlipWellText";
            this.btnFlipWellText.SetParent = this.roundPanel5;
            this.btnFlipWellText.ShadowColor = System.Drawing.Color.Black;
            this.btnFlipWellText.ShadowThickness = 3;
            this.btnFlipWellText.Size = new System.Drawing.Size(52, 52);
            this.btnFlipWellText.TabIndex = 16;
            this.btnFlipWellText.TextColorDown = System.Drawing.Color.White;
            this.btnFlipWellText.TextColorUp = System.Drawing.Color.White;
            this.btnFlipWellText.TextDown = "Button On";
            this.btnFlipWellText.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnFlipWellText.TextOffsetX = 0;
            this.btnFlipWellText.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnFlipWellText, "Will toggle the well plate description characters and numbers (X Well Description" +
            " = A,B, C ... or 1, 2 , 3)");
            this.btnFlipWellText.TransparentColor = System.Drawing.Color.Magenta;
            this.btnFlipWellText.Click += new System.EventHandler(this.OnDesignMode);

            this.btnEnableRubberBand.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnEnableRubberBand.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnEnableRubberBand.BackColor = System.Drawing.Color.Transparent;
            this.btnEnableRubberBand.BorderColorDown = System.Drawing.Color.White;
            this.btnEnableRubberBand.BorderColorUp = System.Drawing.Color.White;
            this.btnEnableRubberBand.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRAY;
            this.btnEnableRubberBand.ButtonColorDown = System.Drawing.Color.Black;
            this.btnEnableRubberBand.ButtonColorUp = System.Drawing.Color.Black;
            this.btnEnableRubberBand.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnEnableRubberBand.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnEnableRubberBand.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnEnableRubberBand.ButtonImageOff = global::RenvaVel.Properties.Resources.SelectRange;
            this.btnEnableRubberBand.ButtonImageOn = global::RenvaVel.Properties.Resources.Stage;
            this.btnEnableRubberBand.ButtonOn = false;
            this.btnEnableRubberBand.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.LEFT;
            this.btnEnableRubberBand.ButtonToggleMode = true;
            this.btnEnableRubberBand.CornerRadius = 11;
            this.btnEnableRubberBand.CornerRadiusLowerLeft = 3;
            this.btnEnableRubberBand.CornerRadiusUpperLeft = 3;
            this.btnEnableRubberBand.DrawIndividualCorners = true;
            this.btnEnableRubberBand.EnableImage = true;
            this.btnEnableRubberBand.EnableShadow = true;
            this.btnEnableRubberBand.EnableText = false;
            this.btnEnableRubberBand.ImageCentered = true;
            this.btnEnableRubberBand.ImageOffsetX = -1;
            this.btnEnableRubberBand.Location = new System.Drawing.Point(48, 33);
            this.btnEnableRubberBand.Name = "btnEnableRubberBand";
            this.btnEnableRubberBand.SetParent = this.roundPanel5;
            this.btnEnableRubberBand.ShadowColor = System.Drawing.Color.Black;
            this.btnEnableRubberBand.ShadowThickness = 3;
            this.btnEnableRubberBand.Size = new System.Drawing.Size(52, 52);
            this.btnEnableRubberBand.TabIndex = 13;
            this.btnEnableRubberBand.TextColorDown = System.Drawing.Color.White;
            this.btnEnableRubberBand.TextColorUp = System.Drawing.Color.White;
            this.btnEnableRubberBand.TextDown = "Button On";
            this.btnEnableRubberBand.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnEnableRubberBand.TextOffsetX = 0;
            this.btnEnableRubberBand.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnEnableRubberBand, "Will toggle between the scan field selection mode and the scan field stage mode");
            this.btnEnableRubberBand.TransparentColor = System.Drawing.Color.Magenta;
            this.btnEnableRubberBand.Click += new System.EventHandler(this.OnDesignMode);

            this.btnWellPlate1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnWellPlate1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnWellPlate1.BackColor = System.Drawing.Color.Transparent;
            this.btnWellPlate1.BorderColorDown = System.Drawing.Color.White;
            this.btnWellPlate1.BorderColorUp = System.Drawing.Color.White;
            this.btnWellPlate1.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRAY;
            this.btnWellPlate1.ButtonColorDown = System.Drawing.Color.Black;
            this.btnWellPlate1.ButtonColorUp = System.Drawing.Color.Black;
            this.btnWellPlate1.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnWellPlate1.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnWellPlate1.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnWellPlate1.ButtonImageOff = global::RenvaVel.Properties.Resources.Wellplate1;
            this.btnWellPlate1.ButtonImageOn = global::RenvaVel.Properties.Resources.Wellplate1;
            this.btnWellPlate1.ButtonOn = false;
            this.btnWellPlate1.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RIGHT;
            this.btnWellPlate1.ButtonToggleMode = true;
            this.btnWellPlate1.CornerRadius = 11;
            this.btnWellPlate1.CornerRadiusLowerRight = 3;
            this.btnWellPlate1.CornerRadiusUpperRight = 3;
            this.btnWellPlate1.DrawIndividualCorners = true;
            this.btnWellPlate1.EnableImage = true;
            this.btnWellPlate1.EnableShadow = true;
            this.btnWellPlate1.EnableText = false;
            this.btnWellPlate1.ImageCentered = true;
            this.btnWellPlate1.ImageOffsetX = -1;
            this.btnWellPlate1.Location = new System.Drawing.Point(193, 33);
            this.btnWellPlate1.Name = "btnWellPlate1";
            this.btnWellPlate1.SetParent = this.templateSelectPanel;
            this.btnWellPlate1.ShadowColor = System.Drawing.Color.Black;
            this.btnWellPlate1.ShadowThickness = 3;
            this.btnWellPlate1.Size = new System.Drawing.Size(52, 52);
            this.btnWellPlate1.TabIndex = 16;
            this.btnWellPlate1.TextColorDown = System.Drawing.Color.White;
            this.btnWellPlate1.TextColorUp = System.Drawing.Color.White;
            this.btnWellPlate1.TextDown = "Button On";
            this.btnWellPlate1.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnWellPlate1.TextOffsetX = 0;
            this.btnWellPlate1.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnWellPlate1, "A pre-defined scanning template for (Alrinor released(!)) wellplates with 1 well.");
            this.btnWellPlate1.TransparentColor = System.Drawing.Color.Magenta;
            this.btnWellPlate1.Click += new System.EventHandler(this.OnWellPlateSelect);

            this.templateSelectPanel.BackColor = System.Drawing.Color.Gray;
            this.templateSelectPanel.BorderColor = System.Drawing.Color.Black;
            this.templateSelectPanel.Controls.Add(this.btnWellPlate1);
            this.templateSelectPanel.Controls.Add(this.label29);
            this.templateSelectPanel.Controls.Add(this.btnWellPlate96);
            this.templateSelectPanel.Controls.Add(this.btnWellPlate384);
            this.templateSelectPanel.Controls.Add(this.btnWellPlate24);
            this.templateSelectPanel.Controls.Add(this.label2);
            this.templateSelectPanel.Controls.Add(this.btnLabTEK2);
            this.templateSelectPanel.Controls.Add(this.btnLabTEK4);
            this.templateSelectPanel.Controls.Add(this.btnLabTEK1);
            this.templateSelectPanel.Controls.Add(this.btnLabTEK8);
            this.templateSelectPanel.Controls.Add(this.label1);
            this.templateSelectPanel.CornerRadius = 5;
            this.templateSelectPanel.CornerRadiusLowerLeft = 11;
            this.templateSelectPanel.CornerRadiusLowerRight = 11;
            this.templateSelectPanel.CornerRadiusUpperLeft = 11;
            this.templateSelectPanel.CornerRadiusUpperRight = 11;
            this.templateSelectPanel.DrawIndividualCorners = false;
            this.templateSelectPanel.EnableShadow = true;
            this.templateSelectPanel.Location = new System.Drawing.Point(11, 9);
            this.templateSelectPanel.Name = "templateSelectPanel";
            this.templateSelectPanel.PanelColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.templateSelectPanel.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.templateSelectPanel.PanelGradientColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.templateSelectPanel.ShadowColor = System.Drawing.Color.Black;
            this.templateSelectPanel.ShadowThickness = 3;
            this.templateSelectPanel.Size = new System.Drawing.Size(291, 206);
            this.templateSelectPanel.TabIndex = 57;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label29.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label29.Location = new System.Drawing.Point(9, 8);
            this.label29.Name = "label29";
            this.label29.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label29.Size = new System.Drawing.Size(113, 13);
            this.label29.TabIndex = 47;
            this.label29.Text = "Pre-defined Templates";
            // 
            // btnWellPlate96
            // 
            this.btnWellPlate96.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnWellPlate96.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnWellPlate96.BackColor = System.Drawing.Color.Transparent;
            this.btnWellPlate96.BorderColorDown = System.Drawing.Color.White;
            this.btnWellPlate96.BorderColorUp = System.Drawing.Color.White;
            this.btnWellPlate96.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRAY;
            this.btnWellPlate96.ButtonColorDown = System.Drawing.Color.Black;
            this.btnWellPlate96.ButtonColorUp = System.Drawing.Color.Black;
            this.btnWellPlate96.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnWellPlate96.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnWellPlate96.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnWellPlate96.ButtonImageOff = global::RenvaVel.Properties.Resources.Wellplate96;
            this.btnWellPlate96.ButtonImageOn = global::RenvaVel.Properties.Resources.Wellplate96;
            this.btnWellPlate96.ButtonOn = false;
            this.btnWellPlate96.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SQUARE;
            this.btnWellPlate96.ButtonToggleMode = true;
            this.btnWellPlate96.DrawIndividualCorners = false;
            this.btnWellPlate96.EnableImage = true;
            this.btnWellPlate96.EnableShadow = true;
            this.btnWellPlate96.EnableText = false;
            this.btnWellPlate96.ImageCentered = true;
            this.btnWellPlate96.ImageOffsetX = -1;
            this.btnWellPlate96.Location = new System.Drawing.Point(91, 33);
            this.btnWellPlate96.Name = "btnWellPlate96";
            this.btnWellPlate96.SetParent = this.templateSelectPanel;
            this.btnWellPlate96.ShadowColor = System.Drawing.Color.Black;
            this.btnWellPlate96.ShadowThickness = 3;
            this.btnWellPlate96.Size = new System.Drawing.Size(52, 52);
            this.btnWellPlate96.TabIndex = 18;
            this.btnWellPlate96.TextColorDown = System.Drawing.Color.White;
            this.btnWellPlate96.TextColorUp = System.Drawing.Color.White;
            this.btnWellPlate96.TextDown = "Button On";
            this.btnWellPlate96.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnWellPlate96.TextOffsetX = 0;
            this.btnWellPlate96.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnWellPlate96, "A pre-defined scanning template for (Alrinor released(!)) wellplates with 96 wells.");
            this.btnWellPlate96.TransparentColor = System.Drawing.Color.Magenta;
            this.btnWellPlate96.Click += new System.EventHandler(this.OnWellPlateSelect);
            // 
            // btnWellPlate384
            // 
            this.btnWellPlate384.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnWellPlate384.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnWellPlate384.BackColor = System.Drawing.Color.Transparent;
            this.btnWellPlate384.BorderColorDown = System.Drawing.Color.White;
            this.btnWellPlate384.BorderColorUp = System.Drawing.Color.White;
            this.btnWellPlate384.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRAY;
            this.btnWellPlate384.ButtonColorDown = System.Drawing.Color.Black;
            this.btnWellPlate384.ButtonColorUp = System.Drawing.Color.Black;
            this.btnWellPlate384.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnWellPlate384.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnWellPlate384.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnWellPlate384.ButtonImageOff = global::RenvaVel.Properties.Resources.Wellplate384;
            this.btnWellPlate384.ButtonImageOn = global::RenvaVel.Properties.Resources.Wellplate384;
            this.btnWellPlate384.ButtonOn = false;
            this.btnWellPlate384.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SQUARE;
            this.btnWellPlate384.ButtonToggleMode = true;
            this.btnWellPlate384.DrawIndividualCorners = false;
            this.btnWellPlate384.EnableImage = true;
            this.btnWellPlate384.EnableShadow = true;
            this.btnWellPlate384.EnableText = false;
            this.btnWellPlate384.ImageCentered = true;
            this.btnWellPlate384.ImageOffsetX = -1;
            this.btnWellPlate384.Location = new System.Drawing.Point(40, 33);
            this.btnWellPlate384.Name = "btnWellPlate384";
            this.btnWellPlate384.SetParent = this.templateSelectPanel;
            this.btnWellPlate384.ShadowColor = System.Drawing.Color.Black;
            this.btnWellPlate384.ShadowThickness = 3;
            this.btnWellPlate384.Size = new System.Drawing.Size(52, 52);
            this.btnWellPlate384.TabIndex = 12;
            this.btnWellPlate384.TextColorDown = System.Drawing.Color.White;
            this.btnWellPlate384.TextColorUp = System.Drawing.Color.White;
            this.btnWellPlate384.TextDown = "Button On";
            this.btnWellPlate384.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnWellPlate384.TextOffsetX = 0;
            this.btnWellPlate384.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnWellPlate384, "A pre-defined scanning template for (Alrinor released(!)) wellplates with 384 wells" +
            ".");
            this.btnWellPlate384.TransparentColor = System.Drawing.Color.Magenta;
            this.btnWellPlate384.Click += new System.EventHandler(this.OnWellPlateSelect);
            // 
            // btnWellPlate24
            // 
            this.btnWellPlate24.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnWellPlate24.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnWellPlate24.BackColor = System.Drawing.Color.Transparent;
            this.btnWellPlate24.BorderColorDown = System.Drawing.Color.White;
            this.btnWellPlate24.BorderColorUp = System.Drawing.Color.White;
            this.btnWellPlate24.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRAY;
            this.btnWellPlate24.ButtonColorDown = System.Drawing.Color.Black;
            this.btnWellPlate24.ButtonColorUp = System.Drawing.Color.Black;
            this.btnWellPlate24.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnWellPlate24.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnWellPlate24.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnWellPlate24.ButtonImageOff = global::RenvaVel.Properties.Resources.Wellplate24;
            this.btnWellPlate24.ButtonImageOn = global::RenvaVel.Properties.Resources.Wellplate24;
            this.btnWellPlate24.ButtonOn = false;
            this.btnWellPlate24.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RIGHT;
            this.btnWellPlate24.ButtonToggleMode = true;
            this.btnWellPlate24.CornerRadius = 11;
            this.btnWellPlate24.CornerRadiusLowerRight = 3;
            this.btnWellPlate24.CornerRadiusUpperRight = 3;
            this.btnWellPlate24.DrawIndividualCorners = true;
            this.btnWellPlate24.EnableImage = true;
            this.btnWellPlate24.EnableShadow = true;
            this.btnWellPlate24.EnableText = false;
            this.btnWellPlate24.ImageCentered = true;
            this.btnWellPlate24.ImageOffsetX = -1;
            this.btnWellPlate24.Location = new System.Drawing.Point(142, 33);
            this.btnWellPlate24.Name = "btnWellPlate24";
            this.btnWellPlate24.SetParent = this.templateSelectPanel;
            this.btnWellPlate24.ShadowColor = System.Drawing.Color.Black;
            this.btnWellPlate24.ShadowThickness = 3;
            this.btnWellPlate24.Size = new System.Drawing.Size(52, 52);
            this.btnWellPlate24.TabIndex = 16;
            this.btnWellPlate24.TextColorDown = System.Drawing.Color.White;
            this.btnWellPlate24.TextColorUp = System.Drawing.Color.White;
            this.btnWellPlate24.TextDown = "Button On";
            this.btnWellPlate24.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnWellPlate24.TextOffsetX = 0;
            this.btnWellPlate24.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnWellPlate24, "A pre-defined scanning template for (Alrinor released(!)) wellplates with 24 wells.");
            this.btnWellPlate24.TransparentColor = System.Drawing.Color.Magenta;
            this.btnWellPlate24.Click += new System.EventHandler(this.OnWellPlateSelect);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label2.Location = new System.Drawing.Point(72, 124);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(146, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "------- LabTEK Templates -------";
            // 
            // btnLabTEK2
            // 
            this.btnLabTEK2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLabTEK2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLabTEK2.BackColor = System.Drawing.Color.Transparent;
            this.btnLabTEK2.BorderColorDown = System.Drawing.Color.White;
            this.btnLabTEK2.BorderColorUp = System.Drawing.Color.White;
            this.btnLabTEK2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRAY;
            this.btnLabTEK2.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLabTEK2.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLabTEK2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLabTEK2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnLabTEK2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnLabTEK2.ButtonImageOff = global::RenvaVel.Properties.Resources.LabTEK2;
            this.btnLabTEK2.ButtonImageOn = global::RenvaVel.Properties.Resources.LabTEK2;
            this.btnLabTEK2.ButtonOn = false;
            this.btnLabTEK2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SQUARE;
            this.btnLabTEK2.ButtonToggleMode = true;
            this.btnLabTEK2.DrawIndividualCorners = false;
            this.btnLabTEK2.EnableImage = true;
            this.btnLabTEK2.EnableShadow = true;
            this.btnLabTEK2.EnableText = false;
            this.btnLabTEK2.ImageCentered = true;
            this.btnLabTEK2.ImageOffsetX = -1;
            this.btnLabTEK2.Location = new System.Drawing.Point(142, 141);
            this.btnLabTEK2.Name = "btnLabTEK2";
            this.btnLabTEK2.SetParent = this.templateSelectPanel;
            this.btnLabTEK2.ShadowColor = System.Drawing.Color.Black;
            this.btnLabTEK2.ShadowThickness = 3;
            this.btnLabTEK2.Size = new System.Drawing.Size(52, 52);
            this.btnLabTEK2.TabIndex = 17;
            this.btnLabTEK2.TextColorDown = System.Drawing.Color.White;
            this.btnLabTEK2.TextColorUp = System.Drawing.Color.White;
            this.btnLabTEK2.TextDown = "Button On";
            this.btnLabTEK2.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLabTEK2.TextOffsetX = 0;
            this.btnLabTEK2.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnLabTEK2, "A pre-defined scanning template for LabTEK slides with 2 chambers.");
            this.btnLabTEK2.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLabTEK2.Click += new System.EventHandler(this.OnWellPlateSelect);
            // 
            // btnLabTEK4
            // 
            this.btnLabTEK4.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLabTEK4.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLabTEK4.BackColor = System.Drawing.Color.Transparent;
            this.btnLabTEK4.BorderColorDown = System.Drawing.Color.White;
            this.btnLabTEK4.BorderColorUp = System.Drawing.Color.White;
            this.btnLabTEK4.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRAY;
            this.btnLabTEK4.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLabTEK4.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLabTEK4.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLabTEK4.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnLabTEK4.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnLabTEK4.ButtonImageOff = global::RenvaVel.Properties.Resources.LabTEK4;
            this.btnLabTEK4.ButtonImageOn = global::RenvaVel.Properties.Resources.LabTEK4;
            this.btnLabTEK4.ButtonOn = false;
            this.btnLabTEK4.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SQUARE;
            this.btnLabTEK4.ButtonToggleMode = true;
            this.btnLabTEK4.DrawIndividualCorners = false;
            this.btnLabTEK4.EnableImage = true;
            this.btnLabTEK4.EnableShadow = true;
            this.btnLabTEK4.EnableText = false;
            this.btnLabTEK4.ImageCentered = true;
            this.btnLabTEK4.ImageOffsetX = -1;
            this.btnLabTEK4.Location = new System.Drawing.Point(91, 141);
            this.btnLabTEK4.Name = "btnLabTEK4";
            this.btnLabTEK4.SetParent = this.templateSelectPanel;
            this.btnLabTEK4.ShadowColor = System.Drawing.Color.Black;
            this.btnLabTEK4.ShadowThickness = 3;
            this.btnLabTEK4.Size = new System.Drawing.Size(52, 52);
            this.btnLabTEK4.TabIndex = 11;
            this.btnLabTEK4.TextColorDown = System.Drawing.Color.White;
            this.btnLabTEK4.TextColorUp = System.Drawing.Color.White;
            this.btnLabTEK4.TextDown = "Button On";
            this.btnLabTEK4.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLabTEK4.TextOffsetX = 0;
            this.btnLabTEK4.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnLabTEK4, "A pre-defined scanning template for LabTEK slides with 4 chambers.");
            this.btnLabTEK4.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLabTEK4.Click += new System.EventHandler(this.OnWellPlateSelect);
            // 
            // btnLabTEK1
            // 
            this.btnLabTEK1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLabTEK1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLabTEK1.BackColor = System.Drawing.Color.Transparent;
            this.btnLabTEK1.BorderColorDown = System.Drawing.Color.White;
            this.btnLabTEK1.BorderColorUp = System.Drawing.Color.White;
            this.btnLabTEK1.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRAY;
            this.btnLabTEK1.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLabTEK1.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLabTEK1.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLabTEK1.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnLabTEK1.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnLabTEK1.ButtonImageOff = global::RenvaVel.Properties.Resources.LabTEK1;
            this.btnLabTEK1.ButtonImageOn = global::RenvaVel.Properties.Resources.LabTEK1;
            this.btnLabTEK1.ButtonOn = false;
            this.btnLabTEK1.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RIGHT;
            this.btnLabTEK1.ButtonToggleMode = true;
            this.btnLabTEK1.CornerRadius = 11;
            this.btnLabTEK1.CornerRadiusLowerRight = 3;
            this.btnLabTEK1.CornerRadiusUpperRight = 3;
            this.btnLabTEK1.DrawIndividualCorners = true;
            this.btnLabTEK1.EnableImage = true;
            this.btnLabTEK1.EnableShadow = true;
            this.btnLabTEK1.EnableText = false;
            this.btnLabTEK1.ImageCentered = true;
            this.btnLabTEK1.ImageOffsetX = -1;
            this.btnLabTEK1.Location = new System.Drawing.Point(193, 141);
            this.btnLabTEK1.Name = "btnLabTEK1";
            this.btnLabTEK1.SetParent = this.templateSelectPanel;
            this.btnLabTEK1.ShadowColor = System.Drawing.Color.Black;
            this.btnLabTEK1.ShadowThickness = 3;
            this.btnLabTEK1.Size = new System.Drawing.Size(52, 52);
            this.btnLabTEK1.TabIndex = 15;
            this.btnLabTEK1.TextColorDown = System.Drawing.Color.White;
            this.btnLabTEK1.TextColorUp = System.Drawing.Color.White;
            this.btnLabTEK1.TextDown = "Button On";
            this.btnLabTEK1.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLabTEK1.TextOffsetX = 0;
            this.btnLabTEK1.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnLabTEK1, "A pre-defined scanning template for LabTEK slides with 1 chamber");
            this.btnLabTEK1.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLabTEK1.Click += new System.EventHandler(this.OnWellPlateSelect);
            // 
            // btnLabTEK8
            // 
            this.btnLabTEK8.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLabTEK8.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLabTEK8.BackColor = System.Drawing.Color.Transparent;
            this.btnLabTEK8.BorderColorDown = System.Drawing.Color.White;
            this.btnLabTEK8.BorderColorUp = System.Drawing.Color.White;
            this.btnLabTEK8.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRAY;
            this.btnLabTEK8.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLabTEK8.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLabTEK8.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLabTEK8.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnLabTEK8.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnLabTEK8.ButtonImageOff = global::RenvaVel.Properties.Resources.LabTEK8;
            this.btnLabTEK8.ButtonImageOn = global::RenvaVel.Properties.Resources.LabTEK8;
            this.btnLabTEK8.ButtonOn = false;
            this.btnLabTEK8.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.LEFT;
            this.btnLabTEK8.ButtonToggleMode = true;
            this.btnLabTEK8.CornerRadius = 11;
            this.btnLabTEK8.CornerRadiusLowerLeft = 3;
            this.btnLabTEK8.CornerRadiusUpperLeft = 3;
            this.btnLabTEK8.DrawIndividualCorners = true;
            this.btnLabTEK8.EnableImage = true;
            this.btnLabTEK8.EnableShadow = true;
            this.btnLabTEK8.EnableText = false;
            this.btnLabTEK8.ImageCentered = true;
            this.btnLabTEK8.ImageOffsetX = -1;
            this.btnLabTEK8.Location = new System.Drawing.Point(40, 141);
            this.btnLabTEK8.Name = "btnLabTEK8";
            this.btnLabTEK8.SetParent = this.templateSelectPanel;
            this.btnLabTEK8.ShadowColor = System.Drawing.Color.Black;
            this.btnLabTEK8.ShadowThickness = 3;
            this.btnLabTEK8.Size = new System.Drawing.Size(52, 52);
            this.btnLabTEK8.TabIndex = 14;
            this.btnLabTEK8.TextColorDown = System.Drawing.Color.White;
            this.btnLabTEK8.TextColorUp = System.Drawing.Color.White;
            this.btnLabTEK8.TextDown = "Button On";
            this.btnLabTEK8.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLabTEK8.TextOffsetX = 0;
            this.btnLabTEK8.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnLabTEK8, "A pre-defined scanning template for LabTEK slides with 8 chambers.");
            this.btnLabTEK8.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLabTEK8.Click += new System.EventHandler(this.OnWellPlateSelect);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label1.Location = new System.Drawing.Point(63, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(156, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "------- Wellplates Templates -------";

            this.btnLive.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLive.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLive.BackColor = System.Drawing.Color.Transparent;
            this.btnLive.BorderColorDown = System.Drawing.Color.White;
            this.btnLive.BorderColorUp = System.Drawing.Color.White;
            this.btnLive.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRAY;
            this.btnLive.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLive.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLive.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLive.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnLive.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnLive.ButtonImageOff = global::RenvaVel.Properties.Resources.StepCenterX;
            this.btnLive.ButtonImageOn = global::RenvaVel.Properties.Resources.StepCenterX5;
            this.btnLive.ButtonOn = false;
            this.btnLive.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.TOP;
            this.btnLive.ButtonToggleMode = true;
            this.btnLive.CornerRadius = 3;
            this.btnLive.CornerRadiusLowerLeft = 11;
            this.btnLive.CornerRadiusLowerRight = 11;
            this.btnLive.CornerRadiusUpperLeft = 11;
            this.btnLive.CornerRadiusUpperRight = 11;
            this.btnLive.DrawIndividualCorners = false;
            this.btnLive.EnableImage = true;
            this.btnLive.EnableShadow = true;
            this.btnLive.EnableText = false;
            this.btnLive.ImageCentered = true;
            this.btnLive.ImageOffsetX = -1;
            this.btnLive.Location = new System.Drawing.Point(92, 732);
            this.btnLive.Name = "btnLive";
            this.btnLive.SetParent = this.experimentPanel1;
            this.btnLive.ShadowColor = System.Drawing.Color.Black;
            this.btnLive.ShadowThickness = 3;
            this.btnLive.Size = new System.Drawing.Size(128, 32);
            this.btnLive.TabIndex = 16;
            this.btnLive.TextColorDown = System.Drawing.Color.White;
            this.btnLive.TextColorUp = System.Drawing.Color.White;
            this.btnLive.TextDown = "Button On";
            this.btnLive.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLive.TextOffsetX = 0;
            this.btnLive.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnLive, "Start the Live Scan Mode");
            this.btnLive.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLive.Click += new System.EventHandler(this.OnBtnLive);

            this.experimentPanel1.BackColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.experimentPanel1.BorderColor = System.Drawing.Color.Black;
            this.experimentPanel1.Controls.Add(this.btnLive);
            this.experimentPanel1.Controls.Add(this.countOfLoopsPanel);
            this.experimentPanel1.Controls.Add(this.roundPanel4);
            this.experimentPanel1.Controls.Add(this.label14);
            this.experimentPanel1.CornerRadius = 11;
            this.experimentPanel1.CornerRadiusLowerLeft = 11;
            this.experimentPanel1.CornerRadiusLowerRight = 11;
            this.experimentPanel1.CornerRadiusUpperLeft = 11;
            this.experimentPanel1.CornerRadiusUpperRight = 11;
            this.experimentPanel1.DrawIndividualCorners = false;
            this.experimentPanel1.EnableShadow = true;
            this.experimentPanel1.Location = new System.Drawing.Point(886, 5);
            this.experimentPanel1.Name = "experimentPanel1";
            this.experimentPanel1.PanelColor = System.Drawing.Color.FromArgb(127, 128, 128);
            this.experimentPanel1.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.experimentPanel1.PanelGradientColor = System.Drawing.Color.FromArgb(127, 128, 128);
            this.experimentPanel1.ShadowColor = System.Drawing.Color.Black;
            this.experimentPanel1.ShadowThickness = 2;
            this.experimentPanel1.Size = new System.Drawing.Size(310, 792);
            this.experimentPanel1.TabIndex = 2;
            // 
            // countOfLoopsPanel
            // 
            this.countOfLoopsPanel.BackColor = System.Drawing.Color.Gray;
            this.countOfLoopsPanel.BorderColor = System.Drawing.Color.Black;
            this.countOfLoopsPanel.Controls.Add(this.tabsControl4);
            this.countOfLoopsPanel.CornerRadius = 5;
            this.countOfLoopsPanel.CornerRadiusLowerLeft = 11;
            this.countOfLoopsPanel.CornerRadiusLowerRight = 11;
            this.countOfLoopsPanel.CornerRadiusUpperLeft = 11;
            this.countOfLoopsPanel.CornerRadiusUpperRight = 11;
            this.countOfLoopsPanel.DrawIndividualCorners = false;
            this.countOfLoopsPanel.EnableShadow = true;
            this.countOfLoopsPanel.Location = new System.Drawing.Point(4, 202);
            this.countOfLoopsPanel.Name = "countOfLoopsPanel";
            this.countOfLoopsPanel.PanelColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.countOfLoopsPanel.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.countOfLoopsPanel.PanelGradientColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.countOfLoopsPanel.ShadowColor = System.Drawing.Color.Black;
            this.countOfLoopsPanel.ShadowThickness = 3;
            this.countOfLoopsPanel.Size = new System.Drawing.Size(300, 112);
            this.countOfLoopsPanel.TabIndex = 57;
            // 
            // tabsControl4
            // 
            this.tabsControl4.BackColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.tabsControl4.ColorTabsLine = System.Drawing.Color.Gray;
            this.tabsControl4.ColorTabText = System.Drawing.Color.Black;
            this.tabsControl4.ColorTabTextSelected = System.Drawing.Color.FromArgb(101, 54, 43);
            this.tabsControl4.Controls.Add(this.tabPage7);
            this.tabsControl4.Controls.Add(this.tabTrigger);
            this.tabsControl4.FontTabTextSelected = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.tabsControl4.Location = new System.Drawing.Point(3, 2);
            this.tabsControl4.Name = "tabsControl4";
            this.tabsControl4.SelectedIndex = 0;
            this.tabsControl4.ShowSuperFlatButton = true;
            this.tabsControl4.Size = new System.Drawing.Size(291, 106);
            this.tabsControl4.TabBoarderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.tabsControl4.TabButtonVisible = true;
            this.tabsControl4.TabIndex = 0;
            this.tabsControl4.UseIndividualBkColor = true;
            this.tabsControl4.UseIndividualTabTextColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.tabPage7.Controls.Add(this.numTotalRunTimeH);
            this.tabPage7.Controls.Add(this.numTimeRepeatH);
            this.tabPage7.Controls.Add(this.label62);
            this.tabPage7.Controls.Add(this.numTotalRunTimeM);
            this.tabPage7.Controls.Add(this.numTotalRunTimeS);
            this.tabPage7.Controls.Add(this.label44);
            this.tabPage7.Controls.Add(this.numCountLoops);
            this.tabPage7.Controls.Add(this.label64);
            this.tabPage7.Controls.Add(this.label37);
            this.tabPage7.Controls.Add(this.numTimeRepeatS);
            this.tabPage7.Controls.Add(this.label18);
            this.tabPage7.Controls.Add(this.label63);
            this.tabPage7.Controls.Add(this.label65);
            this.tabPage7.Controls.Add(this.numTimeRepeatM);
            this.tabPage7.Controls.Add(this.label20);
            this.tabPage7.Controls.Add(this.label17);
            this.tabPage7.ForeColor = System.Drawing.Color.FromArgb(101, 54, 43);
            this.tabPage7.Location = new System.Drawing.Point(4, 26);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(283, 76);
            this.tabPage7.TabIndex = 0;
            this.tabPage7.Text = "Time Settings";
            // 
            // numTotalRunTimeH
            // 
            this.numTotalRunTimeH.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numTotalRunTimeH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTotalRunTimeH.ForeColor = System.Drawing.Color.White;
            this.numTotalRunTimeH.Location = new System.Drawing.Point(74, 28);
            this.numTotalRunTimeH.Maximum = new decimal(new int[] {
            336,
            0,
            0,
            0});
            this.numTotalRunTimeH.Name = "numTotalRunTimeH";
            this.numTotalRunTimeH.Size = new System.Drawing.Size(53, 20);
            this.numTotalRunTimeH.TabIndex = 51;
            this.numTotalRunTimeH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTotalRunTimeH, "The hours of the whole run time of this experiment");
            this.numTotalRunTimeH.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numTimeRepeatH
            // 
            this.numTimeRepeatH.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numTimeRepeatH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTimeRepeatH.ForeColor = System.Drawing.Color.White;
            this.numTimeRepeatH.Location = new System.Drawing.Point(74, 54);
            this.numTimeRepeatH.Maximum = new decimal(new int[] {
            96,
            0,
            0,
            0});
            this.numTimeRepeatH.Name = "numTimeRepeatH";
            this.numTimeRepeatH.Size = new System.Drawing.Size(53, 20);
            this.numTimeRepeatH.TabIndex = 44;
            this.numTimeRepeatH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTimeRepeatH, "The hours the scan cycles shall repeat");
            this.numTimeRepeatH.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.BackColor = System.Drawing.Color.Transparent;
            this.label62.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label62.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label62.Location = new System.Drawing.Point(198, 30);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(15, 13);
            this.label62.TabIndex = 54;
            this.label62.Text = "m";
            // 
            // numTotalRunTimeM
            // 
            this.numTotalRunTimeM.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numTotalRunTimeM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTotalRunTimeM.ForeColor = System.Drawing.Color.White;
            this.numTotalRunTimeM.Location = new System.Drawing.Point(146, 28);
            this.numTotalRunTimeM.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numTotalRunTimeM.Name = "numTotalRunTimeM";
            this.numTotalRunTimeM.Size = new System.Drawing.Size(53, 20);
            this.numTotalRunTimeM.TabIndex = 52;
            this.numTotalRunTimeM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTotalRunTimeM, "The minutes of the whole run time of this experiment");
            this.numTotalRunTimeM.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numTotalRunTimeS
            // 
            this.numTotalRunTimeS.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numTotalRunTimeS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTotalRunTimeS.ForeColor = System.Drawing.Color.White;
            this.numTotalRunTimeS.Location = new System.Drawing.Point(220, 28);
            this.numTotalRunTimeS.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numTotalRunTimeS.Name = "numTotalRunTimeS";
            this.numTotalRunTimeS.Size = new System.Drawing.Size(53, 20);
            this.numTotalRunTimeS.TabIndex = 48;
            this.numTotalRunTimeS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTotalRunTimeS, "The seconds of the whole run time of this experiment");
            this.numTotalRunTimeS.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numTotalRunTimeS.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.BackColor = System.Drawing.Color.Transparent;
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label44.Location = new System.Drawing.Point(198, 56);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(15, 13);
            this.label44.TabIndex = 47;
            this.label44.Text = "m";
            // 
            // numCountLoops
            // 
            this.numCountLoops.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numCountLoops.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCountLoops.ForeColor = System.Drawing.Color.White;
            this.numCountLoops.Location = new System.Drawing.Point(220, 1);
            this.numCountLoops.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numCountLoops.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCountLoops.Name = "numCountLoops";
            this.numCountLoops.Size = new System.Drawing.Size(53, 20);
            this.numCountLoops.TabIndex = 37;
            this.numCountLoops.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numCountLoops, "The count of cycles the scan will repeat. A loop value of 10 means the scan will " +
                    "repeated 10 times with the adjusted repeat time");
            this.numCountLoops.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCountLoops.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            this.numCountLoops.Click += new System.EventHandler(this.OnLoopCountClick);
            this.numCountLoops.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnLoopCountKeyPress);
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.BackColor = System.Drawing.Color.Transparent;
            this.label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label64.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label64.Location = new System.Drawing.Point(-2, 31);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(77, 13);
            this.label64.TabIndex = 49;
            this.label64.Text = "Total run time :";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label37.Location = new System.Drawing.Point(126, 57);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(13, 13);
            this.label37.TabIndex = 46;
            this.label37.Text = "h";
            // 
            // numTimeRepeatS
            // 
            this.numTimeRepeatS.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numTimeRepeatS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTimeRepeatS.ForeColor = System.Drawing.Color.White;
            this.numTimeRepeatS.Location = new System.Drawing.Point(220, 54);
            this.numTimeRepeatS.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numTimeRepeatS.Name = "numTimeRepeatS";
            this.numTimeRepeatS.Size = new System.Drawing.Size(53, 20);
            this.numTimeRepeatS.TabIndex = 40;
            this.numTimeRepeatS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTimeRepeatS, "The seconds the scan cycles shall repeat");
            this.numTimeRepeatS.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numTimeRepeatS.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label18.Location = new System.Drawing.Point(14, 56);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(61, 13);
            this.label18.TabIndex = 42;
            this.label18.Text = "Repeat all :";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.BackColor = System.Drawing.Color.Transparent;
            this.label63.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label63.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label63.Location = new System.Drawing.Point(126, 31);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(13, 13);
            this.label63.TabIndex = 53;
            this.label63.Text = "h";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.BackColor = System.Drawing.Color.Transparent;
            this.label65.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label65.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label65.Location = new System.Drawing.Point(273, 30);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(12, 13);
            this.label65.TabIndex = 50;
            this.label65.Text = "s";
            // 
            // numTimeRepeatM
            // 
            this.numTimeRepeatM.AllowDrop = true;
            this.numTimeRepeatM.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numTimeRepeatM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTimeRepeatM.ForeColor = System.Drawing.Color.White;
            this.numTimeRepeatM.Location = new System.Drawing.Point(146, 54);
            this.numTimeRepeatM.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numTimeRepeatM.Name = "numTimeRepeatM";
            this.numTimeRepeatM.Size = new System.Drawing.Size(53, 20);
            this.numTimeRepeatM.TabIndex = 45;
            this.numTimeRepeatM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTimeRepeatM, "The minutes the scan cycles shall repeat");
            this.numTimeRepeatM.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label20.Location = new System.Drawing.Point(273, 56);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(12, 13);
            this.label20.TabIndex = 43;
            this.label20.Text = "s";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label17.Location = new System.Drawing.Point(146, 3);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(68, 13);
            this.label17.TabIndex = 39;
            this.label17.Text = "Loop Count :";
            // 
            // tabTrigger
            // 
            this.tabTrigger.BackColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.tabTrigger.Controls.Add(this.label77);
            this.tabTrigger.Controls.Add(this.label76);
            this.tabTrigger.Controls.Add(this.label16);
            this.tabTrigger.Controls.Add(this.numTriggerRepeatCycles);
            this.tabTrigger.Controls.Add(this.cboTriggerINBox);
            this.tabTrigger.Controls.Add(this.cboTriggerOUTBox);
            this.tabTrigger.ForeColor = System.Drawing.Color.Black;
            this.tabTrigger.Location = new System.Drawing.Point(4, 26);
            this.tabTrigger.Name = "tabTrigger";
            this.tabTrigger.Padding = new System.Windows.Forms.Padding(3);
            this.tabTrigger.Size = new System.Drawing.Size(283, 76);
            this.tabTrigger.TabIndex = 1;
            this.tabTrigger.Text = "Trigger Settings";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.BackColor = System.Drawing.Color.Transparent;
            this.label77.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label77.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label77.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label77.Location = new System.Drawing.Point(50, 54);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(82, 13);
            this.label77.TabIndex = 40;
            this.label77.Text = "Trigger Port IN :";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.BackColor = System.Drawing.Color.Transparent;
            this.label76.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label76.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label76.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label76.Location = new System.Drawing.Point(41, 31);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(91, 13);
            this.label76.TabIndex = 39;
            this.label76.Text = "Trigger Port OUT:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label16.Location = new System.Drawing.Point(46, 9);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(86, 13);
            this.label16.TabIndex = 38;
            this.label16.Text = "Count to repeat :";
            // 
            // numTriggerRepeatCycles
            // 
            this.numTriggerRepeatCycles.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numTriggerRepeatCycles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTriggerRepeatCycles.Enabled = false;
            this.numTriggerRepeatCycles.ForeColor = System.Drawing.Color.White;
            this.numTriggerRepeatCycles.Location = new System.Drawing.Point(134, 6);
            this.numTriggerRepeatCycles.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numTriggerRepeatCycles.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTriggerRepeatCycles.Name = "numTriggerRepeatCycles";
            this.numTriggerRepeatCycles.Size = new System.Drawing.Size(79, 20);
            this.numTriggerRepeatCycles.TabIndex = 37;
            this.numTriggerRepeatCycles.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTriggerRepeatCycles, "The count how much the trigger procedure will run");
            this.numTriggerRepeatCycles.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTriggerRepeatCycles.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // cboTriggerINBox
            // 
            this.cboTriggerINBox.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.cboTriggerINBox.Enabled = false;
            this.cboTriggerINBox.ForeColor = System.Drawing.Color.White;
            this.cboTriggerINBox.FormattingEnabled = true;
            this.cboTriggerINBox.Items.AddRange(new object[] {
            "IN1",
            "IN2"});
            this.cboTriggerINBox.Location = new System.Drawing.Point(133, 51);
            this.cboTriggerINBox.Name = "cboTriggerINBox";
            this.cboTriggerINBox.Size = new System.Drawing.Size(80, 21);
            this.cboTriggerINBox.Sorted = true;
            this.cboTriggerINBox.TabIndex = 1;
            this.cboTriggerINBox.Text = "IN2";
            this.toolTip.SetToolTip(this.cboTriggerINBox, "This is the trigger port for the IN signal the system is waiting for. As soon this" +
                    " trigger signal was received the next scan procedure will start!");
            // 
            // cboTriggerOUTBox
            // 
            this.cboTriggerOUTBox.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.cboTriggerOUTBox.Enabled = false;
            this.cboTriggerOUTBox.ForeColor = System.Drawing.Color.White;
            this.cboTriggerOUTBox.FormattingEnabled = true;
            this.cboTriggerOUTBox.Items.AddRange(new object[] {
            "OUT1",
            "OUT2",
            "OUT3",
            "OUT4"});
            this.cboTriggerOUTBox.Location = new System.Drawing.Point(133, 28);
            this.cboTriggerOUTBox.Name = "cboTriggerOUTBox";
            this.cboTriggerOUTBox.Size = new System.Drawing.Size(80, 21);
            this.cboTriggerOUTBox.Sorted = true;
            this.cboTriggerOUTBox.TabIndex = 0;
            this.cboTriggerOUTBox.Text = "OUT1";
            this.toolTip.SetToolTip(this.cboTriggerOUTBox, "This is the trigger port for the OUT signal send in the end of the whole scan proc" +
                    "ess to any external client");
            // 
            // roundPanel4
            // 
            this.roundPanel4.BackColor = System.Drawing.Color.Gray;
            this.roundPanel4.BorderColor = System.Drawing.Color.Black;
            this.roundPanel4.Controls.Add(this.numStartPtX);
            this.roundPanel4.Controls.Add(this.numStartPtY);
            this.roundPanel4.Controls.Add(this.numDistanceWellX);
            this.roundPanel4.Controls.Add(this.numDistanceWellY);
            this.roundPanel4.Controls.Add(this.numDistanceFieldX);
            this.roundPanel4.Controls.Add(this.numDistanceFieldY);
            this.roundPanel4.Controls.Add(this.btnLearnStartPtXY);
            this.roundPanel4.Controls.Add(this.label7);
            this.roundPanel4.Controls.Add(this.label5);
            this.roundPanel4.Controls.Add(this.label8);
            this.roundPanel4.Controls.Add(this.btnMoveToStartPtXY);
            this.roundPanel4.Controls.Add(this.label9);
        }
    }
}
