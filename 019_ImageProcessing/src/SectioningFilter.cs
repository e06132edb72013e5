using System;
using System.Drawing;
using TaldeVel;

namespace ImageProcessing
{
	/// <summary>
	/// Orthogonal sections of a stack through the crosshair: XZSection is the line through
	/// XYPosition over all planes of dimension 2 (one row per plane, x across), ZYSection the
	/// column through it (one column per plane, y down). AspectRatio stretches the plane axis: a
	/// section gets the number of planes times AspectRatio rows (or columns), each taking the
	/// nearest plane. DimPositions choose the position in the dimensions after the third, one
	/// entry per dimension from the third on (the entry of the third is not used).
	/// </summary>
	public class SectioningFilter : ImageFilter, IDisposable
	{
		public class ParameterSet : ICloneable
		{
			public Point XYPosition = new Point(0, 0);
			public int[] DimPositions = new int[0];
			public double AspectRatio = 1.0;

			public ParameterSet()
			{
			}

			public virtual object Clone()
			{
				ParameterSet clone = new ParameterSet();
				clone.XYPosition = XYPosition;
				clone.DimPositions = (int[])DimPositions.Clone();
				clone.AspectRatio = AspectRatio;
				return clone;
			}
		}

		private ParameterSet m_Parameters = new ParameterSet();
		private DMImage m_pXZSection = null;
		private DMImage m_pZYSection = null;

		public SectioningFilter()
		{
		}

		public override IImage InputImage
		{
			get { return m_pInputImage; }
			set
			{
				base.InputImage = value;
				m_pXZSection = null;
				m_pZYSection = null;
			}
		}

		public ParameterSet Parameters
		{
			get { return (ParameterSet)m_Parameters.Clone(); }
			set
			{
				m_Parameters = (ParameterSet)value.Clone();
				m_pXZSection = null;
				m_pZYSection = null;
			}
		}

		public DMImage XZSection
		{
			get
			{
				if (m_pXZSection == null)
					GenerateOutputData();
				return m_pXZSection;
			}
		}

		public DMImage ZYSection
		{
			get
			{
				if (m_pZYSection == null)
					GenerateOutputData();
				return m_pZYSection;
			}
		}

		public unsafe void GenerateOutputData()
		{
			if (!VerifyImage(m_pInputImage, 3))
				return;

			DMImageDescription desc = m_pInputImage.GetImageDescription();
			DMDimensionDescription xDim = desc.GetDimDescription(0);
			DMDimensionDescription yDim = desc.GetDimDescription(1);
			DMDimensionDescription zDim = desc.GetDimDescription(2);
			int width = (int)xDim.NumberOfElements;
			int height = (int)yDim.NumberOfElements;
			int planes = (int)zDim.NumberOfElements;
			int rows = Math.Max(1, (int)(planes * m_Parameters.AspectRatio + 0.5));
			int px = Math.Min(Math.Max(m_Parameters.XYPosition.X, 0), width - 1);
			int py = Math.Min(Math.Max(m_Parameters.XYPosition.Y, 0), height - 1);

			// The stack chosen by the positions of the higher dimensions.
			ulong stack = 0;
			for (int n = 3; n < desc.NumberOfDimensions; n++)
			{
				if (n - 2 < m_Parameters.DimPositions.Length)
					stack += (ulong)m_Parameters.DimPositions[n - 2] * desc.GetDimDescription(n).MemoryIncrement.BytesInc;
			}

			m_pXZSection = DMImage.CreateNewImage("XZSection", "", CreateSectionDescription(desc, xDim, zDim, width, rows));
			m_pZYSection = DMImage.CreateNewImage("ZYSection", "", CreateSectionDescription(desc, zDim, yDim, rows, height));
			DMImageDescription xzDesc = m_pXZSection.GetImageDescription();
			DMImageDescription zyDesc = m_pZYSection.GetImageDescription();

			MemoryAccess input = m_pInputImage.GetMemory(false);
			MemoryAccess xz = m_pXZSection.GetMemory(true);
			MemoryAccess zy = m_pZYSection.GetMemory(true);
			if (input == null || xz == null || zy == null)
				throw new Exception("Error accessing image memory.");
			byte* pIn = (byte*)input.GetMemoryPtr() + (long)stack;
			byte* pXZ = (byte*)xz.GetMemoryPtr();
			byte* pZY = (byte*)zy.GetMemoryPtr();

			for (int c = 0; c < desc.NumberOfChannels; c++)
			{
				DMChannelDescription chan = desc.GetChannelDescription(c);
				int bytes = chan.Resolution <= 8 ? 1 : 2;
				for (int r = 0; r < rows; r++)
				{
					int z = Math.Min(planes - 1, (int)(r / m_Parameters.AspectRatio));
					ulong plane = chan.MemoryOffset.BytesInc + (ulong)z * zDim.MemoryIncrement.BytesInc;
					for (int x = 0; x < width; x++)
					{
						byte* s = pIn + (long)(plane + (ulong)x * xDim.MemoryIncrement.BytesInc + (ulong)py * yDim.MemoryIncrement.BytesInc);
						Copy(s, pXZ + (long)Offset(xzDesc, c, x, r), bytes);
					}
					for (int y = 0; y < height; y++)
					{
						byte* s = pIn + (long)(plane + (ulong)px * xDim.MemoryIncrement.BytesInc + (ulong)y * yDim.MemoryIncrement.BytesInc);
						Copy(s, pZY + (long)Offset(zyDesc, c, r, y), bytes);
					}
				}
			}
			input.Dispose();
			xz.Dispose();
			zy.Dispose();
		}

		private static unsafe void Copy(byte* source, byte* target, int bytes)
		{
			for (int b = 0; b < bytes; b++)
				target[b] = source[b];
		}

		private static ulong Offset(DMImageDescription desc, int channel, int x, int y)
		{
			return desc.GetChannelDescription(channel).MemoryOffset.BytesInc
				+ (ulong)x * desc.GetDimDescription(0).MemoryIncrement.BytesInc
				+ (ulong)y * desc.GetDimDescription(1).MemoryIncrement.BytesInc;
		}

		/// <summary>
		/// A two-dimensional image with the given axes and sizes and the channels of the input,
		/// each a plane of its own.
		/// </summary>
		private static DMImageDescription CreateSectionDescription(DMImageDescription input, DMDimensionDescription across, DMDimensionDescription down, int width, int height)
		{
			DMImageDescription r = new DMImageDescription();
			ulong bytes = (input.GetChannelDescription(0).Resolution + 7) / 8;
			DMDimensionDescription xDim = across.Clone() as DMDimensionDescription;
			DMDimensionDescription yDim = down.Clone() as DMDimensionDescription;
			xDim.NumberOfElements = (ulong)width;
			xDim.MemoryIncrement.BytesInc = bytes;
			yDim.NumberOfElements = (ulong)height;
			yDim.MemoryIncrement.BytesInc = bytes * (ulong)width;
			r.AddDimDescription(xDim, true);
			r.AddDimDescription(yDim, true);
			for (int c = 0; c < input.NumberOfChannels; c++)
			{
				DMChannelDescription chan = input.GetChannelDescription(c).Clone() as DMChannelDescription;
				chan.MemoryOffset.BytesInc = (ulong)c * bytes * (ulong)width * (ulong)height;
				r.AddChannelDescription(chan, true);
			}
			return r;
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
