/*
 * Forwards threshold and filter settings to an unmanaged filter object and accepts a second input
 * image through InputImage_Post. UpdateOutputData simply runs GenerateOutputData.
 */
namespace ImageProcessing
{
    using TaldeVel;
    using LCSImagingWrapper;
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

public partial class FRET_AB_Calc : ImageToImageFilter, System.IDisposable
{
    private double m_Threshold;
    private bool m_bFilter;
    private int m_FilterMaskSize;
    private IImage m_pInputImagePost;

    public unsafe void SetParameters(double Threshold, bool bFilter, int FilterMaskSize)
    {
        // With no unmanaged filter the call does nothing; otherwise the three values go straight
        // to the wrapper through its pointer.
        if (m_pUnmanagedFilter != null)
        {
            CFRET_AB_CalcWrapper* cptr = (CFRET_AB_CalcWrapper*)m_pUnmanagedFilter;

            (cptr)->SetParameters(Threshold, bFilter, FilterMaskSize);
        }
    }

    public virtual IImage InputImage_Post
    {
        set
        {
            m_pInputImagePost = value;

            // The image is stored before VerifyImage runs, and the check's result does not change
            // what is kept.
            VerifyImage(m_pInputImagePost, 2);
        }
    }

    public override void UpdateOutputData()
    {
        GenerateOutputData();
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
