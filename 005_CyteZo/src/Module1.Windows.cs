using System;
using System.Drawing;
using System.Windows.Forms;
using CyteZo;

/// <summary>
/// The window calls the wrappers make. Mono's Windows Forms has no user32, so they act through the
/// Control of the handle, which exists for the windows of this process only; for any other window
/// they fail (0 or null), as user32 does for a handle it does not know.
/// </summary>
internal unsafe partial class Module1
{
    public static int ShowWindow(HWND__* hWnd, int nCmdShow)
    {
        Form Wnd = Control.FromHandle((IntPtr)hWnd) as Form;
        if (Wnd == null)
            return 0;
        // 9 is SW_RESTORE.
        if (nCmdShow == 9 && Wnd.WindowState == FormWindowState.Minimized)
            Wnd.WindowState = FormWindowState.Normal;
        return 1;
    }

    public static int SetWindowPos(HWND__* hWnd, HWND__* hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags)
    {
        Control Wnd = Control.FromHandle((IntPtr)hWnd);
        if (Wnd == null)
            return 0;
        // 0x0002 is SWP_NOMOVE, 0x0001 SWP_NOSIZE; a null insert-after window is HWND_TOP.
        if ((uFlags & 0x0002) == 0)
            Wnd.Location = new Point(X, Y);
        if ((uFlags & 0x0001) == 0)
            Wnd.Size = new Size(cx, cy);
        if (hWndInsertAfter == null)
            Wnd.BringToFront();
        return 1;
    }

    public static int MoveWindow(HWND__* hWnd, int X, int Y, int nWidth, int nHeight, int bRepaint)
    {
        Control Wnd = Control.FromHandle((IntPtr)hWnd);
        if (Wnd == null)
            return 0;
        Wnd.Bounds = new Rectangle(X, Y, nWidth, nHeight);
        if (bRepaint != 0)
            Wnd.Refresh();
        return 1;
    }

    public static HWND__* GetAncestor(HWND__* hWnd, uint gaFlags)
    {
        Control Wnd = Control.FromHandle((IntPtr)hWnd);
        // 1 is GA_PARENT.
        if (Wnd == null || Wnd.Parent == null || gaFlags != 1)
            return null;
        return (HWND__*)Wnd.Parent.Handle;
    }
}
