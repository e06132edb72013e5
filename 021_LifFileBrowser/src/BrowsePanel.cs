/*
 * Exposes the panel's designer-built controls through properties, all read-only except the
 * metadata list, and keeps the most recently constructed panel in a static field so other code can
 * reach it without holding a reference.
 */
using System.Windows.Forms;

using VelmeTro.GUI;


namespace LifFileBrowser
{
    public partial class BrowsePanel : UserControl
    {



        /// <summary>
        /// Each constructor call overwrites this, so it holds only the last panel built, and it
        /// stays null until one is constructed.
        /// </summary>
        private static BrowsePanel _Instance;

		public BrowsePanel()
		{
			InitializeComponent();
			// Assigned only after InitializeComponent has returned, so Instance never exposes a
			// panel whose child controls are still unassigned.
			BrowsePanel._Instance = this;
		}


        // -- Properties
       
        public VelmeTro.GUI.LMSListView ListViewMetaData
        {
            get { return m_ListViewMetaData; }
            // Setting this only reassigns the field; the list already placed inside
            // containerPanel1 stays on screen.
            set { m_ListViewMetaData = value; }
        }

        public VelmeTro.GUI.LMSTreeView TreeView
        {
            get { return m_TreeView_FilterResults; }
        }
        
        
        

        public VelmeTro.GUI.RALVONOTabPage TabPageBrowse
        {
            get { return tabPage1; }
        }
        

        public VelmeTro.GUI.LMSButton Button_LoadLif
        {
            get { return m_Button_LoadLif; }
        }

        public VelmeTro.GUI.LMSButton Button_Load
        {
            get { return m_Button_Load; }
        }



        public VelmeTro.GUI.LMSProgressBar ProgressBar_Load
        {
            get { return m_ProgressBar_Load; }
        }



        public static BrowsePanel Instance
        {
            get { return BrowsePanel._Instance; }
        }
        


    }
}
