/*
 * Sets layout, styling, tooltips and event handlers for the autofocus, focus-plane and
 * drift-compensation controls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;

namespace RenvaVel.MatrixApp4
{
	public partial class MatrixApplication4 : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// No control is created here, so every field must already hold an instance before this
		/// runs.
		/// </summary>
		private void InitializeComponentPart5(){
				this.toolTip.SetToolTip(this.btnSaveTemplate, "Will save the current scanning template");
				this.btnSaveTemplate.TransparentColor = System.Drawing.Color.Magenta;
				this.btnSaveTemplate.Click += new System.EventHandler(this.OnLoadSaveClick);
				this.btnEnableRubberBand2.AutoScrollMargin = new System.Drawing.Size(0, 0);
				this.btnEnableRubberBand2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
				this.btnEnableRubberBand2.BackColor = System.Drawing.Color.Transparent;
				this.btnEnableRubberBand2.BorderColorDown = System.Drawing.Color.White;
				this.btnEnableRubberBand2.BorderColorUp = System.Drawing.Color.White;
				this.btnEnableRubberBand2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
				this.btnEnableRubberBand2.ButtonColorDown = System.Drawing.Color.Black;
				this.btnEnableRubberBand2.ButtonColorUp = System.Drawing.Color.Black;
				this.btnEnableRubberBand2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
				this.btnEnableRubberBand2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
				this.btnEnableRubberBand2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
				this.btnEnableRubberBand2.ButtonImageOff = global::RenvaVel.Properties.Resources.SelectRange;
				this.btnEnableRubberBand2.ButtonImageOn = global::RenvaVel.Properties.Resources.Stage;
				this.btnEnableRubberBand2.ButtonOn = false;
				this.btnEnableRubberBand2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.CIRCLE;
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
				this.btnEnableRubberBand2.Click += new System.EventHandler(this.OnDesignMode);
				this.btnIndividualAFScanFieldPattern.AutoScrollMargin = new System.Drawing.Size(0, 0);
				this.btnIndividualAFScanFieldPattern.AutoScrollMinSize = new System.Drawing.Size(0, 0);
				this.btnIndividualAFScanFieldPattern.BackColor = System.Drawing.Color.Transparent;
				this.btnIndividualAFScanFieldPattern.BorderColorDown = System.Drawing.Color.White;
				this.btnIndividualAFScanFieldPattern.BorderColorUp = System.Drawing.Color.White;
				this.btnIndividualAFScanFieldPattern.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
				this.btnIndividualAFScanFieldPattern.ButtonColorDown = System.Drawing.Color.Black;
				this.btnIndividualAFScanFieldPattern.ButtonColorUp = System.Drawing.Color.Black;
				this.btnIndividualAFScanFieldPattern.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
				this.btnIndividualAFScanFieldPattern.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
				this.btnIndividualAFScanFieldPattern.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
				this.btnIndividualAFScanFieldPattern.ButtonImageOff = global::RenvaVel.Properties.Resources.AFType20;
				this.btnIndividualAFScanFieldPattern.ButtonImageOn = global::RenvaVel.Properties.Resources.AFType20;
				this.btnIndividualAFScanFieldPattern.ButtonOn = false;
				this.btnIndividualAFScanFieldPattern.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RECTANGLE;
				this.btnIndividualAFScanFieldPattern.ButtonToggleMode = true;
				this.btnIndividualAFScanFieldPattern.DrawIndividualCorners = false;
				this.btnIndividualAFScanFieldPattern.EnableImage = true;
				this.btnIndividualAFScanFieldPattern.EnableShadow = true;
				this.btnIndividualAFScanFieldPattern.EnableText = false;
				this.btnIndividualAFScanFieldPattern.ImageCentered = true;
				this.btnIndividualAFScanFieldPattern.ImageOffsetX = -1;
				this.btnIndividualAFScanFieldPattern.Location = new System.Drawing.Point(217, 64);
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
				this.btnStandardAFWellPattern.AutoScrollMargin = new System.Drawing.Size(0, 0);
				this.btnStandardAFWellPattern.AutoScrollMinSize = new System.Drawing.Size(0, 0);
				this.btnStandardAFWellPattern.BackColor = System.Drawing.Color.Transparent;
				this.btnStandardAFWellPattern.BorderColorDown = System.Drawing.Color.White;
				this.btnStandardAFWellPattern.BorderColorUp = System.Drawing.Color.White;
				this.btnStandardAFWellPattern.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
				this.btnStandardAFWellPattern.ButtonColorDown = System.Drawing.Color.Black;
				this.btnStandardAFWellPattern.ButtonColorUp = System.Drawing.Color.Black;
				this.btnStandardAFWellPattern.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
				this.btnStandardAFWellPattern.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
				this.btnStandardAFWellPattern.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
				this.btnStandardAFWellPattern.ButtonImageOff = global::RenvaVel.Properties.Resources.AFType13_1;
				this.btnStandardAFWellPattern.ButtonImageOn = global::RenvaVel.Properties.Resources.AFType13_1;
				this.btnStandardAFWellPattern.ButtonOn = false;
				this.btnStandardAFWellPattern.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RECTANGLE;
				this.btnStandardAFWellPattern.ButtonToggleMode = true;
				this.btnStandardAFWellPattern.DrawIndividualCorners = false;
				this.btnStandardAFWellPattern.EnableImage = true;
				this.btnStandardAFWellPattern.EnableShadow = true;
				this.btnStandardAFWellPattern.EnableText = false;
				this.btnStandardAFWellPattern.ImageCentered = true;
				this.btnStandardAFWellPattern.ImageOffsetX = -1;
				this.btnStandardAFWellPattern.Location = new System.Drawing.Point(113, 64);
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
				this.toolTip.SetToolTip(this.btnStandardAFWellPattern, "Only one point in the middle of each scan matrix (well) will used to generate the focus map. All scan fields in the scan matrix will get the same z value");
				this.btnStandardAFWellPattern.TransparentColor = System.Drawing.Color.Magenta;
				this.btnStandardAFWellPattern.Click += new System.EventHandler(this.OnFocusMapPattern);
				this.btnStandardAFScanFieldPattern.AutoScrollMargin = new System.Drawing.Size(0, 0);
				this.btnStandardAFScanFieldPattern.AutoScrollMinSize = new System.Drawing.Size(0, 0);
				this.btnStandardAFScanFieldPattern.BackColor = System.Drawing.Color.Transparent;
				this.btnStandardAFScanFieldPattern.BorderColorDown = System.Drawing.Color.White;
				this.btnStandardAFScanFieldPattern.BorderColorUp = System.Drawing.Color.White;
				this.btnStandardAFScanFieldPattern.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
				this.btnStandardAFScanFieldPattern.ButtonColorDown = System.Drawing.Color.Black;
				this.btnStandardAFScanFieldPattern.ButtonColorUp = System.Drawing.Color.Black;
				this.btnStandardAFScanFieldPattern.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
				this.btnStandardAFScanFieldPattern.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
				this.btnStandardAFScanFieldPattern.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
				this.btnStandardAFScanFieldPattern.ButtonImageOff = global::RenvaVel.Properties.Resources.AFType11;
				this.btnStandardAFScanFieldPattern.ButtonImageOn = global::RenvaVel.Properties.Resources.AFType11;
				this.btnStandardAFScanFieldPattern.ButtonOn = true;
				this.btnStandardAFScanFieldPattern.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.CIRCLE;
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
				this.btnStandardAFScanFieldPattern.Location = new System.Drawing.Point(9, 64);
				this.btnStandardAFScanFieldPattern.Name = "btnStandardAFScanFieldPattern";
				this.btnStandardAFScanFieldPattern.SetParent = this.tabPattern;
				this.btnStandardAFScanFieldPattern.ShadowColor = System.Drawing.Color.Black;
				this.btnStandardAFScanFieldPattern.ShadowThickness = 3;
				this.btnStandardAFScanFieldPattern.Size = new System.Drawing.Size(52, 52);
				this.btnStandardAFScanFieldPattern.TabIndex = 13;
				this.btnStandardAFScanFieldPattern.TextColorDown = System.Drawing.Color.White;
				this.btnStandardAFScanFieldPattern.TextColorUp = System.Drawing.Color.White;
				this.btnStandardAFScanFieldPattern.TextDown = "Button On";
				this.btnStandardAFScanFieldPattern.TextFont = new System.Drawing.Font("Arial", 10F);
				this.btnStandardAFScanFieldPattern.TextOffsetX = 0;
				this.btnStandardAFScanFieldPattern.TextUp = "Button Off";
				this.toolTip.SetToolTip(this.btnStandardAFScanFieldPattern, "Multiple AF points (as adjusted using the point density) will used to generate the focus map");
				this.btnStandardAFScanFieldPattern.TransparentColor = System.Drawing.Color.Magenta;
				this.btnStandardAFScanFieldPattern.Click += new System.EventHandler(this.OnFocusMapPattern);
				this.btnCornerPointAFWellPattern.AutoScrollMargin = new System.Drawing.Size(0, 0);
				this.btnCornerPointAFWellPattern.AutoScrollMinSize = new System.Drawing.Size(0, 0);
				this.btnCornerPointAFWellPattern.BackColor = System.Drawing.Color.Transparent;
				this.btnCornerPointAFWellPattern.BorderColorDown = System.Drawing.Color.White;
				this.btnCornerPointAFWellPattern.BorderColorUp = System.Drawing.Color.White;
				this.btnCornerPointAFWellPattern.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
				this.btnCornerPointAFWellPattern.ButtonColorDown = System.Drawing.Color.Black;
				this.btnCornerPointAFWellPattern.ButtonColorUp = System.Drawing.Color.Black;
				this.btnCornerPointAFWellPattern.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
				this.btnCornerPointAFWellPattern.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
				this.btnCornerPointAFWellPattern.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
				this.btnCornerPointAFWellPattern.ButtonImageOff = global::RenvaVel.Properties.Resources.AFType14;
				this.btnCornerPointAFWellPattern.ButtonImageOn = global::RenvaVel.Properties.Resources.AFType14;
				this.btnCornerPointAFWellPattern.ButtonOn = false;
				this.btnCornerPointAFWellPattern.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RECTCIRC;
				this.btnCornerPointAFWellPattern.ButtonToggleMode = true;
				this.btnCornerPointAFWellPattern.CornerRadius = 11;
				this.btnCornerPointAFWellPattern.CornerRadiusLowerRight = 3;
				this.btnCornerPointAFWellPattern.CornerRadiusUpperRight = 3;
				this.btnCornerPointAFWellPattern.DrawIndividualCorners = true;
				this.btnCornerPointAFWellPattern.EnableImage = true;
				this.btnCornerPointAFWellPattern.EnableShadow = true;
				this.btnCornerPointAFWellPattern.EnableText = false;
				this.btnCornerPointAFWellPattern.ImageCentered = true;
				this.btnCornerPointAFWellPattern.ImageOffsetX = -1;
				this.btnCornerPointAFWellPattern.Location = new System.Drawing.Point(165, 64);
				this.btnCornerPointAFWellPattern.Name = "btnCornerPointAFWellPattern";
				this.btnCornerPointAFWellPattern.SetParent = this.tabPattern;
				this.btnCornerPointAFWellPattern.ShadowColor = System.Drawing.Color.Black;
				this.btnCornerPointAFWellPattern.ShadowThickness = 3;
				this.btnCornerPointAFWellPattern.Size = new System.Drawing.Size(52, 52);
				this.btnCornerPointAFWellPattern.TabIndex = 16;
				this.btnCornerPointAFWellPattern.TextColorDown = System.Drawing.Color.White;
				this.btnCornerPointAFWellPattern.TextColorUp = System.Drawing.Color.White;
				this.btnCornerPointAFWellPattern.TextDown = "Button On";
				this.btnCornerPointAFWellPattern.TextFont = new System.Drawing.Font("Arial", 10F);
				this.btnCornerPointAFWellPattern.TextOffsetX = 0;
				this.btnCornerPointAFWellPattern.TextUp = "Button Off";
				this.toolTip.SetToolTip(this.btnCornerPointAFWellPattern, "Only the middle points of the corner wells will used to generate the focus map.");
				this.btnCornerPointAFWellPattern.TransparentColor = System.Drawing.Color.Magenta;
				this.btnCornerPointAFWellPattern.Click += new System.EventHandler(this.OnFocusMapPattern);
				this.btnCornerPointAFScanFieldPattern.AutoScrollMargin = new System.Drawing.Size(0, 0);
				this.btnCornerPointAFScanFieldPattern.AutoScrollMinSize = new System.Drawing.Size(0, 0);
				this.btnCornerPointAFScanFieldPattern.BackColor = System.Drawing.Color.Transparent;
				this.btnCornerPointAFScanFieldPattern.BorderColorDown = System.Drawing.Color.White;
				this.btnCornerPointAFScanFieldPattern.BorderColorUp = System.Drawing.Color.White;
				this.btnCornerPointAFScanFieldPattern.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
				this.btnCornerPointAFScanFieldPattern.ButtonColorDown = System.Drawing.Color.Black;
				this.btnCornerPointAFScanFieldPattern.ButtonColorUp = System.Drawing.Color.Black;
				this.btnCornerPointAFScanFieldPattern.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
				this.btnCornerPointAFScanFieldPattern.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
				this.btnCornerPointAFScanFieldPattern.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
				this.btnCornerPointAFScanFieldPattern.ButtonImageOff = global::RenvaVel.Properties.Resources.AFType12;
				this.btnCornerPointAFScanFieldPattern.ButtonImageOn = global::RenvaVel.Properties.Resources.AFType12;
				this.btnCornerPointAFScanFieldPattern.ButtonOn = false;
				this.btnCornerPointAFScanFieldPattern.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RECTANGLE;
				this.btnCornerPointAFScanFieldPattern.ButtonToggleMode = true;
				this.btnCornerPointAFScanFieldPattern.DrawIndividualCorners = false;
				this.btnCornerPointAFScanFieldPattern.EnableImage = true;
				this.btnCornerPointAFScanFieldPattern.EnableShadow = true;
				this.btnCornerPointAFScanFieldPattern.EnableText = false;
				this.btnCornerPointAFScanFieldPattern.ImageCentered = true;
				this.btnCornerPointAFScanFieldPattern.ImageOffsetX = -1;
				this.btnCornerPointAFScanFieldPattern.Location = new System.Drawing.Point(61, 64);
				this.btnCornerPointAFScanFieldPattern.Name = "btnCornerPointAFScanFieldPattern";
				this.btnCornerPointAFScanFieldPattern.SetParent = this.tabPattern;
				this.btnCornerPointAFScanFieldPattern.ShadowColor = System.Drawing.Color.Black;
				this.btnCornerPointAFScanFieldPattern.ShadowThickness = 3;
				this.btnCornerPointAFScanFieldPattern.Size = new System.Drawing.Size(52, 52);
				this.btnCornerPointAFScanFieldPattern.TabIndex = 12;
				this.btnCornerPointAFScanFieldPattern.TextColorDown = System.Drawing.Color.White;
				this.btnCornerPointAFScanFieldPattern.TextColorUp = System.Drawing.Color.White;
				this.btnCornerPointAFScanFieldPattern.TextDown = "Button On";
				this.btnCornerPointAFScanFieldPattern.TextFont = new System.Drawing.Font("Arial", 10F);
				this.btnCornerPointAFScanFieldPattern.TextOffsetX = 0;
				this.btnCornerPointAFScanFieldPattern.TextUp = "Button Off";
				this.toolTip.SetToolTip(this.btnCornerPointAFScanFieldPattern, "Only the corner scan fields of each scan matrix in all wells will used to generate the focus map");
				this.btnCornerPointAFScanFieldPattern.TransparentColor = System.Drawing.Color.Magenta;
				this.btnCornerPointAFScanFieldPattern.Click += new System.EventHandler(this.OnFocusMapPattern);
				this.btnSetAutofocusPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
				this.btnSetAutofocusPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
				this.btnSetAutofocusPoint.BackColor = System.Drawing.Color.Transparent;
				this.btnSetAutofocusPoint.BorderColorDown = System.Drawing.Color.White;
				this.btnSetAutofocusPoint.BorderColorUp = System.Drawing.Color.White;
				this.btnSetAutofocusPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
				this.btnSetAutofocusPoint.ButtonColorDown = System.Drawing.Color.Black;
				this.btnSetAutofocusPoint.ButtonColorUp = System.Drawing.Color.Black;
				this.btnSetAutofocusPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
				this.btnSetAutofocusPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
				this.btnSetAutofocusPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
				this.btnSetAutofocusPoint.ButtonImageOff = null;
				this.btnSetAutofocusPoint.ButtonImageOn = null;
				this.btnSetAutofocusPoint.ButtonOn = false;
				this.btnSetAutofocusPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ALLROUNDED;
				this.btnSetAutofocusPoint.ButtonToggleMode = false;
				this.btnSetAutofocusPoint.CornerRadius = 3;
				this.btnSetAutofocusPoint.CornerRadiusLowerLeft = 11;
				this.btnSetAutofocusPoint.CornerRadiusLowerRight = 11;
				this.btnSetAutofocusPoint.CornerRadiusUpperLeft = 11;
				this.btnSetAutofocusPoint.CornerRadiusUpperRight = 11;
				this.btnSetAutofocusPoint.DrawIndividualCorners = false;
				this.btnSetAutofocusPoint.Enabled = false;
				this.btnSetAutofocusPoint.EnableImage = false;
				this.btnSetAutofocusPoint.EnableShadow = true;
				this.btnSetAutofocusPoint.EnableText = true;
				this.btnSetAutofocusPoint.ImageCentered = true;
				this.btnSetAutofocusPoint.ImageOffsetX = -1;
				this.btnSetAutofocusPoint.Location = new System.Drawing.Point(71, 114);
				this.btnSetAutofocusPoint.Name = "btnSetAutofocusPoint";
				this.btnSetAutofocusPoint.SetParent = this.tabPage11;
				this.btnSetAutofocusPoint.ShadowColor = System.Drawing.Color.Black;
				this.btnSetAutofocusPoint.ShadowThickness = 3;
				this.btnSetAutofocusPoint.Size = new System.Drawing.Size(123, 28);
				this.btnSetAutofocusPoint.TabIndex = 17;
				this.btnSetAutofocusPoint.TextColorDown = System.Drawing.Color.White;
				this.btnSetAutofocusPoint.TextColorUp = System.Drawing.Color.White;
				this.btnSetAutofocusPoint.TextDown = "Set AF Point";
				this.btnSetAutofocusPoint.TextFont = new System.Drawing.Font("Arial", 10F);
				this.btnSetAutofocusPoint.TextOffsetX = 1;
				this.btnSetAutofocusPoint.TextUp = "Set AF Point";
				this.toolTip.SetToolTip(this.btnSetAutofocusPoint, "AF = Individual Autofocus point");
				this.btnSetAutofocusPoint.TransparentColor = System.Drawing.Color.Magenta;
				this.btnSetAutofocusPoint.Click += new System.EventHandler(this.OnBtnIndividualAFPoint);
				this.tabPage11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
				this.tabPage11.Controls.Add(this.btnSetAutofocusPoint);
				this.tabPage11.Controls.Add(this.comboBoxAFJob);
				this.tabPage11.Controls.Add(this.label58);
				this.tabPage11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
				this.tabPage11.Location = new System.Drawing.Point(4, 26);
				this.tabPage11.Name = "tabPage11";
				this.tabPage11.Size = new System.Drawing.Size(264, 141);
				this.tabPage11.TabIndex = 2;
				this.tabPage11.Text = "Settings";
				this.toolTip.SetToolTip(this.tabPage11, "To edit, please disable the \"live image job\" check box (located in the upper, right corner)!");
				this.comboBoxAFJob.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
				this.comboBoxAFJob.ForeColor = System.Drawing.Color.White;
				this.comboBoxAFJob.FormattingEnabled = true;
				this.comboBoxAFJob.Location = new System.Drawing.Point(119, 37);
				this.comboBoxAFJob.Name = "comboBoxAFJob";
				this.comboBoxAFJob.Size = new System.Drawing.Size(123, 21);
				this.comboBoxAFJob.TabIndex = 55;
				this.toolTip.SetToolTip(this.comboBoxAFJob, "This is the list of thought Autofocus Scan Jobs possible to use for this experimen" +
						"t");
				this.label58.AutoSize = true;
				this.label58.BackColor = System.Drawing.Color.Transparent;
				this.label58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.label58.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
				this.label58.ImeMode = System.Windows.Forms.ImeMode.NoControl;
				this.label58.Location = new System.Drawing.Point(23, 40);
				this.label58.Name = "label58";
				this.label58.Size = new System.Drawing.Size(97, 13);
				this.label58.TabIndex = 56;
				this.label58.Text = "Select the AF Job :";
				this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				this.numAFScanRange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
				this.numAFScanRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				this.numAFScanRange.DecimalPlaces = 1;
				this.numAFScanRange.ForeColor = System.Drawing.Color.White;
				this.numAFScanRange.Location = new System.Drawing.Point(182, 12);
				this.numAFScanRange.Maximum = new decimal(new int[] {
																 10000,
																 0,
																 0,
																 0});
				this.numAFScanRange.Name = "numAFScanRange";
				this.numAFScanRange.Size = new System.Drawing.Size(76, 20);
				this.numAFScanRange.TabIndex = 59;
				this.numAFScanRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
				this.toolTip.SetToolTip(this.numAFScanRange, "The whole scan range in µm the autofocus procedure will try to find the autofocus" +
						" (Remark: The maximal range is the half length of the working distance of the s" +
						"elected objective)");
				this.numAFScanRange.Value = new decimal(new int[] {
																20,
																0,
																0,
																0});
				this.numAFScanRange.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
				this.numAFPointDesity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
				this.numAFPointDesity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				this.numAFPointDesity.ForeColor = System.Drawing.Color.White;
				this.numAFPointDesity.Location = new System.Drawing.Point(182, 62);
				this.numAFPointDesity.Maximum = new decimal(new int[] {
																   1000,
																   0,
																   0,
																   0});
				this.numAFPointDesity.Minimum = new decimal(new int[] {
																   1,
																   0,
																   0,
																   0});
				this.numAFPointDesity.Name = "numAFPointDesity";
				this.numAFPointDesity.Size = new System.Drawing.Size(76, 20);
				this.numAFPointDesity.TabIndex = 44;
				this.numAFPointDesity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
				this.toolTip.SetToolTip(this.numAFPointDesity, "The density of the autofocus measurement points in the scan matrix. 2 = every seco" +
						"nd scan field will auto focussed");
				this.numAFPointDesity.Value = new decimal(new int[] {
																 2,
																 0,
																 0,
																 0});
				this.numAFPointDesity.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
				this.btnTestAutoFocus.AutoScrollMargin = new System.Drawing.Size(0, 0);
				this.btnTestAutoFocus.AutoScrollMinSize = new System.Drawing.Size(0, 0);
				this.btnTestAutoFocus.BackColor = System.Drawing.Color.Transparent;
				this.btnTestAutoFocus.BorderColorDown = System.Drawing.Color.White;
				this.btnTestAutoFocus.BorderColorUp = System.Drawing.Color.White;
				this.btnTestAutoFocus.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
				this.btnTestAutoFocus.ButtonColorDown = System.Drawing.Color.Black;
				this.btnTestAutoFocus.ButtonColorUp = System.Drawing.Color.Black;
				this.btnTestAutoFocus.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
				this.btnTestAutoFocus.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
				this.btnTestAutoFocus.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
				this.btnTestAutoFocus.ButtonImageOff = null;
				this.btnTestAutoFocus.ButtonImageOn = null;
				this.btnTestAutoFocus.ButtonOn = false;
				this.btnTestAutoFocus.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ALLROUNDED;
				this.btnTestAutoFocus.ButtonToggleMode = false;
				this.btnTestAutoFocus.CornerRadius = 3;
				this.btnTestAutoFocus.CornerRadiusLowerLeft = 11;
				this.btnTestAutoFocus.CornerRadiusLowerRight = 11;
				this.btnTestAutoFocus.CornerRadiusUpperLeft = 11;
				this.btnTestAutoFocus.CornerRadiusUpperRight = 11;
				this.btnTestAutoFocus.DrawIndividualCorners = false;
				this.btnTestAutoFocus.EnableImage = false;
				this.btnTestAutoFocus.EnableShadow = true;
				this.btnTestAutoFocus.EnableText = true;
				this.btnTestAutoFocus.ImageCentered = true;
				this.btnTestAutoFocus.ImageOffsetX = -1;
				this.btnTestAutoFocus.Location = new System.Drawing.Point(66, 114);
				this.btnTestAutoFocus.Name = "btnTestAutoFocus";
				this.btnTestAutoFocus.SetParent = this.tabPage12;
				this.btnTestAutoFocus.ShadowColor = System.Drawing.Color.Black;
				this.btnTestAutoFocus.ShadowThickness = 3;
				this.btnTestAutoFocus.Size = new System.Drawing.Size(133, 28);
				this.btnTestAutoFocus.TabIndex = 17;
				this.btnTestAutoFocus.TextColorDown = System.Drawing.Color.White;
				this.btnTestAutoFocus.TextColorUp = System.Drawing.Color.White;
				this.btnTestAutoFocus.TextDown = "Test AF Settings";
				this.btnTestAutoFocus.TextFont = new System.Drawing.Font("Arial", 10F);
				this.btnTestAutoFocus.TextOffsetX = 2;
				this.btnTestAutoFocus.TextUp = "Test AF Settings";
				this.toolTip.SetToolTip(this.btnTestAutoFocus, "Make a single test of the current autofocus settings on the current stage positio" +
						"n");
				this.btnTestAutoFocus.TransparentColor = System.Drawing.Color.Magenta;
				this.btnTestAutoFocus.Click += new System.EventHandler(this.OnExperimentButtonClick);
				this.tabPage12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
				this.tabPage12.Controls.Add(this.numAFScanRange);
				this.tabPage12.Controls.Add(this.numAFPointDesity);
				this.tabPage12.Controls.Add(this.btnTestAutoFocus);
				this.tabPage12.Controls.Add(this.label54);
				this.tabPage12.Controls.Add(this.lbldz);
				this.tabPage12.Controls.Add(this.numAFCountSlices);
				this.tabPage12.Controls.Add(this.label56);
				this.tabPage12.Controls.Add(this.label57);
				this.tabPage12.ForeColor = System.Drawing.Color.Black;
				this.tabPage12.Location = new System.Drawing.Point(4, 26);
				this.tabPage12.Name = "tabPage12";
				this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
				this.tabPage12.Size = new System.Drawing.Size(264, 141);
				this.tabPage12.TabIndex = 0;
				this.tabPage12.Text = "Search Range";
				this.toolTip.SetToolTip(this.tabPage12, "To edit, please disable the \"live image job\" check box (located in the upper, rig" +
						"ht corner)!");
				this.label54.AutoSize = true;
				this.label54.BackColor = System.Drawing.Color.Transparent;
				this.label54.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.label54.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
				this.label54.Location = new System.Drawing.Point(109, 64);
				this.label54.Name = "label54";
				this.label54.Size = new System.Drawing.Size(73, 13);
				this.label54.TabIndex = 46;
				this.label54.Text = "Point density :";
				this.lbldz.BackColor = System.Drawing.Color.Transparent;
				this.lbldz.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.lbldz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
				this.lbldz.Location = new System.Drawing.Point(183, 81);
				this.lbldz.Name = "lbldz";
				this.lbldz.Size = new System.Drawing.Size(75, 13);
				this.lbldz.TabIndex = 62;
				this.lbldz.Text = "dz = 0.5  µm";
				this.lbldz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				this.numAFCountSlices.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
				this.numAFCountSlices.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				this.numAFCountSlices.ForeColor = System.Drawing.Color.White;
				this.numAFCountSlices.Location = new System.Drawing.Point(182, 37);
				this.numAFCountSlices.Maximum = new decimal(new int[] {
																   2000,
																   0,
																   0,
																   0});
				this.numAFCountSlices.Minimum = new decimal(new int[] {
																   1,
																   0,
																   0,
																   0});
				this.numAFCountSlices.Name = "numAFCountSlices";
				this.numAFCountSlices.Size = new System.Drawing.Size(76, 20);
				this.numAFCountSlices.TabIndex = 57;
				this.numAFCountSlices.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
				this.toolTip.SetToolTip(this.numAFCountSlices, "The count of slices assigned into the autofocus scan range (the higher this value" +
						" the precise the result)");
				this.numAFCountSlices.Value = new decimal(new int[] {
																 40,
																 0,
																 0,
																 0});
				this.numAFCountSlices.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
				this.label56.AutoSize = true;
				this.label56.BackColor = System.Drawing.Color.Transparent;
				this.label56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.label56.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
				this.label56.ImeMode = System.Windows.Forms.ImeMode.NoControl;
				this.label56.Location = new System.Drawing.Point(86, 14);
				this.label56.Name = "label56";
				this.label56.Size = new System.Drawing.Size(96, 13);
				this.label56.TabIndex = 60;
				this.label56.Text = "Scan Range (µm) :";
				this.label57.AutoSize = true;
				this.label57.BackColor = System.Drawing.Color.Transparent;
				this.label57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.label57.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
				this.label57.Location = new System.Drawing.Point(100, 39);
				this.label57.Name = "label57";
				this.label57.Size = new System.Drawing.Size(82, 13);
				this.label57.TabIndex = 58;
				this.label57.Text = "Count of slices :";
				this.numAFOffset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
				this.numAFOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				this.numAFOffset.DecimalPlaces = 1;
				this.numAFOffset.ForeColor = System.Drawing.Color.White;
				this.numAFOffset.Location = new System.Drawing.Point(133, 118);
				this.numAFOffset.Maximum = new decimal(new int[] {
																   10000,
																   0,
																   0,
																   0});
				this.numAFOffset.Minimum = new decimal(new int[] {
																   10000,
																   0,
																   0,
																   -2147483648});
				this.numAFOffset.Name = "numAFOffset";
				this.numAFOffset.Size = new System.Drawing.Size(76, 20);
				this.numAFOffset.TabIndex = 74;
				this.numAFOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
				this.toolTip.SetToolTip(this.numAFOffset, "The distance of the focus map in respect to the measured focus position");
				this.numAFOffset.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
				this.btnMoveToFocusPlane.AutoScrollMargin = new System.Drawing.Size(0, 0);
				this.btnMoveToFocusPlane.AutoScrollMinSize = new System.Drawing.Size(0, 0);
				this.btnMoveToFocusPlane.BackColor = System.Drawing.Color.Transparent;
				this.btnMoveToFocusPlane.BorderColorDown = System.Drawing.Color.White;
				this.btnMoveToFocusPlane.BorderColorUp = System.Drawing.Color.White;
				this.btnMoveToFocusPlane.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
				this.btnMoveToFocusPlane.ButtonColorDown = System.Drawing.Color.Black;
				this.btnMoveToFocusPlane.ButtonColorUp = System.Drawing.Color.Black;
				this.btnMoveToFocusPlane.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
				this.btnMoveToFocusPlane.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
				this.btnMoveToFocusPlane.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
				this.btnMoveToFocusPlane.ButtonImageOff = null;
				this.btnMoveToFocusPlane.ButtonImageOn = null;
				this.btnMoveToFocusPlane.ButtonOn = false;
				this.btnMoveToFocusPlane.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RECTCIRC;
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
				this.tabPage13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
				this.tabPage13.Controls.Add(this.numAFOffset);
				this.tabPage13.Controls.Add(this.btnMoveToFocusPlane);
				this.tabPage13.Controls.Add(this.label32);
				this.tabPage13.Controls.Add(this.btnMoveToImagePlane);
				this.tabPage13.Controls.Add(this.btnSetImagePlane);
				this.tabPage13.Controls.Add(this.btnSetFocusPlane);
				this.tabPage13.ForeColor = System.Drawing.Color.Black;
				this.tabPage13.Location = new System.Drawing.Point(4, 26);
				this.tabPage13.Name = "tabPage13";
				this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
				this.tabPage13.Size = new System.Drawing.Size(264, 141);
				this.tabPage13.TabIndex = 1;
				this.tabPage13.Text = "dz Offset";
				this.label32.AutoSize = true;
				this.label32.BackColor = System.Drawing.Color.Transparent;
				this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.label32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
				this.label32.ImeMode = System.Windows.Forms.ImeMode.NoControl;
				this.label32.Location = new System.Drawing.Point(55, 120);
				this.label32.Name = "label32";
				this.label32.Size = new System.Drawing.Size(78, 13);
				this.label32.TabIndex = 75;
				this.label32.Text = "dz Offset (µm) :";
				this.btnMoveToImagePlane.AutoScrollMargin = new System.Drawing.Size(0, 0);
				this.btnMoveToImagePlane.AutoScrollMinSize = new System.Drawing.Size(0, 0);
				this.btnMoveToImagePlane.BackColor = System.Drawing.Color.Transparent;
				this.btnMoveToImagePlane.BorderColorDown = System.Drawing.Color.White;
				this.btnMoveToImagePlane.BorderColorUp = System.Drawing.Color.White;
				this.btnMoveToImagePlane.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
				this.btnMoveToImagePlane.ButtonColorDown = System.Drawing.Color.Black;
				this.btnMoveToImagePlane.ButtonColorUp = System.Drawing.Color.Black;
				this.btnMoveToImagePlane.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
				this.btnMoveToImagePlane.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
				this.btnMoveToImagePlane.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
				this.btnMoveToImagePlane.ButtonImageOff = null;
				this.btnMoveToImagePlane.ButtonImageOn = null;
				this.btnMoveToImagePlane.ButtonOn = false;
				this.btnMoveToImagePlane.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RECTCIRC;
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
				this.btnSetImagePlane.AutoScrollMargin = new System.Drawing.Size(0, 0);
				this.btnSetImagePlane.AutoScrollMinSize = new System.Drawing.Size(0, 0);
				this.btnSetImagePlane.BackColor = System.Drawing.Color.Transparent;
				this.btnSetImagePlane.BorderColorDown = System.Drawing.Color.White;
				this.btnSetImagePlane.BorderColorUp = System.Drawing.Color.White;
				this.btnSetImagePlane.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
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
				this.toolTip.SetToolTip(this.btnSetImagePlane, "The image plane is the z position where to acquire the images for the experiment." +
						" It is dz away of the focus plane!");
				this.btnSetImagePlane.TransparentColor = System.Drawing.Color.Magenta;
				this.btnSetImagePlane.Click += new System.EventHandler(this.OnManualZAdjustment);
				this.btnSetFocusPlane.AutoScrollMargin = new System.Drawing.Size(0, 0);
				this.btnSetFocusPlane.AutoScrollMinSize = new System.Drawing.Size(0, 0);
				this.btnSetFocusPlane.BackColor = System.Drawing.Color.Transparent;
				this.btnSetFocusPlane.BorderColorDown = System.Drawing.Color.White;
				this.btnSetFocusPlane.BorderColorUp = System.Drawing.Color.White;
				this.btnSetFocusPlane.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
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
				this.numDriftScanRange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
				this.numDriftScanRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				this.numDriftScanRange.DecimalPlaces = 1;
				this.numDriftScanRange.Enabled = false;
				this.numDriftScanRange.ForeColor = System.Drawing.Color.White;
				this.numDriftScanRange.Location = new System.Drawing.Point(192, 99);
				this.numDriftScanRange.Maximum = new decimal(new int[] {
																	10000,
																	0,
																	0,
																	0});
				this.numDriftScanRange.Name = "numDriftScanRange";
				this.numDriftScanRange.Size = new System.Drawing.Size(76, 20);
				this.numDriftScanRange.TabIndex = 63;
				this.numDriftScanRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
				this.toolTip.SetToolTip(this.numDriftScanRange, "The whole scan range in µm the drift compensation procedure will work");
				this.numDriftScanRange.Value = new decimal(new int[] {
																  10,
																  0,
																  0,
																  0});
				this.numDriftScanRange.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
				this.numDriftCountSlices.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
				this.numDriftCountSlices.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				this.numDriftCountSlices.Enabled = false;
				this.numDriftCountSlices.ForeColor = System.Drawing.Color.White;
				this.numDriftCountSlices.Location = new System.Drawing.Point(192, 125);
				this.numDriftCountSlices.Maximum = new decimal(new int[] {
																	  2000,
																	  0,
																	  0,
																	  0});
				this.numDriftCountSlices.Minimum = new decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
				this.numDriftCountSlices.Name = "numDriftCountSlices";
				this.numDriftCountSlices.Size = new System.Drawing.Size(76, 20);
				this.numDriftCountSlices.TabIndex = 61;
				this.numDriftCountSlices.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
				this.toolTip.SetToolTip(this.numDriftCountSlices, "The count of slices assigned dor the drift commpensation scan range (the higher t" +
						"his value the precise the result)");
				this.numDriftCountSlices.Value = new decimal(new int[] {
																	20,
																	0,
																	0,
																	0});
				this.numDriftCountSlices.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
				this.numDriftCompensationRepeatInterval.Anchor = System.Windows.Forms.AnchorStyles.Right;
				this.numDriftCompensationRepeatInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
				this.numDriftCompensationRepeatInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				this.numDriftCompensationRepeatInterval.Enabled = false;
				this.numDriftCompensationRepeatInterval.ForeColor = System.Drawing.Color.White;
				this.numDriftCompensationRepeatInterval.Location = new System.Drawing.Point(226, 45);
				this.numDriftCompensationRepeatInterval.Maximum = new decimal(new int[] {
																					 10000,
																					 0,
																					 0,
																					 0});
				this.numDriftCompensationRepeatInterval.Minimum = new decimal(new int[] {
																					 1,
																					 0,
																					 0,
																					 0});
				this.numDriftCompensationRepeatInterval.Name = "numDriftCompensationRepeatInterval";
				this.numDriftCompensationRepeatInterval.Size = new System.Drawing.Size(42, 20);
				this.numDriftCompensationRepeatInterval.TabIndex = 49;
				this.numDriftCompensationRepeatInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
				this.toolTip.SetToolTip(this.numDriftCompensationRepeatInterval, "The count of cycles when the drift compensation will start ( 1 = every loop it wi" +
						"ll re-focus)");
				this.numDriftCompensationRepeatInterval.Value = new decimal(new int[] {
																				   1,
																				   0,
																				   0,
																				   0});
				this.numDriftCompensationRepeatInterval.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
				this.btnSetDriftCompensationPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
				this.btnSetDriftCompensationPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
				this.btnSetDriftCompensationPoint.BackColor = System.Drawing.Color.Transparent;
				this.btnSetDriftCompensationPoint.BorderColorDown = System.Drawing.Color.White;
				this.btnSetDriftCompensationPoint.BorderColorUp = System.Drawing.Color.White;
				this.btnSetDriftCompensationPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
				this.btnSetDriftCompensationPoint.ButtonColorDown = System.Drawing.Color.Black;
				this.btnSetDriftCompensationPoint.ButtonColorUp = System.Drawing.Color.Black;
				this.btnSetDriftCompensationPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
				this.btnSetDriftCompensationPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
				this.btnSetDriftCompensationPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
				this.btnSetDriftCompensationPoint.ButtonImageOff = null;
				this.btnSetDriftCompensationPoint.ButtonImageOn = null;
				this.btnSetDriftCompensationPoint.ButtonOn = false;
				this.btnSetDriftCompensationPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ALLROUNDED;
				this.btnSetDriftCompensationPoint.ButtonToggleMode = false;
				this.btnSetDriftCompensationPoint.CornerRadius = 3;
				this.btnSetDriftCompensationPoint.CornerRadiusLowerLeft = 11;
				this.btnSetDriftCompensationPoint.CornerRadiusLowerRight = 11;
				this.btnSetDriftCompensationPoint.CornerRadiusUpperLeft = 11;
				this.btnSetDriftCompensationPoint.CornerRadiusUpperRight = 11;
				this.btnSetDriftCompensationPoint.DrawIndividualCorners = false;
				this.btnSetDriftCompensationPoint.Enabled = false;
				this.btnSetDriftCompensationPoint.EnableImage = false;
				this.btnSetDriftCompensationPoint.EnableShadow = true;
				this.btnSetDriftCompensationPoint.EnableText = true;
				this.btnSetDriftCompensationPoint.ImageCentered = true;
				this.btnSetDriftCompensationPoint.ImageOffsetX = -1;
				this.btnSetDriftCompensationPoint.Location = new System.Drawing.Point(15, 40);
				this.btnSetDriftCompensationPoint.Name = "btnSetDriftCompensationPoint";
				this.btnSetDriftCompensationPoint.SetParent = this.tabDrift;
				this.btnSetDriftCompensationPoint.ShadowColor = System.Drawing.Color.Black;
				this.btnSetDriftCompensationPoint.ShadowThickness = 3;
				this.btnSetDriftCompensationPoint.Size = new System.Drawing.Size(110, 28);
				this.btnSetDriftCompensationPoint.TabIndex = 17;
				this.btnSetDriftCompensationPoint.TextColorDown = System.Drawing.Color.White;
				this.btnSetDriftCompensationPoint.TextColorUp = System.Drawing.Color.White;
				this.btnSetDriftCompensationPoint.TextDown = "Set DC Point";
				this.btnSetDriftCompensationPoint.TextFont = new System.Drawing.Font("Arial", 10F);
				this.btnSetDriftCompensationPoint.TextOffsetX = 1;
				this.btnSetDriftCompensationPoint.TextUp = "Set DC Point";
				this.toolTip.SetToolTip(this.btnSetDriftCompensationPoint, "DC = Driftcompensation! Set the current scan field position to be use for the Dri" +
						"ft Compensation");
				this.btnSetDriftCompensationPoint.TransparentColor = System.Drawing.Color.Magenta;
				this.btnSetDriftCompensationPoint.Click += new System.EventHandler(this.OnBtnDriftCompensation);
				this.tabDrift.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
				this.tabDrift.Controls.Add(this.lbldzDrift);
				this.tabDrift.Controls.Add(this.numDriftScanRange);
				this.tabDrift.Controls.Add(this.numDriftCountSlices);
				this.tabDrift.Controls.Add(this.label72);
				this.tabDrift.Controls.Add(this.label73);
				this.tabDrift.Controls.Add(this.numDriftCompensationRepeatInterval);
				this.tabDrift.Controls.Add(this.btnSetDriftCompensationPoint);
				this.tabDrift.Controls.Add(this.label49);
				this.tabDrift.ForeColor = System.Drawing.Color.Black;
				this.tabDrift.Location = new System.Drawing.Point(4, 26);
		}
	}
}
