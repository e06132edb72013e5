namespace RenvaVel.MatrixApp0
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using EvvaTra.GUILibrary;

    public partial class MatrixApplication0 : System.Windows.Forms.UserControl
    {
        private void InitializeComponentPart6()
        {
            this.btnMoveToImagePlane.Location = new System.Drawing.Point(136, 19);
            this.btnMoveToImagePlane.Name = "btnMoveToImagePlane";
            this.btnMoveToImagePlane.SetParent = this.tabAFOffset;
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
            this.btnSetImagePlane.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Multiple;
            this.btnSetImagePlane.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetImagePlane.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetImagePlane.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetImagePlane.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetImagePlane.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetImagePlane.ButtonImageOff = null;
            this.btnSetImagePlane.ButtonImageOn = null;
            this.btnSetImagePlane.ButtonOn = false;
            this.btnSetImagePlane.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RoundCorner;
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
            this.btnSetImagePlane.SetParent = this.tabAFOffset;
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
            this.label9.TabIndex = 66;
            this.label9.Text = "dz Offset (µm) :";
            // 
            // tabAF
            // 
            this.tabAF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.tabAF.Controls.Add(this.tabsControl2);
            this.tabAF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabAF.ForeColor = System.Drawing.Color.Black;
            this.tabAF.Location = new System.Drawing.Point(4, 26);
            this.tabAF.Name = "tabAF";
            this.tabAF.Padding = new System.Windows.Forms.Padding(3);
            this.tabAF.Size = new System.Drawing.Size(275, 174);
            this.tabAF.TabIndex = 0;
            this.tabAF.Text = "AF";
            this.tabAF.ToolTipText = "Autofocus settings";
            // 
            // tabsControl2
            // 
            this.tabsControl2.ColorTabsLine = System.Drawing.Color.Gray;
            this.tabsControl2.ColorTabText = System.Drawing.Color.Black;
            this.tabsControl2.ColorTabTextSelected = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.tabsControl2.Controls.Add(this.tabAFSettings);
            this.tabsControl2.Controls.Add(this.tabAFSearchRange);
            this.tabsControl2.Controls.Add(this.tabAFOffset);
            this.tabsControl2.FontTabTextSelected = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.tabsControl2.Location = new System.Drawing.Point(0, 3);
            this.tabsControl2.Name = "tabsControl2";
            this.tabsControl2.SelectedIndex = 0;
            this.tabsControl2.ShowSuperFlatButton = true;
            this.tabsControl2.Size = new System.Drawing.Size(272, 171);
            this.tabsControl2.TabBoarderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.tabsControl2.TabButtonVisible = true;
            this.tabsControl2.TabIndex = 23;
            this.tabsControl2.UseIndividualBkColor = true;
            this.tabsControl2.UseIndividualTabTextColor = true;
            // 
            // tabsControl
            // 
            this.tabsControl.ColorTabsLine = System.Drawing.Color.Gray;
            this.tabsControl.ColorTabText = System.Drawing.Color.Black;
            this.tabsControl.ColorTabTextSelected = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.tabsControl.Controls.Add(this.tabPage1);
            this.tabsControl.Controls.Add(this.tabPage2);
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
            this.roundPanel3.TabIndex = 0;
            // 
            // roundPanel10
            // 
            this.roundPanel10.BackColor = System.Drawing.Color.Gray;
            this.roundPanel10.BorderColor = System.Drawing.Color.Black;
            this.roundPanel10.Controls.Add(this.numFieldDistanceY);
            this.roundPanel10.Controls.Add(this.numFieldDistanceX);
            this.roundPanel10.Controls.Add(this.numCountFieldsY);
            this.roundPanel10.Controls.Add(this.numCountFieldsX);
            this.roundPanel10.Controls.Add(this.numFieldDiameter);
            this.roundPanel10.Controls.Add(this.label39);
            this.roundPanel10.Controls.Add(this.label40);
            this.roundPanel10.Controls.Add(this.label41);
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
            this.roundPanel10.TabIndex = 0;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.BackColor = System.Drawing.Color.Transparent;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label39.Location = new System.Drawing.Point(123, 84);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(22, 13);
            this.label39.TabIndex = 65;
            this.label39.Text = "dX";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.BackColor = System.Drawing.Color.Transparent;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label40.Location = new System.Drawing.Point(184, 84);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(22, 13);
            this.label40.TabIndex = 66;
            this.label40.Text = "dY";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.BackColor = System.Drawing.Color.Transparent;
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label41.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label41.Location = new System.Drawing.Point(33, 105);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(82, 13);
            this.label41.TabIndex = 64;
            this.label41.Text = "Field Gap (pixel)";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label25.Location = new System.Drawing.Point(129, 16);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(15, 13);
            this.label25.TabIndex = 53;
            this.label25.Text = "X";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label33.Location = new System.Drawing.Point(187, 16);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(15, 13);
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
            this.label32.Location = new System.Drawing.Point(11, 173);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(104, 13);
            this.label32.TabIndex = 52;
            this.label32.Text = "Field Diameter (pixel)";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label31.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label31.Location = new System.Drawing.Point(38, 35);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(77, 13);
            this.label31.TabIndex = 51;
            this.label31.Text = "Count of Fields";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.tabPage2.Controls.Add(this.scanningTemplatePanel2);
            this.tabPage2.Controls.Add(this.roundPanel13);
            this.tabPage2.Controls.Add(this.experimentPanel2);
            this.tabPage2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1202, 800);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            // 
            // scanningTemplatePanel2
            // 
            this.scanningTemplatePanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.scanningTemplatePanel2.BorderColor = System.Drawing.Color.Black;
            this.scanningTemplatePanel2.Controls.Add(this.label60);
            this.scanningTemplatePanel2.CornerRadius = 11;
            this.scanningTemplatePanel2.CornerRadiusLowerLeft = 11;
            this.scanningTemplatePanel2.CornerRadiusLowerRight = 11;
            this.scanningTemplatePanel2.CornerRadiusUpperLeft = 11;
            this.scanningTemplatePanel2.CornerRadiusUpperRight = 11;
            this.scanningTemplatePanel2.DrawIndividualCorners = false;
            this.scanningTemplatePanel2.EnableShadow = true;
            this.scanningTemplatePanel2.Location = new System.Drawing.Point(7, 5);
            this.scanningTemplatePanel2.Name = "scanningTemplatePanel2";
            this.scanningTemplatePanel2.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.scanningTemplatePanel2.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.scanningTemplatePanel2.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.scanningTemplatePanel2.ShadowColor = System.Drawing.Color.Black;
            this.scanningTemplatePanel2.ShadowThickness = 2;
            this.scanningTemplatePanel2.Size = new System.Drawing.Size(871, 560);
            this.scanningTemplatePanel2.TabIndex = 4;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.BackColor = System.Drawing.Color.Transparent;
            this.label60.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.label60.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label60.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label60.Location = new System.Drawing.Point(22, 12);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(131, 16);
            this.label60.TabIndex = 22;
            this.label60.Text = "Scanning Template";
            // 
            // roundPanel13
            // 
            this.roundPanel13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel13.BorderColor = System.Drawing.Color.Black;
            this.roundPanel13.Controls.Add(this.roundPanel1);
            this.roundPanel13.Controls.Add(this.roundPanel14);
            this.roundPanel13.Controls.Add(this.roundPanel15);
            this.roundPanel13.Controls.Add(this.roundPanel16);
            this.roundPanel13.Controls.Add(this.roundPanel17);
            this.roundPanel13.CornerRadius = 11;
            this.roundPanel13.CornerRadiusLowerLeft = 11;
            this.roundPanel13.CornerRadiusLowerRight = 11;
            this.roundPanel13.CornerRadiusUpperLeft = 11;
            this.roundPanel13.CornerRadiusUpperRight = 11;
            this.roundPanel13.DrawIndividualCorners = false;
            this.roundPanel13.EnableShadow = true;
            this.roundPanel13.Location = new System.Drawing.Point(7, 571);
            this.roundPanel13.Name = "roundPanel13";
            this.roundPanel13.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.roundPanel13.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel13.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.roundPanel13.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel13.ShadowThickness = 2;
            this.roundPanel13.Size = new System.Drawing.Size(871, 226);
            this.roundPanel13.TabIndex = 3;
            // 
            // roundPanel14
            // 
            this.roundPanel14.BackColor = System.Drawing.Color.Gray;
            this.roundPanel14.BorderColor = System.Drawing.Color.Black;
            this.roundPanel14.Controls.Add(this.chkPumpEnabled);
            this.roundPanel14.Controls.Add(this.chkDzOffset);
            this.roundPanel14.Controls.Add(this.chkCAMEnabled);
            this.roundPanel14.Controls.Add(this.chkEnableTracking);
            this.roundPanel14.Controls.Add(this.chkAutoStartAfterAF);
            this.roundPanel14.Controls.Add(this.chkShowFocusMap);
            this.roundPanel14.Controls.Add(this.chkEnableDriftCompensation);
            this.roundPanel14.CornerRadius = 5;
            this.roundPanel14.CornerRadiusLowerLeft = 11;
            this.roundPanel14.CornerRadiusLowerRight = 11;
            this.roundPanel14.CornerRadiusUpperLeft = 11;
            this.roundPanel14.CornerRadiusUpperRight = 11;
            this.roundPanel14.DrawIndividualCorners = false;
            this.roundPanel14.EnableShadow = true;
            this.roundPanel14.Location = new System.Drawing.Point(611, 5);
            this.roundPanel14.Name = "roundPanel14";
            this.roundPanel14.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel14.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel14.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel14.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel14.ShadowThickness = 3;
            this.roundPanel14.Size = new System.Drawing.Size(254, 76);
            this.roundPanel14.TabIndex = 62;
            // 
            // roundPanel17
            // 
            this.roundPanel17.BackColor = System.Drawing.Color.Gray;
            this.roundPanel17.BorderColor = System.Drawing.Color.Black;
            this.roundPanel17.Controls.Add(this.tabsControl1);
            this.roundPanel17.CornerRadius = 5;
            this.roundPanel17.CornerRadiusLowerLeft = 11;
            this.roundPanel17.CornerRadiusLowerRight = 11;
            this.roundPanel17.CornerRadiusUpperLeft = 11;
            this.roundPanel17.CornerRadiusUpperRight = 11;
            this.roundPanel17.DrawIndividualCorners = false;
            this.roundPanel17.EnableShadow = true;
            this.roundPanel17.Location = new System.Drawing.Point(5, 5);
            this.roundPanel17.Name = "roundPanel17";
            this.roundPanel17.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel17.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel17.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel17.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel17.ShadowThickness = 3;
            this.roundPanel17.Size = new System.Drawing.Size(290, 217);
            this.roundPanel17.TabIndex = 58;
            // 
            // tabsControl1
            // 
            this.tabsControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.tabsControl1.ColorTabsLine = System.Drawing.Color.Gray;
            this.tabsControl1.ColorTabText = System.Drawing.Color.Black;
            this.tabsControl1.ColorTabTextSelected = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.tabsControl1.Controls.Add(this.tabPattern);
            this.tabsControl1.Controls.Add(this.tabAF);
            this.tabsControl1.Controls.Add(this.tabDrift);
            this.tabsControl1.Controls.Add(this.tabTrack);
            this.tabsControl1.Controls.Add(this.tabPump);
            this.tabsControl1.FontTabTextSelected = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.tabsControl1.ItemSize = new System.Drawing.Size(65, 21);
            this.tabsControl1.Location = new System.Drawing.Point(4, 3);
            this.tabsControl1.Multiline = true;
            this.tabsControl1.Name = "tabsControl1";
            this.tabsControl1.SelectedIndex = 0;
            this.tabsControl1.ShowSuperFlatButton = true;
            this.tabsControl1.Size = new System.Drawing.Size(283, 204);
            this.tabsControl1.TabBoarderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.tabsControl1.TabButtonVisible = true;
            this.tabsControl1.TabIndex = 0;
            this.tabsControl1.UseIndividualBkColor = true;
            this.tabsControl1.UseIndividualTabTextColor = true;
            // 
            // timer
            // 
            this.timer.Interval = 500;
            this.timer.Tick += new System.EventHandler(this.OnTimer);
            // 
            // MatrixApplication0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.Controls.Add(this.tabsControl);
            this.Name = "MatrixApplication0";
            this.Size = new System.Drawing.Size(1244, 850);
            this.Load += new System.EventHandler(this.OnControlLoad);
            this.roundPanel11.ResumeLayout(false);
            this.roundPanel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFieldDistanceY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFieldDistanceX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountFieldsY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountFieldsX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFieldDiameter)).EndInit();
            this.roundPanel5.ResumeLayout(false);
            this.roundPanel5.PerformLayout();
            this.templateSelectPanel.ResumeLayout(false);
            this.templateSelectPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTotalRunTimeM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTotalRunTimeH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountLoops)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTotalRunTimeS)).EndInit();
            this.experimentPanel1.ResumeLayout(false);
            this.experimentPanel1.PerformLayout();
            this.countOfLoopsPanel.ResumeLayout(false);
            this.countOfLoopsPanel.PerformLayout();
            this.roundPanel4.ResumeLayout(false);
            this.roundPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceFieldX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceFieldY)).EndInit();
            this.scanningTemplate.ResumeLayout(false);
            this.scanningTemplatePanel1.ResumeLayout(false);
            this.scanningTemplatePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentZPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentXPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentYPos)).EndInit();
            this.roundPanel1.ResumeLayout(false);
            this.roundPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtX2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtY2)).EndInit();
            this.roundPanel15.ResumeLayout(false);
            this.roundPanel15.PerformLayout();
            this.roundPanel16.ResumeLayout(false);
            this.tabPattern.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numAFOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAFPointDesity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAFCountSlices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAFScanRange)).EndInit();
            this.tabAFSearchRange.ResumeLayout(false);
            this.tabAFSearchRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDriftCompensationRepeatInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDriftScanRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDriftCountSlices)).EndInit();
            this.tabDrift.ResumeLayout(false);
            this.tabDrift.PerformLayout();
            this.tabTrack.ResumeLayout(false);
            this.tabTrack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTrackRepeatInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTrackSmallObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTrackAdaptiveThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPumpTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPumpDelay)).EndInit();
            this.tabPump.ResumeLayout(false);
            this.tabPump.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPumpRepeatInterval)).EndInit();
            this.experimentPanel2.ResumeLayout(false);
            this.experimentPanel2.PerformLayout();
            this.roundPanel8.ResumeLayout(false);
            this.roundPanel8.PerformLayout();
            this.roundPanel12.ResumeLayout(false);
            this.tabAFSettings.ResumeLayout(false);
            this.tabAFSettings.PerformLayout();
            this.tabAFOffset.ResumeLayout(false);
            this.tabAFOffset.PerformLayout();
            this.tabAF.ResumeLayout(false);
            this.tabsControl2.ResumeLayout(false);
            this.tabsControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.roundPanel3.ResumeLayout(false);
            this.roundPanel10.ResumeLayout(false);
            this.roundPanel10.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.scanningTemplatePanel2.ResumeLayout(false);
            this.scanningTemplatePanel2.PerformLayout();
            this.roundPanel13.ResumeLayout(false);
            this.roundPanel14.ResumeLayout(false);
            this.roundPanel14.PerformLayout();
            this.roundPanel17.ResumeLayout(false);
            this.tabsControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
