/*
 * Wraps a filter whose overrides and frame routine all drop the input image reference, keeping
 * only a cloned parameter set that carries an image ID. Both assigning Parameters and calling
 * SetOutputImage raise the parameters-changed notification, so listeners such as a filter chain
 * are told to recompute. ProcessFrame reports success and CreateOutputImageDescription yields no
 * description.
 */
using TaldeVel;
using System;
using System.Runtime.InteropServices;


namespace ImageProcessing
{
    public class GISTImageFilter : ImageToImageFilter, IDisposable
    {
        //******************
        // Member variables
        //******************
        protected ParameterSet m_Parameters;
        protected GISTImageFilter m_pRegionFilter;



        #region Constructors and Destructor

        public GISTImageFilter()
        {
            // Starts with a default parameter set whose ImageID is 0.
            m_Parameters = new ParameterSet();
			m_pRegionFilter = null;
        }

        private void ReleaseManaged()
        {
            m_pInputImage = null;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Installs a caller-supplied image as the output directly. It clears the input so no input
        /// is held alongside that output, then raises the parameters-changed notification.
        /// </summary>
        public void SetOutputImage(IImage dmimg)
        {
            m_pInputImage = null;
            m_pOutputImage = dmimg;

            // call Filter::ParametersChanged to recompute filter, etc
            InvokeParametersChanged(this);
        }


        #endregion

        #region Public Overrides

        public override void GenerateOutputData()
        {
            UpdateOutputData();
        }


        public override void UpdateOutputData()
        {
            m_pInputImage = null;
        }

        public override void UpdateOutputDataRegion(System.Drawing.Rectangle region)
        {
            m_pInputImage = null;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Both accessors clone, so editing the returned set, or the set that was passed in, does
        /// not alter the filter until it is assigned again. Only the setter raises the change
        /// notification.
        /// </summary>
        public ParameterSet Parameters
        { 
            get
            {
                ParameterSet cloneParams = (ParameterSet)m_Parameters.Clone();
                return cloneParams;
            }
            set
            {
                m_Parameters = (ParameterSet)value.Clone();
                InvokeParametersChanged(this);
            }
        } 

        #endregion

        #region Protected Overrides

        /// <summary>
        /// Returns null, so no output description is derived from the input.
        /// </summary>
        protected override DMImageDescription CreateOutputImageDescription()
        {
            DMImageDescription OutputImageDesc = null;

            OutputImageDesc = null;
            m_pInputImage = null;


            return (OutputImageDesc);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe bool ProcessFrame(byte* pSrc, byte* pDest, 
								uint resolution, DMImageDescription pInputImageDesc, ParameterSet @params)
        {
            m_pInputImage = null;
            return (true);
        }

        #endregion


        #region Disposal


        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                // delete managed objects
                 this.ReleaseManaged();
            }
        }
        /// <summary>
        /// Standard dispose pattern: releases the managed references and suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion


        #region ParameterSet Class Definition

        public class ParameterSet : ICloneable
        {
            public uint ImageID = 0;

            public ParameterSet()
            { 
            }

            /// <summary>
            /// Copies the single ImageID field into a new set.
            /// </summary>
            public virtual object Clone()
            {
                ParameterSet cloneParams = null;
                cloneParams = new ParameterSet();
                cloneParams.ImageID = this.ImageID;
                return cloneParams;
            }

        }

        #endregion

    }
}
