/*
 * Splits an image into subvolumes that span the dimensions listed in ParameterSet.DimensionArray
 * and step along the remaining ones. The number of subvolumes is the product of the sizes of all
 * unlisted dimensions, and it is recomputed whenever the input or the parameters change.
 * GetSubvolume returns a sub-image described by only the listed dimensions plus every channel,
 * placed at an offset derived from the stride of the first unlisted dimension.
 */
namespace ImageProcessing
{
    using TaldeVel;
    using LCSImagingWrapper;
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

public class SubvolumeFilter : Filter, System.IDisposable
{
    private ParameterSet m_Parameters;
    /// <summary>
    /// Cached result of UpdateSubvolumeCount; it starts at 0, so GetSubvolume returns null for
    /// every index until a valid input has been counted.
    /// </summary>
    private ulong m_SubvolumeCount;
    private IImage m_pInputImage;

    private void UpdateSubvolumeCount()
    {
        int j;
        bool found;
        DMDimensionDescription dimDesc;
        DMImageDescription imageDesc = null;
        int i;

        dimDesc = null;

        // When VerifyImage with argument 3 rejects the input, the count is left unchanged and may
        // still reflect an earlier image.
        if (!VerifyImage(m_pInputImage, 3))
        {
        }
        else
        {
            imageDesc = m_pInputImage.GetImageDescription();
            m_SubvolumeCount = 1;

            for (i = 0; i < imageDesc.NumberOfDimensions; i++)
            {
                dimDesc = imageDesc.GetDimDescription(i);
                found = false;

                // Each dimension is matched against DimensionArray by DimID, and unmatched ones
                // multiply the count. With X, Y, Z and T, where T has 4 elements, and
                // DimensionArray {X, Y, Z}, the count is 4; an empty array makes it the product of
                // all dimension sizes.
                for (j = 0; found == false && j < m_Parameters.DimensionArray.Length; j++)
                {
                    if (dimDesc.DimID == m_Parameters.DimensionArray[j])
                    {
                        found = true;
                    }
                }

                if (found == false)
                {
                    m_SubvolumeCount = m_SubvolumeCount * dimDesc.NumberOfElements;
                }
            }
        }
    }

    public SubvolumeFilter()
    {
        m_Parameters = new ParameterSet();
        m_SubvolumeCount = 0;
        m_pInputImage = null;
    }

    private void ReleaseResources()
    {
    }

    public IImage InputImage
    {
        get
        {
            IImage r = m_pInputImage;

            return r;
        }
        set
        {
            m_pInputImage = value;
            // Assigning the input, like assigning parameters, recomputes the count, so
            // GetSubvolumeCount stays in step with both.
            UpdateSubvolumeCount();
        }
    }

    public SubvolumeFilter.ParameterSet Parameters
    {
        get
        {
            SubvolumeFilter.ParameterSet r = (SubvolumeFilter.ParameterSet)m_Parameters.Clone();

            return r;
        }
        set
        {
            m_Parameters = (SubvolumeFilter.ParameterSet)value.Clone();
            UpdateSubvolumeCount();
        }
    }

    /// <summary>
    /// Resetting empties DimensionArray, which leaves every dimension unlisted for the count.
    /// </summary>
    public void ResetParameters()
    {
        m_Parameters = new ParameterSet();

        UpdateSubvolumeCount();
    }

    public ulong GetSubvolumeCount()
    {
        ulong r = m_SubvolumeCount;

        return r;
    }

    public SubImage GetSubvolume(int index)
    {
        DMImageDescription inputImageDesc = null;
        int i;
        int j;
        DMDimensionDescription pFilterDim;
        DMImageDescription rDesc = null;
        bool found;
        ulong memoryOffset;
        SubImage r;
        DMDimensionDescription XYZDims;
        bool stop;
        DMDimensionDescription pParentDim;

        pFilterDim = null;
        pParentDim = null;
        XYZDims = null;

        // A negative index becomes a very large value under the cast to ulong and is rejected
        // here, together with any index at or above the count.
        if ((ulong)index >= m_SubvolumeCount)
        {
            r = null;
        }
        else if (!VerifyImage(m_pInputImage, 3))
        {
            r = null;
        }
        else
        {
            inputImageDesc = m_pInputImage.GetImageDescription();

            rDesc = new DMImageDescription();

            //Add DMDimensionDescriptions
            for (i = 0; i < m_Parameters.DimensionArray.Length; i++)
            {
                // Dimensions are fetched by identifier and added in DimensionArray order, not in
                // the input's order.
                pParentDim = inputImageDesc.GetDimDescription(m_Parameters.DimensionArray[i]).Clone() as DMDimensionDescription;
                rDesc.AddDimDescription(pParentDim, true);
            }

            //Add DMChannelDescriptions
            for (i = 0; i < inputImageDesc.NumberOfChannels; i++)
            {
                rDesc.AddChannelDescription(inputImageDesc.GetChannelDescription(i).Clone() as DMChannelDescription, true);
            }

            memoryOffset = 0;

            if (inputImageDesc.NumberOfDimensions > m_Parameters.DimensionArray.Length)
            {
                stop = false;
                // The search stops at the first dimension not in DimensionArray, and the offset is
                // the index times that dimension's stride; in the X, Y, Z, T example index 2
                // starts two T strides into the image. No later unlisted dimension adds to the
                // offset, and when every dimension is listed the offset stays 0.
                for (i = 0; stop == false && i < inputImageDesc.NumberOfDimensions; i++)
                {
                    XYZDims = inputImageDesc.GetDimDescription(i);
                    found = false;

                    for (j = 0; found == false && j < m_Parameters.DimensionArray.Length; j++)
                    {
                        if (XYZDims.DimID == m_Parameters.DimensionArray[j])
                        {
                            found = true;
                        }
                    }

                    if (found == false)
                    {
                        memoryOffset = memoryOffset + (XYZDims.MemoryIncrement.BytesInc * (ulong)index);
                        stop = true;
                    }
                }
            }

            r = m_pInputImage.GetSubImage(memoryOffset, rDesc);
        }

        return r;
    }

    public class ParameterSet : System.ICloneable
    {
        public TaldeVel.EDimIdentifier[] DimensionArray;

        public ParameterSet()
        {
            DimensionArray = new TaldeVel.EDimIdentifier[0];

            return;
        }

        public virtual object Clone()
        {
            SubvolumeFilter.ParameterSet r = null;

            r = new SubvolumeFilter.ParameterSet();

            // The enum values are copied with the array, so the clone's list is independent of
            // this one.
            r.DimensionArray = (EDimIdentifier[])DimensionArray.Clone();

            object tmpClone = r;

            return tmpClone;
        }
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
