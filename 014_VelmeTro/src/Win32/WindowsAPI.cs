using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace VelmeTro.Win32
{
	/// <summary>
	/// The Win32 calls the library and its callers use, done with what .NET offers so that they
	/// also work under Mono. Calls that only tune Windows (scroll positions, windows and messages
	/// of other processes) do nothing and return the value that means "nothing done".
	/// </summary>
	public class WindowsAPI
	{
		#region Constants

		public const int SM_CXBORDER = 5;
		public const int SM_CYBORDER = 6;
		public const int SM_CYCAPTION = 4;
		public const int SM_CXSIZEFRAME = 32;
		public const int SM_CYSIZEFRAME = 33;

		public const int WM_PRINT = 0x0317;
		public const int WM_LBUTTONDOWN = 0x0201;
		public const uint PM_REMOVE = 0x0001;

		/// <summary>
		/// Window messages.
		/// </summary>
		public enum WM
		{
			WM_PAINT = 0x000F,
			WM_KEYDOWN = 0x0100,
			WM_MOUSEMOVE = 0x0200,
			WM_LBUTTONDOWN = 0x0201,
			WM_LBUTTONUP = 0x0202,
			WM_LBUTTONDBLCLK = 0x0203,
			WM_RBUTTONDOWN = 0x0204,
			WM_RBUTTONUP = 0x0205,
			WM_MOUSELEAVE = 0x02A3
		}

		/// <summary>
		/// Virtual keys.
		/// </summary>
		public enum VK
		{
			RETURN = 0x0D,
			ESCAPE = 0x1B
		}

		/// <summary>
		/// System colour indices of GetSysColor.
		/// </summary>
		public enum COLORS
		{
			COLOR_HIGHLIGHT = 13,
			COLOR_HIGHLIGHTTEXT = 14
		}

		/// <summary>
		/// Icon description of GetIconInfo/CreateIconIndirect.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct IconInfo
		{
			public bool fIcon;
			public int xHotspot;
			public int yHotspot;
			public IntPtr hbmMask;
			public IntPtr hbmColor;
		}

		public delegate bool EnumWindowProc(IntPtr hWnd, IntPtr parameter);

		#endregion

		#region Arithmetic and system values

		/// <summary>
		/// number * numerator / denominator, rounded, with a 64 bit intermediate; -1 for a zero denominator.
		/// </summary>
		public static int MulDiv(int number, int numerator, int denominator)
		{
			if (denominator == 0)
				return -1;
			return (int)Math.Round((long)number * numerator / (double)denominator, MidpointRounding.AwayFromZero);
		}

		public static int GetSystemMetrics(int index)
		{
			switch (index)
			{
				case SM_CXBORDER: return SystemInformation.BorderSize.Width;
				case SM_CYBORDER: return SystemInformation.BorderSize.Height;
				case SM_CYCAPTION: return SystemInformation.CaptionHeight;
				case SM_CXSIZEFRAME: return SystemInformation.FrameBorderSize.Width;
				case SM_CYSIZEFRAME: return SystemInformation.FrameBorderSize.Height;
			}
			return 0;
		}

		public static int GetSysColor(int index)
		{
			switch (index)
			{
				case (int)COLORS.COLOR_HIGHLIGHT: return ColorTranslator.ToWin32(SystemColors.Highlight);
				case (int)COLORS.COLOR_HIGHLIGHTTEXT: return ColorTranslator.ToWin32(SystemColors.HighlightText);
			}
			return ColorTranslator.ToWin32(SystemColors.Control);
		}

		#endregion

		#region Regions

		/// <summary>
		/// A rounded rectangle region, handed over as a region handle for Region.FromHrgn.
		/// </summary>
		public static IntPtr CreateRoundRectRgn(int left, int top, int right, int bottom, int widthEllipse, int heightEllipse)
		{
			using (GraphicsPath path = new GraphicsPath())
			{
				int w = Math.Max(1, widthEllipse);
				int h = Math.Max(1, heightEllipse);
				path.AddArc(left, top, w, h, 180, 90);
				path.AddArc(right - w, top, w, h, 270, 90);
				path.AddArc(right - w, bottom - h, w, h, 0, 90);
				path.AddArc(left, bottom - h, w, h, 90, 90);
				path.CloseFigure();
				using (Region region = new Region(path))
				using (Bitmap bmp = new Bitmap(1, 1))
				using (Graphics g = Graphics.FromImage(bmp))
				{
					return region.GetHrgn(g);
				}
			}
		}

		public static int SetWindowRgn(IntPtr hWnd, IntPtr hRgn, bool redraw)
		{
			Control control = Control.FromHandle(hWnd);
			if (control == null)
				return 0;
			control.Region = hRgn == IntPtr.Zero ? null : Region.FromHrgn(hRgn);
			return 1;
		}

		public static IntPtr DeleteObject(IntPtr hObject)
		{
			return IntPtr.Zero;
		}

		public static IntPtr SelectObject(IntPtr hdc, IntPtr hObject)
		{
			return IntPtr.Zero;
		}

		#endregion

		#region Device contexts

		private static Dictionary<IntPtr, Graphics> s_WindowDCs = new Dictionary<IntPtr, Graphics>();

		/// <summary>
		/// A device context of the window (of its client area), for Graphics.FromHdc; release it
		/// with ReleaseDC. IntPtr.Zero for a window that is not a control of this program.
		/// </summary>
		public static IntPtr GetWindowDC(IntPtr hWnd)
		{
			if (Control.FromHandle(hWnd) == null)
				return IntPtr.Zero;
			Graphics g = Graphics.FromHwnd(hWnd);
			IntPtr hdc = g.GetHdc();
			lock (s_WindowDCs)
				s_WindowDCs[hdc] = g;
			return hdc;
		}

		public static int ReleaseDC(IntPtr hWnd, IntPtr hdc)
		{
			Graphics g;
			lock (s_WindowDCs)
			{
				if (!s_WindowDCs.TryGetValue(hdc, out g))
					return 0;
				s_WindowDCs.Remove(hdc);
			}
			g.ReleaseHdc(hdc);
			g.Dispose();
			return 1;
		}

		public static bool BitBlt(IntPtr hdcDest, int xDest, int yDest, int width, int height, IntPtr hdcSrc, int xSrc, int ySrc, uint rop)
		{
			return false;
		}

		public static int DrawText(IntPtr hdc, string text, int count, ref RECT rect, uint format)
		{
			return 0;
		}

		#endregion

		#region Windows

		public static bool GetWindowRect(IntPtr hWnd, ref RECT rect)
		{
			Control control = Control.FromHandle(hWnd);
			if (control == null)
				return false;
			Rectangle r = control.Parent != null ? control.Parent.RectangleToScreen(control.Bounds) : control.Bounds;
			rect.left = r.Left;
			rect.top = r.Top;
			rect.right = r.Right;
			rect.bottom = r.Bottom;
			return true;
		}

		public static bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint flags)
		{
			Control control = Control.FromHandle(hWnd);
			if (control == null)
				return false;
			if ((flags & (uint)SetWindowPosFlags.SWP_NOMOVE) == 0)
				control.Location = new Point(x, y);
			if ((flags & (uint)SetWindowPosFlags.SWP_NOSIZE) == 0)
				control.Size = new Size(cx, cy);
			return true;
		}

		public static bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, SetWindowPosFlags flags)
		{
			return SetWindowPos(hWnd, hWndInsertAfter, x, y, cx, cy, (uint)flags);
		}

		public static bool SetWindowText(IntPtr hWnd, string text)
		{
			Control control = Control.FromHandle(hWnd);
			if (control == null)
				return false;
			control.Text = text;
			return true;
		}

		public static int SetScrollPos(IntPtr hWnd, int bar, int pos, bool redraw)
		{
			return 0;
		}

		/// <summary>
		/// Windows of other programs are not reachable here: no window is found.
		/// </summary>
		public static int FindWindow(string className, string windowName)
		{
			return 0;
		}

		public static bool SetForegroundWindow(IntPtr hWnd)
		{
			Form form = Control.FromHandle(hWnd) as Form;
			if (form == null)
				return false;
			form.Activate();
			return true;
		}

		public static int GetForegroundWindow()
		{
			Form form = Form.ActiveForm;
			return form == null ? 0 : form.Handle.ToInt32();
		}

		public static IntPtr GetSafeHwnd()
		{
			return IntPtr.Zero;
		}

		public static bool EnumWindows(EnumWindowProc callback, IntPtr parameter)
		{
			List<Form> forms = new List<Form>();
			foreach (Form form in Application.OpenForms)
				forms.Add(form);
			foreach (Form form in forms)
				if (!callback(form.Handle, parameter))
					return false;
			return true;
		}

		public static bool EnumChildWindows(IntPtr parent, EnumWindowProc callback, IntPtr parameter)
		{
			Control control = Control.FromHandle(parent);
			if (control == null)
				return false;
			return EnumChildren(control, callback, parameter);
		}

		private static bool EnumChildren(Control control, EnumWindowProc callback, IntPtr parameter)
		{
			foreach (Control child in control.Controls)
			{
				if (!callback(child.Handle, parameter) || !EnumChildren(child, callback, parameter))
					return false;
			}
			return true;
		}

		/// <summary>
		/// The class name of a window of this program is the type name of its control.
		/// </summary>
		public static int GetClassName(IntPtr hWnd, StringBuilder className, int maxCount)
		{
			Control control = Control.FromHandle(hWnd);
			className.Length = 0;
			if (control == null)
				return 0;
			string name = control.GetType().Name;
			if (name.Length >= maxCount)
				name = name.Substring(0, maxCount - 1);
			className.Append(name);
			return name.Length;
		}

		/// <summary>
		/// Windows of this program belong to this process; others are unknown (0).
		/// </summary>
		public static int GetWindowProcessID(int hWnd)
		{
			return Control.FromHandle(new IntPtr(hWnd)) != null ? Process.GetCurrentProcess().Id : 0;
		}

		#endregion

		#region Messages

		private static System.Reflection.MethodInfo s_WndProc = typeof(Control).GetMethod("WndProc",
			System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new Type[] { typeof(Message).MakeByRefType() }, null);

		/// <summary>
		/// Hands the message to the window procedure of a control of this program and returns its
		/// result; windows of other programs are not reachable (0).
		/// </summary>
		public static int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
		{
			Control target = Control.FromHandle(hWnd);
			if (target == null)
				return 0;
			if (target.InvokeRequired)
				return (int)target.Invoke(new Func<int>(delegate { return Deliver(target, msg, wParam, lParam); }));
			return Deliver(target, msg, wParam, lParam);
		}

		/// <summary>
		/// Queues the message for the window procedure of a control of this program; false for
		/// other windows.
		/// </summary>
		public static bool PostMessage(IntPtr hWnd, int msg, int wParam, int lParam)
		{
			Control target = Control.FromHandle(hWnd);
			if (target == null || !target.IsHandleCreated)
				return false;
			target.BeginInvoke(new MethodInvoker(delegate { Deliver(target, msg, wParam, lParam); }));
			return true;
		}

		private static int Deliver(Control target, int msg, int wParam, int lParam)
		{
			if (target.IsDisposed)
				return 0;
			object[] args = new object[] { Message.Create(target.Handle, msg, new IntPtr(wParam), new IntPtr(lParam)) };
			s_WndProc.Invoke(target, args);
			return ((Message)args[0]).Result.ToInt32();
		}

		public static bool PeekMessage(ref MSG msg, int hWnd, uint filterMin, uint filterMax, uint remove)
		{
			return false;
		}

		/// <summary>
		/// Paints what waits to be painted in the open windows, without handling other input.
		/// </summary>
		public static void DoPaintEvents()
		{
			List<Form> forms = new List<Form>();
			foreach (Form form in Application.OpenForms)
				forms.Add(form);
			foreach (Form form in forms)
				UpdateAll(form);
		}

		private static void UpdateAll(Control control)
		{
			if (!control.IsHandleCreated || !control.Visible)
				return;
			control.Update();
			foreach (Control child in control.Controls)
				UpdateAll(child);
		}

		/// <summary>
		/// Handles the waiting messages, dropping mouse, keyboard and timer input
		/// (<see cref="DoPaintEventsFilter"/>), so the painting is done and the input is gone.
		/// </summary>
		public static void DoPaintEventsAndRemoveOther()
		{
			DoPaintEventsFilter filter = new DoPaintEventsFilter(IntPtr.Zero);
			Application.AddMessageFilter(filter);
			try
			{
				Application.DoEvents();
			}
			finally
			{
				Application.RemoveMessageFilter(filter);
			}
		}

		#endregion

		#region Cursors and icons

		public static IntPtr LoadCursorFromFile(string fileName)
		{
			try
			{
				return new Cursor(fileName).Handle;
			}
			catch (Exception)
			{
				return IntPtr.Zero;
			}
		}

		public static bool GetIconInfo(IntPtr hIcon, ref IconInfo info)
		{
			return false;
		}

		public static IntPtr CreateIconIndirect(ref IconInfo info)
		{
			return IntPtr.Zero;
		}

		public static bool DestroyIcon(IntPtr hIcon)
		{
			return true;
		}

		#endregion
	}

	/// <summary>
	/// A message as PeekMessage hands it over.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct MSG
	{
		public IntPtr hwnd;
		public int message;
		public IntPtr wParam;
		public IntPtr lParam;
		public int time;
		public int pt_x;
		public int pt_y;
	}

	/// <summary>
	/// Flags of SetWindowPos.
	/// </summary>
	[Flags]
	public enum SetWindowPosFlags : uint
	{
		SWP_NOSIZE = 0x0001,
		SWP_NOMOVE = 0x0002,
		SWP_NOZORDER = 0x0004,
		SWP_NOACTIVATE = 0x0010,
		SWP_NOOWNERZORDER = 0x0200
	}

	/// <summary>
	/// Window messages that <see cref="DoPaintEventsFilter"/> sorts.
	/// </summary>
	public enum Win32Msg
	{
		WM_KEYDOWN = 0x0100,
		WM_KEYUP = 0x0101,
		WM_CHAR = 0x0102,
		WM_TIMER = 0x0113,
		WM_VKEYTOITEM = 0x002E,
		WM_NCMOUSEMOVE = 0x00A0,
		WM_NCLBUTTONDOWN = 0x00A1,
		WM_NCLBUTTONUP = 0x00A2,
		WM_MOUSEMOVE = 0x0200,
		WM_LBUTTONDOWN = 0x0201,
		WM_LBUTTONUP = 0x0202,
		WM_LBUTTONDBLCLK = 0x0203,
		WM_RBUTTONDOWN = 0x0204,
		WM_RBUTTONUP = 0x0205,
		WM_RBUTTONDBLCLK = 0x0206,
		WM_MBUTTONDOWN = 0x0207,
		WM_MBUTTONUP = 0x0208,
		WM_MBUTTONDBLCLK = 0x0209,
		WM_MOUSELAST = 0x020D
	}
}
