using System;
using System.Drawing;
using System.Runtime.InteropServices;

using TaldeVel;

namespace ImageProcessing
{
    /// <summary>
    /// Holds the XZ and ZY section images as caches. They are built on first read and cleared when
    /// the section position or height changes.
    /// </summary>
    public class IntensityProfileFilter : ImageFilter, IDisposable
    {
        /// <summary>
        /// Encapsules all parameters passed to the filter.
        /// </summary>
        public class ParameterSet : ICloneable
        {
            public Point XYPosition;
            public int Height;
            public bool Sum;
            
            /// <summary>
            /// Constructor.
            /// </summary>
            public ParameterSet()
            {
                Point point = new Point(0, 0);
                this.XYPosition = point;
                this.Height = 0;
                this.Sum = false;
            }

            /// <summary>
            /// Clones all members of this parameter set, i.e. performs a shallow copy.
            /// </summary>
            /// <returns>Object with all members cloned.</returns>
            public virtual object Clone()
            {
                ParameterSet cloneResult = null;

                cloneResult = new ParameterSet();

                cloneResult.XYPosition = this.XYPosition;
                cloneResult.Height = this.Height;
                cloneResult.Sum = this.Sum;

                return cloneResult;
            }
        }

        /// <summary>
        /// Object parameters
        /// </summary>
        protected ParameterSet m_Parameters = null;
        /// <summary>
        /// Null means not yet generated, and the section getters regenerate on the next read.
        /// </summary>
        protected DMImage m_pXZSection = null;
        protected DMImage m_pZYSection = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public IntensityProfileFilter()
        {
            // This object will become the owner of the parameter object.
            m_Parameters = new ParameterSet();
        }

        // Destructor.
        private void __dtor__()
        {
        }

        /// <summary>
        /// Gets or sets the current parameters.
        /// </summary>
        public ParameterSet Parameters
        {
            get
            {
                // Return a copy of the parameters to guarantee safety.
                ParameterSet parametersClone = (ParameterSet) m_Parameters.Clone();

                return parametersClone;
            }

            // Parameters are replaced only when XYPosition or Height differs. A value that differs
            // only in Sum is not stored, so Sum keeps its previous value.
            set
            {
                // Clear output data.
                if ((m_Parameters.XYPosition != value.XYPosition) ||
                    (m_Parameters.Height != value.Height))
                {
                    // Both caches are cleared together, so neither section is left over from the
                    // old position.
                    m_pXZSection = null;
                    m_pZYSection = null;

                    // Get a copy of the parameters since the calling object might want to change the parameters afterwards.
                    m_Parameters = (ParameterSet) value.Clone();
                }
            }
        }

        /// <summary>
        /// Gets the intensity profile XZ section as a two-dimensional image.
        /// </summary>
        public TaldeVel.DMImage XZSection
        {
            get
            {
                // Returns whatever GenerateOutputData leaves in the field, null included.
                if (m_pXZSection == null)
                {
                    GenerateOutputData();
                }

                return m_pXZSection;
            }
        }

        /// <summary>
        /// Gets the intensity profile ZY section as a two-dimensional image.
        /// </summary>
        public TaldeVel.DMImage ZYSection
        {
            get
            {
                if (m_pZYSection == null)
                {
                    GenerateOutputData();
                }

                return m_pZYSection;
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.__dtor__();
            }
        }

        new public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
