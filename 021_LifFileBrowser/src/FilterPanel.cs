/*
 * Builds the controls of the file browser's filter panel in code and exposes each through a
 * read-only property. InitializeComponent stacks a folder panel and a rules panel in a container
 * on one tab page. It places the rows of each with small helpers that take a running y position by
 * ref, so every row lands below the one before and the panel heights follow from the final y. The
 * constructor records the instance in a static field that Instance reads. The FilterPanelRules
 * setter swaps in another rules panel and moves the existing controls into it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using VelmeTro.GUI;

namespace LifFileBrowser
{
	/// <summary>
	/// The left panel of the main window: the folder tree with the browse button, and the filter
	/// rules (name text, dates, and under "Advanced" file and image size, dimensions, XZ only,
	/// Z then lambda, bit depth, channel count, voxel type, thumbnail size). It holds only the
	/// controls; FilterControlPanel (set as FilterPanelRules) connects them to the selection.
	/// The panel last created is Instance.
	/// </summary>
	public class FilterPanel : UserControl
	{
		/// <summary>
		/// Set by every constructor call, so it refers to the newest panel.
		/// </summary>
		private static FilterPanel _Instance;

		private LMSTabControl					m_TabControl;
		private RALVONOTabPage					m_TabPage;
		private RALVONOControlPanelContainer	m_Container;
		private LMSControlPanel					m_PanelFolder;
		private LMSControlPanel					m_PanelRules;
		private LMSSubControlPanel				m_PanelAdvanced;

		private TreeView		m_TreeView;
		private LMSButton		m_ButtonBrowse;
		private LMSButton		m_ButtonReset;
		private RALVONOComboBox	m_ComboSearchName;
		private TextBox			m_TextNameSearch;
		private CheckBox		m_CheckDateAfter;
		private CheckBox		m_CheckDateBefore;
		private DateTimePicker	m_DateAfter;
		private DateTimePicker	m_DateBefore;
		private RALVONOComboBox	m_ComboFileSize;
		private TextBox			m_TextFileSize;
		private RALVONOComboBox	m_ComboImageSize;
		private TextBox			m_TextImageSize;
		private LMSToolBar		m_ToolBarDims;
		private CheckBox		m_CheckXZonly;
		private CheckBox		m_CheckZthanLambda;
		private RALVONOComboBox	m_ComboBitResolution;
		private TextBox			m_TextChannelNumber;
		private RALVONOComboBox	m_ComboVoxelType;
		private TrackBar		m_TrackBarThumbNailSize;

		public FilterPanel()
		{
			InitializeComponent();
			FilterPanel._Instance = this;
		}

		/// <summary>
		/// Layout is positional: each New helper puts a label at x 4 and its control at x 96 on the
		/// current row and moves y down, by 26 or by 24 for check boxes. The Advanced sub-panel
		/// keeps its own y, starting at 24; its height is its final y + 34, and the rules panel's
		/// height is y + the sub-panel height + 6. A row added in order pushes the rows below it
		/// down without other changes.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();

			m_TreeView			= new TreeView();
			m_ButtonBrowse		= NewButton("Browse...");
			m_PanelFolder		= NewPanel("Folder", 230);
			m_TreeView.SetBounds(11, 29, 243, 160);
			m_TreeView.Anchor	= AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_TreeView.HideSelection = false;
			m_ButtonBrowse.SetBounds(11, 196, 122, 25);
			m_ButtonBrowse.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			m_PanelFolder.Controls.Add(m_TreeView);
			m_PanelFolder.Controls.Add(m_ButtonBrowse);

			m_PanelRules		= NewPanel("Filter", 500);
			m_PanelRules.Top	= 234;
			int y = 29;
			m_ComboSearchName	= NewCombo(m_PanelRules, "Name of", ref y);
			m_TextNameSearch	= NewText(m_PanelRules, "Contains", ref y);
			m_CheckDateAfter	= NewCheck(m_PanelRules, "Acquired after", ref y);
			m_DateAfter			= NewDate(m_PanelRules, ref y);
			m_CheckDateBefore	= NewCheck(m_PanelRules, "Acquired before", ref y);
			m_DateBefore		= NewDate(m_PanelRules, ref y);

			m_ButtonReset		= NewButton("Reset");
			m_ButtonReset.SetBounds(11, y, 122, 25);
			m_PanelRules.Controls.Add(m_ButtonReset);
			y += 30;

			m_PanelAdvanced		= new LMSSubControlPanel();
			m_PanelAdvanced.Caption	= "Advanced";
			int ya = 24;
			m_ComboFileSize		= NewCombo(m_PanelAdvanced, "File size", ref ya);
			m_TextFileSize		= NewText(m_PanelAdvanced, "kB", ref ya);
			m_ComboImageSize	= NewCombo(m_PanelAdvanced, "Image size", ref ya);
			m_TextImageSize		= NewText(m_PanelAdvanced, "kB", ref ya);
			m_ToolBarDims		= new LMSToolBar();
			m_ToolBarDims.Location = new Point(4, ya);
			m_PanelAdvanced.Controls.Add(m_ToolBarDims);
			ya += m_ToolBarDims.Height + 4;		// the toolbar takes the height of its button grid
			m_CheckXZonly		= NewCheck(m_PanelAdvanced, "XZ only", ref ya);
			m_CheckZthanLambda	= NewCheck(m_PanelAdvanced, "Z then lambda only", ref ya);
			m_ComboBitResolution = NewCombo(m_PanelAdvanced, "Bit depth", ref ya);
			m_TextChannelNumber	= NewText(m_PanelAdvanced, "Channels", ref ya);
			m_ComboVoxelType	= NewCombo(m_PanelAdvanced, "Voxel type", ref ya);
			m_TrackBarThumbNailSize = new TrackBar();
			m_TrackBarThumbNailSize.SetBounds(4, ya, 235, 30);
			m_TrackBarThumbNailSize.Maximum = 3;
			m_PanelAdvanced.Controls.Add(m_TrackBarThumbNailSize);
			m_PanelAdvanced.SetBounds(11, y, 243, ya + 34);
			m_PanelRules.Controls.Add(m_PanelAdvanced);
			m_PanelRules.Height	= y + m_PanelAdvanced.Height + 6;

			m_Container = new RALVONOControlPanelContainer();
			m_Container.AutomaticCollapsing = false;
			m_Container.Dock = DockStyle.Fill;
			m_Container.Controls.Add(m_PanelFolder);
			m_Container.Controls.Add(m_PanelRules);

			m_TabPage = new RALVONOTabPage();
			m_TabPage.Text = "Filter";
			m_TabPage.Controls.Add(m_Container);

			m_TabControl = new LMSTabControl();
			m_TabControl.Dock = DockStyle.Fill;
			m_TabControl.Controls.Add(m_TabPage);

			BackColor	= Color.Transparent;
			Margin		= new Padding(0);
			Name		= "FilterPanel";
			Size		= new Size(284, 852);
			Controls.Add(m_TabControl);
			ResumeLayout(false);
		}

		private static LMSButton NewButton(string Text)
		{
			LMSButton button = new LMSButton();
			button.Text = Text;
			return button;
		}

		private static LMSControlPanel NewPanel(string Text, int Height)
		{
			LMSControlPanel panel = new LMSControlPanel();
			panel.Text = Text;
			// Panels are 264 wide at (2, 2), and ExtendedHeight takes the same value as the
			// height.
			panel.SetBounds(2, 2, 264, Height);
			panel.ExtendedHeight = Height;
			panel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			return panel;
		}

		/// <summary>
		/// Where a control goes: into a sub-panel's inner panel (its Controls hides the base's),
		/// so that it shows above that panel and collapses with it.
		/// </summary>
		private static Control.ControlCollection ControlsOf(Control Parent)
		{
			LMSSubControlPanel sub = Parent as LMSSubControlPanel;
			return sub != null ? sub.Controls : Parent.Controls;
		}

		private static void AddLabel(Control Parent, string Text, int y)
		{
			Label label = new Label();
			label.Text = Text;
			label.BackColor = Color.Transparent;
			// The label sits 3 pixels below the row top, beside a control 21 pixels high.
			label.SetBounds(4, y + 3, 90, 18);
			ControlsOf(Parent).Add(label);
		}

		private static RALVONOComboBox NewCombo(Control Parent, string Text, ref int y)
		{
			AddLabel(Parent, Text, y);
			RALVONOComboBox combo = new RALVONOComboBox();
			combo.SetBounds(96, y, 140, 21);
			ControlsOf(Parent).Add(combo);
			// A row pitch of 26 leaves 5 pixels between 21-pixel controls.
			y += 26;
			return combo;
		}

		private static TextBox NewText(Control Parent, string Text, ref int y)
		{
			AddLabel(Parent, Text, y);
			TextBox text = new TextBox();
			text.SetBounds(96, y, 140, 21);
			ControlsOf(Parent).Add(text);
			y += 26;
			return text;
		}

		private static CheckBox NewCheck(Control Parent, string Text, ref int y)
		{
			CheckBox check = new CheckBox();
			check.Text = Text;
			check.BackColor = Color.Transparent;
			check.SetBounds(4, y, 230, 21);
			ControlsOf(Parent).Add(check);
			// Check boxes carry their own text, so they have no label and advance only 24.
			y += 24;
			return check;
		}

		private static DateTimePicker NewDate(Control Parent, ref int y)
		{
			DateTimePicker date = new DateTimePicker();
			date.SetBounds(96, y, 140, 21);
			ControlsOf(Parent).Add(date);
			y += 26;
			return date;
		}

		/// <summary>
		/// Null until the first FilterPanel has been constructed.
		/// </summary>
		public static FilterPanel Instance
		{
			get	{ return FilterPanel._Instance; }
		}

		public LMSControlPanel FilterPanelFolder
		{
			get	{ return m_PanelFolder; }
		}

		/// <summary>
		/// The rules panel. A new one takes the place, size and controls of the one before.
		/// </summary>
		public LMSControlPanel FilterPanelRules
		{
			get	{ return m_PanelRules; }
			set
			{
				// The new panel must not be null; it takes over the old panel's Text, bounds,
				// extended height and anchor.
				LMSControlPanel old = m_PanelRules;
				value.Text				= old.Text;
				value.Bounds			= old.Bounds;
				value.ExtendedHeight	= old.ExtendedHeight;
				value.Anchor			= old.Anchor;
				// Adding a control to another parent takes it out of the old one, so Controls[0]
				// is a different control on each pass until the old panel is empty.
				while (old.Controls.Count > 0)
					value.Controls.Add(old.Controls[0]);
				// The old child index is restored so that the new panel keeps the old one's
				// position in the container's child order.
				int index = m_Container.Controls.GetChildIndex(old);
				m_Container.Controls.Remove(old);
				m_Container.Controls.Add(value);
				m_Container.Controls.SetChildIndex(value, index);
				m_PanelRules = value;
				// The old panel is disposed only after its controls have moved, so they are not
				// disposed with it.
				old.Dispose();
			}
		}

		/// <summary>
		/// The properties return the control objects themselves, so callers attach handlers and
		/// read values through them; controls moved by FilterPanelRules are still the ones returned
		/// here.
		/// </summary>
		public LMSSubControlPanel Panel_AdvancedFilter		{ get { return m_PanelAdvanced; } }
		public TreeView TreeView2							{ get { return m_TreeView; } }
		public LMSButton ButtonBrowse						{ get { return m_ButtonBrowse; } }
		public LMSButton ButtonReset						{ get { return m_ButtonReset; } }
		public RALVONOComboBox ComboBoxSearchName			{ get { return m_ComboSearchName; } }
		public TextBox TextBoxNameSearch					{ get { return m_TextNameSearch; } }
		public CheckBox CheckBoxUseDateAfter				{ get { return m_CheckDateAfter; } }
		public CheckBox CheckBoxUseDateBefore				{ get { return m_CheckDateBefore; } }
		public DateTimePicker DateTimePickerAfter			{ get { return m_DateAfter; } }
		public DateTimePicker DateTimePickerBefore			{ get { return m_DateBefore; } }
		public RALVONOComboBox ComboBoxFileSize				{ get { return m_ComboFileSize; } }
		public TextBox TextBoxFileSize						{ get { return m_TextFileSize; } }
		public RALVONOComboBox ComboBoxImageSize			{ get { return m_ComboImageSize; } }
		public TextBox TextBoxImageSize						{ get { return m_TextImageSize; } }
		public LMSToolBar ToolBarDims						{ get { return m_ToolBarDims; } }
		public CheckBox CheckBoxXZonly						{ get { return m_CheckXZonly; } }
		public CheckBox CheckBoxZthanLambda					{ get { return m_CheckZthanLambda; } }
		public RALVONOComboBox ComboBoxBitResolution		{ get { return m_ComboBitResolution; } }
		public TextBox TextBoxChannelNumber					{ get { return m_TextChannelNumber; } }
		public RALVONOComboBox ComboBoxVoxelType			{ get { return m_ComboVoxelType; } }
		public TrackBar TrackBarThumbNailSize				{ get { return m_TrackBarThumbNailSize; } }
	}
}
