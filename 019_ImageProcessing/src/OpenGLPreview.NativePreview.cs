using System;

namespace ImageProcessing
{
    /// <summary>
    /// The half of the 3D preview that creates and releases the native preview
    /// (LCSImagingWrapper.COpenGLPreviewWrapper).
    /// </summary>
    public partial class OpenGLPreview
    {
        public unsafe OpenGLPreview()
        {
            m_pWrapper = LCSImagingWrapper.Module1.Create();
        }

        private unsafe void __dtor__()
        {
            if (m_bDisposed)
                return;
            LCSImagingWrapper.Module1.Destroy(m_pWrapper);
            m_pWrapper = null;
            m_bDisposed = true;
        }
    }
}
