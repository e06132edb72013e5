using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ImageProcessing
{
    /// <summary>
    /// Filter that passes a given image on as its output for display.
    /// </summary>
    public class ImageViewFilter : ImageToImageFilter, IDisposable
    {
        /// <summary>
        /// Our filter parameters.
        /// </summary>
        public class ParameterSet : ICloneable
        {
            /// <summary>
            /// Only copied by Clone in this class. Changing it through Parameters raises the
            /// parameters-changed event.
            /// </summary>
            public UInt32 ImageID = 0;

            /// <summary>
            /// Constructor
            /// </summary>
            public ParameterSet()
            {
            }

            /// <summary>
            /// Clones this object.
            /// </summary>
            /// <returns>A shallow copy of this ParameterSet object.</returns>
            public virtual object Clone()
            {
                // A fresh set is built so the caller and the filter never share one instance.
                ParameterSet obj = null;
                obj = new ParameterSet();
                obj.ImageID = this.ImageID;

                return obj;
            }
        }

        /// <summary>
        /// Current parameters
        /// </summary>
        protected ParameterSet m_Parameters = null;

        protected ImageViewFilter m_pRegionFilter = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ImageViewFilter()
        {
            m_Parameters = new ParameterSet();
            m_pRegionFilter = null;
        }

        // Destructor.
        private void __dtor__()
        {
        }

        /// <summary>
        /// Sets the output image and invokes data change.
        /// </summary>
        /// <param name="dmimg">Output image.</param>
        public void SetOutputImage(TaldeVel.IImage dmimg)
        {
            // Dereference the input image.
            m_pInputImage = null;

            // We have to remember the new image in order to pass it down to the image axis generator.
            m_pOutputImage = dmimg;

            // Invoke a paramter changed event to tell any attached devices to start doing their job.
            InvokeParametersChanged(this);
        }

        /// <summary>
        /// Generation does no pixel work and only drops the input reference. The displayed output
        /// is the image handed to SetOutputImage.
        /// </summary>
        public override void GenerateOutputData()
        {
            UpdateOutputData();
        }

        public override void UpdateOutputData()
        {
            // Important to dereference input data right after data processing.
            m_pInputImage = null;
        }

        /// <summary>
        /// The region is not used. Only the input reference is dropped, so no cached input survives
        /// a region update.
        /// </summary>
        public override void UpdateOutputDataRegion(Rectangle region)
        {
            // Dereference the input so we can not use the caching mechanism.
            m_pInputImage = null;
        }

        /// <summary>
        /// Gets or sets the parameters of this filter.
        /// </summary>
        public ParameterSet Parameters
        {
            // The caller gets a copy, and edits to it have no effect until it is assigned back.
            get
            {
                // Return a copy of the parameters.
                ParameterSet obj = (ParameterSet) m_Parameters.Clone();
                return obj;
            }

            // Cloning before the event means later edits to the caller's object cannot change what
            // listeners see.
            set
            {
                // Make a copy of the parameters, do not take a reference!
                m_Parameters = (ParameterSet) value.Clone();

                // Invoke parameter changed event.
                InvokeParametersChanged(this);
            }
        }

        /// <summary>
        /// Creates an image description object for the output image according to the channel settings.
        /// This method also verifies image and parameters.
        /// </summary>
        /// <returns>An image description for the output image.</returns>
        protected override TaldeVel.DMImageDescription CreateOutputImageDescription()
        {
            // Always null, because this filter does not derive an output description from its
            // input.
            TaldeVel.DMImageDescription outputImageDesc = null;
            outputImageDesc = null;

            // We must always dereference the input here.
            m_pInputImage = null;

            return outputImageDesc;
        }

        /// <summary>
        /// Filters a given image.
        /// </summary>
        /// <param name="pSrc">Two-dimensional source image that is to be filtered.</param>
        /// <param name="pDest">Two-dimensional destination image.</param>
        /// <returns>True in case of success.</returns>
        unsafe private bool ProcessFrame(byte* pSrc, byte* pDest, UInt32 resolution, TaldeVel.DMImageDescription pInputImageDesc, ParameterSet @params)
        {
            // Copies nothing between pSrc and pDest. It only drops the input reference and always
            // returns true.
            bool bReturn = true;

            m_pInputImage = null;

            return bReturn;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.__dtor__();
            }
        }

        /// <summary>
        /// Declared with new, so a call through a base-class reference does not reach this method.
        /// </summary>
        new public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
