using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using VelmeTro.GUI;
using VelmeTro.Drawing;

namespace VelmeTro.ApplicationWizard
{
	/// <summary>
	/// A wizard page user control for use with the ApplicationWizard class
	/// </summary>
	[ToolboxItem(false)]
	public class BasePage : RALVONOPanel
	{
		protected RALVONOPanel panel1;
		protected RALVONOPanel m_PanelLeft;
		protected RALVONOPanel panel2;
		protected RALVONOPanel m_PanelBottom;
		protected RALVONOPanel m_PanelMain;
		protected LMSLabel m_Title;
		protected LMSLabel m_Description;

		bool _disposed;

		private System.ComponentModel.Container components = null;

		protected int m_stepNumber;
		protected RALVONOWizardControl m_Owner;
		protected StepOverviewItem m_overviewEntry = new StepOverviewItem();
		//flag if item should be displayed in wizard home page widget list
		protected bool m_showInContentsPage = true;
		/// <summary>
		/// flag to enable or disable a wizard step
		/// </summary>
		protected bool m_disabled = true;
		/// <summary>
		/// if this is a full-screen wizard, this flag needs to be set to true; for partial-screen set to false
		/// when this flag is set to true, the wizard will expect a rectangle with the name m_PanelMain and a
		/// rectangle with the name m_PanelLeft and position them accordingly
		/// </summary>
		public bool m_SetFrameLayout = true;
		/// <summary>
		/// overview title may be different than step title
		/// [ICS2.0]
		/// </summary>
		protected string m_overviewTitle = "";
		/// <summary>
		/// overview description may be different than step description
		/// [ICS2.0]
		/// </summary>
		protected string m_overviewDescription = "";
		/// <summary>
		/// step title is the title displayed in the image frame in the contents page
		/// [ICS2.0]
		/// </summary>
		protected string m_stepTitle = "";
		/// <summary>
		/// id of the next step
		/// </summary>
		protected string m_nextStep = "";


		/// <summary>
		/// default wizard; user can cancel the wizard at any step
		/// </summary>
		public BasePage() : base(true) 
		{
			InitializeComponent();

			SetBasicScreenLayout();

			m_overviewEntry.Location	= new Point(48,50);
			m_overviewEntry.Name		= "m_overviewEntry";
			m_overviewEntry.Size		= new System.Drawing.Size(376, 120);
		}

		/// <summary>
		/// used to set the default screen layout, that works for all standard applications
		/// </summary>
		protected virtual void SetBasicScreenLayout()
		{
			// containing the contained controls in separate panel allows to rearange the layout presentation without
			// the need to modify the contained controls
		}

		/// <summary>
		/// release any GDI resource explicitly
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// The flag makes a repeated Dispose call a no-op, so the field clearing below runs at
			// most once per page.
			if(!this._disposed)
			{  
				// Child controls are released only on an explicit dispose; the finalizer path
				// skips them and goes straight to the base class.
				if(disposing)
				{
					if(components!=null)
					{
						components.Dispose();
					}

					// The overview tile is released here as well, even though it may be shown
					// outside this page in a contents list.
					m_overviewEntry.Dispose();
					m_Title.Dispose();
					m_Description.Dispose();
					m_DoubleBuffer.Dispose();
					m_PanelLeft.Dispose();
					m_PanelBottom.Dispose();
					m_PanelMain.Dispose();
					this.panel2.Dispose();
					this.panel1.Dispose();
				}
		
				// The base call runs after the children are disposed and before the fields are
				// cleared, so the base still sees its child collection during its own cleanup.
				base.Dispose(disposing);

				// fix relevant for wizard dialog handling "finished" button
				this.PerformLayout();
				// The panels and the page itself are emptied and every field is set to null, so
				// later access through this page fails with a null reference instead of reaching a
				// disposed control.
				this.panel1.Controls.Clear();
				this.panel2.Controls.Clear();
				this.Controls.Clear();

				this.m_overviewEntry = null;
				this.m_Title = null;
				this.m_Description = null;
				this.m_DoubleBuffer = null;
				this.panel1 = null;
				this.m_PanelLeft = null;
				this.panel2 = null;
				this.m_PanelBottom = null;
				this.m_PanelMain = null;
				// Clearing the owner drops the page's reference to the wizard control.
				Owner = null;

				_disposed = true;
			}
		}

		/// <summary>
		/// Bounds are set before the control is added, so the container lays it out once at its
		/// final position and size.
		/// </summary>
		protected void AddControl(Control Container, Control Control, int nLeft, int nTop, int nWidth, int nHeight)
		{
			Control.Left = nLeft;
			Control.Top = nTop;
			Control.Width = nWidth;
			Control.Height = nHeight;
			Container.Controls.Add(Control);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.m_Title = new LMSLabel();
			this.m_Description = new LMSLabel();
			this.panel1 = new RALVONOPanel(true);
			this.m_PanelLeft = new RALVONOPanel(true);
			this.m_PanelBottom = new RALVONOPanel(true);
			this.panel2 = new RALVONOPanel(true);
			this.m_PanelMain = new RALVONOPanel(true);
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_Title
			// 
			this.m_Title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
			this.m_Title.RALVONOContextMenu = null;
			this.m_Title.Location = new System.Drawing.Point(11, 8);
			this.m_Title.Name = "m_Title";
			this.m_Title.Size = new System.Drawing.Size(800, 20);
			this.m_Title.TabIndex = 0;
			this.m_Title.Text = "Wizard Title :  Step N";
			// 
			// m_Description
			// 
			this.m_Description.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_Description.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.m_Description.RALVONOContextMenu = null;
			this.m_Description.Location = new System.Drawing.Point(11, 36);
			this.m_Description.Name = "m_Description";
			this.m_Description.Size = new System.Drawing.Size(800, 24);
			this.m_Description.TabIndex = 1;
			this.m_Description.Text = "This is the nth step of this wizard here you will...";
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.m_PanelBottom);
			this.panel1.Location = new System.Drawing.Point(8, 70);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(784, 474);
			this.panel1.TabIndex = 2;
			// 
			// m_PanelLeft
			// 
			this.m_PanelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_PanelLeft.Location = new System.Drawing.Point(0, 0);
			this.m_PanelLeft.Name = "m_PanelLeft";
			this.m_PanelLeft.Size = new System.Drawing.Size(336, 410);
			this.m_PanelLeft.TabIndex = 0;
			// 
			// m_PanelBottom
			// 
			this.m_PanelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.m_PanelBottom.Location = new System.Drawing.Point(0, 410);
			this.m_PanelBottom.Name = "m_PanelBottom";
			this.m_PanelBottom.Size = new System.Drawing.Size(784, 64);
			this.m_PanelBottom.TabIndex = 2;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.m_PanelMain);
			this.panel2.Controls.Add(this.m_PanelLeft);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(784, 410);
			this.panel2.TabIndex = 3;
			// 
			// m_PanelMain
			// 
			this.m_PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PanelMain.Location = new System.Drawing.Point(336, 0);
			this.m_PanelMain.Name = "m_PanelMain";
			this.m_PanelMain.Size = new System.Drawing.Size(448, 410);
			this.m_PanelMain.TabIndex = 1;
			// 
			// BasePage
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.m_Description);
			this.Controls.Add(this.m_Title);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Name = "BasePage";
			this.Size = new System.Drawing.Size(800, 548);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// gets and sets the step number for this wizard page
		/// </summary>
		public int StepNumber
		{
			get
			{
				return m_stepNumber;
			}
			set
			{
				// The tile shows a number offset from the page's own step number: the page number
				// minus RALVONOWizardFlowBar.OVERVIEW_ITEM_INDEX. The two numbers differ whenever
				// that index is not zero.
				m_stepNumber		= value;

				// [ICS20]:  image frame always excludes overview image
				m_overviewEntry.StepNumber	= value - RALVONOWizardFlowBar.OVERVIEW_ITEM_INDEX;
			}
		}

		/// <summary>
		/// gets or sets the overview title portion of the step image
		/// [ICS2.0]
		/// </summary>
		public string OverviewTitle
		{
			get
			{
				return m_overviewTitle;
			}
			set
			{
				m_overviewTitle = value;
				// Overview title and description are stored here and also pushed to the tile.
				// Assigning the tile directly bypasses the stored copy, and the getter then
				// returns the stale value.
				m_overviewEntry.Title = value;
			}
		}

		/// <summary>
		/// gets or sets the overview description, for the image of the step image
		/// [ICS2.0]
		/// </summary>
		public string OverviewDescription
		{
			get
			{
				return m_overviewDescription;
			}
			set
			{
				m_overviewDescription = value;
				m_overviewEntry.Description = value;
			}
		}
		/// <summary>
		/// gets or sets the overview image, for the step image
		/// [ICS2.0]
		/// </summary>
		public Image OverviewImage
		{
			get
			{
				return m_overviewEntry.StepImage;
			}
			set
			{
				m_overviewEntry.StepImage = value;
			}
		}
		/// <summary>
		/// gets or sets the step title
		/// [ICS2.0]
		/// </summary>
		public string StepTitle
		{
			get
			{
				return m_stepTitle;
			}
			set
			{
				m_stepTitle = value;
			}
		}

		/// <summary>
		/// gets or sets the title for this wizard page
		/// </summary>
		public string Title
		{
			get
			{
				// Title and Description have no backing field; they read and write the label text
				// directly.
				return m_Title.Text;
			}
			set
			{
				m_Title.Text = value;
			}
		}

		/// <summary>
		/// gets or sets the description for this wizard page
		/// </summary>
		public string Description
		{
			get
			{
				return m_Description.Text;
			}
			set
			{
				m_Description.Text = value;
			}
		}

		/// <summary>
		/// gets or sets the overview image location for this wizard page
		/// </summary>
		public Point OverViewLocation
		{
			get
			{
				return m_overviewEntry.Location;
			}
			set
			{
				m_overviewEntry.Location = value;
			}
		}

		/// <summary>
		/// gets the contents entry, associated with a wizard step
		/// </summary>
		public StepOverviewItem ContentsEntry
		{
			get
			{
				return m_overviewEntry;
			}
		}
		
		/// <summary>
		/// indicates, if if the step should be presented on the wizard home page
		/// </summary>
		public bool ShowInContentsPage
		{
			get
			{
				return m_showInContentsPage;
			}
			set
			{
				m_showInContentsPage = value;
			}
		}


		/// <summary>
		/// gets the parent wizard for this step, parent is the panel item within RALVONOWizardFlowBar
		/// </summary>
		public RALVONOWizardControl ParentWizard
		{
			// This assumes the page sits inside a container whose parent is a
			// RALVONOWizardControl. With no parent it returns null. Any other grandparent type
			// throws InvalidCastException. This is independent of the Owner property.
			get
			{
				if (Parent != null)
					return (RALVONOWizardControl)(Parent.Parent);
				else
					return null;
			}
		}


		/// <summary>
		/// gets or sets the id of the next step
		/// </summary>
		public string NextStep
		{
			get
			{
				return m_nextStep;
			}
			set
			{
				m_nextStep = value;
			}
		}

		/// <summary>
		/// disabled flag is returned to ICS3 as IsNextStepDisabled()
		/// </summary>
		public bool Disabled
		{
			// New pages start disabled, because m_disabled defaults to true.
			get
			{
				return m_disabled;
			}
			set
			{
				m_disabled = value;
			}
		}

		/// <summary>
		/// does nothing
		/// </summary>
		public virtual void OnExitStep()
		{
		}

		/// <summary>
		/// does nothing
		/// </summary>
		public virtual void OnShowStep()
		{
		}

		/// <summary>
		/// does nothing; intended for handling prior to closing the step
		/// </summary>
		public virtual void OnClosing()
		{
		}

		/// <summary>
		/// does nothing
		/// </summary>
		public virtual void CalculatePositions()
		{
		}

		/// <summary>
		/// intended for comparison against an underlying data type and if necessary, inform user for confirm / undo
		/// single step change
		/// </summary>
		/// <param name="sender">page class</param>
		/// <param name="e"></param>
		public virtual void ConfirmStepChange(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// optional handling prior to exit wizard ("finish" selected)
		/// </summary>
		/// <param name="sender">page class</param>
		/// <param name="e">cancelable event args</param>
		public virtual void ConfirmStepClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// gets or sets the wizard that owns this wizard step
		/// </summary>
		public RALVONOWizardControl Owner 
		{
			get
			{
				return m_Owner;
			}
			set
			{
				m_Owner = value;
			}
		}
	}
}
