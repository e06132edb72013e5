/*
 * Sets up the template-choice buttons, the scanning-template control with a default one-well grid
 * of 12 by 8 fields, and part of the experiment panel, then links click and matrix-action events
 * to handlers.
 */
#region Imports
using System;
using System.Drawing;

using System.ComponentModel;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using System.Windows.Forms;
using System.Xml.Serialization;

using EvvaTra.ScanningTemplate;
using EvvaTra;
using EvvaTra.GUILibrary.ScanningTemplate.EventArgs;
using EvvaTra.Button;
using EvvaTra.ScanningTemplate;
using static EvvaTra.ScanningTemplate.FSXMLSerializer;
using EvvaTra.GUILibrary.ScanningTemplate.ValneNix;


#endregion

namespace RenvaVel.MatrixApp3
{
	public partial class MatrixApplication3 : System.Windows.Forms.UserControl
	{
		#region InitializeDesigner Methods

		/// <summary>
		/// All eight plate and LabTEK buttons share OnWellPlateSelect as their click handler.
		/// </summary>
		private void InitializeComponentPart2()
		{
			EvvaTra.ScanningTemplate.ScanField scanField1 = new EvvaTra.ScanningTemplate.ScanField();
			EvvaTra.ScanningTemplate.ScanWell scanWell1 = new EvvaTra.ScanningTemplate.ScanWell();
			EvvaTra.ScanningTemplate.DriveLimits driveLimits1 = new EvvaTra.ScanningTemplate.DriveLimits();
			EvvaTra.GUILibrary.ScanningTemplate.ValneNix.Experimenter experimenter1 = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.Experimenter();
			EvvaTra.GUILibrary.ScanningTemplate.ValneNix.Group group1 = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.Group();
			EvvaTra.ScanningTemplate.IndividualSystemData individualSystemData1 = new EvvaTra.ScanningTemplate.IndividualSystemData();
			EvvaTra.GUILibrary.ScanningTemplate.EventArgs.CAMMotorizedCorrRingObject camMotorizedCorrRingObject1 = new EvvaTra.GUILibrary.ScanningTemplate.EventArgs.CAMMotorizedCorrRingObject();
			//
			// Controls
			//
			// _btnWellPlate1
			//
			btnWellPlate1.ButtonImageOff = (global::System.Drawing.Image)global::RenvaVel.Properties.Resources.Wellplate1;
			btnWellPlate1.ButtonImageOn = (global::System.Drawing.Image)global::RenvaVel.Properties.Resources.Wellplate1;
			btnWellPlate1.ButtonOn = false;
			btnWellPlate1.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_RECT_TranslucentBorder_LowerRight;
			btnWellPlate1.ButtonToggleMode = true;
			btnWellPlate1.CornerRadius = 11;
			btnWellPlate1.CornerRadiusLowerRight = 3;
			btnWellPlate1.CornerRadiusUpperRight = 3;
			btnWellPlate1.DrawIndividualCorners = true;
			btnWellPlate1.EnableImage = true;
			btnWellPlate1.EnableShadow = true;
			btnWellPlate1.EnableText = false;
			btnWellPlate1.ImageCentered = true;
			btnWellPlate1.ImageOffsetX = -1;
			btnWellPlate1.Location = new System.Drawing.Point(193, 31);
			btnWellPlate1.Name = "btnWellPlate1";
			btnWellPlate1.SetParent = templateSelectPanel;
			btnWellPlate1.ShadowColor = System.Drawing.Color.Black;
			btnWellPlate1.ShadowThickness = 3;
			btnWellPlate1.Size = new System.Drawing.Size(52, 52);
			btnWellPlate1.TabIndex = 16;
			btnWellPlate1.TextColorDown = System.Drawing.Color.White;
			btnWellPlate1.TextColorUp = System.Drawing.Color.White;
			btnWellPlate1.TextDown = "Button On";
			btnWellPlate1.TextFont = new System.Drawing.Font("Arial", 10F);
			btnWellPlate1.TextOffsetX = 0;
			btnWellPlate1.TextUp = "Button Off";
			this.toolTip.SetToolTip(this.btnWellPlate1, "A pre-defined scanning template for (Alrinor released(!)) wellplates with 1 well.");
			btnWellPlate1.TransparentColor = System.Drawing.Color.Magenta;
			btnWellPlate1.Click += new System.EventHandler(this.OnWellPlateSelect);
			// 
			// templateSelectPanel
			// 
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
			this.templateSelectPanel.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
			this.templateSelectPanel.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.templateSelectPanel.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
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
			this.label29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.label29.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label29.Location = new System.Drawing.Point(9, 8);
			this.label29.Name = "label29";
			this.label29.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.label29.Size = new System.Drawing.Size(113, 13);
			this.label29.TabIndex = 47;
			this.label29.Text = "Pre-defined Templates";
			// 
			// _btnWellPlate96
			// 
			this.btnWellPlate96.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnWellPlate96.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnWellPlate96.BackColor = System.Drawing.Color.Transparent;
			this.btnWellPlate96.BorderColorDown = System.Drawing.Color.White;
			this.btnWellPlate96.BorderColorUp = System.Drawing.Color.White;
			this.btnWellPlate96.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_STANDARD_Gradient;
			this.btnWellPlate96.ButtonColorDown = System.Drawing.Color.Black;
			this.btnWellPlate96.ButtonColorUp = System.Drawing.Color.Black;
			this.btnWellPlate96.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnWellPlate96.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			this.btnWellPlate96.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.btnWellPlate96.ButtonImageOff = (global::System.Drawing.Image)global::RenvaVel.Properties.Resources.Wellplate96;
			this.btnWellPlate96.ButtonImageOn = (global::System.Drawing.Image)global::RenvaVel.Properties.Resources.Wellplate96;
			this.btnWellPlate96.ButtonOn = false;
			this.btnWellPlate96.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_RECT_NoBorder;
			this.btnWellPlate96.ButtonToggleMode = true;
			this.btnWellPlate96.DrawIndividualCorners = false;
			this.btnWellPlate96.EnableImage = true;
			this.btnWellPlate96.EnableShadow = true;
			this.btnWellPlate96.EnableText = false;
			this.btnWellPlate96.ImageCentered = true;
			this.btnWellPlate96.ImageOffsetX = -1;
			this.btnWellPlate96.Location = new System.Drawing.Point(91, 31);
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
			// _btnWellPlate384
			// 
			this.btnWellPlate384.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnWellPlate384.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnWellPlate384.BackColor = System.Drawing.Color.Transparent;
			this.btnWellPlate384.BorderColorDown = System.Drawing.Color.White;
			this.btnWellPlate384.BorderColorUp = System.Drawing.Color.White;
			this.btnWellPlate384.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_STANDARD_Gradient;
			this.btnWellPlate384.ButtonColorDown = System.Drawing.Color.Black;
			this.btnWellPlate384.ButtonColorUp = System.Drawing.Color.Black;
			this.btnWellPlate384.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnWellPlate384.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			this.btnWellPlate384.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.btnWellPlate384.ButtonImageOff = (global::System.Drawing.Image)global::RenvaVel.Properties.Resources.Wellplate384;
			this.btnWellPlate384.ButtonImageOn = (global::System.Drawing.Image)global::RenvaVel.Properties.Resources.Wellplate384;
			this.btnWellPlate384.ButtonOn = false;
			this.btnWellPlate384.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_RECT_NoBorder;
			this.btnWellPlate384.ButtonToggleMode = true;
			this.btnWellPlate384.DrawIndividualCorners = false;
			this.btnWellPlate384.EnableImage = true;
			this.btnWellPlate384.EnableShadow = true;
			this.btnWellPlate384.EnableText = false;
			this.btnWellPlate384.ImageCentered = true;
			this.btnWellPlate384.ImageOffsetX = -1;
			this.btnWellPlate384.Location = new System.Drawing.Point(40, 31);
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
			this.toolTip.SetToolTip(this.btnWellPlate384, "A pre-defined scanning template for (Alrinor released(!)) wellplates with 384 wells.");
			this.btnWellPlate384.TransparentColor = System.Drawing.Color.Magenta;
			this.btnWellPlate384.Click += new System.EventHandler(this.OnWellPlateSelect);
			// 
			// _btnWellPlate24
			// 
			this.btnWellPlate24.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnWellPlate24.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnWellPlate24.BackColor = System.Drawing.Color.Transparent;
			this.btnWellPlate24.BorderColorDown = System.Drawing.Color.White;
			this.btnWellPlate24.BorderColorUp = System.Drawing.Color.White;
			this.btnWellPlate24.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_STANDARD_Gradient;
			this.btnWellPlate24.ButtonColorDown = System.Drawing.Color.Black;
			this.btnWellPlate24.ButtonColorUp = System.Drawing.Color.Black;
			this.btnWellPlate24.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnWellPlate24.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			this.btnWellPlate24.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.btnWellPlate24.ButtonImageOff = (global::System.Drawing.Image)global::RenvaVel.Properties.Resources.Wellplate24;
			this.btnWellPlate24.ButtonImageOn = (global::System.Drawing.Image)global::RenvaVel.Properties.Resources.Wellplate24;
			this.btnWellPlate24.ButtonOn = false;
			this.btnWellPlate24.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_RECT_TranslucentBorder_LowerRight;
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
			this.btnWellPlate24.Location = new System.Drawing.Point(142, 31);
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
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.label2.Location = new System.Drawing.Point(72, 124);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(146, 13);
			this.label2.TabIndex = 20;
			this.label2.Text = "------- LabTEK Templates -------";
			// 
			// _btnLabTEK2
			// 
			this.btnLabTEK2.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnLabTEK2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnLabTEK2.BackColor = System.Drawing.Color.Transparent;
			this.btnLabTEK2.BorderColorDown = System.Drawing.Color.White;
			this.btnLabTEK2.BorderColorUp = System.Drawing.Color.White;
			this.btnLabTEK2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_STANDARD_Gradient;
			this.btnLabTEK2.ButtonColorDown = System.Drawing.Color.Black;
			this.btnLabTEK2.ButtonColorUp = System.Drawing.Color.Black;
			this.btnLabTEK2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnLabTEK2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			this.btnLabTEK2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.btnLabTEK2.ButtonImageOff = (global::System.Drawing.Image)global::RenvaVel.Properties.Resources.LabTEK2;
			this.btnLabTEK2.ButtonImageOn = (global::System.Drawing.Image)global::RenvaVel.Properties.Resources.LabTEK2;
			this.btnLabTEK2.ButtonOn = false;
			this.btnLabTEK2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_RECT_NoBorder;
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
			// _btnLabTEK4
			// 
			this.btnLabTEK4.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnLabTEK4.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnLabTEK4.BackColor = System.Drawing.Color.Transparent;
			this.btnLabTEK4.BorderColorDown = System.Drawing.Color.White;
			this.btnLabTEK4.BorderColorUp = System.Drawing.Color.White;
			this.btnLabTEK4.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_STANDARD_Gradient;
			this.btnLabTEK4.ButtonColorDown = System.Drawing.Color.Black;
			this.btnLabTEK4.ButtonColorUp = System.Drawing.Color.Black;
			this.btnLabTEK4.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnLabTEK4.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			this.btnLabTEK4.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.btnLabTEK4.ButtonImageOff = (global::System.Drawing.Image)global::RenvaVel.Properties.Resources.LabTEK4;
			this.btnLabTEK4.ButtonImageOn = (global::System.Drawing.Image)global::RenvaVel.Properties.Resources.LabTEK4;
			this.btnLabTEK4.ButtonOn = false;
			this.btnLabTEK4.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_RECT_NoBorder;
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
			// _btnLabTEK1
			// 
			this.btnLabTEK1.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnLabTEK1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnLabTEK1.BackColor = System.Drawing.Color.Transparent;
			this.btnLabTEK1.BorderColorDown = System.Drawing.Color.White;
			this.btnLabTEK1.BorderColorUp = System.Drawing.Color.White;
			this.btnLabTEK1.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_STANDARD_Gradient;
			this.btnLabTEK1.ButtonColorDown = System.Drawing.Color.Black;
			this.btnLabTEK1.ButtonColorUp = System.Drawing.Color.Black;
			this.btnLabTEK1.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnLabTEK1.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			this.btnLabTEK1.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.btnLabTEK1.ButtonImageOff = (global::System.Drawing.Image)global::RenvaVel.Properties.Resources.LabTEK1;
			this.btnLabTEK1.ButtonImageOn = (global::System.Drawing.Image)global::RenvaVel.Properties.Resources.LabTEK1;
			this.btnLabTEK1.ButtonOn = false;
			this.btnLabTEK1.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_RECT_TranslucentBorder_LowerRight;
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
			// _btnLabTEK8
			// 
			this.btnLabTEK8.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnLabTEK8.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnLabTEK8.BackColor = System.Drawing.Color.Transparent;
			this.btnLabTEK8.BorderColorDown = System.Drawing.Color.White;
			this.btnLabTEK8.BorderColorUp = System.Drawing.Color.White;
			this.btnLabTEK8.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_STANDARD_Gradient;
			this.btnLabTEK8.ButtonColorDown = System.Drawing.Color.Black;
			this.btnLabTEK8.ButtonColorUp = System.Drawing.Color.Black;
			this.btnLabTEK8.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnLabTEK8.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			this.btnLabTEK8.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.btnLabTEK8.ButtonImageOff = (global::System.Drawing.Image)global::RenvaVel.Properties.Resources.LabTEK8;
			this.btnLabTEK8.ButtonImageOn = (global::System.Drawing.Image)global::RenvaVel.Properties.Resources.LabTEK8;
			this.btnLabTEK8.ButtonOn = false;
			this.btnLabTEK8.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_RECT_TranslucentBorder_UpperLeft;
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
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.label1.Location = new System.Drawing.Point(63, 86);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(156, 13);
			this.label1.TabIndex = 19;
			this.label1.Text = "------- Wellplates Templates -------";
			// 
			// _btnWellPlate1536
			// 
			this.btnWellPlate1536.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnWellPlate1536.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnWellPlate1536.BackColor = System.Drawing.Color.Transparent;
			this.btnWellPlate1536.BorderColorDown = System.Drawing.Color.White;
			this.btnWellPlate1536.BorderColorUp = System.Drawing.Color.White;
			this.btnWellPlate1536.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_STANDARD_Gradient;
			this.btnWellPlate1536.ButtonColorDown = System.Drawing.Color.Black;
			this.btnWellPlate1536.ButtonColorUp = System.Drawing.Color.Black;
			this.btnWellPlate1536.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnWellPlate1536.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			this.btnWellPlate1536.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.btnWellPlate1536.ButtonImageOff = (global::System.Drawing.Image)global::RenvaVel.Properties.Resources.Wellplate1536;
			this.btnWellPlate1536.ButtonImageOn = (global::System.Drawing.Image)global::RenvaVel.Properties.Resources.Wellplate1536;
			this.btnWellPlate1536.ButtonOn = false;
			this.btnWellPlate1536.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_RECT_TranslucentBorder_UpperLeft;
			this.btnWellPlate1536.ButtonToggleMode = true;
			this.btnWellPlate1536.CornerRadius = 11;
			this.btnWellPlate1536.CornerRadiusLowerLeft = 3;
			this.btnWellPlate1536.CornerRadiusUpperLeft = 3;
			this.btnWellPlate1536.DrawIndividualCorners = true;
			this.btnWellPlate1536.EnableImage = true;
			this.btnWellPlate1536.EnableShadow = true;
			this.btnWellPlate1536.EnableText = false;
			this.btnWellPlate1536.ImageCentered = true;
			this.btnWellPlate1536.ImageOffsetX = -1;
			this.btnWellPlate1536.Location = new System.Drawing.Point(803, 490);
			this.btnWellPlate1536.Name = "btnWellPlate1536";
			this.btnWellPlate1536.SetParent = this.scanningTemplate;
			this.btnWellPlate1536.ShadowColor = System.Drawing.Color.Black;
			this.btnWellPlate1536.ShadowThickness = 3;
			this.btnWellPlate1536.Size = new System.Drawing.Size(52, 52);
			this.btnWellPlate1536.TabIndex = 13;
			this.btnWellPlate1536.TextColorDown = System.Drawing.Color.White;
			this.btnWellPlate1536.TextColorUp = System.Drawing.Color.White;
			this.btnWellPlate1536.TextDown = "Button On";
			this.btnWellPlate1536.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnWellPlate1536.TextOffsetX = 0;
			this.btnWellPlate1536.TextUp = "Button Off";
			this.toolTip.SetToolTip(this.btnWellPlate1536, "A pre-defined scanning template for (Alrinor released(!)) wellplates with 1536 wells" +
				".");
			this.btnWellPlate1536.TransparentColor = System.Drawing.Color.Magenta;
			this.btnWellPlate1536.Click += new System.EventHandler(this.OnWellPlateSelect);
			// 
			// scanningTemplate
			// 
			this.scanningTemplate.AgendaBulletWidth = 12;
			this.scanningTemplate.AgendaFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.scanningTemplate.AgendaLineDistance = 16;
			this.scanningTemplate.AgendaTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
			this.scanningTemplate.AgendaTextDistance = 20;
			this.scanningTemplate.AgendaTextWidth = 120;
			this.scanningTemplate.AgendaXPosition = 45;
			this.scanningTemplate.AgendaYPosition = 0;
			this.scanningTemplate.ApplicationType = EvvaTra.ScanningTemplate.EAPPLICATIONTYPE.EAT_RESIDENTIAL_USE_FORCED_ALLOWED;
			this.scanningTemplate.AutoFocusColor = System.Drawing.Color.Coral;
			this.scanningTemplate.AutoFocusDzOffset = 0;
			this.scanningTemplate.AutofocusJobID = 0;
			this.scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.AF_SINGLE;
			this.scanningTemplate.AutoFocusScanFieldInterval = 2;
			this.scanningTemplate.AutoFocusScanRange = 10;
			this.scanningTemplate.AutoFocusSliceCount = 10;
			this.scanningTemplate.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.scanningTemplate.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.scanningTemplate.BackColor = System.Drawing.Color.Transparent;
			this.scanningTemplate.BlinkerEnabled = false;
			scanField1.AFJobId = 0;
			scanField1.AFScanRange = 0D;
			scanField1.AFScore = 0D;
			scanField1.AFSliceCount = 0;
			scanField1.Description = "MatrixScreener";
			scanField1.DriftScanRange = 0D;
			scanField1.DriftSliceCount = 0;
			scanField1.Enabled = true;
			scanField1.FieldRotation = 0D;
			scanField1.FieldScanRange = 0D;
			scanField1.FieldScanSlices = 0;
			scanField1.FieldX = 1;
			scanField1.FieldXCoordinate = 0D;
			scanField1.FieldY = 1;
			scanField1.FieldYCoordinate = 0D;
			scanField1.FieldZCoordinate = 0D;
			scanField1.Indicator = default(EvvaTra.ScanningTemplate.ScanFieldIndicator);
			scanField1.IsAutofocusScanField = false;
			scanField1.IsDriftCompensationField = false;
			scanField1.IsIndividualAutofocusScanField = false;
			scanField1.IsMosaicCalibrationField = false;
			scanField1.IsPumpScanField = false;
			scanField1.IsTrackingField = false;
			scanField1.IsVisible = true;
			scanField1.Item = 0;
			scanField1.JobAssigned = false;
			scanField1.JobId = 0;
			scanField1.JobName = "Dummy Job";
			scanField1.LabelX = "A";
			scanField1.LabelY = "1";
			scanField1.MatrixPattern = "";
			scanField1.Position = new System.Drawing.Point(138, 125);
			scanField1.PumpDelay = 1000;
			scanField1.PumpTime = 1000;
			scanField1.ScanFieldRectAngle = new System.Drawing.Rectangle(118, 105, 40, 40);
			scanField1.Selected = false;
			scanField1.Shape = EvvaTra.ScanningTemplate.ScanFieldShape.Rectangle;
			scanField1.SlideNo = 1;
			scanField1.State = default(EvvaTra.ScanningTemplate.ScanFieldState);
			scanField1.WellX = 1;
			scanField1.WellY = 1;
			this.scanningTemplate.BlinkerField = scanField1;
			this.scanningTemplate.BlinkerIntervall = 500;
			this.scanningTemplate.CAMCommandReceived = "";
			this.scanningTemplate.CAMPathToLastImageBatchSaved = "";
			this.scanningTemplate.ColorActiveScanField = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.scanningTemplate.ColorDesign = EvvaTra.ScanningTemplate.ColorDesigns.UserDesign;
			this.scanningTemplate.ColorInActiveScanField = System.Drawing.Color.Red;
			this.scanningTemplate.ColorRubberBand = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.scanningTemplate.ColorScanFieldForAutomaticWaterRefill = System.Drawing.Color.LimeGreen;
			this.scanningTemplate.ColorSelectedFields = System.Drawing.Color.YellowGreen;
			this.scanningTemplate.ColorWellFilled = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.scanningTemplate.ColorWellOutline = System.Drawing.Color.Black;
			this.scanningTemplate.ColorWellOutlineSelected2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.scanningTemplate.ContextType = EvvaTra.ScanningTemplate.ECONTEXTTYPE.ECT_STANDARD;
			this.scanningTemplate.Controls.Add(this.btnHelp);
			this.scanningTemplate.Controls.Add(this.btnWellPlate1536);
			this.scanningTemplate.CountOfScanFieldsX = 12;
			this.scanningTemplate.CountOfScanFieldsY = 8;
			this.scanningTemplate.CountOfWellsX = 1;
			this.scanningTemplate.CountOfWellsY = 1;
			scanWell1.FieldXStartCoordinate = 0D;
			scanWell1.FieldYStartCoordinate = 0D;
			scanWell1.FieldZCoordinate = 0D;
			scanWell1.Indicator = default(EvvaTra.ScanningTemplate.ScanWellIndicator);
			scanWell1.Item = 0;
			scanWell1.MosaicFlipImage = false;
			scanWell1.MosaicImageEndX = 1E-06D;
			scanWell1.MosaicImageEndY = 1E-06D;
			scanWell1.MosaicImageHeight = 1E-06D;
			scanWell1.MosaicImageStartX = 0D;
			scanWell1.MosaicImageStartY = 0D;
			scanWell1.MosaicImageWidth = 1E-06D;
			scanWell1.MosaicScanImageRotation = 0D;
			scanWell1.MosaicSingleImageHeight = 1E-06D;
			scanWell1.MosaicSingleImageWidth = 1E-06D;
			scanWell1.MosaicTileImageOverlapX = 0D;
			scanWell1.MosaicTileImageOverlapY = 0D;
			scanWell1.ScanFieldDiameter = 0;
			scanWell1.ScanWellRectAngle = new System.Drawing.Rectangle(98, 85, 542, 374);
			scanWell1.Selected = true;
			scanWell1.SlideNo = 1;
			scanWell1.WellX = 1;
			scanWell1.WellXOffset = 0;
			scanWell1.WellY = 1;
			scanWell1.WellYOffset = 0;
			scanWell1.XCountOfFields = 12;
			scanWell1.YCountOfFields = 8;
			this.scanningTemplate.CurrentSelectedScanWell = scanWell1;
			this.scanningTemplate.Description = "Alrinor Scanning Template                               ";
			this.scanningTemplate.DescriptionFont = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.scanningTemplate.DescriptionTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
			this.scanningTemplate.DrawRandomizedTestFocusMap = false;
			this.scanningTemplate.DrawRandomizedTestHeatMap = false;
			this.scanningTemplate.DrawRandomScanFields = false;
			this.scanningTemplate.DrawText = true;
			this.scanningTemplate.DrawWellOutlineIfSelected = false;
			this.scanningTemplate.DriftRepeatInterval = 1;
			this.scanningTemplate.DriftScanRange = 5;
			this.scanningTemplate.DriftSliceCount = 10;
			driveLimits1.XMax = 0D;
			driveLimits1.XMin = 0D;
			driveLimits1.YMax = 0D;
			driveLimits1.YMin = 0D;
			driveLimits1.ZMax = 0D;
			driveLimits1.ZMin = 0D;
			this.scanningTemplate.DriveLimits = driveLimits1;
			this.scanningTemplate.EnableAgenda = true;
			this.scanningTemplate.EnableAutoFocusDZOffset = false;
			this.scanningTemplate.EnableAutoFocusFieldMask = false;
			this.scanningTemplate.EnableCAM = false;
			this.scanningTemplate.EnableCAMEchoForClients = true;
			this.scanningTemplate.EnableContextMenu = true;
			this.scanningTemplate.EnableDescription = true;
			this.scanningTemplate.EnableDetailedErrorReport = false;
			this.scanningTemplate.EnableDrift = false;
			this.scanningTemplate.EnableHeatMap = false;
			this.scanningTemplate.EnableIndividualWellScanFieldCount = false;
			this.scanningTemplate.EnableLUTBarInAgenda = false;
			this.scanningTemplate.EnableMultiSelection = false;
			this.scanningTemplate.EnablePump = false;
			this.scanningTemplate.EnableRubberBand = true;
			this.scanningTemplate.EnableSoundprogress = false;
			this.scanningTemplate.EnableToSaveTransfectionDateTime = false;
			this.scanningTemplate.EnableTracking = false;
			this.scanningTemplate.EnableTrackRemoveBoundaryObjects = false;
			this.scanningTemplate.EnableTrackRemoveSmallObjects = false;
			this.scanningTemplate.EnableTrigger = false;
			experimenter1.Items = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.UserData[0];
			this.scanningTemplate.Experimenter = experimenter1;
			this.scanningTemplate.ExperimenTimeDistance = 15;
			this.scanningTemplate.FixHeigthOfWell = 100;
			this.scanningTemplate.FixWidthOfWell = 150;
			this.scanningTemplate.Folder = null;
			group1.Items = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.GroupData[0];
			this.scanningTemplate.Group = group1;
			this.scanningTemplate.HeigthOfSingleWell = 334;
			this.scanningTemplate.HelpFile = "";
			this.scanningTemplate.HoldSize = false;
			this.scanningTemplate.IgnoreMouseEvents = false;
			individualSystemData1.DataExporterDeleteImagesActive = false;
			individualSystemData1.DataExporterModulActive = false;
			individualSystemData1.DoNotGenerateMosaicFilesAFterScan = false;
			individualSystemData1.EnableCAMLogFile = true;
			individualSystemData1.EnableRemoteMG = false;
			individualSystemData1.EnableShadingCorrection = false;
			individualSystemData1.EnableSoundprogress = false;
			individualSystemData1.EnableWaterPumpWhileAFMapScan = false;
			individualSystemData1.LowMemoryWarnLimit = ((long)(0));
			individualSystemData1.MakeAFForecastStatus = -1;
			individualSystemData1.ResetStartCoordinatesAfterLoad = false;
			individualSystemData1.SaveMosaicGeneratorFile = false;
			individualSystemData1.ShadingCorrectionXPosition = 0D;
			individualSystemData1.ShadingCorrectionYPosition = 0D;
			individualSystemData1.ShowToolTips = false;
			individualSystemData1.SignOfXAxisIsNegative = false;
			individualSystemData1.SignOfYAxisIsNegative = false;
			individualSystemData1.SystemID = 0;
			individualSystemData1.TrackXRevert = false;
			individualSystemData1.TrackXYFlipped = false;
			individualSystemData1.TrackYRevert = false;
			individualSystemData1.WaterPumpIntervall = 0;
			this.scanningTemplate.IndividualSystemData = individualSystemData1;
			this.scanningTemplate.JobColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(192)))), ((int)(((byte)(172))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(176)))), ((int)(((byte)(181))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(185)))), ((int)(((byte)(211))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(216)))), ((int)(((byte)(235))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(204)))), ((int)(((byte)(200))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(235)))), ((int)(((byte)(216))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(226)))), ((int)(((byte)(216))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(232)))), ((int)(((byte)(216))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(201)))), ((int)(((byte)(194))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(179)))), ((int)(((byte)(181))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(187)))), ((int)(((byte)(170))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(187)))), ((int)(((byte)(172))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(216)))), ((int)(((byte)(227))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(177)))), ((int)(((byte)(195))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(217)))), ((int)(((byte)(190))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(166)))))};

			this.scanningTemplate.JobIDAskedFor = -1;
			this.scanningTemplate.JobIDNameAskedFor = "";
			this.scanningTemplate.Location = new System.Drawing.Point(3, 12);
			this.scanningTemplate.LUTBarDescription = "Focus Map";
			this.scanningTemplate.LUTBarInHeight = 144;
			this.scanningTemplate.LUTBarLowerText = "-- 0.0";
			this.scanningTemplate.LUTBarUpperText = "-- 1.0";
			this.scanningTemplate.MachineType = EvvaTra.ScanningTemplate.EMACHINETYPE.EMACHINETYPE_NONE;
			this.scanningTemplate.MatrixJobPattern = "";
			camMotorizedCorrRingObject1.Angle = 0D;
			camMotorizedCorrRingObject1.AngleMax = 0D;
			camMotorizedCorrRingObject1.AngleMin = 0D;
			this.scanningTemplate.MotorizedCorrRing = camMotorizedCorrRingObject1;
			this.scanningTemplate.MsgDialogResult = System.Windows.Forms.DialogResult.None;
			this.scanningTemplate.Name = "scanningTemplate";
			this.scanningTemplate.PetriDishVisualisation = false;
			this.scanningTemplate.PumpDelay = 1000;
			this.scanningTemplate.PumpRepeatInterval = 1;
			this.scanningTemplate.PumpTime = 1000;
			this.scanningTemplate.ScanFieldArrayOffsetZ = 0;
			this.scanningTemplate.ScanFieldDiameter = 40;
			this.scanningTemplate.ScanFieldDistanceX = 2;
			this.scanningTemplate.ScanFieldDistanceY = 2;
			this.scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.SFG_NONE;
			this.scanningTemplate.ScanFieldShapeDesign = EvvaTra.ScanningTemplate.ScanFieldShape.Rectangle;
			this.scanningTemplate.ScanFieldStageDistanceX = 0;
			this.scanningTemplate.ScanFieldStageDistanceY = 0;
			this.scanningTemplate.ScanFieldStageStartPositionX = 0;
			this.scanningTemplate.ScanFieldStageStartPositionY = 0;
			this.scanningTemplate.ScanningTemplateType = EvvaTra.ScanningTemplate.ESCANTYPE.EST_WELLPLATE;
			this.scanningTemplate.ScanStatus = EvvaTra.ScanningTemplate.ESCANSTATE.ESCAN_SCAN;
			this.scanningTemplate.ScanWellStageDistanceX = 0;
			this.scanningTemplate.ScanWellStageDistanceY = 0;
			this.scanningTemplate.SelectedAutofocusJobName = null;
			this.scanningTemplate.SelectedScanJobID = ((uint)(0u));
			this.scanningTemplate.SelectedScanJobIsLiveImage = false;
			this.scanningTemplate.SelectedScanJobName = null;
			this.scanningTemplate.SelectedTrackJobName = null;
			this.scanningTemplate.SetParent = this.scanningTemplatePanel1;
			this.scanningTemplate.ShowCAMLogger = false;
			this.scanningTemplate.ShowDriftCompensationFields = false;
			this.scanningTemplate.ShowMosaicCalibrationFields = false;
			this.scanningTemplate.ShowPumpFields = false;
			this.scanningTemplate.ShowTrackingFields = false;
			this.scanningTemplate.Size = new System.Drawing.Size(858, 545);
			this.scanningTemplate.StopSelfTestScan = false;
			this.scanningTemplate.SystemID = 0;
			this.scanningTemplate.SystemType = EvvaTra.ScanningTemplate.ESYSTEMTYPE.SYSTEM_SCREENER;
			this.scanningTemplate.TabIndex = 22;
			this.scanningTemplate.TextColorHeatMapDescription = System.Drawing.Color.DimGray;
			this.scanningTemplate.TextColorTextBox = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.scanningTemplate.TextColorWellplateDescription = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.scanningTemplate.TextFillColorTextBox = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(166)))), ((int)(((byte)(161)))));
			this.scanningTemplate.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.scanningTemplate.TextFontHeatMap = new System.Drawing.Font("Arial", 10F);
			this.scanningTemplate.TextWellPlateHorizontal = new string[] {
        "A",
        "B",
        "C",
        "D",
        "E",
        "F",
        "G",
        "H",
        "I",
        "J",
        "K",
        "L",
        "M",
        "N",
        "O",
        "P",
        "Q",
        "R",
        "S",
        "T",
        "U",
        "V",
        "W",
        "X",
        "Y",
        "Z",
        "AA",
        "BB",
        "CC",
        "DD",
        "EE",
        "FF"};
			this.scanningTemplate.TextWellPlateVertical = new string[] {
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9",
        "10",
        "11",
        "12",
        "13",
        "14",
        "15",
        "16",
        "17",
        "18",
        "19",
        "20",
        "21",
        "22",
        "23",
        "24",
        "25",
        "26",
        "27",
        "28",
        "29",
        "30",
        "31",
        "32",
        "33",
        "34",
        "35",
        "36",
        "37",
        "38",
        "39",
        "40",
        "41",
        "42",
        "43",
        "44",
        "45",
        "46",
        "47",
        "48",
        "49",
        "50",
        "51",
        "52"};
			this.scanningTemplate.TrackAdaptiveThreshold = 3;
			this.scanningTemplate.TrackingJobID = 0;
			this.scanningTemplate.TrackRepeatInterval = 1;
			this.scanningTemplate.TrackSizeOfSmallObject = 15;
			this.scanningTemplate.TriggerIN = 0;
			this.scanningTemplate.TriggerOUT = 0;
			this.scanningTemplate.TriggerRepeatCycles = 1;
			this.scanningTemplate.WellsDistanceX = 42;
			this.scanningTemplate.WellsDistanceY = 42;
			this.scanningTemplate.WidthOfSingleWell = 502;
			this.scanningTemplate.ZUseMode = 0;
			this.scanningTemplate.ZUseModus = EvvaTra.ScanningTemplate.EZUSEMODE.USE_STANDARD;
			this.scanningTemplate.MatrixActionEvent += new EvvaTra.ScanningTemplate.ScanningTemplate.MatrixActionEventHandler(this.OnMatrixTemplateAction);
			// 
			// _btnHelp
			// 
			this.btnHelp.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnHelp.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnHelp.BackColor = System.Drawing.Color.Transparent;
			this.btnHelp.BorderColorDown = System.Drawing.Color.White;
			this.btnHelp.BorderColorUp = System.Drawing.Color.White;
			this.btnHelp.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_STANDARD_Gradient;
			this.btnHelp.ButtonColorDown = System.Drawing.Color.Black;
			this.btnHelp.ButtonColorUp = System.Drawing.Color.Black;
			this.btnHelp.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnHelp.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			this.btnHelp.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.btnHelp.ButtonImageOff = null;
			this.btnHelp.ButtonImageOn = null;
			this.btnHelp.ButtonOn = false;
			this.btnHelp.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_RECT_NoBorder;
			this.btnHelp.ButtonToggleMode = false;
			this.btnHelp.CornerRadius = 5;
			this.btnHelp.DrawIndividualCorners = false;
			this.btnHelp.EnableImage = false;
			this.btnHelp.EnableShadow = true;
			this.btnHelp.EnableText = true;
			this.btnHelp.ImageCentered = true;
			this.btnHelp.ImageOffsetX = -1;
			this.btnHelp.Location = new System.Drawing.Point(829, -1);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.SetParent = this.scanningTemplate;
			this.btnHelp.ShadowColor = System.Drawing.Color.Black;
			this.btnHelp.ShadowThickness = 3;
			this.btnHelp.Size = new System.Drawing.Size(28, 28);
			this.btnHelp.TabIndex = 17;
			this.btnHelp.TextColorDown = System.Drawing.Color.White;
			this.btnHelp.TextColorUp = System.Drawing.Color.White;
			this.btnHelp.TextDown = "?";
			this.btnHelp.TextFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnHelp.TextOffsetX = 1;
			this.btnHelp.TextUp = "?";
			this.toolTip.SetToolTip(this.btnHelp, "Will load the help file");
			this.btnHelp.TransparentColor = System.Drawing.Color.Magenta;
			this.btnHelp.Click += new System.EventHandler(this.OnBtnHelp);
			// 
			// scanningTemplatePanel1
			// 
			this.scanningTemplatePanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
			this.scanningTemplatePanel1.BorderColor = System.Drawing.Color.Black;
			this.scanningTemplatePanel1.Controls.Add(this.label4);
			this.scanningTemplatePanel1.Controls.Add(this.scanningTemplate);
			this.scanningTemplatePanel1.CornerRadius = 11;
			this.scanningTemplatePanel1.CornerRadiusLowerLeft = 11;
			this.scanningTemplatePanel1.CornerRadiusLowerRight = 11;
			this.scanningTemplatePanel1.CornerRadiusUpperLeft = 11;
			this.scanningTemplatePanel1.CornerRadiusUpperRight = 11;
			this.scanningTemplatePanel1.DrawIndividualCorners = false;
			this.scanningTemplatePanel1.EnableShadow = true;
			this.scanningTemplatePanel1.Location = new System.Drawing.Point(7, 5);
			this.scanningTemplatePanel1.Name = "scanningTemplatePanel1";
			this.scanningTemplatePanel1.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.scanningTemplatePanel1.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.scanningTemplatePanel1.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.scanningTemplatePanel1.ShadowColor = System.Drawing.Color.Black;
			this.scanningTemplatePanel1.ShadowThickness = 2;
			this.scanningTemplatePanel1.Size = new System.Drawing.Size(871, 560);
			this.scanningTemplatePanel1.TabIndex = 1;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
			this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label4.Location = new System.Drawing.Point(22, 12);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(131, 16);
			this.label4.TabIndex = 22;
			this.label4.Text = "Scanning Template";
			// 
			// _btnLive
			// 
			this.btnLive.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnLive.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnLive.BackColor = System.Drawing.Color.Transparent;
			this.btnLive.BorderColorDown = System.Drawing.Color.White;
			this.btnLive.BorderColorUp = System.Drawing.Color.White;
			this.btnLive.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_STANDARD_Gradient;
			this.btnLive.ButtonColorDown = System.Drawing.Color.Black;
			this.btnLive.ButtonColorUp = System.Drawing.Color.Black;
			this.btnLive.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnLive.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			this.btnLive.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.btnLive.ButtonImageOff = (global::System.Drawing.Image)global::RenvaVel.Properties.Resources.StepCenterX;
			this.btnLive.ButtonImageOn = (global::System.Drawing.Image)global::RenvaVel.Properties.Resources.StepCenterX5;
			this.btnLive.ButtonOn = false;
			this.btnLive.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_RECT;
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
			// 
			// experimentPanel1
			// 
			this.experimentPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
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
			this.experimentPanel1.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.experimentPanel1.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.experimentPanel1.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.experimentPanel1.ShadowColor = System.Drawing.Color.Black;
			this.experimentPanel1.ShadowThickness = 2;
			this.experimentPanel1.Size = new System.Drawing.Size(310, 792);
			this.experimentPanel1.TabIndex = 2;
			// 
			// countOfLoopsPanel
			// 
			this.countOfLoopsPanel.BackColor = System.Drawing.Color.Gray;
			this.countOfLoopsPanel.BorderColor = System.Drawing.Color.Black;
			this.countOfLoopsPanel.Controls.Add(this.label62);
			this.countOfLoopsPanel.Controls.Add(this.label44);
			this.countOfLoopsPanel.Controls.Add(this.label37);
			this.countOfLoopsPanel.Controls.Add(this.label63);
			this.countOfLoopsPanel.Controls.Add(this.numTimeRepeatM);
			this.countOfLoopsPanel.Controls.Add(this.numTimeRepeatH);
			this.countOfLoopsPanel.Controls.Add(this.numTotalRunTimeM);
			this.countOfLoopsPanel.Controls.Add(this.numTotalRunTimeH);
			this.countOfLoopsPanel.Controls.Add(this.numTimeRepeatS);
			this.countOfLoopsPanel.Controls.Add(this.numCountLoops);
			this.countOfLoopsPanel.Controls.Add(this.numTotalRunTimeS);
			this.countOfLoopsPanel.Controls.Add(this.label16);
			this.countOfLoopsPanel.Controls.Add(this.label17);
			this.countOfLoopsPanel.Controls.Add(this.label64);
			this.countOfLoopsPanel.Controls.Add(this.label18);
			this.countOfLoopsPanel.Controls.Add(this.label65);
			this.countOfLoopsPanel.Controls.Add(this.label20);
			this.countOfLoopsPanel.CornerRadius = 5;
			this.countOfLoopsPanel.CornerRadiusLowerLeft = 11;
			this.countOfLoopsPanel.CornerRadiusLowerRight = 11;
			this.countOfLoopsPanel.CornerRadiusUpperLeft = 11;
			this.countOfLoopsPanel.CornerRadiusUpperRight = 11;
			this.countOfLoopsPanel.DrawIndividualCorners = false;
			this.countOfLoopsPanel.EnableShadow = true;
			this.countOfLoopsPanel.Location = new System.Drawing.Point(4, 219);
			this.countOfLoopsPanel.Name = "countOfLoopsPanel";
			this.countOfLoopsPanel.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
			this.countOfLoopsPanel.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.countOfLoopsPanel.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
			this.countOfLoopsPanel.ShadowColor = System.Drawing.Color.Black;
			this.countOfLoopsPanel.ShadowThickness = 3;
			this.countOfLoopsPanel.Size = new System.Drawing.Size(300, 97);
			this.countOfLoopsPanel.TabIndex = 57;
			// 
			// label62
			// 
			this.label62.AutoSize = true;
			this.label62.BackColor = System.Drawing.Color.Transparent;
			this.label62.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label62.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.label62.Location = new System.Drawing.Point(205, 40);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(15, 13);
			this.label62.TabIndex = 54;
			this.label62.Text = "m";
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.BackColor = System.Drawing.Color.Transparent;
			this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label44.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.label44.Location = new System.Drawing.Point(205, 66);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(15, 13);
			this.label44.TabIndex = 47;
			this.label44.Text = "m";
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.BackColor = System.Drawing.Color.Transparent;
			this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.label37.Location = new System.Drawing.Point(133, 67);
			this.label37.Name = "label37";
		}

		#endregion
	}
}
