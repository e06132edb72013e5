/*
 * Sets up the drift, track, pump, monitor and scan-list tab controls: their layout, colors, value
 * ranges, defaults and tooltips, and the event handlers they call.
 */
using System;
using System.ComponentModel.Design;
using System.Collections;					// CollectionBase
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;				// LinearGradientBrush
using System.Threading;						// Thread
using System.Reflection;					// for Assembly
using System.ComponentModel.Design; 		//IDesigner
using System.IO;							// for StreamWriter and Stream Reader
using System.Xml.Serialization;
using EvvaTra.Button;
namespace RenvaVel.MatrixApp4 
{   
	public partial class MatrixApplication4 : System.Windows.Forms.UserControl
	{   
		/// <summary>
		/// Each numeric field here reports edits through OnExperimentValueChanged, and all five
		/// scan-list buttons share OnEditScanPointList, so the clicked control arrives as the
		/// sender.
		/// </summary>
		private void InitializeComponentPart6()
		{
			this.tabDrift.Name = "tabDrift";
			this.tabDrift.Size = new System.Drawing.Size(274, 174);
			this.tabDrift.TabIndex = 2;
			this.tabDrift.Text = "Drift";
			// 
			// lbldzDrift
			// 
			this.lbldzDrift.BackColor = System.Drawing.Color.Transparent;
			this.lbldzDrift.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbldzDrift.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.lbldzDrift.Location = new System.Drawing.Point(193, 146);
			this.lbldzDrift.Name = "lbldzDrift";
			this.lbldzDrift.Size = new System.Drawing.Size(75, 13);
			this.lbldzDrift.TabIndex = 65;
			this.lbldzDrift.Text = "dz = 0.5 µm";
			this.lbldzDrift.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label72
			// 
			this.label72.AutoSize = true;
			this.label72.BackColor = System.Drawing.Color.Transparent;
			this.label72.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label72.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.label72.Location = new System.Drawing.Point(107, 129);
			this.label72.Name = "label72";
			this.label72.Size = new System.Drawing.Size(82, 13);
			this.label72.TabIndex = 62;
			this.label72.Text = "Count of slices :";
			// 
			// label73
			// 
			this.label73.AutoSize = true;
			this.label73.BackColor = System.Drawing.Color.Transparent;
			this.label73.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label73.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.label73.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label73.Location = new System.Drawing.Point(93, 100);
			this.label73.Name = "label73";
			this.label73.Size = new System.Drawing.Size(96, 13);
			this.label73.TabIndex = 64;
			this.label73.Text = "Scan Range (µm) :";
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.BackColor = System.Drawing.Color.Transparent;
			this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label49.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.label49.Location = new System.Drawing.Point(139, 47);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(83, 13);
			this.label49.TabIndex = 50;
			this.label49.Text = "Repeat Interval:";
			this.label49.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// numTrackRepeatInterval
			// 
			this.numTrackRepeatInterval.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.numTrackRepeatInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.numTrackRepeatInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numTrackRepeatInterval.Enabled = false;
			this.numTrackRepeatInterval.ForeColor = System.Drawing.Color.White;
			this.numTrackRepeatInterval.Location = new System.Drawing.Point(220, 44);
			this.numTrackRepeatInterval.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.numTrackRepeatInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numTrackRepeatInterval.Name = "numTrackRepeatInterval";
			this.numTrackRepeatInterval.Size = new System.Drawing.Size(42, 20);
			this.numTrackRepeatInterval.TabIndex = 77;
			this.numTrackRepeatInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip(this.numTrackRepeatInterval, "The count of cycles when the drift compensation will start ( 1 = every loop it wi" +
        "ll re-focus)");
			this.numTrackRepeatInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numTrackRepeatInterval.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
			// 
			// btnSetTrackingPoint
			// 
			this.btnSetTrackingPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnSetTrackingPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnSetTrackingPoint.BackColor = System.Drawing.Color.Transparent;
			this.btnSetTrackingPoint.BorderColorDown = System.Drawing.Color.White;
			this.btnSetTrackingPoint.BorderColorUp = System.Drawing.Color.White;
			this.btnSetTrackingPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BLUE;
			this.btnSetTrackingPoint.ButtonColorDown = System.Drawing.Color.Black;
			this.btnSetTrackingPoint.ButtonColorUp = System.Drawing.Color.Black;
			this.btnSetTrackingPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnSetTrackingPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			this.btnSetTrackingPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.btnSetTrackingPoint.ButtonImageOff = null;
			this.btnSetTrackingPoint.ButtonImageOn = null;
			this.btnSetTrackingPoint.ButtonOn = false;
			this.btnSetTrackingPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.TWO_BOXES_EDITABLE;
			this.btnSetTrackingPoint.ButtonToggleMode = false;
			this.btnSetTrackingPoint.CornerRadius = 3;
			this.btnSetTrackingPoint.CornerRadiusLowerLeft = 11;
			this.btnSetTrackingPoint.CornerRadiusLowerRight = 11;
			this.btnSetTrackingPoint.CornerRadiusUpperLeft = 11;
			this.btnSetTrackingPoint.CornerRadiusUpperRight = 11;
			this.btnSetTrackingPoint.DrawIndividualCorners = false;
			this.btnSetTrackingPoint.Enabled = false;
			this.btnSetTrackingPoint.EnableImage = false;
			this.btnSetTrackingPoint.EnableShadow = true;
			this.btnSetTrackingPoint.EnableText = true;
			this.btnSetTrackingPoint.ImageCentered = true;
			this.btnSetTrackingPoint.ImageOffsetX = -1;
			this.btnSetTrackingPoint.Location = new System.Drawing.Point(2, 40);
			this.btnSetTrackingPoint.Name = "btnSetTrackingPoint";
			this.btnSetTrackingPoint.SetParent = this.tabTrack;
			this.btnSetTrackingPoint.ShadowColor = System.Drawing.Color.Black;
			this.btnSetTrackingPoint.ShadowThickness = 3;
			this.btnSetTrackingPoint.Size = new System.Drawing.Size(123, 28);
			this.btnSetTrackingPoint.TabIndex = 17;
			this.btnSetTrackingPoint.TextColorDown = System.Drawing.Color.White;
			this.btnSetTrackingPoint.TextColorUp = System.Drawing.Color.White;
			this.btnSetTrackingPoint.TextDown = "Set Track Point";
			this.btnSetTrackingPoint.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnSetTrackingPoint.TextOffsetX = 1;
			this.btnSetTrackingPoint.TextUp = "Set Track Point";
			this.toolTip.SetToolTip(this.btnSetTrackingPoint, "DC = Driftcompensation! Set the current scan field position to be use for the Drif" +
        "t Compensation");
			this.btnSetTrackingPoint.TransparentColor = System.Drawing.Color.Magenta;
			this.btnSetTrackingPoint.Click += new System.EventHandler(this.OnBtnSetTrackPoint);
			// 
			// tabTrack
			// 
			this.tabTrack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
			this.tabTrack.Controls.Add(this.numTrackRepeatInterval);
			this.tabTrack.Controls.Add(this.btnSetTrackingPoint);
			this.tabTrack.Controls.Add(this.label71);
			this.tabTrack.Controls.Add(this.chkTrackRemoveBoundaryObjects);
			this.tabTrack.Controls.Add(this.chkTrackRemoveSmallObjects);
			this.tabTrack.Controls.Add(this.numTrackSmallObjects);
			this.tabTrack.Controls.Add(this.numTrackAdaptiveThreshold);
			this.tabTrack.Controls.Add(this.comboBoxTrackingJob);
			this.tabTrack.Controls.Add(this.label48);
			this.tabTrack.Controls.Add(this.label55);
			this.tabTrack.Controls.Add(this.label59);
			this.tabTrack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			this.tabTrack.Location = new System.Drawing.Point(4, 26);
			this.tabTrack.Name = "tabTrack";
			this.tabTrack.Size = new System.Drawing.Size(274, 174);
			this.tabTrack.TabIndex = 3;
			this.tabTrack.Text = "Track";
			// 
			// label71
			// 
			this.label71.AutoSize = true;
			this.label71.BackColor = System.Drawing.Color.Transparent;
			this.label71.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label71.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.label71.Location = new System.Drawing.Point(131, 47);
			this.label71.Name = "label71";
			this.label71.Size = new System.Drawing.Size(83, 13);
			this.label71.TabIndex = 78;
			this.label71.Text = "Repeat Interval:";
			// 
			// chkTrackRemoveBoundaryObjects
			// 
			this.chkTrackRemoveBoundaryObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.chkTrackRemoveBoundaryObjects.AutoSize = true;
			this.chkTrackRemoveBoundaryObjects.BackColor = System.Drawing.Color.Transparent;
			this.chkTrackRemoveBoundaryObjects.ForeColor = System.Drawing.Color.Black;
			this.chkTrackRemoveBoundaryObjects.Location = new System.Drawing.Point(68, 134);
			this.chkTrackRemoveBoundaryObjects.Name = "chkTrackRemoveBoundaryObjects";
			this.chkTrackRemoveBoundaryObjects.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.chkTrackRemoveBoundaryObjects.Size = new System.Drawing.Size(194, 17);
			this.chkTrackRemoveBoundaryObjects.TabIndex = 82;
			this.chkTrackRemoveBoundaryObjects.Text = "Remove boundary touching objects";
			this.toolTip.SetToolTip(this.chkTrackRemoveBoundaryObjects, "Image objects (cells etc.) will removed if touching the boundary of the image");
			this.chkTrackRemoveBoundaryObjects.UseVisualStyleBackColor = false;
			this.chkTrackRemoveBoundaryObjects.Click += new System.EventHandler(this.OnTrackRemoveBoundaryObjects);
			// 
			// chkTrackRemoveSmallObjects
			// 
			this.chkTrackRemoveSmallObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.chkTrackRemoveSmallObjects.AutoSize = true;
			this.chkTrackRemoveSmallObjects.BackColor = System.Drawing.Color.Transparent;
			this.chkTrackRemoveSmallObjects.ForeColor = System.Drawing.Color.Black;
			this.chkTrackRemoveSmallObjects.Location = new System.Drawing.Point(133, 157);
			this.chkTrackRemoveSmallObjects.Name = "chkTrackRemoveSmallObjects";
			this.chkTrackRemoveSmallObjects.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.chkTrackRemoveSmallObjects.Size = new System.Drawing.Size(129, 17);
			this.chkTrackRemoveSmallObjects.TabIndex = 81;
			this.chkTrackRemoveSmallObjects.Text = "Remove small objects";
			this.toolTip.SetToolTip(this.chkTrackRemoveSmallObjects, "Small image objects will removed from the detection");
			this.chkTrackRemoveSmallObjects.UseVisualStyleBackColor = false;
			this.chkTrackRemoveSmallObjects.Click += new System.EventHandler(this.OnTrackRemoveSmallObjects);
			// 
			// numTrackSmallObjects
			// 
			this.numTrackSmallObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numTrackSmallObjects.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.numTrackSmallObjects.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numTrackSmallObjects.ForeColor = System.Drawing.Color.White;
			this.numTrackSmallObjects.Location = new System.Drawing.Point(187, 81);
			this.numTrackSmallObjects.Name = "numTrackSmallObjects";
			this.numTrackSmallObjects.Size = new System.Drawing.Size(76, 20);
			this.numTrackSmallObjects.TabIndex = 79;
			this.numTrackSmallObjects.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip(this.numTrackSmallObjects, "The size [pixel] of the small objects to remove (if object size <= value it will " +
        "removed from detection)");
			this.numTrackSmallObjects.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numTrackSmallObjects.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
			// 
			// numTrackAdaptiveThreshold
			// 
			this.numTrackAdaptiveThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numTrackAdaptiveThreshold.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.numTrackAdaptiveThreshold.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numTrackAdaptiveThreshold.ForeColor = System.Drawing.Color.White;
			this.numTrackAdaptiveThreshold.Location = new System.Drawing.Point(187, 107);
			this.numTrackAdaptiveThreshold.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.numTrackAdaptiveThreshold.Name = "numTrackAdaptiveThreshold";
			this.numTrackAdaptiveThreshold.Size = new System.Drawing.Size(76, 20);
			this.numTrackAdaptiveThreshold.TabIndex = 77;
			this.numTrackAdaptiveThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip(this.numTrackAdaptiveThreshold, "The The value for the adaptive threshold algorithm to detect the tracking object" +
        "");
			this.numTrackAdaptiveThreshold.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numTrackAdaptiveThreshold.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
			// 
			// comboBoxTrackingJob
			// 
			this.comboBoxTrackingJob.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxTrackingJob.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.comboBoxTrackingJob.ForeColor = System.Drawing.Color.White;
			this.comboBoxTrackingJob.FormattingEnabled = true;
			this.comboBoxTrackingJob.Location = new System.Drawing.Point(140, 6);
			this.comboBoxTrackingJob.Name = "comboBoxTrackingJob";
			this.comboBoxTrackingJob.Size = new System.Drawing.Size(123, 21);
			this.comboBoxTrackingJob.TabIndex = 75;
			this.toolTip.SetToolTip(this.comboBoxTrackingJob, "This is the list of thought Scanning Jobs possible to use for tracking");
			// 
			// label48
			// 
			this.label48.AutoSize = true;
			this.label48.BackColor = System.Drawing.Color.Transparent;
			this.label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label48.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.label48.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label48.Location = new System.Drawing.Point(39, 83);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(138, 13);
			this.label48.TabIndex = 80;
			this.label48.Text = "Size of small objects [pixel] :";
			// 
			// label55
			// 
			this.label55.AutoSize = true;
			this.label55.BackColor = System.Drawing.Color.Transparent;
			this.label55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label55.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.label55.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label55.Location = new System.Drawing.Point(19, 9);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(109, 13);
			this.label55.TabIndex = 76;
			this.label55.Text = "Assign Tracking Job :";
			this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label59
			// 
			this.label59.AutoSize = true;
			this.label59.BackColor = System.Drawing.Color.Transparent;
			this.label59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label59.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.label59.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label59.Location = new System.Drawing.Point(51, 108);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(126, 13);
			this.label59.TabIndex = 78;
			this.label59.Text = "Adaptive threshold level :";
			// 
			// numPumpTime
			// 
			this.numPumpTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.numPumpTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numPumpTime.Enabled = false;
			this.numPumpTime.ForeColor = System.Drawing.Color.White;
			this.numPumpTime.Location = new System.Drawing.Point(192, 99);
			this.numPumpTime.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
			this.numPumpTime.Name = "numPumpTime";
			this.numPumpTime.Size = new System.Drawing.Size(76, 20);
			this.numPumpTime.TabIndex = 81;
			this.numPumpTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip(this.numPumpTime, "The size of the small objects to remove (if object size <= value it will removed " +
        "from detection)");
			this.numPumpTime.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numPumpTime.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
			// 
			// btnSetPumpPoint
			// 
			this.btnSetPumpPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnSetPumpPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnSetPumpPoint.BackColor = System.Drawing.Color.Transparent;
			this.btnSetPumpPoint.BorderColorDown = System.Drawing.Color.White;
			this.btnSetPumpPoint.BorderColorUp = System.Drawing.Color.White;
			this.btnSetPumpPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BLUE;
			this.btnSetPumpPoint.ButtonColorDown = System.Drawing.Color.Black;
			this.btnSetPumpPoint.ButtonColorUp = System.Drawing.Color.Black;
			this.btnSetPumpPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnSetPumpPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			this.btnSetPumpPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.btnSetPumpPoint.ButtonImageOff = null;
			this.btnSetPumpPoint.ButtonImageOn = null;
			this.btnSetPumpPoint.ButtonOn = false;
			this.btnSetPumpPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.TWO_BOXES_EDITABLE;
			this.btnSetPumpPoint.ButtonToggleMode = false;
			this.btnSetPumpPoint.CornerRadius = 3;
			this.btnSetPumpPoint.CornerRadiusLowerLeft = 11;
			this.btnSetPumpPoint.CornerRadiusLowerRight = 11;
			this.btnSetPumpPoint.CornerRadiusUpperLeft = 11;
			this.btnSetPumpPoint.CornerRadiusUpperRight = 11;
			this.btnSetPumpPoint.DrawIndividualCorners = false;
			this.btnSetPumpPoint.Enabled = false;
			this.btnSetPumpPoint.EnableImage = false;
			this.btnSetPumpPoint.EnableShadow = true;
			this.btnSetPumpPoint.EnableText = true;
			this.btnSetPumpPoint.ImageCentered = true;
			this.btnSetPumpPoint.ImageOffsetX = -1;
			this.btnSetPumpPoint.Location = new System.Drawing.Point(15, 40);
			this.btnSetPumpPoint.Name = "btnSetPumpPoint";
			this.btnSetPumpPoint.SetParent = this.tabPump;
			this.btnSetPumpPoint.ShadowColor = System.Drawing.Color.Black;
			this.btnSetPumpPoint.ShadowThickness = 3;
			this.btnSetPumpPoint.Size = new System.Drawing.Size(123, 28);
			this.btnSetPumpPoint.TabIndex = 17;
			this.btnSetPumpPoint.TextColorDown = System.Drawing.Color.White;
			this.btnSetPumpPoint.TextColorUp = System.Drawing.Color.White;
			this.btnSetPumpPoint.TextDown = "Set Pump Point";
			this.btnSetPumpPoint.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnSetPumpPoint.TextOffsetX = 1;
			this.btnSetPumpPoint.TextUp = "Set Pump Point";
			this.toolTip.SetToolTip(this.btnSetPumpPoint, "This is the scan field where the water reservoir will refill the water drop on th" +
        "e objective");
			this.btnSetPumpPoint.TransparentColor = System.Drawing.Color.Magenta;
			this.btnSetPumpPoint.Click += new System.EventHandler(this.OnBtnSetPumpPoint);
			// 
			// tabPump
			// 
			this.tabPump.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
			this.tabPump.Controls.Add(this.numPumpTime);
			this.tabPump.Controls.Add(this.btnSetPumpPoint);
			this.tabPump.Controls.Add(this.numPumpDelay);
			this.tabPump.Controls.Add(this.numPumpRepeatInterval);
			this.tabPump.Controls.Add(this.label35);
			this.tabPump.Controls.Add(this.label75);
			this.tabPump.Controls.Add(this.label74);
			this.tabPump.ForeColor = System.Drawing.Color.Black;
			this.tabPump.Location = new System.Drawing.Point(4, 26);
			this.tabPump.Name = "tabPump";
			this.tabPump.Size = new System.Drawing.Size(274, 174);
			this.tabPump.TabIndex = 4;
			this.tabPump.Text = "Pump";
			// 
			// numPumpDelay
			// 
			this.numPumpDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numPumpDelay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.numPumpDelay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numPumpDelay.Enabled = false;
			this.numPumpDelay.ForeColor = System.Drawing.Color.White;
			this.numPumpDelay.Location = new System.Drawing.Point(192, 125);
			this.numPumpDelay.Maximum = new decimal(new int[] {
            120000,
            0,
            0,
            0});
			this.numPumpDelay.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numPumpDelay.Name = "numPumpDelay";
			this.numPumpDelay.Size = new System.Drawing.Size(76, 20);
			this.numPumpDelay.TabIndex = 79;
			this.numPumpDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip(this.numPumpDelay, "The The value for the adaptive threshold algorithm to detect the tracking object" +
        "");
			this.numPumpDelay.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numPumpDelay.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
			// 
			// numPumpRepeatInterval
			// 
			this.numPumpRepeatInterval.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.numPumpRepeatInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.numPumpRepeatInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numPumpRepeatInterval.Enabled = false;
			this.numPumpRepeatInterval.ForeColor = System.Drawing.Color.White;
			this.numPumpRepeatInterval.Location = new System.Drawing.Point(226, 45);
			this.numPumpRepeatInterval.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.numPumpRepeatInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numPumpRepeatInterval.Name = "numPumpRepeatInterval";
			this.numPumpRepeatInterval.Size = new System.Drawing.Size(42, 20);
			this.numPumpRepeatInterval.TabIndex = 83;
			this.numPumpRepeatInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip(this.numPumpRepeatInterval, "The count of cycles when the drift compensation will start ( 1 = every loop it wi" +
        "ll re-focus)");
			this.numPumpRepeatInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numPumpRepeatInterval.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.BackColor = System.Drawing.Color.Transparent;
			this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.label35.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label35.Location = new System.Drawing.Point(105, 101);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(81, 13);
			this.label35.TabIndex = 82;
			this.label35.Text = "Pumptime (ms) :";
			// 
			// label75
			// 
			this.label75.AutoSize = true;
			this.label75.BackColor = System.Drawing.Color.Transparent;
			this.label75.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label75.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.label75.Location = new System.Drawing.Point(144, 48);
			this.label75.Name = "label75";
			this.label75.Size = new System.Drawing.Size(83, 13);
			this.label75.TabIndex = 84;
			this.label75.Text = "Repeat Interval:";
			// 
			// label74
			// 
			this.label74.AutoSize = true;
			this.label74.BackColor = System.Drawing.Color.Transparent;
			this.label74.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label74.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.label74.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label74.Location = new System.Drawing.Point(60, 128);
			this.label74.Name = "label74";
			this.label74.Size = new System.Drawing.Size(126, 13);
			this.label74.TabIndex = 80;
			this.label74.Text = "Delay after process (ms) :";
			// 
			// chkShowLiveJob
			// 
			this.chkShowLiveJob.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkShowLiveJob.AutoSize = true;
			this.chkShowLiveJob.BackColor = System.Drawing.Color.Transparent;
			this.chkShowLiveJob.ForeColor = System.Drawing.Color.Gainsboro;
			this.chkShowLiveJob.Location = new System.Drawing.Point(204, 13);
			this.chkShowLiveJob.Name = "chkShowLiveJob";
			this.chkShowLiveJob.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.chkShowLiveJob.Size = new System.Drawing.Size(90, 17);
			this.chkShowLiveJob.TabIndex = 84;
			this.chkShowLiveJob.Text = "live image job";
			this.toolTip.SetToolTip(this.chkShowLiveJob, "If selected, the live image will use the currently selected job within the list. " +
        "\r\nIf not selected, the AF job settings can be adjusted and will not longer greye" +
        "d out!");
			this.chkShowLiveJob.UseVisualStyleBackColor = false;
			this.chkShowLiveJob.Click += new System.EventHandler(this.OnSelectLiveJob);
			// 
			// monitor
			// 
			this.monitor.ActivateDataExporter = false;
			this.monitor.ActivateDeleteAfterExport = false;
			this.monitor.ActivateExperimentCascade = false;
			this.monitor.ActivateMatrixRotation = false;
			this.monitor.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.monitor.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.monitor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
			this.monitor.CAMLevel = EvvaTra.Monitor.CAMLEVEL.eNONE;
			this.monitor.CanDoCAM = true;
			this.monitor.CurrentStatusBarMaximum = 1D;
			this.monitor.CurrentStatusBarMinimum = 0D;
			this.monitor.CurrentStatusBarShowPercent = false;
			this.monitor.CurrentStatusBarStatusText = "Field";
			this.monitor.CurrentStatusBarText = "Field 0 of 1";
			this.monitor.CurrentStatusBarTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.monitor.CurrentStatusBarValue = 0D;
			this.monitor.CurrentStatusBarValueUnits = "";
			this.monitor.DescriptionCurrentField = "Current Field";
			this.monitor.DescriptionCurrentWell = "Current Well";
			this.monitor.DescriptionCurrentXPosition = "Current Stage X Position";
			this.monitor.DescriptionCurrentYPosition = "Current Stage Y Position";
			this.monitor.DescriptionCurrentZPosition = "Current Stage Z Position";
			this.monitor.DescriptionEstimatedRunTime = "Estimated Rest Time";
			this.monitor.DescriptionRunTimePerLoop = "Run Time last Loop";
			this.monitor.DescriptionScanJob = "Current Job";
			this.monitor.DescriptionScanStatus = "Scan Status";
			this.monitor.DescriptionSpaceOnDisc = "Space On Disc";
			this.monitor.DescriptionStartTimeOfScan = "Start Time of Scan";
			this.monitor.DescriptionTotalCountOfFields = "Total Count of Fields";
			this.monitor.DescriptionTotalCountOfImages = "Total Count of Scans";
			this.monitor.DescriptionTotalRunTime = "Total Run Time";
			this.monitor.DescriptiontTimeUntilNextScan = "Time until next loop";
			this.monitor.Location = new System.Drawing.Point(1, 1);
			this.monitor.LoopStatusBarMaximum = 1D;
			this.monitor.LoopStatusBarMinimum = 0D;
			this.monitor.LoopStatusBarShowPercent = false;
			this.monitor.LoopStatusBarStatusText = "Loop";
			this.monitor.LoopStatusBarText = "Loop 0 of 1";
			this.monitor.LoopStatusBarTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.monitor.LoopStatusBarValue = 0D;
			this.monitor.LoopStatusBarValueUnits = "";
			this.monitor.MonitorUpdateEnabled = true;
			this.monitor.Name = "monitor";
			this.monitor.Size = new System.Drawing.Size(280, 376);
			this.monitor.TabIndex = 61;
			this.monitor.Title = "";
			this.monitor.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.monitor.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
			this.monitor.WholeStatusBarMaximum = 1D;
			this.monitor.WholeStatusBarMinimum = 0D;
			this.monitor.WholeStatusBarShowPercent = true;
			this.monitor.WholeStatusBarStatusText = "Value";
			this.monitor.WholeStatusBarText = "0,0 % ";
			this.monitor.WholeStatusBarTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.monitor.WholeStatusBarValue = 0D;
			this.monitor.WholeStatusBarValueUnits = "";
			// 
			// btnAssignAllPositions
			// 
			this.btnAssignAllPositions.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnAssignAllPositions.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnAssignAllPositions.BackColor = System.Drawing.Color.Transparent;
			this.btnAssignAllPositions.BorderColorDown = System.Drawing.Color.White;
			this.btnAssignAllPositions.BorderColorUp = System.Drawing.Color.White;
			this.btnAssignAllPositions.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BLUE;
			this.btnAssignAllPositions.ButtonColorDown = System.Drawing.Color.Black;
			this.btnAssignAllPositions.ButtonColorUp = System.Drawing.Color.Black;
			this.btnAssignAllPositions.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnAssignAllPositions.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			this.btnAssignAllPositions.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.btnAssignAllPositions.ButtonImageOff = null;
			this.btnAssignAllPositions.ButtonImageOn = null;
			this.btnAssignAllPositions.ButtonOn = false;
			this.btnAssignAllPositions.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.TWO_BOXES_EDITABLE;
			this.btnAssignAllPositions.ButtonToggleMode = false;
			this.btnAssignAllPositions.CornerRadius = 3;
			this.btnAssignAllPositions.CornerRadiusLowerLeft = 11;
			this.btnAssignAllPositions.CornerRadiusLowerRight = 11;
			this.btnAssignAllPositions.CornerRadiusUpperLeft = 11;
			this.btnAssignAllPositions.CornerRadiusUpperRight = 11;
			this.btnAssignAllPositions.DrawIndividualCorners = false;
			this.btnAssignAllPositions.EnableImage = false;
			this.btnAssignAllPositions.EnableShadow = true;
			this.btnAssignAllPositions.EnableText = true;
			this.btnAssignAllPositions.ImageCentered = true;
			this.btnAssignAllPositions.ImageOffsetX = -1;
			this.btnAssignAllPositions.Location = new System.Drawing.Point(41, 37);
			this.btnAssignAllPositions.Name = "btnAssignAllPositions";
			this.btnAssignAllPositions.SetParent = this.tabPage3;
			this.btnAssignAllPositions.ShadowColor = System.Drawing.Color.Black;
			this.btnAssignAllPositions.ShadowThickness = 3;
			this.btnAssignAllPositions.Size = new System.Drawing.Size(199, 28);
			this.btnAssignAllPositions.TabIndex = 19;
			this.btnAssignAllPositions.TextColorDown = System.Drawing.Color.White;
			this.btnAssignAllPositions.TextColorUp = System.Drawing.Color.White;
			this.btnAssignAllPositions.TextDown = "Assign All Positions";
			this.btnAssignAllPositions.TextFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAssignAllPositions.TextOffsetX = 2;
			this.btnAssignAllPositions.TextUp = "Assign All Positions";
			this.toolTip.SetToolTip(this.btnAssignAllPositions, "Assign all scan positions of the list to the scan well currently selected");
			this.btnAssignAllPositions.TransparentColor = System.Drawing.Color.Magenta;
			this.btnAssignAllPositions.Click += new System.EventHandler(this.OnEditScanPointList);
			// 
			// tabPage3
			// 
			this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
			this.tabPage3.Controls.Add(this.chkAssignToAllWells);
			this.tabPage3.Controls.Add(this.label90);
			this.tabPage3.Controls.Add(this.btnAssignAllPositions);
			this.tabPage3.Controls.Add(this.btnAssignAllSelectedPositions);
			this.tabPage3.Controls.Add(this.btnAssignOnlyRandomizedPositions);
			this.tabPage3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			this.tabPage3.Location = new System.Drawing.Point(4, 26);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(281, 162);
			this.tabPage3.TabIndex = 0;
			this.tabPage3.Text = "Assign";
			this.tabPage3.ToolTipText = "Within the live image mode make a left mouseclick on the object in the live viewe" +
    "r! (ALT + MouseClick will center the image, STRG + ALT + MouseClick will learn t" +
    "his x,y,z position)";
			// 
			// chkAssignToAllWells
			// 
			this.chkAssignToAllWells.AutoSize = true;
			this.chkAssignToAllWells.BackColor = System.Drawing.Color.Transparent;
			this.chkAssignToAllWells.ForeColor = System.Drawing.Color.Black;
			this.chkAssignToAllWells.Location = new System.Drawing.Point(171, 3);
			this.chkAssignToAllWells.Name = "chkAssignToAllWells";
			this.chkAssignToAllWells.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.chkAssignToAllWells.Size = new System.Drawing.Size(107, 17);
			this.chkAssignToAllWells.TabIndex = 78;
			this.chkAssignToAllWells.Text = "assign to all wells";
			this.toolTip.SetToolTip(this.chkAssignToAllWells, "If selected the mark and find list co-ordinates will assigned to all(!) wells");
			this.chkAssignToAllWells.UseVisualStyleBackColor = false;
			// 
			// label90
			// 
			this.label90.AutoSize = true;
			this.label90.BackColor = System.Drawing.Color.Transparent;
			this.label90.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label90.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.label90.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label90.Location = new System.Drawing.Point(12, 149);
			this.label90.Name = "label90";
			this.label90.Size = new System.Drawing.Size(259, 9);
			this.label90.TabIndex = 21;
			this.label90.Text = "ALT + Mouseclick = Center     STRG + ALT + MouseClick = learn Position";
			this.toolTip.SetToolTip(this.label90, "Within the live image mode make a left mouseclick on the object in the live viewe" +
        "r! (ALT + MouseClick will center the image, STRG + ALT + MouseClick will learn t" +
        "his x,y,z position)");
			// 
			// btnAssignAllSelectedPositions
			// 
			this.btnAssignAllSelectedPositions.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnAssignAllSelectedPositions.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnAssignAllSelectedPositions.BackColor = System.Drawing.Color.Transparent;
			this.btnAssignAllSelectedPositions.BorderColorDown = System.Drawing.Color.White;
			this.btnAssignAllSelectedPositions.BorderColorUp = System.Drawing.Color.White;
			this.btnAssignAllSelectedPositions.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BLUE;
			this.btnAssignAllSelectedPositions.ButtonColorDown = System.Drawing.Color.Black;
			this.btnAssignAllSelectedPositions.ButtonColorUp = System.Drawing.Color.Black;
			this.btnAssignAllSelectedPositions.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnAssignAllSelectedPositions.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			this.btnAssignAllSelectedPositions.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.btnAssignAllSelectedPositions.ButtonImageOff = null;
			this.btnAssignAllSelectedPositions.ButtonImageOn = null;
			this.btnAssignAllSelectedPositions.ButtonOn = false;
			this.btnAssignAllSelectedPositions.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.TWO_BOXES_EDITABLE;
			this.btnAssignAllSelectedPositions.ButtonToggleMode = false;
			this.btnAssignAllSelectedPositions.CornerRadius = 3;
			this.btnAssignAllSelectedPositions.CornerRadiusLowerLeft = 11;
			this.btnAssignAllSelectedPositions.CornerRadiusLowerRight = 11;
			this.btnAssignAllSelectedPositions.CornerRadiusUpperLeft = 11;
			this.btnAssignAllSelectedPositions.CornerRadiusUpperRight = 11;
			this.btnAssignAllSelectedPositions.DrawIndividualCorners = false;
			this.btnAssignAllSelectedPositions.EnableImage = false;
			this.btnAssignAllSelectedPositions.EnableShadow = true;
			this.btnAssignAllSelectedPositions.EnableText = true;
			this.btnAssignAllSelectedPositions.ImageCentered = true;
			this.btnAssignAllSelectedPositions.ImageOffsetX = -1;
			this.btnAssignAllSelectedPositions.Location = new System.Drawing.Point(41, 71);
			this.btnAssignAllSelectedPositions.Name = "btnAssignAllSelectedPositions";
			this.btnAssignAllSelectedPositions.SetParent = this.tabPage3;
			this.btnAssignAllSelectedPositions.ShadowColor = System.Drawing.Color.Black;
			this.btnAssignAllSelectedPositions.ShadowThickness = 3;
			this.btnAssignAllSelectedPositions.Size = new System.Drawing.Size(199, 28);
			this.btnAssignAllSelectedPositions.TabIndex = 19;
			this.btnAssignAllSelectedPositions.TextColorDown = System.Drawing.Color.White;
			this.btnAssignAllSelectedPositions.TextColorUp = System.Drawing.Color.White;
			this.btnAssignAllSelectedPositions.TextDown = "Assign All Selected Positions";
			this.btnAssignAllSelectedPositions.TextFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAssignAllSelectedPositions.TextOffsetX = 2;
			this.btnAssignAllSelectedPositions.TextUp = "Assign All Selected Positions";
			this.toolTip.SetToolTip(this.btnAssignAllSelectedPositions, "Assign all current selected scan fields within the list automatically to the scan" +
        " wells. The start well is the current selected scan well");
			this.btnAssignAllSelectedPositions.TransparentColor = System.Drawing.Color.Magenta;
			this.btnAssignAllSelectedPositions.Click += new System.EventHandler(this.OnEditScanPointList);
			// 
			// btnAssignOnlyRandomizedPositions
			// 
			this.btnAssignOnlyRandomizedPositions.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnAssignOnlyRandomizedPositions.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnAssignOnlyRandomizedPositions.BackColor = System.Drawing.Color.Transparent;
			this.btnAssignOnlyRandomizedPositions.BorderColorDown = System.Drawing.Color.White;
			this.btnAssignOnlyRandomizedPositions.BorderColorUp = System.Drawing.Color.White;
			this.btnAssignOnlyRandomizedPositions.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BLUE;
			this.btnAssignOnlyRandomizedPositions.ButtonColorDown = System.Drawing.Color.Black;
			this.btnAssignOnlyRandomizedPositions.ButtonColorUp = System.Drawing.Color.Black;
			this.btnAssignOnlyRandomizedPositions.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnAssignOnlyRandomizedPositions.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			this.btnAssignOnlyRandomizedPositions.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.btnAssignOnlyRandomizedPositions.ButtonImageOff = null;
			this.btnAssignOnlyRandomizedPositions.ButtonImageOn = null;
			this.btnAssignOnlyRandomizedPositions.ButtonOn = false;
			this.btnAssignOnlyRandomizedPositions.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.TWO_BOXES_EDITABLE;
			this.btnAssignOnlyRandomizedPositions.ButtonToggleMode = false;
			this.btnAssignOnlyRandomizedPositions.CornerRadius = 3;
			this.btnAssignOnlyRandomizedPositions.CornerRadiusLowerLeft = 11;
			this.btnAssignOnlyRandomizedPositions.CornerRadiusLowerRight = 11;
			this.btnAssignOnlyRandomizedPositions.CornerRadiusUpperLeft = 11;
			this.btnAssignOnlyRandomizedPositions.CornerRadiusUpperRight = 11;
			this.btnAssignOnlyRandomizedPositions.DrawIndividualCorners = false;
			this.btnAssignOnlyRandomizedPositions.EnableImage = false;
			this.btnAssignOnlyRandomizedPositions.EnableShadow = true;
			this.btnAssignOnlyRandomizedPositions.EnableText = true;
			this.btnAssignOnlyRandomizedPositions.ImageCentered = true;
			this.btnAssignOnlyRandomizedPositions.ImageOffsetX = -1;
			this.btnAssignOnlyRandomizedPositions.Location = new System.Drawing.Point(41, 105);
			this.btnAssignOnlyRandomizedPositions.Name = "btnAssignOnlyRandomizedPositions";
			this.btnAssignOnlyRandomizedPositions.SetParent = this.tabPage3;
			this.btnAssignOnlyRandomizedPositions.ShadowColor = System.Drawing.Color.Black;
			this.btnAssignOnlyRandomizedPositions.ShadowThickness = 3;
			this.btnAssignOnlyRandomizedPositions.Size = new System.Drawing.Size(199, 28);
			this.btnAssignOnlyRandomizedPositions.TabIndex = 18;
			this.btnAssignOnlyRandomizedPositions.TextColorDown = System.Drawing.Color.White;
			this.btnAssignOnlyRandomizedPositions.TextColorUp = System.Drawing.Color.White;
			this.btnAssignOnlyRandomizedPositions.TextDown = "Generate Random ScanFields";
			this.btnAssignOnlyRandomizedPositions.TextFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAssignOnlyRandomizedPositions.TextOffsetX = 2;
			this.btnAssignOnlyRandomizedPositions.TextUp = "Generate Random ScanFields";
			this.toolTip.SetToolTip(this.btnAssignOnlyRandomizedPositions, "Assign a randomized distribution of scan field co-ordinates wihin all scan wells." +
        " The scan fields will placed within the clipping area defined!");
			this.btnAssignOnlyRandomizedPositions.TransparentColor = System.Drawing.Color.Magenta;
			this.btnAssignOnlyRandomizedPositions.Click += new System.EventHandler(this.OnEditScanPointList);
			// 
			// chkOverrideSelected
			// 
			this.chkOverrideSelected.AutoSize = true;
			this.chkOverrideSelected.BackColor = System.Drawing.Color.Transparent;
			this.chkOverrideSelected.ForeColor = System.Drawing.Color.Black;
			this.chkOverrideSelected.Location = new System.Drawing.Point(95, 60);
			this.chkOverrideSelected.Name = "chkOverrideSelected";
			this.chkOverrideSelected.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.chkOverrideSelected.Size = new System.Drawing.Size(162, 17);
			this.chkOverrideSelected.TabIndex = 79;
			this.chkOverrideSelected.Text = "override the selected list item";
			this.toolTip.SetToolTip(this.chkOverrideSelected, "Will enable to override the selected list item x,y,z data. To override the data s" +
        "witch to the live image and make a left mouseclick to the new position while pre" +
        "ssing the STRG + ALT key");
			this.chkOverrideSelected.UseVisualStyleBackColor = false;
			// 
			// chkMoveToPosition
			// 
			this.chkMoveToPosition.AutoSize = true;
			this.chkMoveToPosition.BackColor = System.Drawing.Color.Transparent;
			this.chkMoveToPosition.ForeColor = System.Drawing.Color.Black;
			this.chkMoveToPosition.Location = new System.Drawing.Point(48, 37);
			this.chkMoveToPosition.Name = "chkMoveToPosition";
			this.chkMoveToPosition.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.chkMoveToPosition.Size = new System.Drawing.Size(209, 17);
			this.chkMoveToPosition.TabIndex = 77;
			this.chkMoveToPosition.Text = "move the stage to the selected list item";
			this.toolTip.SetToolTip(this.chkMoveToPosition, "Will move the stage to the selected list item position if you select the item wit" +
        "h your mouse or arrow keys");
			this.chkMoveToPosition.UseVisualStyleBackColor = false;
			// 
			// btnDeleteAllPositionsInList
			// 
			this.btnDeleteAllPositionsInList.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnDeleteAllPositionsInList.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnDeleteAllPositionsInList.BackColor = System.Drawing.Color.Transparent;
			this.btnDeleteAllPositionsInList.BorderColorDown = System.Drawing.Color.White;
			this.btnDeleteAllPositionsInList.BorderColorUp = System.Drawing.Color.White;
			this.btnDeleteAllPositionsInList.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BLUE;
			this.btnDeleteAllPositionsInList.ButtonColorDown = System.Drawing.Color.Black;
			this.btnDeleteAllPositionsInList.ButtonColorUp = System.Drawing.Color.Black;
			this.btnDeleteAllPositionsInList.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnDeleteAllPositionsInList.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			this.btnDeleteAllPositionsInList.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.btnDeleteAllPositionsInList.ButtonImageOff = null;
			this.btnDeleteAllPositionsInList.ButtonImageOn = null;
			this.btnDeleteAllPositionsInList.ButtonOn = false;
			this.btnDeleteAllPositionsInList.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.TWO_BOXES_EDITABLE;
			this.btnDeleteAllPositionsInList.ButtonToggleMode = false;
			this.btnDeleteAllPositionsInList.CornerRadius = 3;
			this.btnDeleteAllPositionsInList.CornerRadiusLowerLeft = 11;
			this.btnDeleteAllPositionsInList.CornerRadiusLowerRight = 11;
			this.btnDeleteAllPositionsInList.CornerRadiusUpperLeft = 11;
			this.btnDeleteAllPositionsInList.CornerRadiusUpperRight = 11;
			this.btnDeleteAllPositionsInList.DrawIndividualCorners = false;
			this.btnDeleteAllPositionsInList.EnableImage = false;
			this.btnDeleteAllPositionsInList.EnableShadow = true;
			this.btnDeleteAllPositionsInList.EnableText = true;
			this.btnDeleteAllPositionsInList.ImageCentered = true;
			this.btnDeleteAllPositionsInList.ImageOffsetX = -1;
			this.btnDeleteAllPositionsInList.Location = new System.Drawing.Point(23, 121);
			this.btnDeleteAllPositionsInList.Name = "btnDeleteAllPositionsInList";
			this.btnDeleteAllPositionsInList.SetParent = this.tabPage4;
			this.btnDeleteAllPositionsInList.ShadowColor = System.Drawing.Color.Black;
			this.btnDeleteAllPositionsInList.ShadowThickness = 3;
			this.btnDeleteAllPositionsInList.Size = new System.Drawing.Size(111, 28);
			this.btnDeleteAllPositionsInList.TabIndex = 19;
			this.btnDeleteAllPositionsInList.TextColorDown = System.Drawing.Color.White;
			this.btnDeleteAllPositionsInList.TextColorUp = System.Drawing.Color.White;
			this.btnDeleteAllPositionsInList.TextDown = "Delete All(!)";
			this.btnDeleteAllPositionsInList.TextFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDeleteAllPositionsInList.TextOffsetX = 2;
			this.btnDeleteAllPositionsInList.TextUp = "Delete All(!)";
			this.toolTip.SetToolTip(this.btnDeleteAllPositionsInList, "Delete all scan field positions within the list");
			this.btnDeleteAllPositionsInList.TransparentColor = System.Drawing.Color.Magenta;
			this.btnDeleteAllPositionsInList.Click += new System.EventHandler(this.OnEditScanPointList);
			// 
			// tabPage4
			// 
			this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
			this.tabPage4.Controls.Add(this.chkOverrideSelected);
			this.tabPage4.Controls.Add(this.label83);
			this.tabPage4.Controls.Add(this.chkMoveToPosition);
			this.tabPage4.Controls.Add(this.label82);
			this.tabPage4.Controls.Add(this.btnDeleteAllPositionsInList);
			this.tabPage4.Controls.Add(this.btnDeletePositionInList);
			this.tabPage4.ForeColor = System.Drawing.Color.Black;
			this.tabPage4.Location = new System.Drawing.Point(4, 26);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(281, 162);
			this.tabPage4.TabIndex = 1;
			this.tabPage4.Text = "Edit";
			this.tabPage4.ToolTipText = "Within the live image mode make a left mouseclick on the object in the live viewe" +
    "r! (ALT + MouseClick will center the image, STRG + ALT + MouseClick will learn t" +
    "his x,y,z position)";
			// 
			// label83
			// 
			this.label83.AutoSize = true;
			this.label83.BackColor = System.Drawing.Color.Transparent;
			this.label83.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label83.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			this.label83.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label83.Location = new System.Drawing.Point(11, 16);
			this.label83.Name = "label83";
			this.label83.Size = new System.Drawing.Size(99, 13);
			this.label83.TabIndex = 78;
			this.label83.Text = "Annotation and test";
			// 
			// label82
			// 
			this.label82.AutoSize = true;
			this.label82.BackColor = System.Drawing.Color.Transparent;
			this.label82.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label82.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			this.label82.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label82.Location = new System.Drawing.Point(11, 93);
			this.label82.Name = "label82";
			this.label82.Size = new System.Drawing.Size(85, 13);
			this.label82.TabIndex = 21;
			this.label82.Text = "Delete List Items";
			// 
			// btnDeletePositionInList
			// 
			this.btnDeletePositionInList.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnDeletePositionInList.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnDeletePositionInList.BackColor = System.Drawing.Color.Transparent;
			this.btnDeletePositionInList.BorderColorDown = System.Drawing.Color.White;
			this.btnDeletePositionInList.BorderColorUp = System.Drawing.Color.White;
			this.btnDeletePositionInList.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BLUE;
			this.btnDeletePositionInList.ButtonColorDown = System.Drawing.Color.Black;
			this.btnDeletePositionInList.ButtonColorUp = System.Drawing.Color.Black;
			this.btnDeletePositionInList.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnDeletePositionInList.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			this.btnDeletePositionInList.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.btnDeletePositionInList.ButtonImageOff = null;
			this.btnDeletePositionInList.ButtonImageOn = null;
			this.btnDeletePositionInList.ButtonOn = false;
			this.btnDeletePositionInList.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.TWO_BOXES_EDITABLE;
			this.btnDeletePositionInList.ButtonToggleMode = false;
			this.btnDeletePositionInList.CornerRadius = 3;
			this.btnDeletePositionInList.CornerRadiusLowerLeft = 11;
			this.btnDeletePositionInList.CornerRadiusLowerRight = 11;
			this.btnDeletePositionInList.CornerRadiusUpperLeft = 11;
			this.btnDeletePositionInList.CornerRadiusUpperRight = 11;
			this.btnDeletePositionInList.DrawIndividualCorners = false;
			this.btnDeletePositionInList.EnableImage = false;
			this.btnDeletePositionInList.EnableShadow = true;
			this.btnDeletePositionInList.EnableText = true;
			this.btnDeletePositionInList.ImageCentered = true;
			this.btnDeletePositionInList.ImageOffsetX = -1;
			this.btnDeletePositionInList.Location = new System.Drawing.Point(146, 121);
			this.btnDeletePositionInList.Name = "btnDeletePositionInList";
			this.btnDeletePositionInList.SetParent = this.tabPage4;
			this.btnDeletePositionInList.ShadowColor = System.Drawing.Color.Black;
			this.btnDeletePositionInList.ShadowThickness = 3;
			this.btnDeletePositionInList.Size = new System.Drawing.Size(111, 28);
			this.btnDeletePositionInList.TabIndex = 18;
			this.btnDeletePositionInList.TextColorDown = System.Drawing.Color.White;
			this.btnDeletePositionInList.TextColorUp = System.Drawing.Color.White;
			this.btnDeletePositionInList.TextDown = "Delete Selected";
			this.btnDeletePositionInList.TextFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDeletePositionInList.TextOffsetX = 2;
			this.btnDeletePositionInList.TextUp = "Delete Selected";
			this.toolTip.SetToolTip(this.btnDeletePositionInList, "Delete the current selected scan fields within the list");
			this.btnDeletePositionInList.TransparentColor = System.Drawing.Color.Magenta;
			this.btnDeletePositionInList.Click += new System.EventHandler(this.OnEditScanPointList);
			// 
			// btnLoadMarkAndFind
			// 
			this.btnLoadMarkAndFind.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnLoadMarkAndFind.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnLoadMarkAndFind.BackColor = System.Drawing.Color.Transparent;
			this.btnLoadMarkAndFind.BorderColorDown = System.Drawing.Color.White;
			this.btnLoadMarkAndFind.BorderColorUp = System.Drawing.Color.White;
			this.btnLoadMarkAndFind.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BLUE;
			this.btnLoadMarkAndFind.ButtonColorDown = System.Drawing.Color.Black;
			this.btnLoadMarkAndFind.ButtonColorUp = System.Drawing.Color.Black;
			this.btnLoadMarkAndFind.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnLoadMarkAndFind.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			this.btnLoadMarkAndFind.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			this.btnLoadMarkAndFind.ButtonImageOff = ((System.Drawing.Image)(RenvaVel.Properties.Resources.RenvaVel_18));
			this.btnLoadMarkAndFind.ButtonImageOn = ((System.Drawing.Image)(RenvaVel.Properties.Resources.RenvaVel_18));
			this.btnLoadMarkAndFind.ButtonOn = false;
			this.btnLoadMarkAndFind.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RECT;
			this.btnLoadMarkAndFind.ButtonToggleMode = false;
			this.btnLoadMarkAndFind.DrawIndividualCorners = false;
			this.btnLoadMarkAndFind.EnableImage = true;
			this.btnLoadMarkAndFind.EnableShadow = true;
			this.btnLoadMarkAndFind.EnableText = false;
			this.btnLoadMarkAndFind.ImageCentered = true;
			this.btnLoadMarkAndFind.ImageOffsetX = -1;
			this.btnLoadMarkAndFind.Location = new System.Drawing.Point(85, 52);
			this.btnLoadMarkAndFind.Name = "btnLoadMarkAndFind";
			this.btnLoadMarkAndFind.SetParent = this.tabPage5;
			this.btnLoadMarkAndFind.ShadowColor = System.Drawing.Color.Black;
			this.btnLoadMarkAndFind.ShadowThickness = 3;
			this.btnLoadMarkAndFind.Size = new System.Drawing.Size(52, 52);
			this.btnLoadMarkAndFind.TabIndex = 21;
			this.btnLoadMarkAndFind.TextColorDown = System.Drawing.Color.White;
			this.btnLoadMarkAndFind.TextColorUp = System.Drawing.Color.White;
			this.btnLoadMarkAndFind.TextDown = "Button On";
			this.btnLoadMarkAndFind.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnLoadMarkAndFind.TextOffsetX = 0;
			this.btnLoadMarkAndFind.TextUp = "Button Off";
			this.toolTip.SetToolTip(this.btnLoadMarkAndFind, "Will load a list with Mark & Find positions");
			this.btnLoadMarkAndFind.TransparentColor = System.Drawing.Color.Magenta;
			this.btnLoadMarkAndFind.Click += new System.EventHandler(this.OnLoadSaveClick);
			// 
			// tabPage5
			// 
			this.tabPage5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
			this.tabPage5.Controls.Add(this.btnLoadMarkAndFind);
			this.tabPage5.Controls.Add(this.btnSaveMarkAndFind);
			this.tabPage5.ForeColor = System.Drawing.Color.Black;
			this.tabPage5.Location = new System.Drawing.Point(4, 26);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(281, 162);
			this.tabPage5.TabIndex = 2;
			this.tabPage5.Text = "File";
			this.tabPage5.ToolTipText = "Within the live image mode make a left mouseclick on the object in the live viewe" +
    "r! (ALT + MouseClick will center the image, STRG + ALT + MouseClick will learn t" +
    "his x,y,z position)";
			// 
			// btnSaveMarkAndFind
			// 
			this.btnSaveMarkAndFind.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnSaveMarkAndFind.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnSaveMarkAndFind.BackColor = System.Drawing.Color.Transparent;
			this.btnSaveMarkAndFind.BorderColorDown = System.Drawing.Color.White;
		}
	}
}
