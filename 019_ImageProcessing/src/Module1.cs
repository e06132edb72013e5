/*
 * Builds point-spread-function test images, Lorentzian or Gaussian, into raw 8-bit or 16-bit
 * buffers whose layout comes from a TaldeVel.DMImageDescription. Dimension 0 supplies the column
 * count and x stride, dimension 1 the row count and y stride, and each channel its own starting
 * byte offset. The four generators walk the buffer the same way: the peak sits at element (columns
 * / 2, rows / 2) and every channel gets the same pattern. They differ in the curve, in clamping
 * and in sample width. Alongside them are a WMI free-space query, an unsigned 64-bit ordering of
 * tmpOffID keys, and a native string assignment into a filter object.
 */
using System;
using System.Management;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal class Module1
{
    /// <summary>
    /// With the ThisCall convention, target is passed as the native this pointer, so the call
    /// assigns value into the string object at target and returns whatever pointer the native side
    /// gives back.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.af* AssignString(std.af* target, sbyte* value);

    /// <summary>
    /// Returns true only when left is strictly smaller, so equal keys give false in both
    /// directions. U1 marshalling hands the result to native callers as one byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool tmpOffIDIsLess(tmpOffID* left, tmpOffID* right)
    {
        int num;
        // Only the first eight bytes of each entry are compared, read as unsigned, so a key with
        // its top bit set sorts above every key without it rather than below as a negative number.
        if ((ulong)(*(long*)left) < (ulong)(*(long*)right))
            num = 1;
        else
            num = 0;
        return num != 0;
    }

    /// <summary>
    /// Returns the WMI FreeSpace value, in bytes, of the logical disk named by the drive part of
    /// pTempDir.
    /// </summary>
    internal static ulong GetAvailableDiskSpace(string pTempDir)
    {
        string text;
        ManagementObject managementObject;
        text = null;
        managementObject = null;
        // The query keeps everything before the first backslash. For example,
        // "C:\Temp" gives "win32_logicaldisk.deviceid='C:'". If there is no backslash, IndexOf
        // returns -1 and the device ID is empty.
        text = string.Concat(new string[]
        {
                "win32_logicaldisk.deviceid='",
                pTempDir.Substring(0, pTempDir.IndexOf("\\") + 1).TrimEnd('\\')
        });
        text = text + "'";
        managementObject = new ManagementObject(text);
        if (managementObject == null)
        {
            throw new Exception("Could not determine available space on disk: " + text);
        }
        ulong num;
        // Convert.ToUInt64 unboxes the WMI property value, and a null property converts to 0.
        num = Convert.ToUInt64(managementObject["FreeSpace"]);
        return num;
    }

    /// <summary>
    /// Writes an 8-bit Lorentzian peak into every channel and always returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CreateLorentzPsf8(up* self, byte* pDest, TaldeVel.DMImageDescription pImageDesc, double FWHM)
    {
        TaldeVel.DMDimensionDescription xDim = null;
        TaldeVel.DMDimensionDescription yDim = null;
        TaldeVel.DMChannelDescription channel = null;
        bool result = true;
        xDim = pImageDesc.GetDimDescription(0);
        yDim = pImageDesc.GetDimDescription(1);
        uint channelOffset = 0u;
        uint rowOffset = 0u;
        int rows = (int)yDim.NumberOfElements;
        int columns = (int)xDim.NumberOfElements;
        // Channel 0's Resolution sets the peak for all channels: Resolution 8 gives 2^8 - 1 = 255,
        // and 12 gives 4095.
        double maxValue = (uint)(Math.Pow(2, (double)pImageDesc.GetChannelDescription(0).Resolution) - 1.0);
        double scale = 0.3183098860915674 * FWHM / 2;
        double halfWidthSquared = FWHM / 2 * FWHM / 2;
        double stepX = xDim.Length / (xDim.NumberOfElements - 1ul);
        double stepY = yDim.Length / (yDim.NumberOfElements - 1ul);
        // amplitude cancels the centre value: at dx = dy = 0, value is scale / halfWidthSquared,
        // and multiplying gives exactly maxValue. With FWHM 2, halfWidthSquared is 1, so a point
        // one unit from centre gets maxValue / 2, which is 127 for 8 bits.
        double amplitude = halfWidthSquared / scale * maxValue;
        for (int c = 0; c < pImageDesc.NumberOfChannels; c++)
        {
            channel = pImageDesc.GetChannelDescription(c);
            channelOffset = (uint)channel.MemoryOffset.BytesInc;
            // Each channel restarts at its MemoryOffset, and rows and columns are then placed
            // purely by byte strides, whichever layout those strides describe.
            rowOffset = channelOffset;
            for (int y = 0; y < rows; y++)
            {
                // Integer division fixes the centre: 5 rows give dy from -2 to +2 steps, 4 rows
                // from -2 to +1.
                double dy = (y - rows / 2) * stepY;
                for (int x = 0; x < columns; x++)
                {
                    double dx = (x - columns / 2) * stepX;
                    double value = scale / (halfWidthSquared + dx * dx + dy * dy);
                    // Only the low 8 bits are kept, so a product above 255 wraps instead of
                    // saturating. With maxValue at 255 or less, the peak fits.
                    byte pixel = (byte)((uint)(value * amplitude) & 255u);
                    // The x stride is multiplied in 64 bits and then cast to int before being
                    // added as a byte offset.
                    byte* target = (byte*)pDest + (int)rowOffset + (int)(x * (long)xDim.MemoryIncrement.BytesInc);
                    *target = pixel;
                }
                rowOffset = rowOffset + (uint)yDim.MemoryIncrement.BytesInc;
            }
        }
        return result;
    }

    /// <summary>
    /// Writes an 8-bit Gaussian peak into every channel and always returns true. Widths and lengths
    /// are converted from metres to nanometres so that distances and FWHM share a unit.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CreateGaussPsf8(up* self, byte* pDest, TaldeVel.DMImageDescription pImageDesc, double FWHM)
    {
        TaldeVel.DMDimensionDescription xDim = null;
        TaldeVel.DMDimensionDescription yDim = null;
        TaldeVel.DMChannelDescription channel = null;
        double metersToNanometers = 1E+09;
        bool result = true;
        xDim = pImageDesc.GetDimDescription(0);
        yDim = pImageDesc.GetDimDescription(1);
        uint channelOffset = 0u;
        uint rowOffset = 0u;
        int rows = (int)yDim.NumberOfElements;
        int columns = (int)xDim.NumberOfElements;
        double maxValue = (uint)(Math.Pow(2, (double)pImageDesc.GetChannelDescription(0).Resolution) - 1.0);
        double normalization = 1 / Math.Sqrt(6.283185309);
        double exponentFactor = 2 * Math.Sqrt(2 * Math.Log(2)) / (FWHM * metersToNanometers);
        exponentFactor = exponentFactor * exponentFactor;
        exponentFactor = exponentFactor * -0.5;
        double stepX = xDim.Length * metersToNanometers / (xDim.NumberOfElements - 1ul);
        double stepY = yDim.Length * metersToNanometers / (yDim.NumberOfElements - 1ul);
        // amplitude makes a sample at distance 1 nm equal maxValue. The centre and anything closer
        // come out larger and are cut down by the clamp below, which gives a flat top.
        double amplitude = 1 / (normalization * Math.Exp(exponentFactor)) * maxValue;
        for (int c = 0; c < pImageDesc.NumberOfChannels; c++)
        {
            channel = pImageDesc.GetChannelDescription(c);
            channelOffset = (uint)channel.MemoryOffset.BytesInc;
            rowOffset = channelOffset;
            for (int y = 0; y < rows; y++)
            {
                double dy = (y - rows / 2) * stepY;
                for (int x = 0; x < columns; x++)
                {
                    double dx = (x - columns / 2) * stepX;
                    double distance = Math.Sqrt(dx * dx + dy * dy);
                    double value = normalization * Math.Exp(exponentFactor * distance * distance);
                    value = value * amplitude;
                    if (value > maxValue)
                        value = maxValue;
                    // After the clamp, the value fits in a byte whenever maxValue is at most 255.
                    // Otherwise the mask keeps only its low 8 bits.
                    byte pixel = (byte)((uint)value & 255u);
                    byte* target = (byte*)pDest + (int)rowOffset + (int)(x * (long)xDim.MemoryIncrement.BytesInc);
                    *target = pixel;
                }
                rowOffset = rowOffset + (uint)yDim.MemoryIncrement.BytesInc;
            }
        }
        return result;
    }

    /// <summary>
    /// Same layout walk and curve as CreateLorentzPsf8, writing 16-bit samples.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CreateLorentzPsf16(uq* self, ushort* pDest, TaldeVel.DMImageDescription pImageDesc, double FWHM)
    {
        TaldeVel.DMDimensionDescription xDim = null;
        TaldeVel.DMDimensionDescription yDim = null;
        TaldeVel.DMChannelDescription channel = null;
        bool result = true;
        xDim = pImageDesc.GetDimDescription(0);
        yDim = pImageDesc.GetDimDescription(1);
        uint channelOffset = 0u;
        uint rowOffset = 0u;
        int rows = (int)yDim.NumberOfElements;
        int columns = (int)xDim.NumberOfElements;
        double maxValue = (uint)(Math.Pow(2, (double)pImageDesc.GetChannelDescription(0).Resolution) - 1.0);
        double scale = 0.3183098860915674 * FWHM / 2;
        double halfWidthSquared = FWHM / 2 * FWHM / 2;
        double stepX = xDim.Length / (xDim.NumberOfElements - 1ul);
        double stepY = yDim.Length / (yDim.NumberOfElements - 1ul);
        double amplitude = halfWidthSquared / scale * maxValue;
        for (int c = 0; c < pImageDesc.NumberOfChannels; c++)
        {
            channel = pImageDesc.GetChannelDescription(c);
            channelOffset = (uint)channel.MemoryOffset.BytesInc;
            rowOffset = channelOffset;
            for (int y = 0; y < rows; y++)
            {
                double dy = (y - rows / 2) * stepY;
                for (int x = 0; x < columns; x++)
                {
                    double dx = (x - columns / 2) * stepX;
                    double value = scale / (halfWidthSquared + dx * dx + dy * dy);
                    ushort pixel = (ushort)((uint)(value * amplitude) & 65535u);
                    // pDest is re-read as bytes because both strides and MemoryOffset count bytes,
                    // not ushort elements. The store then writes two bytes at that address.
                    byte* target = (byte*)pDest + (int)rowOffset + (int)(x * (long)xDim.MemoryIncrement.BytesInc);
                    *(ushort*)target = pixel;
                }
                rowOffset = rowOffset + (uint)yDim.MemoryIncrement.BytesInc;
            }
        }
        return result;
    }

    /// <summary>
    /// Same layout walk, nanometre conversion and clamped curve as CreateGaussPsf8, writing 16-bit
    /// samples.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CreateGaussPsf16(uq* self, ushort* pDest, TaldeVel.DMImageDescription pImageDesc, double FWHM)
    {
        TaldeVel.DMDimensionDescription xDim = null;
        TaldeVel.DMDimensionDescription yDim = null;
        TaldeVel.DMChannelDescription channel = null;
        double metersToNanometers = 1E+09;
        bool result = true;
        xDim = pImageDesc.GetDimDescription(0);
        yDim = pImageDesc.GetDimDescription(1);
        uint channelOffset = 0u;
        uint rowOffset = 0u;
        int rows = (int)yDim.NumberOfElements;
        int columns = (int)xDim.NumberOfElements;
        double maxValue = (uint)(Math.Pow(2, (double)pImageDesc.GetChannelDescription(0).Resolution) - 1.0);
        double normalization = 1 / Math.Sqrt(6.283185309);
        double exponentFactor = 2 * Math.Sqrt(2 * Math.Log(2)) / (FWHM * metersToNanometers);
        exponentFactor = exponentFactor * exponentFactor;
        exponentFactor = exponentFactor * -0.5;
        double stepX = xDim.Length * metersToNanometers / (xDim.NumberOfElements - 1ul);
        double stepY = yDim.Length * metersToNanometers / (yDim.NumberOfElements - 1ul);
        double amplitude = 1 / (normalization * Math.Exp(exponentFactor)) * maxValue;
        for (int c = 0; c < pImageDesc.NumberOfChannels; c++)
        {
            channel = pImageDesc.GetChannelDescription(c);
            channelOffset = (uint)channel.MemoryOffset.BytesInc;
            rowOffset = channelOffset;
            for (int y = 0; y < rows; y++)
            {
                double dy = (y - rows / 2) * stepY;
                for (int x = 0; x < columns; x++)
                {
                    double dx = (x - columns / 2) * stepX;
                    double distance = Math.Sqrt(dx * dx + dy * dy);
                    double value = normalization * Math.Exp(exponentFactor * distance * distance);
                    value = value * amplitude;
                    if (value > maxValue)
                        value = maxValue;
                    // With Resolution up to 16, maxValue fits in 16 bits, so the clamped value
                    // passes through the mask intact.
                    ushort pixel = (ushort)((uint)value & 65535u);
                    byte* target = (byte*)pDest + (int)rowOffset + (int)(x * (long)xDim.MemoryIncrement.BytesInc);
                    *(ushort*)target = pixel;
                }
                rowOffset = rowOffset + (uint)yDim.MemoryIncrement.BytesInc;
            }
        }
        return result;
    }

    /// <summary>
    /// Assigns value to the string object that starts 8 bytes into the filter, passing that address
    /// as the native this pointer.
    /// </summary>
    internal static unsafe void SetExportName(ImageProcessing.CQuickTimeExportFilterImpl* filter, sbyte* value)
    {
        AssignString((std.af*)((byte*)filter + 8), value);
    }
}
