/*
 * Sets layout, styling, tooltips and click handlers for the stage-position controls and the
 * scanning template grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;

using EvvaTra;
using EvvaTra.Button;
using EvvaTra.ScanningTemplate;

namespace RenvaVel.MatrixApp5
{
	public partial class MatrixApplication5 : UserControl
	{
		/// <summary>
		/// Assumes every control field it touches is already constructed, since it assigns their
		/// properties but creates none of them.
		/// </summary>
		private void InitializeComponentPart3()
		{
			// 
			// btnLearnStartPtXY
			// 
			this.btnLearnStartPtXY.TextDown = "Learn";
			this.btnLearnStartPtXY.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnLearnStartPtXY.TextOffsetX = 4;
			this.btnLearnStartPtXY.TextUp = "Learn";
			this.toolTip.SetToolTip(this.btnLearnStartPtXY, "The current stage position will used for the first, upper, left scan field as sta" +
					"rt position for the scan matrix");
			this.btnLearnStartPtXY.TransparentColor = System.Drawing.Color.Magenta;
			this.btnLearnStartPtXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label7.Location = new System.Drawing.Point(15, 6);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(91, 13);
			this.label7.TabIndex = 20;
			this.label7.Text = "Start Co-ordinates";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label5.Location = new System.Drawing.Point(151, 13);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(37, 13);
			this.label5.TabIndex = 23;
			this.label5.Text = "X [µm]";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label8.Location = new System.Drawing.Point(228, 13);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(37, 13);
			this.label8.TabIndex = 24;
			this.label8.Text = "Y [µm]";
			// 
			// btnMoveToStartPtXY
			// 
			this.btnMoveToStartPtXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnMoveToStartPtXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnMoveToStartPtXY.BackColor = System.Drawing.Color.Transparent;
			this.btnMoveToStartPtXY.BorderColorDown = System.Drawing.Color.White;
			this.btnMoveToStartPtXY.BorderColorUp = System.Drawing.Color.White;
			this.btnMoveToStartPtXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Custom;
			this.btnMoveToStartPtXY.ButtonColorDown = System.Drawing.Color.Black;
			this.btnMoveToStartPtXY.ButtonColorUp = System.Drawing.Color.Black;
			this.btnMoveToStartPtXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnMoveToStartPtXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnMoveToStartPtXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnMoveToStartPtXY.ButtonImageOff = null;
			this.btnMoveToStartPtXY.ButtonImageOn = null;
			this.btnMoveToStartPtXY.ButtonOn = false;
			this.btnMoveToStartPtXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SOUTH_RIGHT_ROUNDED;
			this.btnMoveToStartPtXY.ButtonToggleMode = false;
			this.btnMoveToStartPtXY.CornerRadius = 11;
			this.btnMoveToStartPtXY.CornerRadiusLowerRight = 3;
			this.btnMoveToStartPtXY.CornerRadiusUpperRight = 3;
			this.btnMoveToStartPtXY.DrawIndividualCorners = true;
			this.btnMoveToStartPtXY.EnableImage = false;
			this.btnMoveToStartPtXY.EnableShadow = true;
			this.btnMoveToStartPtXY.EnableText = true;
			this.btnMoveToStartPtXY.ImageCentered = true;
			this.btnMoveToStartPtXY.ImageOffsetX = 0;
			this.btnMoveToStartPtXY.Location = new System.Drawing.Point(69, 26);
			this.btnMoveToStartPtXY.Name = "btnMoveToStartPtXY";
			this.btnMoveToStartPtXY.SetParent = this.roundPanel4;
			this.btnMoveToStartPtXY.ShadowColor = System.Drawing.Color.Black;
			this.btnMoveToStartPtXY.ShadowThickness = 3;
			this.btnMoveToStartPtXY.Size = new System.Drawing.Size(63, 28);
			this.btnMoveToStartPtXY.TabIndex = 17;
			this.btnMoveToStartPtXY.TextColorDown = System.Drawing.Color.White;
			this.btnMoveToStartPtXY.TextColorUp = System.Drawing.Color.White;
			this.btnMoveToStartPtXY.TextDown = "Move To";
			this.btnMoveToStartPtXY.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnMoveToStartPtXY.TextOffsetX = 2;
			this.btnMoveToStartPtXY.TextUp = "Move To";
			this.toolTip.SetToolTip(this.btnMoveToStartPtXY, "The stage will move back to the start position");
			this.btnMoveToStartPtXY.TransparentColor = System.Drawing.Color.Magenta;
			this.btnMoveToStartPtXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label9.Location = new System.Drawing.Point(15, 61);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(109, 17);
			this.label9.TabIndex = 27;
			this.label9.Text = "Well Distance";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label11.Location = new System.Drawing.Point(151, 69);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(43, 13);
			this.label11.TabIndex = 28;
			this.label11.Text = "dX [µm]";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label10.Location = new System.Drawing.Point(228, 69);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(43, 13);
			this.label10.TabIndex = 29;
			this.label10.Text = "dY [µm]";
			// 
			// btnLearnDistanceWellsXY
			// 
			this.btnLearnDistanceWellsXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnLearnDistanceWellsXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnLearnDistanceWellsXY.BackColor = System.Drawing.Color.Transparent;
			this.btnLearnDistanceWellsXY.BorderColorDown = System.Drawing.Color.White;
			this.btnLearnDistanceWellsXY.BorderColorUp = System.Drawing.Color.White;
			this.btnLearnDistanceWellsXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Custom;
			this.btnLearnDistanceWellsXY.ButtonColorDown = System.Drawing.Color.Black;
			this.btnLearnDistanceWellsXY.ButtonColorUp = System.Drawing.Color.Black;
			this.btnLearnDistanceWellsXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnLearnDistanceWellsXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnLearnDistanceWellsXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnLearnDistanceWellsXY.ButtonImageOff = null;
			this.btnLearnDistanceWellsXY.ButtonImageOn = null;
			this.btnLearnDistanceWellsXY.ButtonOn = false;
			this.btnLearnDistanceWellsXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SOUTH_LEFT_ROUNDED;
			this.btnLearnDistanceWellsXY.ButtonToggleMode = false;
			this.btnLearnDistanceWellsXY.CornerRadius = 11;
			this.btnLearnDistanceWellsXY.CornerRadiusLowerLeft = 3;
			this.btnLearnDistanceWellsXY.CornerRadiusUpperLeft = 3;
			this.btnLearnDistanceWellsXY.DrawIndividualCorners = true;
			this.btnLearnDistanceWellsXY.EnableImage = false;
			this.btnLearnDistanceWellsXY.EnableShadow = true;
			this.btnLearnDistanceWellsXY.EnableText = true;
			this.btnLearnDistanceWellsXY.ImageCentered = true;
			this.btnLearnDistanceWellsXY.ImageOffsetX = -1;
			this.btnLearnDistanceWellsXY.Location = new System.Drawing.Point(8, 81);
			this.btnLearnDistanceWellsXY.Name = "btnLearnDistanceWellsXY";
			this.btnLearnDistanceWellsXY.SetParent = this.roundPanel4;
			this.btnLearnDistanceWellsXY.ShadowColor = System.Drawing.Color.Black;
			this.btnLearnDistanceWellsXY.ShadowThickness = 3;
			this.btnLearnDistanceWellsXY.Size = new System.Drawing.Size(63, 28);
			this.btnLearnDistanceWellsXY.TabIndex = 17;
			this.btnLearnDistanceWellsXY.TextColorDown = System.Drawing.Color.White;
			this.btnLearnDistanceWellsXY.TextColorUp = System.Drawing.Color.White;
			this.btnLearnDistanceWellsXY.TextDown = "Learn";
			this.btnLearnDistanceWellsXY.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnLearnDistanceWellsXY.TextOffsetX = 4;
			this.btnLearnDistanceWellsXY.TextUp = "Learn";
			this.toolTip.SetToolTip(this.btnLearnDistanceWellsXY, "This is the distance between corresponding scan fields in neighborhood wells");
			this.btnLearnDistanceWellsXY.TransparentColor = System.Drawing.Color.Magenta;
			this.btnLearnDistanceWellsXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
			// 
			// btnMoveToWellXY
			// 
			this.btnMoveToWellXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnMoveToWellXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnMoveToWellXY.BackColor = System.Drawing.Color.Transparent;
			this.btnMoveToWellXY.BorderColorDown = System.Drawing.Color.White;
			this.btnMoveToWellXY.BorderColorUp = System.Drawing.Color.White;
			this.btnMoveToWellXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Custom;
			this.btnMoveToWellXY.ButtonColorDown = System.Drawing.Color.Black;
			this.btnMoveToWellXY.ButtonColorUp = System.Drawing.Color.Black;
			this.btnMoveToWellXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnMoveToWellXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnMoveToWellXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnMoveToWellXY.ButtonImageOff = null;
			this.btnMoveToWellXY.ButtonImageOn = null;
			this.btnMoveToWellXY.ButtonOn = false;
			this.btnMoveToWellXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SOUTH_RIGHT_ROUNDED;
			this.btnMoveToWellXY.ButtonToggleMode = false;
			this.btnMoveToWellXY.CornerRadius = 11;
			this.btnMoveToWellXY.CornerRadiusLowerRight = 3;
			this.btnMoveToWellXY.CornerRadiusUpperRight = 3;
			this.btnMoveToWellXY.DrawIndividualCorners = true;
			this.btnMoveToWellXY.EnableImage = false;
			this.btnMoveToWellXY.EnableShadow = true;
			this.btnMoveToWellXY.EnableText = true;
			this.btnMoveToWellXY.ImageCentered = true;
			this.btnMoveToWellXY.ImageOffsetX = 0;
			this.btnMoveToWellXY.Location = new System.Drawing.Point(69, 81);
			this.btnMoveToWellXY.Name = "btnMoveToWellXY";
			this.btnMoveToWellXY.SetParent = this.roundPanel4;
			this.btnMoveToWellXY.ShadowColor = System.Drawing.Color.Black;
			this.btnMoveToWellXY.ShadowThickness = 3;
			this.btnMoveToWellXY.Size = new System.Drawing.Size(63, 28);
			this.btnMoveToWellXY.TabIndex = 17;
			this.btnMoveToWellXY.TextColorDown = System.Drawing.Color.White;
			this.btnMoveToWellXY.TextColorUp = System.Drawing.Color.White;
			this.btnMoveToWellXY.TextDown = "Move To";
			this.btnMoveToWellXY.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnMoveToWellXY.TextOffsetX = 2;
			this.btnMoveToWellXY.TextUp = "Move To";
			this.toolTip.SetToolTip(this.btnMoveToWellXY, "Will move to the corresponding scan field of the neightborhood well");
			this.btnMoveToWellXY.TransparentColor = System.Drawing.Color.Magenta;
			this.btnMoveToWellXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label15.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label15.Location = new System.Drawing.Point(15, 117);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(79, 13);
			this.label15.TabIndex = 32;
			this.label15.Text = "Distance Fields";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label13.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label13.Location = new System.Drawing.Point(151, 123);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(43, 13);
			this.label13.TabIndex = 33;
			this.label13.Text = "dX [µm]";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label12.Location = new System.Drawing.Point(228, 123);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(43, 13);
			this.label12.TabIndex = 34;
			this.label12.Text = "dY [µm]";
			// 
			// btnMoveToFieldXY
			// 
			this.btnMoveToFieldXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnMoveToFieldXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnMoveToFieldXY.BackColor = System.Drawing.Color.Transparent;
			this.btnMoveToFieldXY.BorderColorDown = System.Drawing.Color.White;
			this.btnMoveToFieldXY.BorderColorUp = System.Drawing.Color.White;
			this.btnMoveToFieldXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Custom;
			this.btnMoveToFieldXY.ButtonColorDown = System.Drawing.Color.Black;
			this.btnMoveToFieldXY.ButtonColorUp = System.Drawing.Color.Black;
			this.btnMoveToFieldXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnMoveToFieldXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnMoveToFieldXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnMoveToFieldXY.ButtonImageOff = null;
			this.btnMoveToFieldXY.ButtonImageOn = null;
			this.btnMoveToFieldXY.ButtonOn = false;
			this.btnMoveToFieldXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SOUTH_RIGHT_ROUNDED;
			this.btnMoveToFieldXY.ButtonToggleMode = false;
			this.btnMoveToFieldXY.CornerRadius = 11;
			this.btnMoveToFieldXY.CornerRadiusLowerRight = 3;
			this.btnMoveToFieldXY.CornerRadiusUpperRight = 3;
			this.btnMoveToFieldXY.DrawIndividualCorners = true;
			this.btnMoveToFieldXY.EnableImage = false;
			this.btnMoveToFieldXY.EnableShadow = true;
			this.btnMoveToFieldXY.EnableText = true;
			this.btnMoveToFieldXY.ImageCentered = true;
			this.btnMoveToFieldXY.ImageOffsetX = 0;
			this.btnMoveToFieldXY.Location = new System.Drawing.Point(69, 136);
			this.btnMoveToFieldXY.Name = "btnMoveToFieldXY";
			this.btnMoveToFieldXY.SetParent = this.roundPanel4;
			this.btnMoveToFieldXY.ShadowColor = System.Drawing.Color.Black;
			this.btnMoveToFieldXY.ShadowThickness = 3;
			this.btnMoveToFieldXY.Size = new System.Drawing.Size(63, 28);
			this.btnMoveToFieldXY.TabIndex = 17;
			this.btnMoveToFieldXY.TextColorDown = System.Drawing.Color.White;
			this.btnMoveToFieldXY.TextColorUp = System.Drawing.Color.White;
			this.btnMoveToFieldXY.TextDown = "Move To";
			this.btnMoveToFieldXY.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnMoveToFieldXY.TextOffsetX = 2;
			this.btnMoveToFieldXY.TextUp = "Move To";
			this.toolTip.SetToolTip(this.btnMoveToFieldXY, "Will move to the neighborhood scan field in the same well");
			this.btnMoveToFieldXY.TransparentColor = System.Drawing.Color.Magenta;
			this.btnMoveToFieldXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
			// 
			// btnLearnDistanceFieldsXY
			// 
			this.btnLearnDistanceFieldsXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnLearnDistanceFieldsXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnLearnDistanceFieldsXY.BackColor = System.Drawing.Color.Transparent;
			this.btnLearnDistanceFieldsXY.BorderColorDown = System.Drawing.Color.White;
			this.btnLearnDistanceFieldsXY.BorderColorUp = System.Drawing.Color.White;
			this.btnLearnDistanceFieldsXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Custom;
			this.btnLearnDistanceFieldsXY.ButtonColorDown = System.Drawing.Color.Black;
			this.btnLearnDistanceFieldsXY.ButtonColorUp = System.Drawing.Color.Black;
			this.btnLearnDistanceFieldsXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnLearnDistanceFieldsXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnLearnDistanceFieldsXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnLearnDistanceFieldsXY.ButtonImageOff = null;
			this.btnLearnDistanceFieldsXY.ButtonImageOn = null;
			this.btnLearnDistanceFieldsXY.ButtonOn = false;
			this.btnLearnDistanceFieldsXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SOUTH_LEFT_ROUNDED;
			this.btnLearnDistanceFieldsXY.ButtonToggleMode = false;
			this.btnLearnDistanceFieldsXY.CornerRadius = 11;
			this.btnLearnDistanceFieldsXY.CornerRadiusLowerLeft = 3;
			this.btnLearnDistanceFieldsXY.CornerRadiusUpperLeft = 3;
			this.btnLearnDistanceFieldsXY.DrawIndividualCorners = true;
			this.btnLearnDistanceFieldsXY.EnableImage = false;
			this.btnLearnDistanceFieldsXY.EnableShadow = true;
			this.btnLearnDistanceFieldsXY.EnableText = true;
			this.btnLearnDistanceFieldsXY.ImageCentered = true;
			this.btnLearnDistanceFieldsXY.ImageOffsetX = -1;
			this.btnLearnDistanceFieldsXY.Location = new System.Drawing.Point(8, 136);
			this.btnLearnDistanceFieldsXY.Name = "btnLearnDistanceFieldsXY";
			this.btnLearnDistanceFieldsXY.SetParent = this.roundPanel4;
			this.btnLearnDistanceFieldsXY.ShadowColor = System.Drawing.Color.Black;
			this.btnLearnDistanceFieldsXY.ShadowThickness = 3;
			this.btnLearnDistanceFieldsXY.Size = new System.Drawing.Size(63, 28);
			this.btnLearnDistanceFieldsXY.TabIndex = 17;
			this.btnLearnDistanceFieldsXY.TextColorDown = System.Drawing.Color.White;
			this.btnLearnDistanceFieldsXY.TextColorUp = System.Drawing.Color.White;
			this.btnLearnDistanceFieldsXY.TextDown = "Learn";
			this.btnLearnDistanceFieldsXY.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnLearnDistanceFieldsXY.TextOffsetX = 4;
			this.btnLearnDistanceFieldsXY.TextUp = "Learn";
			this.toolTip.SetToolTip(this.btnLearnDistanceFieldsXY, "This is the distance between neighborhood scan fields within the same(!) well");
			this.btnLearnDistanceFieldsXY.TransparentColor = System.Drawing.Color.Magenta;
			this.btnLearnDistanceFieldsXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
			this.label14.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label14.Location = new System.Drawing.Point(9, 12);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(156, 16);
			this.label14.TabIndex = 10;
			this.label14.Text = "Experiment Adjustment";
			// 
			// btnHelp
			// 
			this.btnHelp.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnHelp.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnHelp.BackColor = System.Drawing.Color.Transparent;
			this.btnHelp.BorderColorDown = System.Drawing.Color.White;
			this.btnHelp.BorderColorUp = System.Drawing.Color.White;
			this.btnHelp.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Custom;
			this.btnHelp.ButtonColorDown = System.Drawing.Color.Black;
			this.btnHelp.ButtonColorUp = System.Drawing.Color.Black;
			this.btnHelp.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnHelp.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnHelp.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnHelp.ButtonImageOff = null;
			this.btnHelp.ButtonImageOn = null;
			this.btnHelp.ButtonOn = false;
			this.btnHelp.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.FULL_ROUNDED;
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
			this.btnHelp.TextFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnHelp.TextOffsetX = 1;
			this.btnHelp.TextUp = "?";
			this.toolTip.SetToolTip(this.btnHelp, "Will load the help file");
			this.btnHelp.TransparentColor = System.Drawing.Color.Magenta;
			this.btnHelp.Click += new System.EventHandler(this.OnBtnHelp);
			// 
			// scanningTemplate
			// 
			this.scanningTemplate.AgendaBulletWidth = 12;
			this.scanningTemplate.AgendaFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.scanningTemplate.AgendaLineDistance = 16;
			this.scanningTemplate.AgendaTextColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.scanningTemplate.AgendaTextDistance = 20;
			this.scanningTemplate.AgendaTextWidth = 120;
			this.scanningTemplate.AgendaXPosition = 45;
			this.scanningTemplate.AgendaYPosition = 0;
			this.scanningTemplate.ApplicationType = EvvaTra.ScanningTemplate.EAPPLICATIONTYPE.Matrix;
			this.scanningTemplate.AutoFocusColor = System.Drawing.Color.Coral;
			this.scanningTemplate.AutoFocusDzOffset = 0;
			this.scanningTemplate.AutofocusJobID = 0;
			this.scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.Cross;
			this.scanningTemplate.AutoFocusScanFieldInterval = 2;
			this.scanningTemplate.AutoFocusScanRange = 10D;
			this.scanningTemplate.AutoFocusSliceCount = 10;
			this.scanningTemplate.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.scanningTemplate.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.scanningTemplate.BackColor = System.Drawing.Color.Transparent;
			this.scanningTemplate.BlinkerEnabled = false;
			var EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item = new EvvaTra.ScanningTemplate.ScanField();
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.AFJobId = 0;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.AFScanRange = 0D;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.AFScore = 0D;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.AFSliceCount = 0;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.Description = "MatrixScreener";
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.DriftScanRange = 0D;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.DriftSliceCount = 0;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.Enabled = true;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.FieldRotation = 0D;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.FieldScanRange = 0D;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.FieldScanSlices = 0;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.FieldX = 1;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.FieldXCoordinate = 0D;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.FieldY = 1;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.FieldYCoordinate = 0D;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.FieldZCoordinate = 0D;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.Indicator = EvvaTra.ScanningTemplate.ScanFieldIndicator.None;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.IsAutofocusScanField = false;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.IsDriftCompensationField = false;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.IsIndividualAutofocusScanField = false;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.IsMosaicCalibrationField = false;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.IsPumpScanField = false;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.IsTrackingField = false;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.IsVisible = true;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.Item = 0;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.JobAssigned = false;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.JobId = 0;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.JobName = "Dummy Job";
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.LabelX = "A";
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.LabelY = "1";
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.MatrixPattern = "";
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.Position = new System.Drawing.Point(138, 125);
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.PumpDelay = 1000;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.PumpTime = 1000;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.ScanFieldRectAngle = new System.Drawing.Rectangle(118, 105, 40, 40);
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.Selected = false;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.Shape = EvvaTra.ScanningTemplate.ScanFieldShape.Round;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.SlideNo = 1;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.State = EvvaTra.ScanningTemplate.ScanFieldState.NotScanned;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.WellX = 1;
			EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item.WellY = 1;
			this.scanningTemplate.BlinkerField = EvvaTra_ScanningTemplate_ScanningTemplate_BlinkerField_Item;
			this.scanningTemplate.BlinkerIntervall = 500;
			this.scanningTemplate.CAMCommandReceived = "";
			this.scanningTemplate.CAMPathToLastImageBatchSaved = "";
			this.scanningTemplate.ColorActiveScanField = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.scanningTemplate.ColorDesign = EvvaTra.ScanningTemplate.ColorDesigns.BlackSheep;
			this.scanningTemplate.ColorInActiveScanField = System.Drawing.Color.Red;
			this.scanningTemplate.ColorRubberBand = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.scanningTemplate.ColorScanFieldForAutomaticWaterRefill = System.Drawing.Color.LimeGreen;
			this.scanningTemplate.ColorSelectedFields = System.Drawing.Color.YellowGreen;
			this.scanningTemplate.ColorWellFilled = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.scanningTemplate.ColorWellOutline = System.Drawing.Color.Black;
			this.scanningTemplate.ColorWellOutlineSelected2 = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.scanningTemplate.ContextType = EvvaTra.ScanningTemplate.ECONTEXTTYPE.CAMELOT;
			this.scanningTemplate.Controls.Add(this.btnHelp);
			this.scanningTemplate.CountOfScanFieldsX = 12;
			this.scanningTemplate.CountOfScanFieldsY = 8;
			this.scanningTemplate.CountOfWellsX = 1;
			this.scanningTemplate.CountOfWellsY = 1;
			var EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item = new EvvaTra.ScanningTemplate.ScanWell();
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.FieldXStartCoordinate = 0D;
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.FieldYStartCoordinate = 0D;
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.FieldZCoordinate = 0D;
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.Indicator = EvvaTra.ScanningTemplate.ScanWellIndicator.None;
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.Item = 0;
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.MosaicFlipImage = false;
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.MosaicImageEndX = 0.000001D;
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.MosaicImageEndY = 0.000001D;
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.MosaicImageHeight = 0.000001D;
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.MosaicImageStartX = 0D;
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.MosaicImageStartY = 0D;
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.MosaicImageWidth = 0.000001D;
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.MosaicScanImageRotation = 0D;
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.MosaicSingleImageHeight = 0.000001D;
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.MosaicSingleImageWidth = 0.000001D;
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.MosaicTileImageOverlapX = 0D;
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.MosaicTileImageOverlapY = 0D;
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.ScanFieldDiameter = 0;
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.ScanWellRectAngle = new System.Drawing.Rectangle(98, 85, 542, 374);
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.Selected = true;
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.SlideNo = 1;
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.WellX = 1;
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.WellXOffset = 0;
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.WellY = 1;
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.WellYOffset = 0;
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.XCountOfFields = 12;
			EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item.YCountOfFields = 8;
			this.scanningTemplate.CurrentSelectedScanWell = EvvaTra_ScanningTemplate_ScanningTemplate_CurrentSelectedScanWell_Item;
			this.scanningTemplate.Description = "Leica Scanning Template       ";
			this.scanningTemplate.DescriptionFont = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.scanningTemplate.DescriptionTextColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.scanningTemplate.DrawRandomizedTestFocusMap = false;
			this.scanningTemplate.DrawRandomizedTestHeatMap = false;
			this.scanningTemplate.DrawRandomScanFields = false;
			this.scanningTemplate.DrawText = true;
			this.scanningTemplate.DrawWellOutlineIfSelected = false;
			this.scanningTemplate.DriftRepeatInterval = 1;
			this.scanningTemplate.DriftScanRange = 5D;
			this.scanningTemplate.DriftSliceCount = 10;
			var EvvaTra_ScanningTemplate_ScanningTemplate_DriveLimits_Item = new EvvaTra.ScanningTemplate.DriveLimits();
			EvvaTra_ScanningTemplate_ScanningTemplate_DriveLimits_Item.XMax = 0D;
			EvvaTra_ScanningTemplate_ScanningTemplate_DriveLimits_Item.XMin = 0D;
			EvvaTra_ScanningTemplate_ScanningTemplate_DriveLimits_Item.YMax = 0D;
			EvvaTra_ScanningTemplate_ScanningTemplate_DriveLimits_Item.YMin = 0D;
			EvvaTra_ScanningTemplate_ScanningTemplate_DriveLimits_Item.ZMax = 0D;
			EvvaTra_ScanningTemplate_ScanningTemplate_DriveLimits_Item.ZMin = 0D;
			this.scanningTemplate.DriveLimits = EvvaTra_ScanningTemplate_ScanningTemplate_DriveLimits_Item;
			this.scanningTemplate.EnableAgenda = true;
			this.scanningTemplate.EnableAutoFocusDZOffset = false;
			this.scanningTemplate.EnableAutoFocusFieldMask = false;
			this.scanningTemplate.EnableCAM = false;
			this.scanningTemplate.EnableCAMEchoForClients = true;
			this.scanningTemplate.EnableContextMenu = true;
			this.scanningTemplate.EnableDescription = true;
			this.scanningTemplate.EnableDetailedErrorReport = false;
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
			var EvvaTra_ScanningTemplate_ScanningTemplate_Experimenter_Item = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.Experimenter();
			EvvaTra_ScanningTemplate_ScanningTemplate_Experimenter_Item.Items = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.UserData[]
				{
				};
			this.scanningTemplate.Experimenter = EvvaTra_ScanningTemplate_ScanningTemplate_Experimenter_Item;
			this.scanningTemplate.ExperimenTimeDistance = 15;
			this.scanningTemplate.FixHeigthOfWell = 100;
			this.scanningTemplate.FixWidthOfWell = 150;
			this.scanningTemplate.Folder = null;
			var EvvaTra_ScanningTemplate_ScanningTemplate_Group_Item = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.Group();
			EvvaTra_ScanningTemplate_ScanningTemplate_Group_Item.Items = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.GroupData[]
				{
				};
			this.scanningTemplate.Group = EvvaTra_ScanningTemplate_ScanningTemplate_Group_Item;
			this.scanningTemplate.HeigthOfSingleWell = 334;
			this.scanningTemplate.HelpFile = "";
			this.scanningTemplate.HoldSize = false;
			this.scanningTemplate.IgnoreMouseEvents = false;
			var EvvaTra_ScanningTemplate_ScanningTemplate_IndividualSystemData_Item = new EvvaTra.ScanningTemplate.IndividualSystemData();
			EvvaTra_ScanningTemplate_ScanningTemplate_IndividualSystemData_Item.DataExporterDeleteImagesActive = false;
			EvvaTra_ScanningTemplate_ScanningTemplate_IndividualSystemData_Item.DataExporterModulActive = false;
			EvvaTra_ScanningTemplate_ScanningTemplate_IndividualSystemData_Item.DoNotGenerateMosaicFilesAFterScan = false;
			EvvaTra_ScanningTemplate_ScanningTemplate_IndividualSystemData_Item.EnableSoundprogress = false;
			EvvaTra_ScanningTemplate_ScanningTemplate_IndividualSystemData_Item.LowMemoryWarnLimit = 0L;
			EvvaTra_ScanningTemplate_ScanningTemplate_IndividualSystemData_Item.SaveMosaicGeneratorFile = false;
			EvvaTra_ScanningTemplate_ScanningTemplate_IndividualSystemData_Item.ShowToolTips = false;
			EvvaTra_ScanningTemplate_ScanningTemplate_IndividualSystemData_Item.SignOfXAxisIsNegative = false;
			EvvaTra_ScanningTemplate_ScanningTemplate_IndividualSystemData_Item.SignOfYAxisIsNegative = false;
			EvvaTra_ScanningTemplate_ScanningTemplate_IndividualSystemData_Item.SystemID = 0;
			EvvaTra_ScanningTemplate_ScanningTemplate_IndividualSystemData_Item.TrackXRevert = false;
			EvvaTra_ScanningTemplate_ScanningTemplate_IndividualSystemData_Item.TrackYRevert = false;
			this.scanningTemplate.IndividualSystemData = EvvaTra_ScanningTemplate_ScanningTemplate_IndividualSystemData_Item;
			this.scanningTemplate.JobColors = new System.Drawing.Color[] {
				System.Drawing.Color.FromArgb(((System.Byte)(187)), ((System.Byte)(192)), ((System.Byte)(172))),
				System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(176)), ((System.Byte)(181))),
				System.Drawing.Color.FromArgb(((System.Byte)(205)), ((System.Byte)(185)), ((System.Byte)(211))),
				System.Drawing.Color.FromArgb(((System.Byte)(217)), ((System.Byte)(216)), ((System.Byte)(235))),
				System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(204)), ((System.Byte)(200))),
				System.Drawing.Color.FromArgb(((System.Byte)(217)), ((System.Byte)(235)), ((System.Byte)(216))),
				System.Drawing.Color.FromArgb(((System.Byte)(235)), ((System.Byte)(226)), ((System.Byte)(216))),
				System.Drawing.Color.FromArgb(((System.Byte)(235)), ((System.Byte)(232)), ((System.Byte)(216))),
				System.Drawing.Color.FromArgb(((System.Byte)(219)), ((System.Byte)(201)), ((System.Byte)(194))),
				System.Drawing.Color.FromArgb(((System.Byte)(177)), ((System.Byte)(179)), ((System.Byte)(181))),
				System.Drawing.Color.FromArgb(((System.Byte)(188)), ((System.Byte)(187)), ((System.Byte)(170))),
				System.Drawing.Color.FromArgb(((System.Byte)(177)), ((System.Byte)(187)), ((System.Byte)(172))),
				System.Drawing.Color.FromArgb(((System.Byte)(235)), ((System.Byte)(216)), ((System.Byte)(227))),
				System.Drawing.Color.FromArgb(((System.Byte)(179)), ((System.Byte)(177)), ((System.Byte)(195))),
				System.Drawing.Color.FromArgb(((System.Byte)(200)), ((System.Byte)(217)), ((System.Byte)(190))),
				System.Drawing.Color.FromArgb(((System.Byte)(214)), ((System.Byte)(230)), ((System.Byte)(166)))};
			this.scanningTemplate.JobIDAskedFor = -1;
			this.scanningTemplate.JobIDNameAskedFor = "";
			this.scanningTemplate.Location = new System.Drawing.Point(3, 12);
			this.scanningTemplate.LUTBarDescription = "Focus Map";
			this.scanningTemplate.LUTBarInHeight = 144;
			this.scanningTemplate.LUTBarLowerText = "-- 0.0";
			this.scanningTemplate.LUTBarUpperText = "-- 1.0";
			this.scanningTemplate.MachineType = EvvaTra.ScanningTemplate.EMACHINETYPE.eIsUnknown;
			this.scanningTemplate.MatrixJobPattern = "";
			this.scanningTemplate.MsgDialogResult = System.Windows.Forms.DialogResult.None;
			this.scanningTemplate.Name = "scanningTemplate";
			this.scanningTemplate.PetriDishVisualisation = false;
			this.scanningTemplate.PumpDelay = 1000;
			this.scanningTemplate.PumpRepeatInterval = 1;
			this.scanningTemplate.PumpTime = 1000;
			this.scanningTemplate.ScanFieldArrayOffsetZ = 0D;
			this.scanningTemplate.ScanFieldDiameter = 40;
			this.scanningTemplate.ScanFieldDistanceX = 2;
			this.scanningTemplate.ScanFieldDistanceY = 2;
			this.scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.Flat;
			this.scanningTemplate.ScanFieldShapeDesign = EvvaTra.ScanningTemplate.ScanFieldShape.Round;
			this.scanningTemplate.ScanFieldStageDistanceX = 0D;
			this.scanningTemplate.ScanFieldStageDistanceY = 0D;
			this.scanningTemplate.ScanFieldStageStartPositionX = 0D;
			this.scanningTemplate.ScanFieldStageStartPositionY = 0D;
			this.scanningTemplate.ScanningTemplateType = EvvaTra.ScanningTemplate.ESCANTYPE.Area;
			this.scanningTemplate.ScanStatus = EvvaTra.ScanningTemplate.ESCANSTATE.NotScanned;
			this.scanningTemplate.ScanWellStageDistanceX = 0D;
			this.scanningTemplate.ScanWellStageDistanceY = 0D;
			this.scanningTemplate.SelectedScanJobID = ((System.UInt32)(0u));
			this.scanningTemplate.SelectedScanJobIsLiveImage = false;
			this.scanningTemplate.SelectedScanJobName = null;
			this.scanningTemplate.SetParent = this.scanningTemplatePanel1;
			this.scanningTemplate.ShowCAMLogger = false;
			this.scanningTemplate.ShowDriftCompensationFields = false;
			this.scanningTemplate.ShowMosaicCalibrationFields = false;
			this.scanningTemplate.ShowPumpFields = false;
			this.scanningTemplate.ShowTrackingFields = false;
			this.scanningTemplate.Size = new System.Drawing.Size(858, 545);
			this.scanningTemplate.StopSelfTestScan = false;
			this.scanningTemplate.SystemID = 0;
			this.scanningTemplate.SystemType = EvvaTra.ScanningTemplate.ESYSTEMTYPE.ScanningMachine;
			this.scanningTemplate.TabIndex = 22;
			this.scanningTemplate.TextColorHeatMapDescription = System.Drawing.Color.DimGray;
			this.scanningTemplate.TextColorTextBox = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.scanningTemplate.TextColorWellplateDescription = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.scanningTemplate.TextFillColorTextBox = System.Drawing.Color.FromArgb(((System.Byte)(165)), ((System.Byte)(166)), ((System.Byte)(161)));
			this.scanningTemplate.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.scanningTemplate.ZUseModus = EvvaTra.ScanningTemplate.EZUSEMODE.None;
			this.scanningTemplate.MatrixActionEvent += new EvvaTra.ScanningTemplate.ScanningTemplate.MatrixActionEventHandler(this.OnMatrixTemplateAction);
			// 
			// scanningTemplatePanel1
			// 
			this.scanningTemplatePanel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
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
			this.scanningTemplatePanel1.PanelColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.scanningTemplatePanel1.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.scanningTemplatePanel1.PanelGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(128)), ((System.Byte)(128)));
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
			this.label4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label4.Location = new System.Drawing.Point(22, 12);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(132, 16);
			this.label4.TabIndex = 22;
			this.label4.Text = "Scanning Template";
			// 
			// numCurrentZPos
			// 
			this.numCurrentZPos.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.numCurrentZPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numCurrentZPos.DecimalPlaces = 1;
			this.numCurrentZPos.ForeColor = System.Drawing.Color.White;
			this.numCurrentZPos.Location = new System.Drawing.Point(231, 78);
			this.numCurrentZPos.Maximum = new decimal(new int[] {
				10000000,
				0,
				0,
				0});
			this.numCurrentZPos.Minimum = new decimal(new int[] {
				10000000,
				0,
				0,
				-2147483648});
			this.numCurrentZPos.Name = "numCurrentZPos";
			this.numCurrentZPos.Size = new System.Drawing.Size(73, 20);
			this.numCurrentZPos.TabIndex = 32;
			this.numCurrentZPos.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip(this.numCurrentZPos, "The current Z stage co-ordinates");
			// 
			// numCurrentXPos
			// 
			this.numCurrentXPos.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.numCurrentXPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numCurrentXPos.DecimalPlaces = 1;
			this.numCurrentXPos.ForeColor = System.Drawing.Color.White;
			this.numCurrentXPos.Location = new System.Drawing.Point(79, 78);
			this.numCurrentXPos.Maximum = new decimal(new int[] {
				10000000,
				0,
				0,
				0});
			this.numCurrentXPos.Minimum = new decimal(new int[] {
				10000000,
				0,
				0,
				-2147483648});
			this.numCurrentXPos.Name = "numCurrentXPos";
			this.numCurrentXPos.Size = new System.Drawing.Size(73, 20);
			this.numCurrentXPos.TabIndex = 30;
			this.numCurrentXPos.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip(this.numCurrentXPos, "The current X stage co-ordinates");
			// 
			// numCurrentYPos
			// 
			this.numCurrentYPos.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.numCurrentYPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numCurrentYPos.DecimalPlaces = 1;
			this.numCurrentYPos.ForeColor = System.Drawing.Color.White;
			this.numCurrentYPos.Location = new System.Drawing.Point(155, 78);
			this.numCurrentYPos.Maximum = new decimal(new int[] {
				10000000,
				0,
				0,
				0});
			this.numCurrentYPos.Minimum = new decimal(new int[] {
				10000000,
				0,
				0,
				-2147483648});
			this.numCurrentYPos.Name = "numCurrentYPos";
			this.numCurrentYPos.Size = new System.Drawing.Size(73, 20);
			this.numCurrentYPos.TabIndex = 31;
			this.numCurrentYPos.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip(this.numCurrentYPos, "The current Y stage co-ordinates");
			// 
			// btnSetZCurrentToWell
			// 
			this.btnSetZCurrentToWell.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnSetZCurrentToWell.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnSetZCurrentToWell.BackColor = System.Drawing.Color.Transparent;
			this.btnSetZCurrentToWell.BorderColorDown = System.Drawing.Color.White;
			this.btnSetZCurrentToWell.BorderColorUp = System.Drawing.Color.White;
			this.btnSetZCurrentToWell.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Custom;
			this.btnSetZCurrentToWell.ButtonColorDown = System.Drawing.Color.Black;
			this.btnSetZCurrentToWell.ButtonColorUp = System.Drawing.Color.Black;
			this.btnSetZCurrentToWell.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnSetZCurrentToWell.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnSetZCurrentToWell.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnSetZCurrentToWell.ButtonImageOff = null;
			this.btnSetZCurrentToWell.ButtonImageOn = null;
			this.btnSetZCurrentToWell.ButtonOn = false;
			this.btnSetZCurrentToWell.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.WEST_ROUNDED;
			this.btnSetZCurrentToWell.ButtonToggleMode = false;
			this.btnSetZCurrentToWell.CornerRadius = 3;
			this.btnSetZCurrentToWell.CornerRadiusLowerLeft = 11;
			this.btnSetZCurrentToWell.CornerRadiusLowerRight = 11;
			this.btnSetZCurrentToWell.CornerRadiusUpperLeft = 11;
			this.btnSetZCurrentToWell.CornerRadiusUpperRight = 11;
			this.btnSetZCurrentToWell.DrawIndividualCorners = false;
			this.btnSetZCurrentToWell.EnableImage = false;
			this.btnSetZCurrentToWell.EnableShadow = true;
			this.btnSetZCurrentToWell.EnableText = true;
			this.btnSetZCurrentToWell.ImageCentered = true;
			this.btnSetZCurrentToWell.ImageOffsetX = -1;
			this.btnSetZCurrentToWell.Location = new System.Drawing.Point(206, 26);
			this.btnSetZCurrentToWell.Name = "btnSetZCurrentToWell";
			this.btnSetZCurrentToWell.SetParent = this.roundPanel1;
			this.btnSetZCurrentToWell.ShadowColor = System.Drawing.Color.Black;
			this.btnSetZCurrentToWell.ShadowThickness = 3;
			this.btnSetZCurrentToWell.Size = new System.Drawing.Size(100, 28);
			this.btnSetZCurrentToWell.TabIndex = 17;
			this.btnSetZCurrentToWell.TextColorDown = System.Drawing.Color.White;
			this.btnSetZCurrentToWell.TextColorUp = System.Drawing.Color.White;
			this.btnSetZCurrentToWell.TextDown = "Set z to well";
			this.btnSetZCurrentToWell.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSetZCurrentToWell.TextOffsetX = 1;
			this.btnSetZCurrentToWell.TextUp = "Set z to well";
			this.toolTip.SetToolTip(this.btnSetZCurrentToWell, "Will set the current adjusted or selected z-position to all(!) scan fields of the" +
					" currend selected well");
			this.btnSetZCurrentToWell.TransparentColor = System.Drawing.Color.Magenta;
			this.btnSetZCurrentToWell.Click += new System.EventHandler(this.OnManualZAdjustment);
			// 
			// roundPanel1
			// 
			this.roundPanel1.BackColor = System.Drawing.Color.Gray;
			this.roundPanel1.BorderColor = System.Drawing.Color.Black;
			this.roundPanel1.Controls.Add(this.numCurrentZPos);
			this.roundPanel1.Controls.Add(this.numCurrentXPos);
			this.roundPanel1.Controls.Add(this.numCurrentYPos);
			this.roundPanel1.Controls.Add(this.btnSetZCurrentToWell);
			this.roundPanel1.Controls.Add(this.label61);
			this.roundPanel1.Controls.Add(this.label46);
			this.roundPanel1.Controls.Add(this.label50);
			this.roundPanel1.Controls.Add(this.btnLearnCurrentXYZ);
			this.roundPanel1.Controls.Add(this.btnSetZCurrentToAll);
			this.roundPanel1.Controls.Add(this.btnSetAllZZero);
			this.roundPanel1.Controls.Add(this.label45);
			this.roundPanel1.CornerRadius = 5;
			this.roundPanel1.CornerRadiusLowerLeft = 11;
			this.roundPanel1.CornerRadiusLowerRight = 11;
			this.roundPanel1.CornerRadiusUpperLeft = 11;
			this.roundPanel1.CornerRadiusUpperRight = 11;
			this.roundPanel1.DrawIndividualCorners = false;
			this.roundPanel1.EnableShadow = true;
			this.roundPanel1.Location = new System.Drawing.Point(296, 106);
			this.roundPanel1.Name = "roundPanel1";
			this.roundPanel1.PanelColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.roundPanel1.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.roundPanel1.PanelGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.roundPanel1.ShadowColor = System.Drawing.Color.Black;
			this.roundPanel1.ShadowThickness = 3;
			this.roundPanel1.Size = new System.Drawing.Size(312, 115);
			this.roundPanel1.TabIndex = 62;
			// 
			// label61
			// 
			this.label61.AutoSize = true;
			this.label61.BackColor = System.Drawing.Color.Transparent;
			this.label61.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label61.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label61.Location = new System.Drawing.Point(241, 62);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(37, 13);
			this.label61.TabIndex = 33;
			this.label61.Text = "Z [µm]";
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.BackColor = System.Drawing.Color.Transparent;
			this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label46.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label46.Location = new System.Drawing.Point(90, 62);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(37, 13);
			this.label46.TabIndex = 28;
			this.label46.Text = "X [µm]";
			// 
			// label50
			// 
			this.label50.AutoSize = true;
			this.label50.BackColor = System.Drawing.Color.Transparent;
			this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label50.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label50.Location = new System.Drawing.Point(168, 62);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(37, 13);
			this.label50.TabIndex = 29;
			this.label50.Text = "Y [µm]";
			// 
			// btnLearnCurrentXYZ
			// 
			this.btnLearnCurrentXYZ.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnLearnCurrentXYZ.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnLearnCurrentXYZ.BackColor = System.Drawing.Color.Transparent;
			this.btnLearnCurrentXYZ.BorderColorDown = System.Drawing.Color.White;
			this.btnLearnCurrentXYZ.BorderColorUp = System.Drawing.Color.White;
			this.btnLearnCurrentXYZ.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Custom;
			this.btnLearnCurrentXYZ.ButtonColorDown = System.Drawing.Color.Black;
			this.btnLearnCurrentXYZ.ButtonColorUp = System.Drawing.Color.Black;
			this.btnLearnCurrentXYZ.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnLearnCurrentXYZ.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnLearnCurrentXYZ.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnLearnCurrentXYZ.ButtonImageOff = null;
			this.btnLearnCurrentXYZ.ButtonImageOn = null;
			this.btnLearnCurrentXYZ.ButtonOn = false;
			this.btnLearnCurrentXYZ.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.WEST_ROUNDED;
			this.btnLearnCurrentXYZ.ButtonToggleMode = false;
			this.btnLearnCurrentXYZ.CornerRadius = 3;
			this.btnLearnCurrentXYZ.CornerRadiusLowerLeft = 11;
			this.btnLearnCurrentXYZ.CornerRadiusLowerRight = 11;
			this.btnLearnCurrentXYZ.CornerRadiusUpperLeft = 11;
			this.btnLearnCurrentXYZ.CornerRadiusUpperRight = 11;
			this.btnLearnCurrentXYZ.DrawIndividualCorners = false;
			this.btnLearnCurrentXYZ.EnableImage = false;
			this.btnLearnCurrentXYZ.EnableShadow = true;
			this.btnLearnCurrentXYZ.EnableText = true;
			this.btnLearnCurrentXYZ.ImageCentered = true;
			this.btnLearnCurrentXYZ.ImageOffsetX = -1;
			this.btnLearnCurrentXYZ.Location = new System.Drawing.Point(6, 74);
			this.btnLearnCurrentXYZ.Name = "btnLearnCurrentXYZ";
			this.btnLearnCurrentXYZ.SetParent = this.roundPanel1;
			this.btnLearnCurrentXYZ.ShadowColor = System.Drawing.Color.Black;
			this.btnLearnCurrentXYZ.ShadowThickness = 3;
			this.btnLearnCurrentXYZ.Size = new System.Drawing.Size(63, 28);
			this.btnLearnCurrentXYZ.TabIndex = 17;
			this.btnLearnCurrentXYZ.TextColorDown = System.Drawing.Color.White;
			this.btnLearnCurrentXYZ.TextColorUp = System.Drawing.Color.White;
			this.btnLearnCurrentXYZ.TextDown = "Learn";
			this.btnLearnCurrentXYZ.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnLearnCurrentXYZ.TextOffsetX = 4;
			this.btnLearnCurrentXYZ.TextUp = "Learn";
			this.toolTip.SetToolTip(this.btnLearnCurrentXYZ, "Will replace the current x,y,z position of the stage and selected z-drive");
			this.btnLearnCurrentXYZ.TransparentColor = System.Drawing.Color.Magenta;
			this.btnLearnCurrentXYZ.Click += new System.EventHandler(this.OnManualZAdjustment);
			// 
			// btnSetZCurrentToAll
			// 
			this.btnSetZCurrentToAll.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnSetZCurrentToAll.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnSetZCurrentToAll.BackColor = System.Drawing.Color.Transparent;
			this.btnSetZCurrentToAll.BorderColorDown = System.Drawing.Color.White;
			this.btnSetZCurrentToAll.BorderColorUp = System.Drawing.Color.White;
			this.btnSetZCurrentToAll.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Custom;
			this.btnSetZCurrentToAll.ButtonColorDown = System.Drawing.Color.Black;
			this.btnSetZCurrentToAll.ButtonColorUp = System.Drawing.Color.Black;
			this.btnSetZCurrentToAll.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnSetZCurrentToAll.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnSetZCurrentToAll.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnSetZCurrentToAll.ButtonImageOff = null;
			this.btnSetZCurrentToAll.ButtonImageOn = null;
			this.btnSetZCurrentToAll.ButtonOn = false;
			this.btnSetZCurrentToAll.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.WEST_ROUNDED;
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
			this.btnSetZCurrentToAll.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
		}
	}
}
