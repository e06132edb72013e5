using System.Windows.Forms;
using GUILibraryLight.BaseControls;
using GUILibraryLight.GUI;

namespace GUILibraryLight.SubControls
{
    /// <summary>
    /// Handler invoked with the menu command that was chosen.
    /// </summary>
    public delegate void CommandHandler(MenuCommand item);
}
