/*
 * Thresholds each channel of a non-RGB image on its own. The caller sets one Threshold per channel
 * through Parameters, and VerifyParameters accepts the input only when that count matches the
 * channel count. CreateOutputImageDescription lays the output out with each channel as a separate
 * plane. ProcessFrame walks every channel row by row and copies each in-range sample to the same
 * offset in the destination, or writes the full-scale value when Binary is set. Parameters are
 * kept as a private copy, so changes only take effect through the setter, which raises the
 * parameters-changed notification.
 */
using System;
using TaldeVel;
using TaldeVel.UnManaged;
using System.Runtime.InteropServices;

namespace ImageProcessing
{
public class ThresholdFilter : ImageToImageFilter, IDisposable
{
    /// <summary>
    /// Both ends of the window are inclusive: a sample passes when Lower &lt;= value &lt;= Upper.
    /// </summary>
    public struct Threshold
    {
        public int Upper;
        public int Lower;
        public bool Binary;
    }

    public class ParameterSet : ICloneable
    {
        /// <summary>
        /// Indexed by channel number. It starts empty, so a new filter fails VerifyParameters until
        /// one entry per channel is assigned.
        /// </summary>
        public Threshold[] ThresholdArray;
        public ParameterSet()
        {
            ThresholdArray = new Threshold[0];
        }
        public virtual object Clone()
        {
            ParameterSet newParams = null;
            newParams = new ParameterSet();
            // Threshold is a struct, so cloning the array copies every entry by value.
            newParams.ThresholdArray = (Threshold[])ThresholdArray.Clone();
            return newParams;
        }
        public static bool operator ==(ParameterSet a, ParameterSet b)
        {
            // Arrays of different lengths are unequal. Otherwise entries are compared field by
            // field, and the loop stops at the first mismatch.
            bool isEqual = (a.ThresholdArray.Length == b.ThresholdArray.Length);
            for (int i = 0; isEqual && (i < a.ThresholdArray.Length); ++i)
            {
                isEqual &= (a.ThresholdArray[i].Lower == b.ThresholdArray[i].Lower);
                isEqual &= (a.ThresholdArray[i].Upper == b.ThresholdArray[i].Upper);
                isEqual &= (a.ThresholdArray[i].Binary == b.ThresholdArray[i].Binary);
            }
            return isEqual;
        }
        public static bool operator !=(ParameterSet a, ParameterSet b)
        {
            return !(a == b);
        }
    }
    protected ParameterSet m_Parameters;
    public ThresholdFilter() : base()
    {
        m_Parameters = new ParameterSet();
    }
    private void ReleaseResources()
    {
    }
    public override void GenerateOutputData()
    {
        m_pOutputImage = CreateOutputImage(GetType().ToString());
        UpdateOutputData();
    }
    public ParameterSet Parameters
    {
        // Returns a copy, so editing the result changes nothing until it is assigned back.
        get { ParameterSet parameters = (ParameterSet)m_Parameters.Clone(); return parameters; }
        set
        {
            // Assigning the stored instance itself is ignored. Any other object, even an equal
            // copy taken from the getter, is cloned and raises the notification.
            if (!ReferenceEquals(m_Parameters, value))
            {
                m_Parameters = (ParameterSet)value.Clone();
                this.InvokeParametersChanged(this);
            }
        }
    }
    [return: MarshalAs(UnmanagedType.I1)]
    protected override bool VerifyParameters()
    {
        if (m_pInputImage == null)
        {
            return false;
        }
        if (m_pInputImage.GetImageDescription().IsRGBImage())
        {
            return false;
        }
        bool isParamValid = (m_Parameters.ThresholdArray.Length == m_pInputImage.GetImageDescription().NumberOfChannels);
        return (isParamValid);
    }
    protected override DMImageDescription CreateOutputImageDescription()
    {
        DMImageDescription pImageDesc = null;
        if (m_pInputImage != null)
        {
            int ch;
            pImageDesc = m_pInputImage.GetImageDescription().Clone() as DMImageDescription;

            DMDimensionDescription xDim = pImageDesc.GetDimDescription((int)Dimension.X);
            DMDimensionDescription yDim = pImageDesc.GetDimDescription((int)Dimension.Y);
            DMImageDescription orginalDesc = m_pInputImage.GetImageDescription();

            // Each channel is a contiguous X*Y plane, and each dimension from the third on steps
            // over all channel planes below it. Example: X=640, Y=480, 2 bytes per sample and 3
            // channels give 614400-byte planes at offsets 0, 614400 and 1228800. The third
            // dimension then steps 1843200 bytes, and the fourth steps that times the third's
            // size.
            ulong BytesIncrement = (ulong)1;
            for (int i = (int)Dimension.Third; i < pImageDesc.NumberOfDimensions; ++i)
            {
                DMDimensionDescription dim = pImageDesc.GetDimDescription(i);
                dim.MemoryIncrement.BytesInc = BytesIncrement * xDim.NumberOfElements * yDim.NumberOfElements
                * xDim.MemoryIncrement.BytesInc * (ulong)orginalDesc.NumberOfChannels;
                // Multiplies in the input's size for this dimension, so the next dimension's step
                // covers it.
                BytesIncrement = BytesIncrement * orginalDesc.GetDimDescription(i).NumberOfElements;
            }
            for (ch = 0; ch < pImageDesc.NumberOfChannels; ++ch)
            {
                DMChannelDescription chDesc = pImageDesc.GetChannelDescription(ch);
                chDesc.MemoryOffset.BytesInc = xDim.NumberOfElements * yDim.NumberOfElements
                * xDim.MemoryIncrement.BytesInc * (ulong)ch;
                pImageDesc.SetChannelDescription(chDesc, ch);
            }
        }
        return pImageDesc;
    }
    [return: MarshalAs(UnmanagedType.I1)]
    unsafe private bool ProcessFrame(byte* pSrc, byte* pDest, uint resolution, DMImageDescription pImageDesc, Threshold[] ThresholdArray)
    {
        DMDimensionDescription xDim = pImageDesc.GetDimDescription((int)Dimension.X);
        DMDimensionDescription yDim = pImageDesc.GetDimDescription((int)Dimension.Y);
        uint srcFrameOffset = 0;
        uint dstFrameOffset = 0;
        ushort ushortValue;
        // Full-scale value for the sample depth; for example, resolution 12 gives 2^12-1 = 4095.
        // It masks high bits off 16-bit reads and is the Binary output.
        ushort binaryMask = (ushort)((uint)(Math.Pow(2, resolution) - 1) & 0xFFFF);

        // With a mismatched array nothing is written, yet the method still returns true.
        if (ThresholdArray.Length == pImageDesc.NumberOfChannels)
        {
            for (int ch = 0; ch < pImageDesc.NumberOfChannels; ++ch)
            {
                DMChannelDescription channel = pImageDesc.GetChannelDescription(ch);
                // Source and destination share these offsets, so both buffers must follow the
                // layout of pImageDesc.
                srcFrameOffset = (uint)channel.MemoryOffset.BytesInc;
                dstFrameOffset = srcFrameOffset;
                Threshold threshold = ThresholdArray[ch];
                for (uint yPos = 0; yPos < yDim.NumberOfElements; ++yPos)
                {
                    for (uint xPos = 0; xPos < xDim.NumberOfElements; ++xPos)
                    {
                        ushortValue = 0;
                        // 8-bit samples are read as bytes and 9- to 16-bit samples as masked
                        // ushorts. Any other resolution writes nothing.
                        if (resolution == 8)
                        {
                            ushortValue = *(byte*)((byte*)pSrc + srcFrameOffset + xPos * xDim.MemoryIncrement.BytesInc);
                            // Samples outside the window are never written, so the destination
                            // keeps its previous content there.
                            if ((ushortValue >= threshold.Lower) && (ushortValue <= threshold.Upper))
                            {
                                if (threshold.Binary)
                                {
                                    ushortValue = 255;
                                }
                                *(sbyte*)((byte*)pDest + dstFrameOffset + xPos * xDim.MemoryIncrement.BytesInc) = (sbyte)ushortValue;
                            }
                        }
                        else if (resolution > 8 && resolution <= 16)
                        {
                            ushortValue =(ushort)( binaryMask & (*(ushort*)((byte*)pSrc + srcFrameOffset + xPos * xDim.MemoryIncrement.BytesInc)));
                            if ((ushortValue >= threshold.Lower) && (ushortValue <= threshold.Upper))
                            {
                                if (threshold.Binary)
                                {
                                    ushortValue = binaryMask;
                                }
                                *(ushort*)((byte*)pDest + dstFrameOffset + xPos * xDim.MemoryIncrement.BytesInc) = ushortValue;
                            }
                        }
                    }
                    // Rows advance by the Y increment, and columns are addressed from the row
                    // start as xPos times the X increment.
                    dstFrameOffset += (uint)yDim.MemoryIncrement.BytesInc;
                    srcFrameOffset += (uint)yDim.MemoryIncrement.BytesInc;
                }

            }
        }
        return (true);
    }
    protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
    {
        if (disposing)
        {
            // ReleaseResources has no body, so disposing only suppresses finalization.
            ReleaseResources();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
}
