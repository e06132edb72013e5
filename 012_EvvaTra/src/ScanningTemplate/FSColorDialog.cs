/*
 * Extends the Windows Forms color dialog to show a caption the caller chooses, set through the
 * Win32 SetWindowText call when the dialog initialises.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EvvaTra.ScanningTemplate
{
    public class FSColorDialog: ColorDialog
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern bool SetWindowText(IntPtr hWnd, string text);
        private const int WM_INITDIALOG = 0x110;
        private string title;

        public FSColorDialog(string colorBoxTitle)
        {
            this.title = colorBoxTitle;
        }

        /// <summary>
        /// Only WM_INITDIALOG changes the caption; every message still goes on to the base hook, so
        /// the dialog keeps its normal handling.
        /// </summary>
        protected override IntPtr HookProc(IntPtr hWnd, int msg, IntPtr wparam, IntPtr lparam)
        {
            if (msg == WM_INITDIALOG)
                SetWindowText(hWnd, title);
            return base.HookProc(hWnd, msg, wparam, lparam);
        }
    }
}
