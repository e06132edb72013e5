/*
 * Computes a per-pixel FRET efficiency image from a pre-bleach and a post-bleach image, with its
 * parameters kept in an unmanaged wrapper struct. The constructor allocates that struct, gives it
 * defaults and stores it as m_pUnmanagedFilter, which ReleaseResources frees. GenerateOutputData
 * copies threshold, filter flag and mask size out of the struct, reads channel 0 of both images'
 * first frame into arrays, optionally smooths both, and writes clamped efficiency values into a
 * one-channel output built by CreateOutputImageDescription. All sample access goes through
 * ShadingCorrectionFilter.ReadSample and WriteSample.
 */
namespace ImageProcessing
{
    using TaldeVel;
    using LCSImagingWrapper;
    using System;
    using System.Runtime.InteropServices;

/// <summary>
/// FRET efficiency by acceptor photobleaching: the donor (channel 0) gains light when the
/// acceptor is bleached, and E = (Dpost - Dpre) / Dpost per pixel. Pixels whose post-bleach donor
/// stays below Threshold times the full scale get 0; with the filter on, both donor images are
/// first averaged over a square of FilterMaskSize pixels. The output is one channel with E from
/// 0 to 1 over the full scale of the input.
/// </summary>
public partial class FRET_AB_Calc
{
    public unsafe FRET_AB_Calc()
    {
        // The struct lives in memory from AllocHGlobal, so it is released with FreeHGlobal in
        // ReleaseResources and not by the garbage collector.
        CFRET_AB_CalcWrapper* wrapper = (CFRET_AB_CalcWrapper*)Marshal.AllocHGlobal(sizeof(CFRET_AB_CalcWrapper));
        *wrapper = new CFRET_AB_CalcWrapper();
        // Defaults: threshold 0, filter off, mask size 1.
        wrapper->SetParameters(0.0, false, 1);
        m_pUnmanagedFilter = (UnmanagedImageProcessing.CUnmanagedFilter*)wrapper;
    }

    private unsafe void ReleaseResources()
    {
        // The pointer is null after the first release, so a second call does nothing.
        if (m_pUnmanagedFilter != null)
        {
            Marshal.FreeHGlobal((IntPtr)m_pUnmanagedFilter);
            m_pUnmanagedFilter = null;
        }
    }

    public override unsafe void GenerateOutputData()
    {
        // Without both images or the parameter struct, no output is made and any previous output
        // remains.
        if (m_pInputImage == null || m_pInputImagePost == null || m_pUnmanagedFilter == null)
        {
            return;
        }
        CFRET_AB_CalcWrapper* wrapper = (CFRET_AB_CalcWrapper*)m_pUnmanagedFilter;
        // Parameters are read from the struct on every run, so values written there take effect at
        // the next run.
        m_Threshold = wrapper->m_Threshold;
        m_bFilter = wrapper->m_bFilter != 0;
        m_FilterMaskSize = wrapper->m_FilterMaskSize;

        DMImageDescription desc = m_pInputImage.GetImageDescription();
        // The post image is read with the pre image's size, so it must have at least this many
        // pixels in x and y.
        int width = (int)desc.GetDimDescription(0).NumberOfElements;
        int height = (int)desc.GetDimDescription(1).NumberOfElements;
        // Full scale of channel 0; 12-bit data gives 4095.
        double fullScale = (1 << (int)desc.GetChannelDescription(0).Resolution) - 1;
        double[] pre = ReadDonor(m_pInputImage, width, height);
        double[] post = ReadDonor(m_pInputImagePost, width, height);
        // A mask size of 1 or less would only average each pixel with itself, so smoothing is
        // skipped.
        if (m_bFilter && m_FilterMaskSize > 1)
        {
            pre = Smooth(pre, width, height, m_FilterMaskSize);
            post = Smooth(post, width, height, m_FilterMaskSize);
        }

        // Cleared so that the output description is rebuilt from the current input.
        m_pOutputImageDescription = null;
        m_pOutputImage = CreateOutputImage("FRET-Efficiency");
        DMImageDescription outDesc = m_pOutputImage.GetImageDescription();
        MemoryAccess access = m_pOutputImage.GetMemory(true);
        if (access == null)
        {
            throw new Exception("Error accessing image memory.");
        }
        byte* pOut = (byte*)access.GetMemoryPtr();
        for (int y = 0; y < height; y++)
        {
            for (int x = 0; x < width; x++)
            {
                int i = y * width + x;
                double efficiency = 0;
                // The threshold is a share of full scale: 0.1 with 12 bits leaves pixels whose
                // post value is at most 409.5 at 0; the post > 0 test also prevents a division by
                // zero when the threshold is 0.
                if (post[i] > m_Threshold * fullScale && post[i] > 0)
                {
                    // Example: pre 800 and post 1000 give 0.2; a donor that got darker gives a
                    // negative value, which is clamped to 0.
                    efficiency = Math.Min(Math.Max((post[i] - pre[i]) / post[i], 0), 1);
                }
                // Efficiency is scaled to full scale and rounded; 0.2 with 12 bits writes 819.
                ShadingCorrectionFilter.WriteSample(pOut, outDesc, 0, (ulong)x, (ulong)y, (uint)(efficiency * fullScale + 0.5));
            }
        }
        access.Dispose();
    }

    /// <summary>
    /// The first frame of the input with its first channel, laid out densely.
    /// </summary>
    protected override DMImageDescription CreateOutputImageDescription()
    {
        if (m_pInputImage == null)
        {
            return null;
        }
        DMImageDescription inDesc = m_pInputImage.GetImageDescription();
        DMImageDescription r = new DMImageDescription();
        DMDimensionDescription xDim = inDesc.GetDimDescription(0).Clone() as DMDimensionDescription;
        DMDimensionDescription yDim = inDesc.GetDimDescription(1).Clone() as DMDimensionDescription;
        DMChannelDescription chan = inDesc.GetChannelDescription(0).Clone() as DMChannelDescription;
        // The output is one plane of densely packed samples: 12 bits take 2 bytes, so a 512-wide
        // row is 1024 bytes.
        ulong bytes = (chan.Resolution + 7) / 8;
        xDim.MemoryIncrement.BytesInc = bytes;
        yDim.MemoryIncrement.BytesInc = bytes * xDim.NumberOfElements;
        // The single channel starts at the beginning of the buffer.
        chan.MemoryOffset.BytesInc = 0;
        r.AddDimDescription(xDim, true);
        r.AddDimDescription(yDim, true);
        r.AddChannelDescription(chan, true);
        return r;
    }

    private static unsafe double[] ReadDonor(IImage image, int width, int height)
    {
        DMImageDescription desc = image.GetImageDescription();
        double[] values = new double[width * height];
        // Read-only access, disposed once the values are copied.
        MemoryAccess access = image.GetMemory(false);
        if (access == null)
        {
            throw new Exception("Error accessing image memory.");
        }
        byte* p = (byte*)access.GetMemoryPtr();
        for (int y = 0; y < height; y++)
        {
            for (int x = 0; x < width; x++)
            {
                // Values are stored row by row at index y * width + x, the same layout Smooth and
                // GenerateOutputData use.
                values[y * width + x] = ShadingCorrectionFilter.ReadSample(p, desc, 0, (ulong)x, (ulong)y);
            }
        }
        access.Dispose();
        return values;
    }

    /// <summary>
    /// Mean over the square of the given size around each pixel, cut at the frame's edges.
    /// </summary>
    private static double[] Smooth(double[] values, int width, int height, int size)
    {
        double[] result = new double[values.Length];
        // An even size acts like the next odd one: size 4 gives half 2, which is a 5 x 5 square.
        int half = size / 2;
        for (int y = 0; y < height; y++)
        {
            for (int x = 0; x < width; x++)
            {
                double sum = 0;
                int n = 0;
                for (int dy = -half; dy <= half; dy++)
                {
                    for (int dx = -half; dx <= half; dx++)
                    {
                        int sx = x + dx;
                        int sy = y + dy;
                        // Neighbours outside the frame are left out and n counts only those
                        // included, so a corner pixel with size 3 averages 4 values; n is never 0
                        // because the pixel itself always counts.
                        if (sx >= 0 && sy >= 0 && sx < width && sy < height)
                        {
                            sum += values[sy * width + sx];
                            n++;
                        }
                    }
                }
                result[y * width + x] = sum / n;
            }
        }
        return result;
    }
}
}
