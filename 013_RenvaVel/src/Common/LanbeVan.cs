/*
 * Wraps the Windows Forms Help class so a form can open a help file's contents, index or topics,
 * or show a popup. The two-argument constructor or the HelpFileName property stores a parent
 * control and a default help file name. The overloads without those arguments use the stored
 * values, and the others pass their own parent and file straight through.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
namespace RenvaVel.Common
{
    public class LanbeVan
    {
        /// <summary>
        /// Parent for help windows; stays null when the parameterless constructor is used.
        /// </summary>
        private Control app;
        private string helpFileName = string.Empty;
        #region construstor
        [IsTested]
        [Author("Max Mustermann", Version = 1, Date = "14.06.2009")]
        public LanbeVan(Control parent, string helpfileName)
        {
            helpFileName = helpfileName;
            app = parent;
        }
        [IsTested]
        [Author("Max Mustermann", Version = 1, Date = "14.06.2009")]
        public LanbeVan()
        {
        }
        #endregion construstor
        [IsTested]
        [Author("Max Mustermann", Version = 1, Date = "14.06.2009")]
        public void ShowHelpFileTopic(string helpFile, string helpFileTopic)
        {
            // An empty helpFile falls back to the stored name; any other value, including null, is
            // passed on as given.
            Help.ShowHelp(app, (helpFile != string.Empty ? helpFile : helpFileName), HelpNavigator.Topic, helpFileTopic);
        }
        public void ShowHelpFileTopic(string helpFileTopic)
        {
            Help.ShowHelp(app, helpFileName, HelpNavigator.Topic, helpFileTopic);
        }
        [IsTested]
        [Author("Max Mustermann", Version = 1, Date = "14.06.2009")]
        public void ShowHelpFileTopic(Control parent, string helpfileName, string helpFileTopic)
        {
            // This overload passes the topic as a keyword search rather than with
            // HelpNavigator.Topic.
            Help.ShowHelp(parent, helpfileName, helpFileTopic);
        }
        [IsTested]
        [Author("Max Mustermann", Version = 1, Date = "14.06.2009")]
        public void ShowHelpIndex()
        {
            Help.ShowHelpIndex(app, helpFileName);
        }
        public void ShowHelpIndex(Control parent, string helpfileName)
        {
            Help.ShowHelpIndex(parent, helpfileName);
        }
        [IsTested]
        [Author("Max Mustermann", Version = 1, Date = "14.06.2009")]
        public void ShowPopup(Control parent, string caption, Point location)
        {
            // Help.ShowPopup expects location in screen coordinates, not relative to parent.
            Help.ShowPopup(parent, caption, location);
        }
        [IsTested]
        [Author("Max Mustermann", Version = 1, Date = "14.06.2009")]
        public void ShowHelp()
        {
            Help.ShowHelp(app, helpFileName);
        }
        [IsTested]
        [Author("Max Mustermann", Version = 1, Date = "14.06.2009")]
        public void ShowHelp(Control parent, string helpfileName)
        {
            Help.ShowHelp(parent, helpfileName);
        }
        [IsTested]
        [Author("Max Mustermann", Version = 1, Date = "14.06.2009")]
        public string HelpFileName
        {
            get { return helpFileName; }
            // Changing the name affects every later call that relies on the stored file.
            set { helpFileName = value; }
        }
    }
}
