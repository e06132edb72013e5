/*
 * Describes a filter whose output is a 16-bit copy of its input's layout, with every channel
 * stored in a plane of its own. GenerateOutputData builds the output image from
 * CreateOutputImageDescription and then hands over to UpdateOutputData. The parameters hold one
 * ChannelParams entry per channel, and VerifyParameters accepts them only when that count matches
 * the input's channel count. Callers always get and set copies of the parameter set, never the
 * stored instance.
 */
namespace ImageProcessing
{
    using TaldeVel;
    using LCSImagingWrapper;
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

public class DistanceTransformFilter : ImageToImageFilter, System.IDisposable
{
    protected DistanceTransformFilter.ParameterSet m_Parameters;

    public DistanceTransformFilter()
    {
        m_Parameters = new DistanceTransformFilter.ParameterSet();

        return;
    }

    private void ReleaseResources()
    {
    }

    public override void GenerateOutputData()
    {
        m_pOutputImage = CreateOutputImage(this.GetType().ToString());

        UpdateOutputData();
    }

    public DistanceTransformFilter.ParameterSet Parameters
    {
        get
        {
            // Callers receive a copy, so changes to it take effect only when assigned back through
            // the setter, which also stores a copy of its own.
            DistanceTransformFilter.ParameterSet r = (DistanceTransformFilter.ParameterSet)m_Parameters.Clone();

            return r;
        }
        set
        {
            m_Parameters = (DistanceTransformFilter.ParameterSet)value.Clone();
        }
    }

    protected unsafe override bool VerifyParameters()
    {
        bool r;

        // A null input fails the check as well, and an empty ChannelParamsArray passes only for an
        // image that reports zero channels.
        if (m_pInputImage != null && m_Parameters.ChannelParamsArray.Length == m_pInputImage.GetImageDescription().NumberOfChannels)
        {
            r = true;
        }
        else
        {
            r = false;
        }

        return r;
    }

    protected override DMImageDescription CreateOutputImageDescription()
    {
        int i;
        DMChannelDescription pChanDesc = null;
        DMImageDescription r = null;
        ulong x = 1;
        DMDimensionDescription xDesc = null;
        DMDimensionDescription yDesc = null;
        pChanDesc = null;

        if (m_pInputImage != null)
        {
            r = m_pInputImage.GetImageDescription().Clone() as DMImageDescription;
            xDesc = r.GetDimDescription(0);
            yDesc = r.GetDimDescription(1);

            DMImageDescription pFluoImageDesc = m_pInputImage.GetImageDescription();

            // Two bytes per pixel makes each row twice the width in bytes, so a width of 512 gives
            // a row stride of 1024.
            xDesc.MemoryIncrement.BytesInc = 2;
            yDesc.MemoryIncrement.BytesInc = xDesc.NumberOfElements * xDesc.MemoryIncrement.BytesInc;

            r.AddDimDescription(xDesc, true);
            r.AddDimDescription(yDesc, true);

            // Each higher dimension steps over all channel planes of everything below it. For 512
            // by 512 with 3 channels a plane is 524288 bytes, so dimension 2 gets a stride of
            // 1572864, and if dimension 2 holds 10 elements, dimension 3 gets 15728640.
            for (i = 2; i < r.NumberOfDimensions; i++)
            {
                r.GetDimDescription(i).MemoryIncrement.BytesInc = x * yDesc.NumberOfElements * xDesc.NumberOfElements * xDesc.MemoryIncrement.BytesInc * (ulong)pFluoImageDesc.NumberOfChannels;
                x = x * pFluoImageDesc.GetDimDescription(i).NumberOfElements;
            }

            for (i = 0; i < r.NumberOfChannels; i++)
            {
                pChanDesc = r.GetChannelDescription(i);
                pChanDesc.Resolution = 16;
                pChanDesc.Min = 0;
                pChanDesc.Max = 65536;
                // Channel i starts i planes into the frame, so with the sizes above channel 1 sits
                // at 524288 and channel 2 at 1048576.
                pChanDesc.MemoryOffset.BytesInc = yDesc.NumberOfElements * xDesc.NumberOfElements * xDesc.MemoryIncrement.BytesInc * (ulong)i;

                r.SetChannelDescription(pChanDesc, i);
            }
        }
        else
        {
            r = null;
        }

        return r;
    }

    public class ParameterSet : System.ICloneable
    {
        public ChannelParams[] ChannelParamsArray;

        public ParameterSet()
        {
            ChannelParamsArray = new ChannelParams[0];

            return;
        }

        public virtual object Clone()
        {
            DistanceTransformFilter.ParameterSet r = null;

            r = new DistanceTransformFilter.ParameterSet();

            // ChannelParams is a struct, so cloning the array copies every element's values and
            // the clone shares no entries with the source.
            r.ChannelParamsArray = (DistanceTransformFilter.ChannelParams[])ChannelParamsArray.Clone();

            object tmpClone = r;

            return tmpClone;
        }
    }

    public struct ChannelParams
    {
        public double brightness;
        public double contrast;
        public double gamma;
        public bool invert;
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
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
