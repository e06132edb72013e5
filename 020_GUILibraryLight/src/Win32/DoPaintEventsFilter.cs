/*
 * A message filter that discards a fixed set of input messages and lets every other message
 * through. All messages addressed to one chosen window handle pass untouched. Returning true from
 * PreFilterMessage stops a message from being dispatched, and the filter acts only while
 * registered with Application.AddMessageFilter.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms; 

namespace GUILibraryLight.Win32
{
    public class DoPaintEventsFilter : IMessageFilter 
    {
        /// <summary>
        /// Handle whose messages are never filtered; IntPtr.Zero means no window is exempt.
        /// </summary>
        private IntPtr m_DoNotBlockControl; 
        public DoPaintEventsFilter(IntPtr DoNotBlockControl)
        {
            this.m_DoNotBlockControl = DoNotBlockControl; 
        }
        public bool PreFilterMessage(ref Message m)
        {
            if(m_DoNotBlockControl != IntPtr.Zero)
            {
                // Only an exact handle match is exempt, so child windows of that control are still
                // filtered.
                if(m.HWnd == this.m_DoNotBlockControl)
                {
                    return false; 
                }
            }

            // Mouse events are blocked 
            // Keyboard events are blocked 

            if (m.Msg == 0x0201
                || m.Msg == 0x0202
                || m.Msg == 0x0203
                || m.Msg == 0x0204
                || m.Msg == 0x0205
                || m.Msg == 0x0206
                || m.Msg == 0x0200
                || m.Msg == 0x0207
                || m.Msg == 0x0208
                || m.Msg == 0x0209
                || m.Msg == 0x020A
                || m.Msg == 0x0A3
                || m.Msg == 0x00A1
                || m.Msg == 0x00A2
                )
            {
                return true;
            }

            // Keyboard events
            if (m.Msg == 0x0010
                || m.Msg == 0x0100
                || m.Msg == 0x0101
                )
            {
                return true;
            }

            if (m.Msg == 0x0012)
            {
                return true;
            }

            // Any message not listed above continues to its window as usual.
            return false;
        }
    }
}
