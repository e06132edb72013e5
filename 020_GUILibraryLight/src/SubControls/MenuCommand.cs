/*
 * Callback type that receives the MenuCommand item being acted on.
 */
using System.Windows.Forms;
using VelmeTro.BaseControls;
using VelmeTro.GUI;

namespace VelmeTro.SubControls
{
    public delegate void CommandHandler(MenuCommand item);
}
