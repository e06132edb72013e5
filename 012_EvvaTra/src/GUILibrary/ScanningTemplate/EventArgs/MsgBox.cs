/*
 * Bundles the five arguments of a MessageBox.Show call (text, caption, buttons, icon and options)
 * into one object. The constructor sets all five, and every property stays writable.
 */
using System.Windows.Forms;

namespace EvvaTra.GUILibrary.ScanningTemplate.EventArgs
{
    public class MsgBox
    {
        public MsgBox(string text, string caption, MessageBoxButtons msgBoxButtons, MessageBoxIcon msgBoxIcon,
            MessageBoxOptions msgBoxOptions)

        {
            Text = text;
            Caption = caption;
            MsgBoxButtons = msgBoxButtons;
            MsgBoxIcon = msgBoxIcon;
            MsgBoxOptions = msgBoxOptions;
        }

        public string Text { get; set; }

        public string Caption { get; set; }

        public MessageBoxButtons MsgBoxButtons { get; set; }

        public MessageBoxIcon MsgBoxIcon { get; set; }

        public MessageBoxOptions MsgBoxOptions { get; set; }
    }
}
