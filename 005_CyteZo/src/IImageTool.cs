/*
 * Calls that set an image frame and channel mask, a tool, an ROI set and the active flag. Every
 * result and the bActive argument are marshalled as one-byte bools.
 */
using System;
using System.Runtime.InteropServices;

namespace CyteZo
{
    public interface IImageTool
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetImage(int ElementID, UInt32 FrameNr, UInt32 ActiveChannelMask);
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetTool(UInt32 ToolID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetROISet(int ElementID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetActive([MarshalAs(UnmanagedType.U1)] bool bActive);
    }
}
