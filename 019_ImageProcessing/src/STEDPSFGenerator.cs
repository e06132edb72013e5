namespace ImageProcessing
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary><p>This class implements the STED <b>PSF Generator</b>.</p></summary>
    public partial class STEDPSFGenerator : ImageToImageFilter, IDisposable
    {
        /// <summary>
        /// FWHM is in metres, so the default is 70 nm. Clone must copy any field added here.
        /// </summary>
        public class ParameterSet : ICloneable
        {
			/// <summary>
			/// Full-width-half-maximum of the objective's depletion intensity distribution  around the vortex profile; [m];
			/// </summary>
			public double FWHM = 70e-9;
			/// <summary>
			/// The type of STED depletion profile.
			/// </summary>
			public ESTEDPSFGenType Type = ESTEDPSFGenType.eSTEDGenType_Lorentz;

			public ParameterSet()
			{
			}

            /// <summary><p>Creates a deep copy of the current instance.</p></summary>
            /// <returns>A deep copy of the original.</returns>
            public virtual object Clone()
            {
                STEDPSFGenerator.ParameterSet toReturn = null;
                toReturn = new STEDPSFGenerator.ParameterSet();

                // Value types are copies automatically.
                toReturn.FWHM = FWHM;
                toReturn.Type = Type;

                object ret = toReturn;
                return ret;
            }
        }

        protected STEDPSFGenerator.ParameterSet m_Parameters;

        public STEDPSFGenerator()
        {
            m_Parameters = new STEDPSFGenerator.ParameterSet();
        }

        private void Destroy()
        {
        }

        public override void UpdateOutputData()
        {
            GenerateOutputData();
        }

        // Note this interface must be defined for the EM-Code's sake; just applies for psfGenerator
        public STEDPSFGenerator.ParameterSet Parameters
        {
            get
            {
                // The getter and setter both clone, so callers never share m_Parameters. Setting
                // null throws NullReferenceException.
                STEDPSFGenerator.ParameterSet toReturn = (STEDPSFGenerator.ParameterSet)m_Parameters.Clone();
                return toReturn;
            }
            set
            {
                m_Parameters = (STEDPSFGenerator.ParameterSet)value.Clone();
            }
        }

        /// <summary><p>Reserved method.</p></summary>
        public void UsingExistingOutputImage()
        {
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Destroy();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
