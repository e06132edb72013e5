using System;
using System.Security.Permissions;
using System.Windows.Forms;


namespace VelmeTro.Win32
{
	/// <summary>
	/// This filter intercepts and blocks messages that are must be handled in the UI
	/// thread and so must be enqueued behind all the queued UI painting events.
	/// 
	/// We block the Mouse Move reports, key board, timers, Because these
	/// messages are enqueued ahead of older (arrived earlier) Invalidate messages
	/// thus cause an application to look busy and requiring many repaints.
	/// 
	/// </summary>
	public class DoPaintEventsFilter : IMessageFilter
	{
		/// <summary>
		/// Window whose messages always pass. IntPtr.Zero means no window is exempt.
		/// </summary>
		private IntPtr m_DoNotBlockControl;

		public DoPaintEventsFilter(IntPtr DoNotBlockControl)
		{
			m_DoNotBlockControl = DoNotBlockControl;
		}

		#region IMessageFilter Members
		/// <summary>
		/// Returning true drops the message before dispatch, and false lets it through.
		/// </summary>
		public unsafe bool PreFilterMessage(ref Message m)
		{
			if (m_DoNotBlockControl != IntPtr.Zero)
			{
				// Every message to the exempt window passes, including mouse and keyboard input.
				if (m.HWnd == m_DoNotBlockControl)
					return false;

			}

			// Mouse button, move and double-click messages, plus non-client move and left-button
			// messages, are dropped for all other windows while the filter is installed.
			if (m.Msg == (int)Win32Msg.WM_LBUTTONDOWN ||
				m.Msg == (int)Win32Msg.WM_LBUTTONUP ||
				m.Msg == (int)Win32Msg.WM_RBUTTONDOWN ||
				m.Msg == (int)Win32Msg.WM_RBUTTONUP ||
				m.Msg == (int)Win32Msg.WM_MBUTTONDOWN ||
				m.Msg == (int)Win32Msg.WM_MBUTTONUP ||
				m.Msg == (int)Win32Msg.WM_MOUSEMOVE ||
				m.Msg == (int)Win32Msg.WM_LBUTTONDBLCLK ||
				m.Msg == (int)Win32Msg.WM_RBUTTONDBLCLK ||
				m.Msg == (int)Win32Msg.WM_MBUTTONDBLCLK ||
				m.Msg == (int)Win32Msg.WM_MOUSELAST ||
				m.Msg == (int)Win32Msg.WM_NCMOUSEMOVE ||
				m.Msg == (int)Win32Msg.WM_NCLBUTTONDOWN ||
				m.Msg == (int)Win32Msg.WM_NCLBUTTONUP
			   )
				return true;
			if (m.Msg == (int)Win32Msg.WM_TIMER)
				return true; //These messages can be blocked
			// Only these key messages are dropped. Other keyboard messages not listed here pass.
			if (m.Msg == (int)Win32Msg.WM_KEYDOWN ||
				m.Msg == (int)Win32Msg.WM_KEYUP ||
				m.Msg == (int)Win32Msg.WM_CHAR)
				return true;
			if (m.Msg == (int)Win32Msg.WM_VKEYTOITEM)
				return true;

            // Everything else passes, including WM_PAINT, so queued repaints still run.
            return false;
		}
		#endregion

	}
}
