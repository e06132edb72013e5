/*
 * Configures the scan-field, clip-circle and clip-rectangle tab pages: their layout, styling,
 * tooltips and event handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvvaTra;
using EvvaTra.Button;

namespace RenvaVel.MatrixApp4
{
    public partial class MatrixApplication4 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The Create, Assign and Delete buttons share OnBtnRandomizedData, and both Calculate
        /// buttons share OnBtnCalculateClipping.
        /// </summary>
        private void InitializeComponentPart7()
        {
            this.btnSaveMarkAndFind.BorderColorUp = System.Drawing.Color.White;
            this.btnSaveMarkAndFind.ButtonColor = global::EvvaTra.Button.Button.BUTTON_COLOR.CHROME;
            this.btnSaveMarkAndFind.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSaveMarkAndFind.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSaveMarkAndFind.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnSaveMarkAndFind.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
            this.btnSaveMarkAndFind.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.btnSaveMarkAndFind.ButtonImageOff = global::RenvaVel.Properties.Resources.Diskete;
            this.btnSaveMarkAndFind.ButtonImageOn = global::RenvaVel.Properties.Resources.Diskete;
            this.btnSaveMarkAndFind.ButtonOn = false;
            this.btnSaveMarkAndFind.ButtonShape = global::EvvaTra.Button.Button.BUTTON_SHAPE.IMAGE;
            this.btnSaveMarkAndFind.ButtonToggleMode = false;
            this.btnSaveMarkAndFind.CornerRadius = 11;
            this.btnSaveMarkAndFind.CornerRadiusLowerLeft = 3;
            this.btnSaveMarkAndFind.CornerRadiusUpperLeft = 3;
            this.btnSaveMarkAndFind.DrawIndividualCorners = true;
            this.btnSaveMarkAndFind.EnableImage = true;
            this.btnSaveMarkAndFind.EnableShadow = true;
            this.btnSaveMarkAndFind.EnableText = false;
            this.btnSaveMarkAndFind.ImageCentered = true;
            this.btnSaveMarkAndFind.ImageOffsetX = -1;
            this.btnSaveMarkAndFind.Location = new System.Drawing.Point(143, 52);
            this.btnSaveMarkAndFind.Name = "btnSaveMarkAndFind";
            this.btnSaveMarkAndFind.SetParent = this.tabPage5;
            this.btnSaveMarkAndFind.ShadowColor = System.Drawing.Color.Black;
            this.btnSaveMarkAndFind.ShadowThickness = 3;
            this.btnSaveMarkAndFind.Size = new System.Drawing.Size(52, 52);
            this.btnSaveMarkAndFind.TabIndex = 20;
            this.btnSaveMarkAndFind.TextColorDown = System.Drawing.Color.White;
            this.btnSaveMarkAndFind.TextColorUp = System.Drawing.Color.White;
            this.btnSaveMarkAndFind.TextDown = "Button On";
            this.btnSaveMarkAndFind.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnSaveMarkAndFind.TextOffsetX = 0;
            this.btnSaveMarkAndFind.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnSaveMarkAndFind, "Will save the Mark & Find Positions in the list");
            this.btnSaveMarkAndFind.TransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveMarkAndFind.Click += new System.EventHandler(this.OnLoadSaveClick);
			
            this.tabsControl5.ColorTabsLine = System.Drawing.Color.Gray;
            this.tabsControl5.ColorTabText = System.Drawing.Color.Black;
            this.tabsControl5.ColorTabTextSelected = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
            this.tabsControl5.Controls.Add(this.tabPage10);
            this.tabsControl5.Controls.Add(this.tabPage8);
            this.tabsControl5.Controls.Add(this.tabPage9);
            this.tabsControl5.FontTabTextSelected = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.tabsControl5.Location = new System.Drawing.Point(-2, 0);
            this.tabsControl5.Name = "tabsControl5";
            this.tabsControl5.SelectedIndex = 0;
            this.tabsControl5.ShowSuperFlatButton = true;
            this.tabsControl5.Size = new System.Drawing.Size(287, 159);
            this.tabsControl5.TabBoarderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.tabsControl5.TabButtonVisible = true;
            this.tabsControl5.TabIndex = 23;
            this.toolTip.SetToolTip(this.tabsControl5, "Attention, this image is a schema only. The order of selection of the 3 measurement points doesn\'t matter!");
            this.tabsControl5.UseIndividualBkColor = true;
            this.tabsControl5.UseIndividualTabTextColor = true;
            this.tabPage10.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
            this.tabPage10.Controls.Add(this.btnAssignRandomPointsToWell);
            this.tabPage10.Controls.Add(this.rdoClippingAreaIsSquare);
            this.tabPage10.Controls.Add(this.btnCreateRandomizedScanPoints);
            this.tabPage10.Controls.Add(this.rdoClippingAreaIsCircle);
            this.tabPage10.Controls.Add(this.btnDeleteSelectedListPositions);
            this.tabPage10.Controls.Add(this.label78);
            this.tabPage10.Controls.Add(this.numClippingAreaScanFieldCount);
            this.tabPage10.Controls.Add(this.label81);
            this.tabPage10.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
            this.tabPage10.Location = new System.Drawing.Point(4, 26);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(279, 129);
            this.tabPage10.TabIndex = 2;
            this.tabPage10.Text = "Set Fields";
            this.tabPage10.ToolTipText = "Within the live image mode make a left mouseclick on the object in the live viewe" +
                "r! (ALT + MouseClick will center the image, STRG + ALT + MouseClick will learn t" +
                "his x,y,z position)";
            // 
            // btnAssignRandomPointsToWell
            // 
            this.btnAssignRandomPointsToWell.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnAssignRandomPointsToWell.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnAssignRandomPointsToWell.BackColor = System.Drawing.Color.Transparent;
            this.btnAssignRandomPointsToWell.BorderColorDown = System.Drawing.Color.White;
            this.btnAssignRandomPointsToWell.BorderColorUp = System.Drawing.Color.White;
            this.btnAssignRandomPointsToWell.ButtonColor = global::EvvaTra.Button.Button.BUTTON_COLOR.CHROME;
            this.btnAssignRandomPointsToWell.ButtonColorDown = System.Drawing.Color.Black;
            this.btnAssignRandomPointsToWell.ButtonColorUp = System.Drawing.Color.Black;
            this.btnAssignRandomPointsToWell.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnAssignRandomPointsToWell.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
            this.btnAssignRandomPointsToWell.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.btnAssignRandomPointsToWell.ButtonImageOff = null;
            this.btnAssignRandomPointsToWell.ButtonImageOn = null;
            this.btnAssignRandomPointsToWell.ButtonOn = false;
            this.btnAssignRandomPointsToWell.ButtonShape = global::EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED_RECT;
            this.btnAssignRandomPointsToWell.ButtonToggleMode = false;
            this.btnAssignRandomPointsToWell.CornerRadius = 3;
            this.btnAssignRandomPointsToWell.CornerRadiusLowerLeft = 11;
            this.btnAssignRandomPointsToWell.CornerRadiusLowerRight = 11;
            this.btnAssignRandomPointsToWell.CornerRadiusUpperLeft = 11;
            this.btnAssignRandomPointsToWell.CornerRadiusUpperRight = 11;
            this.btnAssignRandomPointsToWell.DrawIndividualCorners = false;
            this.btnAssignRandomPointsToWell.EnableImage = false;
            this.btnAssignRandomPointsToWell.EnableShadow = true;
            this.btnAssignRandomPointsToWell.EnableText = true;
            this.btnAssignRandomPointsToWell.ImageCentered = true;
            this.btnAssignRandomPointsToWell.ImageOffsetX = -1;
            this.btnAssignRandomPointsToWell.Location = new System.Drawing.Point(95, 96);
            this.btnAssignRandomPointsToWell.Name = "btnAssignRandomPointsToWell";
            this.btnAssignRandomPointsToWell.SetParent = this.tabPage10;
            this.btnAssignRandomPointsToWell.ShadowColor = System.Drawing.Color.Black;
            this.btnAssignRandomPointsToWell.ShadowThickness = 3;
            this.btnAssignRandomPointsToWell.Size = new System.Drawing.Size(87, 29);
            this.btnAssignRandomPointsToWell.TabIndex = 19;
            this.btnAssignRandomPointsToWell.TextColorDown = System.Drawing.Color.White;
            this.btnAssignRandomPointsToWell.TextColorUp = System.Drawing.Color.White;
            this.btnAssignRandomPointsToWell.TextDown = "Assign";
            this.btnAssignRandomPointsToWell.TextFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnAssignRandomPointsToWell.TextOffsetX = 2;
            this.btnAssignRandomPointsToWell.TextUp = "Assign";
            this.toolTip.SetToolTip(this.btnAssignRandomPointsToWell, "Assign the scan points within the list to the current selected well");
            this.btnAssignRandomPointsToWell.TransparentColor = System.Drawing.Color.Magenta;
            this.btnAssignRandomPointsToWell.Click += new System.EventHandler(this.OnBtnRandomizedData);
            // 
            // rdoClippingAreaIsSquare
            // 
            this.rdoClippingAreaIsSquare.AutoSize = true;
            this.rdoClippingAreaIsSquare.Checked = true;
            this.rdoClippingAreaIsSquare.ForeColor = System.Drawing.Color.Black;
            this.rdoClippingAreaIsSquare.Location = new System.Drawing.Point(126, 18);
            this.rdoClippingAreaIsSquare.Name = "rdoClippingAreaIsSquare";
            this.rdoClippingAreaIsSquare.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.rdoClippingAreaIsSquare.Size = new System.Drawing.Size(74, 17);
            this.rdoClippingAreaIsSquare.TabIndex = 0;
            this.rdoClippingAreaIsSquare.TabStop = true;
            this.rdoClippingAreaIsSquare.Text = "Rectangle";
            this.toolTip.SetToolTip(this.rdoClippingAreaIsSquare, "The shape of the clipping area is a rectangle. All random scan fields generated will be inside this rectangle!");
            this.rdoClippingAreaIsSquare.UseVisualStyleBackColor = true;
            // 
            // btnCreateRandomizedScanPoints
            // 
            this.btnCreateRandomizedScanPoints.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnCreateRandomizedScanPoints.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnCreateRandomizedScanPoints.BackColor = System.Drawing.Color.Transparent;
            this.btnCreateRandomizedScanPoints.BorderColorDown = System.Drawing.Color.White;
            this.btnCreateRandomizedScanPoints.BorderColorUp = System.Drawing.Color.White;
            this.btnCreateRandomizedScanPoints.ButtonColor = global::EvvaTra.Button.Button.BUTTON_COLOR.CHROME;
            this.btnCreateRandomizedScanPoints.ButtonColorDown = System.Drawing.Color.Black;
            this.btnCreateRandomizedScanPoints.ButtonColorUp = System.Drawing.Color.Black;
            this.btnCreateRandomizedScanPoints.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnCreateRandomizedScanPoints.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
            this.btnCreateRandomizedScanPoints.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.btnCreateRandomizedScanPoints.ButtonImageOff = null;
            this.btnCreateRandomizedScanPoints.ButtonImageOn = null;
            this.btnCreateRandomizedScanPoints.ButtonOn = false;
            this.btnCreateRandomizedScanPoints.ButtonShape = global::EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED_RECT;
            this.btnCreateRandomizedScanPoints.ButtonToggleMode = false;
            this.btnCreateRandomizedScanPoints.CornerRadius = 3;
            this.btnCreateRandomizedScanPoints.CornerRadiusLowerLeft = 11;
            this.btnCreateRandomizedScanPoints.CornerRadiusLowerRight = 11;
            this.btnCreateRandomizedScanPoints.CornerRadiusUpperLeft = 11;
            this.btnCreateRandomizedScanPoints.CornerRadiusUpperRight = 11;
            this.btnCreateRandomizedScanPoints.DrawIndividualCorners = false;
            this.btnCreateRandomizedScanPoints.EnableImage = false;
            this.btnCreateRandomizedScanPoints.EnableShadow = true;
            this.btnCreateRandomizedScanPoints.EnableText = true;
            this.btnCreateRandomizedScanPoints.ImageCentered = true;
            this.btnCreateRandomizedScanPoints.ImageOffsetX = -1;
            this.btnCreateRandomizedScanPoints.Location = new System.Drawing.Point(186, 96);
            this.btnCreateRandomizedScanPoints.Name = "btnCreateRandomizedScanPoints";
            this.btnCreateRandomizedScanPoints.SetParent = this.tabPage10;
            this.btnCreateRandomizedScanPoints.ShadowColor = System.Drawing.Color.Black;
            this.btnCreateRandomizedScanPoints.ShadowThickness = 3;
            this.btnCreateRandomizedScanPoints.Size = new System.Drawing.Size(87, 29);
            this.btnCreateRandomizedScanPoints.TabIndex = 19;
            this.btnCreateRandomizedScanPoints.TextColorDown = System.Drawing.Color.White;
            this.btnCreateRandomizedScanPoints.TextColorUp = System.Drawing.Color.White;
            this.btnCreateRandomizedScanPoints.TextDown = "Create";
            this.btnCreateRandomizedScanPoints.TextFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnCreateRandomizedScanPoints.TextOffsetX = 2;
            this.btnCreateRandomizedScanPoints.TextUp = "Create";
            this.toolTip.SetToolTip(this.btnCreateRandomizedScanPoints, "Create a new list of randomized scan points. The old list will delete.");
            this.btnCreateRandomizedScanPoints.TransparentColor = System.Drawing.Color.Magenta;
            this.btnCreateRandomizedScanPoints.Click += new System.EventHandler(this.OnBtnRandomizedData);
            // 
            // rdoClippingAreaIsCircle
            // 
            this.rdoClippingAreaIsCircle.AutoSize = true;
            this.rdoClippingAreaIsCircle.ForeColor = System.Drawing.Color.Black;
            this.rdoClippingAreaIsCircle.Location = new System.Drawing.Point(214, 18);
            this.rdoClippingAreaIsCircle.Name = "rdoClippingAreaIsCircle";
            this.rdoClippingAreaIsCircle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.rdoClippingAreaIsCircle.Size = new System.Drawing.Size(51, 17);
            this.rdoClippingAreaIsCircle.TabIndex = 1;
            this.rdoClippingAreaIsCircle.Text = "Circle";
            this.toolTip.SetToolTip(this.rdoClippingAreaIsCircle, "The shape of the clipping area is a circle. All random scan fields generated will be inside this circle!");
            this.rdoClippingAreaIsCircle.UseVisualStyleBackColor = true;
            // 
            // btnDeleteSelectedListPositions
            // 
            this.btnDeleteSelectedListPositions.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnDeleteSelectedListPositions.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnDeleteSelectedListPositions.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteSelectedListPositions.BorderColorDown = System.Drawing.Color.White;
            this.btnDeleteSelectedListPositions.BorderColorUp = System.Drawing.Color.White;
            this.btnDeleteSelectedListPositions.ButtonColor = global::EvvaTra.Button.Button.BUTTON_COLOR.CHROME;
            this.btnDeleteSelectedListPositions.ButtonColorDown = System.Drawing.Color.Black;
            this.btnDeleteSelectedListPositions.ButtonColorUp = System.Drawing.Color.Black;
            this.btnDeleteSelectedListPositions.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnDeleteSelectedListPositions.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
            this.btnDeleteSelectedListPositions.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.btnDeleteSelectedListPositions.ButtonImageOff = null;
            this.btnDeleteSelectedListPositions.ButtonImageOn = null;
            this.btnDeleteSelectedListPositions.ButtonOn = false;
            this.btnDeleteSelectedListPositions.ButtonShape = global::EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED_RECT;
            this.btnDeleteSelectedListPositions.ButtonToggleMode = false;
            this.btnDeleteSelectedListPositions.CornerRadius = 3;
            this.btnDeleteSelectedListPositions.CornerRadiusLowerLeft = 11;
            this.btnDeleteSelectedListPositions.CornerRadiusLowerRight = 11;
            this.btnDeleteSelectedListPositions.CornerRadiusUpperLeft = 11;
            this.btnDeleteSelectedListPositions.CornerRadiusUpperRight = 11;
            this.btnDeleteSelectedListPositions.DrawIndividualCorners = false;
            this.btnDeleteSelectedListPositions.EnableImage = false;
            this.btnDeleteSelectedListPositions.EnableShadow = true;
            this.btnDeleteSelectedListPositions.EnableText = true;
            this.btnDeleteSelectedListPositions.ImageCentered = true;
            this.btnDeleteSelectedListPositions.ImageOffsetX = -1;
            this.btnDeleteSelectedListPositions.Location = new System.Drawing.Point(4, 96);
            this.btnDeleteSelectedListPositions.Name = "btnDeleteSelectedListPositions";
            this.btnDeleteSelectedListPositions.SetParent = this.tabPage10;
            this.btnDeleteSelectedListPositions.ShadowColor = System.Drawing.Color.Black;
            this.btnDeleteSelectedListPositions.ShadowThickness = 3;
            this.btnDeleteSelectedListPositions.Size = new System.Drawing.Size(87, 29);
            this.btnDeleteSelectedListPositions.TabIndex = 19;
            this.btnDeleteSelectedListPositions.TextColorDown = System.Drawing.Color.White;
            this.btnDeleteSelectedListPositions.TextColorUp = System.Drawing.Color.White;
            this.btnDeleteSelectedListPositions.TextDown = "Delete";
            this.btnDeleteSelectedListPositions.TextFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnDeleteSelectedListPositions.TextOffsetX = 2;
            this.btnDeleteSelectedListPositions.TextUp = "Delete";
            this.toolTip.SetToolTip(this.btnDeleteSelectedListPositions, "Delete all scan field positions within the list");
            this.btnDeleteSelectedListPositions.TransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteSelectedListPositions.Click += new System.EventHandler(this.OnBtnRandomizedData);
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.BackColor = System.Drawing.Color.Transparent;
            this.label78.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label78.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label78.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label78.Location = new System.Drawing.Point(15, 19);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(103, 13);
            this.label78.TabIndex = 21;
            this.label78.Text = "Used Clipping Area :";
            // 
            // numClippingAreaScanFieldCount
            // 
            this.numClippingAreaScanFieldCount.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.numClippingAreaScanFieldCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numClippingAreaScanFieldCount.ForeColor = System.Drawing.Color.White;
            this.numClippingAreaScanFieldCount.Location = new System.Drawing.Point(127, 49);
            this.numClippingAreaScanFieldCount.Maximum = new decimal(new int[] {
            49,
            0,
            0,
            0});
            this.numClippingAreaScanFieldCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numClippingAreaScanFieldCount.Name = "numClippingAreaScanFieldCount";
            this.numClippingAreaScanFieldCount.Size = new System.Drawing.Size(73, 20);
            this.numClippingAreaScanFieldCount.TabIndex = 31;
            this.numClippingAreaScanFieldCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numClippingAreaScanFieldCount, "The count of randomized points to generate for the selected clipping area.");
            this.numClippingAreaScanFieldCount.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.BackColor = System.Drawing.Color.Transparent;
            this.label81.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label81.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label81.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label81.Location = new System.Drawing.Point(12, 53);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(106, 13);
            this.label81.TabIndex = 30;
            this.label81.Text = "Count of scan fields :";
            this.tabPage8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
            this.tabPage8.Controls.Add(this.btnMergeCircleToWell);
            this.tabPage8.Controls.Add(this.lblClippingAreaNotValid);
            this.tabPage8.Controls.Add(this.label89);
            this.tabPage8.Controls.Add(this.label88);
            this.tabPage8.Controls.Add(this.lblClippingCircleArea);
            this.tabPage8.Controls.Add(this.lblClippingCenterCircleY);
            this.tabPage8.Controls.Add(this.label85);
            this.tabPage8.Controls.Add(this.lblClippingCenterCircleX);
            this.tabPage8.Controls.Add(this.label86);
            this.tabPage8.Controls.Add(this.label87);
            this.tabPage8.Controls.Add(this.label84);
            this.tabPage8.Controls.Add(this.btnCalculateCircle);
            this.tabPage8.Controls.Add(this.numClippingAreaCircleRadius);
            this.tabPage8.Controls.Add(this.appImg1);
            this.tabPage8.Controls.Add(this.label80);
            this.tabPage8.Controls.Add(this.label79);
            this.tabPage8.ForeColor = System.Drawing.Color.Black;
            this.tabPage8.Location = new System.Drawing.Point(4, 26);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(279, 129);
            this.tabPage8.TabIndex = 0;
            this.tabPage8.Text = "Clip Circle";
            this.tabPage8.ToolTipText = "Learn 3 different co-ordinates (STRG + ALT + left MouseClick), Press calculate to" +
                " compute the clipping area and assign the data to the first(!) well using the bu" +
                "tton!";
            // 
            // btnMergeCircleToWell
            // 
            this.btnMergeCircleToWell.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnMergeCircleToWell.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnMergeCircleToWell.BackColor = System.Drawing.Color.Transparent;
            this.btnMergeCircleToWell.BorderColorDown = System.Drawing.Color.White;
            this.btnMergeCircleToWell.BorderColorUp = System.Drawing.Color.White;
            this.btnMergeCircleToWell.ButtonColor = global::EvvaTra.Button.Button.BUTTON_COLOR.CHROME;
            this.btnMergeCircleToWell.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMergeCircleToWell.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMergeCircleToWell.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMergeCircleToWell.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
            this.btnMergeCircleToWell.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.btnMergeCircleToWell.ButtonImageOff = global::RenvaVel.Properties.Resources.StepCenterX2;
            this.btnMergeCircleToWell.ButtonImageOn = global::RenvaVel.Properties.Resources.StepCenterX8;
            this.btnMergeCircleToWell.ButtonOn = false;
            this.btnMergeCircleToWell.ButtonShape = global::EvvaTra.Button.Button.BUTTON_SHAPE.IMAGE;
            this.btnMergeCircleToWell.ButtonToggleMode = false;
            this.btnMergeCircleToWell.CornerRadius = 11;
            this.btnMergeCircleToWell.CornerRadiusLowerLeft = 3;
            this.btnMergeCircleToWell.CornerRadiusUpperLeft = 3;
            this.btnMergeCircleToWell.DrawIndividualCorners = true;
            this.btnMergeCircleToWell.EnableImage = true;
            this.btnMergeCircleToWell.EnableShadow = true;
            this.btnMergeCircleToWell.EnableText = false;
            this.btnMergeCircleToWell.ImageCentered = true;
            this.btnMergeCircleToWell.ImageOffsetX = 0;
            this.btnMergeCircleToWell.Location = new System.Drawing.Point(248, 102);
            this.btnMergeCircleToWell.Name = "btnMergeCircleToWell";
            this.btnMergeCircleToWell.SetParent = this.tabPage8;
            this.btnMergeCircleToWell.ShadowColor = System.Drawing.Color.Black;
            this.btnMergeCircleToWell.ShadowThickness = 3;
            this.btnMergeCircleToWell.Size = new System.Drawing.Size(31, 28);
            this.btnMergeCircleToWell.TabIndex = 17;
            this.btnMergeCircleToWell.TextColorDown = System.Drawing.Color.White;
            this.btnMergeCircleToWell.TextColorUp = System.Drawing.Color.White;
            this.btnMergeCircleToWell.TextDown = "Calculate";
            this.btnMergeCircleToWell.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnMergeCircleToWell.TextOffsetX = 4;
            this.btnMergeCircleToWell.TextUp = "Calculate";
            this.toolTip.SetToolTip(this.btnMergeCircleToWell, "Disabled if not well = (1,1)! Click this button to merge this clipping circle wit" +
                    "h the first, upper, left well position");
            this.btnMergeCircleToWell.TransparentColor = System.Drawing.Color.Magenta;
            this.btnMergeCircleToWell.Click += new System.EventHandler(this.OnMergeCircleClippToFirstWell);
            // 
            // lblClippingAreaNotValid
            // 
            this.lblClippingAreaNotValid.AutoSize = true;
            this.lblClippingAreaNotValid.BackColor = System.Drawing.Color.Transparent;
            this.lblClippingAreaNotValid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblClippingAreaNotValid.ForeColor = System.Drawing.Color.Maroon;
            this.lblClippingAreaNotValid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClippingAreaNotValid.Location = new System.Drawing.Point(145, 107);
            this.lblClippingAreaNotValid.Name = "lblClippingAreaNotValid";
            this.lblClippingAreaNotValid.Size = new System.Drawing.Size(106, 13);
            this.lblClippingAreaNotValid.TabIndex = 41;
            this.lblClippingAreaNotValid.Text = "Clipping Area Invalid!";
            this.toolTip.SetToolTip(this.lblClippingAreaNotValid, "Teach 3 different x,y positions!");
            this.lblClippingAreaNotValid.Visible = false;
            // 
            // label89
            // 
            this.label89.BackColor = System.Drawing.Color.Transparent;
            this.label89.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label89.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label89.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label89.Location = new System.Drawing.Point(110, 75);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(67, 13);
            this.label89.TabIndex = 40;
            this.label89.Text = "Area :";
            this.label89.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.BackColor = System.Drawing.Color.Transparent;
            this.label88.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label88.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label88.Location = new System.Drawing.Point(253, 75);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(27, 13);
            this.label88.TabIndex = 39;
            this.label88.Text = "µm ²";
            // 
            // lblClippingCircleArea
            // 
            this.lblClippingCircleArea.BackColor = System.Drawing.Color.Transparent;
            this.lblClippingCircleArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblClippingCircleArea.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblClippingCircleArea.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClippingCircleArea.Location = new System.Drawing.Point(184, 75);
            this.lblClippingCircleArea.Name = "lblClippingCircleArea";
            this.lblClippingCircleArea.Size = new System.Drawing.Size(67, 13);
            this.lblClippingCircleArea.TabIndex = 38;
            this.lblClippingCircleArea.Text = "0.0";
            this.lblClippingCircleArea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblClippingCenterCircleY
            // 
            this.lblClippingCenterCircleY.BackColor = System.Drawing.Color.Transparent;
            this.lblClippingCenterCircleY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblClippingCenterCircleY.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblClippingCenterCircleY.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClippingCenterCircleY.Location = new System.Drawing.Point(180, 57);
            this.lblClippingCenterCircleY.Name = "lblClippingCenterCircleY";
            this.lblClippingCenterCircleY.Size = new System.Drawing.Size(71, 13);
            this.lblClippingCenterCircleY.TabIndex = 37;
            this.lblClippingCenterCircleY.Text = "0.0";
            this.lblClippingCenterCircleY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label85
            // 
            this.label85.BackColor = System.Drawing.Color.Transparent;
            this.label85.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label85.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label85.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label85.Location = new System.Drawing.Point(110, 38);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(67, 13);
            this.label85.TabIndex = 36;
            this.label85.Text = "X Center :";
            this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblClippingCenterCircleX
            // 
            this.lblClippingCenterCircleX.BackColor = System.Drawing.Color.Transparent;
            this.lblClippingCenterCircleX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblClippingCenterCircleX.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblClippingCenterCircleX.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClippingCenterCircleX.Location = new System.Drawing.Point(180, 38);
            this.lblClippingCenterCircleX.Name = "lblClippingCenterCircleX";
            this.lblClippingCenterCircleX.Size = new System.Drawing.Size(71, 13);
            this.lblClippingCenterCircleX.TabIndex = 35;
            this.lblClippingCenterCircleX.Text = "0.0";
            this.lblClippingCenterCircleX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.BackColor = System.Drawing.Color.Transparent;
            this.label86.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label86.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label86.Location = new System.Drawing.Point(253, 56);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(21, 13);
            this.label86.TabIndex = 34;
            this.label86.Text = "µm";
            // 
            // label87
            // 
            this.label87.BackColor = System.Drawing.Color.Transparent;
            this.label87.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label87.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label87.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label87.Location = new System.Drawing.Point(110, 57);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(67, 13);
            this.label87.TabIndex = 33;
            this.label87.Text = "Y Center :";
            this.label87.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.BackColor = System.Drawing.Color.Transparent;
            this.label84.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label84.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label84.Location = new System.Drawing.Point(253, 37);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(21, 13);
            this.label84.TabIndex = 32;
            this.label84.Text = "µm";
            // 
            // btnCalculateCircle
            // 
            this.btnCalculateCircle.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnCalculateCircle.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnCalculateCircle.BackColor = System.Drawing.Color.Transparent;
            this.btnCalculateCircle.BorderColorDown = System.Drawing.Color.White;
            this.btnCalculateCircle.BorderColorUp = System.Drawing.Color.White;
            this.btnCalculateCircle.ButtonColor = global::EvvaTra.Button.Button.BUTTON_COLOR.CHROME;
            this.btnCalculateCircle.ButtonColorDown = System.Drawing.Color.Black;
            this.btnCalculateCircle.ButtonColorUp = System.Drawing.Color.Black;
            this.btnCalculateCircle.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCalculateCircle.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
            this.btnCalculateCircle.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.btnCalculateCircle.ButtonImageOff = null;
            this.btnCalculateCircle.ButtonImageOn = null;
            this.btnCalculateCircle.ButtonOn = false;
            this.btnCalculateCircle.ButtonShape = global::EvvaTra.Button.Button.BUTTON_SHAPE.IMAGE;
            this.btnCalculateCircle.ButtonToggleMode = false;
            this.btnCalculateCircle.CornerRadius = 11;
            this.btnCalculateCircle.CornerRadiusLowerLeft = 3;
            this.btnCalculateCircle.CornerRadiusUpperLeft = 3;
            this.btnCalculateCircle.DrawIndividualCorners = true;
            this.btnCalculateCircle.EnableImage = false;
            this.btnCalculateCircle.EnableShadow = true;
            this.btnCalculateCircle.EnableText = true;
            this.btnCalculateCircle.ImageCentered = true;
            this.btnCalculateCircle.ImageOffsetX = -1;
            this.btnCalculateCircle.Location = new System.Drawing.Point(10, 102);
            this.btnCalculateCircle.Name = "btnCalculateCircle";
            this.btnCalculateCircle.SetParent = this.tabPage8;
            this.btnCalculateCircle.ShadowColor = System.Drawing.Color.Black;
            this.btnCalculateCircle.ShadowThickness = 3;
            this.btnCalculateCircle.Size = new System.Drawing.Size(85, 28);
            this.btnCalculateCircle.TabIndex = 17;
            this.btnCalculateCircle.TextColorDown = System.Drawing.Color.White;
            this.btnCalculateCircle.TextColorUp = System.Drawing.Color.White;
            this.btnCalculateCircle.TextDown = "Calculate";
            this.btnCalculateCircle.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnCalculateCircle.TextOffsetX = 4;
            this.btnCalculateCircle.TextUp = "Calculate";
            this.toolTip.SetToolTip(this.btnCalculateCircle, "On the basis of the 3 taught-measuring points, the circle radius as well as its c" +
                    "enter is calculated.");
            this.btnCalculateCircle.TransparentColor = System.Drawing.Color.Magenta;
            this.btnCalculateCircle.Click += new System.EventHandler(this.OnBtnCalculateClipping);
            // 
            // numClippingAreaCircleRadius
            // 
            this.numClippingAreaCircleRadius.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.numClippingAreaCircleRadius.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numClippingAreaCircleRadius.DecimalPlaces = 1;
            this.numClippingAreaCircleRadius.ForeColor = System.Drawing.Color.White;
            this.numClippingAreaCircleRadius.Location = new System.Drawing.Point(179, 14);
            this.numClippingAreaCircleRadius.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numClippingAreaCircleRadius.Name = "numClippingAreaCircleRadius";
            this.numClippingAreaCircleRadius.Size = new System.Drawing.Size(73, 20);
            this.numClippingAreaCircleRadius.TabIndex = 27;
            this.numClippingAreaCircleRadius.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numClippingAreaCircleRadius, "This is the radius of the clipping circle.");
            this.numClippingAreaCircleRadius.ValueChanged += new System.EventHandler(this.OnChangeCircleRadius);
            // 
            // appImg1
            // 
            this.appImg1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.appImg1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.appImg1.BackColor = System.Drawing.Color.Transparent;
            this.appImg1.BorderColorDown = System.Drawing.Color.White;
            this.appImg1.BorderColorUp = System.Drawing.Color.White;
            this.appImg1.ButtonColor = global::EvvaTra.Button.Button.BUTTON_COLOR.CHROME;
            this.appImg1.ButtonColorDown = System.Drawing.Color.Transparent;
            this.appImg1.ButtonColorUp = System.Drawing.Color.Transparent;
            this.appImg1.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.appImg1.ButtonGradientColorDown = System.Drawing.Color.Transparent;
            this.appImg1.ButtonGradientColorUp = System.Drawing.Color.Transparent;
            this.appImg1.ButtonImageOff = global::RenvaVel.Properties.Resources.CircleCenter;
            this.appImg1.ButtonImageOn = global::RenvaVel.Properties.Resources.CircleCenter;
            this.appImg1.ButtonOn = false;
            this.appImg1.ButtonShape = global::EvvaTra.Button.Button.BUTTON_SHAPE.IMAGE;
            this.appImg1.ButtonToggleMode = false;
            this.appImg1.CornerRadius = 11;
            this.appImg1.CornerRadiusLowerLeft = 11;
            this.appImg1.CornerRadiusUpperLeft = 11;
            this.appImg1.DrawIndividualCorners = false;
            this.appImg1.EnableImage = true;
            this.appImg1.EnableShadow = false;
            this.appImg1.EnableText = false;
            this.appImg1.ImageCentered = false;
            this.appImg1.ImageOffsetX = 5;
            this.appImg1.Location = new System.Drawing.Point(3, 9);
            this.appImg1.Name = "appImg1";
            this.appImg1.OutLineThickness = 0.2;
            this.appImg1.SetParent = this.tabPage8;
            this.appImg1.ShadowColor = System.Drawing.Color.Black;
            this.appImg1.ShadowThickness = 3;
            this.appImg1.Size = new System.Drawing.Size(98, 87);
            this.appImg1.TabIndex = 30;
            this.appImg1.TextColorDown = System.Drawing.Color.White;
            this.appImg1.TextColorUp = System.Drawing.Color.White;
            this.appImg1.TextDown = "Learn";
            this.appImg1.TextFont = new System.Drawing.Font("Arial", 10F);
            this.appImg1.TextOffsetX = 4;
            this.appImg1.TextUp = "Learn";
            this.toolTip.SetToolTip(this.appImg1, "It needs 3 different x,y points to caclulate the clipping circle");
            this.appImg1.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.BackColor = System.Drawing.Color.Transparent;
            this.label80.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label80.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label80.Location = new System.Drawing.Point(253, 16);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(21, 13);
            this.label80.TabIndex = 29;
            this.label80.Text = "µm";
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.BackColor = System.Drawing.Color.Transparent;
            this.label79.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label79.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label79.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label79.Location = new System.Drawing.Point(131, 17);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(46, 13);
            this.label79.TabIndex = 22;
            this.label79.Text = "Radius :";
            this.tabPage9.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
            this.tabPage9.Controls.Add(this.btnMergeRectToWell);
            this.tabPage9.Controls.Add(this.lblClippingAreaNotValid2);
            this.tabPage9.Controls.Add(this.label100);
            this.tabPage9.Controls.Add(this.label101);
            this.tabPage9.Controls.Add(this.lblClippingRectArea);
            this.tabPage9.Controls.Add(this.numClippingAreaRectHeight);
            this.tabPage9.Controls.Add(this.label98);
            this.tabPage9.Controls.Add(this.label99);
            this.tabPage9.Controls.Add(this.btnCalculateRectangle);
            this.tabPage9.Controls.Add(this.lblClippingCenterRectY);
            this.tabPage9.Controls.Add(this.label91);
            this.tabPage9.Controls.Add(this.lblClippingCenterRectX);
            this.tabPage9.Controls.Add(this.label93);
            this.tabPage9.Controls.Add(this.label94);
            this.tabPage9.Controls.Add(this.label95);
            this.tabPage9.Controls.Add(this.numClippingAreaRectWidth);
            this.tabPage9.Controls.Add(this.label96);
            this.tabPage9.Controls.Add(this.label97);
            this.tabPage9.Controls.Add(this.appImg2);
            this.tabPage9.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
            this.tabPage9.Location = new System.Drawing.Point(4, 26);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(279, 129);
            this.tabPage9.TabIndex = 1;
            this.tabPage9.Text = "Clip Rectangle";
            this.tabPage9.ToolTipText = "Learn 3 different co-ordinates (STRG + ALT + left MouseClick), Press calculate to" +
                " compute the clipping area and assign the data to the first(!) well using the bu" +
                "tton!";
            // 
            // btnMergeRectToWell
            // 
            this.btnMergeRectToWell.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnMergeRectToWell.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnMergeRectToWell.BackColor = System.Drawing.Color.Transparent;
            this.btnMergeRectToWell.BorderColorDown = System.Drawing.Color.White;
            this.btnMergeRectToWell.BorderColorUp = System.Drawing.Color.White;
            this.btnMergeRectToWell.ButtonColor = global::EvvaTra.Button.Button.BUTTON_COLOR.CHROME;
            this.btnMergeRectToWell.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMergeRectToWell.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMergeRectToWell.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMergeRectToWell.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
            this.btnMergeRectToWell.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.btnMergeRectToWell.ButtonImageOff = global::RenvaVel.Properties.Resources.StepCenterX2;
            this.btnMergeRectToWell.ButtonImageOn = global::RenvaVel.Properties.Resources.StepCenterX8;
            this.btnMergeRectToWell.ButtonOn = false;
            this.btnMergeRectToWell.ButtonShape = global::EvvaTra.Button.Button.BUTTON_SHAPE.IMAGE;
            this.btnMergeRectToWell.ButtonToggleMode = false;
            this.btnMergeRectToWell.CornerRadius = 11;
            this.btnMergeRectToWell.CornerRadiusLowerLeft = 3;
            this.btnMergeRectToWell.CornerRadiusUpperLeft = 3;
            this.btnMergeRectToWell.DrawIndividualCorners = true;
            this.btnMergeRectToWell.EnableImage = true;
            this.btnMergeRectToWell.EnableShadow = true;
            this.btnMergeRectToWell.EnableText = false;
            this.btnMergeRectToWell.ImageCentered = true;
            this.btnMergeRectToWell.ImageOffsetX = 0;
            this.btnMergeRectToWell.Location = new System.Drawing.Point(248, 102);
            this.btnMergeRectToWell.Name = "btnMergeRectToWell";
            this.btnMergeRectToWell.SetParent = this.tabPage9;
            this.btnMergeRectToWell.ShadowColor = System.Drawing.Color.Black;
            this.btnMergeRectToWell.ShadowThickness = 3;
            this.btnMergeRectToWell.Size = new System.Drawing.Size(31, 28);
            this.btnMergeRectToWell.TabIndex = 17;
            this.btnMergeRectToWell.TextColorDown = System.Drawing.Color.White;
            this.btnMergeRectToWell.TextColorUp = System.Drawing.Color.White;
            this.btnMergeRectToWell.TextDown = "Calculate";
            this.btnMergeRectToWell.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnMergeRectToWell.TextOffsetX = 4;
            this.btnMergeRectToWell.TextUp = "Calculate";
            this.toolTip.SetToolTip(this.btnMergeRectToWell, "Disabled if not well = (1,1)! Click this button to merge this clipping rectangle" +
                    " with the first, upper, left well position");
            this.btnMergeRectToWell.TransparentColor = System.Drawing.Color.Magenta;
            this.btnMergeRectToWell.Click += new System.EventHandler(this.OnMergeRectClippToFirstWell);
            // 
            // lblClippingAreaNotValid2
            // 
            this.lblClippingAreaNotValid2.AutoSize = true;
            this.lblClippingAreaNotValid2.BackColor = System.Drawing.Color.Transparent;
            this.lblClippingAreaNotValid2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblClippingAreaNotValid2.ForeColor = System.Drawing.Color.Maroon;
            this.lblClippingAreaNotValid2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClippingAreaNotValid2.Location = new System.Drawing.Point(153, 109);
            this.lblClippingAreaNotValid2.Name = "lblClippingAreaNotValid2";
            this.lblClippingAreaNotValid2.Size = new System.Drawing.Size(106, 13);
            this.lblClippingAreaNotValid2.TabIndex = 53;
            this.lblClippingAreaNotValid2.Text = "Clipping Area Invalid!";
            this.toolTip.SetToolTip(this.lblClippingAreaNotValid2, "Teach 2 different x,y positions!");
            this.lblClippingAreaNotValid2.Visible = false;
            // 
            // label100
            // 
            this.label100.BackColor = System.Drawing.Color.Transparent;
            this.label100.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label100.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label100.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label100.Location = new System.Drawing.Point(110, 79);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(67, 13);
            this.label100.TabIndex = 52;
            this.label100.Text = "Area :";
            this.label100.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.BackColor = System.Drawing.Color.Transparent;
            this.label101.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label101.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label101.Location = new System.Drawing.Point(253, 79);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(27, 13);
            this.label101.TabIndex = 51;
            this.label101.Text = "µm ²";
            // 
            // lblClippingRectArea
            // 
            this.lblClippingRectArea.BackColor = System.Drawing.Color.Transparent;
            this.lblClippingRectArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblClippingRectArea.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblClippingRectArea.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClippingRectArea.Location = new System.Drawing.Point(184, 79);
            this.lblClippingRectArea.Name = "lblClippingRectArea";
            this.lblClippingRectArea.Size = new System.Drawing.Size(67, 13);
            this.lblClippingRectArea.TabIndex = 50;
            this.lblClippingRectArea.Text = "0.0";
            this.lblClippingRectArea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numClippingAreaRectHeight
            // 
            this.numClippingAreaRectHeight.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.numClippingAreaRectHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numClippingAreaRectHeight.DecimalPlaces = 1;
            this.numClippingAreaRectHeight.ForeColor = System.Drawing.Color.White;
            this.numClippingAreaRectHeight.Location = new System.Drawing.Point(178, 24);
            this.numClippingAreaRectHeight.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numClippingAreaRectHeight.Name = "numClippingAreaRectHeight";
            this.numClippingAreaRectHeight.Size = new System.Drawing.Size(73, 20);
            this.numClippingAreaRectHeight.TabIndex = 48;
            this.numClippingAreaRectHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numClippingAreaRectHeight, "This is the height of the calculates clipping area");
            this.numClippingAreaRectHeight.ValueChanged += new System.EventHandler(this.OnChangeRectArea);
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.BackColor = System.Drawing.Color.Transparent;
            this.label98.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label98.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label98.Location = new System.Drawing.Point(252, 25);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(21, 13);
            this.label98.TabIndex = 49;
            this.label98.Text = "µm";
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.BackColor = System.Drawing.Color.Transparent;
            this.label99.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label99.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label99.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label99.Location = new System.Drawing.Point(133, 26);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(44, 13);
            this.label99.TabIndex = 47;
            this.label99.Text = "Height :";
            this.label99.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCalculateRectangle
            // 
            this.btnCalculateRectangle.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnCalculateRectangle.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnCalculateRectangle.BackColor = System.Drawing.Color.Transparent;
            this.btnCalculateRectangle.BorderColorDown = System.Drawing.Color.White;
            this.btnCalculateRectangle.BorderColorUp = System.Drawing.Color.White;
            this.btnCalculateRectangle.ButtonColor = global::EvvaTra.Button.Button.BUTTON_COLOR.CHROME;
            this.btnCalculateRectangle.ButtonColorDown = System.Drawing.Color.Black;
            this.btnCalculateRectangle.ButtonColorUp = System.Drawing.Color.Black;
            this.btnCalculateRectangle.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCalculateRectangle.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
            this.btnCalculateRectangle.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.btnCalculateRectangle.ButtonImageOff = null;
            this.btnCalculateRectangle.ButtonImageOn = null;
            this.btnCalculateRectangle.ButtonOn = false;
            this.btnCalculateRectangle.ButtonShape = global::EvvaTra.Button.Button.BUTTON_SHAPE.IMAGE;
            this.btnCalculateRectangle.ButtonToggleMode = false;
            this.btnCalculateRectangle.CornerRadius = 11;
            this.btnCalculateRectangle.CornerRadiusLowerLeft = 3;
            this.btnCalculateRectangle.CornerRadiusUpperLeft = 3;
            this.btnCalculateRectangle.DrawIndividualCorners = true;
            this.btnCalculateRectangle.EnableImage = false;
            this.btnCalculateRectangle.EnableShadow = true;
            this.btnCalculateRectangle.EnableText = true;
            this.btnCalculateRectangle.ImageCentered = true;
            this.btnCalculateRectangle.ImageOffsetX = -1;
            this.btnCalculateRectangle.Location = new System.Drawing.Point(10, 102);
            this.btnCalculateRectangle.Name = "btnCalculateRectangle";
            this.btnCalculateRectangle.SetParent = this.tabPage9;
            this.btnCalculateRectangle.ShadowColor = System.Drawing.Color.Black;
            this.btnCalculateRectangle.ShadowThickness = 3;
            this.btnCalculateRectangle.Size = new System.Drawing.Size(85, 28);
            this.btnCalculateRectangle.TabIndex = 17;
            this.btnCalculateRectangle.TextColorDown = System.Drawing.Color.White;
            this.btnCalculateRectangle.TextColorUp = System.Drawing.Color.White;
            this.btnCalculateRectangle.TextDown = "Calculate";
            this.btnCalculateRectangle.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnCalculateRectangle.TextOffsetX = 4;
            this.btnCalculateRectangle.TextUp = "Calculate";
            this.toolTip.SetToolTip(this.btnCalculateRectangle, "It needs 2 different x,y points to caclulate the clipping rectangle");
            this.btnCalculateRectangle.TransparentColor = System.Drawing.Color.Magenta;
            this.btnCalculateRectangle.Click += new System.EventHandler(this.OnBtnCalculateClipping);
            // 
            // lblClippingCenterRectY
            // 
            this.lblClippingCenterRectY.BackColor = System.Drawing.Color.Transparent;
            this.lblClippingCenterRectY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblClippingCenterRectY.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblClippingCenterRectY.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClippingCenterRectY.Location = new System.Drawing.Point(180, 63);
            this.lblClippingCenterRectY.Name = "lblClippingCenterRectY";
            this.lblClippingCenterRectY.Size = new System.Drawing.Size(71, 13);
            this.lblClippingCenterRectY.TabIndex = 46;
            this.lblClippingCenterRectY.Text = "0.0";
            this.lblClippingCenterRectY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label91
            // 
            this.label91.BackColor = System.Drawing.Color.Transparent;
            this.label91.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label91.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label91.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label91.Location = new System.Drawing.Point(110, 47);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(67, 13);
            this.label91.TabIndex = 45;
            this.label91.Text = "X Center :";
            this.label91.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblClippingCenterRectX
            // 
            this.lblClippingCenterRectX.BackColor = System.Drawing.Color.Transparent;
            this.lblClippingCenterRectX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblClippingCenterRectX.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblClippingCenterRectX.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClippingCenterRectX.Location = new System.Drawing.Point(180, 48);
            this.lblClippingCenterRectX.Name = "lblClippingCenterRectX";
            this.lblClippingCenterRectX.Size = new System.Drawing.Size(71, 13);
            this.lblClippingCenterRectX.TabIndex = 44;
            this.lblClippingCenterRectX.Text = "0.0";
            this.lblClippingCenterRectX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.BackColor = System.Drawing.Color.Transparent;
            this.label93.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label93.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label93.Location = new System.Drawing.Point(252, 62);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(21, 13);
            this.label93.TabIndex = 43;
            this.label93.Text = "µm";
            // 
            // label94
            // 
            this.label94.BackColor = System.Drawing.Color.Transparent;
            this.label94.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label94.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label94.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label94.Location = new System.Drawing.Point(110, 63);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(67, 13);
            this.label94.TabIndex = 42;
            this.label94.Text = "Y Center :";
            this.label94.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.BackColor = System.Drawing.Color.Transparent;
            this.label95.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label95.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label95.Location = new System.Drawing.Point(252, 46);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(21, 13);
            this.label95.TabIndex = 41;
            this.label95.Text = "µm";
            // 
            // numClippingAreaRectWidth
            // 
            this.numClippingAreaRectWidth.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.numClippingAreaRectWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numClippingAreaRectWidth.DecimalPlaces = 1;
            this.numClippingAreaRectWidth.ForeColor = System.Drawing.Color.White;
            this.numClippingAreaRectWidth.Location = new System.Drawing.Point(178, 1);
            this.numClippingAreaRectWidth.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numClippingAreaRectWidth.Name = "numClippingAreaRectWidth";
            this.numClippingAreaRectWidth.Size = new System.Drawing.Size(73, 20);
            this.numClippingAreaRectWidth.TabIndex = 39;
            this.numClippingAreaRectWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numClippingAreaRectWidth, "This is the width of the calculates clipping area");
            this.numClippingAreaRectWidth.ValueChanged += new System.EventHandler(this.OnChangeRectArea);
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.BackColor = System.Drawing.Color.Transparent;
            this.label96.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label96.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label96.Location = new System.Drawing.Point(252, 3);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(21, 13);
            this.label96.TabIndex = 40;
            this.label96.Text = "µm";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.BackColor = System.Drawing.Color.Transparent;
            this.label97.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label97.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label97.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label97.Location = new System.Drawing.Point(136, 4);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(41, 13);
            this.label97.TabIndex = 38;
            this.label97.Text = "Width :";
            this.label97.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        }
    }
}
