/*
 * Builds a Windows Forms panel that edits the axis scaling of a chart: a min/max pair, an
 * auto-scaling check box and a scaling-type combo box per axis, each axis grouped in its own
 * framed box. The constructor creates and wires the controls, then CreateLayout positions them.
 * CreateLayout runs again whenever the panel becomes visible. User edits flow through private
 * handlers that keep min at or below max, enable or disable the min/max fields and store state.
 * The handlers then raise one of three public events, and the properties read and write the same
 * controls. Auto-scaling state lives in each check box's Tag, and scaling type lives in two enum
 * fields kept in step with the combo boxes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VelmeTro.GUI;
using ResLibrary;

using CommonDataStructures;


namespace ChartControl
{
    /// <summary>
	/// ScalingPanel. Used to make changes to the scaling parameters.
	/// </summary>
    public class ChartScalingPanel : Panel
	{
        #region Declarations
		
		/// <summary>
		/// Combo boxes for the scaling type: index 0 means linear and index 1 means logarithmic,
		/// matching the order in which InstallControls adds the two item strings.
		/// </summary>
		private RALVONOComboBox	m_CBScalingType_X;
		private RALVONOComboBox	m_CBScalingType_Y;

		/// <summary>
		/// The min/max editors are public, so outside code can touch them directly as well as
		/// through the Xmin/Xmax/Ymin/Ymax properties.
		/// </summary>
		public RALVONONumericUpDown	m_NumUpDown_Xmin;
		public RALVONONumericUpDown	m_NumUpDown_Xmax;
        public RALVONONumericUpDown	m_NumUpDown_Ymax;
		public RALVONONumericUpDown	m_NumUpDown_Ymin;

		/// <summary>
		/// Each check box's Tag holds its EAutoScalingType value, which the XAutoScaling,
		/// YAutoScaling and eAutoScale getters read back by casting.
		/// </summary>
		private RALVONOCheckBox		m_CheckAutoScaling_X;
		private RALVONOCheckBox		m_CheckAutoScaling_Y;

		private RALVONOFrameLabel	m_FrameLabel_X;
		private RALVONOFrameLabel	m_FrameLabel_Y;

		private LMSLabel		m_LabelXmin;
		private LMSLabel		m_LabelXmax;
		private LMSLabel		m_LabelYmin;
		private LMSLabel		m_LabelYmax;
		private LMSLabel		m_LabelScalingType_X;
		private LMSLabel		m_LabelScalingType_Y;
        private LMSLabel        m_LabelAutoScaling_X;
        private LMSLabel        m_LabelAutoScaling_Y;
		/// <summary>
		/// Read only in InstallControls, so changing it after construction does not show or hide
		/// the scaling-type combo boxes and labels; while false they stay hidden.
		/// </summary>
		private bool			bShowScalingType = false;


		/// <summary>
		/// Raised after either auto-scaling check box changes state, including changes made through
		/// the XAutoScaling/YAutoScaling setters.
		/// </summary>
		public event EventHandler EventAutoScalingState;
		/// <summary>
		/// Raised after any of the four min/max editors reports a value change; the handlers pass
		/// no detail, so subscribers must re-read Xmin, Xmax, Ymin and Ymax.
		/// </summary>
		public event EventHandler EventMinMaxSettingsChanged;
		/// <summary>
		/// Raised by both combo box handlers, so it fires for a change on either axis and also when
		/// XScalingType or YScalingType changes the selected index.
		/// </summary>
		public event EventHandler EventScalingTypeChanged;

		/// <summary>
		/// Mirrors the x combo box selection; the combo handler rewrites it from SelectedIndex, and
		/// the XScalingType setter writes it before moving the index.
		/// </summary>
		private CommonDataStructures.EScalingType m_eScalingType_X = CommonDataStructures.EScalingType.eSE_SCALING_LINEAR;
		private CommonDataStructures.EScalingType m_eScalingType_Y = CommonDataStructures.EScalingType.eSE_SCALING_LINEAR;
        #endregion


		/// <summary>
		/// Constructor of ChartScaling
		/// </summary>
		public ChartScalingPanel()
		{

            // Set Controls
			InstallControls();

			// Set Panel Size
			this.Size = new Size( 200, 200 );

			// Create Layout of Panel
			CreateLayout();
		}

		/// <summary>
		/// Creates and initialises all controls for this panel
		/// </summary>
		private void InstallControls()
		{
            // Layout is suspended while some forty property assignments and child additions
            // happen, then resumed once at the end of this method.
            this.SuspendLayout();

			// Combobox: Scaling type (x-axis)
			this.m_CBScalingType_X = new RALVONOComboBox();
			m_CBScalingType_X.Size = new Size( 0, 0 );
			m_CBScalingType_X.Items.Add( ResLibrary.ResObj.Instance.GetString("ID_ChartScalingDialog_Standard") );
			m_CBScalingType_X.Items.Add( ResLibrary.ResObj.Instance.GetString("ID_ChartScalingDialog_Logarithmic") );
			// This handler is attached before the initial selection is made. If that assignment
			// raises SelectedIndexChanged, the handler sets linear and raises
			// EventScalingTypeChanged, which has no subscribers yet during construction.
			m_CBScalingType_X.SelectedIndexChanged += new EventHandler( m_CBScalingType_X_SelectedIndexChanged );

			m_CBScalingType_X.ReadOnly			= true;
			m_CBScalingType_X.SelectedItem		= ResLibrary.ResObj.Instance.GetString("ID_ChartScalingDialog_Standard");
			m_CBScalingType_X.SelectedIndex		= 0;
			// Hidden by default through bShowScalingType; CreateLayout still positions the combo
			// box and counts its width.
			m_CBScalingType_X.Visible			= bShowScalingType;

			// Combobox: Scaling type (y-axis)
			this.m_CBScalingType_Y = new RALVONOComboBox();
			m_CBScalingType_X.Size = new Size( 0, 0 );
			m_CBScalingType_Y.Items.Add( ResLibrary.ResObj.Instance.GetString("ID_ChartScalingDialog_Standard") );
			m_CBScalingType_Y.Items.Add( ResLibrary.ResObj.Instance.GetString("ID_ChartScalingDialog_Logarithmic") );
			m_CBScalingType_Y.SelectedIndexChanged += new EventHandler( m_CBScalingType_Y_SelectedIndexChanged );

			m_CBScalingType_Y.ReadOnly			= true;
			m_CBScalingType_Y.SelectedItem		= ResLibrary.ResObj.Instance.GetString("ID_ChartScalingDialog_Standard");
			m_CBScalingType_Y.SelectedIndex		= 0;
			m_CBScalingType_Y.Visible			= bShowScalingType;

			// Numericupdown: Xmin
			this.m_NumUpDown_Xmin			= new RALVONONumericUpDown();
			m_NumUpDown_Xmin.Size			= new Size(90, 20);
			m_NumUpDown_Xmin.Value			= 0;
			m_NumUpDown_Xmin.Minimum		= -10000000;
			m_NumUpDown_Xmin.Maximum		= 10000000;
			m_NumUpDown_Xmin.DecimalPlaces	= 3;
			m_NumUpDown_Xmin.ValueChanged	+= new EventHandler(OnXMinChanged);

			// Numericupdown: Xmax
			this.m_NumUpDown_Xmax			= new RALVONONumericUpDown();
			m_NumUpDown_Xmax.Size			= new Size(90, 20);
			// Starting range is 0 to 88 on x and 0 to 10 on y; all four editors allow -10000000 to
			// 10000000 with three decimals until SetMaximalXRange or SetMaximalYRange narrows
			// them.
			m_NumUpDown_Xmax.Value			= 88;
			m_NumUpDown_Xmax.Minimum		= -10000000; 
			m_NumUpDown_Xmax.Maximum		= 10000000;
			m_NumUpDown_Xmax.DecimalPlaces	= 3;
			m_NumUpDown_Xmax.ValueChanged	+= new EventHandler(OnXMaxChanged);

			// Numericupdown: Ymax
			this.m_NumUpDown_Ymax			= new RALVONONumericUpDown();
			m_NumUpDown_Ymax.Size			= new Size(90, 20);
			m_NumUpDown_Ymax.Value			= 10;
			m_NumUpDown_Ymax.Minimum		= -10000000;
			m_NumUpDown_Ymax.Maximum		= 10000000;
			m_NumUpDown_Ymax.DecimalPlaces	= 3;
			m_NumUpDown_Ymax.ValueChanged	+= new EventHandler(OnYMaxChanged);

			// Numericupdown: Yin
			this.m_NumUpDown_Ymin			= new RALVONONumericUpDown();
			m_NumUpDown_Ymin.Size			= new Size(90, 20);
			m_NumUpDown_Ymin.Value			= 0;
			m_NumUpDown_Ymin.Minimum		= -10000000;
			m_NumUpDown_Ymin.Maximum		= 10000000;
			m_NumUpDown_Ymin.DecimalPlaces	= 3;
			m_NumUpDown_Ymin.ValueChanged	+= new EventHandler(OnYMinChanged);

			// Checkbox Autoscaling x
			this.m_CheckAutoScaling_X		= new RALVONOCheckBox();
			m_CheckAutoScaling_X.Width		= 50;
			m_CheckAutoScaling_X.Checked	= false;
			m_CheckAutoScaling_X.CheckStateChanged += new EventHandler( OnCheckAutoScalingChanged );
			// The handler shared by both check boxes tells them apart by this Name, so the strings
			// here must match the comparisons in OnCheckAutoScalingChanged.
			m_CheckAutoScaling_X.Name		= "XScaling";
			// Checked is false at this point, so the Tag starts as no auto-scaling to agree with
			// it.
			m_CheckAutoScaling_X.Tag		= EAutoScalingType.eNO_AUTOSCALING;

			// Checkbox Autoscaling y
			this.m_CheckAutoScaling_Y		= new RALVONOCheckBox();
			m_CheckAutoScaling_Y.Width		= 50;
			m_CheckAutoScaling_Y.Checked	= false;
			m_CheckAutoScaling_Y.CheckStateChanged += new EventHandler( OnCheckAutoScalingChanged );
			m_CheckAutoScaling_Y.Name		= "YScaling";
			m_CheckAutoScaling_Y.Tag		= EAutoScalingType.eNO_AUTOSCALING;

			// FrameLabel X
			this.m_FrameLabel_X			= new RALVONOFrameLabel();
			m_FrameLabel_X.Text			= ResLibrary.ResObj.Instance.GetString("ID_ChartScalingDialog_XAxis");

			// FrameLabel Y
			this.m_FrameLabel_Y			= new RALVONOFrameLabel();
			m_FrameLabel_Y.Text			= ResLibrary.ResObj.Instance.GetString("ID_ChartScalingDialog_YAxis");

			// Label: Xmin
			this.m_LabelXmin			= new LMSLabel();
			m_LabelXmin.Text			= ResLibrary.ResObj.Instance.GetString("ID_ChartScalingDialog_Min");
			m_LabelXmin.Size			= new Size( 50, 20 );
			m_LabelXmin.TextAlign		= System.Drawing.ContentAlignment.MiddleLeft;

			// Label: Xmax
			this.m_LabelXmax			= new LMSLabel();
			m_LabelXmax.Text			= ResLibrary.ResObj.Instance.GetString("ID_ChartScalingDialog_Max");
			m_LabelXmax.Size			= new Size(50,20);
			m_LabelXmax.TextAlign		= System.Drawing.ContentAlignment.MiddleLeft;

			// Label: Ymin
			this.m_LabelYmin			= new LMSLabel();
			m_LabelYmin.Text			= ResLibrary.ResObj.Instance.GetString("ID_ChartScalingDialog_Min");
			m_LabelYmin.Size			= new Size(50, 20);
			m_LabelYmin.TextAlign		= System.Drawing.ContentAlignment.MiddleLeft;

			// LabelYmax
			this.m_LabelYmax			= new LMSLabel();
			m_LabelYmax.Text			= ResLibrary.ResObj.Instance.GetString("ID_ChartScalingDialog_Max");
			m_LabelYmax.Size			= new Size(50,20);
			m_LabelYmax.TextAlign		= System.Drawing.ContentAlignment.MiddleLeft;

			// Label: Scaling: Type (x-axis)
			this.m_LabelScalingType_X	= new LMSLabel();
			// Zero size, together with Visible = bShowScalingType, keeps the hidden type label
			// from adding width to the label column in CreateLayout.
			m_LabelScalingType_X.Size	= new Size( 0, 0 );
			m_LabelScalingType_X.Text	= ResLibrary.ResObj.Instance.GetString("ID_ChartScalingDialog_Type");
			m_LabelScalingType_X.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			m_LabelScalingType_X.Visible	= bShowScalingType;

			// Label: Scaling: Type (y-axis)
			this.m_LabelScalingType_Y	= new LMSLabel();
			m_LabelScalingType_Y.Text	= ResLibrary.ResObj.Instance.GetString("ID_ChartScalingDialog_Type");
			m_LabelScalingType_Y.Size	= new Size(0,0);
			m_LabelScalingType_Y.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			m_LabelScalingType_Y.Visible	= bShowScalingType;

			// Label: Autoscaling (x-Achse)
			this.m_LabelAutoScaling_X	= new LMSLabel();
			m_LabelAutoScaling_X.Text	= ResLibrary.ResObj.Instance.GetString("ID_ChartScalingDialog_Auto");
			m_LabelAutoScaling_X.Size	 = new Size( 50, 20 );
			m_LabelAutoScaling_X.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// Label: Autoscaling (y-axis)
			this.m_LabelAutoScaling_Y	= new LMSLabel();
			m_LabelAutoScaling_Y.Text	= ResLibrary.ResObj.Instance.GetString("ID_ChartScalingDialog_Auto");
			m_LabelAutoScaling_Y.Size	= new Size(50,20);
			m_LabelAutoScaling_Y.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;


			// Add controls
			// FrameX
			this.m_FrameLabel_X.Controls.Add( m_CBScalingType_X);

			this.m_FrameLabel_X.Controls.Add( m_NumUpDown_Xmin);
			this.m_FrameLabel_X.Controls.Add( m_NumUpDown_Xmax);
			this.m_FrameLabel_X.Controls.Add( m_CheckAutoScaling_X );

			this.m_FrameLabel_X.Controls.Add( m_LabelXmin);
			this.m_FrameLabel_X.Controls.Add( m_LabelXmax);

			this.m_FrameLabel_X.Controls.Add( m_LabelScalingType_X );
			this.m_FrameLabel_X.Controls.Add( m_LabelAutoScaling_X );

			// FrameY
			this.m_FrameLabel_Y.Controls.Add( m_CBScalingType_Y );

			this.m_FrameLabel_Y.Controls.Add( m_NumUpDown_Ymin);
			this.m_FrameLabel_Y.Controls.Add( m_NumUpDown_Ymax );
			this.m_FrameLabel_Y.Controls.Add( m_CheckAutoScaling_Y );

			this.m_FrameLabel_Y.Controls.Add( m_LabelYmin);
			this.m_FrameLabel_Y.Controls.Add( m_LabelYmax);

			this.m_FrameLabel_Y.Controls.Add( m_LabelScalingType_Y );
			this.m_FrameLabel_Y.Controls.Add( m_LabelAutoScaling_Y );

			// Add panels
			this.Controls.Add( m_FrameLabel_X );
			this.Controls.Add( m_FrameLabel_Y );

			this.ResumeLayout();

		}// InstallControls()

		/// <summary>
		/// Event handler for VisibleChanged
		/// </summary>
		/// <param name="e"></param>
        protected override void OnVisibleChanged(EventArgs e)
		{
			// Layout is rebuilt on every show, from whatever sizes the child controls have at that
			// moment.
			base.OnVisibleChanged(e);
			// Create Layout of Panel if visible.
			if( this.Visible ) 
			{
				CreateLayout();
			}
		}

		/// <summary>
		/// Creates the layout of this panel.
		/// </summary>
		private void CreateLayout()
		{

			// Spacing constants in pixels; elementHeight serves as both the vertical gap between
			// rows and the horizontal gap between a label and its control, and labelWidth is used
			// as the left x offset of the label column.
			int marginWidth = 5;
			int elementHeight = 10;
			int labelWidth = 5;

			// FrameLabel x-Achse
			int maxLabelWidth = Math.Max( Math.Max( Math.Max( m_LabelScalingType_X.Width, m_LabelAutoScaling_X.Width ), m_LabelXmax.Width ),m_LabelXmin.Width );

			// Position and Size changed?
			m_LabelAutoScaling_X.Location		= new Point( labelWidth, 2 * elementHeight );

			m_LabelXmax.Location			= new Point( labelWidth, m_LabelAutoScaling_X.Bottom + elementHeight );
			m_LabelXmin.Location			= new Point( labelWidth, m_LabelXmax.Bottom + elementHeight );

			m_LabelScalingType_X.Location = new Point( labelWidth, m_LabelXmin.Bottom + elementHeight );

			m_CBScalingType_X.Location		= new Point( m_LabelScalingType_X.Right + elementHeight, m_LabelScalingType_X.Top );

			// Each editor sits elementHeight to the right of its own label, top-aligned with it.
			// With 50-pixel labels starting at x = 5, that puts the editor at x = 65.
			m_NumUpDown_Xmin.Location		= new Point( m_LabelXmin.Right + elementHeight, m_LabelXmin.Top );
			m_NumUpDown_Xmax.Location		= new Point( m_LabelXmax.Right + elementHeight, m_LabelXmax.Top );

			m_CheckAutoScaling_X.Location	= new Point( m_LabelAutoScaling_X.Right + elementHeight, m_LabelAutoScaling_X.Top );

			int maxComponentWidth = Math.Max( Math.Max( Math.Max( m_CBScalingType_X.Width, m_CheckAutoScaling_X.Width ), m_NumUpDown_Xmin.Width ),m_NumUpDown_Xmax.Width );
			// Frame width is the two margins plus the gap plus the widest label and widest
			// control. With the sizes from InstallControls that is 10 + 10 + 50 + 90 = 160, and
			// the height is the type label's bottom plus 10, or 120.
			m_FrameLabel_X.Size = new Size( 2 * marginWidth + elementHeight + maxLabelWidth + maxComponentWidth, m_LabelScalingType_X.Bottom + elementHeight );
			m_FrameLabel_X.Location = new Point( marginWidth, marginWidth );


			// FrameLabel y-Achse
			// Position and Size changed?
			m_LabelAutoScaling_Y.Location		= new Point( labelWidth, 2 * elementHeight );

			m_LabelYmax.Location			= new Point( labelWidth, m_LabelAutoScaling_Y.Bottom + elementHeight );
			m_LabelYmin.Location			= new Point( labelWidth, m_LabelYmax.Bottom + elementHeight );

			m_LabelScalingType_Y.Location = new Point( labelWidth, m_LabelYmin.Bottom + elementHeight );

			m_CBScalingType_Y.Location		= new Point( m_LabelScalingType_Y.Right + elementHeight, m_LabelScalingType_Y.Top );

			m_NumUpDown_Ymin.Location		= new Point( m_LabelYmin.Right + elementHeight, m_LabelYmin.Top );
			m_NumUpDown_Ymax.Location		= new Point( m_LabelYmax.Right + elementHeight, m_LabelYmax.Top );

			m_CheckAutoScaling_Y.Location	= new Point( m_LabelAutoScaling_Y.Right + elementHeight, m_LabelAutoScaling_Y.Top );

			// The y frame is stacked marginWidth below the x frame, so it must be placed after the
			// x frame's size is final. With the example sizes its top is 5 + 120 + 5 = 130.
			m_FrameLabel_Y.Location = new Point( marginWidth, m_FrameLabel_X.Bottom + marginWidth );
			m_FrameLabel_Y.Size = new Size( 2 * marginWidth + elementHeight + maxLabelWidth + maxComponentWidth, m_LabelScalingType_Y.Bottom + elementHeight );
			// Set dimension
			this.Width = 2 * marginWidth + m_FrameLabel_X.Width;
			this.Height = marginWidth + m_FrameLabel_Y.Bottom;

		}// CreateLayout()

		/// <summary>
		/// Event handler for autoscaling changed events.
		/// Update of the user interface.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnCheckAutoScalingChanged( object sender, EventArgs e )
		{
			// Only check boxes are wired to this handler, so the cast relies on that wiring.
			RALVONOCheckBox senderChkbox = (RALVONOCheckBox) sender;
			// x-Scaling
			if( senderChkbox.Name == "XScaling" )
			{
				// Checking auto-scaling disables the manual min/max editors for that axis and
				// stores the axis flag in the Tag; unchecking re-enables them and stores no
				// auto-scaling.
				if( senderChkbox.Checked )
				{
					m_NumUpDown_Xmax.Enabled	= false;
					m_NumUpDown_Xmin.Enabled	= false;
					senderChkbox.Tag = EAutoScalingType.eX_AUTOSCALING;
				}
				else
				{
					m_NumUpDown_Xmax.Enabled	= true;
					m_NumUpDown_Xmin.Enabled	= true;
					senderChkbox.Tag = EAutoScalingType.eNO_AUTOSCALING;
				}
			}
				// y-scaling
			else if( senderChkbox.Name == "YScaling" )
			{
				if( senderChkbox.Checked )
				{
					m_NumUpDown_Ymax.Enabled	= false;
					m_NumUpDown_Ymin.Enabled	= false;
					senderChkbox.Tag = EAutoScalingType.eY_AUTOSCALING;
				}
				else
				{
					m_NumUpDown_Ymax.Enabled	= true;
					m_NumUpDown_Ymin.Enabled	= true;
					senderChkbox.Tag	= EAutoScalingType.eNO_AUTOSCALING;
				}
			}
            
			// Raised after the Tag is updated, so subscribers that read XAutoScaling, YAutoScaling
			// or eAutoScale see the new state.
			OnAutoScalingChanged();
		}// OnCheckAutoScalingChanged

		/// <summary>
		/// Event Handler for ValueChanged from Controls XMin, XMax.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnXMinChanged( object sender, EventArgs e )
		{
			// Keeps Xmin at or below Xmax by pulling an oversized entry down. With Xmax at 88,
			// entering 100 in Xmin leaves Xmin at 88 before the event is raised.
			m_NumUpDown_Xmin.Value	= Math.Min( m_NumUpDown_Xmin.Value, m_NumUpDown_Xmax.Value );
            
			if( EventMinMaxSettingsChanged != null )
			{
				EventMinMaxSettingsChanged.Invoke( this, new System.EventArgs() );
			}
		}// OnXMinChanged()

		private void OnXMaxChanged( object sender, EventArgs e )
		{
			// Mirror of OnXMinChanged: a max entered below the current min is raised up to it.
			// With Xmin at 5, entering 2 leaves Xmax at 5.
			m_NumUpDown_Xmax.Value	= Math.Max( m_NumUpDown_Xmin.Value, m_NumUpDown_Xmax.Value );
            
			if( EventMinMaxSettingsChanged != null )
			{
				EventMinMaxSettingsChanged.Invoke( this, new System.EventArgs() );
			}
		}// OnXMaxChanged()

		private void OnYMinChanged( object sender, EventArgs e )
		{
			// Same clamp as the x handlers. Since the Ymin setter has no range check of its own,
			// this is what stops Ymin from exceeding Ymax.
			m_NumUpDown_Ymin.Value	= Math.Min( m_NumUpDown_Ymin.Value, m_NumUpDown_Ymax.Value );
			if( EventMinMaxSettingsChanged != null )
			{
				EventMinMaxSettingsChanged.Invoke( this, new System.EventArgs() );
			}
		}// OnYMinChanged()

		private void OnYMaxChanged( object sender, EventArgs e )
		{
			m_NumUpDown_Ymax.Value	= Math.Max( m_NumUpDown_Ymin.Value, m_NumUpDown_Ymax.Value );
			if( EventMinMaxSettingsChanged != null )
			{
				EventMinMaxSettingsChanged.Invoke( this, new System.EventArgs() );
			}
		}// OnYMaxChanged()

		/// <summary>
		/// Event handler for AutoScaling event
		/// </summary>
		private void OnAutoScalingChanged()
		{
			if( EventAutoScalingState != null )
			{
				EventAutoScalingState.Invoke( this, new System.EventArgs() );
			}
		}

		/// <summary>
		/// Event handler for ScalingTypeChanged event
		/// </summary>
		private void OnScalingTypeChanged()
		{
			if( EventScalingTypeChanged != null )
			{
				EventScalingTypeChanged.Invoke( this, new System.EventArgs() );
			}
		}

		//-------------------------------------------
		//		P R O P E R T I E S

		/// <summary>
		/// Property get/set AutoScaling in x direction.
		/// </summary>
		public EAutoScalingType XAutoScaling
		{
			get
			{
				return (EAutoScalingType) m_CheckAutoScaling_X.Tag;
			}
			set
			{
				// Only the x flag bit of the value is tested, so a combined value such as the one
				// eAutoScale returns can be passed in. Setting Checked raises CheckStateChanged,
				// and so EventAutoScalingState, when the state actually changes; the Tag is also
				// written here so it is correct even when it does not.
				if(  ((int) EAutoScalingType.eX_AUTOSCALING & (int)value ) != 0 )
				{
					m_CheckAutoScaling_X.Checked = true;
					m_CheckAutoScaling_X.Tag	 = EAutoScalingType.eX_AUTOSCALING;
				}
				else
				{
					m_CheckAutoScaling_X.Checked = false;
					m_CheckAutoScaling_X.Tag = EAutoScalingType.eNO_AUTOSCALING;
				}
			}
		}// XAutoScaling()   

		/// <summary>
		/// Property get: AutoScaling compiled from x and y direction
		/// </summary>
		public EAutoScalingType eAutoScale
		{
			get
			{
				// ORs the two Tags into one value, so with both boxes checked the result carries
				// both the x and y flags, and with neither it is the no-auto-scaling value.
				EAutoScalingType auto = (EAutoScalingType)m_CheckAutoScaling_X.Tag |
					(EAutoScalingType)m_CheckAutoScaling_Y.Tag;
				return auto;
			}
		}// autoscaling()

		/// <summary>
		/// Property get/set AutoScaling in y direction.
		/// </summary>
		public EAutoScalingType YAutoScaling
		{
			get
			{
				return (EAutoScalingType)m_CheckAutoScaling_Y.Tag;
			}
			set
			{
				// Same bit test as XAutoScaling but for the y flag; here the Tag is written before
				// Checked, and the check-box handler writes the same value again if it runs.
				if(((int) EAutoScalingType.eY_AUTOSCALING & (int)value) != 0)
				{
					m_CheckAutoScaling_Y.Tag = EAutoScalingType.eY_AUTOSCALING;
					m_CheckAutoScaling_Y.Checked = true;
				}
				else
				{
					m_CheckAutoScaling_Y.Tag = EAutoScalingType.eNO_AUTOSCALING;
					m_CheckAutoScaling_Y.Checked = false;
				}
			}
		}// YAutoScaling()   

		/// <summary>
		/// Property get/set EScalingType for x-axis.
		/// </summary>
		public CommonDataStructures.EScalingType XScalingType
		{
			get
			{
				return m_eScalingType_X;
			}
			set
			{
				// Does nothing when the value is unchanged. Otherwise linear maps to index 0 and
				// any other value to index 1, and the index change runs the combo handler, which
				// rewrites the field from the index and raises EventScalingTypeChanged.
				if( value != m_eScalingType_X )
				{
					m_eScalingType_X = value;
					if ( m_eScalingType_X == CommonDataStructures.EScalingType.eSE_SCALING_LINEAR )
					{
						m_CBScalingType_X.SelectedIndex = 0;
					}
					else
					{
						m_CBScalingType_X.SelectedIndex = 1;
					}
				}
			}
		}

		/// <summary>
		/// Property get/set EScalingType for y-axis.
		/// </summary>
		public CommonDataStructures.EScalingType YScalingType
		{
			get
			{
				return m_eScalingType_Y;
			}
			set
			{
				// Same mapping as XScalingType, applied to the y combo box and field.
				if( value != m_eScalingType_Y )
				{
					m_eScalingType_Y = value;
					if ( m_eScalingType_Y == CommonDataStructures.EScalingType.eSE_SCALING_LINEAR )
					{
						m_CBScalingType_Y.SelectedIndex = 0;
					}
					else
					{
						m_CBScalingType_Y.SelectedIndex = 1;
					}
				}
			}
		}

		/// <summary>
		/// Minimum x
		/// </summary>
		public double Xmin
		{
			get
			{
				return (double) m_NumUpDown_Xmin.Value;
			}
			set
			{
				// Applied only when strictly below the current Xmax; an equal or larger value is
				// dropped without notice. To move the range from 0–88 to 200–300, set Xmax before
				// Xmin, or the Xmin assignment of 200 is ignored.
				if( value < Xmax )
				{
					try
					{
						// A value outside the editor's Minimum/Maximum, or a double that cannot
						// convert to decimal, throws here; the message goes to the console and the
						// old value stays.
						m_NumUpDown_Xmin.Value = (decimal)value;
					}
					catch( Exception exc )
					{
						Console.WriteLine( exc.Message );
					}
				}
			}
		}//Xmin()

		/// <summary>
		/// Maximum x.
		/// </summary>
		public double Xmax
		{
			get
			{
				return (double) m_NumUpDown_Xmax.Value;
			}
			set
			{
				// Applied only when strictly above the current Xmin, with the same silent drop and
				// exception handling as the Xmin setter.
				if( value > Xmin )
				{
					try
					{
						m_NumUpDown_Xmax.Value = (decimal)value;
					}
					catch( Exception exc )
					{
						Console.WriteLine( exc.Message );
					}
				}
			}
		}//Xmax()

		/// <summary>
		/// Sets the maximal xmin and xmax values.
		/// </summary>
		/// <param name="AbsMin"></param>
		/// <param name="AbsMax"></param>
		public void SetMaximalXRange( double AbsMin, double AbsMax )
		{
			// The casts here are not inside a try, so an AbsMin or AbsMax that cannot convert to
			// decimal, such as NaN, throws to the caller. Both x editors get the same bounds.
			m_NumUpDown_Xmax.Maximum = (decimal) AbsMax;
			m_NumUpDown_Xmax.Minimum = (decimal) AbsMin;

			m_NumUpDown_Xmin.Maximum = (decimal) AbsMax;
			m_NumUpDown_Xmin.Minimum = (decimal) AbsMin;
		}

		/// <summary>
		/// Sets the maximal ymin and ymax values.
		/// </summary>
		/// <param name="AbsMin"></param>
		/// <param name="AbsMax"></param>
		public void SetMaximalYRange( double AbsMin, double AbsMax )
		{
			m_NumUpDown_Ymax.Maximum = (decimal) AbsMax;
			m_NumUpDown_Ymax.Minimum = (decimal) AbsMin;

			m_NumUpDown_Ymin.Maximum = (decimal) AbsMax;
			m_NumUpDown_Ymin.Minimum = (decimal) AbsMin;
		}

		/// <summary>
		/// Minimum y
		/// </summary>
		public double Ymin
		{
			get
			{
				return (double) m_NumUpDown_Ymin.Value;
			}
			set
			{
				// Unlike Xmin, there is no comparison with Ymax here. A value above Ymax is
				// accepted by the editor and then pulled down by OnYMinChanged: with Ymax at 10,
				// setting 20 leaves Ymin at 10.
				try
				{
					m_NumUpDown_Ymin.Value = (decimal)value;
				}
				catch( Exception exc )
				{
					Console.WriteLine( exc.Message );
				}
			}
		}//Ymin()

		/// <summary>
		/// Maximum y.
		/// </summary>
		public double Ymax
		{
			get
			{
				return (double) m_NumUpDown_Ymax.Value;
			}
			set
			{
				// A value below Ymin is pulled up to Ymin by OnYMaxChanged. Conversion and range
				// exceptions are caught and written to the console.
				try
				{
					m_NumUpDown_Ymax.Value = (decimal) value;
				}
				catch( Exception exc )
				{
					Console.WriteLine( exc.Message );
				}
			}
		}//Ymax()

		/// <summary>
		/// Event handler for ScalingType selection changed (x-axis)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_CBScalingType_X_SelectedIndexChanged( object sender, EventArgs e )
		{
			// Indices other than 0 and 1, such as -1 with nothing selected, leave the field
			// unchanged but still raise EventScalingTypeChanged.
			switch( m_CBScalingType_X.SelectedIndex )
			{
				case 0:
					m_eScalingType_X = CommonDataStructures.EScalingType.eSE_SCALING_LINEAR;
					break;
				case 1:
					m_eScalingType_X = CommonDataStructures.EScalingType.eSE_SCALING_LOGARITHMIC;
					break;
			}

			OnScalingTypeChanged();

		}// m_CBScalingType_X_SelectedIndexChanged

		/// <summary>
		/// Event handler for ScalingType selection changed (y-axis)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_CBScalingType_Y_SelectedIndexChanged( object sender, EventArgs e )
		{
			// Same index-to-type mapping as the x handler; the event is raised regardless of which
			// case matched.
			switch( m_CBScalingType_Y.SelectedIndex )
			{
				case 0:
					m_eScalingType_Y = CommonDataStructures.EScalingType.eSE_SCALING_LINEAR;
					break;
				case 1:
					m_eScalingType_Y = CommonDataStructures.EScalingType.eSE_SCALING_LOGARITHMIC;
					break;
			}
			OnScalingTypeChanged();
		} //m_CBScalingType_Y_SelectedIndexChanged
	}
}
