/*
 * Builds the main frame's experiment menus and the tree's context menu, and turns each entry into
 * a command object that is created, filled with the selected element's ID and run at once. This
 * class holds the shared state: a one-element clipboard for Cut, Copy and Paste; the lists of
 * Paste and Send to MM entries, whose enabled state is refreshed each time a menu opens; and
 * lazily created export dialogs that are reused across exports. The constructor hooks the tree's
 * rename callback, and AddTo must be called once to install the menus. Element IDs of 1 or less
 * count as no usable selection.
 */
using System;
using System.Windows.Forms;
using CommonDataStructures.MessageNotification;
using GUISubject;
using GUISubject.Commands;
using GUISubject.Interfaces;
using SoftwarePatterns;
using TaldeVel;

namespace LASLife.GUI
{
    /// <summary>
    /// The main frame's File, Edit, Process and Help menus and the experiment tree's context menu.
    /// Each entry runs one of the commands on the element selected in the experiment tree, with
    /// the program's dialogs as the command's openers.
    /// </summary>
    public class ExperimentMenus
    {
        private ExperimentTree m_Tree;
        /// <summary>
        /// One notificator, cursor changer and viewer are shared by all the commands this class
        /// starts.
        /// </summary>
        private IMessageNotificator m_MessageNotificator = new LASAF.Common.MessageBoxMessageNotificator();
        private ICursorChanger m_CursorChanger;
        private IViewer m_Viewer = new LASAF.Common.ViewerSubjectNodeViewer(GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance);
        private LASAF.Forms.FormExportImage m_FormExportImage;
        /// <summary>
        /// Created on first use and kept, so a dialog keeps its field values between exports; the
        /// AVI dialog also serves the data exporter.
        /// </summary>
        private LASAF.Forms.FormExportMovie m_FormExportAvi;
        private LASAF.Forms.FormExportMovie m_FormExportQuickTime;

        /// <summary>
        /// The element that "Copy" or "Cut" took; 0 when nothing was taken.
        /// </summary>
        private int m_ClipboardID = 0;
        /// <summary>
        /// True after Cut and false after Copy; it decides whether Paste moves or copies.
        /// </summary>
        private bool m_bClipboardMove = false;

        /// <summary>
        /// The "Paste" and "Send to MM" entries of the Edit menu and of the context menu.
        /// </summary>
        private System.Collections.Generic.List<ToolStripMenuItem> m_PasteItems = new System.Collections.Generic.List<ToolStripMenuItem>();
        /// <summary>
        /// Holding every instance lets OnMenuOpening update the Edit menu and the context menu
        /// together.
        /// </summary>
        private System.Collections.Generic.List<ToolStripMenuItem> m_SendToMMItems = new System.Collections.Generic.List<ToolStripMenuItem>();

        public ExperimentMenus(Form frame, ExperimentTree tree)
        {
            m_Tree = tree;
            m_CursorChanger = new LASAF.Common.FormCursorChanger(frame);
            // The tree calls this delegate with the element ID and the edited name, and gets back
            // the rename command's result.
            m_Tree.RenameNode = new Func<int, string, bool>(Rename);
        }

        /// <summary>
        /// Puts the menus in front of the frame's other menus and gives the tree its context menu;
        /// a data container temp drive low on space is reported.
        /// </summary>
        public void AddTo(MenuStrip menu)
        {
            ToolStripMenuItem file = new ToolStripMenuItem("File");
            file.DropDownItems.Add(NewItem("New experiment", Keys.Control | Keys.N, new EventHandler(OnNewExperiment)));
            file.DropDownItems.Add(NewItem("Open...", Keys.Control | Keys.O, new EventHandler(OnOpen)));
            file.DropDownItems.Add(NewItem("Save", Keys.Control | Keys.S, new EventHandler(OnSave)));
            file.DropDownItems.Add(NewItem("Save as...", Keys.None, new EventHandler(OnSaveAs)));
            file.DropDownItems.Add(NewItem("Close", Keys.None, new EventHandler(OnClose)));
            file.DropDownItems.Add(new ToolStripSeparator());
            file.DropDownItems.Add(CreateExportMenu());
            file.DropDownItems.Add(new ToolStripSeparator());
            file.DropDownItems.Add(NewItem("Change USB stick", Keys.None, new EventHandler(OnChangeUSBStick)));

            ToolStripMenuItem edit = new ToolStripMenuItem("Edit");
            AddElementItems(edit.DropDownItems);
            edit.DropDownOpening += new EventHandler(OnMenuOpening);

            ToolStripMenuItem process = new ToolStripMenuItem("Process");
            AddProcessItems(process.DropDownItems);
            process.DropDownOpening += new EventHandler(OnMenuOpening);

            ToolStripMenuItem help = new ToolStripMenuItem("Help");
            help.DropDownItems.Add(NewItem("Help", Keys.F1, new EventHandler(OnHelp)));

            // File, Edit and Process go in front of the frame's own menus in that order, while
            // Help goes after them.
            menu.Items.Insert(0, file);
            menu.Items.Insert(1, edit);
            menu.Items.Insert(2, process);
            menu.Items.Add(help);

            ContextMenuStrip context = new ContextMenuStrip();
            // The context menu gets its own item instances because a ToolStripItem can belong to
            // only one collection. This also adds a second Paste entry and a second Send to MM
            // entry to the lists.
            AddElementItems(context.Items);
            context.Items.Add(new ToolStripSeparator());
            context.Items.Add(NewItem("Save", Keys.None, new EventHandler(OnSave)));
            context.Items.Add(NewItem("Save as...", Keys.None, new EventHandler(OnSaveAs)));
            context.Items.Add(NewItem("Close", Keys.None, new EventHandler(OnClose)));
            context.Items.Add(new ToolStripSeparator());
            // A second Export submenu is built for the same reason.
            context.Items.Add(CreateExportMenu());
            AddProcessItems(context.Items);
            // The drop-downs and the context menu all run the same refresh just before they
            // appear.
            context.Opening += new System.ComponentModel.CancelEventHandler(OnMenuOpening);
            m_Tree.ContextMenuStrip = context;

            // The data container's temp drive is checked once, when the frame gets its menus.
            new Command_CheckDataContainerDiskSize(m_MessageNotificator).Do();
        }

        /// <summary>
        /// Keys.None leaves the item without a shortcut.
        /// </summary>
        private static ToolStripMenuItem NewItem(string text, Keys keys, EventHandler handler)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text, null, handler);
            item.ShortcutKeys = keys;
            return item;
        }

        private void AddElementItems(ToolStripItemCollection items)
        {
            items.Add(NewItem("New collection", Keys.None, new EventHandler(OnNewCollection)));
            items.Add(NewItem("Rename", Keys.None, new EventHandler(OnRename)));
            items.Add(NewItem("Delete", Keys.None, new EventHandler(OnDelete)));
            items.Add(new ToolStripSeparator());
            items.Add(NewItem("Cut", Keys.None, new EventHandler(OnCut)));
            items.Add(NewItem("Copy", Keys.None, new EventHandler(OnCopy)));
            ToolStripMenuItem paste = NewItem("Paste", Keys.None, new EventHandler(OnPaste));
            m_PasteItems.Add(paste);
            items.Add(paste);
            items.Add(new ToolStripSeparator());
            items.Add(NewItem("Properties", Keys.None, new EventHandler(OnProperties)));
        }

        private void AddProcessItems(ToolStripItemCollection items)
        {
            items.Add(NewItem("Merge images", Keys.None, new EventHandler(OnMergeImages)));
            items.Add(NewItem("Tile scan merge", Keys.None, new EventHandler(OnTileScanMerge)));
            ToolStripMenuItem sendToMM = NewItem("Send to MM", Keys.None, new EventHandler(OnSendToMM));
            m_SendToMMItems.Add(sendToMM);
            items.Add(sendToMM);
        }

        private ToolStripMenuItem CreateExportMenu()
        {
            ToolStripMenuItem export = new ToolStripMenuItem("Export");
            export.DropDownItems.Add(NewItem("TIFF...", Keys.None, new EventHandler(OnExportTiff)));
            export.DropDownItems.Add(NewItem("ASCII...", Keys.None, new EventHandler(OnExportASCII)));
            export.DropDownItems.Add(NewItem("AVI...", Keys.None, new EventHandler(OnExportAvi)));
            export.DropDownItems.Add(NewItem("QuickTime...", Keys.None, new EventHandler(OnExportQuickTime)));
            export.DropDownItems.Add(NewItem("GIST event list (binary)...", Keys.None, new EventHandler(OnExportGISTBinary)));
            export.DropDownItems.Add(NewItem("GIST event list (ASCII)...", Keys.None, new EventHandler(OnExportGISTASCII)));
            export.DropDownItems.Add(NewItem("Data exporter", Keys.None, new EventHandler(OnExportWithDataExporter)));
            return export;
        }

        /// <summary>
        /// Paste needs a taken element; "Send to MM" needs the MM program registered.
        /// </summary>
        private void OnMenuOpening(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem item in m_PasteItems)
            {
                // Only tests for a nonzero ID. An ID of 1 still enables Paste, but OnPaste then
                // does nothing.
                item.Enabled = m_ClipboardID != 0;
            }
            // Checked once per opening and applied to every Send to MM entry.
            bool bCanSendToMM = CommandSendFileToMMAF.CanDoMMAFExport();
            foreach (ToolStripMenuItem item in m_SendToMMItems)
            {
                item.Enabled = bCanSendToMM;
            }
        }

        /// <summary>
        /// The experiment that holds the selected element; 0 without one.
        /// </summary>
        private int GetSelectedExperimentID()
        {
            int id = m_Tree.SelectedElementID;
            if (id <= 1)
            {
                return 0;
            }
            // Walks up the parents from the selected element until it reaches an experiment; e.g.
            // an image in a collection in an experiment takes two steps up. If the chain ends
            // without an experiment, 0 is returned.
            DMObject obj = DataManager.Instance.Factory.GetElement(id);
            while (obj != null && !(obj is DMExperiment))
            {
                obj = obj.GetParentElement();
            }
            return obj == null ? 0 : obj.ElementID;
        }

        #region File

        private void OnNewExperiment(object sender, EventArgs e)
        {
            new Command_NewDMExperiment().Do();
        }

        private void OnOpen(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "lif files (*.lif)|*.lif";
                // Starts in the last folder recorded by the image processing commands.
                dlg.InitialDirectory = GUISubject.ParameterSafes.ParameterSafe_ImageProcessingCommands.Instance.LastSaveDirectory;
                if (dlg.ShowDialog(MainFrame.Instance) == DialogResult.OK)
                {
                    // The main frame opens the chosen file itself.
                    MainFrame.Instance.OpenFile(dlg.FileName);
                }
            }
        }

        /// <summary>
        /// Shared by Save and Save as. Both act on the experiment that contains the selection, not
        /// on the selected element itself, and pass 0 when there is none.
        /// </summary>
        private void Save(bool bSaveAs)
        {
            Command_SaveDMExperiment cmd = new Command_SaveDMExperiment(m_MessageNotificator);
            cmd.ID = GetSelectedExperimentID();
            cmd.bSaveAs = bSaveAs;
            cmd.Do();
        }

        private void OnSave(object sender, EventArgs e)
        {
            Save(false);
        }

        private void OnSaveAs(object sender, EventArgs e)
        {
            Save(true);
        }

        private void OnClose(object sender, EventArgs e)
        {
            Command_CloseDMExperiment cmd = new Command_CloseDMExperiment(m_MessageNotificator);
            // Closes the whole experiment holding the selection.
            cmd.ID = GetSelectedExperimentID();
            cmd.Do();
        }

        /// <summary>
        /// Closes the experiments and the settings, then logs the USB user on or off.
        /// </summary>
        private void OnChangeUSBStick(object sender, EventArgs e)
        {
            new CommandChangeUSBStick(m_MessageNotificator, new LASAF.Forms.CreateUSBUserOpener(), LASAF.Common.PersistentDataManager.Instance).Do();
        }

        #endregion

        #region Export

        /// <summary>
        /// One image export dialog, created on first use, serves TIFF, ASCII and both GIST exports.
        /// </summary>
        private LASAF.Forms.FormExportImage FormExportImage
        {
            get
            {
                if (m_FormExportImage == null)
                {
                    m_FormExportImage = new LASAF.Forms.FormExportImage();
                }
                return m_FormExportImage;
            }
        }

        private void OnExportTiff(object sender, EventArgs e)
        {
            new CommandExportTiff(m_MessageNotificator, m_CursorChanger, m_Viewer, FormExportImage).Do();
        }

        private void OnExportASCII(object sender, EventArgs e)
        {
            new CommandExportASCII(m_MessageNotificator, m_CursorChanger, m_Viewer, FormExportImage).Do();
        }

        private void OnExportAvi(object sender, EventArgs e)
        {
            if (m_FormExportAvi == null)
            {
                // The format name goes into the title and filter, and the extension into the
                // proposed file name.
                m_FormExportAvi = new LASAF.Forms.FormExportMovie("AVI", "avi");
            }
            new CommandExportAvi(m_MessageNotificator, m_CursorChanger, m_Viewer, m_FormExportAvi).Do();
        }

        private void OnExportQuickTime(object sender, EventArgs e)
        {
            if (m_FormExportQuickTime == null)
            {
                m_FormExportQuickTime = new LASAF.Forms.FormExportMovie("QuickTime", "mov");
            }
            new CommandExportQuickTime(m_MessageNotificator, m_CursorChanger, m_Viewer, m_FormExportQuickTime).Do();
        }

        private void OnExportGISTBinary(object sender, EventArgs e)
        {
            // The last argument picks the binary GIST form; OnExportGISTASCII passes false.
            new CommandExportGIST(m_MessageNotificator, m_CursorChanger, m_Viewer, FormExportImage, true).Do();
        }

        private void OnExportGISTASCII(object sender, EventArgs e)
        {
            new CommandExportGIST(m_MessageNotificator, m_CursorChanger, m_Viewer, FormExportImage, false).Do();
        }

        private void OnExportWithDataExporter(object sender, EventArgs e)
        {
            // Reuses the AVI dialog, creating it if neither the AVI export nor this entry has run
            // yet.
            if (m_FormExportAvi == null)
            {
                m_FormExportAvi = new LASAF.Forms.FormExportMovie("AVI", "avi");
            }
            new CommandExportWithDataExporter(m_MessageNotificator, m_CursorChanger, m_Viewer, m_FormExportAvi).Do();
        }

        #endregion

        #region Edit

        private void OnNewCollection(object sender, EventArgs e)
        {
            int id = m_Tree.SelectedElementID;
            // Without a usable selection, a new experiment is created first. The ID the subject
            // node then reports as selected becomes the collection's parent.
            if (id <= 1)
            {
                new Command_NewDMExperiment().Do();
                id = ExpTreeSubjectNode.Instance.SelectedElementID.Value;
            }
            Command_NewDMcollection cmd = new Command_NewDMcollection();
            cmd.ID = id;
            cmd.Do();
        }

        private void OnRename(object sender, EventArgs e)
        {
            // Starts label editing in the tree; the new name reaches Rename through the callback
            // set in the constructor.
            if (m_Tree.SelectedNode != null)
            {
                m_Tree.SelectedNode.BeginEdit();
            }
        }

        private bool Rename(int id, string name)
        {
            Command_RenameDMObject cmd = new Command_RenameDMObject(m_MessageNotificator);
            cmd.ID = id;
            cmd.Name = name;
            return cmd.Do();
        }

        private void OnDelete(object sender, EventArgs e)
        {
            int id = m_Tree.SelectedElementID;
            // Deletes only the one selected element, and only when its ID is above 1.
            if (id > 1)
            {
                Command_DeleteDMObject cmd = new Command_DeleteDMObject(m_MessageNotificator);
                cmd.IDs = new int[] { id };
                cmd.Do();
            }
        }

        private void OnCut(object sender, EventArgs e)
        {
            // Cut only remembers the element; nothing moves until Paste.
            m_ClipboardID = m_Tree.SelectedElementID;
            m_bClipboardMove = true;
        }

        private void OnCopy(object sender, EventArgs e)
        {
            m_ClipboardID = m_Tree.SelectedElementID;
            m_bClipboardMove = false;
        }

        /// <summary>
        /// Copies or moves the taken element into the selected one (an image's parent for an
        /// image), where the command allows it.
        /// </summary>
        private void OnPaste(object sender, EventArgs e)
        {
            int destination = m_Tree.SelectedElementID;
            // With nothing to paste or no target, the handler returns without a message.
            if (m_ClipboardID <= 1 || destination < 1)
            {
                return;
            }
            Command_PasteDMobject cmd;
            if (m_bClipboardMove)
            {
                cmd = new Command_MoveDMobject();
            }
            else
            {
                cmd = new Command_CopyDMobject();
            }
            cmd.SourceID = m_ClipboardID;
            cmd.DestinationID = destination;
            // The command decides whether the source may go to this destination. If not, nothing
            // happens and the clipboard is kept.
            if (cmd.MoveIsOK())
            {
                cmd.Do();
                if (m_bClipboardMove)
                {
                    // After a move the clipboard is emptied, so Paste is disabled at the next menu
                    // opening. After a copy the element stays available for further pastes.
                    m_ClipboardID = 0;
                }
            }
        }

        private void OnProperties(object sender, EventArgs e)
        {
            // A new form for each call serves as both opener kinds, so the command can show either
            // image or GIST event list properties with it.
            LASAF.Forms.FormImageProperties form = new LASAF.Forms.FormImageProperties();
            Command_ShowDMObjectProperties cmd = new Command_ShowDMObjectProperties(m_MessageNotificator, m_CursorChanger);
            cmd.ID = m_Tree.SelectedElementID;
            cmd.imagePropertiesOpener = form;
            cmd.gistEventListPropertiesOpener = form;
            cmd.Do();
        }

        #endregion

        #region Process

        private void OnMergeImages(object sender, EventArgs e)
        {
            Command_MergeImages cmd = new Command_MergeImages(m_MessageNotificator);
            // Uses every element selected in the subject node, not just the tree's single selected
            // ID.
            cmd.IDs = ExpTreeSubjectNode.Instance.SelectedElementIDs.Value;
            cmd.Do();
        }

        /// <summary>
        /// Merges the tiles of the selected collection (or tile image) into its experiment, with
        /// the merge settings of the GUI subject node, as the server's tile-scan event does.
        /// </summary>
        private void OnTileScanMerge(object sender, EventArgs e)
        {
            int id = m_Tree.SelectedElementID;
            if (id <= 1)
            {
                return;
            }
            CommandTileScanMerge cmd = new CommandTileScanMerge(m_MessageNotificator);
            // The finally disposes the command even when setting it up or running it throws.
            try
            {
                cmd.CollectionId = id;
                cmd.FlipX = CommandTileScanMerge.GetFlipX();
                cmd.FlipY = CommandTileScanMerge.GetFlipY();
                cmd.SwapXY = CommandTileScanMerge.GetSwapXY();
                // Matching search and multi-frame search run only when auto stitching is also on;
                // e.g. FindMatching true with auto stitching off gives false.
                cmd.FindMatching = CommandTileScanMerge.GetFindMatching() && CommandTileScanMerge.GetAutoStiching();
                cmd.IgnoreImagePos = false;
                cmd.SmoothComposing = CommandTileScanMerge.GetSmoothComposing();
                cmd.MultiFrameSearch = CommandTileScanMerge.GetMultiFrameSearch() && CommandTileScanMerge.GetAutoStiching();
                cmd.NumThreads = CommandTileScanMerge.GetNumberOfThreads();
                // The search channels come from a list holding only the selected element.
                cmd.ArrSearchChannels = GUISubject.Helper.ImageMergeHelper.GetSearchChannelArray(new System.Collections.Generic.List<int>(new int[] { id }), m_MessageNotificator);
                // The result goes into the experiment holding the selection.
                cmd.TargetId = GetSelectedExperimentID();
                cmd.ResultEntry = CommandTileScanMerge.CurrentPreviewImageId;
                cmd.Do();
            }
            finally
            {
                cmd.Dispose();
            }
        }

        private void OnSendToMM(object sender, EventArgs e)
        {
            CommandSendFileToMMAF cmd = new CommandSendFileToMMAF(m_MessageNotificator);
            // Sends the selected element. The entry is only enabled when CanDoMMAFExport allowed
            // it at menu opening.
            cmd.ID = m_Tree.SelectedElementID;
            cmd.Do();
        }

        #endregion

        #region Help

        private void OnHelp(object sender, EventArgs e)
        {
            // Opens help at its table of contents.
            new CommandShowHelp("", (int)HelpNavigator.TableOfContents).Do();
        }

        #endregion
    }
}
