/*
 * A wizard panel that keeps its step pages in a hashtable keyed by step title and shows each one
 * as an item on a flow bar along the bottom. The flow bar drives navigation. Its StepChanging,
 * StepChanged, StepAdded and WizardClosing events are passed on from here, and the current page is
 * asked to confirm and is told when the user leaves it or closes the wizard. On StepChanged, the
 * chosen page is swapped into the step panel. AddPage shifts each step number by the flow bar's
 * overview index. The built-in overview page is created and shown from the constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using VelmeTro.Pattern;
using VelmeTro.GUI;

namespace VelmeTro.ApplicationWizard
{

	public class RALVONOWizardControl : LMSControlPanel, IOverviewPageData
	{
		/// <summary>
		/// StepAdded event is fired if a new step is added
		/// </summary>
		[Category("Step Events")]
			[Description("Event fired if step is added.")]
		[Bindable(true)]
		public event EventHandler StepAdded;
		/// <summary>
		///	StepChanging event is fired if selected page is changing
		/// </summary>
		[Bindable(true)]
		[Category("Step Events")]
			[Description("Event fired if selected page is changing.")]
		public event CancelEventHandler StepChanging;
		/// <summary>
		///	StepChanged event is fired if selected page has changed
		/// </summary>
		[Description("Event fired if selected page has changed")]
			[Category("Step Events")]
		[Bindable(true)]
		public event EventHandler StepChanged;
		/// <summary>
		///	WizardClosing event is fired if wizard is closing
		/// </summary>
		[Category("Wizard Events")]
		[Bindable(true)]
			[Description("Event fired before Close is selected.")]
		public event CancelEventHandler WizardClosing;

		/// <summary>
		/// mapping of step title to pages
		/// </summary>
		protected Hashtable m_pages = new Hashtable(10);
		/// <summary>
		/// The built-in first page. It is not stored in m_pages, so lookups by title reach it only
		/// through its own checks, such as the literal "Overview" in ShowPage.
		/// </summary>
		protected OverviewPage m_OverviewPage = new OverviewPage();
		protected RALVONOWizardFlowBar	m_stepIndicatorBar;
		protected LMSLabel		m_wizardTitle;
		protected RALVONOPanel		m_stepPanel;

		public RALVONOWizardControl()
		{
			InitializeComponent();

			// Handlers are attached before the overview item is added and shown, so any events the
			// flow bar raises at that point already reach this control.
			m_stepIndicatorBar.WizardClosing += new CancelEventHandler(	m_stepIndicatorBar_WizardClosing				);
			m_stepIndicatorBar.StepChanged +=	new EventHandler(		m_stepIndicator_StepChanged						);
			m_stepIndicatorBar.StepChanging +=	new CancelEventHandler(	m_stepIndicatorBar_StepChanging					);
			m_stepIndicatorBar.StepAdded +=		new EventHandler(		m_stepIndicatorBar_StepAdded					);

			// calculate step panel size 
			m_stepPanel.Location = new Point( 1, m_CaptionHeight + 1 );
			// The step panel stops 20 pixels above the flow bar. With the designer layout, where
			// the bar sits at y=656, the height is 636.
			int height =  m_stepIndicatorBar.Location.Y - 20;
			m_stepPanel.Size = new Size((this.ClientSize.Width - 2), height);

			m_wizardTitle.Size = new Size((this.ClientRectangle.Width -10), (int)m_wizardTitle.Font.GetHeight());

			// CreateOverviewPage must run first, because ShowOverViewPage reads the overview's
			// StepTitle and StepNumber to build its flow bar item.
			CreateOverviewPage();
			ShowOverViewPage();
		}

		public override string Text
		{
			// The getter always returns an empty string, while the setter still stores the value
			// in the base control.
			get
			{
				return "";
			}
			set
			{
				base.Text = value;
			}
		}
	
		protected override void Dispose( bool disposing )
		{
			// Pages in m_pages are disposed and the table is emptied on every call, whether or not
			// disposing is true.
			foreach(BasePage page in m_pages.Values)
			{
				page.Dispose();
			}
			m_pages.Clear();

			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);
			m_OverviewPage.Size = ClientSize;
			m_OverviewPage.CalculatePositions();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			m_OverviewPage.Size = ClientSize;
			m_OverviewPage.CalculatePositions();
		}

		public void	EnableAllSteps( bool bEnable )
		{
			m_stepIndicatorBar.EnableAllSteps( bEnable );
			// Invalidate followed by Update makes the flow bar repaint at once rather than on a
			// later paint pass.
			m_stepIndicatorBar.Invalidate();
			m_stepIndicatorBar.Update();
		}

		/// <summary>
		/// Title of the Wizard
		/// </summary>
		public string Title
		{
			get	{ return m_wizardTitle.Text; }
			set	{ m_wizardTitle.Text = value; }
		}

		/// <summary>
		/// Add WizardPage by BasePage
		/// </summary>
		/// <param name="newPage"></param>
		public void	AddPage( BasePage newPage )
		{
			// With Check true, duplicate numbers and titles are rejected, and the page's contents
			// entry is added to the overview page.
			AddPage( newPage, true );
		}

		public void AddPage(	BasePage page, 
								string	name, 
								string	description, 
								string	title,
								int		stepNr	)
		{
			page.StepTitle		= name;
			page.OverviewTitle	= name;
			page.OverviewDescription = "";
			page.Title			= title;
			page.Description	= description;
			page.NextStep		= "";
			page.StepNumber		= stepNr;
			page.Dock = DockStyle.Fill;
			// With Check false, there are no duplicate checks, a page with the same title replaces
			// the old one, and no contents entry is added to the overview.
			AddPage( page, false);
		}


		/// <summary>
		/// Add WizardPage by BasePage
		/// </summary>
		/// <param name="newPage"></param>
		public void	AddPage( BasePage newPage, bool Check )
		{
			// This changes the page's own StepNumber. If the index is 0, as the no-overview
			// variant sets it, step 3 stays 3. Adding the same page object again shifts it again.
			newPage.StepNumber += RALVONOWizardFlowBar.OVERVIEW_ITEM_INDEX;

			if ( Check )
			{
				// do we have a page with the step number?
				foreach(BasePage each in m_pages.Values)
				{
					// Both sides hold shifted numbers, so the comparison is consistent.
					if (each.StepNumber == newPage.StepNumber)
					{
						throw new ArgumentException("Page number is already in the collection");
					}
				}
				if(m_pages.ContainsKey(newPage.StepTitle))
				{
					throw new ArgumentException("Page title is already in the collection");
				}
			}

			// AddFlowbarItem replaces any flow bar item with the same number, so the bar never
			// holds two items for one step.
			AddFlowbarItem( newPage.StepTitle, newPage.StepNumber);
		
			// if page title already exists remove the page and add the new one
			{
				BasePage oldPage2 = (BasePage)m_pages[newPage.StepTitle];
				if ( oldPage2 != null )
				{
					// Hashtable.Add throws on an existing key, so an old page with this title is
					// removed first. That only happens when Check is false.
					m_pages.Remove(newPage.StepTitle);
				}
			
				m_pages.Add( newPage.StepTitle, newPage );
				newPage.Owner = this;

				if ( Check )
				{
					m_OverviewPage.Controls.Add(newPage.ContentsEntry);
					m_OverviewPage.CalculatePositions();
				}
			}
		}

		/// <summary>
		/// Remove the given page from the wizard control
		/// </summary>
		/// <param name="page">page to be removed</param>
		public void RemovePage(BasePage page, 
							string	name, 
							int		stepNr	)
		{
			page.StepTitle		= name;
			page.OverviewTitle	= name;
			page.OverviewDescription = "";
			page.Title			= "";
			page.Description	= "";
			page.NextStep		= "";
			page.StepNumber		= stepNr;
			RemovePage(page);
		}

		/// <summary>
		/// Remove the given page from the wizard control
		/// </summary>
		/// <param name="remPage">page to be removed</param>
		public void RemovePage(BasePage remPage)
		{
			// StepNumber is used as it is, so it must already hold the shifted value that AddPage
			// stored.
			m_pages.Remove(remPage.StepTitle);
			m_stepIndicatorBar.RemoveItem(remPage.StepNumber);
		}

		/// <summary>
		/// Shows the default wizard page
		/// </summary>
		protected virtual void ShowOverViewPage()
		{
			AddFlowbarItem(m_OverviewPage.StepTitle, m_OverviewPage.StepNumber );
			m_stepPanel.Controls.Add(m_OverviewPage);
			// Selects flow bar index 1 so the wizard starts on that step.
			m_stepIndicatorBar.ShowStep(1);
		}

		/// <summary>
		/// Returns a page with the searched step number
		/// </summary>
		public BasePage GetPage(int StepNumber)
		{
			foreach(BasePage page in m_pages.Values)
			{
				// This compares stored, shifted numbers. The overview page is not searched, and
				// null is returned when nothing matches.
				if ( page.StepNumber == StepNumber ) 
				{
					return page;
				}
			}
			return null;
		}
		/// <summary>
		/// show a page
		/// </summary>
		/// <param name="name">name of the page to be shown</param>
		private void ShowPage( string name )
		{
			try
			{
				BasePage	newPage;

				// This literal must match the StepTitle set in CreateOverviewPage, or the overview
				// can no longer be shown.
				if(name ==	"Overview"	)
				{
					newPage = m_OverviewPage;
				}
				else
				{
					if(!m_pages.ContainsKey(name))
					{
						// This is caught and traced below, so an unknown name leaves the current
						// page on screen.
						throw new ArgumentOutOfRangeException("name","Wizard page not in the collection");
					}
					newPage =	(BasePage)m_pages[name];
				}


				foreach(Control shown in m_stepPanel.Controls)
				{
					BasePage shownPage = shown as BasePage;
					if ( shownPage != null )
					{
						// The outgoing page's ConfirmStepChange is detached, so only the page on
						// screen can cancel StepChanging. A new delegate with the same target and
						// method removes the old one.
						StepChanging -= new CancelEventHandler(shownPage.ConfirmStepChange);
					}
				}
				m_stepPanel.Controls.Clear();
				m_stepPanel.Controls.Add(newPage);
				StepChanging += new CancelEventHandler(newPage.ConfirmStepChange);
				// Enables the page's NextStep on the flow bar so the user can move forward from
				// it.
				EnableStep(		newPage.NextStep		);
				newPage.OnShowStep();
			}
			catch(Exception e)
			{
				GUILibDebugTracer.Trace(e.ToString());
			}
		}

		public string OverViewPageTitle
		{
			get{ return m_OverviewPage.Title;}
			set{ m_OverviewPage.Title = value;}
		}

		public string OverViewPageDescription
		{
			get{ return m_OverviewPage.Description; }
			set{ m_OverviewPage.Description = value; }
		}

		public Size OverViewPageSize
		{
			get{ return m_OverviewPage.Size; }
			set
			{
				m_OverviewPage.Size = value;
				m_OverviewPage.CalculatePositions();
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_stepIndicatorBar = new RALVONOWizardFlowBar();
			this.m_wizardTitle = new LMSLabel();
			this.m_stepPanel = new RALVONOPanel();
			this.SuspendLayout();
			// 
			// CloseBtnBox
			// 
			this.CloseBtnBox.Anchor = ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.CloseBtnBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CloseBtnBox.Location = new System.Drawing.Point(17, 17);
			this.CloseBtnBox.Name = "CloseBtnBox";
			this.CloseBtnBox.Size = new System.Drawing.Size(12, 12);
			this.CloseBtnBox.TabIndex = 0;
			this.CloseBtnBox.TabStop = false;
			this.CloseBtnBox.Visible = false;
			// 
			// m_stepIndicatorBar
			// 
			this.m_stepIndicatorBar.ActiveItem = -1;
			this.m_stepIndicatorBar.Anchor = ( (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.m_stepIndicatorBar.BackColor = System.Drawing.Color.FromArgb(212, 211, 204);
			this.m_stepIndicatorBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.m_stepIndicatorBar.RALVONOContextMenu = null;
			this.m_stepIndicatorBar.Location = new System.Drawing.Point(1, 656);
			this.m_stepIndicatorBar.Name = "m_stepIndicatorBar";
			this.m_stepIndicatorBar.Size = new System.Drawing.Size(814, 48);
			this.m_stepIndicatorBar.TabIndex = 0;
			// 
			// m_wizardTitle
			// 
			this.m_wizardTitle.Anchor = ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.m_wizardTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.m_wizardTitle.RALVONOContextMenu = null;
			this.m_wizardTitle.Location = new System.Drawing.Point(5, 5);
			this.m_wizardTitle.Name = "m_wizardTitle";
			this.m_wizardTitle.Size = new System.Drawing.Size(500, 10);
			this.m_wizardTitle.TabIndex = 1;
			this.m_wizardTitle.Text = "Wizard Title";
			this.m_wizardTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// m_stepPanel
			// 
			this.m_stepPanel.Anchor = ( ( ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.m_stepPanel.ControlAlignment = VelmeTro.Drawing.EnumControlAlignment.None;
			this.m_stepPanel.RALVONOContextMenu = null;
			this.m_stepPanel.Location = new System.Drawing.Point(10, 5);
			this.m_stepPanel.Name = "m_stepPanel";
			this.m_stepPanel.Size = new System.Drawing.Size(790, 600);
			this.m_stepPanel.TabIndex = 3;
			this.m_stepPanel.XYOffset = new System.Drawing.Point(0, 0);
			this.Controls.Add(this.m_stepPanel);
			this.Controls.Add(this.m_wizardTitle);
			this.Controls.Add(this.m_stepIndicatorBar);
			this.ExtendedHeight = 712;
			this.Size = new System.Drawing.Size(816, 712);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Creates the default wizard page
		/// </summary>
		protected void CreateOverviewPage()
		{
			m_OverviewPage.Parent = this;

			m_OverviewPage.Title = "Wizard Overview";

			m_OverviewPage.StepTitle = "Overview";
			m_OverviewPage.Description	= "Shows the sequence of steps that will be performed";

			m_OverviewPage.OverviewTitle = "Overview";
			m_OverviewPage.Location = new System.Drawing.Point(0,0);
			m_OverviewPage.Size = ClientSize;
			m_OverviewPage.Dock = DockStyle.Fill;

			// The overview occupies flow bar index OVERVIEW_ITEM_INDEX, and AddPage shifts regular
			// pages by the same amount.
			m_OverviewPage.StepNumber = RALVONOWizardFlowBar.OVERVIEW_ITEM_INDEX;
		}

		/// <summary>
		/// Adds an item to the flowbar
		/// </summary>
		protected void AddFlowbarItem(	string stepName,
			int		stepNumber )
		{
			IFlowItem item;
	
			item = new WizardFlowItem();
			// New items start inactive and disabled. EnableStep turns them on later.
			item.Active = false;
			item.Active = false;
			item.Attention = false;
			item.Disabled = true;
			item.Text = stepName;
			item.Index = stepNumber;
			if(m_stepIndicatorBar.ContainsItem(stepNumber))
			{
				m_stepIndicatorBar.RemoveItem(stepNumber);
			}
			m_stepIndicatorBar.AddItem(item);

		}

		/// <summary>
		/// Bubble given event
		/// </summary>
		protected void m_stepIndicatorBar_WizardClosing(object sender, CancelEventArgs e)
		{
			// The flow bar is expected to pass CancelStepChangeMessageArgs. Any other type makes
			// msg null, and reading CurrentStepName would then throw.
			CancelStepChangeMessageArgs	msg = e as CancelStepChangeMessageArgs;
			BasePage					page = (BasePage) m_pages[msg.CurrentStepName];
		
			if ( page != null )
			{
				// The page may cancel. OnClosing and the outside WizardClosing handlers run only
				// if nothing has set Cancel.
				page.ConfirmStepClosing( sender, e );
				if ( !e.Cancel )
				{
					page.OnClosing();
				}
			}

			if ( (!e.Cancel) && ( WizardClosing != null ) )
			{
				WizardClosing(sender, e);
			}
		}

		public System.Drawing.Size DisplaySize
		{
			get{ return m_stepPanel.Size;}
		}

		public StepOverviewItem[] Items
		{
			get
			{
				// Returns null rather than an empty array when no pages exist.
				StepOverviewItem[] items = null;
				if (m_pages.Count > 0)
				{
					items = new StepOverviewItem[m_pages.Count];
					foreach(BasePage page in m_pages.Values)
					{
						// Step numbers must run 1..Count before shifting, or the index goes out of
						// range. With an overview index of 0, step 1 lands at index 0.
						items[page.StepNumber-(1+RALVONOWizardFlowBar.OVERVIEW_ITEM_INDEX)] =
							page.ContentsEntry;
					}
				}
				return items;
			}
		}
		/// <summary>
		/// Bubble given event
		/// </summary>
		protected void m_stepIndicatorBar_StepChanging(object sender, CancelEventArgs e)
		{
			// set cancel before the event is fired
			e.Cancel = false;
			// Subscribers include the shown page's ConfirmStepChange, which ShowPage attached.
			if ( StepChanging != null )
			{
				StepChanging(sender, e);
			}

			// call the overwritable protected method	
			if ( !e.Cancel )
			{
				CancelStepChangeMessageArgs	msg = e as CancelStepChangeMessageArgs;
				// Leaving the overview calls no OnExitStep, because the overview is not in
				// m_pages.
				BasePage					page = (BasePage) m_pages[msg.CurrentStepName];

				if ( page != null )
				{
					page.OnExitStep();
				}
			}
		}

		/// <summary>
		/// Shows the new page
		/// </summary>
		protected void m_stepIndicator_StepChanged(object sender, EventArgs e)
		{
			// Outside handlers run before the new page is swapped in.
			if ( StepChanged != null )
			{
				StepChanged(sender, e);
			}
	
			StepChangeMessageArgs msg = e as StepChangeMessageArgs;
			if ( msg != null )
			{
				ShowPage( msg.StepName );
			}
		}

		public void ShowStep(string stepName)
		{
			// Nothing happens until at least one page is added, even for the overview. A name that
			// is neither the overview nor in m_pages gives null here, and reading NextStep would
			// throw.
			if (m_pages.Count > 0)
			{
				string nextStepName=string.Empty;
				if (stepName == m_OverviewPage.StepTitle)
				{
					nextStepName = m_OverviewPage.NextStep;
				}
				else
				{
					nextStepName = ((BasePage)m_pages[stepName]).NextStep;
				}

				// An empty NextStep enables nothing.
				if(nextStepName.Length>0)
				{
					EnableStep(nextStepName);
				}
				
				m_stepIndicatorBar.ShowStep(stepName);
				m_stepIndicatorBar.Refresh();
			}
		}

		public void ShowStep(int stepIndex)
		{
			m_stepIndicatorBar.ShowStep(stepIndex);
		}

		/// <summary>
		/// Bubbles the event
		/// </summary>
		private void m_stepIndicatorBar_StepAdded(object sender, EventArgs e)
		{
			if(StepAdded!= null)
			{
				StepAdded(sender,e);
			}
		}

		public void EnableStep( string stepName )
		{
			m_stepIndicatorBar.EnableStep( stepName );
		}

		public void EnableStep( string stepName, bool bEnable )
		{
			m_stepIndicatorBar.EnableStep( stepName, bEnable );
		}

		public void DisableCloseStep(bool bEnable)
		{
			m_stepIndicatorBar.DisableCloseStep(bEnable);
		}

		/// <summary>
		/// Special method because FlowBar is protected.
		/// </summary>
		public void SetWidthOfArrows(int nWidth)
		{
			m_stepIndicatorBar.WidthOfArrows = nWidth;
		}

		public string FirstStep
		{
			get
			{
				return m_OverviewPage.NextStep;
			}
			set
			{
				m_OverviewPage.NextStep = value;
				// The step is enabled at once, and ShowPage enables it again whenever the overview
				// is shown.
				EnableStep( value );
			}
		}

		public BasePage GetNamedPage(string pageTitle)
		{
			BasePage page = null;
			// The overview is matched by its Title ("Wizard Overview" by default), but other pages
			// are matched by StepTitle.
			if(pageTitle == m_OverviewPage.Title)
			{
				page = m_OverviewPage;
			}

			else
			{
				foreach(BasePage tmppage in m_pages.Values)
				{
					if(tmppage.StepTitle == pageTitle)
					{
						page = tmppage;
						break;
					}
				}
			}
			return page;
		}

		/// <summary>
		/// All pages by step title
		/// </summary>
		public Hashtable Pages
		{
			get
			{
				// Returns the live table. Changes made through it do not update the flow bar or
				// the overview page.
				return m_pages;
			}
		}
	}
}
