/*
 * Sets layout, styling, tooltips and event handlers for the mosaic calibration panel, the section
 * list and its Assign and Edit tab pages.
 */
#region References

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Remoting.Channels;
using System.Timers;
using EvvaTra.Common;
using EvvaTra;
using System.ComponentModel;
using System.IO.Compression;
using System.Runtime.Remoting;

#endregion

namespace RenvaVel.MosaicApp4
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public partial class MosaicApplication4 : UserControl
    {
        /// <summary>
        /// Every control field must already be constructed, or the first setter throws; start and
        /// end fields range from -10,000,000 to 10,000,000, since the sign bit in the last array
        /// element negates the minimum.
        /// </summary>
        private void InitializeComponentPart3()
        {
            // 
            // roundPanel20
            // 
            this.roundPanel20.Size = new System.Drawing.Size(426, 217); ;
            this.roundPanel20.TabIndex = 61;
            // 
            // btnEnableRubberBand3
            // 
            this.btnEnableRubberBand3.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnEnableRubberBand3.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnEnableRubberBand3.BackColor = System.Drawing.Color.Transparent;
            this.btnEnableRubberBand3.BorderColorDown = System.Drawing.Color.White;
            this.btnEnableRubberBand3.BorderColorUp = System.Drawing.Color.White;
            this.btnEnableRubberBand3.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRADIENT;
            this.btnEnableRubberBand3.ButtonColorDown = System.Drawing.Color.Black;
            this.btnEnableRubberBand3.ButtonColorUp = System.Drawing.Color.Black;
            this.btnEnableRubberBand3.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnEnableRubberBand3.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnEnableRubberBand3.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnEnableRubberBand3.ButtonImageOff = RenvaVel.Properties.Resources.SelectRange;
            this.btnEnableRubberBand3.ButtonImageOn = RenvaVel.Properties.Resources.Stage;
            this.btnEnableRubberBand3.ButtonOn = false;
            this.btnEnableRubberBand3.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_STYLE_3;
            this.btnEnableRubberBand3.ButtonToggleMode = true;
            this.btnEnableRubberBand3.CornerRadius = 11;
            this.btnEnableRubberBand3.CornerRadiusLowerLeft = 3;
            this.btnEnableRubberBand3.CornerRadiusUpperLeft = 3;
            this.btnEnableRubberBand3.DrawIndividualCorners = true;
            this.btnEnableRubberBand3.EnableImage = true;
            this.btnEnableRubberBand3.EnableShadow = true;
            this.btnEnableRubberBand3.EnableText = false;
            this.btnEnableRubberBand3.ImageCentered = true;
            this.btnEnableRubberBand3.ImageOffsetX = -1;
            this.btnEnableRubberBand3.Location = new System.Drawing.Point(12, 150);
            this.btnEnableRubberBand3.Name = "btnEnableRubberBand3";
            this.btnEnableRubberBand3.SetParent = this.roundPanel20;
            this.btnEnableRubberBand3.ShadowColor = System.Drawing.Color.Black;
            this.btnEnableRubberBand3.ShadowThickness = 3;
            this.btnEnableRubberBand3.Size = new System.Drawing.Size(52, 52);
            this.btnEnableRubberBand3.TabIndex = 13;
            this.btnEnableRubberBand3.TextColorDown = System.Drawing.Color.White;
            this.btnEnableRubberBand3.TextColorUp = System.Drawing.Color.White;
            this.btnEnableRubberBand3.TextDown = "Button On";
            this.btnEnableRubberBand3.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnEnableRubberBand3.TextOffsetX = 0;
            this.btnEnableRubberBand3.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnEnableRubberBand3, "Will toggle between the scan field selection mode and the scan field stage mode");
            this.btnEnableRubberBand3.TransparentColor = System.Drawing.Color.Magenta;
            this.btnEnableRubberBand3.Click += new System.EventHandler(this.OnDesignMode);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.BackColor = System.Drawing.Color.Transparent;
            this.label62.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label62.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label62.Location = new System.Drawing.Point(269, 164);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(37, 13);
            this.label62.TabIndex = 33;
            this.label62.Text = "Z [µm]";
            // 
            // label67
            // 
            this.label67.BackColor = System.Drawing.Color.Transparent;
            this.label67.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label67.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label67.Location = new System.Drawing.Point(254, 121);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(75, 14);
            this.label67.TabIndex = 48;
            this.label67.Text = "Width [µm]";
            this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelMosaicCalibrationEndPoint
            // 
            this.labelMosaicCalibrationEndPoint.AutoSize = true;
            this.labelMosaicCalibrationEndPoint.BackColor = System.Drawing.Color.Transparent;
            this.labelMosaicCalibrationEndPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMosaicCalibrationEndPoint.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.labelMosaicCalibrationEndPoint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMosaicCalibrationEndPoint.Location = new System.Drawing.Point(119, 74);
            this.labelMosaicCalibrationEndPoint.Name = "labelMosaicCalibrationEndPoint";
            this.labelMosaicCalibrationEndPoint.Size = new System.Drawing.Size(105, 13);
            this.labelMosaicCalibrationEndPoint.TabIndex = 47;
            this.labelMosaicCalibrationEndPoint.Text = "Calibration End Point";
            // 
            // btnLearnCurrentXYZ2
            // 
            this.btnLearnCurrentXYZ2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLearnCurrentXYZ2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLearnCurrentXYZ2.BackColor = System.Drawing.Color.Transparent;
            this.btnLearnCurrentXYZ2.BorderColorDown = System.Drawing.Color.White;
            this.btnLearnCurrentXYZ2.BorderColorUp = System.Drawing.Color.White;
            this.btnLearnCurrentXYZ2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRADIENT;
            this.btnLearnCurrentXYZ2.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLearnCurrentXYZ2.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLearnCurrentXYZ2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLearnCurrentXYZ2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnLearnCurrentXYZ2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnLearnCurrentXYZ2.ButtonImageOff = null;
            this.btnLearnCurrentXYZ2.ButtonImageOn = null;
            this.btnLearnCurrentXYZ2.ButtonOn = false;
            this.btnLearnCurrentXYZ2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_DEFAULT;
            this.btnLearnCurrentXYZ2.ButtonToggleMode = false;
            this.btnLearnCurrentXYZ2.CornerRadius = 3;
            this.btnLearnCurrentXYZ2.CornerRadiusLowerLeft = 11;
            this.btnLearnCurrentXYZ2.CornerRadiusLowerRight = 11;
            this.btnLearnCurrentXYZ2.CornerRadiusUpperLeft = 11;
            this.btnLearnCurrentXYZ2.CornerRadiusUpperRight = 11;
            this.btnLearnCurrentXYZ2.DrawIndividualCorners = false;
            this.btnLearnCurrentXYZ2.EnableImage = false;
            this.btnLearnCurrentXYZ2.EnableShadow = true;
            this.btnLearnCurrentXYZ2.EnableText = true;
            this.btnLearnCurrentXYZ2.ImageCentered = true;
            this.btnLearnCurrentXYZ2.ImageOffsetX = -1;
            this.btnLearnCurrentXYZ2.Location = new System.Drawing.Point(118, 174);
            this.btnLearnCurrentXYZ2.Name = "btnLearnCurrentXYZ2";
            this.btnLearnCurrentXYZ2.SetParent = this.roundPanel20;
            this.btnLearnCurrentXYZ2.ShadowColor = System.Drawing.Color.Black;
            this.btnLearnCurrentXYZ2.ShadowThickness = 3;
            this.btnLearnCurrentXYZ2.Size = new System.Drawing.Size(63, 28);
            this.btnLearnCurrentXYZ2.TabIndex = 17;
            this.btnLearnCurrentXYZ2.TextColorDown = System.Drawing.Color.White;
            this.btnLearnCurrentXYZ2.TextColorUp = System.Drawing.Color.White;
            this.btnLearnCurrentXYZ2.TextDown = "Learn";
            this.btnLearnCurrentXYZ2.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLearnCurrentXYZ2.TextOffsetX = 4;
            this.btnLearnCurrentXYZ2.TextUp = "Learn";
            this.toolTip.SetToolTip(this.btnLearnCurrentXYZ2, "Will read the current Z position");
            this.btnLearnCurrentXYZ2.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLearnCurrentXYZ2.Click += new System.EventHandler(this.OnCalibrationButtonClick);
            // 
            // btnLearnMosaicImgStartPoint
            // 
            this.btnLearnMosaicImgStartPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLearnMosaicImgStartPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLearnMosaicImgStartPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnLearnMosaicImgStartPoint.BorderColorDown = System.Drawing.Color.White;
            this.btnLearnMosaicImgStartPoint.BorderColorUp = System.Drawing.Color.White;
            this.btnLearnMosaicImgStartPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRADIENT;
            this.btnLearnMosaicImgStartPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLearnMosaicImgStartPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLearnMosaicImgStartPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLearnMosaicImgStartPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnLearnMosaicImgStartPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnLearnMosaicImgStartPoint.ButtonImageOff = null;
            this.btnLearnMosaicImgStartPoint.ButtonImageOn = null;
            this.btnLearnMosaicImgStartPoint.ButtonOn = false;
            this.btnLearnMosaicImgStartPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_STYLE_3;
            this.btnLearnMosaicImgStartPoint.ButtonToggleMode = false;
            this.btnLearnMosaicImgStartPoint.CornerRadius = 11;
            this.btnLearnMosaicImgStartPoint.CornerRadiusLowerLeft = 3;
            this.btnLearnMosaicImgStartPoint.CornerRadiusUpperLeft = 3;
            this.btnLearnMosaicImgStartPoint.DrawIndividualCorners = true;
            this.btnLearnMosaicImgStartPoint.EnableImage = false;
            this.btnLearnMosaicImgStartPoint.EnableShadow = true;
            this.btnLearnMosaicImgStartPoint.EnableText = true;
            this.btnLearnMosaicImgStartPoint.ImageCentered = true;
            this.btnLearnMosaicImgStartPoint.ImageOffsetX = -1;
            this.btnLearnMosaicImgStartPoint.Location = new System.Drawing.Point(118, 44);
            this.btnLearnMosaicImgStartPoint.Name = "btnLearnMosaicImgStartPoint";
            this.btnLearnMosaicImgStartPoint.SetParent = this.roundPanel20;
            this.btnLearnMosaicImgStartPoint.ShadowColor = System.Drawing.Color.Black;
            this.btnLearnMosaicImgStartPoint.ShadowThickness = 3;
            this.btnLearnMosaicImgStartPoint.Size = new System.Drawing.Size(63, 28);
            this.btnLearnMosaicImgStartPoint.TabIndex = 17;
            this.btnLearnMosaicImgStartPoint.TextColorDown = System.Drawing.Color.White;
            this.btnLearnMosaicImgStartPoint.TextColorUp = System.Drawing.Color.White;
            this.btnLearnMosaicImgStartPoint.TextDown = "Learn";
            this.btnLearnMosaicImgStartPoint.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLearnMosaicImgStartPoint.TextOffsetX = 4;
            this.btnLearnMosaicImgStartPoint.TextUp = "Learn";
            this.toolTip.SetToolTip(this.btnLearnMosaicImgStartPoint, "The upper, left stage position where the mosaic area will START(!)");
            this.btnLearnMosaicImgStartPoint.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLearnMosaicImgStartPoint.Click += new System.EventHandler(this.OnCalibrationButtonClick);
            // 
            // btnMoveToMosaicImgStartPoint
            // 
            this.btnMoveToMosaicImgStartPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnMoveToMosaicImgStartPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnMoveToMosaicImgStartPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveToMosaicImgStartPoint.BorderColorDown = System.Drawing.Color.White;
            this.btnMoveToMosaicImgStartPoint.BorderColorUp = System.Drawing.Color.White;
            this.btnMoveToMosaicImgStartPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRADIENT;
            this.btnMoveToMosaicImgStartPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMoveToMosaicImgStartPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMoveToMosaicImgStartPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToMosaicImgStartPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnMoveToMosaicImgStartPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnMoveToMosaicImgStartPoint.ButtonImageOff = null;
            this.btnMoveToMosaicImgStartPoint.ButtonImageOn = null;
            this.btnMoveToMosaicImgStartPoint.ButtonOn = false;
            this.btnMoveToMosaicImgStartPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_STYLE_4;
            this.btnMoveToMosaicImgStartPoint.ButtonToggleMode = false;
            this.btnMoveToMosaicImgStartPoint.CornerRadius = 11;
            this.btnMoveToMosaicImgStartPoint.CornerRadiusLowerRight = 3;
            this.btnMoveToMosaicImgStartPoint.CornerRadiusUpperRight = 3;
            this.btnMoveToMosaicImgStartPoint.DrawIndividualCorners = true;
            this.btnMoveToMosaicImgStartPoint.EnableImage = false;
            this.btnMoveToMosaicImgStartPoint.EnableShadow = true;
            this.btnMoveToMosaicImgStartPoint.EnableText = true;
            this.btnMoveToMosaicImgStartPoint.ImageCentered = true;
            this.btnMoveToMosaicImgStartPoint.ImageOffsetX = 0;
            this.btnMoveToMosaicImgStartPoint.Location = new System.Drawing.Point(181, 44);
            this.btnMoveToMosaicImgStartPoint.Name = "btnMoveToMosaicImgStartPoint";
            this.btnMoveToMosaicImgStartPoint.SetParent = this.roundPanel20;
            this.btnMoveToMosaicImgStartPoint.ShadowColor = System.Drawing.Color.Black;
            this.btnMoveToMosaicImgStartPoint.ShadowThickness = 3;
            this.btnMoveToMosaicImgStartPoint.Size = new System.Drawing.Size(63, 28);
            this.btnMoveToMosaicImgStartPoint.TabIndex = 17;
            this.btnMoveToMosaicImgStartPoint.TextColorDown = System.Drawing.Color.White;
            this.btnMoveToMosaicImgStartPoint.TextColorUp = System.Drawing.Color.White;
            this.btnMoveToMosaicImgStartPoint.TextDown = "Move To";
            this.btnMoveToMosaicImgStartPoint.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnMoveToMosaicImgStartPoint.TextOffsetX = 2;
            this.btnMoveToMosaicImgStartPoint.TextUp = "Move To";
            this.toolTip.SetToolTip(this.btnMoveToMosaicImgStartPoint, "The stage will move back to the START(!) position of the mosaic area (upper, left" +
        " corner)");
            this.btnMoveToMosaicImgStartPoint.TransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveToMosaicImgStartPoint.Click += new System.EventHandler(this.OnCalibrationButtonClick);
            // 
            // labelMosaicCalibrationStartPoint
            // 
            this.labelMosaicCalibrationStartPoint.BackColor = System.Drawing.Color.Transparent;
            this.labelMosaicCalibrationStartPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMosaicCalibrationStartPoint.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.labelMosaicCalibrationStartPoint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMosaicCalibrationStartPoint.Location = new System.Drawing.Point(118, 24);
            this.labelMosaicCalibrationStartPoint.Name = "labelMosaicCalibrationStartPoint";
            this.labelMosaicCalibrationStartPoint.Size = new System.Drawing.Size(136, 18);
            this.labelMosaicCalibrationStartPoint.TabIndex = 38;
            this.labelMosaicCalibrationStartPoint.Text = "Calibration Start Point";
            this.labelMosaicCalibrationStartPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label71
            // 
            this.label71.BackColor = System.Drawing.Color.Transparent;
            this.label71.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label71.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label71.Location = new System.Drawing.Point(335, 121);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(75, 14);
            this.label71.TabIndex = 49;
            this.label71.Text = "Height [µm]";
            this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mosImg1
            // 
            this.mosImg1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mosImg1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mosImg1.BackColor = System.Drawing.Color.Transparent;
            this.mosImg1.BorderColorDown = System.Drawing.Color.White;
            this.mosImg1.BorderColorUp = System.Drawing.Color.White;
            this.mosImg1.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRADIENT;
            this.mosImg1.ButtonColorDown = System.Drawing.Color.Transparent;
            this.mosImg1.ButtonColorUp = System.Drawing.Color.Transparent;
            this.mosImg1.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.mosImg1.ButtonGradientColorDown = System.Drawing.Color.Transparent;
            this.mosImg1.ButtonGradientColorUp = System.Drawing.Color.Transparent;
            this.mosImg1.ButtonImageOff = RenvaVel.Properties.Resources.MosaicUpperlLeftPoint3;
            this.mosImg1.ButtonImageOn = RenvaVel.Properties.Resources.MosaicUpperlRighttPoint34;
            this.mosImg1.ButtonOn = true;
            this.mosImg1.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_STYLE_3;
            this.mosImg1.ButtonToggleMode = false;
            this.mosImg1.CornerRadius = 11;
            this.mosImg1.CornerRadiusLowerLeft = 11;
            this.mosImg1.CornerRadiusUpperLeft = 11;
            this.mosImg1.DrawIndividualCorners = false;
            this.mosImg1.EnableImage = true;
            this.mosImg1.EnableShadow = false;
            this.mosImg1.EnableText = false;
            this.mosImg1.ImageCentered = true;
            this.mosImg1.ImageOffsetX = -1;
            this.mosImg1.Location = new System.Drawing.Point(6, 14);
            this.mosImg1.Name = "mosImg1";
            this.mosImg1.OutLineThickness = 0.2D;
            this.mosImg1.SetParent = this.roundPanel20;
            this.mosImg1.ShadowColor = System.Drawing.Color.Black;
            this.mosImg1.ShadowThickness = 3;
            this.mosImg1.Size = new System.Drawing.Size(106, 110);
            this.mosImg1.TabIndex = 17;
            this.mosImg1.TextColorDown = System.Drawing.Color.White;
            this.mosImg1.TextColorUp = System.Drawing.Color.White;
            this.mosImg1.TextDown = "Learn";
            this.mosImg1.TextFont = new System.Drawing.Font("Arial", 10F);
            this.mosImg1.TextOffsetX = 4;
            this.mosImg1.TextUp = "Learn";
            this.toolTip.SetToolTip(this.mosImg1, "The lower, right stage position where the mosaic area will END(!)");
            this.mosImg1.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // numMosaicImgStartX
            // 
            this.numMosaicImgStartX.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numMosaicImgStartX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numMosaicImgStartX.DecimalPlaces = 1;
            this.numMosaicImgStartX.ForeColor = System.Drawing.Color.White;
            this.numMosaicImgStartX.Location = new System.Drawing.Point(255, 48);
            this.numMosaicImgStartX.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numMosaicImgStartX.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numMosaicImgStartX.Name = "numMosaicImgStartX";
            this.numMosaicImgStartX.Size = new System.Drawing.Size(75, 20);
            this.numMosaicImgStartX.TabIndex = 41;
            this.numMosaicImgStartX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numMosaicImgStartX, "The X-Position of the upper, left corner of the mosaic area");
            this.numMosaicImgStartX.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // numMosaicImgWidth
            // 
            this.numMosaicImgWidth.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numMosaicImgWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numMosaicImgWidth.DecimalPlaces = 1;
            this.numMosaicImgWidth.ForeColor = System.Drawing.Color.White;
            this.numMosaicImgWidth.Location = new System.Drawing.Point(255, 138);
            this.numMosaicImgWidth.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numMosaicImgWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMosaicImgWidth.Name = "numMosaicImgWidth";
            this.numMosaicImgWidth.Size = new System.Drawing.Size(75, 20);
            this.numMosaicImgWidth.TabIndex = 41;
            this.numMosaicImgWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numMosaicImgWidth, "The total width of the mosaic area");
            this.numMosaicImgWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMosaicImgWidth.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // numMosaicImgStartY
            // 
            this.numMosaicImgStartY.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numMosaicImgStartY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numMosaicImgStartY.DecimalPlaces = 1;
            this.numMosaicImgStartY.ForeColor = System.Drawing.Color.White;
            this.numMosaicImgStartY.Location = new System.Drawing.Point(336, 48);
            this.numMosaicImgStartY.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numMosaicImgStartY.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numMosaicImgStartY.Name = "numMosaicImgStartY";
            this.numMosaicImgStartY.Size = new System.Drawing.Size(75, 20);
            this.numMosaicImgStartY.TabIndex = 42;
            this.numMosaicImgStartY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numMosaicImgStartY, "The Y-Position of the upper, left corner of the mosaic area");
            this.numMosaicImgStartY.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.BackColor = System.Drawing.Color.Transparent;
            this.label82.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label82.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label82.Location = new System.Drawing.Point(265, 31);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(42, 13);
            this.label82.TabIndex = 39;
            this.label82.Text = "Xs [µm]";
            // 
            // numMosaicImgHeight
            // 
            this.numMosaicImgHeight.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numMosaicImgHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numMosaicImgHeight.DecimalPlaces = 1;
            this.numMosaicImgHeight.ForeColor = System.Drawing.Color.White;
            this.numMosaicImgHeight.Location = new System.Drawing.Point(336, 138);
            this.numMosaicImgHeight.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numMosaicImgHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMosaicImgHeight.Name = "numMosaicImgHeight";
            this.numMosaicImgHeight.Size = new System.Drawing.Size(75, 20);
            this.numMosaicImgHeight.TabIndex = 42;
            this.numMosaicImgHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numMosaicImgHeight, "The total height of the mosaic area");
            this.numMosaicImgHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMosaicImgHeight.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.BackColor = System.Drawing.Color.Transparent;
            this.label84.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label84.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label84.Location = new System.Drawing.Point(346, 31);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(42, 13);
            this.label84.TabIndex = 40;
            this.label84.Text = "Ys [µm]";
            // 
            // labelTotalMosaicSize
            // 
            this.labelTotalMosaicSize.AutoSize = true;
            this.labelTotalMosaicSize.BackColor = System.Drawing.Color.Transparent;
            this.labelTotalMosaicSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotalMosaicSize.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.labelTotalMosaicSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTotalMosaicSize.Location = new System.Drawing.Point(118, 140);
            this.labelTotalMosaicSize.Name = "labelTotalMosaicSize";
            this.labelTotalMosaicSize.Size = new System.Drawing.Size(91, 13);
            this.labelTotalMosaicSize.TabIndex = 38;
            this.labelTotalMosaicSize.Text = "Total Mosaic Size";
            // 
            // numMosaicImgEndY
            // 
            this.numMosaicImgEndY.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numMosaicImgEndY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numMosaicImgEndY.DecimalPlaces = 1;
            this.numMosaicImgEndY.ForeColor = System.Drawing.Color.White;
            this.numMosaicImgEndY.Location = new System.Drawing.Point(336, 94);
            this.numMosaicImgEndY.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numMosaicImgEndY.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numMosaicImgEndY.Name = "numMosaicImgEndY";
            this.numMosaicImgEndY.Size = new System.Drawing.Size(75, 20);
            this.numMosaicImgEndY.TabIndex = 46;
            this.numMosaicImgEndY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numMosaicImgEndY, "The Y-Position of the lower, right corner of the mosaic area");
            this.numMosaicImgEndY.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // numMosaicImgEndX
            // 
            this.numMosaicImgEndX.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numMosaicImgEndX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numMosaicImgEndX.DecimalPlaces = 1;
            this.numMosaicImgEndX.ForeColor = System.Drawing.Color.White;
            this.numMosaicImgEndX.Location = new System.Drawing.Point(255, 94);
            this.numMosaicImgEndX.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numMosaicImgEndX.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numMosaicImgEndX.Name = "numMosaicImgEndX";
            this.numMosaicImgEndX.Size = new System.Drawing.Size(75, 20);
            this.numMosaicImgEndX.TabIndex = 45;
            this.numMosaicImgEndX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numMosaicImgEndX, "The X-Position of the lower, right corner of the mosaic area");
            this.numMosaicImgEndX.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.BackColor = System.Drawing.Color.Transparent;
            this.label83.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label83.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label83.Location = new System.Drawing.Point(265, 78);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(43, 13);
            this.label83.TabIndex = 43;
            this.label83.Text = "Xe [µm]";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.BackColor = System.Drawing.Color.Transparent;
            this.label87.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label87.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label87.Location = new System.Drawing.Point(346, 78);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(43, 13);
            this.label87.TabIndex = 44;
            this.label87.Text = "Ye [µm]";
            // 
            // btnMoveToMosaicImgEndPoint
            // 
            this.btnMoveToMosaicImgEndPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnMoveToMosaicImgEndPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnMoveToMosaicImgEndPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveToMosaicImgEndPoint.BorderColorDown = System.Drawing.Color.White;
            this.btnMoveToMosaicImgEndPoint.BorderColorUp = System.Drawing.Color.White;
            this.btnMoveToMosaicImgEndPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRADIENT;
            this.btnMoveToMosaicImgEndPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMoveToMosaicImgEndPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMoveToMosaicImgEndPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToMosaicImgEndPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnMoveToMosaicImgEndPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnMoveToMosaicImgEndPoint.ButtonImageOff = null;
            this.btnMoveToMosaicImgEndPoint.ButtonImageOn = null;
            this.btnMoveToMosaicImgEndPoint.ButtonOn = false;
            this.btnMoveToMosaicImgEndPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_STYLE_4;
            this.btnMoveToMosaicImgEndPoint.ButtonToggleMode = false;
            this.btnMoveToMosaicImgEndPoint.CornerRadius = 11;
            this.btnMoveToMosaicImgEndPoint.CornerRadiusLowerRight = 3;
            this.btnMoveToMosaicImgEndPoint.CornerRadiusUpperRight = 3;
            this.btnMoveToMosaicImgEndPoint.DrawIndividualCorners = true;
            this.btnMoveToMosaicImgEndPoint.EnableImage = false;
            this.btnMoveToMosaicImgEndPoint.EnableShadow = true;
            this.btnMoveToMosaicImgEndPoint.EnableText = true;
            this.btnMoveToMosaicImgEndPoint.ImageCentered = true;
            this.btnMoveToMosaicImgEndPoint.ImageOffsetX = 0;
            this.btnMoveToMosaicImgEndPoint.Location = new System.Drawing.Point(181, 90);
            this.btnMoveToMosaicImgEndPoint.Name = "btnMoveToMosaicImgEndPoint";
            this.btnMoveToMosaicImgEndPoint.SetParent = this.roundPanel20;
            this.btnMoveToMosaicImgEndPoint.ShadowColor = System.Drawing.Color.Black;
            this.btnMoveToMosaicImgEndPoint.ShadowThickness = 3;
            this.btnMoveToMosaicImgEndPoint.Size = new System.Drawing.Size(63, 28);
            this.btnMoveToMosaicImgEndPoint.TabIndex = 17;
            this.btnMoveToMosaicImgEndPoint.TextColorDown = System.Drawing.Color.White;
            this.btnMoveToMosaicImgEndPoint.TextColorUp = System.Drawing.Color.White;
            this.btnMoveToMosaicImgEndPoint.TextDown = "Move To";
            this.btnMoveToMosaicImgEndPoint.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnMoveToMosaicImgEndPoint.TextOffsetX = 2;
            this.btnMoveToMosaicImgEndPoint.TextUp = "Move To";
            this.toolTip.SetToolTip(this.btnMoveToMosaicImgEndPoint, "The stage will move back to the END(!) position of the mosaic area (lower, right " +
        "corner)");
            this.btnMoveToMosaicImgEndPoint.TransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveToMosaicImgEndPoint.Click += new System.EventHandler(this.OnCalibrationButtonClick);
            // 
            // listOfMosaicSections
            // 
            this.listOfMosaicSections.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listOfMosaicSections.AutoArrange = false;
            this.listOfMosaicSections.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.listOfMosaicSections.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listOfMosaicSections.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listOfMosaicSections.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.listOfMosaicSections.FullRowSelect = true;
            this.listOfMosaicSections.HideSelection = false;
            this.listOfMosaicSections.Location = new System.Drawing.Point(7, 28);
            this.listOfMosaicSections.Name = "listOfMosaicSections";
            this.listOfMosaicSections.Size = new System.Drawing.Size(284, 270);
            this.listOfMosaicSections.TabIndex = 23;
            this.toolTip.SetToolTip(this.listOfMosaicSections, "The different start (Xs, Ys) and end (Xe, Ye) co-ordinates of the different mosai" +
        "c sections");
            this.listOfMosaicSections.UseCompatibleStateImageBehavior = false;
            this.listOfMosaicSections.View = System.Windows.Forms.View.Details;
            this.listOfMosaicSections.SelectedIndexChanged += new System.EventHandler(this.OnMosaicSectionSelected);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "#";
            this.columnHeader1.Width = 25;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Xs [µm]";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Ys [µm]";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Xe [µm]";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Ye [µm]";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnAssignAllSelectedSections
            // 
            this.btnAssignAllSelectedSections.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnAssignAllSelectedSections.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnAssignAllSelectedSections.BackColor = System.Drawing.Color.Transparent;
            this.btnAssignAllSelectedSections.BorderColorDown = System.Drawing.Color.White;
            this.btnAssignAllSelectedSections.BorderColorUp = System.Drawing.Color.White;
            this.btnAssignAllSelectedSections.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRADIENT;
            this.btnAssignAllSelectedSections.ButtonColorDown = System.Drawing.Color.Black;
            this.btnAssignAllSelectedSections.ButtonColorUp = System.Drawing.Color.Black;
            this.btnAssignAllSelectedSections.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnAssignAllSelectedSections.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnAssignAllSelectedSections.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnAssignAllSelectedSections.ButtonImageOff = null;
            this.btnAssignAllSelectedSections.ButtonImageOn = null;
            this.btnAssignAllSelectedSections.ButtonOn = false;
            this.btnAssignAllSelectedSections.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_DEFAULT;
            this.btnAssignAllSelectedSections.ButtonToggleMode = false;
            this.btnAssignAllSelectedSections.CornerRadius = 3;
            this.btnAssignAllSelectedSections.CornerRadiusLowerLeft = 11;
            this.btnAssignAllSelectedSections.CornerRadiusLowerRight = 11;
            this.btnAssignAllSelectedSections.CornerRadiusUpperLeft = 11;
            this.btnAssignAllSelectedSections.CornerRadiusUpperRight = 11;
            this.btnAssignAllSelectedSections.DrawIndividualCorners = false;
            this.btnAssignAllSelectedSections.EnableImage = false;
            this.btnAssignAllSelectedSections.EnableShadow = true;
            this.btnAssignAllSelectedSections.EnableText = true;
            this.btnAssignAllSelectedSections.ImageCentered = true;
            this.btnAssignAllSelectedSections.ImageOffsetX = -1;
            this.btnAssignAllSelectedSections.Location = new System.Drawing.Point(45, 100);
            this.btnAssignAllSelectedSections.Name = "btnAssignAllSelectedSections";
            this.btnAssignAllSelectedSections.SetParent = this.tabPage7;
            this.btnAssignAllSelectedSections.ShadowColor = System.Drawing.Color.Black;
            this.btnAssignAllSelectedSections.ShadowThickness = 3;
            this.btnAssignAllSelectedSections.Size = new System.Drawing.Size(199, 28);
            this.btnAssignAllSelectedSections.TabIndex = 17;
            this.btnAssignAllSelectedSections.TextColorDown = System.Drawing.Color.White;
            this.btnAssignAllSelectedSections.TextColorUp = System.Drawing.Color.White;
            this.btnAssignAllSelectedSections.TextDown = "Assign All Selected Sections";
            this.btnAssignAllSelectedSections.TextFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAssignAllSelectedSections.TextOffsetX = 2;
            this.btnAssignAllSelectedSections.TextUp = "Assign All Selected Sections";
            this.toolTip.SetToolTip(this.btnAssignAllSelectedSections, "Assign the current selected Job to the currend selected scan fields");
            this.btnAssignAllSelectedSections.TransparentColor = System.Drawing.Color.Magenta;
            this.btnAssignAllSelectedSections.Click += new System.EventHandler(this.OnAssignMosaicSection);
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.tabPage7.Controls.Add(this.btnAssignAllSelectedSections);
            this.tabPage7.Controls.Add(this.btnAssignSelectedSection);
            this.tabPage7.ForeColor = System.Drawing.Color.Black;
            this.tabPage7.Location = new System.Drawing.Point(4, 26);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(285, 156);
            this.tabPage7.TabIndex = 0;
            this.tabPage7.Text = "Assign";
            // 
            // btnAssignSelectedSection
            // 
            this.btnAssignSelectedSection.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnAssignSelectedSection.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnAssignSelectedSection.BackColor = System.Drawing.Color.Transparent;
            this.btnAssignSelectedSection.BorderColorDown = System.Drawing.Color.White;
            this.btnAssignSelectedSection.BorderColorUp = System.Drawing.Color.White;
            this.btnAssignSelectedSection.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRADIENT;
            this.btnAssignSelectedSection.ButtonColorDown = System.Drawing.Color.Black;
            this.btnAssignSelectedSection.ButtonColorUp = System.Drawing.Color.Black;
            this.btnAssignSelectedSection.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnAssignSelectedSection.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnAssignSelectedSection.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnAssignSelectedSection.ButtonImageOff = null;
            this.btnAssignSelectedSection.ButtonImageOn = null;
            this.btnAssignSelectedSection.ButtonOn = false;
            this.btnAssignSelectedSection.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_DEFAULT;
            this.btnAssignSelectedSection.ButtonToggleMode = false;
            this.btnAssignSelectedSection.CornerRadius = 3;
            this.btnAssignSelectedSection.CornerRadiusLowerLeft = 11;
            this.btnAssignSelectedSection.CornerRadiusLowerRight = 11;
            this.btnAssignSelectedSection.CornerRadiusUpperLeft = 11;
            this.btnAssignSelectedSection.CornerRadiusUpperRight = 11;
            this.btnAssignSelectedSection.DrawIndividualCorners = false;
            this.btnAssignSelectedSection.EnableImage = false;
            this.btnAssignSelectedSection.EnableShadow = true;
            this.btnAssignSelectedSection.EnableText = true;
            this.btnAssignSelectedSection.ImageCentered = true;
            this.btnAssignSelectedSection.ImageOffsetX = -1;
            this.btnAssignSelectedSection.Location = new System.Drawing.Point(45, 48);
            this.btnAssignSelectedSection.Name = "btnAssignSelectedSection";
            this.btnAssignSelectedSection.SetParent = this.tabPage7;
            this.btnAssignSelectedSection.ShadowColor = System.Drawing.Color.Black;
            this.btnAssignSelectedSection.ShadowThickness = 3;
            this.btnAssignSelectedSection.Size = new System.Drawing.Size(199, 28);
            this.btnAssignSelectedSection.TabIndex = 17;
            this.btnAssignSelectedSection.TextColorDown = System.Drawing.Color.White;
            this.btnAssignSelectedSection.TextColorUp = System.Drawing.Color.White;
            this.btnAssignSelectedSection.TextDown = "Assign Selected Section";
            this.btnAssignSelectedSection.TextFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAssignSelectedSection.TextOffsetX = 2;
            this.btnAssignSelectedSection.TextUp = "Assign Selected Section";
            this.toolTip.SetToolTip(this.btnAssignSelectedSection, "Assign the current selected Job to the currend selected scan fields");
            this.btnAssignSelectedSection.TransparentColor = System.Drawing.Color.Magenta;
            this.btnAssignSelectedSection.Click += new System.EventHandler(this.OnAssignMosaicSection);
            // 
            // btnMoveToMosaicSectionEndPoint
            // 
            this.btnMoveToMosaicSectionEndPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnMoveToMosaicSectionEndPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnMoveToMosaicSectionEndPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveToMosaicSectionEndPoint.BorderColorDown = System.Drawing.Color.White;
            this.btnMoveToMosaicSectionEndPoint.BorderColorUp = System.Drawing.Color.White;
            this.btnMoveToMosaicSectionEndPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRADIENT;
            this.btnMoveToMosaicSectionEndPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMoveToMosaicSectionEndPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMoveToMosaicSectionEndPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToMosaicSectionEndPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnMoveToMosaicSectionEndPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnMoveToMosaicSectionEndPoint.ButtonImageOff = null;
            this.btnMoveToMosaicSectionEndPoint.ButtonImageOn = null;
            this.btnMoveToMosaicSectionEndPoint.ButtonOn = false;
            this.btnMoveToMosaicSectionEndPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_STYLE_4;
            this.btnMoveToMosaicSectionEndPoint.ButtonToggleMode = true;
            this.btnMoveToMosaicSectionEndPoint.CornerRadius = 11;
            this.btnMoveToMosaicSectionEndPoint.CornerRadiusLowerRight = 3;
            this.btnMoveToMosaicSectionEndPoint.CornerRadiusUpperRight = 3;
            this.btnMoveToMosaicSectionEndPoint.DrawIndividualCorners = true;
            this.btnMoveToMosaicSectionEndPoint.EnableImage = false;
            this.btnMoveToMosaicSectionEndPoint.EnableShadow = true;
            this.btnMoveToMosaicSectionEndPoint.EnableText = true;
            this.btnMoveToMosaicSectionEndPoint.ImageCentered = true;
            this.btnMoveToMosaicSectionEndPoint.ImageOffsetX = 0;
            this.btnMoveToMosaicSectionEndPoint.Location = new System.Drawing.Point(146, 67);
            this.btnMoveToMosaicSectionEndPoint.Name = "btnMoveToMosaicSectionEndPoint";
            this.btnMoveToMosaicSectionEndPoint.SetParent = this.tabPage8;
            this.btnMoveToMosaicSectionEndPoint.ShadowColor = System.Drawing.Color.Black;
            this.btnMoveToMosaicSectionEndPoint.ShadowThickness = 3;
            this.btnMoveToMosaicSectionEndPoint.Size = new System.Drawing.Size(111, 28);
            this.btnMoveToMosaicSectionEndPoint.TabIndex = 17;
            this.btnMoveToMosaicSectionEndPoint.TextColorDown = System.Drawing.Color.White;
            this.btnMoveToMosaicSectionEndPoint.TextColorUp = System.Drawing.Color.White;
            this.btnMoveToMosaicSectionEndPoint.TextDown = "Move To Active";
            this.btnMoveToMosaicSectionEndPoint.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnMoveToMosaicSectionEndPoint.TextOffsetX = 5;
            this.btnMoveToMosaicSectionEndPoint.TextUp = "Move To Inactive";
            this.toolTip.SetToolTip(this.btnMoveToMosaicSectionEndPoint, "The stage will move back to the START(!) position of the mosaic section selected " +
        "in the list (lower, right corner)");
            this.btnMoveToMosaicSectionEndPoint.TransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveToMosaicSectionEndPoint.Click += new System.EventHandler(this.OnEditMosaicSection);
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.tabPage8.Controls.Add(this.btnMoveToMosaicSectionEndPoint);
            this.tabPage8.Controls.Add(this.btnMoveToMosaicSectionStartPoint);
            this.tabPage8.Controls.Add(this.mosImg8);
            this.tabPage8.Controls.Add(this.btnDeleteAllSectiosnInList);
            this.tabPage8.Controls.Add(this.btnDeleteSectionInList);
            this.tabPage8.ForeColor = System.Drawing.Color.Black;
            this.tabPage8.Location = new System.Drawing.Point(4, 26);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(285, 156);
            this.tabPage8.TabIndex = 1;
            this.tabPage8.Text = "Edit";
            // 
            // btnMoveToMosaicSectionStartPoint
            // 
            this.btnMoveToMosaicSectionStartPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnMoveToMosaicSectionStartPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnMoveToMosaicSectionStartPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveToMosaicSectionStartPoint.BorderColorDown = System.Drawing.Color.White;
            this.btnMoveToMosaicSectionStartPoint.BorderColorUp = System.Drawing.Color.White;
            this.btnMoveToMosaicSectionStartPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRADIENT;
            this.btnMoveToMosaicSectionStartPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMoveToMosaicSectionStartPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMoveToMosaicSectionStartPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToMosaicSectionStartPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnMoveToMosaicSectionStartPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnMoveToMosaicSectionStartPoint.ButtonImageOff = null;
            this.btnMoveToMosaicSectionStartPoint.ButtonImageOn = null;
            this.btnMoveToMosaicSectionStartPoint.ButtonOn = false;
            this.btnMoveToMosaicSectionStartPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_STYLE_4;
            this.btnMoveToMosaicSectionStartPoint.ButtonToggleMode = true;
            this.btnMoveToMosaicSectionStartPoint.CornerRadius = 11;
            this.btnMoveToMosaicSectionStartPoint.CornerRadiusLowerRight = 3;
            this.btnMoveToMosaicSectionStartPoint.CornerRadiusUpperRight = 3;
            this.btnMoveToMosaicSectionStartPoint.DrawIndividualCorners = true;
            this.btnMoveToMosaicSectionStartPoint.EnableImage = false;
            this.btnMoveToMosaicSectionStartPoint.EnableShadow = true;
            this.btnMoveToMosaicSectionStartPoint.EnableText = true;
            this.btnMoveToMosaicSectionStartPoint.ImageCentered = true;
            this.btnMoveToMosaicSectionStartPoint.ImageOffsetX = 0;
            this.btnMoveToMosaicSectionStartPoint.Location = new System.Drawing.Point(146, 32);
            this.btnMoveToMosaicSectionStartPoint.Name = "btnMoveToMosaicSectionStartPoint";
            this.btnMoveToMosaicSectionStartPoint.SetParent = this.tabPage8;
            this.btnMoveToMosaicSectionStartPoint.ShadowColor = System.Drawing.Color.Black;
            this.btnMoveToMosaicSectionStartPoint.ShadowThickness = 3;
            this.btnMoveToMosaicSectionStartPoint.Size = new System.Drawing.Size(111, 28);
            this.btnMoveToMosaicSectionStartPoint.TabIndex = 17;
            this.btnMoveToMosaicSectionStartPoint.TextColorDown = System.Drawing.Color.White;
            this.btnMoveToMosaicSectionStartPoint.TextColorUp = System.Drawing.Color.White;
            this.btnMoveToMosaicSectionStartPoint.TextDown = "MoveTo Active";
            this.btnMoveToMosaicSectionStartPoint.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnMoveToMosaicSectionStartPoint.TextOffsetX = 5;
            this.btnMoveToMosaicSectionStartPoint.TextUp = "MoveTo Inactive";
            this.toolTip.SetToolTip(this.btnMoveToMosaicSectionStartPoint, "The stage will move back to the START(!) position of the mosaic section selected " +
        "in the list (upper, left corner)");
            this.btnMoveToMosaicSectionStartPoint.TransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveToMosaicSectionStartPoint.Click += new System.EventHandler(this.OnEditMosaicSection);
            // 
            // mosImg8
            // 
            this.mosImg8.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mosImg8.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mosImg8.BackColor = System.Drawing.Color.Transparent;
            this.mosImg8.BorderColorDown = System.Drawing.Color.White;
            this.mosImg8.BorderColorUp = System.Drawing.Color.White;
            this.mosImg8.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRADIENT;
            this.mosImg8.ButtonColorDown = System.Drawing.Color.Transparent;
            this.mosImg8.ButtonColorUp = System.Drawing.Color.Transparent;
            this.mosImg8.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.mosImg8.ButtonGradientColorDown = System.Drawing.Color.Transparent;
            this.mosImg8.ButtonGradientColorUp = System.Drawing.Color.Transparent;
            this.mosImg8.ButtonImageOff = RenvaVel.Properties.Resources.MosaicUpperlLeftPoint5;
            this.mosImg8.ButtonImageOn = null;
            this.mosImg8.ButtonOn = false;
            this.mosImg8.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_STYLE_3;
            this.mosImg8.ButtonToggleMode = false;
            this.mosImg8.CornerRadius = 11;
            this.mosImg8.CornerRadiusLowerLeft = 11;
            this.mosImg8.CornerRadiusUpperLeft = 11;
            this.mosImg8.DrawIndividualCorners = false;
            this.mosImg8.EnableImage = true;
            this.mosImg8.EnableShadow = false;
            this.mosImg8.EnableText = false;
            this.mosImg8.ImageCentered = true;
            this.mosImg8.ImageOffsetX = -1;
            this.mosImg8.Location = new System.Drawing.Point(33, 10);
            this.mosImg8.Name = "mosImg8";
            this.mosImg8.OutLineThickness = 0.2D;
            this.mosImg8.SetParent = this.tabPage8;
            this.mosImg8.ShadowColor = System.Drawing.Color.Black;
            this.mosImg8.ShadowThickness = 3;
            this.mosImg8.Size = new System.Drawing.Size(106, 110);
            this.mosImg8.TabIndex = 17;
            this.mosImg8.TextColorDown = System.Drawing.Color.White;
            this.mosImg8.TextColorUp = System.Drawing.Color.White;
            this.mosImg8.TextDown = "Learn";
            this.mosImg8.TextFont = new System.Drawing.Font("Arial", 10F);
            this.mosImg8.TextOffsetX = 4;
            this.mosImg8.TextUp = "Learn";
            this.toolTip.SetToolTip(this.mosImg8, "The lower, right stage position where the mosaic area will END(!)");
            this.mosImg8.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // btnDeleteAllSectiosnInList
            // 
            this.btnDeleteAllSectiosnInList.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnDeleteAllSectiosnInList.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnDeleteAllSectiosnInList.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteAllSectiosnInList.BorderColorDown = System.Drawing.Color.White;
            this.btnDeleteAllSectiosnInList.BorderColorUp = System.Drawing.Color.White;
            this.btnDeleteAllSectiosnInList.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRADIENT;
            this.btnDeleteAllSectiosnInList.ButtonColorDown = System.Drawing.Color.Black;
            this.btnDeleteAllSectiosnInList.ButtonColorUp = System.Drawing.Color.Black;
            this.btnDeleteAllSectiosnInList.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnDeleteAllSectiosnInList.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnDeleteAllSectiosnInList.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnDeleteAllSectiosnInList.ButtonImageOff = null;
            this.btnDeleteAllSectiosnInList.ButtonImageOn = null;
            this.btnDeleteAllSectiosnInList.ButtonOn = false;
            this.btnDeleteAllSectiosnInList.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_DEFAULT;
            this.btnDeleteAllSectiosnInList.ButtonToggleMode = false;
            this.btnDeleteAllSectiosnInList.CornerRadius = 3;
            this.btnDeleteAllSectiosnInList.CornerRadiusLowerLeft = 11;
            this.btnDeleteAllSectiosnInList.CornerRadiusLowerRight = 11;
            this.btnDeleteAllSectiosnInList.CornerRadiusUpperLeft = 11;
            this.btnDeleteAllSectiosnInList.CornerRadiusUpperRight = 11;
            this.btnDeleteAllSectiosnInList.DrawIndividualCorners = false;
            this.btnDeleteAllSectiosnInList.EnableImage = false;
            this.btnDeleteAllSectiosnInList.EnableShadow = true;
            this.btnDeleteAllSectiosnInList.EnableText = true;
            this.btnDeleteAllSectiosnInList.ImageCentered = true;
            this.btnDeleteAllSectiosnInList.ImageOffsetX = -1;
            this.btnDeleteAllSectiosnInList.Location = new System.Drawing.Point(34, 124);
            this.btnDeleteAllSectiosnInList.Name = "btnDeleteAllSectiosnInList";
            this.btnDeleteAllSectiosnInList.SetParent = this.tabPage8;
            this.btnDeleteAllSectiosnInList.ShadowColor = System.Drawing.Color.Black;
            this.btnDeleteAllSectiosnInList.ShadowThickness = 3;
            this.btnDeleteAllSectiosnInList.Size = new System.Drawing.Size(102, 29);
            this.btnDeleteAllSectiosnInList.TabIndex = 17;
            this.btnDeleteAllSectiosnInList.TextColorDown = System.Drawing.Color.White;
            this.btnDeleteAllSectiosnInList.TextColorUp = System.Drawing.Color.White;
            this.btnDeleteAllSectiosnInList.TextDown = "Delete All(!)";
            this.btnDeleteAllSectiosnInList.TextFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteAllSectiosnInList.TextOffsetX = 2;
            this.btnDeleteAllSectiosnInList.TextUp = "Delete All(!)";
            this.toolTip.SetToolTip(this.btnDeleteAllSectiosnInList, "Delete the Jobs assigned to the current selected scan fields");
            this.btnDeleteAllSectiosnInList.TransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteAllSectiosnInList.Click += new System.EventHandler(this.OnEditMosaicSection);
            // 
            // btnDeleteSectionInList
            // 
            this.btnDeleteSectionInList.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnDeleteSectionInList.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnDeleteSectionInList.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteSectionInList.BorderColorDown = System.Drawing.Color.White;
            this.btnDeleteSectionInList.BorderColorUp = System.Drawing.Color.White;
            this.btnDeleteSectionInList.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRADIENT;
            this.btnDeleteSectionInList.ButtonColorDown = System.Drawing.Color.Black;
            this.btnDeleteSectionInList.ButtonColorUp = System.Drawing.Color.Black;
            this.btnDeleteSectionInList.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnDeleteSectionInList.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnDeleteSectionInList.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnDeleteSectionInList.ButtonImageOff = null;
            this.btnDeleteSectionInList.ButtonImageOn = null;
            this.btnDeleteSectionInList.ButtonOn = false;
            this.btnDeleteSectionInList.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_DEFAULT;
            this.btnDeleteSectionInList.ButtonToggleMode = false;
            this.btnDeleteSectionInList.CornerRadius = 3;
            this.btnDeleteSectionInList.CornerRadiusLowerLeft = 11;
            this.btnDeleteSectionInList.CornerRadiusLowerRight = 11;
            this.btnDeleteSectionInList.CornerRadiusUpperLeft = 11;
            this.btnDeleteSectionInList.CornerRadiusUpperRight = 11;
            this.btnDeleteSectionInList.DrawIndividualCorners = false;
            this.btnDeleteSectionInList.EnableImage = false;
            this.btnDeleteSectionInList.EnableShadow = true;
            this.btnDeleteSectionInList.EnableText = true;
            this.btnDeleteSectionInList.ImageCentered = true;
            this.btnDeleteSectionInList.ImageOffsetX = -1;
            this.btnDeleteSectionInList.Location = new System.Drawing.Point(146, 124);
            this.btnDeleteSectionInList.Name = "btnDeleteSectionInList";
            this.btnDeleteSectionInList.SetParent = this.tabPage8;
            this.btnDeleteSectionInList.ShadowColor = System.Drawing.Color.Black;
            this.btnDeleteSectionInList.ShadowThickness = 3;
            this.btnDeleteSectionInList.Size = new System.Drawing.Size(111, 29);
            this.btnDeleteSectionInList.TabIndex = 17;
            this.btnDeleteSectionInList.TextColorDown = System.Drawing.Color.White;
            this.btnDeleteSectionInList.TextColorUp = System.Drawing.Color.White;
            this.btnDeleteSectionInList.TextDown = "Delete Section";
            this.btnDeleteSectionInList.TextFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteSectionInList.TextOffsetX = 2;
            this.btnDeleteSectionInList.TextUp = "Delete Section";
            this.toolTip.SetToolTip(this.btnDeleteSectionInList, "Delete the Jobs assigned to the current selected scan fields");
            this.btnDeleteSectionInList.TransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteSectionInList.Click += new System.EventHandler(this.OnEditMosaicSection);
            // 
            // lblStartCoordinateForWell
            // 
            this.lblStartCoordinateForWell.BackColor = System.Drawing.Color.Transparent;
            this.lblStartCoordinateForWell.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            this.lblStartCoordinateForWell.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.lblStartCoordinateForWell.Location = new System.Drawing.Point(158, 186);
            this.lblStartCoordinateForWell.Name = "lblStartCoordinateForWell";
            this.lblStartCoordinateForWell.Size = new System.Drawing.Size(149, 15);
        }
    }
}
