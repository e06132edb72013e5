namespace VelmeTro.Win32
{
	/// <summary>
	/// Window messages that controls handle in WndProc.
	/// </summary>
	public class User32
	{
		public const int WM_PAINT = 0x000F;
		public const int WM_LBUTTONDOWN = 0x0201;
		public const int WM_LBUTTONUP = 0x0202;
		public const int WM_LBUTTONDBLCLK = 0x0203;
		public const int WM_RBUTTONUP = 0x0205;
	}

	/// <summary>
	/// Window messages sent to controls.
	/// </summary>
	public class Constants
	{
		public const int WM_VSCROLL = 0x0115;
	}

	/// <summary>
	/// Scroll bar commands (SB_*).
	/// </summary>
	public enum EDSBS
	{
		SB_LINEUP = 0,
		SB_LINEDOWN = 1,
		SB_PAGEUP = 2,
		SB_PAGEDOWN = 3
	}
}
