/*
 * A clickable tile control that shows an image above a caption label, switching the image and
 * caption colour by its own enabled and active state and resizing itself to fit both. Public
 * setters store the value and call SetImage to choose the image. SetImage then calls
 * RelocateControls to lay out the child picture box and label, after which the setter raises
 * ChangedEvent. Clicking the picture box of an enabled item sets Active, which raises an
 * activation through the same event and repaints a highlight frame in OnPaint. ConfigItemConverter
 * lets the forms designer recreate the control through its parameterless constructor.
 */
using System;
using System.Windows.Forms;
using VelmeTro.GUI;
using System.ComponentModel;
using VelmeTro.Pattern;
using System.Drawing;
using VelmeTro.General;
using System.Drawing.Drawing2D;
using VelmeTro.Drawing;

namespace VelmeTro.SubControls
{
	/// <summary>
	/// The type converter named here is ConfigItemConverter further down this file, resolved by
	/// name when the designer serializes the control.
	/// </summary>
	[DesignTimeVisible(true)]
	[TypeConverter("VelmeTro.SubControls.ConfigItemConverter")]
	public class ConfigItem:System.Windows.Forms.Control
	{
		#region Constructors (3) 

		/// <summary>
		/// InitItem runs first so the picture box and label exist before any setter can run, since
		/// every setter reaches them through SetImage; this constructor leaves the ID as an empty
		/// string.
		/// </summary>
		public ConfigItem()
		{
			InitItem(string.Empty);
			SetStyle();
		}


		public ConfigItem(string sID)
		{
			InitItem(sID);
			SetStyle();
		}


		/// <summary>
		/// User painting with double buffering keeps the highlight frame drawn in OnPaint from
		/// flickering. SupportsTransparentBackColor has to be switched on before BackColor is set
		/// to Transparent, because Control rejects a transparent back colour otherwise.
		/// </summary>
		private void SetStyle()
		{
			SetStyle(ControlStyles.UserPaint|ControlStyles.AllPaintingInWmPaint|ControlStyles.DoubleBuffer, true);

			SetStyle(ControlStyles.SupportsTransparentBackColor,true);
  
			this.BackColor = Color.Transparent;
		}

		#endregion Constructors 

		#region Destructors (1) 

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#endregion Destructors 

		#region Events (1) 

		public event VelmeTro.Delegates.ConfigItemChangedEventHandler ChangedEvent;

		#endregion Events 
		
		#region Eventhandlers (2) 

		/// <summary>
		/// Only the picture box reacts to clicks. When the item is enabled, the handler activates
		/// it and then raises this control's own Click, so subscribers to ConfigItem.Click hear
		/// picture clicks too. Clicking an already active item still raises Click but no activation
		/// event, because Active only acts on a change.
		/// </summary>
		private void m_PictureBox_Click(object sender, EventArgs e)
		{
			if(Enabled)
			{
				Active = true;
				OnClick (e);
			}
		}
		/// <summary>
		/// The frame is drawn only while the item is active and an image is shown. With a 32x32
		/// image the rounded rectangle spans 2,2 to 39,39 around the picture, which
		/// RelocateControls places at 5,5.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			if(m_Active && m_PictureBox.Image != null)
			{
				Graphics gr = e.Graphics;
				using (SolidBrush br = new SolidBrush(RALVONOColor.GrayWhite))
				{
					Rectangle rect = new Rectangle(2,2,m_PictureBox.Image.Width + 5, m_PictureBox.Image.Height + 5);
					gr.SmoothingMode = SmoothingMode.AntiAlias;
					if (GUIRender.NewStyle == true) GUIRender.LMSPaint(gr, rect);
					Draw.RoundedRectangle(gr, RALVONOColor.CoralRed, 2, rect,new Size(4,4));
					Rectangle rectX = new Rectangle(11,0,m_PictureBox.Image.Height - 13, this.Height);
					Rectangle rectY = new Rectangle(0,11,this.Width,m_PictureBox.Image.Width - 13 );
				}
			}
		}

		#endregion Eventhandlers 

		#region Privat-/Protectedfunctions (14) 

		/// <summary>
		/// Both Fire methods raise the single ChangedEvent; listeners tell a property change from
		/// an activation by the HardwareConfigChangedTypes value.
		/// </summary>
		private void FireItemChanged()
		{
			if(ChangedEvent!=null) ChangedEvent(this, new VelmeTro.Delegates.ConfigItemEventArgs(VelmeTro.Delegates.HardwareConfigChangedTypes.ConfigItemChanged,this));
		}

		private void FireItemActivated()
		{
			if(ChangedEvent!=null) ChangedEvent(this, new VelmeTro.Delegates.ConfigItemEventArgs(VelmeTro.Delegates.HardwareConfigChangedTypes.ActivStateChanged,this));
		}

		/// <summary>
		/// Pushes m_Text into the label and re-runs SetImage, which also re-lays out the control;
		/// no event is raised.
		/// </summary>
		public void UpdateItem()
		{
			m_Label.Text = m_Text;
			SetImage();
		}

		/// <summary>
		/// Resets every state field and creates the child controls. No image is set yet, so the
		/// layout pass in CreateControls leaves the size untouched until one arrives.
		/// </summary>
		protected void InitItem(string sID)
		{
			this.m_sID			= sID;
			this.m_Enabled		= true;
			this.m_Active		= false;
			this.m_Text			= "Test";
	
			this.m_ImageActive	= null;
			this.m_ImageEnable	= null;
			this.m_ImageDisable	= null;
			this.Name			= "ConfigItem";
			CreateControls();
		}

		/// <summary>
		/// The label gets a fixed font and AutoSize off, because RelocateControls sets its size
		/// itself.
		/// </summary>
		protected void CreateControls()
		{
			m_PictureBox				= new LMSPictureBox();
			m_PictureBox.BackColor		= Color.White;
			m_PictureBox.Anchor			= AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			m_PictureBox.SizeMode		= PictureBoxSizeMode.CenterImage;
			m_PictureBox.Cursor			= Cursors.Hand;
			m_PictureBox.Click += new EventHandler(m_PictureBox_Click);
			m_Label						= new LMSLabel();
			m_Label.Anchor				= AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			m_Label.AutoSize			= false;
			m_Label.Font				= FontHelper.GetUnivers57Font(8f, FontStyle.Regular);
			m_Label.TextAlign			= System.Drawing.ContentAlignment.MiddleCenter;
			Controls.Add(m_PictureBox);
			Controls.Add(m_Label);

			RelocateControls();
		}

		/// <summary>
		/// Lays out only while an image is shown; otherwise position and size stay as they were.
		/// The image sits at the 5-pixel border, and the control is border plus image width plus
		/// border wide. The label below takes that width and the measured text height plus one
		/// border. Example: a 32x32 image and text measuring 14 pixels high give a width of 42, the
		/// label at y 42 with height 19, and a 42x61 control.
		/// </summary>
		protected void RelocateControls()
		{
			if(m_PictureBox.Image!=null)
			{
				int width = m_PictureBox.Image.Width;
				int height = m_PictureBox.Image.Height;
				m_PictureBox.Size		= new Size(width,height);
				m_PictureBox.Location	= new Point(m_LeftBorder,m_TopBorder);

				int NewWidth = m_LeftBorder + width + m_LeftBorder;
				int NewHeight = m_TopBorder + height + m_TopBorder;
				SizeF stString = new SizeF(NewWidth,m_Label.Height);
				// Reading Handle creates the window handle if it does not exist yet, so this
				// measurement can force handle creation; the text is wrapped to the control width.
				using(System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(Handle))
				{
					stString = g.MeasureString(m_Text, Font, NewWidth);
				}

				m_Label.Location = new Point(0, NewHeight);
				m_Label.Size = new Size(NewWidth,(int)(stString.Height+m_TopBorder));
				NewHeight += m_Label.Height;
				// Assigning Size only on a real change avoids a redundant resize and layout.
				if(NewWidth!=this.Size.Width || NewHeight!=this.Size.Height)
				{
					this.Size = new Size(NewWidth,NewHeight);
				}
			
			}
		}

		/// <summary>
		/// The order matters: the enabled image is set first, the active image replaces it only if
		/// one exists, and a disabled item takes the disabled image. An active item without an
		/// active image therefore keeps the enabled image and label colour. When the chosen image
		/// is null, a fixed fallback colour fills the picture box.
		/// </summary>
		protected void SetImage()
		{
			m_PictureBox.BackColor = Color.Transparent;
			if(m_Enabled)
			{
				m_PictureBox.Image = m_ImageEnable;
				m_Label.ForeColor = RALVONOColor.T_01;
			}
			
			if(m_Enabled && m_Active && m_ImageActive!=null)
			{
				m_PictureBox.Image = m_ImageActive;
				m_Label.ForeColor = RALVONOColor.CoralRed;
			}
			else if(!m_Enabled)
			{
				m_PictureBox.Image = m_ImageDisable;
				m_Label.ForeColor = RALVONOColor.T_11;
			}
			if(m_PictureBox.Image ==null)
			{
				m_PictureBox.BackColor = Color.FromArgb(223,201,154);
			}
			RelocateControls();
		}

		#endregion Privat-/Protectedfunctions 
		#region Properties (9) 

		#region Hidden (7) 

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		new Point Location
		{
			get{return base.Location;}
			set
			{
				base.Location = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		new Size Size
		{
			get{return base.Size;}
			set
			{
				base.Size = value;
				
			}
		}

		
		#endregion Hidden 
		#region Public (2) 

		/// <summary>
		/// The three image setters compare by reference, so assigning the same Image again does
		/// nothing. A different one re-selects the shown image, re-lays out the control and raises
		/// an item change.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public Image Image_Active
		{
			get{return m_ImageActive;}
			set
			{
				if(m_ImageActive !=value)
				{
					m_ImageActive  = value;
					SetImage();
					FireItemChanged();
				}
			}
		}

		public Image Image_Enable
		{
			get{return m_ImageEnable;}
			set
			{
				if(m_ImageEnable!=value)
				{
					m_ImageEnable  = value;
					SetImage();
					FireItemChanged();
				}
			}
		}

		public Image Image_Disable
		{
			get{return m_ImageDisable;}
			set
			{
				if(m_ImageDisable !=value)
				{
					m_ImageDisable  = value;
					SetImage();
					FireItemChanged();
				}
			}
		}

		/// <summary>
		/// The label text is set here directly, and SetImage then re-measures it, so the control
		/// height follows the new caption.
		/// </summary>
		public  string ItemText
		{
			get{return m_Text;}
			set
			{
				if(m_Text!=value)
				{
					m_Text = value;
					m_Label.Text = m_Text;
					SetImage();
					FireItemChanged();
				}
			}
		}

		/// <summary>
		/// This property hides Control.Enabled instead of overriding it, so the base control stays
		/// enabled. Disabling only changes the image, label colour, cursor and the click handling
		/// in m_PictureBox_Click. Code holding the item as a Control reads and writes the base
		/// property instead.
		/// </summary>
		public  bool Enabled
		{
			get{return m_Enabled;}
			set
			{
				if(m_Enabled!=value)
				{
					m_Enabled  =value;
					SetImage();
					if(m_Enabled)
						m_PictureBox.Cursor = Cursors.Hand;
					else m_PictureBox.Cursor = Cursors.Default;
					
					FireItemChanged();
				}	
			}
		}

		/// <summary>
		/// Only a change to true raises the activation event; deactivation is silent. Invalidate
		/// followed by Update repaints at once, so the frame from OnPaint appears or vanishes
		/// before the setter returns.
		/// </summary>
		public  bool Active
		{
			get{return m_Active;}
			set
			{
				if(m_Active!=value)
				{
					m_Active = value;
					SetImage();
					if(m_Active)
					{
						FireItemActivated();
					}
					this.Invalidate();
					this.Update();
				}
			}
		}


		/// <summary>
		/// Changing the ID raises an item change but does not touch the display.
		/// </summary>
		public  string ID
		{
			get{return m_sID;}
			set
			{
				if(m_sID!=value)
				{
					m_sID = value;
					this.FireItemChanged();
				}
			}
		}

		#endregion Public 

		#endregion Properties 

		#region Fields (8) 

		/// <summary>
		/// Each border is applied on both sides of the image, and the top border once more under
		/// the caption in RelocateControls.
		/// </summary>
		private const int m_TopBorder = 5;

		private const int m_LeftBorder = 5;
		private string m_sID;
		private bool m_Enabled;
		private bool m_Active;
		private string m_Text;
		protected LMSPictureBox  m_PictureBox;
		protected LMSLabel		m_Label;
		private Image m_ImageActive;
		private Image m_ImageEnable;
		private Image m_ImageDisable;
		#endregion Fields 
	}

	#region Converter

	/// <summary>
	/// Tells the designer to serialize a ConfigItem as a call to its parameterless constructor. The
	/// false isComplete flag leaves the remaining property values to be serialized separately;
	/// every other conversion goes to the base TypeConverter.
	/// </summary>
	public class ConfigItemConverter:TypeConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{

			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				return true;

			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) && value is ConfigItem) 
			{
				// Create an InstanceDescriptor to serialize the object.
				System.Reflection.ConstructorInfo ci = 
					typeof(ConfigItem).GetConstructor(new Type[0]);
				if (ci != null) 
				{
					return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, null, false);
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
		#endregion
}
