using System;
using System.Runtime.InteropServices;

namespace VelmeTro.Win32
{
	/// <summary>
	/// Message numbers and flags of the tree view's custom drawing.
	/// </summary>
	public class WindowsAPIUnManaged
	{
		public enum WindowsMessage
		{
			WM_NOTIFY = 0x004E,
			WM_NCCALCSIZE = 0x0083,
			WM_ERASEBKGND = 0x0014,
			WM_HSCROLL = 0x0114,
			WM_VSCROLL = 0x0115,
			WM_MOUSEWHEEL = 0x020A,
			WM_REFLECT = 0x2000
		}

		public enum TreeViewNotifacationMessage
		{
			NM_CUSTOMDRAW = -12
		}

		[Flags]
		public enum CustomDrawStageFlags : uint
		{
			CDDS_PREPAINT = 0x00000001,
			CDDS_POSTPAINT = 0x00000002,
			CDDS_ITEM = 0x00010000,
			CDDS_ITEMPREPAINT = CDDS_ITEM | CDDS_PREPAINT,
			CDDS_ITEMPOSTPAINT = CDDS_ITEM | CDDS_POSTPAINT
		}

		[Flags]
		public enum CDRF
		{
			CDRF_DODEFAULT = 0x00000000,
			CDRF_NEWFONT = 0x00000002,
			CDRF_SKIPDEFAULT = 0x00000004,
			CDRF_NOTIFYPOSTPAINT = 0x00000010,
			CDRF_NOTIFYITEMDRAW = 0x00000020
		}
	}

	/// <summary>
	/// Mask bits of TVITEM.
	/// </summary>
	[Flags]
	public enum TVIF : uint
	{
		TVIF_TEXT = 0x0001,
		TVIF_IMAGE = 0x0002,
		TVIF_PARAM = 0x0004,
		TVIF_STATE = 0x0008,
		TVIF_HANDLE = 0x0010,
		TVIF_SELECTEDIMAGE = 0x0020,
		TVIF_CHILDREN = 0x0040
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct NMHDR
	{
		public IntPtr hwndFrom;
		public IntPtr idFrom;
		public int code;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct RECTSTRUCT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct NMCUSTOMDRAW
	{
		public NMHDR hdr;
		public uint dwDrawStage;
		public IntPtr hdc;
		public RECTSTRUCT rc;
		public IntPtr dwItemSpec;
		public uint uItemState;
		public IntPtr lItemlParam;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct NMTVCUSTOMDRAW
	{
		public NMCUSTOMDRAW nmcd;
		public int clrText;
		public int clrTextBk;
		public int iLevel;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct TVITEM
	{
		public uint mask;
		public IntPtr hItem;
		public uint state;
		public uint stateMask;
		public IntPtr pszText;
		public int cchTextMax;
		public int iImage;
		public int iSelectedImage;
		public int cChildren;
		public IntPtr lParam;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct TVINSERTSTRUCT
	{
		public IntPtr hParent;
		public IntPtr hInsertAfter;
		public TVITEM item;
	}
}
