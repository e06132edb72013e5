/*
 * Main window of a browser for experiment files. It lists the files found under a chosen folder
 * and their nested elements in a tree, filtered by the selection criteria, and shows the selected
 * element's image with per-channel viewers, a frame slider and a metadata list. Choosing a folder
 * hands it to the experiment manager, whose posted messages refill the tree through RefreshList;
 * the resulting selection change runs SelectedExperimentItemChanged, which builds a one-frame
 * image description. ReloadImage then requests that frame asynchronously, and the frame-ready
 * message or the polling timer calls UpdateImage, which splits the frame into viewers that
 * ManageViewers lays out in a grid. Loading hands a whole file or one entry to the data manager,
 * keeping a progress bar and the tool status in step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using VelmeTro.GUI;
using VelmeTro.Drawing;
using VelmeTro.SubControls;

using SoftwarePatterns;

using TaldeVel;
using LifFileReader;
using LifFileBrowser.Properties;

using CyteZo;

using CommonlLifeToolStuctures;

namespace LifFileBrowser
{
	/// <summary>
	/// The form also acts as an image tool and as an application-wide message filter for the Ctrl+P
	/// shortcut.
	/// </summary>
	public class MainForm : LMSForm, IImageTool, IMessageFilter
	{
		/// <summary>
		/// One help object shared by every instance of the form; the constructor points it at this
		/// tool's page.
		/// </summary>
		static private LMSHelp m_LmsHelp = new LMSHelp();

		public static LMSHelp LmsHelp
        {
		 get { return m_LmsHelp; }
		}

		/// <summary>
		/// Windows message id for a key press, matched in PreFilterMessage.
		/// </summary>
		private const int WM_KEYDOWN = 0x0100;

		/// <summary>
		/// Viewer controls in the same order as the children of the main viewer panel;
		/// SetNumberOfChannelViewers keeps both lists in step.
		/// </summary>
		private ArrayList m_ChannelViewers = new System.Collections.ArrayList ();
		/// <summary>
		/// One frame of the selected element, laid out by SelectedExperimentItemChanged; null while
		/// nothing displayable is selected, and disposed when the selection changes.
		/// </summary>
		private DMImage m_CurrentImage = null;
		/// <summary>
		/// Selected element whose FrameReady event this form is subscribed to; only one element is
		/// subscribed at a time.
		/// </summary>
		private DCElement m_CurrentElement = null;
		/// <summary>
		/// True shows all visible channels merged in one viewer, false gives one viewer per
		/// channel; toggled by the overlay button.
		/// </summary>
		private Boolean					m_bOverlay				= true;
		/// <summary>
		/// Redraws every 200 ms while a frame load is pending; stopped when the frame-ready message
		/// arrives or a new selection starts.
		/// </summary>
		private Timer					m_ImageUpdateTimer		= new System.Windows.Forms.Timer();
		/// <summary>
		/// Blinks the browse tab caption while the experiment manager is working.
		/// </summary>
		private Timer					m_ShowBusyTimer			= new System.Windows.Forms.Timer();
		/// <summary>
		/// Each tick advances the load progress bar by one step.
		/// </summary>
		private Timer					m_ProgressBarTimer		= new System.Windows.Forms.Timer();
		/// <summary>
		/// Caption that the busy timer blinks, set from the scan state.
		/// </summary>
		private string					m_BrowsePanelCaption	= "Browse";

		/// <summary>
		/// Smallest byte step among the dimensions beyond the second; multiplied by the slider
		/// value to find a frame in the file.
		/// </summary>
		UInt64 m_CurrentMinDist        = 0;
		/// <summary>
		/// Bytes spanned by one two-dimensional frame of one channel block, as computed in
		/// SelectedExperimentItemChanged.
		/// </summary>
		UInt64 m_CurrentFrameSize      = 0;
		/// <summary>
		/// Product of the element counts of all dimensions beyond the second; the frame slider runs
		/// from 0 to this value minus 1.
		/// </summary>
		UInt64 m_CurrentNumberOfFrames = 1;


		CyteZo.Impl_Window m_WindowInterfaceImpl = null;
		CyteZo.Impl_ImageTool m_ImageToolImp = null;
		IObserver m_Observer = null;
		/// <summary>
		/// Write position into m_ElementList and the tree while RefreshList rebuilds them; rows at
		/// and past it after a rebuild are stale and get removed.
		/// </summary>
		int m_index = 0;

		/// <summary>
		/// Always false here, so the constructor removes the filter result tab; every thumbnail
		/// path checks for that tab before doing any work.
		/// </summary>
		private bool ThumbNailViewer = false;

		private System.ComponentModel.IContainer components = null;
		private LMSMainMenu m_mainMenu;
		private MenuCommand menuCmdHelp;
		private MenuCommand menuCmdHelpContent;
		private MenuCommand menuCmdAbout;
		private BrowsePanel m_browsePanel1;
		private LMSTabControl m_lmsTabControlViewer;
		private RALVONOPanel m_panel_MainViewer;
		private LMSToolBar m_ToolBarChannels;
		private ThumbnailFlowLayoutPanel m_flowLayoutPanel1;
		private LMSToolBar m_ToolBarViewer;
		private System.Windows.Forms.FlowLayoutPanel m_flowLayoutViewer;
		private RALVONOTrackBar m_trackBar_Pos;
		private FilterPanel m_filterPanel1;
		private RALVONOTabPage m_tabPageFilterResult;
		private RALVONOTabPage m_tabPageViewer;

		/// <summary>
		/// Wiring order matters: the posted-message handlers and the selection observer are
		/// attached before OnBrowse, so that work started from the folder dialog can already refill
		/// the tree.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();

			LmsHelp.Link("ERK_express_view.html");

			ExperimentManager.PostMessage_NewLif.GetHandler().Event          += new PostMessageChangeHandler(ModuleFileHolder_Event);
			PostMessage_UpdateImage.GetHandler().Event                       += new PostMessageChangeHandler(MainForm_Event);
			ExperimentManager.PostMessage_AnalyseReady.GetHandler().Event    += new PostMessageChangeHandler(AnaylseReadyEvent);

			m_ImageUpdateTimer.Tick += new EventHandler(m_ImageUpdateTimer_Tick);
			m_ShowBusyTimer.Tick    += new EventHandler(m_ShowBusyTimer_Tick);
			m_ProgressBarTimer.Tick += new EventHandler(m_ProgressBarTimer_Tick);

			// A change to an entry registered here refreshes the list only if
			// m_Observer_UpdateEvent also passes it to HaveEntriesChanged; both lists hold the
			// same seventeen entries.
			LifSelection LIFSelection = ApplicationLogic.Instance.LIFSelection;
			m_Observer = SubjectManager.CreateObserver(this.Name);
			m_Observer.UpdateEvent += new ObserverUpdateHandler(m_Observer_UpdateEvent);
			m_Observer.Register(LIFSelection.SubFolder);
			m_Observer.Register(LIFSelection.SearchNameCheckOption);
			m_Observer.Register(LIFSelection.FileSizeCheckOption);
			m_Observer.Register(LIFSelection.ImageSizeCheckOption);
			m_Observer.Register(LIFSelection.DateAfter);
			m_Observer.Register(LIFSelection.DateBefore);
			m_Observer.Register(LIFSelection.FileSize);
			m_Observer.Register(LIFSelection.ImageSize);
			m_Observer.Register(LIFSelection.DimensionsSearch);
			m_Observer.Register(LIFSelection.FullTextNameSearch);
			m_Observer.Register(LIFSelection.VoxelTypeOption);
			m_Observer.Register(LIFSelection.XZonly);
			m_Observer.Register(LIFSelection.ZthanLambdaOnly);
			m_Observer.Register(LIFSelection.BitResolution);
			m_Observer.Register(LIFSelection.NumberOfChannels);
			m_Observer.Register(LIFSelection.UseDateBefore);
			m_Observer.Register(LIFSelection.UseDateAfter);

			// Shows the folder dialog while the form is still being built, and hands a confirmed
			// folder to the experiment manager before the window appears.
			OnBrowse();

			m_WindowInterfaceImpl = new CyteZo.Impl_Window(this, Resources.ID_APP_NAME);
			m_WindowInterfaceImpl.Connect();
			m_ImageToolImp = new CyteZo.Impl_ImageTool(this, Resources.ID_APP_NAME);
			m_ImageToolImp.Connect();

			m_mainMenu.AddDropDownCommand("Appearance", null, new EventHandler(MainMenuClickAppearance));
			m_mainMenu.ApplicationDropDown = true;

			// The single overlay button starts checked to match m_bOverlay; its click handler
			// reads the new check state.
			ToolBarBtn overlayBtn = new ToolBarBtn();
			overlayBtn.Image = Resources._063_overlay;
			overlayBtn.Style = ToolBarBtnStyle.CheckButton;
			overlayBtn.CheckState = m_bOverlay;
			m_ToolBarViewer.Buttons.Add(overlayBtn);
			overlayBtn.Click += new EventHandler(ToolBarViewerButtonClick);

			m_browsePanel1.TreeView.AfterSelect += new TreeViewEventHandler(TreeView_AfterSelect);
			menuCmdAbout.Click += new EventHandler(menuCmdHelpAbout_Click);
			menuCmdHelpContent.Click += new EventHandler(menuCmdHelpContent_Click);
			m_trackBar_Pos.Scroll += new EventHandler(m_trackBar_Pos_Scroll);

			if (!ThumbNailViewer)
				m_lmsTabControlViewer.Controls.Remove(m_tabPageFilterResult);

			GUIRender.WindowDrag = true;
			GUIRender.NoWindowsTitleBar = true;
			Shadow = false;

			// The rules panel is replaced first, so the handler is attached to the new panel.
			FilterPanel.Instance.FilterPanelRules = new FilterControlPanel();
			FilterPanel.Instance.FilterPanelRules.ExtendedChanged += new EventHandler(FilterPanelRules_ExtendedChanged);
			FilterPanel.Instance.ButtonBrowse.Click += new EventHandler(ButtonBrowse_Click);
			BrowsePanel.Instance.Button_Load.Click += new EventHandler(Button_Load_Click);
			BrowsePanel.Instance.Button_LoadLif.Click += new EventHandler(Button_LoadLIF_Click);

			m_flowLayoutViewer.Layout += new LayoutEventHandler(m_flowLayoutViewer_Layout);
			m_panel_MainViewer.Layout += new LayoutEventHandler(m_panel_MainViewer_Layout);

			// Reapplies the panel order saved from the last session; MainMenuClickAppearance flips
			// the layout away from the designer order, in which the browse panel sits left of the
			// viewer.
			if (ApplicationLogic.Instance.LastAppereanceWasNice)
				MainMenuClickAppearance(null, new EventArgs());

			this.Shown += new EventHandler(MainForm_Shown);

			LMSHelp.HelpDiversion = new LMSHelp.HelpDiversionHandler(LifeToolsHelpDiversion.HelpDiversionHandler);
			// Registering as a message filter lets PreFilterMessage see key presses for every
			// window of the application.
			Application.AddMessageFilter(this);
		}

		/// <summary>
		/// Collapses the advanced filter once the window is visible.
		/// </summary>
		private void MainForm_Shown(object sender, System.EventArgs e)
		{
			FilterPanel.Instance.Panel_AdvancedFilter.SetExpandedState(false);
		}

		/// <summary>
		/// When the rules panel grows, the folder panel gives up the same height and the rules
		/// panel moves up by it, so the total height stays constant. Example: extended 300 and
		/// small 100; expanding gives a delta of 200, so the folder panel loses 200 and the rules
		/// panel top rises by 200, while collapsing gives -200 and undoes both.
		/// </summary>
		private void FilterPanelRules_ExtendedChanged(object sender, System.EventArgs e)
		{
			try
			{
				LMSControlPanel panel = (LMSControlPanel)sender;
				LMSControlPanel.ExtendedChangedArgs args = (LMSControlPanel.ExtendedChangedArgs)e;
				int delta = args.IsExtended ? args.ExtendedHeight - args.SmallHeight : args.SmallHeight - args.ExtendedHeight;
				FilterPanel.Instance.FilterPanelFolder.Height -= delta;
				panel.Top -= delta;
			}
			catch (Exception ex)
			{
				// A failed cast or resize is only traced; no message is shown.
				DebugTracer tracer = new DebugTracer();
				tracer.Write(ex);
				tracer.Trace();
			}
		}

		private void m_panel_MainViewer_Layout(object sender, LayoutEventArgs e)
		{
			ManageViewers();
		}

		private void m_flowLayoutViewer_Layout(object sender, LayoutEventArgs e)
		{
			UpdateChannelTrackBarSize();
		}

		/// <summary>
		/// The two load buttons pass a fixed answer so LoadSelectedFile skips its question: No
		/// loads just the selected entry, Yes loads the whole file.
		/// </summary>
		private void Button_Load_Click(object sender, System.EventArgs e)
		{
			LoadSelectedFile(System.Windows.Forms.DialogResult.No);
		}

		private void Button_LoadLIF_Click(object sender, System.EventArgs e)
		{
			LoadSelectedFile(System.Windows.Forms.DialogResult.Yes);
		}

		private void ButtonBrowse_Click(object sender, System.EventArgs e)
		{
			OnBrowse();
		}

		/// <summary>
		/// Adds at most one button per call, so positions must be filled in rising order from the
		/// current count. New buttons start checked, which shows every channel by default. Example:
		/// with one button, Pos 1 adds a second one and labels it, while Pos 3 would add a button
		/// at index 1 and then return without labelling anything.
		/// </summary>
		protected void SetChannelToolBarButton (int Pos, string text, Object tag)
		{
			if (Pos >= m_ToolBarChannels.Buttons.Count)
			{
				ToolBarBtn b = new ToolBarBtn ();
				b.Style = ToolBarBtnStyle.CheckButton;
				b.CheckState = true;
				m_ToolBarChannels.Buttons.Add (b);
				b.Click += new EventHandler(ToolBarChannelButtonClick);
			}
			// Catches a Pos more than one past the end, where the single added button does not sit
			// at Pos.
			if (Pos >= m_ToolBarChannels.Buttons.Count)
				return;

			ToolBarBtn currentBtn = m_ToolBarChannels.Buttons[Pos];
			currentBtn.Text = text;
			currentBtn.Tag  = tag;
        }

		/// <summary>
		/// Tag holds the channel index set by UpdateChannelButtons, or -1 for the Split button; any
		/// other click just redraws with the new check states.
		/// </summary>
		private void ToolBarChannelButtonClick (object sender, System.EventArgs e)
		{
			ToolBarBtn t = sender as ToolBarBtn;
			if (t != null)
			{
				if ((int)t.Tag == -1)
				{
					// Toggling split changes the number of channel buttons, so they are rebuilt
					// before the image is redrawn.
					m_bSplitRGB = !m_bSplitRGB;

					UpdateChannelButtons ();
				}
				UpdateImage ();
				ManageViewers ();
			}
        }

 
		private void menuCmdHelpContent_Click(object sender, System.EventArgs e)
		{
			m_LmsHelp.Show();
		}

		private void menuCmdHelpAbout_Click(object sender, System.EventArgs e)
		{
			string[]	sver = Application.ProductVersion.Split ('.', ' ');
			string		v	= "0.1";
			if (sver.Length == 4)
				v = sver[0] + "." + sver[1] + "." + sver[3] + " build " + sver[2];

			string	str = LifFileBrowser.Properties.Resources.ID_APP_NAME + "\nVersion " + v + "\n" + LifFileBrowser.Properties.Resources.ID_COPYRIGHT;

            LMSMessageBox.Show(this, str, "About");
        }

        private void TreeView_AfterSelect (object sender, TreeViewEventArgs e)
		{
			SelectedExperimentItemChanged();
		}

		/// <summary>
		/// Flips the global render style and repaints the whole form, children included, at once.
		/// </summary>
		private void MainMenuClickTheme (object sender, System.EventArgs e)
		{
			GUIRender.NewStyle = !GUIRender.NewStyle;
			this.Invalidate (true);
			this.Update ();
		}

		/// <summary>
		/// Swaps the horizontal places of the browse panel and the viewer tab control while keeping
		/// the gap between panels; the browse panel takes the filter panel's size and anchors to
		/// the side it moves to. Example: with the filter panel at 9..293, the browse panel at 302
		/// and the viewer at 593 and 674 wide, the gap is 9, so the viewer moves to 302 and the
		/// browse panel to 302 + 674 + 9 = 985, anchored right. The choice is saved for the next
		/// start.
		/// </summary>
		private void MainMenuClickAppearance (object sender, System.EventArgs e)
		{
            Size	SizeLMSTabControlViewer = m_lmsTabControlViewer.Size;
            Size	SizeFilterPanel         = m_filterPanel1.Size;
            AnchorStyles	anchorL         = m_lmsTabControlViewer.Anchor;
            AnchorStyles	anchorB         = m_browsePanel1.Anchor;

			// A viewer to the right of the browse panel means the designer order is in place.
			if (m_lmsTabControlViewer.Left > m_browsePanel1.Right)
			{
				int Between = m_browsePanel1.Left - m_filterPanel1.Right;
				m_lmsTabControlViewer.Left = m_filterPanel1.Right + Between;
				m_lmsTabControlViewer.Size = SizeLMSTabControlViewer;
				m_browsePanel1.Left        = m_lmsTabControlViewer.Right + Between;
				m_browsePanel1.Size        = SizeFilterPanel;
				m_browsePanel1.Anchor      = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
                ApplicationLogic.Instance.LastAppereanceWasNice = true;
				return;
			}
			else
			{
				int Between = m_lmsTabControlViewer.Left - m_filterPanel1.Right;
				m_browsePanel1.Left        = m_filterPanel1.Right + Between;
				m_lmsTabControlViewer.Size = SizeLMSTabControlViewer;
				m_lmsTabControlViewer.Left = m_browsePanel1.Right + Between;
				m_browsePanel1.Size        = SizeFilterPanel;
				m_browsePanel1.Anchor      = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                ApplicationLogic.Instance.LastAppereanceWasNice = false;
			}
		}

		/// <summary>
		/// Maps the scan state to the browse tab caption: the started and analysed states blink
		/// "Searching..." and "Parsing..." every 500 ms, and the write-ready state stops the
		/// blinking and restores "Browse". The caption is written at the end, so a stopped timer
		/// never leaves it blank.
		/// </summary>
		private void AnaylseReadyEvent(object source, PostMessageArgs e)
		{
			ExperimentManager.PostMessage_AnalyseReady message = (ExperimentManager.PostMessage_AnalyseReady)e.Information;

			m_ShowBusyTimer.Stop ();
			switch (message.State)
			{
				case ExperimentManager.EAnalyseState.eStarted:
					m_BrowsePanelCaption = "Searching...";
					m_ShowBusyTimer.Interval = 500;
					m_ShowBusyTimer.Start ();
					break;
				case ExperimentManager.EAnalyseState.eAnalyseReady:
					m_BrowsePanelCaption = "Parsing...";
					m_ShowBusyTimer.Interval = 500;
					m_ShowBusyTimer.Start ();
					break;
				case ExperimentManager.EAnalyseState.eWriteReady:
					m_BrowsePanelCaption = "Browse";
					m_ShowBusyTimer.Stop ();
					break;
			}
			m_browsePanel1.TabPageBrowse.Text = m_BrowsePanelCaption;
		}

		/// <summary>
		/// Runs before the base dispose so that no posted message reaches a form being torn down.
		/// Removing with new delegate instances works because delegates compare equal by target and
		/// method.
		/// </summary>
		protected void FirstStepDispose(bool disposing)
		{
			if (disposing)
			{
				// we don't want to trigger events if we are not visualized
				ExperimentManager.PostMessage_NewLif.GetHandler().Event          -= new PostMessageChangeHandler(ModuleFileHolder_Event);
				PostMessage_UpdateImage.GetHandler().Event                       -= new PostMessageChangeHandler(MainForm_Event); 
				ExperimentManager.PostMessage_AnalyseReady.GetHandler().Event    -= new PostMessageChangeHandler(AnaylseReadyEvent);

				m_WindowInterfaceImpl.Dispose ();

				m_ImageToolImp.Dispose ();

				((IDisposable)m_Observer).Dispose ();
			}
		}


        /// <summary>
        /// Refreshes only when one of the watched selection entries really changed, rebuilding the
        /// tree and, when the thumbnail tab exists, the thumbnails.
        /// </summary>
        private void m_Observer_UpdateEvent(object source, EventArgs e)
        {
            LifSelection LIFSelection = ApplicationLogic.Instance.LIFSelection;

            if (m_Observer.HaveEntriesChanged(LIFSelection.SubFolder,
                                              LIFSelection.SearchNameCheckOption,
                                              LIFSelection.FileSizeCheckOption,
                                              LIFSelection.ImageSizeCheckOption,
                                              LIFSelection.DateAfter,
                                              LIFSelection.DateBefore,
                                              LIFSelection.FileSize,
                                              LIFSelection.ImageSize,
                                              LIFSelection.FullTextNameSearch,
                                              LIFSelection.DimensionsSearch,
                                              LIFSelection.XZonly,
                                              LIFSelection.ZthanLambdaOnly,
                                              LIFSelection.VoxelTypeOption,
                                              LIFSelection.NumberOfChannels,
                                              LIFSelection.BitResolution,
                                              LIFSelection.UseDateAfter,
                                              LIFSelection.UseDateBefore
                                              ))
            {
                RefreshList();

                RefreshFlowPanel();
             }
        }

        /// <summary>
        /// The started thread's body calls Invoke, so the refresh itself runs on the UI thread.
        /// </summary>
        private void RefreshFlowPanel()
        {
            if (m_lmsTabControlViewer.Controls.Contains(m_tabPageFilterResult))
            {
                System.Threading.ThreadStart Starter = new System.Threading.ThreadStart(RefreshFlowPanelThread);
                System.Threading.Thread Thread = new System.Threading.Thread(Starter);
                Thread.Start();
            }
        }


        private delegate void SimpleDelegate();
        /// <summary>
        /// Fills the thumbnail panel by selecting every tree row in turn; DoEvents lets the
        /// selection handling for a row, whose UpdateImage adds a thumbnail while the tab exists,
        /// run before the next row is selected. Refreshing stays true across the loop, and the old
        /// selection is restored at the end.
        /// </summary>
        protected void RefreshFlowPanelThread()
        {
            if (InvokeRequired)
            {
                Invoke(new SimpleDelegate(RefreshFlowPanelThread));
                return;
            }

            ThumbnailFlowLayoutPanel.Instance.Clear();

            ThumbnailFlowLayoutPanel.Instance.Refreshing = true;

            int oldIndex = m_browsePanel1.TreeView.SelectedIndex;
            int N = m_browsePanel1.TreeView.Nodes.Count;
            for (int i = 0; i < N; ++i )
            {
                m_browsePanel1.TreeView.SelectedIndex = i;
                System.Windows.Forms.Application.DoEvents();
            }
            ThumbnailFlowLayoutPanel.Instance.Refreshing = false;

            m_browsePanel1.TreeView.SelectedIndex = oldIndex;
        }


        /// <summary>
        /// Redraws from the frame buffer on every tick until the frame-ready message stops the
        /// timer.
        /// </summary>
        private void m_ImageUpdateTimer_Tick(object sender, System.EventArgs e)
		{
			UpdateImage ();
		}


		/// <summary>
		/// Blinks by alternating the caption with an empty string on each tick.
		/// </summary>
		private void m_ShowBusyTimer_Tick(object sender, System.EventArgs e)
		{
			if (m_browsePanel1.TabPageBrowse.Text == "")
				m_browsePanel1.TabPageBrowse.Text = m_BrowsePanelCaption;
			else
				m_browsePanel1.TabPageBrowse.Text = "";
		}

		/// <summary>
		/// Wraps to the minimum instead of exceeding the maximum, so an endless series of ticks
		/// cycles the bar. Example: with a range of 0..100, a value of 100 plus 1 gives 0, and 40
		/// plus 1 gives 41.
		/// </summary>
		private void IncrementProgressBar(int Inc)
		{
			int		val;
			if (BrowsePanel.Instance.ProgressBar_Load.Value + Inc > BrowsePanel.Instance.ProgressBar_Load.Maximum)
				val = BrowsePanel.Instance.ProgressBar_Load.Minimum;
			else
				val = BrowsePanel.Instance.ProgressBar_Load.Value + Inc;
			BrowsePanel.Instance.ProgressBar_Load.Value = val;
		}


		private void m_ProgressBarTimer_Tick(object sender, System.EventArgs e)
		{
			IncrementProgressBar (1);
		}

		/// <summary>
		/// Handles the frame-ready message: it restores the caption that ReloadImage set to
		/// "Loading...", stops the polling timer and draws the finished frame.
		/// </summary>
		private void MainForm_Event(object source, PostMessageArgs e)
		{
			TabPageViewer.Text = "Viewer";

			m_ImageUpdateTimer.Stop ();
			UpdateImage ();
		}

		/// <summary>
		/// A newly read file changes the element list, so the tree is rebuilt.
		/// </summary>
		private void ModuleFileHolder_Event(object source, PostMessageArgs e)
		{
			RefreshList ();
		}

		/// <summary>
		/// A folder held back by AddElementToList together with its tree depth, written to the tree
		/// only when a matching element flushes the pending list.
		/// </summary>
		struct TAppendElement
		{
			public int Level;
			public DCElement Element;
			public TAppendElement (int L, DCElement El)
			{
				Level   = L;
				Element = El;
			}
		}
		/// <summary>
		/// Pending folders in the order they were met, outermost first.
		/// </summary>
		List<TAppendElement>	m_CompleteTreeViewElements = new List<TAppendElement> ();
		/// <summary>
		/// Guards RefreshList against re-entry and keeps SelectedExperimentItemChanged from acting
		/// while the tree is being rebuilt.
		/// </summary>
		bool					m_bRefeshListActive		   = false;


		/// <summary>
		/// Rebuilds the tree in place: m_index walks the existing rows, each row is overwritten or
		/// appended, and leftover rows at the end are removed, so the tree and m_ElementList keep
		/// the same length and order. Files whose elements are not read yet appear as a single row
		/// holding the ExperimentInfo, and other files add their filtered element tree. Afterwards
		/// the previously selected object is searched for by reference and reselected at its new
		/// row; if it is gone, row 0 is selected and shown.
		/// </summary>
		private void RefreshList()
		{
			// do not refresh within event !
			if (m_bRefeshListActive)
				return;

			m_bRefeshListActive = true;

			m_CompleteTreeViewElements.Clear ();

			bool noSelectionChangedExperimentsLoaded = true;

			try
			{
				m_browsePanel1.TreeView.BeginUpdate ();
				m_index = 0;
				int expIndex = 0;
				object currentSelection = null;
				// The selected object is taken before any rows are overwritten, because its index
				// may point to a different object afterwards.
				if (m_browsePanel1.TreeView.SelectedIndex >= 0)
				{
					int index = m_browsePanel1.TreeView.SelectedIndex;
					currentSelection = this.m_ElementList [index];
				}
				while (expIndex < ApplicationLogic.Instance.TheExperimentManager.Count)
                {
					ExperimentInfo exp = ApplicationLogic.Instance.TheExperimentManager.Get(expIndex);

                    // Files that fail the selection criteria add nothing.
                    if (!ApplicationLogic.Instance.LIFSelection.CheckExperiment(exp))
                    {
                        expIndex++;
                        continue;
                    }

					if (exp.RootElement != null)
						AddElementToList (0, exp.RootElement);
					else
					{
						string name = exp.DisplayName;
						if (m_index >= m_ElementList.Count) // insert a new element
						{
							m_ElementList.Add (exp);
							m_browsePanel1.TreeView.Nodes.Add (name);
						}
						else // replace a new element
						{
							m_ElementList[m_index] = exp;
							m_browsePanel1.TreeView.Nodes[m_index].Text = name;
						}
						++m_index;
					}

					expIndex++;
				}

				System.Windows.Forms.Application.DoEvents ();

				// Rows from m_index onward belong to the previous build; they are removed from the
				// end so that the lower indexes stay valid.
				while (m_index < m_ElementList.Count)
				{
					m_ElementList.RemoveAt (m_ElementList.Count-1);
					m_browsePanel1.TreeView.Nodes.RemoveAt (m_browsePanel1.TreeView.Nodes.Count-1);
				}

				if (currentSelection != null)
				{
					int max = m_ElementList.Count;
					for (int i = 0; i < max; i++)
						if (m_ElementList[i] == currentSelection)
						{
							noSelectionChangedExperimentsLoaded = false;
							// When the object is still at the same row, no selection change is
							// needed, and the flag set above already prevents the row-0 fallback.
							if (i != m_browsePanel1.TreeView.SelectedIndex)
							{
								m_bRefeshListActive = false;							// we know, that we will come back to RefreshList () just after SelectedIndex ()
								m_browsePanel1.TreeView.SelectedIndex = i;
								break;
							}
						}
				}
			}
			catch (Exception ex)
			{
				DebugTracer tracer = new DebugTracer();
				tracer.Write(ex);
				tracer.Trace();
				MessageBox.Show(ex.Message);
			}
			finally
			{
				m_browsePanel1.TreeView.EndUpdate ();
				m_bRefeshListActive = false;

				// Also reached when nothing was selected before the rebuild, in which case the
				// first row is selected and shown.
				if (noSelectionChangedExperimentsLoaded)
				{
					m_browsePanel1.TreeView.SelectedIndex = 0;
					SelectedExperimentItemChanged ();
				}
			}
		}


		/// <summary>
		/// Builds a row label indented by three dashes per level, followed by the type and the
		/// rounded size; for example level 2, name "Series1", type "Image" and 3,000,000 bytes give
		/// "------Series1 (Image 2 MB)".
		/// </summary>
		string CreateName (int Level, DCElement Element)
		{
			string prefix = "";
			for (int i = 0; i < Level; i++)
				prefix += "---";
			UInt64 val       = Element.WholeMemorySize;
			string name      = String.Format("{0}{1} ({2} {3})", prefix, Element.Name, Element.TypeName, CreateMemSizeSting (val));
			return name;
        }

        /// <summary>
        /// Writes at m_index and then advances it; an existing row keeps its text when it already
        /// holds the same element object, so unchanged rows are not relabelled.
        /// </summary>
        private void WriteElementToList(int Level, DCElement Element)
        {
            if (m_index >= m_ElementList.Count) // insert a new element
            {
                m_ElementList.Add(Element);
                m_browsePanel1.TreeView.Nodes.Add(new TreeNode(CreateName(Level, Element)));
            }
            else // replace a new element
            {
                if (m_ElementList[m_index] != Element)
                {
                    m_ElementList[m_index] = Element;
                    m_browsePanel1.TreeView.Nodes[m_index].Text = CreateName(Level, Element);
                }
            }
            m_index++;
        }

		/// <summary>
		/// Walks an element tree depth-first. A matching element first writes every pending folder
		/// and then itself. A non-matching element flagged by CheckElement is queued as pending;
		/// other non-matching experiments or collections are skipped with their whole subtree,
		/// while any other element is still searched below. After the children, each element that
		/// is not an image removes the most recent pending entry, if there is one.
		/// </summary>
		private void AddElementToList (int Level, DCElement Element)
		{
			bool AddFolderWhenRequested = false;
			if (ApplicationLogic.Instance.LIFSelection.CheckElement (Element, ref AddFolderWhenRequested))
			{
				if (m_CompleteTreeViewElements.Count > 0)
				{
					foreach (TAppendElement el in m_CompleteTreeViewElements)
						WriteElementToList (el.Level, el.Element);
					m_CompleteTreeViewElements.Clear ();
				}
				WriteElementToList (Level, Element);
			}
			else if (AddFolderWhenRequested)
			{
				m_CompleteTreeViewElements.Add (new TAppendElement (Level, Element));

			}
			else if (ApplicationLogic.Instance.LIFSelection.IsExperiment (Element) || ApplicationLogic.Instance.LIFSelection.IsCollection (Element))
				return;

			foreach (DCElement child in Element.Children)
				AddElementToList (Level+1, child);

			if (!ApplicationLogic.Instance.LIFSelection.IsImage (Element))
				if (m_CompleteTreeViewElements.Count>0)
					m_CompleteTreeViewElements.RemoveAt (m_CompleteTreeViewElements.Count - 1);
		}


		/// <summary>
		/// Grows or shrinks from the end. Each new viewer is placed at the matching child index, so
		/// the panel's child order matches m_ChannelViewers, and ManageViewers places the viewers
		/// in that order.
		/// </summary>
		private void SetNumberOfChannelViewers (int Number)
		{
			while (m_ChannelViewers.Count < Number)
			{
				Viewer viewer = new Viewer ();
				m_ChannelViewers.Add (viewer);
				m_panel_MainViewer.Controls.Add (viewer);
				m_panel_MainViewer.Controls.SetChildIndex (viewer, m_ChannelViewers.Count-1);
			}
			while (m_ChannelViewers.Count > Number)
			{
				Viewer viewer = (Viewer)m_ChannelViewers [m_ChannelViewers.Count - 1];
				m_ChannelViewers.RemoveAt (m_ChannelViewers.Count - 1);
				m_panel_MainViewer.Controls.Remove (viewer);
			}
		}
		/// <summary>
		/// For an RGB image, true gives each color component its own channel button instead of one
		/// button per color triple.
		/// </summary>
		private bool m_bSplitRGB = false;

		/// <summary>
		/// Parallel to the tree rows: entry i is the object behind row i, either an ExperimentInfo
		/// for a file whose elements are not listed, or a DCElement.
		/// </summary>
		private ArrayList m_ElementList = new ArrayList ();

        /// <summary>
        /// One entry per contiguous channel block in the file, holding the block's first channel
        /// and its file offset for frame 0; filled by SelectedExperimentItemChanged and read by
        /// ReloadImage.
        /// </summary>
        private List<ChannelOffsetInfo> m_ChannelInfo = new List<ChannelOffsetInfo>();

		/// <summary>
		/// Requests the frame chosen by the slider for every channel block. Each block goes to its
		/// compacted offset in m_CurrentImage and is read from its frame-0 offset plus the slider
		/// value times m_CurrentMinDist, m_CurrentFrameSize bytes per block. Example: blocks at 0
		/// and 2,621,440 with a step of 262,144 and a slider value of 3 are read from 786,432 and
		/// 3,407,872. The load is asynchronous, and the 200 ms timer redraws until the frame-ready
		/// message arrives.
		/// </summary>
		public void ReloadImage()
		{
			try
			{
				if (m_CurrentElement == null || m_CurrentImage == null)
					return;

				TabPageViewer.Text = "Loading...";

				List<ChannelMemory>	ChannelsToLoad = new List<ChannelMemory>();
				TaldeVel.DMImageDescription imageDesc = m_CurrentImage.GetImageDescription();
                foreach (ChannelOffsetInfo chInfo in m_ChannelInfo)
                {
                    ChannelMemory channelToLoad;
                    channelToLoad.ImageOffset = imageDesc.GetChannelDescription(chInfo.ChannelNr).MemoryOffset.BytesInc;
                    channelToLoad.FileOffset = chInfo.Offset + m_CurrentMinDist * (UInt64)m_trackBar_Pos.Value;
                    ChannelsToLoad.Add(channelToLoad);
                }

                m_CurrentElement.AsyncLoadFrame (m_CurrentImage, ChannelsToLoad, m_CurrentFrameSize);

				m_ImageUpdateTimer.Interval = 200;
				m_ImageUpdateTimer.Start ();
			}
			catch (Exception ex)
			{
				DebugTracer tracer = new DebugTracer();
				tracer.Write(ex);
				tracer.Trace();
			}
		}


		// if there is only one channel and "Split RGB" is not selected 
		// then the respective channel is not ToolBarButton.CheckState (but it is shown)
		private bool __ShowChannel (int channel)
		{
			if (channel == 0 && m_ToolBarChannels.Buttons.Count == 1)
				return true;

			if (channel >= m_ToolBarChannels.Buttons.Count)
				return false;

			ToolBarBtn channelButton = m_ToolBarChannels.Buttons [channel];
			if (channelButton == null || !channelButton.CheckState)
				return false;
			return true;
		}

		/// <summary>
		/// Rebuilds the viewers from m_CurrentImage without reading the file. In overlay mode the
		/// shown channels are copied into one description, with offsets made relative to the first
		/// copied channel so that GetSubImage can start there; otherwise each shown channel gets
		/// its own viewer and description. The toolbars appear only for multi-channel images, and
		/// the slider only when there is more than one frame.
		/// </summary>
		public void UpdateImage()
		{
			bool	bHasImage  = false;
			bool	bMultiChannel = false;
			int     oldChannelToolbarButtonCount = m_ToolBarChannels.Buttons.Count;
			if (m_CurrentImage != null)
			{
				TaldeVel.DMImageDescription	desc = m_CurrentImage.GetImageDescription();
				TaldeVel.DMImageDescription	imageDesc = (TaldeVel.DMImageDescription) desc.Clone();

				bHasImage     = true;
				bMultiChannel = desc.NumberOfChannels > 1;

				int nrChannels = desc.NumberOfChannels;

				bool	bRGBSplit = false;
				// In an unsplit RGB image, three components form one channel; for example 6
				// components give 2 channels, each copied as three descriptions starting at three
				// times the channel index.
				if (desc.IsRGBImage() && !m_bSplitRGB)
				{
					bRGBSplit   = true;
					nrChannels /= 3;
				}

				if (m_bOverlay)
				{
					SetNumberOfChannelViewers (1);

					imageDesc.RemoveAllChannelDescriptions ();
					UInt64	minOffset = 0;
					for (int i = 0; i < nrChannels; ++i)
					{
						if (__ShowChannel (i)) 
						{
							int start   = i;
							int numCopy = 1;
							if (bRGBSplit)
							{
								start     *= 3;
								numCopy    = 3;
							}

							for (int k = 0; k < numCopy; ++k)
							{
								TaldeVel.DMChannelDescription	chanDesc =
									(TaldeVel.DMChannelDescription)desc.GetChannelDescription (start+k).Clone();

								// Example: channel offsets 0, 262,144 and 524,288 with channel 0
								// hidden; the first copied offset 262,144 becomes minOffset, which
								// gives offsets 0 and 262,144 inside a sub-image starting at
								// 262,144.
								UInt64	offset  = chanDesc.MemoryOffset.BytesInc;
								if (imageDesc.NumberOfChannels == 0)
									minOffset = offset;
								offset -= minOffset;

								chanDesc.MemoryOffset.BytesInc = offset;
								imageDesc.AddChannelDescription (chanDesc, true);
							}
						}
					}
					Viewer viewer = (Viewer)m_ChannelViewers[0];
					if (imageDesc.NumberOfChannels > 0)
					{
						string text = "Overlay";
						// A single-channel image is labelled as channel 1 rather than as an
						// overlay.
						if (desc.NumberOfChannels == 1)
							text = "Channel 1";

						TaldeVel.IImage image = m_CurrentImage.GetSubImage (minOffset, imageDesc);
						viewer.SetImage (image, text);
						// Thumbnails are collected only while the filter result tab is part of the
						// tab control.
						if (m_lmsTabControlViewer.Controls.Contains (m_tabPageFilterResult))
							ThumbnailFlowLayoutPanel.Instance.AddImage (LifFileBrowser.Viewer.GetBitmap (image), m_browsePanel1.TreeView.SelectedNode.Text);
                    }
					else
						SetNumberOfChannelViewers (0);
				}
				else
				{
					// Viewers are counted first so that SetNumberOfChannelViewers creates all of
					// them before they are filled in channel order.
					int numberOfChannels = 0;
					for (int i = 0; i < desc.NumberOfChannels; ++i)
						if (__ShowChannel (i))
							numberOfChannels++;

					SetNumberOfChannelViewers(numberOfChannels);

					numberOfChannels = 0;
					for (int i = 0; i < desc.NumberOfChannels; ++i)
					{
						if (__ShowChannel (i))
						{
							// remove all
							imageDesc.RemoveAllChannelDescriptions ();
							int start   = i;
							int numCopy = 1;
							if (bRGBSplit)
							{
								start     *= 3;
								numCopy    = 3;
							}

							UInt64  minOffset = 0;

							for (int k = 0; k < numCopy; ++k)
							{
								TaldeVel.DMChannelDescription	chanDesc =
										(TaldeVel.DMChannelDescription)desc.GetChannelDescription (start+k).Clone();

								// Each viewer's sub-image starts at its own first component, whose
								// offset becomes 0.
								if (k == 0) // min
									minOffset = chanDesc.MemoryOffset.BytesInc;

								chanDesc.MemoryOffset.BytesInc -= minOffset;
								imageDesc.AddChannelDescription (chanDesc, true);
							}
								
							TaldeVel.IImage image = m_CurrentImage.GetSubImage (minOffset, imageDesc);
							Viewer viewer = (Viewer)m_ChannelViewers[numberOfChannels];
							viewer.SetImage (image, "Channel " + (i+1).ToString ());
							numberOfChannels++;

							if (m_lmsTabControlViewer.Controls.Contains (m_tabPageFilterResult))
								ThumbnailFlowLayoutPanel.Instance.AddImage (LifFileBrowser.Viewer.GetBitmap (image), m_browsePanel1.TreeView.SelectedNode.Text);
						}
					}
				}
			}
			else
				SetNumberOfChannelViewers (0);

			if (bMultiChannel)
			{
				m_ToolBarViewer.Show();
				m_ToolBarChannels.Show ();
			}
			else
			{
				m_ToolBarViewer.Hide();
				m_ToolBarChannels.Hide ();
			}
        
			if (bHasImage) 
			{
				if (m_CurrentNumberOfFrames > 1)
				{
					// The range is set before the value check, so a slider left beyond the new
					// maximum goes back to frame 0.
					m_trackBar_Pos.SetRange (0, (int)m_CurrentNumberOfFrames - 1);
					if (m_trackBar_Pos.Value > m_trackBar_Pos.Maximum)
						m_trackBar_Pos.Value = 0;
					bool bChanged = !m_trackBar_Pos.Visible;
					bChanged      |= oldChannelToolbarButtonCount != m_ToolBarChannels.Buttons.Count;
					m_trackBar_Pos.Show ();
					UpdateChannelTrackBarSize ();
				}
				else
				{
					m_trackBar_Pos.Value = 0;
					m_trackBar_Pos.Hide ();
				}
			}
			else
				m_trackBar_Pos.Hide ();
		}

		/// <summary>
		/// Re-entry guard for UpdateChannelTrackBarSize.
		/// </summary>
		private bool __UpdateChannelTrackBarSize = false;
		/// <summary>
		/// Stretches the slider over the width left in the bottom bar after the toolbars, with
		/// 10-pixel margins; for example a bar 660 wide with the viewer toolbar ending at 194 gives
		/// a slider 660 - 204 - 10 = 446 wide. Resizing can raise layout events that call back
		/// here, which the guard stops.
		/// </summary>
		private void UpdateChannelTrackBarSize ()
		{
			if (__UpdateChannelTrackBarSize) // never re-enter (cause of visibility events)
				return;

			__UpdateChannelTrackBarSize = true;
			try
			{
				m_flowLayoutViewer.SuspendLayout ();

				int	deltaY = m_ToolBarViewer.Top;

				int		deltaX =                m_ToolBarViewer.Visible  ? m_ToolBarViewer.Right + 10 :
								   m_ToolBarChannels.Visible ? m_ToolBarViewer.Right + 10 :
																	      m_ToolBarChannels.Left;
				Size	sizeTrackBar	= new Size (m_flowLayoutViewer.Width - deltaX - 10, m_trackBar_Pos.Height);
				Point	locTrackBar		= new Point (deltaX, deltaY);
				if (m_trackBar_Pos.Size != sizeTrackBar)
					m_trackBar_Pos.Size = sizeTrackBar;

				m_flowLayoutViewer.ResumeLayout ();
			}
			finally
			{
				__UpdateChannelTrackBarSize = false;
			}
		}


		private void m_button_Browse_Click (object sender, System.EventArgs e)
		{
			OnBrowse ();
		}

		/// <summary>
		/// A cancelled dialog changes nothing. A confirmed path is saved as the last browse path
		/// even when the folder does not exist. An existing folder goes into the browse history,
		/// and the string returned from that history is passed with the path to the experiment
		/// manager. Clearing SubFolder afterwards changes a watched selection entry, which the
		/// observer can pick up.
		/// </summary>
		private void OnBrowse ()
		{
			FormSelectPath form = new FormSelectPath();

			DialogResult res = form.ShowDialog(this);

			if (res != DialogResult.OK)
				return;

			string path = FolderInfo.AssureTrailingSeparator(form.BrowsePath);
			ApplicationLogic.Instance.LastBrowsePath = path;
			
			try
			{
				if (System.IO.Directory.Exists(path)) // don't care wether there is the slash at the end "C:\" or not "C:"
				{
					// store in C# style "C:\\Folder" 
					string parth = ApplicationLogic.Instance.StoreInBrowseHistory (path);
					ApplicationLogic.Instance.TheExperimentManager.Create(path, parth);
				}
				else
					VelmeTro.GUI.LMSMessageBox.Show(this, "The folder\n" + path + "\ndoes not exist or is not accessible!", LifFileBrowser.Properties.Resources.ID_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				DebugTracer tracer = new DebugTracer();
				tracer.Write(ex);
				tracer.Trace();
			}
            ApplicationLogic.Instance.LIFSelection.SubFolder.Value = "";
			/// it seems, that this has someting to do with the mousedown,wait in LMSTreeViewXX
			/// without this line, wait cursor will be shown in treeview
			this.Cursor = Cursors.Arrow;							
		}
																			
		/// <summary>
		/// Create the informative UI Memory size (Byte, KB, MB, GB) 
		/// </summary>
		/// <param name="Size"> The given memory size in byte</param>
		/// <returns></returns>
		private string CreateMemSizeSting (UInt64 Size)
		{
			string unit = "Byte";

			// Each step divides by 1024 with truncation once the value exceeds 2000; for example
			// 3,000,000 bytes gives 2929 KB and then "2 MB", while 1500 stays "1500 Byte".
			if (Size > 2000)
			{
				Size /= 1024;
				unit = "KB";
			}
			if (Size > 2000)
			{
				Size /= 1024;
				unit = "MB";
			}
			if (Size > 2000)
			{
				Size /= 1024;
				unit = "GB";
			}
			return Size.ToString() + " " + unit;
        }

        /// <summary>
        /// Adds one metadata row per line; empty lines are dropped, so the blank line some callers
        /// put after the name does not show.
        /// </summary>
        private void ShowImageDescription (string Description)
		{
			string [] NewLine = { "\r\n" };
			string [] lines = Description.Split (NewLine, StringSplitOptions.RemoveEmptyEntries);
			BrowsePanel.Instance.ListViewMetaData.Items.Clear ();
			foreach (string line in lines)
				BrowsePanel.Instance.ListViewMetaData.Items.Add (line);
			BrowsePanel.Instance.ListViewMetaData.Invalidate (true);
		}
		
		/// <summary>
		/// Labels one button per channel "1", "2", ... with its index as tag, adds a "Split" button
		/// tagged -1 for RGB images, then removes any buttons beyond the needed count; existing
		/// buttons keep their check state. Example: an unsplit RGB image with 3 components gets the
		/// buttons "1" and "Split".
		/// </summary>
		private void UpdateChannelButtons ()
		{
			if (m_CurrentElement == null)
				return;
			TaldeVel.DMImageDescription	desc = m_CurrentElement.ImageDescription;
			int numChannels = desc.NumberOfChannels;
			if (desc.IsRGBImage() && !m_bSplitRGB)
				numChannels /= 3;
			for (int i = 0; i < numChannels; ++i)
			{
				SetChannelToolBarButton (i, (i+1).ToString(), i);
			}

			int numNeeded = numChannels;
			if (desc.IsRGBImage())
			{
				SetChannelToolBarButton (numChannels, "Split", -1);
				numNeeded++;
				ToolBarBtn split = m_ToolBarChannels.Buttons[numChannels];

				// The handler is detached while CheckState is set to m_bSplitRGB and then attached
				// once, so the split button carries exactly one subscription.
				split.Click -= new EventHandler(ToolBarChannelButtonClick);
				split.CheckState = m_bSplitRGB;
				split.Click += new EventHandler(ToolBarChannelButtonClick);
			}

			while (m_ToolBarChannels.Buttons.Count > numNeeded)
			{
				int last = m_ToolBarChannels.Buttons.Count - 1;
				ToolBarBtn lastBtn = m_ToolBarChannels.Buttons[last];
				// Detaching before removal leaves no handler on the discarded button.
				lastBtn.Click -= new EventHandler(ToolBarChannelButtonClick);
				m_ToolBarChannels.Buttons.RemoveAt (last);
			}
		}

		/// <summary>
		/// Drops the previous element's subscription and image, then handles the selected row. A
		/// file row creates its reader and fires the new-file message, which rebuilds the tree. An
		/// element with at least two dimensions gets a compact one-frame description and metadata
		/// text, and other elements get only a short text. Both paths redraw and lay out the
		/// viewers, and only the image path also reloads the frame.
		/// </summary>
		private void SelectedExperimentItemChanged()
		{
			try
			{
			if (m_bRefeshListActive)
				return;

			TaldeVel.DMImageDescription	desc = null;
			
			// disconnect
			if (m_CurrentElement != null)
				m_CurrentElement.FrameReady -= new LifFileReader.LifReader.FrameReadyHandler(m_CurrentElement_FrameReady);
			
			m_CurrentElement = null;

			// dispose current one
			if (m_CurrentImage != null)
			{
				m_CurrentImage.Dispose();
				m_CurrentImage = null;
			}

			if (this.m_browsePanel1.TreeView.SelectedIndex >= 0)
			{
				int index = this.m_browsePanel1.TreeView.SelectedIndex;
				object obj = this.m_ElementList [index];
				if (obj is DCElement)
				{
					m_CurrentElement = (DCElement)obj;
					m_CurrentElement.FrameReady += new LifFileReader.LifReader.FrameReadyHandler(m_CurrentElement_FrameReady);
					desc    = m_CurrentElement.ImageDescription;
				}
				else if (obj is ExperimentInfo)
				{
					ExperimentInfo exp = (ExperimentInfo)obj;
					exp.CreateReader ();
					ExperimentManager.PostMessage_NewLif message = new ExperimentManager.PostMessage_NewLif (0);
					message.Fire ();
				}
			}
			// Without a two-dimensional description, m_CurrentImage stays null, so UpdateImage
			// removes every viewer.
			if (desc == null || desc.NumberOfDimensions < 2)
			{
				if (m_CurrentElement != null)
				{
					string text = m_CurrentElement.Name + "\r\n";
					text += "\r\n" + m_CurrentElement.TypeName;
					text += "\r\n" + m_CurrentElement.LIFFileName ();
					text += "\r\nMem Size: " + CreateMemSizeSting (m_CurrentElement.WholeMemorySize);

					this.ShowImageDescription(text);
				}
				UpdateImage();
				ManageViewers();
				return;
			}

			DMImageDescription	imageDesc = (TaldeVel.DMImageDescription)desc.Clone();
			imageDesc.RemoveAllDimDescriptions();
			imageDesc.AddDimDescription (desc.GetDimDescription(0), true);
			imageDesc.AddDimDescription (desc.GetDimDescription(1), true);
			// Byte depth of one sample: 8 bits give 1, and every other resolution gives 2.
			UInt64	depth     = (UInt64)(desc.GetChannelDescription (0).Resolution == 8 ? 1 : 2); // only allow 8 and 16 bit images
			UInt64	W         = desc.GetDimDescription(0).NumberOfElements;
			UInt64	incW      = desc.GetDimDescription(0).MemoryIncrement.BytesInc;
			UInt64	H         = desc.GetDimDescription(1).NumberOfElements;
			UInt64	incH      = desc.GetDimDescription(1).MemoryIncrement.BytesInc;
			// Bytes from the first to the last sample of one frame; for example 512 x 512 at 8
			// bits with incW 1 and incH 512 gives 511*512 + 511 + 1 = 262,144.
			m_CurrentFrameSize = (H-1) * incH + (W-1) * incW + depth;

			imageDesc.RemoveAllChannelDescriptions();
			UInt64	offsetStart   = 0;
			UInt64	offsetCurrent = 0;

            // Channel 0 always starts the first block, at offset 0 of frame 0.
            m_ChannelInfo.Clear();
            m_ChannelInfo.Add(new ChannelOffsetInfo(0, 0));

			for (int i = 0; i < desc.NumberOfChannels; ++i)
			{
				DMChannelDescription	chanDesc = desc.GetChannelDescription (i);
				
				UInt64	offset = chanDesc.MemoryOffset.BytesInc - offsetStart;
                // A channel starting at or beyond one frame size lies in its own block in the
                // file, so it is packed right after the previous channel and its file offset is
                // recorded. Example: with a frame size of 262,144, a channel 1 at 2,621,440
                // becomes 262,144 in the image and adds the block (1, 2,621,440). Channels within
                // the frame size keep their offset and are read with the preceding block.
                if (offset >= m_CurrentFrameSize)
                {
                    offset = offsetCurrent + m_CurrentFrameSize;
                   m_ChannelInfo.Add(new ChannelOffsetInfo(i, chanDesc.MemoryOffset.BytesInc));
                }

                chanDesc.MemoryOffset.BytesInc = offset;
				offsetCurrent = offset;

				imageDesc.AddChannelDescription (chanDesc, true);
			}

			m_CurrentNumberOfFrames = 1;
			m_CurrentMinDist        = 0;
			// The slider walks all remaining dimensions as one index, with the smallest byte step
			// as the stride between frames; for example 10 slices of 262,144 bytes and 5 time
			// points of 2,621,440 give 50 frames and a stride of 262,144.
			for (int i = 2; i < desc.NumberOfDimensions; ++i)
			{
				DMDimensionDescription	dimDesc = desc.GetDimDescription(i);
				m_CurrentNumberOfFrames *= dimDesc.NumberOfElements;
				if (m_CurrentMinDist == 0 || m_CurrentMinDist > dimDesc.MemoryIncrement.BytesInc)
					m_CurrentMinDist = dimDesc.MemoryIncrement.BytesInc;
			}

			// optimize
			UpdateChannelButtons ();
			
			// The image is created from the compact description, so it holds one frame of every
			// channel, which ReloadImage then fills.
			m_CurrentImage = DMImage.CreateNewImage ("Dummy", "", imageDesc);
			if (m_CurrentNumberOfFrames > 1)
			{
				m_trackBar_Pos.SetRange (0, (int)(m_CurrentNumberOfFrames-1));

				if (m_trackBar_Pos.Value > m_trackBar_Pos.Maximum)
					m_trackBar_Pos.Value = 0;
			}
			else
				m_trackBar_Pos.Value = 0;

			string new_text = m_CurrentElement.Name + "\r\n";
			string imagesize    = "";
			string units        = "(";
			string voxelsize    = "";
			string voxelunits   = "";
			string unitsvoxel   = "(";
			// Each dimension adds its element count, its total length and its length per element;
			// for example 512 elements over a length of 100 give a voxel size of about 0.195. Zero
			// elements count as one, which avoids a division by zero.
			for (int i = 0; i < desc.NumberOfDimensions; i++)
			{
				if (i > 0)
				{
					imagesize   += " x ";
					voxelsize   += " x ";
					voxelunits  += " x ";
				}
				DMDimensionDescription	dimDesc = desc.GetDimDescription(i);
				imagesize  += dimDesc.NumberOfElements.ToString();
				units      += dimDesc.DimensionTag;

				RALVONOQuantity	sizeQ = new RALVONOQuantity();
				sizeQ.BaseUnit = dimDesc.Unit;
				sizeQ.Value    = dimDesc.Length;
				voxelsize  += sizeQ.ToNiceFormattedString ();
				unitsvoxel += dimDesc.DimensionTag;

				RALVONOQuantity	voxelQ = new RALVONOQuantity();
				voxelQ.BaseUnit = dimDesc.Unit;
				voxelQ.Value    = dimDesc.Length / (dimDesc.NumberOfElements > 0 ? dimDesc.NumberOfElements : 1);
				voxelunits += voxelQ.ToNiceFormattedString ();
			}
			units      += ")";
			unitsvoxel += ")";

			string user_comment = m_CurrentElement.UserComment;
			if (user_comment.Length > 0)
				new_text += user_comment + "\r\n"; ;

			new_text += imagesize + " " + units;
			new_text += "\r\n" + voxelsize+ " " + units;

			new_text += "\r\nVoxel Size: " + voxelunits + " " + unitsvoxel;
			DateTime  StartTime   =  default(DateTime); 
			DateTime  StopTime    =  default(DateTime);
			m_CurrentElement.GetTimeStamps(ref StartTime, ref StopTime);
			new_text += "\r\nStart Time: " + StartTime.ToShortDateString() + " " + StartTime.ToLongTimeString();
			new_text += "\r\nResolution: " + m_CurrentElement.ImageDescription.GetChannelDescription (0).Resolution + " bits";

			System.Xml.XmlElement XMLPropertiesNode = m_CurrentElement.XMLPropertiesNode;
			// Only children named ValueProp are listed, each as the name, value and unit taken
			// from its attributes.
			if (XMLPropertiesNode != null)
			{
                foreach (System.Xml.XmlElement XMLNode in XMLPropertiesNode.ChildNodes)
                {
                    if (XMLNode.Name == "ValueProp")
                        new_text += string.Format("\r\n{0}: {1} {2} ", XMLNode.GetAttribute("Name"), XMLNode.GetAttribute("Value"), XMLNode.GetAttribute("Unit"));
                }
            }

    		new_text += "\r\n" + m_CurrentElement.LIFFileName();

			this.ShowImageDescription(new_text);
			}
			catch (Exception ex)
			{
				// On failure the image is dropped and the code below still runs: ReloadImage
				// returns at once and UpdateImage clears the viewers.
				this.m_CurrentImage = null;
				DebugTracer tracer = new DebugTracer();
				tracer.Write(ex);
				tracer.Trace();
			}

			// The polling timer of the previous load is stopped before the new request starts it
			// again.
			m_ImageUpdateTimer.Stop ();
			ReloadImage ();
			UpdateImage ();
			ManageViewers ();
		}

		private void m_checkedListBox_Experiment_SelectedIndexChanged (object sender, System.EventArgs e)
		{
			SelectedExperimentItemChanged ();
		}


		/// <summary>
		/// Turns the element's frame-ready callback into a posted PostMessage_UpdateImage, which
		/// MainForm_Event handles.
		/// </summary>
		private void m_CurrentElement_FrameReady()
		{
			PostMessage_UpdateImage message = new PostMessage_UpdateImage();
			message.Fire ();
		}

		/// <summary>
		/// Message type with no payload; it only signals that a requested frame has arrived.
		/// </summary>
		class PostMessage_UpdateImage : TPostMessage<PostMessage_UpdateImage>
		{
		}

		private void m_panel_MainViewer_Resize (object sender, System.EventArgs e)
		{
			ManageViewers ();
		}

		/// <summary>
		/// Lays the viewers out in a near-square grid of C columns and R rows, gives all of them
		/// the first viewer's optimal size for one cell and centres the grid in the panel. Example:
		/// 5 viewers in a 660 x 752 panel give C = 3, R = 2 and cells of 220 x 376. The viewers
		/// fill the grid row by row in child order.
		/// </summary>
		private void ManageViewers ()
		{
			int nr = m_panel_MainViewer.Controls.Count;
			// The early return also keeps the access to the first viewer below from failing when
			// no viewer exists.
			if (nr == 0)
				return;
			int C = (int)Math.Ceiling (Math.Sqrt ((double)nr));
			int R = (int)Math.Ceiling ((double)nr / (double)C);

			int W = m_panel_MainViewer.Width  / C;
			int H = m_panel_MainViewer.Height / R;

			int X = 0;
			int Y = 0;

			Size	size			= ((Viewer)m_ChannelViewers [0]).GetOptimalSize (new Size (W, H));
			int		inBetweenX = (m_panel_MainViewer.Width  - C * size.Width ) / 2;
			int		inBetweenY = (m_panel_MainViewer.Height - R * size.Height) / 2;

			int i = 0;
			foreach (Viewer viewer in m_panel_MainViewer.Controls)
			{
				int x = i % C;
				int y = i / C;

				viewer.Size     = size;
                viewer.Location = new Point(inBetweenX + x * viewer.Width, inBetweenY + y * viewer.Height);

				X += W;
				i++;
			}
		}

		private void m_trackBar_Pos_Scroll (object sender, System.EventArgs e)
		{
			ReloadImage ();
			UpdateImage ();
		}
		

		/// <summary>
		/// Progress callback from the data container: it copies the percentage to the tool status
		/// and to the bar, then forces a repaint so the bar moves during the load call.
		/// </summary>
		void LoadSaveCallback (string CurrentElementName, int ElementNr, int NumberOfElements, double ProgressPercentage)
		{
			m_ImageToolImp.Status.IsProcessing	= true;
			m_ImageToolImp.Status.Progress		= ProgressPercentage;
			m_ImageToolImp.Status.SubmitChanges();

			BrowsePanel.Instance.ProgressBar_Load.Value = (int)ProgressPercentage;
			BrowsePanel.Instance.ProgressBar_Load.Update ();

			this.Update (); // we always want to display the correct Progress
		}
		
		/// <summary>
		/// During a load the bar replaces both load buttons; its 0..100 range matches the
		/// percentage from LoadSaveCallback.
		/// </summary>
		private void ShowProgressBar (bool Show)
		{
			if (Show)
			{
				BrowsePanel.Instance.Button_Load.Hide ();
                BrowsePanel.Instance.Button_LoadLif.Hide ();
				BrowsePanel.Instance.ProgressBar_Load.Minimum = 0;
				BrowsePanel.Instance.ProgressBar_Load.Maximum = 100;
				BrowsePanel.Instance.ProgressBar_Load.Value = 0;
                BrowsePanel.Instance.ProgressBar_Load.Show();
				BrowsePanel.Instance.Button_Load.Parent.Update ();
			}
			else
			{
                BrowsePanel.Instance.ProgressBar_Load.Hide();
                BrowsePanel.Instance.Button_Load.Show();
                BrowsePanel.Instance.Button_LoadLif.Show();
			}
		}

		/// <summary>
		/// Loads the whole file. A file already open in the data manager is refused, so it is not
		/// loaded twice.
		/// </summary>
		private void LoadFile (string ExperimentFileName)
		{
			int ResultID = 0;
			bool out_success = false;
			try
			{
				// if a lif is completely loaded the elements will get a datacontainer-ID
				// and no real loading will occur if a new point occurs
				// here we check if this experiment is already known
                if (DataManager.Instance.IsExperimentOpen(ExperimentFileName))
				{
					string errorStr = "Experiment is already open\r\n" + ExperimentFileName;
                    MessageBox.Show(errorStr, "Load", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				m_ImageToolImp.Status.IsProcessing		= true;
				m_ImageToolImp.Status.CurrentResultID	= 0;
				m_ImageToolImp.Status.Progress			= 0;
				ShowProgressBar (true);

                TaldeVel.DataContainerClient.LoadSaveCallback	cb = new TaldeVel.DataContainerClient.LoadSaveCallback (LoadSaveCallback);

				out_success = DataManager.Instance.DataContainer.LoadElement (1 /*Experiment*/, ExperimentFileName, cb, out ResultID);
			}
			catch (Exception ex)
			{
				DebugTracer tracer = new DebugTracer();
				tracer.Write(ex);
				tracer.Trace();

				System.Windows.Forms.MessageBox.Show("Cannot Open " + ExperimentFileName + "\r\nDetails: " + ex.Message, "Load",
									System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
			}

			if (!out_success)
			{
				// A failed load with a result id of 0 means the file could not be opened; a
				// non-zero id gets the corrupt-data message.
				if (ResultID == 0)
				{
					LMSMessageBox.Show(Resources.ID_CannotOpen+ExperimentFileName, Resources.ID_Open_Title, 
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				} 
				else
				{
					LMSMessageBox.Show(Resources.ID_CannotOpen_CorruptData+ExperimentFileName, Resources.ID_Open_Title, 
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			// After a load attempt, the status ends at 100 percent and carries the last result id.
			ShowProgressBar (false);

			m_ImageToolImp.Status.IsProcessing		= false;
			m_ImageToolImp.Status.LastResultID		= ResultID;
			m_ImageToolImp.Status.CurrentResultID	= 0;
            m_ImageToolImp.Status.Progress = 100;
			m_ImageToolImp.Status.SubmitChanges();
		}

		/// <summary>
		/// Element handed to LoadImageThreadFunc; it is set just before the thread starts and
		/// cleared once the thread has finished.
		/// </summary>
		DCElement	m_ElementToLoad = null;
		
		/// <summary>
		/// Runs on a worker thread. It clears the load flags of the whole file, marks the element
		/// and sets the flags from it downward, then loads the file in image mode and reports the
		/// element's data container id as the tool's last result.
		/// </summary>
		private void LoadImageThreadFunc ()
		{
			try
			{
				m_ImageToolImp.Status.IsProcessing		= true;
				m_ImageToolImp.Status.CurrentResultID	= 0;
				m_ImageToolImp.Status.Progress			= 0;
				
				m_ElementToLoad.Reader.RootElement.ResetLoadFlagRecursive ();
				m_ElementToLoad.DoLoad = true;
				m_ElementToLoad.SetLoadFlagRecursive ();
                m_ElementToLoad.Reader.LoadExperiment(2 /*Image*/);
				
				m_ImageToolImp.Status.IsProcessing		= false;
				m_ImageToolImp.Status.LastResultID		= m_ElementToLoad.LastLoadedDataContainerID;
				m_ImageToolImp.Status.CurrentResultID	= 0;
				m_ImageToolImp.Status.Progress			= 100;
				m_ImageToolImp.Status.SubmitChanges();
			}
			catch (Exception ex)
			{
				DebugTracer tracer = new DebugTracer();
				tracer.Write(ex);
				tracer.Trace();
                MessageBox.Show("Cannot Load Image\r\nDetails: " + ex.Message, "Load",
                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
		}

		/// <summary>
		/// An element of type "Experiment" loads its whole file. Any other element loads on a
		/// worker thread while this thread waits in 500 ms steps, advancing the bar by one step per
		/// wait.
		/// </summary>
		private void LoadLIFfile (DCElement Element)
		{
			if (Element.TypeName == "Experiment")
				LoadFile (Element.Reader.GetFileName());
			else
			{
				m_ElementToLoad = Element;

				ShowProgressBar (true);

				System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(LoadImageThreadFunc));
				thread.Start ();
				while (!thread.Join (500))
					IncrementProgressBar (1);

				ShowProgressBar (false);

				m_ElementToLoad = null;
			}
		}

		/// <summary>
		/// dlgRes acts as the load mode: Yes loads the whole file, No loads only the selected
		/// entry, and any other value asks the user, where Cancel loads nothing. An entry whose
		/// file changed on disk is refused before any question.
		/// </summary>
		private void LoadSelectedFile(DialogResult dlgRes)
		{
			int ElementIndex =  this.m_browsePanel1.TreeView.SelectedIndex;
			if (ElementIndex < 0) return;
			object Element = m_ElementList [ElementIndex];
			// A file whose header could not be read has no entries: the data container loads it whole.
			if (Element is ExperimentInfo)
			{
				LoadFile (((ExperimentInfo)Element).FileName);
				return;
			}
			DCElement Element1 = (Element as DCElement);
			if (Element1 == null) return;

            if (((DCElement)Element).Reader.HasFileChanged())
            {
                System.Windows.Forms.MessageBox.Show("Cannot Load because File has changed on disk",
                                Resources.ID_APP_NAME, System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }

            if (dlgRes != System.Windows.Forms.DialogResult.Yes &&
                dlgRes != System.Windows.Forms.DialogResult.No)
            {
                dlgRes = System.Windows.Forms.MessageBox.Show(
                    "Load whole Alrinor Image File (LIF)?\r\n<Yes> loads whole LIF.\r\n<No> loads just the selected entry of the LIF.",
                    Resources.ID_APP_NAME , System.Windows.Forms.MessageBoxButtons.YesNoCancel);
            }

            if (dlgRes == System.Windows.Forms.DialogResult.Yes)
            {
                LoadFile(((DCElement)Element).Reader.GetFileName());
            }

            if (dlgRes == System.Windows.Forms.DialogResult.No)
            {
                LoadLIFfile((DCElement)Element);
            }
        }

        void OnLoad()
        {
            // Ignore is neither Yes nor No, so the user is always asked.
            LoadSelectedFile(System.Windows.Forms.DialogResult.Ignore);
        }
		
		private void m_linkLabel_Description_LinkClicked (object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the properties of the element currently shown.
			Command_ShowDMObjectProperties c = new Command_ShowDMObjectProperties ();
			c.WantedElement = m_CurrentElement;
			c.Do ();
		}

		private void m_buttonSelect_Click (object sender, System.EventArgs e)
		{
			// Opens the selection window on the experiment manager's root folder without blocking
			// this form.
			FormSelect form = new FormSelect(ApplicationLogic.Instance.TheExperimentManager.RootFolderInfo);
			form.Show (this);
		}

		private void ToolBarViewerButtonClick (object sender, System.EventArgs e)
		{
			ToolBarBtn t = sender as ToolBarBtn;
			if (t != null)
			{
				// The overlay button's check state switches between one merged viewer and one
				// viewer per channel.
				m_bOverlay = t.CheckState;
				UpdateImage ();
				ManageViewers ();
			}
        }


		/// <summary>
		/// The image tool calls accept every request and report success without changing any state.
		/// </summary>
		public bool SetActive(bool bActive)
		{
			return true;
		}

		public bool SetImage(int ElementID, uint FrameNr, uint ActiveChannelMask)
		{
			return true;	
		}

		public bool SetROISet(int ElementID)
		{
			return true;
		}

		public bool SetTool(uint ToolID)
		{
			return true;
		}
		/// <summary>
		/// Catches Ctrl+P key presses for the whole application, opens the properties of the
		/// selected element and consumes the message; every other message passes on. The modifier
		/// test comes first, so most messages leave at once.
		/// </summary>
		public bool PreFilterMessage(ref Message m)
		{
			if ((ModifierKeys & Keys.Control) == 0)
				return false;  // continue with other handlers
			if (m.Msg == WM_KEYDOWN)
			{
				// WParam holds the virtual key; masking with KeyCode strips the modifier bits.
				Keys key = (Keys)(int)m.WParam & Keys.KeyCode;
				switch (key)
				{
					case Keys.P:
						ShowProperties();
						return true; // Eat the message, stop looking for other handlers.
				}
			}
			return false; // continue with other handlers.
		}

		private void ShowProperties()
		{
			// Does nothing without a selection, or when the selected row is a file rather than an
			// element.
			int ElementIndex =  this.m_browsePanel1.TreeView.SelectedIndex;
			if (ElementIndex < 0) return;
			object Element = m_ElementList [ElementIndex];
			DCElement Element1 = (Element as DCElement);
			if (Element1 == null) return;

			Command_ShowDMObjectProperties showCommand = new Command_ShowDMObjectProperties ();
			showCommand.WantedElement = Element1;
			showCommand.Do ();
		}

		protected override void Dispose(bool disposing)
		{
			// The form's own cleanup runs before the designer components and the base class are
			// disposed.
			FirstStepDispose(disposing);
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The constructor relies on the controls created here, and on the filter
		/// result tab being present so it can remove it.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.m_mainMenu = new VelmeTro.GUI.LMSMainMenu();
			this.menuCmdHelp = new VelmeTro.SubControls.MenuCommand();
			this.menuCmdHelpContent = new VelmeTro.SubControls.MenuCommand();
			this.menuCmdAbout = new VelmeTro.SubControls.MenuCommand();
			this.m_lmsTabControlViewer = new VelmeTro.GUI.LMSTabControl();
			this.m_tabPageFilterResult = new VelmeTro.GUI.RALVONOTabPage();
			this.m_flowLayoutPanel1 = new ThumbnailFlowLayoutPanel();
			this.m_tabPageViewer = new VelmeTro.GUI.RALVONOTabPage();
			this.m_flowLayoutViewer = new System.Windows.Forms.FlowLayoutPanel();
			this.m_ToolBarChannels = new VelmeTro.GUI.LMSToolBar();
			this.m_ToolBarViewer = new VelmeTro.GUI.LMSToolBar();
			this.m_trackBar_Pos = new VelmeTro.GUI.RALVONOTrackBar();
			this.m_panel_MainViewer = new VelmeTro.GUI.RALVONOPanel();
			this.m_browsePanel1 = new BrowsePanel();
			this.m_filterPanel1 = new FilterPanel();
			((System.ComponentModel.ISupportInitialize)(this.MinimizeBtnBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MaximizeBtnBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CloseBtnBox)).BeginInit();
			this.m_lmsTabControlViewer.SuspendLayout();
			this.m_tabPageFilterResult.SuspendLayout();
			this.m_tabPageViewer.SuspendLayout();
			this.m_flowLayoutViewer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_trackBar_Pos)).BeginInit();
			this.SuspendLayout();
			// 
			// MinimizeBtnBox
			// 
			this.MinimizeBtnBox.Location = new System.Drawing.Point(1225, 5);
			// 
			// MaximizeBtnBox
			// 
			this.MaximizeBtnBox.Location = new System.Drawing.Point(1242, 5);
			// 
			// CloseBtnBox
			// 
			this.CloseBtnBox.Location = new System.Drawing.Point(1259, 5);
			// 
			// m_mainMenu
			// 
			this.m_mainMenu.AnimateStyle = VelmeTro.SubControls.Animation.System;
			this.m_mainMenu.AnimateTime = 100;
			this.m_mainMenu.ApplicationDropDownEnabled = false;
			this.m_mainMenu.BackColor = System.Drawing.Color.FromArgb(212, 211, 204);
			this.m_mainMenu.Company = LifFileBrowser.Properties.Resources.ID_APP_NAME;
			this.m_mainMenu.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.m_mainMenu.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_mainMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.2F);
			this.m_mainMenu.HorizontalCaption = null;
			this.m_mainMenu.RALVONOContextMenu = null;
			this.m_mainMenu.Location = new System.Drawing.Point(0, 0);
			this.m_mainMenu.MenuCommands.AddRange(new VelmeTro.SubControls.MenuCommand[] {
				this.menuCmdHelp});
			this.m_mainMenu.Name = "m_mainMenu";
			this.m_mainMenu.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.m_mainMenu.Product = null;
			this.m_mainMenu.Size = new System.Drawing.Size(1280, 23);
			this.m_mainMenu.StatusText = "";
			this.m_mainMenu.TabIndex = 12;
			this.m_mainMenu.TabStop = false;
			this.m_mainMenu.Text = "lmsMainMenu1";
			// 
			// menuCmdHelp
			// 
			this.menuCmdHelp.Description = "MenuItem";
			this.menuCmdHelp.MenuCommands.AddRange(new VelmeTro.SubControls.MenuCommand[] {
				this.menuCmdHelpContent,
				this.menuCmdAbout});
			this.menuCmdHelp.Text = "Help";
			// 
			// menuCmdHelpContent
			// 
			this.menuCmdHelpContent.Description = "MenuItem";
			this.menuCmdHelpContent.Text = "Content";
			// 
			// menuCmdAbout
			// 
			this.menuCmdAbout.Description = "MenuItem";
			this.menuCmdAbout.Text = "About";
			// 
			// m_lmsTabControlViewer
			// 
			this.m_lmsTabControlViewer.AdditionalButton = false;
			this.m_lmsTabControlViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_lmsTabControlViewer.Controls.Add(this.m_tabPageFilterResult);
			this.m_lmsTabControlViewer.Controls.Add(this.m_tabPageViewer);
			this.m_lmsTabControlViewer.EnableAdditionalButton = true;
			this.m_lmsTabControlViewer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.2F);
			this.m_lmsTabControlViewer.ItemSize = new System.Drawing.Size(334, 31);
			this.m_lmsTabControlViewer.RALVONOContextMenu = null;
			this.m_lmsTabControlViewer.Location = new System.Drawing.Point(593, 34);
			this.m_lmsTabControlViewer.Name = "m_lmsTabControlViewer";
			this.m_lmsTabControlViewer.SelectedIndex = 0;
			this.m_lmsTabControlViewer.Size = new System.Drawing.Size(674, 852);
			this.m_lmsTabControlViewer.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.m_lmsTabControlViewer.TabIndex = 16;
			// 
			// m_tabPageFilterResult
			// 
			this.m_tabPageFilterResult.BackColor = System.Drawing.Color.FromArgb(165, 166, 161);
			this.m_tabPageFilterResult.Controls.Add(this.m_flowLayoutPanel1);
			this.m_tabPageFilterResult.Location = new System.Drawing.Point(4, 35);
			this.m_tabPageFilterResult.Name = "m_tabPageFilterResult";
			this.m_tabPageFilterResult.Padding = new System.Windows.Forms.Padding(3);
			this.m_tabPageFilterResult.Size = new System.Drawing.Size(666, 813);
			this.m_tabPageFilterResult.TabIndex = 0;
			this.m_tabPageFilterResult.Text = "Filter Results";
			// 
			// m_flowLayoutPanel1
			// 
			this.m_flowLayoutPanel1.AutoScroll = true;
			this.m_flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			this.m_flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.m_flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.m_flowLayoutPanel1.Name = "m_flowLayoutPanel1";
			this.m_flowLayoutPanel1.Size = new System.Drawing.Size(660, 807);
			this.m_flowLayoutPanel1.TabIndex = 17;
			// 
			// m_tabPageViewer
			// 
			this.m_tabPageViewer.BackColor = System.Drawing.Color.FromArgb(165, 166, 161);
			this.m_tabPageViewer.Controls.Add(this.m_flowLayoutViewer);
			this.m_tabPageViewer.Controls.Add(this.m_panel_MainViewer);
			this.m_tabPageViewer.Location = new System.Drawing.Point(4, 35);
			this.m_tabPageViewer.Name = "m_tabPageViewer";
			this.m_tabPageViewer.Padding = new System.Windows.Forms.Padding(3);
			this.m_tabPageViewer.Size = new System.Drawing.Size(666, 813);
			this.m_tabPageViewer.TabIndex = 1;
			this.m_tabPageViewer.Text = "Viewer";
			// 
			// m_flowLayoutViewer
			// 
			this.m_flowLayoutViewer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_flowLayoutViewer.Controls.Add(this.m_ToolBarChannels);
			this.m_flowLayoutViewer.Controls.Add(this.m_ToolBarViewer);
			this.m_flowLayoutViewer.Controls.Add(this.m_trackBar_Pos);
			this.m_flowLayoutViewer.Location = new System.Drawing.Point(3, 761);
			this.m_flowLayoutViewer.Name = "m_flowLayoutViewer";
			this.m_flowLayoutViewer.Size = new System.Drawing.Size(660, 46);
			this.m_flowLayoutViewer.TabIndex = 6;
			// 
			// m_ToolBarChannels
			// 
			this.m_ToolBarChannels.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_ToolBarChannels.BackColor = System.Drawing.Color.Transparent;
			this.m_ToolBarChannels.ButtonSize = default(VelmeTro.SubControls.ToolBarBtnSize);
			this.m_ToolBarChannels.Columns = 4;
			this.m_ToolBarChannels.DarkShadow = false;
			this.m_ToolBarChannels.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.m_ToolBarChannels.RALVONOContextMenu = null;
			this.m_ToolBarChannels.Location = new System.Drawing.Point(3, 3);
			this.m_ToolBarChannels.MaxColumnCount = 20;
			this.m_ToolBarChannels.Name = "m_ToolBarChannels";
			this.m_ToolBarChannels.Rows = 1;
			this.m_ToolBarChannels.Size = new System.Drawing.Size(145, 37);
			this.m_ToolBarChannels.Text = "lmsToolBar1";
			// 
			// m_ToolBarViewer
			// 
			this.m_ToolBarViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_ToolBarViewer.BackColor = System.Drawing.Color.Transparent;
			this.m_ToolBarViewer.ButtonSize = default(VelmeTro.SubControls.ToolBarBtnSize);
			this.m_ToolBarViewer.Columns = 1;
			this.m_ToolBarViewer.DarkShadow = false;
			this.m_ToolBarViewer.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.m_ToolBarViewer.RALVONOContextMenu = null;
			this.m_ToolBarViewer.Location = new System.Drawing.Point(154, 3);
			this.m_ToolBarViewer.MaxColumnCount = 1;
			this.m_ToolBarViewer.Name = "m_ToolBarViewer";
			this.m_ToolBarViewer.Rows = 1;
			this.m_ToolBarViewer.Size = new System.Drawing.Size(40, 37);
			this.m_ToolBarViewer.Text = "lmsToolBar1";
			// 
			// m_trackBar_Pos
			// 
			this.m_trackBar_Pos.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_trackBar_Pos.AutoSize = false;
			this.m_trackBar_Pos.BackColor = System.Drawing.Color.Transparent;
			this.m_trackBar_Pos.CursorUser = System.Windows.Forms.Cursors.Default;
			this.m_trackBar_Pos.FillColor = System.Drawing.Color.Empty;
			this.m_trackBar_Pos.GradientFillColor_1 = System.Drawing.Color.Empty;
			this.m_trackBar_Pos.GradientFillColor_2 = System.Drawing.Color.Empty;
			this.m_trackBar_Pos.IsSizeable = false;
			this.m_trackBar_Pos.RALVONOContextMenu = null;
			this.m_trackBar_Pos.Location = new System.Drawing.Point(200, 9);
			this.m_trackBar_Pos.Maximum = 10;
			this.m_trackBar_Pos.Minimum = 0;
			this.m_trackBar_Pos.Name = "m_trackBar_Pos";
			this.m_trackBar_Pos.RangeHeight = 6;
			this.m_trackBar_Pos.RangeLength = 150;
			this.m_trackBar_Pos.ShowFocus = true;
			this.m_trackBar_Pos.Size = new System.Drawing.Size(457, 24);
			this.m_trackBar_Pos.TabIndex = 4;
			this.m_trackBar_Pos.TrackerHeight = 10;
			this.m_trackBar_Pos.TrackerPos = 10;
			this.m_trackBar_Pos.TrackerWidth = 10;
			this.m_trackBar_Pos.TransparentBackround = true;
			this.m_trackBar_Pos.TransparentRangeBackground = false;
			this.m_trackBar_Pos.UseOptimalSize = false;
			this.m_trackBar_Pos.ValueWithoutEvent = 0;
			// 
			// m_panel_MainViewer
			// 
			this.m_panel_MainViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_panel_MainViewer.BackColor = System.Drawing.Color.FromArgb(165, 166, 161);
			this.m_panel_MainViewer.ControlAlignment = VelmeTro.Drawing.EnumControlAlignment.Center;
			this.m_panel_MainViewer.CornerStyle = default(VelmeTro.GUI.RALVONOPanel.CornerStyles);
			this.m_panel_MainViewer.RALVONOContextMenu = null;
			this.m_panel_MainViewer.Location = new System.Drawing.Point(3, 3);
			this.m_panel_MainViewer.Name = "m_panel_MainViewer";
			this.m_panel_MainViewer.Size = new System.Drawing.Size(660, 752);
			this.m_panel_MainViewer.TabIndex = 1;
			this.m_panel_MainViewer.Text = "m_panel_MainViewer [VelmeTro.GUI.RALVONOPanel], BorderStyle: System.Windows.Forms.BorderStyle.None";
			this.m_panel_MainViewer.XYOffset = new System.Drawing.Point(0, 0);
			// 
			// m_browsePanel1
			// 
			this.m_browsePanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.m_browsePanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_browsePanel1.BackColor = System.Drawing.Color.Transparent;
			this.m_browsePanel1.ForeColor = System.Drawing.Color.Black;
			this.m_browsePanel1.Location = new System.Drawing.Point(302, 34);
			this.m_browsePanel1.Margin = new System.Windows.Forms.Padding(0);
			this.m_browsePanel1.Name = "m_browsePanel1";
			this.m_browsePanel1.Size = new System.Drawing.Size(280, 852);
			this.m_browsePanel1.TabIndex = 17;
			// 
			// m_filterPanel1
			// 
			this.m_filterPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.m_filterPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_filterPanel1.BackColor = System.Drawing.Color.Transparent;
			this.m_filterPanel1.Location = new System.Drawing.Point(9, 34);
			this.m_filterPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.m_filterPanel1.Name = "m_filterPanel1";
			this.m_filterPanel1.Size = new System.Drawing.Size(284, 852);
			this.m_filterPanel1.TabIndex = 18;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(1280, 900);
			this.Controls.Add(this.m_browsePanel1);
			this.Controls.Add(this.m_mainMenu);
			this.Controls.Add(this.m_lmsTabControlViewer);
			this.Controls.Add(this.m_filterPanel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = LifFileBrowser.Properties.Resources.ID_APP_NAME;
			this.Controls.SetChildIndex(this.m_filterPanel1, 0);
			this.Controls.SetChildIndex(this.m_lmsTabControlViewer, 0);
			this.Controls.SetChildIndex(this.m_mainMenu, 0);
			this.Controls.SetChildIndex(this.m_browsePanel1, 0);
			this.Controls.SetChildIndex(this.MinimizeBtnBox, 0);
			this.Controls.SetChildIndex(this.MaximizeBtnBox, 0);
			this.Controls.SetChildIndex(this.CloseBtnBox, 0);
			((System.ComponentModel.ISupportInitialize)(this.MinimizeBtnBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MaximizeBtnBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CloseBtnBox)).EndInit();
			this.m_lmsTabControlViewer.ResumeLayout(false);
			this.m_tabPageFilterResult.ResumeLayout(false);
			this.m_tabPageViewer.ResumeLayout(false);
			this.m_flowLayoutViewer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_trackBar_Pos)).EndInit();
			this.ResumeLayout(false);
		}

        #region properties

        /// <summary>
        /// Exposes the viewer tab, whose caption ReloadImage and MainForm_Event use as a loading
        /// indicator.
        /// </summary>
        public System.Windows.Forms.TabPage TabPageViewer
        {
           get { return m_tabPageViewer; }

        }

        #endregion
    }
}
