namespace RenvaVel.MatrixApp1
{
    using System.Windows.Forms;

    public partial class MatrixApplication1 : UserControl
    {
        private void InitializeComponentPart2()
        {
            this.templateSelectPanel.Controls.Add(this.btnLabTEK8);
            this.templateSelectPanel.Controls.Add(this.label1);
            this.templateSelectPanel.CornerRadius = ((byte)(5));
            this.templateSelectPanel.CornerRadiusLowerLeft = ((byte)(11));
            this.templateSelectPanel.CornerRadiusLowerRight = ((byte)(11));
            this.templateSelectPanel.CornerRadiusUpperLeft = ((byte)(11));
            this.templateSelectPanel.CornerRadiusUpperRight = ((byte)(11));
            this.templateSelectPanel.DrawIndividualCorners = false;
            this.templateSelectPanel.EnableShadow = true;
            this.templateSelectPanel.Location = new System.Drawing.Point(11, 9);
            this.templateSelectPanel.Name = "templateSelectPanel";
            this.templateSelectPanel.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.templateSelectPanel.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.templateSelectPanel.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.templateSelectPanel.ShadowColor = System.Drawing.Color.Black;
            this.templateSelectPanel.ShadowThickness = ((byte)(3));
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
            // btnWellPlate96
            // 
            this.btnWellPlate96.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnWellPlate96.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnWellPlate96.BackColor = System.Drawing.Color.Transparent;
            this.btnWellPlate96.BorderColorDown = System.Drawing.Color.White;
            this.btnWellPlate96.BorderColorUp = System.Drawing.Color.White;
            this.btnWellPlate96.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnWellPlate96.ButtonColorDown = System.Drawing.Color.Black;
            this.btnWellPlate96.ButtonColorUp = System.Drawing.Color.Black;
            this.btnWellPlate96.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnWellPlate96.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnWellPlate96.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnWellPlate96.ButtonImageOff = global::RenvaVel.Properties.Resources.Wellplate96;
            this.btnWellPlate96.ButtonImageOn = global::RenvaVel.Properties.Resources.Wellplate96;
            this.btnWellPlate96.ButtonOn = false;
            this.btnWellPlate96.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND;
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
            this.btnWellPlate96.ShadowThickness = ((byte)(3));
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
            this.btnWellPlate384.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnWellPlate384.ButtonColorDown = System.Drawing.Color.Black;
            this.btnWellPlate384.ButtonColorUp = System.Drawing.Color.Black;
            this.btnWellPlate384.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnWellPlate384.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnWellPlate384.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnWellPlate384.ButtonImageOff = global::RenvaVel.Properties.Resources.Wellplate384;
            this.btnWellPlate384.ButtonImageOn = global::RenvaVel.Properties.Resources.Wellplate384;
            this.btnWellPlate384.ButtonOn = false;
            this.btnWellPlate384.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND;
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
            this.btnWellPlate384.ShadowThickness = ((byte)(3));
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
            this.btnWellPlate24.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnWellPlate24.ButtonColorDown = System.Drawing.Color.Black;
            this.btnWellPlate24.ButtonColorUp = System.Drawing.Color.Black;
            this.btnWellPlate24.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnWellPlate24.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnWellPlate24.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnWellPlate24.ButtonImageOff = global::RenvaVel.Properties.Resources.Wellplate24;
            this.btnWellPlate24.ButtonImageOn = global::RenvaVel.Properties.Resources.Wellplate24;
            this.btnWellPlate24.ButtonOn = false;
            this.btnWellPlate24.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND_RIGHT;
            this.btnWellPlate24.ButtonToggleMode = true;
            this.btnWellPlate24.CornerRadius = ((byte)(11));
            this.btnWellPlate24.CornerRadiusLowerRight = ((byte)(3));
            this.btnWellPlate24.CornerRadiusUpperRight = ((byte)(3));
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
            this.btnWellPlate24.ShadowThickness = ((byte)(3));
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
            // btnLabTEK2
            // 
            this.btnLabTEK2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLabTEK2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLabTEK2.BackColor = System.Drawing.Color.Transparent;
            this.btnLabTEK2.BorderColorDown = System.Drawing.Color.White;
            this.btnLabTEK2.BorderColorUp = System.Drawing.Color.White;
            this.btnLabTEK2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnLabTEK2.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLabTEK2.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLabTEK2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLabTEK2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnLabTEK2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnLabTEK2.ButtonImageOff = global::RenvaVel.Properties.Resources.LabTEK2;
            this.btnLabTEK2.ButtonImageOn = global::RenvaVel.Properties.Resources.LabTEK2;
            this.btnLabTEK2.ButtonOn = false;
            this.btnLabTEK2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND;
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
            this.btnLabTEK2.ShadowThickness = ((byte)(3));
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
            this.btnLabTEK4.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnLabTEK4.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLabTEK4.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLabTEK4.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLabTEK4.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnLabTEK4.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnLabTEK4.ButtonImageOff = global::RenvaVel.Properties.Resources.LabTEK4;
            this.btnLabTEK4.ButtonImageOn = global::RenvaVel.Properties.Resources.LabTEK4;
            this.btnLabTEK4.ButtonOn = false;
            this.btnLabTEK4.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND;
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
            this.btnLabTEK4.ShadowThickness = ((byte)(3));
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
            this.btnLabTEK1.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnLabTEK1.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLabTEK1.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLabTEK1.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLabTEK1.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnLabTEK1.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnLabTEK1.ButtonImageOff = global::RenvaVel.Properties.Resources.LabTEK1;
            this.btnLabTEK1.ButtonImageOn = global::RenvaVel.Properties.Resources.LabTEK1;
            this.btnLabTEK1.ButtonOn = false;
            this.btnLabTEK1.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND_RIGHT;
            this.btnLabTEK1.ButtonToggleMode = true;
            this.btnLabTEK1.CornerRadius = ((byte)(11));
            this.btnLabTEK1.CornerRadiusLowerRight = ((byte)(3));
            this.btnLabTEK1.CornerRadiusUpperRight = ((byte)(3));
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
            this.btnLabTEK1.ShadowThickness = ((byte)(3));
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
            this.btnLabTEK8.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnLabTEK8.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLabTEK8.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLabTEK8.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLabTEK8.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnLabTEK8.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnLabTEK8.ButtonImageOff = global::RenvaVel.Properties.Resources.LabTEK8;
            this.btnLabTEK8.ButtonImageOn = global::RenvaVel.Properties.Resources.LabTEK8;
            this.btnLabTEK8.ButtonOn = false;
            this.btnLabTEK8.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND_LEFT;
            this.btnLabTEK8.ButtonToggleMode = true;
            this.btnLabTEK8.CornerRadius = ((byte)(11));
            this.btnLabTEK8.CornerRadiusLowerLeft = ((byte)(3));
            this.btnLabTEK8.CornerRadiusUpperLeft = ((byte)(3));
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
            this.btnLabTEK8.ShadowThickness = ((byte)(3));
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
            // btnLive
            // 
            this.btnLive.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLive.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLive.BackColor = System.Drawing.Color.Transparent;
            this.btnLive.BorderColorDown = System.Drawing.Color.White;
            this.btnLive.BorderColorUp = System.Drawing.Color.White;
            this.btnLive.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnLive.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLive.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLive.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLive.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnLive.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnLive.ButtonImageOff = global::RenvaVel.Properties.Resources.StepCenterX;
            this.btnLive.ButtonImageOn = global::RenvaVel.Properties.Resources.StepCenterX5;
            this.btnLive.ButtonOn = false;
            this.btnLive.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RECTANGLE_NO_ROUND;
            this.btnLive.ButtonToggleMode = true;
            this.btnLive.CornerRadius = ((byte)(3));
            this.btnLive.CornerRadiusLowerLeft = ((byte)(11));
            this.btnLive.CornerRadiusLowerRight = ((byte)(11));
            this.btnLive.CornerRadiusUpperLeft = ((byte)(11));
            this.btnLive.CornerRadiusUpperRight = ((byte)(11));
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
            this.btnLive.ShadowThickness = ((byte)(3));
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
            this.experimentPanel1.CornerRadius = ((byte)(11));
            this.experimentPanel1.CornerRadiusLowerLeft = ((byte)(11));
            this.experimentPanel1.CornerRadiusLowerRight = ((byte)(11));
            this.experimentPanel1.CornerRadiusUpperLeft = ((byte)(11));
            this.experimentPanel1.CornerRadiusUpperRight = ((byte)(11));
            this.experimentPanel1.DrawIndividualCorners = false;
            this.experimentPanel1.EnableShadow = true;
            this.experimentPanel1.Location = new System.Drawing.Point(886, 5);
            this.experimentPanel1.Name = "experimentPanel1";
            this.experimentPanel1.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.experimentPanel1.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.experimentPanel1.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.experimentPanel1.ShadowColor = System.Drawing.Color.Black;
            this.experimentPanel1.ShadowThickness = ((byte)(2));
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
            this.countOfLoopsPanel.CornerRadius = ((byte)(5));
            this.countOfLoopsPanel.CornerRadiusLowerLeft = ((byte)(11));
            this.countOfLoopsPanel.CornerRadiusLowerRight = ((byte)(11));
            this.countOfLoopsPanel.CornerRadiusUpperLeft = ((byte)(11));
            this.countOfLoopsPanel.CornerRadiusUpperRight = ((byte)(11));
            this.countOfLoopsPanel.DrawIndividualCorners = false;
            this.countOfLoopsPanel.EnableShadow = true;
            this.countOfLoopsPanel.Location = new System.Drawing.Point(4, 219);
            this.countOfLoopsPanel.Name = "countOfLoopsPanel";
            this.countOfLoopsPanel.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.countOfLoopsPanel.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.countOfLoopsPanel.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.countOfLoopsPanel.ShadowColor = System.Drawing.Color.Black;
            this.countOfLoopsPanel.ShadowThickness = ((byte)(3));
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
            this.label37.Size = new System.Drawing.Size(13, 13);
            this.label37.TabIndex = 46;
            this.label37.Text = "h";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.BackColor = System.Drawing.Color.Transparent;
            this.label63.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label63.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label63.Location = new System.Drawing.Point(133, 41);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(13, 13);
            this.label63.TabIndex = 53;
            this.label63.Text = "h";
            // 
            // numTimeRepeatM
            // 
            this.numTimeRepeatM.AllowDrop = true;
            this.numTimeRepeatM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numTimeRepeatM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTimeRepeatM.ForeColor = System.Drawing.Color.White;
            this.numTimeRepeatM.Location = new System.Drawing.Point(153, 64);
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
            // numTimeRepeatH
            // 
            this.numTimeRepeatH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numTimeRepeatH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTimeRepeatH.ForeColor = System.Drawing.Color.White;
            this.numTimeRepeatH.Location = new System.Drawing.Point(81, 64);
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
            // numTotalRunTimeM
            // 
            this.numTotalRunTimeM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numTotalRunTimeM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTotalRunTimeM.ForeColor = System.Drawing.Color.White;
            this.numTotalRunTimeM.Location = new System.Drawing.Point(153, 38);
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
            // numTotalRunTimeH
            // 
            this.numTotalRunTimeH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numTotalRunTimeH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTotalRunTimeH.ForeColor = System.Drawing.Color.White;
            this.numTotalRunTimeH.Location = new System.Drawing.Point(81, 38);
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
            // numTimeRepeatS
            // 
            this.numTimeRepeatS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numTimeRepeatS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTimeRepeatS.ForeColor = System.Drawing.Color.White;
            this.numTimeRepeatS.Location = new System.Drawing.Point(227, 64);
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
            // numCountLoops
            // 
            this.numCountLoops.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numCountLoops.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCountLoops.ForeColor = System.Drawing.Color.White;
            this.numCountLoops.Location = new System.Drawing.Point(227, 11);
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
            this.toolTip.SetToolTip(this.numCountLoops, "The count of cycles the scan will repeat. A loop value of 10 means the scan will r" +
                    "epeated 10 times with the adjusted repeat time");
            this.numCountLoops.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCountLoops.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            this.numCountLoops.Click += new System.EventHandler(this.OnLoopCountClick);
            this.numCountLoops.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnLoopCountKeyPress);
            // 
            // numTotalRunTimeS
            // 
            this.numTotalRunTimeS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numTotalRunTimeS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTotalRunTimeS.ForeColor = System.Drawing.Color.White;
            this.numTotalRunTimeS.Location = new System.Drawing.Point(227, 38);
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
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label16.Location = new System.Drawing.Point(3, 6);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(71, 13);
            this.label16.TabIndex = 38;
            this.label16.Text = "Time Settings";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label17.Location = new System.Drawing.Point(153, 13);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(68, 13);
            this.label17.TabIndex = 39;
            this.label17.Text = "Loop Count :";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.BackColor = System.Drawing.Color.Transparent;
            this.label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label64.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label64.Location = new System.Drawing.Point(4, 41);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(77, 13);
            this.label64.TabIndex = 49;
            this.label64.Text = "Total run time :";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label18.Location = new System.Drawing.Point(20, 66);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(61, 13);
            this.label18.TabIndex = 42;
            this.label18.Text = "Repeat all :";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.BackColor = System.Drawing.Color.Transparent;
            this.label65.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label65.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label65.Location = new System.Drawing.Point(280, 40);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(12, 13);
            this.label65.TabIndex = 50;
            this.label65.Text = "s";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label20.Location = new System.Drawing.Point(280, 66);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(12, 13);
            this.label20.TabIndex = 43;
            this.label20.Text = "s";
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
            this.roundPanel4.Controls.Add(this.label11);
            this.roundPanel4.Controls.Add(this.label10);
            this.roundPanel4.Controls.Add(this.btnLearnDistanceWellsXY);
            this.roundPanel4.Controls.Add(this.btnMoveToWellXY);
            this.roundPanel4.Controls.Add(this.label15);
            this.roundPanel4.Controls.Add(this.label13);
            this.roundPanel4.Controls.Add(this.label12);
            this.roundPanel4.Controls.Add(this.btnMoveToFieldXY);
            this.roundPanel4.Controls.Add(this.btnLearnDistanceFieldsXY);
            this.roundPanel4.CornerRadius = ((byte)(5));
            this.roundPanel4.CornerRadiusLowerLeft = ((byte)(11));
            this.roundPanel4.CornerRadiusLowerRight = ((byte)(11));
            this.roundPanel4.CornerRadiusUpperLeft = ((byte)(11));
            this.roundPanel4.CornerRadiusUpperRight = ((byte)(11));
            this.roundPanel4.DrawIndividualCorners = false;
            this.roundPanel4.EnableShadow = true;
            this.roundPanel4.Location = new System.Drawing.Point(4, 38);
            this.roundPanel4.Name = "roundPanel4";
            this.roundPanel4.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel4.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel4.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel4.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel4.ShadowThickness = ((byte)(3));
            this.roundPanel4.Size = new System.Drawing.Size(300, 176);
            this.roundPanel4.TabIndex = 55;
            // 
            // numStartPtX
            // 
            this.numStartPtX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numStartPtX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numStartPtX.DecimalPlaces = 1;
            this.numStartPtX.ForeColor = System.Drawing.Color.White;
            this.numStartPtX.Location = new System.Drawing.Point(141, 30);
            this.numStartPtX.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numStartPtX.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numStartPtX.Name = "numStartPtX";
            this.numStartPtX.Size = new System.Drawing.Size(75, 20);
            this.numStartPtX.TabIndex = 25;
            this.numStartPtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numStartPtX, "The current X stage co-ordinates of the start position.");
            this.numStartPtX.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numStartPtY
            // 
            this.numStartPtY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numStartPtY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numStartPtY.DecimalPlaces = 1;
            this.numStartPtY.ForeColor = System.Drawing.Color.White;
            this.numStartPtY.Location = new System.Drawing.Point(218, 30);
            this.numStartPtY.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numStartPtY.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numStartPtY.Name = "numStartPtY";
            this.numStartPtY.Size = new System.Drawing.Size(75, 20);
            this.numStartPtY.TabIndex = 26;
            this.numStartPtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numStartPtY, "The current Y stage co-ordinates of the start position.");
            this.numStartPtY.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numDistanceWellX
            // 
            this.numDistanceWellX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numDistanceWellX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numDistanceWellX.DecimalPlaces = 1;
            this.numDistanceWellX.ForeColor = System.Drawing.Color.White;
            this.numDistanceWellX.Location = new System.Drawing.Point(141, 86);
            this.numDistanceWellX.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numDistanceWellX.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numDistanceWellX.Name = "numDistanceWellX";
            this.numDistanceWellX.Size = new System.Drawing.Size(75, 20);
            this.numDistanceWellX.TabIndex = 30;
            this.numDistanceWellX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numDistanceWellX, "X distance between the corresponding scan fields in neightborhood wells");
            this.numDistanceWellX.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numDistanceWellY
            // 
            this.numDistanceWellY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numDistanceWellY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numDistanceWellY.DecimalPlaces = 1;
            this.numDistanceWellY.ForeColor = System.Drawing.Color.White;
            this.numDistanceWellY.Location = new System.Drawing.Point(218, 86);
            this.numDistanceWellY.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numDistanceWellY.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numDistanceWellY.Name = "numDistanceWellY";
            this.numDistanceWellY.Size = new System.Drawing.Size(75, 20);
            this.numDistanceWellY.TabIndex = 31;
            this.numDistanceWellY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numDistanceWellY, "Y distance between the corresponding scan fields in neightborhood wells");
            this.numDistanceWellY.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numDistanceFieldX
            // 
            this.numDistanceFieldX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numDistanceFieldX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numDistanceFieldX.DecimalPlaces = 1;
            this.numDistanceFieldX.ForeColor = System.Drawing.Color.White;
            this.numDistanceFieldX.Location = new System.Drawing.Point(141, 140);
            this.numDistanceFieldX.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numDistanceFieldX.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numDistanceFieldX.Name = "numDistanceFieldX";
            this.numDistanceFieldX.Size = new System.Drawing.Size(75, 20);
            this.numDistanceFieldX.TabIndex = 35;
            this.numDistanceFieldX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numDistanceFieldX, "X distance between the neightborhood scan fields in the same well");
            this.numDistanceFieldX.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numDistanceFieldY
            // 
            this.numDistanceFieldY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numDistanceFieldY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numDistanceFieldY.DecimalPlaces = 1;
            this.numDistanceFieldY.ForeColor = System.Drawing.Color.White;
            this.numDistanceFieldY.Location = new System.Drawing.Point(218, 140);
            this.numDistanceFieldY.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numDistanceFieldY.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numDistanceFieldY.Name = "numDistanceFieldY";
            this.numDistanceFieldY.Size = new System.Drawing.Size(75, 20);
            this.numDistanceFieldY.TabIndex = 36;
            this.numDistanceFieldY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numDistanceFieldY, "Y distance between the neightborhood scan fields in the same well");
            this.numDistanceFieldY.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // btnLearnStartPtXY
            // 
            this.btnLearnStartPtXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLearnStartPtXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLearnStartPtXY.BackColor = System.Drawing.Color.Transparent;
            this.btnLearnStartPtXY.BorderColorDown = System.Drawing.Color.White;
            this.btnLearnStartPtXY.BorderColorUp = System.Drawing.Color.White;
            this.btnLearnStartPtXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnLearnStartPtXY.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLearnStartPtXY.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLearnStartPtXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLearnStartPtXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnLearnStartPtXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnLearnStartPtXY.ButtonImageOff = null;
            this.btnLearnStartPtXY.ButtonImageOn = null;
            this.btnLearnStartPtXY.ButtonOn = false;
            this.btnLearnStartPtXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND_LEFT;
            this.btnLearnStartPtXY.ButtonToggleMode = false;
            this.btnLearnStartPtXY.CornerRadius = ((byte)(11));
            this.btnLearnStartPtXY.CornerRadiusLowerLeft = ((byte)(3));
            this.btnLearnStartPtXY.CornerRadiusUpperLeft = ((byte)(3));
            this.btnLearnStartPtXY.DrawIndividualCorners = true;
            this.btnLearnStartPtXY.EnableImage = false;
            this.btnLearnStartPtXY.EnableShadow = true;
            this.btnLearnStartPtXY.EnableText = true;
            this.btnLearnStartPtXY.ImageCentered = true;
            this.btnLearnStartPtXY.ImageOffsetX = -1;
            this.btnLearnStartPtXY.Location = new System.Drawing.Point(8, 26);
            this.btnLearnStartPtXY.Name = "btnLearnStartPtXY";
            this.btnLearnStartPtXY.SetParent = this.roundPanel4;
            this.btnLearnStartPtXY.ShadowColor = System.Drawing.Color.Black;
            this.btnLearnStartPtXY.ShadowThickness = ((byte)(3));
            this.btnLearnStartPtXY.Size = new System.Drawing.Size(63, 28);
            this.btnLearnStartPtXY.TabIndex = 17;
            this.btnLearnStartPtXY.TextColorDown = System.Drawing.Color.White;
            this.btnLearnStartPtXY.TextColorUp = System.Drawing.Color.White;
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
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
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
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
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
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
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
            this.btnMoveToStartPtXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnMoveToStartPtXY.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMoveToStartPtXY.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMoveToStartPtXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToStartPtXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnMoveToStartPtXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnMoveToStartPtXY.ButtonImageOff = null;
            this.btnMoveToStartPtXY.ButtonImageOn = null;
            this.btnMoveToStartPtXY.ButtonOn = false;
            this.btnMoveToStartPtXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND_RIGHT;
            this.btnMoveToStartPtXY.ButtonToggleMode = false;
            this.btnMoveToStartPtXY.CornerRadius = ((byte)(11));
            this.btnMoveToStartPtXY.CornerRadiusLowerRight = ((byte)(3));
            this.btnMoveToStartPtXY.CornerRadiusUpperRight = ((byte)(3));
            this.btnMoveToStartPtXY.DrawIndividualCorners = true;
            this.btnMoveToStartPtXY.EnableImage = false;
            this.btnMoveToStartPtXY.EnableShadow = true;
            this.btnMoveToStartPtXY.EnableText = true;
            this.btnMoveToStartPtXY.ImageCentered = true;
            this.btnMoveToStartPtXY.ImageOffsetX = 0;
            this.btnMoveToStartPtXY.Location = new System.Drawing.Point(69, 26);
            this.btnMoveToStartPtXY.Name = "btnMoveToStartPtXY";
            this.btnMoveToStartPtXY.SetParent = this.roundPanel4;
        }
    }
}
