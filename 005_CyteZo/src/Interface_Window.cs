/*
 * Works on a main window through a native routed window interface. Each public window call first
 * gets the handle from GetMainWindowHwnd and returns false when that handle is zero. Callers
 * therefore get false both when no window is known and when the native call fails. IsParentWindow
 * compares the handle returned by Module1.GetAncestor with the given one. SetWindowPos and
 * MoveWindow pass their arguments through and turn a nonzero native result into true.
 */
using System;
using System.Runtime.InteropServices;

namespace CyteZo
{
    public partial class Interface_Window : Interface, IDisposable
    {
        /// <summary>
        /// ProcessID reports -1 until another part of the class assigns a value.
        /// </summary>
        private int m_ProcessID = -1;
        private unsafe RALVONORoutedInterfaces.CInterface_Window* m_pInterface;
        private unsafe HWND__* m_hMainHwnd;

        private void Destructor()
        {
            __Destroy();
        }

        public int ProcessID { get { return m_ProcessID; } }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsParentWindow(IntPtr ParentHwnd)
        {
            IntPtr hWnd = GetMainWindowHwnd();
            if (hWnd != IntPtr.Zero)
            {
                // Only an exact match with the one handle GetAncestor returns gives true. Both
                // sides are narrowed through ToInt32 before they are compared.
                HWND__* hParentWnd = Module1.GetAncestor((HWND__*)hWnd.ToInt32(), 1);

                if (hParentWnd == (HWND__*)(uint)ParentHwnd.ToInt32())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetWindowPos(IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags)
        {
            IntPtr hWnd = GetMainWindowHwnd();
            if (hWnd != IntPtr.Zero)
            {
                // The insert-after handle and the flags are passed unchanged. A nonzero int result
                // becomes true, so 1 gives true and 0 gives false.
                bool bRet = Module1.SetWindowPos((HWND__*)hWnd.ToInt32(), (HWND__*)hWndInsertAfter.ToInt32(), X, Y, cx, cy, uFlags) != 0;
                return bRet;
            }
            else
            {
                return false;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool MoveWindow(int X, int Y, int cx, int cy, [MarshalAs(UnmanagedType.U1)] bool bRepaint)
        {
            IntPtr hWnd = GetMainWindowHwnd();
            if (hWnd != IntPtr.Zero)
            {
                // bRepaint becomes 1 or 0 for the native call, and the int result is mapped back
                // to bool with the same nonzero rule.
                bool bRet = Module1.MoveWindow((HWND__*)hWnd.ToInt32(), X, Y, cx, cy, bRepaint == true ? 1 : 0) != 0;
                return bRet;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// True reaches __Destroy through Destructor; false calls __Destroy directly.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDispose)
        {
            if (bDispose == true)
            {
                Destructor();
            }
            else
            {
                __Destroy();
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
