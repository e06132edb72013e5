/*
 * Configures the layout, looks, tooltips and click handlers of the mosaic panel controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvvaTra;
using EvvaTra.Button;
using RenvaVel;
namespace RenvaVel.MosaicApp4
{
	public partial class MosaicApplication4 : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// All four LabTEK buttons share OnWellPlateSelect, and both live buttons share OnBtnLive.
		/// </summary>
		private void InitializeComponentPart6()
		{
			btnLabTEK2.ButtonImageOn = global::RenvaVel.Properties.Resources.LabTEK2;
			btnLabTEK2.ButtonOn = false;
			btnLabTEK2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.Standard;
			btnLabTEK2.ButtonToggleMode = true;
			btnLabTEK2.DrawIndividualCorners = false;
			btnLabTEK2.EnableImage = true;
			btnLabTEK2.EnableShadow = true;
			btnLabTEK2.EnableText = false;
			btnLabTEK2.ImageCentered = true;
			btnLabTEK2.ImageOffsetX = -1;
			btnLabTEK2.Location = new System.Drawing.Point(142, 141);
			btnLabTEK2.Name = "btnLabTEK2";
			btnLabTEK2.SetParent = this.templateSelectPanel;
			btnLabTEK2.ShadowColor = System.Drawing.Color.Black;
			btnLabTEK2.ShadowThickness = 3;
			btnLabTEK2.Size = new System.Drawing.Size(52, 52);
			btnLabTEK2.TabIndex = 17;
			btnLabTEK2.TextColorDown = System.Drawing.Color.White;
			btnLabTEK2.TextColorUp = System.Drawing.Color.White;
			btnLabTEK2.TextDown = "Button On";
			btnLabTEK2.TextFont = new System.Drawing.Font("Arial", 10F);
			btnLabTEK2.TextOffsetX = 0;
			btnLabTEK2.TextUp = "Button Off";
			this.toolTip.SetToolTip(btnLabTEK2, "A pre-defined scanning template for LabTEK slides with 2 chambers.");
			btnLabTEK2.TransparentColor = System.Drawing.Color.Magenta;
			btnLabTEK2.Click += new System.EventHandler(this.OnWellPlateSelect);
			// 
			// btnLabTEK4
			// 
			this.btnLabTEK4.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnLabTEK4.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnLabTEK4.BackColor = System.Drawing.Color.Transparent;
			this.btnLabTEK4.BorderColorDown = System.Drawing.Color.White;
			this.btnLabTEK4.BorderColorUp = System.Drawing.Color.White;
			this.btnLabTEK4.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Custom;
			this.btnLabTEK4.ButtonColorDown = System.Drawing.Color.Black;
			this.btnLabTEK4.ButtonColorUp = System.Drawing.Color.Black;
			this.btnLabTEK4.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnLabTEK4.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnLabTEK4.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnLabTEK4.ButtonImageOff = global::RenvaVel.Properties.Resources.LabTEK4;
			this.btnLabTEK4.ButtonImageOn = global::RenvaVel.Properties.Resources.LabTEK4;
			this.btnLabTEK4.ButtonOn = false;
			this.btnLabTEK4.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.Standard;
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
			this.btnLabTEK1.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Custom;
			this.btnLabTEK1.ButtonColorDown = System.Drawing.Color.Black;
			this.btnLabTEK1.ButtonColorUp = System.Drawing.Color.Black;
			this.btnLabTEK1.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnLabTEK1.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnLabTEK1.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnLabTEK1.ButtonImageOff = global::RenvaVel.Properties.Resources.LabTEK1;
			this.btnLabTEK1.ButtonImageOn = global::RenvaVel.Properties.Resources.LabTEK1;
			this.btnLabTEK1.ButtonOn = false;
			this.btnLabTEK1.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.LeftRound;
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
			this.btnLabTEK8.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Custom;
			this.btnLabTEK8.ButtonColorDown = System.Drawing.Color.Black;
			this.btnLabTEK8.ButtonColorUp = System.Drawing.Color.Black;
			this.btnLabTEK8.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnLabTEK8.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnLabTEK8.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnLabTEK8.ButtonImageOff = global::RenvaVel.Properties.Resources.LabTEK8;
			this.btnLabTEK8.ButtonImageOn = global::RenvaVel.Properties.Resources.LabTEK8;
			this.btnLabTEK8.ButtonOn = false;
			this.btnLabTEK8.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RightRound;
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
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label1.Location = new System.Drawing.Point(63, 86);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(156, 13);
			this.label1.TabIndex = 19;
			this.label1.Text = "------- Wellplates Templates -------";
			// 
			// btnLive
			// 
			this.btnLive.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnLive.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnLive.BackColor = System.Drawing.Color.Transparent;
			this.btnLive.BorderColorDown = System.Drawing.Color.White;
			this.btnLive.BorderColorUp = System.Drawing.Color.White;
			this.btnLive.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Custom;
			this.btnLive.ButtonColorDown = System.Drawing.Color.Black;
			this.btnLive.ButtonColorUp = System.Drawing.Color.Black;
			this.btnLive.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnLive.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnLive.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnLive.ButtonImageOff = global::RenvaVel.Properties.Resources.StepCenterX;
			this.btnLive.ButtonImageOn = global::RenvaVel.Properties.Resources.StepCenterX5;
			this.btnLive.ButtonOn = false;
			this.btnLive.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.Rounded;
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
			this.experimentPanel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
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
			this.experimentPanel1.PanelColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.experimentPanel1.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.experimentPanel1.PanelGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.experimentPanel1.ShadowColor = System.Drawing.Color.Black;
			this.experimentPanel1.ShadowThickness = 2;
			this.experimentPanel1.Size = new System.Drawing.Size(310, 792);
			this.experimentPanel1.TabIndex = 2;
			// 
			// countOfLoopsPanel
			// 
			this.countOfLoopsPanel.BackColor = System.Drawing.Color.Gray;
			this.countOfLoopsPanel.BorderColor = System.Drawing.Color.Black;
			this.countOfLoopsPanel.Controls.Add(this.tabsControl3);
			this.countOfLoopsPanel.CornerRadius = 5;
			this.countOfLoopsPanel.CornerRadiusLowerLeft = 11;
			this.countOfLoopsPanel.CornerRadiusLowerRight = 11;
			this.countOfLoopsPanel.CornerRadiusUpperLeft = 11;
			this.countOfLoopsPanel.CornerRadiusUpperRight = 11;
			this.countOfLoopsPanel.DrawIndividualCorners = false;
			this.countOfLoopsPanel.EnableShadow = true;
			this.countOfLoopsPanel.Location = new System.Drawing.Point(4, 219);
			this.countOfLoopsPanel.Name = "countOfLoopsPanel";
			this.countOfLoopsPanel.PanelColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.countOfLoopsPanel.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.countOfLoopsPanel.PanelGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.countOfLoopsPanel.ShadowColor = System.Drawing.Color.Black;
			this.countOfLoopsPanel.ShadowThickness = 3;
			this.countOfLoopsPanel.Size = new System.Drawing.Size(300, 106);
			this.countOfLoopsPanel.TabIndex = 57;
			// 
			// tabsControl3
			// 
			this.tabsControl3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.tabsControl3.ColorTabsLine = System.Drawing.Color.Gray;
			this.tabsControl3.ColorTabText = System.Drawing.Color.Black;
			this.tabsControl3.ColorTabTextSelected = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.tabsControl3.Controls.Add(this.tabPage4);
			this.tabsControl3.Controls.Add(this.tabTrigger);
			this.tabsControl3.FontTabTextSelected = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			this.tabsControl3.Location = new System.Drawing.Point(4, 1);
			this.tabsControl3.Name = "tabsControl3";
			this.tabsControl3.SelectedIndex = 0;
			this.tabsControl3.ShowSuperFlatButton = true;
			this.tabsControl3.Size = new System.Drawing.Size(289, 102);
			this.tabsControl3.TabBoarderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.tabsControl3.TabButtonVisible = true;
			this.tabsControl3.TabIndex = 0;
			this.tabsControl3.UseIndividualBkColor = true;
			this.tabsControl3.UseIndividualTabTextColor = true;
			// 
			// tabPage4
			// 
			this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.tabPage4.Controls.Add(this.label44);
			this.tabPage4.Controls.Add(this.numCountLoops);
			this.tabPage4.Controls.Add(this.label17);
			this.tabPage4.Controls.Add(this.label37);
			this.tabPage4.Controls.Add(this.label18);
			this.tabPage4.Controls.Add(this.label20);
			this.tabPage4.Controls.Add(this.numTimeRepeatM);
			this.tabPage4.Controls.Add(this.numTimeRepeatS);
			this.tabPage4.Controls.Add(this.numTimeRepeatH);
			this.tabPage4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.tabPage4.Location = new System.Drawing.Point(4, 26);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(281, 72);
			this.tabPage4.TabIndex = 0;
			this.tabPage4.Text = "Time Settings";
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.BackColor = System.Drawing.Color.Transparent;
			this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label44.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label44.Location = new System.Drawing.Point(194, 42);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(15, 13);
			this.label44.TabIndex = 47;
			this.label44.Text = "m";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label17.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label17.Location = new System.Drawing.Point(1, 11);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(68, 13);
			this.label17.TabIndex = 39;
			this.label17.Text = "Loop Count :";
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.BackColor = System.Drawing.Color.Transparent;
			this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label37.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label37.Location = new System.Drawing.Point(121, 43);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(13, 13);
			this.label37.TabIndex = 46;
			this.label37.Text = "h";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.BackColor = System.Drawing.Color.Transparent;
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label18.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label18.Location = new System.Drawing.Point(8, 43);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(61, 13);
			this.label18.TabIndex = 42;
			this.label18.Text = "Repeat all :";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.BackColor = System.Drawing.Color.Transparent;
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label20.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label20.Location = new System.Drawing.Point(269, 42);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(12, 13);
			this.label20.TabIndex = 43;
			this.label20.Text = "s";
			// 
			// tabTrigger
			// 
			this.tabTrigger.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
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
			this.tabTrigger.Size = new System.Drawing.Size(281, 72);
			this.tabTrigger.TabIndex = 1;
			this.tabTrigger.Text = "Trigger Settings";
			// 
			// label77
			// 
			this.label77.AutoSize = true;
			this.label77.BackColor = System.Drawing.Color.Transparent;
			this.label77.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label77.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label77.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label77.Location = new System.Drawing.Point(51, 52);
			this.label77.Name = "label77";
			this.label77.Size = new System.Drawing.Size(82, 13);
			this.label77.TabIndex = 46;
			this.label77.Text = "Trigger Port IN :";
			// 
			// label76
			// 
			this.label76.AutoSize = true;
			this.label76.BackColor = System.Drawing.Color.Transparent;
			this.label76.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label76.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label76.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label76.Location = new System.Drawing.Point(42, 30);
			this.label76.Name = "label76";
			this.label76.Size = new System.Drawing.Size(91, 13);
			this.label76.TabIndex = 45;
			this.label76.Text = "Trigger Port OUT:";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.BackColor = System.Drawing.Color.Transparent;
			this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label16.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label16.Location = new System.Drawing.Point(47, 8);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(86, 13);
			this.label16.TabIndex = 44;
			this.label16.Text = "Count to repeat :";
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
			// mosImg3
			// 
			this.mosImg3.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mosImg3.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.mosImg3.BackColor = System.Drawing.Color.Transparent;
			this.mosImg3.BorderColorDown = System.Drawing.Color.White;
			this.mosImg3.BorderColorUp = System.Drawing.Color.White;
			this.mosImg3.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Custom;
			this.mosImg3.ButtonColorDown = System.Drawing.Color.Transparent;
			this.mosImg3.ButtonColorUp = System.Drawing.Color.Transparent;
			this.mosImg3.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			this.mosImg3.ButtonGradientColorDown = System.Drawing.Color.Transparent;
			this.mosImg3.ButtonGradientColorUp = System.Drawing.Color.Transparent;
			this.mosImg3.ButtonImageOff = global::RenvaVel.Properties.Resources.MosaicFieldRotation3;
			this.mosImg3.ButtonImageOn = null;
			this.mosImg3.ButtonOn = false;
			this.mosImg3.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RightRound;
			this.mosImg3.ButtonToggleMode = false;
			this.mosImg3.CornerRadius = 11;
			this.mosImg3.CornerRadiusLowerLeft = 11;
			this.mosImg3.CornerRadiusUpperLeft = 11;
			this.mosImg3.DrawIndividualCorners = false;
			this.mosImg3.EnableImage = true;
			this.mosImg3.EnableShadow = false;
			this.mosImg3.EnableText = false;
			this.mosImg3.ImageCentered = true;
			this.mosImg3.ImageOffsetX = -1;
			this.mosImg3.Location = new System.Drawing.Point(4, 121);
			this.mosImg3.Name = "mosImg3";
			this.mosImg3.OutLineThickness = 0.2;
			this.mosImg3.SetParent = this.roundPanel25;
			this.mosImg3.ShadowColor = System.Drawing.Color.Black;
			this.mosImg3.ShadowThickness = 3;
			this.mosImg3.Size = new System.Drawing.Size(81, 45);
			this.mosImg3.TabIndex = 17;
			this.mosImg3.TextColorDown = System.Drawing.Color.White;
			this.mosImg3.TextColorUp = System.Drawing.Color.White;
			this.mosImg3.TextDown = "Learn";
			this.mosImg3.TextFont = new System.Drawing.Font("Arial", 10F);
			this.mosImg3.TextOffsetX = 4;
			this.mosImg3.TextUp = "Learn";
			this.toolTip.SetToolTip(this.mosImg3, "The lower, right stage position where the mosaic area will END(!)");
			this.mosImg3.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			// 
			// roundPanel25
			// 
			this.roundPanel25.BackColor = System.Drawing.Color.Gray;
			this.roundPanel25.BorderColor = System.Drawing.Color.Black;
			this.roundPanel25.Controls.Add(this.labelSingleScanImgSize);
			this.roundPanel25.Controls.Add(this.chkEnablePercent);
			this.roundPanel25.Controls.Add(this.label70);
			this.roundPanel25.Controls.Add(this.numTileImgOverlapPercent);
			this.roundPanel25.Controls.Add(this.mosImg3);
			this.roundPanel25.Controls.Add(this.labelFlipImage);
			this.roundPanel25.Controls.Add(this.labelGrad);
			this.roundPanel25.Controls.Add(this.chkFlipImage);
			this.roundPanel25.Controls.Add(this.mosImg4);
			this.roundPanel25.Controls.Add(this.mosImg5);
			this.roundPanel25.Controls.Add(this.mosImg2);
			this.roundPanel25.Controls.Add(this.numSingleImgWidth);
			this.roundPanel25.Controls.Add(this.labelScanFieldRotation);
			this.roundPanel25.Controls.Add(this.numSingleImgHeight);
			this.roundPanel25.Controls.Add(this.numScanImgRotation);
			this.roundPanel25.Controls.Add(this.label63);
			this.roundPanel25.Controls.Add(this.label64);
			this.roundPanel25.Controls.Add(this.numTileImgOverlapX);
			this.roundPanel25.Controls.Add(this.numTileImgOverlapY);
			this.roundPanel25.Controls.Add(this.label89);
			this.roundPanel25.Controls.Add(this.label90);
			this.roundPanel25.Controls.Add(this.labelTileImgOverlap);
			this.roundPanel25.CornerRadius = 5;
			this.roundPanel25.CornerRadiusLowerLeft = 11;
			this.roundPanel25.CornerRadiusLowerRight = 11;
			this.roundPanel25.CornerRadiusUpperLeft = 11;
			this.roundPanel25.CornerRadiusUpperRight = 11;
			this.roundPanel25.DrawIndividualCorners = false;
			this.roundPanel25.EnableShadow = true;
			this.roundPanel25.Location = new System.Drawing.Point(433, 4);
			this.roundPanel25.Name = "roundPanel25";
			this.roundPanel25.PanelColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.roundPanel25.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.roundPanel25.PanelGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.roundPanel25.ShadowColor = System.Drawing.Color.Black;
			this.roundPanel25.ShadowThickness = 3;
			this.roundPanel25.Size = new System.Drawing.Size(433, 217);
			this.roundPanel25.TabIndex = 64;
			// 
			// labelSingleScanImgSize
			// 
			this.labelSingleScanImgSize.BackColor = System.Drawing.Color.Transparent;
			this.labelSingleScanImgSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelSingleScanImgSize.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.labelSingleScanImgSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelSingleScanImgSize.Location = new System.Drawing.Point(71, 86);
			this.labelSingleScanImgSize.Name = "labelSingleScanImgSize";
			this.labelSingleScanImgSize.Size = new System.Drawing.Size(125, 13);
			this.labelSingleScanImgSize.TabIndex = 43;
			this.labelSingleScanImgSize.Text = "Single Scan Image Size";
			this.labelSingleScanImgSize.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label70
			// 
			this.label70.BackColor = System.Drawing.Color.Transparent;
			this.label70.Enabled = false;
			this.label70.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label70.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label70.Location = new System.Drawing.Point(363, 14);
			this.label70.Name = "label70";
			this.label70.Size = new System.Drawing.Size(48, 13);
			this.label70.TabIndex = 58;
			this.label70.Text = "%";
			this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelFlipImage
			// 
			this.labelFlipImage.BackColor = System.Drawing.Color.Transparent;
			this.labelFlipImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelFlipImage.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.labelFlipImage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelFlipImage.Location = new System.Drawing.Point(71, 181);
			this.labelFlipImage.Name = "labelFlipImage";
			this.labelFlipImage.Size = new System.Drawing.Size(125, 13);
			this.labelFlipImage.TabIndex = 48;
			this.labelFlipImage.Text = "Flip Image";
			this.labelFlipImage.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelGrad
			// 
			this.labelGrad.BackColor = System.Drawing.Color.Transparent;
			this.labelGrad.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelGrad.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.labelGrad.Location = new System.Drawing.Point(276, 136);
			this.labelGrad.Name = "labelGrad";
			this.labelGrad.Size = new System.Drawing.Size(49, 16);
			this.labelGrad.TabIndex = 50;
			this.labelGrad.Text = "°";
			this.labelGrad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// mosImg4
			// 
			this.mosImg4.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mosImg4.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.mosImg4.BackColor = System.Drawing.Color.Transparent;
			this.mosImg4.BorderColorDown = System.Drawing.Color.White;
			this.mosImg4.BorderColorUp = System.Drawing.Color.White;
			this.mosImg4.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Custom;
			this.mosImg4.ButtonColorDown = System.Drawing.Color.Transparent;
			this.mosImg4.ButtonColorUp = System.Drawing.Color.Transparent;
			this.mosImg4.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			this.mosImg4.ButtonGradientColorDown = System.Drawing.Color.Transparent;
			this.mosImg4.ButtonGradientColorUp = System.Drawing.Color.Transparent;
			this.mosImg4.ButtonImageOff = global::RenvaVel.Properties.Resources.MosaicFieldSize;
			this.mosImg4.ButtonImageOn = null;
			this.mosImg4.ButtonOn = false;
			this.mosImg4.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RightRound;
			this.mosImg4.ButtonToggleMode = false;
			this.mosImg4.CornerRadius = 11;
			this.mosImg4.CornerRadiusLowerLeft = 11;
			this.mosImg4.CornerRadiusUpperLeft = 11;
			this.mosImg4.DrawIndividualCorners = false;
			this.mosImg4.EnableImage = true;
			this.mosImg4.EnableShadow = false;
			this.mosImg4.EnableText = false;
			this.mosImg4.ImageCentered = true;
			this.mosImg4.ImageOffsetX = -1;
			this.mosImg4.Location = new System.Drawing.Point(4, 64);
			this.mosImg4.Name = "mosImg4";
			this.mosImg4.OutLineThickness = 0.2;
			this.mosImg4.SetParent = this.roundPanel25;
			this.mosImg4.ShadowColor = System.Drawing.Color.Black;
			this.mosImg4.ShadowThickness = 3;
			this.mosImg4.Size = new System.Drawing.Size(81, 56);
			this.mosImg4.TabIndex = 17;
			this.mosImg4.TextColorDown = System.Drawing.Color.White;
			this.mosImg4.TextColorUp = System.Drawing.Color.White;
			this.mosImg4.TextDown = "Learn";
			this.mosImg4.TextFont = new System.Drawing.Font("Arial", 10F);
			this.mosImg4.TextOffsetX = 4;
			this.mosImg4.TextUp = "Learn";
			this.toolTip.SetToolTip(this.mosImg4, "The lower, right stage position where the mosaic area will END(!)");
			this.mosImg4.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// mosImg5
			// 
			this.mosImg5.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mosImg5.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.mosImg5.BackColor = System.Drawing.Color.Transparent;
			this.mosImg5.BorderColorDown = System.Drawing.Color.White;
			this.mosImg5.BorderColorUp = System.Drawing.Color.White;
			this.mosImg5.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Custom;
			this.mosImg5.ButtonColorDown = System.Drawing.Color.Transparent;
			this.mosImg5.ButtonColorUp = System.Drawing.Color.Transparent;
			this.mosImg5.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			this.mosImg5.ButtonGradientColorDown = System.Drawing.Color.Transparent;
			this.mosImg5.ButtonGradientColorUp = System.Drawing.Color.Transparent;
			this.mosImg5.ButtonImageOff = global::RenvaVel.Properties.Resources.MosaicFlipImage;
			this.mosImg5.ButtonImageOn = null;
			this.mosImg5.ButtonOn = false;
			this.mosImg5.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RightRound;
			this.mosImg5.ButtonToggleMode = false;
			this.mosImg5.CornerRadius = 11;
			this.mosImg5.CornerRadiusLowerLeft = 11;
			this.mosImg5.CornerRadiusUpperLeft = 11;
			this.mosImg5.DrawIndividualCorners = false;
			this.mosImg5.EnableImage = true;
			this.mosImg5.EnableShadow = false;
			this.mosImg5.EnableText = false;
			this.mosImg5.ImageCentered = true;
			this.mosImg5.ImageOffsetX = -1;
			this.mosImg5.Location = new System.Drawing.Point(4, 165);
			this.mosImg5.Name = "mosImg5";
			this.mosImg5.OutLineThickness = 0.2;
			this.mosImg5.SetParent = this.roundPanel25;
			this.mosImg5.ShadowColor = System.Drawing.Color.Black;
			this.mosImg5.ShadowThickness = 3;
			this.mosImg5.Size = new System.Drawing.Size(81, 45);
			this.mosImg5.TabIndex = 17;
			this.mosImg5.TextColorDown = System.Drawing.Color.White;
			this.mosImg5.TextColorUp = System.Drawing.Color.White;
			this.mosImg5.TextDown = "Learn";
			this.mosImg5.TextFont = new System.Drawing.Font("Arial", 10F);
			this.mosImg5.TextOffsetX = 4;
			this.mosImg5.TextUp = "Learn";
			this.toolTip.SetToolTip(this.mosImg5, "The lower, right stage position where the mosaic area will END(!)");
			this.mosImg5.TransparentColor = System.Drawing.Color.Fuchsia;
			// 
			// mosImg2
			// 
			this.mosImg2.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mosImg2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.mosImg2.BackColor = System.Drawing.Color.Transparent;
			this.mosImg2.BorderColorDown = System.Drawing.Color.White;
			this.mosImg2.BorderColorUp = System.Drawing.Color.White;
			this.mosImg2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Custom;
			this.mosImg2.ButtonColorDown = System.Drawing.Color.Transparent;
			this.mosImg2.ButtonColorUp = System.Drawing.Color.Transparent;
			this.mosImg2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			this.mosImg2.ButtonGradientColorDown = System.Drawing.Color.Transparent;
			this.mosImg2.ButtonGradientColorUp = System.Drawing.Color.Transparent;
			this.mosImg2.ButtonImageOff = global::RenvaVel.Properties.Resources.MosaicOverlap;
			this.mosImg2.ButtonImageOn = null;
			this.mosImg2.ButtonOn = false;
			this.mosImg2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RightRound;
			this.mosImg2.ButtonToggleMode = false;
			this.mosImg2.CornerRadius = 11;
			this.mosImg2.CornerRadiusLowerLeft = 11;
			this.mosImg2.CornerRadiusUpperLeft = 11;
			this.mosImg2.DrawIndividualCorners = false;
			this.mosImg2.EnableImage = true;
			this.mosImg2.EnableShadow = false;
			this.mosImg2.EnableText = false;
			this.mosImg2.ImageCentered = true;
			this.mosImg2.ImageOffsetX = -1;
			this.mosImg2.Location = new System.Drawing.Point(4, 3);
			this.mosImg2.Name = "mosImg2";
			this.mosImg2.OutLineThickness = 0.2;
			this.mosImg2.SetParent = this.roundPanel25;
			this.mosImg2.ShadowColor = System.Drawing.Color.Black;
			this.mosImg2.ShadowThickness = 3;
			this.mosImg2.Size = new System.Drawing.Size(81, 66);
			this.mosImg2.TabIndex = 17;
			this.mosImg2.TextColorDown = System.Drawing.Color.White;
			this.mosImg2.TextColorUp = System.Drawing.Color.White;
			this.mosImg2.TextDown = "Learn";
			this.mosImg2.TextFont = new System.Drawing.Font("Arial", 10F);
			this.mosImg2.TextOffsetX = 4;
			this.mosImg2.TextUp = "Learn";
			this.toolTip.SetToolTip(this.mosImg2, "The lower, right stage position where the mosaic area will END(!)");
			this.mosImg2.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// labelScanFieldRotation
			// 
			this.labelScanFieldRotation.BackColor = System.Drawing.Color.Transparent;
			this.labelScanFieldRotation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelScanFieldRotation.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.labelScanFieldRotation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelScanFieldRotation.Location = new System.Drawing.Point(71, 140);
			this.labelScanFieldRotation.Name = "labelScanFieldRotation";
			this.labelScanFieldRotation.Size = new System.Drawing.Size(125, 13);
			this.labelScanFieldRotation.TabIndex = 38;
			this.labelScanFieldRotation.Text = "Scan Field Rotation";
			this.labelScanFieldRotation.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label63
			// 
			this.label63.BackColor = System.Drawing.Color.Transparent;
			this.label63.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label63.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label63.Location = new System.Drawing.Point(201, 68);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(75, 14);
			this.label63.TabIndex = 44;
			this.label63.Text = "Width [µm]";
			this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label64
			// 
			this.label64.BackColor = System.Drawing.Color.Transparent;
			this.label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label64.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label64.Location = new System.Drawing.Point(282, 68);
			this.label64.Name = "label64";
			this.label64.Size = new System.Drawing.Size(80, 14);
			this.label64.TabIndex = 45;
			this.label64.Text = "Height [µm]";
			this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label89
			// 
			this.label89.BackColor = System.Drawing.Color.Transparent;
			this.label89.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label89.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label89.Location = new System.Drawing.Point(211, 13);
			this.label89.Name = "label89";
			this.label89.Size = new System.Drawing.Size(49, 13);
			this.label89.TabIndex = 39;
			this.label89.Text = "dX [µm]";
			this.label89.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label90
			// 
			this.label90.BackColor = System.Drawing.Color.Transparent;
			this.label90.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label90.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label90.Location = new System.Drawing.Point(292, 13);
			this.label90.Name = "label90";
			this.label90.Size = new System.Drawing.Size(48, 13);
			this.label90.TabIndex = 40;
			this.label90.Text = "dY [µm]";
			this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelTileImgOverlap
			// 
			this.labelTileImgOverlap.BackColor = System.Drawing.Color.Transparent;
			this.labelTileImgOverlap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelTileImgOverlap.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.labelTileImgOverlap.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelTileImgOverlap.Location = new System.Drawing.Point(71, 32);
			this.labelTileImgOverlap.Name = "labelTileImgOverlap";
			this.labelTileImgOverlap.Size = new System.Drawing.Size(125, 13);
			this.labelTileImgOverlap.TabIndex = 38;
			this.labelTileImgOverlap.Text = "Tile Image Overlap";
			this.labelTileImgOverlap.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btnLoadSectionList
			// 
			this.btnLoadSectionList.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnLoadSectionList.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnLoadSectionList.BackColor = System.Drawing.Color.Transparent;
			this.btnLoadSectionList.BorderColorDown = System.Drawing.Color.White;
			this.btnLoadSectionList.BorderColorUp = System.Drawing.Color.White;
			this.btnLoadSectionList.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Custom;
			this.btnLoadSectionList.ButtonColorDown = System.Drawing.Color.Black;
			this.btnLoadSectionList.ButtonColorUp = System.Drawing.Color.Black;
			this.btnLoadSectionList.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnLoadSectionList.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnLoadSectionList.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnLoadSectionList.ButtonImageOff = global::RenvaVel.Properties.Resources.RenvaVel_18;
			this.btnLoadSectionList.ButtonImageOn = global::RenvaVel.Properties.Resources.RenvaVel_18;
			this.btnLoadSectionList.ButtonOn = false;
			this.btnLoadSectionList.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.Standard;
			this.btnLoadSectionList.ButtonToggleMode = false;
			this.btnLoadSectionList.DrawIndividualCorners = false;
			this.btnLoadSectionList.EnableImage = true;
			this.btnLoadSectionList.EnableShadow = true;
			this.btnLoadSectionList.EnableText = false;
			this.btnLoadSectionList.ImageCentered = true;
			this.btnLoadSectionList.ImageOffsetX = -1;
			this.btnLoadSectionList.Location = new System.Drawing.Point(84, 50);
			this.btnLoadSectionList.Name = "btnLoadSectionList";
			this.btnLoadSectionList.SetParent = this.tabPage9;
			this.btnLoadSectionList.ShadowColor = System.Drawing.Color.Black;
			this.btnLoadSectionList.ShadowThickness = 3;
			this.btnLoadSectionList.Size = new System.Drawing.Size(52, 52);
			this.btnLoadSectionList.TabIndex = 19;
			this.btnLoadSectionList.TextColorDown = System.Drawing.Color.White;
			this.btnLoadSectionList.TextColorUp = System.Drawing.Color.White;
			this.btnLoadSectionList.TextDown = "Button On";
			this.btnLoadSectionList.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnLoadSectionList.TextOffsetX = 0;
			this.btnLoadSectionList.TextUp = "Button Off";
			this.toolTip.SetToolTip(this.btnLoadSectionList, "Will load a list with mosaic sections");
			this.btnLoadSectionList.TransparentColor = System.Drawing.Color.Magenta;
			this.btnLoadSectionList.Click += new System.EventHandler(this.OnLoadSaveClick);
			// 
			// tabPage9
			// 
			this.tabPage9.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.tabPage9.Controls.Add(this.btnLoadSectionList);
			this.tabPage9.Controls.Add(this.btnSaveSectionList);
			this.tabPage9.ForeColor = System.Drawing.Color.Black;
			this.tabPage9.Location = new System.Drawing.Point(4, 26);
			this.tabPage9.Name = "tabPage9";
			this.tabPage9.Size = new System.Drawing.Size(285, 156);
			this.tabPage9.TabIndex = 2;
			this.tabPage9.Text = "Save";
			// 
			// btnSaveSectionList
			// 
			this.btnSaveSectionList.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnSaveSectionList.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnSaveSectionList.BackColor = System.Drawing.Color.Transparent;
			this.btnSaveSectionList.BorderColorDown = System.Drawing.Color.White;
			this.btnSaveSectionList.BorderColorUp = System.Drawing.Color.White;
			this.btnSaveSectionList.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Custom;
			this.btnSaveSectionList.ButtonColorDown = System.Drawing.Color.Black;
			this.btnSaveSectionList.ButtonColorUp = System.Drawing.Color.Black;
			this.btnSaveSectionList.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnSaveSectionList.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnSaveSectionList.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnSaveSectionList.ButtonImageOff = global::RenvaVel.Properties.Resources.RenvaVel_17;
			this.btnSaveSectionList.ButtonImageOn = global::RenvaVel.Properties.Resources.RenvaVel_17;
			this.btnSaveSectionList.ButtonOn = false;
			this.btnSaveSectionList.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RightRound;
			this.btnSaveSectionList.ButtonToggleMode = false;
			this.btnSaveSectionList.CornerRadius = 11;
			this.btnSaveSectionList.CornerRadiusLowerLeft = 3;
			this.btnSaveSectionList.CornerRadiusUpperLeft = 3;
			this.btnSaveSectionList.DrawIndividualCorners = true;
			this.btnSaveSectionList.EnableImage = true;
			this.btnSaveSectionList.EnableShadow = true;
			this.btnSaveSectionList.EnableText = false;
			this.btnSaveSectionList.ImageCentered = true;
			this.btnSaveSectionList.ImageOffsetX = -1;
			this.btnSaveSectionList.Location = new System.Drawing.Point(142, 50);
			this.btnSaveSectionList.Name = "btnSaveSectionList";
			this.btnSaveSectionList.SetParent = this.tabPage9;
			this.btnSaveSectionList.ShadowColor = System.Drawing.Color.Black;
			this.btnSaveSectionList.ShadowThickness = 3;
			this.btnSaveSectionList.Size = new System.Drawing.Size(52, 52);
			this.btnSaveSectionList.TabIndex = 13;
			this.btnSaveSectionList.TextColorDown = System.Drawing.Color.White;
			this.btnSaveSectionList.TextColorUp = System.Drawing.Color.White;
			this.btnSaveSectionList.TextDown = "Button On";
			this.btnSaveSectionList.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnSaveSectionList.TextOffsetX = 0;
			this.btnSaveSectionList.TextUp = "Button Off";
			this.toolTip.SetToolTip(this.btnSaveSectionList, "Will save the current list of selected mosaic sections");
			this.btnSaveSectionList.TransparentColor = System.Drawing.Color.Magenta;
			this.btnSaveSectionList.Click += new System.EventHandler(this.OnLoadSaveClick);
			// 
			// btnLive3
			// 
			this.btnLive3.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnLive3.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnLive3.BackColor = System.Drawing.Color.Transparent;
			this.btnLive3.BorderColorDown = System.Drawing.Color.White;
			this.btnLive3.BorderColorUp = System.Drawing.Color.White;
			this.btnLive3.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Custom;
			this.btnLive3.ButtonColorDown = System.Drawing.Color.Black;
			this.btnLive3.ButtonColorUp = System.Drawing.Color.Black;
			this.btnLive3.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnLive3.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnLive3.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnLive3.ButtonImageOff = global::RenvaVel.Properties.Resources.StepCenterX;
			this.btnLive3.ButtonImageOn = global::RenvaVel.Properties.Resources.StepCenterX5;
			this.btnLive3.ButtonOn = false;
			this.btnLive3.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.LeftRound;
			this.btnLive3.ButtonToggleMode = true;
			this.btnLive3.CornerRadius = 3;
			this.btnLive3.CornerRadiusLowerRight = 3;
			this.btnLive3.CornerRadiusUpperRight = 3;
			this.btnLive3.DrawIndividualCorners = true;
			this.btnLive3.EnableImage = true;
			this.btnLive3.EnableShadow = true;
			this.btnLive3.EnableText = false;
			this.btnLive3.ImageCentered = true;
			this.btnLive3.ImageOffsetX = -1;
			this.btnLive3.Location = new System.Drawing.Point(207, 732);
			this.btnLive3.Name = "btnLive3";
			this.btnLive3.SetParent = this.experimentPanel3;
			this.btnLive3.ShadowColor = System.Drawing.Color.Black;
			this.btnLive3.ShadowThickness = 3;
			this.btnLive3.Size = new System.Drawing.Size(50, 34);
			this.btnLive3.TabIndex = 16;
			this.btnLive3.TextColorDown = System.Drawing.Color.White;
			this.btnLive3.TextColorUp = System.Drawing.Color.White;
			this.btnLive3.TextDown = "Button On";
			this.btnLive3.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnLive3.TextOffsetX = 0;
			this.btnLive3.TextUp = "Button Off";
			this.toolTip.SetToolTip(this.btnLive3, "Start the Live Scan Mode");
			this.btnLive3.TransparentColor = System.Drawing.Color.Magenta;
			this.btnLive3.Click += new System.EventHandler(this.OnBtnLive);
			// 
			// experimentPanel3
			// 
			this.experimentPanel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.experimentPanel3.BorderColor = System.Drawing.Color.Black;
			this.experimentPanel3.Controls.Add(this.roundPanel2);
			this.experimentPanel3.Controls.Add(this.btnLive3);
			this.experimentPanel3.Controls.Add(this.btnStop2);
			this.experimentPanel3.Controls.Add(this.btnPause2);
			this.experimentPanel3.Controls.Add(this.btnStartCalibration);
			this.experimentPanel3.Controls.Add(this.label85);
			this.experimentPanel3.CornerRadius = 11;
			this.experimentPanel3.CornerRadiusLowerLeft = 11;
			this.experimentPanel3.CornerRadiusLowerRight = 11;
			this.experimentPanel3.CornerRadiusUpperLeft = 11;
			this.experimentPanel3.CornerRadiusUpperRight = 11;
			this.experimentPanel3.Cursor = System.Windows.Forms.Cursors.Default;
			this.experimentPanel3.DrawIndividualCorners = false;
			this.experimentPanel3.EnableShadow = true;
			this.experimentPanel3.Location = new System.Drawing.Point(886, 5);
			this.experimentPanel3.Name = "experimentPanel3";
			this.experimentPanel3.PanelColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.experimentPanel3.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.experimentPanel3.PanelGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.experimentPanel3.ShadowColor = System.Drawing.Color.Black;
			this.experimentPanel3.ShadowThickness = 2;
			this.experimentPanel3.Size = new System.Drawing.Size(310, 792);
			this.experimentPanel3.TabIndex = 6;
			// 
			// roundPanel2
			// 
			this.roundPanel2.BackColor = System.Drawing.Color.Gray;
			this.roundPanel2.BorderColor = System.Drawing.Color.Black;
			this.roundPanel2.Controls.Add(this.listOfMosaicSections);
			this.roundPanel2.Controls.Add(this.label48);
			this.roundPanel2.Controls.Add(this.tabsControl2);
			this.roundPanel2.CornerRadius = 5;
			this.roundPanel2.CornerRadiusLowerLeft = 11;
			this.roundPanel2.CornerRadiusLowerRight = 11;
			this.roundPanel2.CornerRadiusUpperLeft = 11;
			this.roundPanel2.CornerRadiusUpperRight = 11;
			this.roundPanel2.DrawIndividualCorners = false;
			this.roundPanel2.EnableShadow = true;
			this.roundPanel2.Location = new System.Drawing.Point(5, 199);
			this.roundPanel2.Name = "roundPanel2";
			this.roundPanel2.PanelColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.roundPanel2.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.roundPanel2.PanelGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.roundPanel2.ShadowColor = System.Drawing.Color.Black;
			this.roundPanel2.ShadowThickness = 3;
			this.roundPanel2.Size = new System.Drawing.Size(300, 495);
			this.roundPanel2.TabIndex = 61;
			// 
			// label48
			// 
			this.label48.AutoSize = true;
			this.label48.BackColor = System.Drawing.Color.Transparent;
			this.label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label48.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label48.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label48.Location = new System.Drawing.Point(6, 5);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(162, 13);
			this.label48.TabIndex = 39;
			this.label48.Text = "Mosaic section taught by mouse:";
			this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabsControl2
			// 
			this.tabsControl2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.tabsControl2.ColorTabsLine = System.Drawing.Color.Gray;
			this.tabsControl2.ColorTabText = System.Drawing.Color.Black;
			this.tabsControl2.ColorTabTextSelected = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.tabsControl2.Controls.Add(this.tabPage7);
			this.tabsControl2.Controls.Add(this.tabPage8);
			this.tabsControl2.Controls.Add(this.tabPage9);
			this.tabsControl2.FontTabTextSelected = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			this.tabsControl2.Location = new System.Drawing.Point(2, 304);
			this.tabsControl2.Name = "tabsControl2";
			this.tabsControl2.SelectedIndex = 0;
			this.tabsControl2.ShowSuperFlatButton = true;
			this.tabsControl2.Size = new System.Drawing.Size(293, 186);
			this.tabsControl2.TabBoarderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.tabsControl2.TabButtonVisible = true;
			this.tabsControl2.TabIndex = 18;
			this.tabsControl2.UseIndividualBkColor = true;
			// 
			// btnStop2
			// 
			this.btnStop2.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnStop2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnStop2.BackColor = System.Drawing.Color.Transparent;
			this.btnStop2.BorderColorDown = System.Drawing.Color.White;
			this.btnStop2.BorderColorUp = System.Drawing.Color.White;
			this.btnStop2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Custom;
			this.btnStop2.ButtonColorDown = System.Drawing.Color.Black;
		}
	}
}
