/*
 * Keeps the filter panel's controls and the shared ApplicationLogic.Instance.LIFSelection search
 * criteria in step in both directions. A user edit writes the control's value into the matching
 * LIFSelection entry and then triggers an update through either this panel's observer or
 * SubjectManager. When observed entries change, the observer's UpdateEvent refreshes only the
 * controls tied to those entries. The panel also mirrors the experiment manager's root folder as a
 * tree of folders and files, and selecting a node sets the SubFolder filter. Two guard flags stop
 * date pickers and dimension buttons from writing back while code is setting them.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using VelmeTro.SubControls;
using VelmeTro.GUI;

using TaldeVel;
using SoftwarePatterns;

namespace LifFileBrowser
{
	public class FilterControlPanel : LMSControlPanel
	{
		/// <summary>
		/// Folder shown at the top of the tree; it is re-read from the experiment manager in Init
		/// and UpdateTree.
		/// </summary>
		FolderInfo m_Root = null;

		/// <summary>
		/// Observer registered on every LIFSelection entry this panel displays; its UpdateEvent
		/// drives the refresh of the controls.
		/// </summary>
		IObserver m_Observer = null;
		bool m_EventsRegistered = false;

		/// <summary>
		/// Set while UpdateDateTimePickers assigns picker values, so the pickers' ValueChanged
		/// handlers return early instead of writing those values back into the selection.
		/// </summary>
		bool   bUpdateDateimePicker            = false;
		/// <summary>
		/// Makes FillDimList run once, so the dimension toolbar never gets a second set of buttons.
		/// </summary>
		bool   DimListFilled                   = false;
		/// <summary>
		/// Set while UpdateCheckedListBoxDims changes button states, so SetNewDimQuery ignores
		/// clicks raised by that code.
		/// </summary>
		bool   bUpdateCheckedListBoxDimsActive = false;

		/// <summary>
		/// Dimension order shared with the toolbar buttons: entry i belongs to button i, and both
		/// the refresh and the query builder index by that position.
		/// </summary>
		List<EDimIdentifier> DimList = new List<EDimIdentifier>();

		#region Properties		

		bool EventsRegistered
		{
			get	{ return m_EventsRegistered; }
			set	{ m_EventsRegistered = value; }
		}

		#endregion


		/// <summary>
		/// The order is required: observer first, then Init fills every control from the current
		/// selection, then RegisterEvents attaches the handlers. Because no handlers are attached
		/// during Init, filling the controls cannot write values back or start an update.
		/// </summary>
		public FilterControlPanel()
		{
			RegisterSubjectNodes();

			// A new-LIF message only refreshes the folder tree; the filter controls are updated
			// through the observer.
			ExperimentManager.PostMessage_NewLif.GetHandler().Event += new PostMessageChangeHandler(FilterControlPanel_Event);

			Init();
			RegisterEvents();
		}

		void FilterControlPanel_Event(object source,PostMessageArgs e)
		{
			UpdateTree();
		}

		protected void RegisterEvents()
		{
			// The guard keeps a second call from attaching every handler again, which would make
			// each control event run its handler twice.
			if(EventsRegistered == true)	return;
			
			FilterPanel.Instance.TreeView2                   .AfterSelect       += new TreeViewEventHandler (TreeViewFolders_AfterSelect);
			FilterPanel.Instance.TextBoxFileSize             .TextChanged       += new EventHandler         (TextBoxFileSize_TextChanged);
			FilterPanel.Instance.TextBoxImageSize            .TextChanged       += new EventHandler         (TextBoxImageSize_TextChanged);
			FilterPanel.Instance.TextBoxNameSearch           .TextChanged       += new EventHandler         (TextBoxNameSearch_TextChanged);
			FilterPanel.Instance.ButtonReset                 .Click             += new EventHandler         (ButtonReset_Click);
			FilterPanel.Instance.DateTimePickerAfter         .ValueChanged      += new EventHandler         (DateTimePickerAfter_ValueChanged);
			FilterPanel.Instance.DateTimePickerBefore        .ValueChanged      += new EventHandler         (DateTimePickerBefore_ValueChanged);  
			FilterPanel.Instance.CheckBoxXZonly              .CheckedChanged    += new EventHandler         (CheckBoxXZonly_CheckedChanged);
			FilterPanel.Instance.CheckBoxZthanLambda         .CheckedChanged    += new EventHandler         (CheckBoxZthanLambda_CheckedChanged);
			FilterPanel.Instance.ComboBoxBitResolution       .SelectedIndexChanged += new EventHandler         (ComboBoxBitResolution_SelectedIndexChanged);
			FilterPanel.Instance.TextBoxChannelNumber        .TextChanged       += new EventHandler         (TextBoxChannelNumber_TextChanged);
			FilterPanel.Instance.CheckBoxUseDateBefore       .CheckedChanged    += new EventHandler         (CheckBoxUseDateBefore_CheckedChanged);
    		FilterPanel.Instance.CheckBoxUseDateAfter        .CheckedChanged    += new EventHandler         (CheckBoxUseDateAfter_CheckedChanged);  
			FilterPanel.Instance.ComboBoxVoxelType           .SelectedIndexChanged += new EventHandler         (ComboBoxVoxelType_SelectedIndexChanged);
			FilterPanel.Instance.ComboBoxSearchName          .SelectedIndexChanged += new EventHandler         (ComboBoxSearchName_SelectedIndexChanged);
			
			FilterPanel.Instance.ComboBoxFileSize            .SelectedIndexChanged += new EventHandler         (ComboBoxFileSize_SelectedIndexChanged);
			FilterPanel.Instance.ComboBoxImageSize           .SelectedIndexChanged += new EventHandler         (ComboBoxImageSize_SelectedIndexChanged);
	
			FilterPanel.Instance.TrackBarThumbNailSize			.ValueChanged    += new EventHandler         (TrackBarThumbNailSize_ValueChanged);
			
			EventsRegistered = true;
		}

		/// <summary>
		/// Maps the track bar position to a pixel size in steps of 64: position 0 gives 64,
		/// position 3 gives 64*4 = 256.
		/// </summary>
		int ThumbNailSize
		{
			get	{ return 64*(FilterPanel.Instance.TrackBarThumbNailSize.Value+1);		}
		}

		private void TrackBarThumbNailSize_ValueChanged(object sender, System.EventArgs e)
		{
			ThumbnailFlowLayoutPanel.Instance.UpdateThumbNailSize(ThumbNailSize);
		}


		/// <summary>
		/// Registers one entry per filter criterion; each entry registered here has a matching
		/// check in m_Observer_UpdateEvent.
		/// </summary>
		protected void RegisterSubjectNodes()
		{			
			m_Observer = SubjectManager.CreateObserver("FilterPanel");

			m_Observer.UpdateEvent += new ObserverUpdateHandler(m_Observer_UpdateEvent);

			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.SearchNameCheckOption	);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.FileSizeCheckOption		);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.ImageSizeCheckOption		);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.DateAfter				);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.DateBefore				);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.FileSize					);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.ImageSize				);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.SubFolder				);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.FullTextNameSearch		);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.DimensionsSearch			);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.VoxelTypeOption			);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.ZthanLambdaOnly			);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.XZonly					);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.BitResolution			);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.NumberOfChannels			);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.UseDateAfter				);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.UseDateBefore			);
		}


		/// <summary>
		/// Runs before RegisterEvents, so setting control values here fires no handlers of this
		/// class. Reset starts disabled; later, UpdateSelectionFilter enables it whenever
		/// LIFSelection.IsFilterSet reports an active filter.
		/// </summary>
		private void Init()
		{
			m_Root = ApplicationLogic.Instance.TheExperimentManager.RootFolderInfo;
			FillTree();

			FillDimList();
	
			UpdateDateTimePickers();
			UpdateTextBoxFileSize();
			UpdateTextBoxImageSize();
			
			UpdateNameSearch();
			UpdateDimSearch();
			
			UpdateCheckBoxes();
			
			// The 0 entry is shown as "All" by InitComboBoxBitResolution; the other values are
			// shown as their numbers.
			int[] BitResolutionArray={ 0,8,10,12,16};
			InitComboBoxBitResolution(BitResolutionArray);
			UpdateComboBoxBitResolution();
			UpdateTextBoxChannelNumber();

			UpdateVoxelTypeCombo();
			UpdateSearchNameCombo();
			UpdateFileSizeCombo();
			UpdateImageSizeCombo();

			FilterPanel.Instance.ButtonReset.Enabled=false;
		}


		/// <summary>
		/// Refreshes only the controls whose entries changed. The date pair and the four check box
		/// flags are each tested as a group, so a change to any member of a group refreshes the
		/// whole group once.
		/// </summary>
		void m_Observer_UpdateEvent(object source, EventArgs e)
		{
			LifSelection Search = ApplicationLogic.Instance.LIFSelection;

			if(m_Observer.HasEntryChanged(Search.SearchNameCheckOption	))	UpdateSearchNameCombo	();
			if(m_Observer.HasEntryChanged(Search.FileSizeCheckOption	))	UpdateFileSizeCombo		();
			if(m_Observer.HasEntryChanged(Search.ImageSizeCheckOption	))	UpdateImageSizeCombo	();
			if(m_Observer.HaveEntriesChanged(Search.DateAfter,Search.DateBefore))	UpdateDateTimePickers	();
			if(m_Observer.HasEntryChanged(Search.FileSize				))	UpdateTextBoxFileSize	();
			if(m_Observer.HasEntryChanged(Search.ImageSize				))	UpdateTextBoxImageSize	();
			if(m_Observer.HasEntryChanged(Search.FullTextNameSearch	))	UpdateNameSearch		();
			if(m_Observer.HasEntryChanged(Search.DimensionsSearch		))	UpdateDimSearch		();
			if(m_Observer.HasEntryChanged(Search.VoxelTypeOption		))	UpdateVoxelTypeCombo	();
			
			// The two use-date flags are included because UpdateCheckBoxes also enables or
			// disables the date pickers from them.
			if(m_Observer.HaveEntriesChanged(Search.XZonly,Search.ZthanLambdaOnly,Search.UseDateAfter,Search.UseDateBefore))	 UpdateCheckBoxes	();
			
			if(m_Observer.HasEntryChanged(Search.BitResolution			))	UpdateComboBoxBitResolution();
			if(m_Observer.HasEntryChanged(Search.NumberOfChannels		))	UpdateTextBoxChannelNumber	();
		}
		
		/// <summary>
		/// The observer is disposed only when disposing is true; a call with false leaves it
		/// registered.
		/// </summary>
		protected void FirstStepDispose(bool disposing)
		{
			if( disposing )
			{
				this.m_Observer.Dispose();
			}
		}

		#region Folder Content

		/// <summary>
		/// Rebuilds the whole tree from m_Root; a null root leaves the existing nodes untouched.
		/// Any exception is only traced, so a failure can leave a partly filled tree.
		/// </summary>
		private void FillTree()
		{
		    try
		    {
				if(m_Root != null)
				{
					FilterPanel.Instance.TreeView2.Nodes.Clear();
					TreeNode NodeRoot = new TreeNode(m_Root.Name);
					FilterPanel.Instance.TreeView2.Nodes.Add(NodeRoot);
					FillBranch(NodeRoot,m_Root);
				}
		    }
		    catch(Exception E)
		    {
				DebugTracer Tracer = new DebugTracer();
				Tracer.Write(E);
				Tracer.Trace();
		    }
		}
		
		/// <summary>
		/// Adds subfolders first and then files as leaf nodes. UpdateNode matches children by
		/// position in this same order, so the two methods must stay in agreement. Folder nodes are
		/// tagged with FolderInfo and file nodes with ExperimentInfo, and the selection handler
		/// tells them apart by those tags.
		/// </summary>
		private void FillBranch(TreeNode Node, FolderInfo Folder)
		{
			Node.Tag = Folder;
		    List<FolderInfo> children = Folder.ChildFolders;
		    foreach(FolderInfo child in children)
		    {
				TreeNode new_node = new TreeNode(child.Name);
				Node.Nodes.Add(new_node);
				FillBranch(new_node,child);
		    }
			
			{
				List<ExperimentInfo> LifFiles = Folder.Experiments;
				foreach(ExperimentInfo LifFile in LifFiles)
				{
					TreeNode new_node = new TreeNode(LifFile.DisplayName);
					Node.Nodes.Add(new_node);
					new_node.Tag = LifFile;
				}
			}
		}

		/// <summary>
		/// A full rebuild happens when the tree is empty or when the root node's tag is not the
		/// same object as the current root folder. Otherwise the existing nodes are patched in
		/// place.
		/// </summary>
		private void UpdateTree()
		{
			m_Root = ApplicationLogic.Instance.TheExperimentManager.RootFolderInfo;
			if(FilterPanel.Instance.TreeView2.Nodes.Count == 0)	
			{
				FillTree();
				return;
			}
			
			TreeNode Root = FilterPanel.Instance.TreeView2.Nodes[0];
			if(Root.Tag != m_Root )
			{
				FillTree();
				return;
			}
			
			UpdateNode(Root, m_Root);
		}
		
		/// <summary>
		/// Reuses child nodes by position. N walks first over subfolders and then over files;
		/// surplus nodes are removed at the end. Example: a node with 4 children whose folder now
		/// holds 1 subfolder and 1 file reuses nodes 0 and 1 and removes the last two.
		/// </summary>
		private void UpdateNode(TreeNode Node, FolderInfo Folder)
		{
			Node.Tag = Folder;
			if(Node.Text != Folder.Name)
			{
				Node.Text = Folder.Name;
			}
			
		    List<FolderInfo> children = Folder.ChildFolders;
			int N=0;
		    foreach(FolderInfo child in children)
		    {
				// A node reused here may have been a file node before; UpdateNode re-tags it and
				// appends any children it needs.
				if(N<Node.Nodes.Count)
				{
					TreeNode new_node = Node.Nodes[N];
					N++;
					UpdateNode(new_node,child);
				}
				else
				{
					// When the folder has more children than the node, the extra subfolders are
					// built completely with FillBranch.
					TreeNode new_node = new TreeNode(child.Name);
					Node.Nodes.Add(new_node);
					FillBranch(new_node,child);
					N++;
				}
		    }
			
			{
				List<ExperimentInfo> LifFiles = Folder.Experiments;
				foreach(ExperimentInfo LifFile in LifFiles)
				{
					if(N<Node.Nodes.Count)
					{
						TreeNode new_node = Node.Nodes[N];
						N++;
						new_node.Tag = LifFile;
						// A reused node may have been a folder node with children, so they are
						// cleared to leave a plain file leaf.
						new_node.Nodes.Clear();
						if(new_node.Text != LifFile.DisplayName)
						{
							new_node.Text = LifFile.DisplayName;
						}
					}
					else
					{
						TreeNode new_node = new TreeNode(LifFile.DisplayName);
						Node.Nodes.Add(new_node);
						new_node.Tag = LifFile;
						N++;
					}
				}
			
				// Positions from N onward are left over from the earlier contents; removing at N
				// each time shifts the next surplus node into that position.
				while(N<Node.Nodes.Count)
					Node.Nodes.RemoveAt(N);
			}
		}

		#endregion

		/// <summary>
		/// With true, the update goes through this panel's own observer; with false, through
		/// SubjectManager. Either way, the Reset button's enabled state then follows
		/// LIFSelection.IsFilterSet.
		/// </summary>
		private void UpdateSelectionFilter(bool UpdateObserver)
		{
			if(UpdateObserver)	m_Observer.Update();
			else				SubjectManager.Update();

			if(ApplicationLogic.Instance.LIFSelection.IsFilterSet())
			 FilterPanel.Instance.ButtonReset.Enabled=true;
			else 
			 FilterPanel.Instance.ButtonReset.Enabled=false;
		}

		/// <summary>
		/// The filter path is the folder's CompleteFolder for a folder node, the file's FileName
		/// for a file node, and an empty string when nothing is selected or the tag is neither
		/// type.
		/// </summary>
		private void TreeViewFolders_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			TreeNode SelectedNode = FilterPanel.Instance.TreeView2.SelectedNode;
			FolderInfo FI			= null;
			ExperimentInfo LIF		= null;
			if(SelectedNode != null)
			{
				FI	 = SelectedNode.Tag as FolderInfo;
				LIF  = SelectedNode.Tag as ExperimentInfo;
			}
			
			string Q = "";
			if(FI  != null)	Q = FI.CompleteFolder;
			if(LIF != null)	Q = LIF.FileName;
			
			ApplicationLogic.Instance.LIFSelection.SubFolder.Value = Q;

			this.UpdateSelectionFilter(false);
		}

		/// <summary>
		/// The current SubFolder value is saved before Reset and restored afterwards, so resetting
		/// the filters keeps the folder or file chosen in the tree.
		/// </summary>
		private void ButtonReset_Click(object sender, System.EventArgs e)
		{
			string f = ApplicationLogic.Instance.LIFSelection.SubFolder.Value;
			ApplicationLogic.Instance.LIFSelection.Reset();
			ApplicationLogic.Instance.LIFSelection.SubFolder.Value = f;
			UpdateSelectionFilter(false);
		}

		private void DateTimePickerAfter_ValueChanged(object sender, System.EventArgs e)
		{
			// True only while UpdateDateTimePickers is assigning values from the selection.
			if(bUpdateDateimePicker)
				return;

			ApplicationLogic.Instance.LIFSelection.DateAfter.Value = FilterPanel.Instance.DateTimePickerAfter.Value;
			UpdateSelectionFilter(false);
		}

		private void DateTimePickerBefore_ValueChanged(object sender, EventArgs e)
		{
			if(bUpdateDateimePicker)
				return;

			ApplicationLogic.Instance.LIFSelection.DateBefore.Value = FilterPanel.Instance.DateTimePickerBefore.Value;
			UpdateSelectionFilter(false);
		}

		/// <summary>
		/// Clamps a date to the range a DateTimePicker accepts; assigning a Value outside
		/// MinimumDateTime..MaximumDateTime throws ArgumentOutOfRangeException.
		/// </summary>
		private DateTime DateCheckDate(DateTime  WantedDate)
		{
			if(WantedDate < DateTimePicker.MinimumDateTime)
			{
				WantedDate =  DateTimePicker.MinimumDateTime;
			}
			if(WantedDate > DateTimePicker.MaximumDateTime)
			{
				WantedDate =  DateTimePicker.MaximumDateTime;
			}
			return WantedDate;
		}

		/// <summary>
		/// The try/finally clears the guard flag even when an assignment throws; otherwise later
		/// user edits to the pickers would be ignored.
		/// </summary>
		private void UpdateDateTimePickers()
		{
			bUpdateDateimePicker = true;
			try
			{
				FilterPanel.Instance.DateTimePickerAfter.Value  = DateCheckDate(ApplicationLogic.Instance.LIFSelection.DateAfter.Value);
				FilterPanel.Instance.DateTimePickerBefore.Value = DateCheckDate(ApplicationLogic.Instance.LIFSelection.DateBefore.Value);
			}
			finally
			{
				bUpdateDateimePicker = false;
			}
		}

		private void UpdateTextBoxFileSize()
		{
			// The selection holds bytes and the box shows whole kilobytes using integer division:
			// 1536 bytes shows as 1.
			ulong FileSizeInKiloBytes = ApplicationLogic.Instance.LIFSelection.FileSize.Value/1024;
			
			FilterPanel.Instance.TextBoxFileSize.Text = FileSizeInKiloBytes.ToString();
		}

		/// <summary>
		/// Multiplies the typed kilobytes by 1024, so "2" is stored as 2048 bytes. Empty or
		/// non-numeric text throws in UInt64.Parse; the exception is traced, the selection stays
		/// unchanged and no update starts.
		/// </summary>
		private void TextBoxFileSize_TextChanged(object sender, EventArgs e)
		{
			try
			{
				ulong FileSizeInKiloBytes = UInt64.Parse(FilterPanel.Instance.TextBoxFileSize.Text);
				ApplicationLogic.Instance.LIFSelection.FileSize.Value = FileSizeInKiloBytes*1024;
				this.UpdateSelectionFilter(true);
			}
			catch(Exception E)
			{
				DebugTracer Tracer = new DebugTracer();
				Tracer.Write(E);
				Tracer.Trace();
			}
		}

		/// <summary>
		/// Uses the same byte-to-kilobyte conversion as the file size box: 4096 bytes shows as 4.
		/// </summary>
		private void UpdateTextBoxImageSize()
		{
			ulong ImageSizeInKiloBytes = ApplicationLogic.Instance.LIFSelection.ImageSize.Value/1024;
			
			FilterPanel.Instance.TextBoxImageSize.Text = ImageSizeInKiloBytes.ToString();
		}

		/// <summary>
		/// Same parse rules as the file size box: "3" becomes 3072 bytes, and text that fails to
		/// parse is traced and ignored.
		/// </summary>
		private void TextBoxImageSize_TextChanged(object sender, EventArgs e)
		{
			try
			{
				ulong ImageSizeInKiloBytes = UInt64.Parse(FilterPanel.Instance.TextBoxImageSize.Text);
				ApplicationLogic.Instance.LIFSelection.ImageSize.Value = ImageSizeInKiloBytes*1024;
				this.UpdateSelectionFilter(true);
			}
			catch(Exception E)
			{
				DebugTracer Tracer = new DebugTracer();
				Tracer.Write(E);
				Tracer.Trace();
			}
		}

		private void UpdateNameSearch()
		{
			FilterPanel.Instance.TextBoxNameSearch.Text = ApplicationLogic.Instance.LIFSelection.FullTextNameSearch.Value;
		}

		private void UpdateDimSearch()
		{
			UpdateCheckedListBoxDims();
		}

		/// <summary>
		/// Every keystroke updates the selection; an empty box stores an empty search string.
		/// </summary>
		private void TextBoxNameSearch_TextChanged(object sender, EventArgs e)
		{
			ApplicationLogic.Instance.LIFSelection.FullTextNameSearch.Value = FilterPanel.Instance.TextBoxNameSearch.Text;
			this.UpdateSelectionFilter(true);
		}

		private void m_textBox_DimSearch_TextChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Builds one toggle button per dimension in DimList order, starting unchecked. The real
		/// states are set later by UpdateCheckedListBoxDims through Init's UpdateDimSearch call.
		/// </summary>
		private void FillDimList()
		{
			if(DimListFilled == false)
			{
				DimList.Clear();
			
				DimList.Add(EDimIdentifier.eDimIdentifierX		);
				DimList.Add(EDimIdentifier.eDimIdentifierY		);
				DimList.Add(EDimIdentifier.eDimIdentifierZ		);
				DimList.Add(EDimIdentifier.eDimIdentifierT		);
				DimList.Add(EDimIdentifier.eDimIdentifierLambda	);
				DimList.Add(EDimIdentifier.eDimIdentifierRotation);
				DimList.Add(EDimIdentifier.eDimIdentifierEmssionLambda);
				
				DimListFilled = true;
				foreach(EDimIdentifier Dim in DimList)
				{
					ToolBarBtn ButtonDim = new ToolBarBtn(); 

					ButtonDim.Text			= DMDimensionDescription.GetDimensionTagFor(Dim);
					ButtonDim.Tag			= Dim;
					ButtonDim.Style		= ToolBarBtnStyle.ToggleBtn;
					ButtonDim.CheckState	= false;
					FilterPanel.Instance.ToolBarDims.Buttons.Add(ButtonDim);
				
					ButtonDim.Click += new System.EventHandler(this.ToolBarButtonDims_Click);

					ToolTip ButtonToolTip = new ToolTip();
					ButtonToolTip.AutomaticDelay = 100;
				
					// Three dimensions get fixed tooltip text; every other one uses the name from
					// DMDimensionDescription.
					String Text="";
					switch(Dim)
					{
						case EDimIdentifier.eDimIdentifierLambda				:	Text = "lambda";											break;
						case EDimIdentifier.eDimIdentifierRotation				:	Text = "rotation";											break;
						case EDimIdentifier.eDimIdentifierEmssionLambda			:	Text = "excitation lambda";										break;
						default													:	Text = DMDimensionDescription.GetDimensionNameTagFor(Dim);		break;
					}
				
					ButtonToolTip.SetToolTip(ButtonDim, Text);
				}
			}
		}

		/// <summary>
		/// Checks each button exactly when its dimension appears in the selection's array. Example:
		/// a selection of {Z, T} checks buttons 2 and 3 and clears the rest. Dimensions in the
		/// array that are not in DimList are ignored.
		/// </summary>
		private void UpdateCheckedListBoxDims()
		{
			bUpdateCheckedListBoxDimsActive = true;
			try
			{
				EDimIdentifier[] UsedDims = ApplicationLogic.Instance.LIFSelection.DimensionsSearch.Value;
			
				for(int i=0; i < DimList.Count; i++) 
				{	
					bool contains=false;
					foreach(EDimIdentifier temp in UsedDims)
					{
						if(temp==DimList[i])
						{
							contains=true;
							break;
						}
					}			
					// Button index i is used as the DimList index, which holds only because
					// FillDimList added the buttons in DimList order.
					FilterPanel.Instance.ToolBarDims.Buttons[i].CheckState = contains;
				}
			}
			finally
			{
				bUpdateCheckedListBoxDimsActive = false;
			}
		}

		/// <summary>
		/// Builds the query from all buttons in toolbar order. Checked X and Lambda give {X,
		/// Lambda}, and no checked buttons give an empty array.
		/// </summary>
		private void SetNewDimQuery()
		{
			if(bUpdateCheckedListBoxDimsActive)
				return;

			List<EDimIdentifier> usedDims=new List<EDimIdentifier>();
			for(int i = 0; i < FilterPanel.Instance.ToolBarDims.Buttons.Count; i++)
			{
				if(FilterPanel.Instance.ToolBarDims.Buttons[i].CheckState == true)
				{
					usedDims.Add(DimList[i]);
				}
			}

			ApplicationLogic.Instance.LIFSelection.DimensionsSearch.Value = usedDims.ToArray();
			this.UpdateSelectionFilter(true);
		}

		private void ToolBarButtonDims_Click(object sender, System.EventArgs e)
		{
			SetNewDimQuery();
		}



		#region Search Name Filter
		/// <summary>
		/// Items are added only on the first call. Later calls only select the entry for the
		/// current option.
		/// </summary>
		private void UpdateSearchNameCombo()
		{
			RALVONOComboBox Combo = FilterPanel.Instance.ComboBoxSearchName;

			if(Combo.Items.Count == 0)
			{
				Combo.Items.Add(new ComboItem("LIF-file",    ESearchNameCheck   .eLifFileName    ));
				Combo.Items.Add(new ComboItem("Collection",  ESearchNameCheck   .eCollectionName ));
				Combo.Items.Add(new ComboItem("Image",       ESearchNameCheck   .eImageName      ));
				Combo.Items.Add(new ComboItem("User Comment",ESearchNameCheck   .eUserComment    ));
			}
			
			// The lookup item carries a placeholder label and only the option value, so the match
			// depends on how ComboItem compares items. If IndexOf returns -1, that value is
			// assigned as the selected index.
			Combo.SelectedIndex = Combo.Items.IndexOf(new ComboItem("Dummy",ApplicationLogic.Instance.LIFSelection.SearchNameCheckOption.Value));
		}

		private void ComboBoxSearchName_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A null item, for example when no entry is selected, leaves the selection unchanged.
			ComboItem CI = FilterPanel.Instance.ComboBoxSearchName.SelectedItem as ComboItem;
			if(CI != null)
			{
				ApplicationLogic.Instance.LIFSelection.SearchNameCheckOption.Value = (ESearchNameCheck)CI.Value;
				this.UpdateSelectionFilter(false);
			}
		}
		#endregion


		#region File Size Filter
		/// <summary>
		/// Entries map to no size check, a "less than" check and a "greater than" check; the limit
		/// itself comes from the file size text box.
		/// </summary>
		private void UpdateFileSizeCombo()
		{
			RALVONOComboBox Combo = FilterPanel.Instance.ComboBoxFileSize;

			if(Combo.Items.Count == 0)
			{
				Combo.Items.Add(new ComboItem("All"   ,ELifFileSizeCheck.eNone));
				Combo.Items.Add(new ComboItem("Less"  ,ELifFileSizeCheck.eSmallerAs));
				Combo.Items.Add(new ComboItem("Greater",ELifFileSizeCheck.eBiggerAs));
			}
			
			Combo.SelectedIndex = Combo.Items.IndexOf(new ComboItem("Dummy",ApplicationLogic.Instance.LIFSelection.FileSizeCheckOption.Value));
		}

		private void ComboBoxFileSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Setting SelectedIndex from UpdateFileSizeCombo also runs this handler, which writes
			// the same option back.
			ComboItem CI = FilterPanel.Instance.ComboBoxFileSize.SelectedItem as ComboItem;
			if(CI != null)
			{
				ApplicationLogic.Instance.LIFSelection.FileSizeCheckOption.Value = (ELifFileSizeCheck)CI.Value;
				this.UpdateSelectionFilter(false);
			}
		}
		#endregion


		#region Image Size Filter
		/// <summary>
		/// Same three-entry scheme as the file size combo, applied to the image size limit.
		/// </summary>
		private void UpdateImageSizeCombo()
		{
			RALVONOComboBox Combo = FilterPanel.Instance.ComboBoxImageSize;

			if(Combo.Items.Count == 0)
			{
				Combo.Items.Add(new ComboItem("All"   ,EImageSizeCheck.eNone));
				Combo.Items.Add(new ComboItem("Less"  ,EImageSizeCheck.eSmallerAs));
				Combo.Items.Add(new ComboItem("Greater",EImageSizeCheck.eBiggerAs));
			}
			
			Combo.SelectedIndex = Combo.Items.IndexOf(new ComboItem("Dummy",ApplicationLogic.Instance.LIFSelection.ImageSizeCheckOption.Value));
		}

		private void ComboBoxImageSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboItem CI = FilterPanel.Instance.ComboBoxImageSize.SelectedItem as ComboItem;
			if(CI!= null)
			{
				ApplicationLogic.Instance.LIFSelection.ImageSizeCheckOption.Value = (EImageSizeCheck)CI.Value;
				this.UpdateSelectionFilter(false);
			}
		}
		#endregion


		#region Voxel Type Filter
		/// <summary>
		/// Entries cover no voxel type restriction, RAW only or RGB only; they are added once and
		/// then only the selection is moved.
		/// </summary>
		private void UpdateVoxelTypeCombo()
		{
			RALVONOComboBox Combo = FilterPanel.Instance.ComboBoxVoxelType;

			if(Combo.Items.Count == 0)
			{
				Combo.Items.Add(new ComboItem("All",ELifVoxelTypeCheck.eNone));
				Combo.Items.Add(new ComboItem("RAW",ELifVoxelTypeCheck.eRaw));
				Combo.Items.Add(new ComboItem("RGB",ELifVoxelTypeCheck.eRGB));
			}
			
			Combo.SelectedIndex = Combo.Items.IndexOf(new ComboItem("Dummy",ApplicationLogic.Instance.LIFSelection.VoxelTypeOption.Value));
		}

		private void ComboBoxVoxelType_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboItem CI = FilterPanel.Instance.ComboBoxVoxelType.SelectedItem as ComboItem;
			if(CI != null)
			{
				ApplicationLogic.Instance.LIFSelection.VoxelTypeOption.Value = (ELifVoxelTypeCheck)CI.Value;
				this.UpdateSelectionFilter(false);
			}
		}
		#endregion


		#region CheckBox Filter
		/// <summary>
		/// Each date picker is enabled only while its use-date flag is set, so a disabled picker
		/// shows a date that is not being applied.
		/// </summary>
		private void UpdateCheckBoxes()
		{
			FilterPanel.Instance.CheckBoxXZonly			.Checked = ApplicationLogic.Instance.LIFSelection.XZonly				.Value;
			FilterPanel.Instance.CheckBoxZthanLambda	.Checked = ApplicationLogic.Instance.LIFSelection.ZthanLambdaOnly	.Value;

			FilterPanel.Instance.CheckBoxUseDateAfter	.Checked = ApplicationLogic.Instance.LIFSelection.UseDateAfter		.Value;
			FilterPanel.Instance.CheckBoxUseDateBefore	.Checked = ApplicationLogic.Instance.LIFSelection.UseDateBefore		.Value;
			
			FilterPanel.Instance.DateTimePickerAfter	.Enabled = ApplicationLogic.Instance.LIFSelection.UseDateAfter		.Value;
			FilterPanel.Instance.DateTimePickerBefore	.Enabled = ApplicationLogic.Instance.LIFSelection.UseDateBefore		.Value;
		}

		private void CheckBoxXZonly_CheckedChanged(object sender, System.EventArgs e)
		{
			ApplicationLogic.Instance.LIFSelection.XZonly.Value = FilterPanel.Instance.CheckBoxXZonly.Checked;
			UpdateSelectionFilter(true);
		}

		private void CheckBoxZthanLambda_CheckedChanged(object sender, System.EventArgs e)
		{
			ApplicationLogic.Instance.LIFSelection.ZthanLambdaOnly.Value = FilterPanel.Instance.CheckBoxZthanLambda.Checked;
			UpdateSelectionFilter(true);
		}
		#endregion


		/// <summary>
		/// Clears the items first, so calling this again replaces the list rather than adding
		/// duplicates.
		/// </summary>
		private void InitComboBoxBitResolution(int[] arrBitResolutions)
		{
			FilterPanel.Instance.ComboBoxBitResolution.Items.Clear();
			
			foreach(int  intValue in arrBitResolutions)
			{
				if(intValue == 0)
					FilterPanel.Instance.ComboBoxBitResolution.Items.Add(new ComboItem("All",((int)intValue)));
				else
					FilterPanel.Instance.ComboBoxBitResolution.Items.Add(new ComboItem(intValue.ToString(),((int)intValue)));
			}
		}

		/// <summary>
		/// The stored resolution is cast to int so the lookup item's value has the same type as the
		/// values added in InitComboBoxBitResolution.
		/// </summary>
		private void UpdateComboBoxBitResolution()
		{
			int intBitResolution = (int)ApplicationLogic.Instance.LIFSelection.BitResolution.Value;
			int lComboBoxIndex = FilterPanel.Instance.ComboBoxBitResolution.Items.IndexOf(new ComboItem("Dummy",intBitResolution));
			FilterPanel.Instance.ComboBoxBitResolution.SelectedIndex = lComboBoxIndex;
		}

		/// <summary>
		/// Any text that UInt32.Parse rejects ends in the catch block, and so does a null
		/// SelectedItem. Both cases set the resolution to 0 and run the update through
		/// SubjectManager instead.
		/// </summary>
		private void ComboBoxBitResolution_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				string BitResolution = FilterPanel.Instance.ComboBoxBitResolution.SelectedItem.ToString();
				if(BitResolution.Length > 0)
				{
					uint intValue = UInt32.Parse(BitResolution);
					ApplicationLogic.Instance.LIFSelection.BitResolution.Value = intValue;
				}	 
				else
				{
					ApplicationLogic.Instance.LIFSelection.BitResolution.Value = 0;
				}	 
				this.UpdateSelectionFilter(true);			
			}
			catch(Exception E)
			{
				DebugTracer Tracer = new DebugTracer();
				Tracer.Write(E);
				Tracer.Trace();
				
				ApplicationLogic.Instance.LIFSelection.BitResolution.Value = 0;
				this.UpdateSelectionFilter(false);
			}
		}




		#region Channel Number Filter
		/// <summary>
		/// A stored 0 is shown as an empty box, which matches the handler below turning an empty
		/// box back into 0.
		/// </summary>
		private void UpdateTextBoxChannelNumber()
		{
			uint NumberOfChannels = ApplicationLogic.Instance.LIFSelection.NumberOfChannels.Value;
			if(NumberOfChannels == 0)
			{
				FilterPanel.Instance.TextBoxChannelNumber.Text = "";
				
				return;
			}
			FilterPanel.Instance.TextBoxChannelNumber.Text = NumberOfChannels.ToString();
		}

		/// <summary>
		/// Empty text means 0 and "3" means 3. Text that cannot be parsed is traced and also stored
		/// as 0, with the update then run through SubjectManager.
		/// </summary>
		private void TextBoxChannelNumber_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if(FilterPanel.Instance.TextBoxChannelNumber.Text.Length > 0)
				{
					uint intValue = UInt32.Parse(FilterPanel.Instance.TextBoxChannelNumber.Text);
					ApplicationLogic.Instance.LIFSelection.NumberOfChannels.Value = intValue;
				}
				else
				{
					ApplicationLogic.Instance.LIFSelection.NumberOfChannels.Value = 0;
				}
				this.UpdateSelectionFilter(true);
			}
			catch(Exception E)
			{
				DebugTracer Tracer = new DebugTracer();
				Tracer.Write(E);
				Tracer.Trace();

				ApplicationLogic.Instance.LIFSelection.NumberOfChannels.Value = 0;
				this.UpdateSelectionFilter(false);
			}
		}
		#endregion


		/// <summary>
		/// The picker's enabled state is updated directly here as well as in UpdateCheckBoxes, so
		/// it follows the click immediately.
		/// </summary>
		private void CheckBoxUseDateAfter_CheckedChanged(object sender, EventArgs e)
		{
			ApplicationLogic.Instance.LIFSelection.UseDateAfter.Value = FilterPanel.Instance.CheckBoxUseDateAfter.Checked;
			FilterPanel.Instance.DateTimePickerAfter.Enabled = ApplicationLogic.Instance.LIFSelection.UseDateAfter.Value;
			UpdateSelectionFilter(true);
		}

		/// <summary>
		/// Same as the date-after handler, for the date-before flag and its picker.
		/// </summary>
		private void CheckBoxUseDateBefore_CheckedChanged(object sender, EventArgs e)
		{
			ApplicationLogic.Instance.LIFSelection.UseDateBefore.Value = FilterPanel.Instance.CheckBoxUseDateBefore.Checked;
			FilterPanel.Instance.DateTimePickerBefore.Enabled = ApplicationLogic.Instance.LIFSelection.UseDateBefore.Value;
			UpdateSelectionFilter(true);
		}
	}
}
