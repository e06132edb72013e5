/*
 * Holds an image ID parameter and lets a caller assign the output image directly. SetOutputImage
 * stores the given image, clears the input and raises the parameters-changed notification. Each
 * update path, CreateOutputImageDescription and ProcessFrame only clear the input reference and
 * produce no pixel data; CreateOutputImageDescription returns null.
 */
namespace ImageProcessing
{
    using TaldeVel;
    using LCSImagingWrapper;
    using System.Drawing;
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

public class GISTEventFilter : ImageToImageFilter, System.IDisposable
{
    protected ParameterSet m_Parameters;
    protected GISTEventFilter m_pRegionFilter;

    public GISTEventFilter() : base()
    {
        m_Parameters = new ParameterSet();
        m_pRegionFilter = null;

        return;
    }

    private void ReleaseResources()
    {
    }

    /// <summary>
    /// The input is cleared together with the assignment, so afterwards the filter holds only the
    /// given output image.
    /// </summary>
    public void SetOutputImage(IImage dmimg)
    {
        m_pInputImage = null;
        m_pOutputImage = dmimg;

        InvokeParametersChanged(this);

        return;
    }

    public override void GenerateOutputData()
    {
        UpdateOutputData();

        return;
    }

    public override void UpdateOutputData()
    {
        m_pInputImage = null;

        return;
    }

    public override void UpdateOutputDataRegion(Rectangle region)
    {
        m_pInputImage = null;

        return;
    }

    public GISTEventFilter.ParameterSet Parameters
    {
        get
        {
            GISTEventFilter.ParameterSet r = (GISTEventFilter.ParameterSet)m_Parameters.Clone();

            return r;
        }
        set
        {
            m_Parameters = (GISTEventFilter.ParameterSet)value.Clone();

            // The setter stores a copy and notifies listeners; the getter hands out a copy, so
            // edits to it change nothing until it is assigned back.
            InvokeParametersChanged(this);
        }
    }

    protected override DMImageDescription CreateOutputImageDescription()
    {
        DMImageDescription r = null;

        r = null;

        m_pInputImage = null;

        return r;
    }

    /// <summary>
    /// The pointer and description arguments are not read; the method clears the input reference
    /// and reports success.
    /// </summary>
    private unsafe bool ProcessFrame(byte* pSrc, byte* pDest, uint resolution, 
        DMImageDescription pInputImageDesc, GISTEventFilter.ParameterSet @params)
    {
        m_pInputImage = null;

        bool r = true;

        return r;
    }

    public class ParameterSet : System.ICloneable
    {
        /// <summary>
        /// Copied by value in Clone; defaults to 0.
        /// </summary>
        public uint ImageID = 0;

        public ParameterSet()
        {
            return;
        }

        public virtual object Clone()
        {
            GISTEventFilter.ParameterSet r = null;

            r = new GISTEventFilter.ParameterSet();

            r.ImageID = ImageID;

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
