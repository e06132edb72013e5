using System;
using System.Drawing;
using System.Runtime.InteropServices;

using TaldeVel;

namespace ImageProcessing
{
    /// <summary>
    /// Holds the XZ and ZY section images as caches. They are built on first read and cleared when
    /// the section position, height or summing mode changes.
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

            // Parameters are replaced only when XYPosition, Height or Sum differs.
            set
            {
                // Clear output data.
                if ((m_Parameters.XYPosition != value.XYPosition) ||
                    (m_Parameters.Height != value.Height) ||
                    (m_Parameters.Sum != value.Sum))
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
        /// <summary>
        /// Draws the intensity profile of the line through XYPosition into XZSection (one column
        /// per x, Height rows, the value growing upwards) and of the column through it into
        /// ZYSection (one row per y, Height columns, the value growing to the right). Each channel
        /// is drawn in its own range: a sample of the full value fills the whole height with it.
        /// </summary>
        public unsafe void GenerateOutputData()
        {
            DMImageDescription pDesc;
            DMDimensionDescription xDim;
            DMDimensionDescription yDim;
            int width;
            int height;
            int profile;
            int px;
            int py;

            m_pXZSection = null;
            m_pZYSection = null;
            if (!VerifyImage(m_pInputImage, 2) || m_Parameters.Height <= 0)
            {
                return;
            }

            pDesc = m_pInputImage.GetImageDescription();
            xDim = pDesc.GetDimDescription(0);
            yDim = pDesc.GetDimDescription(1);
            width = (int)xDim.NumberOfElements;
            height = (int)yDim.NumberOfElements;
            profile = m_Parameters.Height;
            px = Math.Min(Math.Max(m_Parameters.XYPosition.X, 0), width - 1);
            py = Math.Min(Math.Max(m_Parameters.XYPosition.Y, 0), height - 1);

            m_pXZSection = DMImage.CreateNewImage("XZSection", "", CreateSectionDescription(pDesc, width, profile));
            m_pZYSection = DMImage.CreateNewImage("ZYSection", "", CreateSectionDescription(pDesc, profile, height));

            MemoryAccess pInput = m_pInputImage.GetMemory(false);
            MemoryAccess pXZ = m_pXZSection.GetMemory(true);
            MemoryAccess pZY = m_pZYSection.GetMemory(true);
            if (pInput == null || pXZ == null || pZY == null)
            {
                throw new Exception("Error accessing image memory.");
            }
            DMImageDescription pXZDesc = m_pXZSection.GetImageDescription();
            DMImageDescription pZYDesc = m_pZYSection.GetImageDescription();

            for (int c = 0; c < pDesc.NumberOfChannels; c++)
            {
                DMChannelDescription pChan = pDesc.GetChannelDescription(c);
                uint maxValue = (uint)((1 << (int)pChan.Resolution) - 1);
                byte* pSrc = (byte*)pInput.GetMemoryPtr() + (long)pChan.MemoryOffset.BytesInc;

                for (int x = 0; x < width; x++)
                {
                    uint value = ReadSample(pSrc + (long)((ulong)x * xDim.MemoryIncrement.BytesInc + (ulong)py * yDim.MemoryIncrement.BytesInc), pChan.Resolution);
                    int level = (int)(((ulong)value * (ulong)profile + maxValue / 2) / maxValue);
                    for (int row = 0; row < profile; row++)
                    {
                        WriteSection(pXZ, pXZDesc, c, x, row, (profile - 1 - row) < level ? value : 0);
                    }
                }
                for (int y = 0; y < height; y++)
                {
                    uint value = ReadSample(pSrc + (long)((ulong)px * xDim.MemoryIncrement.BytesInc + (ulong)y * yDim.MemoryIncrement.BytesInc), pChan.Resolution);
                    int level = (int)(((ulong)value * (ulong)profile + maxValue / 2) / maxValue);
                    for (int col = 0; col < profile; col++)
                    {
                        WriteSection(pZY, pZYDesc, c, col, y, col < level ? value : 0);
                    }
                }
            }
            pInput.Dispose();
            pXZ.Dispose();
            pZY.Dispose();
        }

        private static unsafe uint ReadSample(byte* p, uint resolution)
        {
            if (resolution <= 8)
            {
                return *p;
            }
            return (uint)(*(ushort*)p & ((1 << (int)resolution) - 1));
        }

        private static unsafe void WriteSection(MemoryAccess pAccess, DMImageDescription pDesc, int channel, int x, int y, uint value)
        {
            DMChannelDescription pChan = pDesc.GetChannelDescription(channel);
            byte* p = (byte*)pAccess.GetMemoryPtr() + (long)(pChan.MemoryOffset.BytesInc
                + (ulong)x * pDesc.GetDimDescription(0).MemoryIncrement.BytesInc
                + (ulong)y * pDesc.GetDimDescription(1).MemoryIncrement.BytesInc);
            if (pChan.Resolution <= 8)
            {
                *p = (byte)value;
            }
            else
            {
                *(ushort*)p = (ushort)value;
            }
        }

        /// <summary>
        /// A two-dimensional image of the given size with the channels of the input, each a plane
        /// of its own.
        /// </summary>
        private static DMImageDescription CreateSectionDescription(DMImageDescription pInputDesc, int width, int height)
        {
            DMImageDescription r = new DMImageDescription();
            uint bytes = (pInputDesc.GetChannelDescription(0).Resolution + 7) / 8;
            DMDimensionDescription xDim = pInputDesc.GetDimDescription(0).Clone() as DMDimensionDescription;
            DMDimensionDescription yDim = pInputDesc.GetDimDescription(1).Clone() as DMDimensionDescription;

            if (xDim.NumberOfElements > 1)
            {
                xDim.Length = xDim.Length * (width - 1) / (double)(xDim.NumberOfElements - 1);
            }
            xDim.NumberOfElements = (ulong)width;
            xDim.MemoryIncrement.BytesInc = bytes;
            if (yDim.NumberOfElements > 1)
            {
                yDim.Length = yDim.Length * (height - 1) / (double)(yDim.NumberOfElements - 1);
            }
            yDim.NumberOfElements = (ulong)height;
            yDim.MemoryIncrement.BytesInc = bytes * (ulong)width;
            r.AddDimDescription(xDim, true);
            r.AddDimDescription(yDim, true);
            for (int c = 0; c < pInputDesc.NumberOfChannels; c++)
            {
                DMChannelDescription pChan = pInputDesc.GetChannelDescription(c).Clone() as DMChannelDescription;
                pChan.MemoryOffset.BytesInc = (ulong)c * bytes * (ulong)width * (ulong)height;
                r.AddChannelDescription(pChan, true);
            }
            return r;
        }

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
