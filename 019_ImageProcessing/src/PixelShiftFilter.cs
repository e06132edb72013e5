using System;
using System.Drawing;
using TaldeVel;
using CommonDataStructures.Attachments;

namespace ImageProcessing
{
	/// <summary>
	/// Lines the channels of an image up by the whole-pixel shift of each channel and cuts the
	/// frame down to the part that all channels cover. A channel shifted by (dx, dy) holds the
	/// point of pixel (x, y) at (x + dx, y + dy). The output is a sub-image of the input: every
	/// channel keeps its data and reads it from its own offset. The shifts come from the
	/// ChannelPixelShifts attachment of the input image unless Parameters name them.
	/// </summary>
	public class PixelShiftFilter : ImageToImageFilter, IDisposable
	{
		public class ParameterSet : ICloneable
		{
			/// <summary>
			/// One shift per channel; missing entries count as no shift. Null takes the shifts of
			/// the input image's attachment.
			/// </summary>
			public Point[] PixelShifts = null;

			public virtual object Clone()
			{
				ParameterSet obj = new ParameterSet();
				obj.PixelShifts = (PixelShifts != null) ? (Point[])PixelShifts.Clone() : null;
				return obj;
			}
		}

		protected ParameterSet m_Parameters;

		public PixelShiftFilter()
		{
			m_Parameters = new ParameterSet();
		}

		public ParameterSet Parameters
		{
			get { return (ParameterSet)m_Parameters.Clone(); }
			set
			{
				m_Parameters = (ParameterSet)value.Clone();
				m_pOutputImageDescription = null;
				InvokeParametersChanged(this);
			}
		}

		public override void GenerateOutputData()
		{
			UpdateOutputData();
		}

		public override void UpdateOutputData()
		{
			DMImageDescription pDesc = OutputImageDescription;
			m_pOutputImage = null;
			if (pDesc != null)
			{
				// All offsets are kept in the channel descriptions, so the sub-image starts where
				// the input starts.
				m_pOutputImage = m_pInputImage.GetSubImage(0, pDesc);
			}
		}

		/// <summary>
		/// The shift of every channel of the input.
		/// </summary>
		public Point[] GetChannelShifts()
		{
			Point[] shifts = new Point[0];
			if (m_pInputImage == null)
				return shifts;

			int channels = m_pInputImage.GetImageDescription().NumberOfChannels;
			Point[] given = m_Parameters.PixelShifts;
			if (given == null)
			{
				DMImage pImage = m_pInputImage as DMImage;
				if (pImage == null && m_pInputImage is SubImage)
					pImage = ((SubImage)m_pInputImage).Parent;
				ChannelPixelShiftsAttachment att = new ChannelPixelShiftsAttachment();
				if (pImage != null && pImage.GetAttachment(att))
					given = att.PixelShiftArray;
			}
			shifts = new Point[channels];
			for (int c = 0; c < channels; c++)
			{
				if (given != null && c < given.Length)
					shifts[c] = given[c];
			}
			return shifts;
		}

		/// <summary>
		/// Frame of the input minus the largest spread of the shifts in x and in y. Channel c reads
		/// output pixel (x, y) at (x + dx - mindx, y + dy - mindy).
		/// </summary>
		protected override DMImageDescription CreateOutputImageDescription()
		{
			DMImageDescription pDesc;
			DMDimensionDescription xDim, yDim;
			Point[] shifts;
			int minX = 0, maxX = 0, minY = 0, maxY = 0;
			ulong width, height;

			if (m_pInputImage == null)
				return null;

			pDesc = m_pInputImage.GetImageDescription().Clone() as DMImageDescription;
			shifts = GetChannelShifts();
			foreach (Point p in shifts)
			{
				minX = Math.Min(minX, p.X);
				maxX = Math.Max(maxX, p.X);
				minY = Math.Min(minY, p.Y);
				maxY = Math.Max(maxY, p.Y);
			}
			if (minX == 0 && maxX == 0 && minY == 0 && maxY == 0)
				return pDesc;

			xDim = pDesc.GetDimDescription(0);
			yDim = pDesc.GetDimDescription(1);
			width = xDim.NumberOfElements - (ulong)(maxX - minX);
			height = yDim.NumberOfElements - (ulong)(maxY - minY);

			for (int c = 0; c < pDesc.NumberOfChannels; c++)
			{
				DMChannelDescription pChan = pDesc.GetChannelDescription(c);
				pChan.MemoryOffset.BytesInc += (ulong)(shifts[c].X - minX) * xDim.MemoryIncrement.BytesInc
					+ (ulong)(shifts[c].Y - minY) * yDim.MemoryIncrement.BytesInc;
			}

			if (xDim.NumberOfElements > 1)
				xDim.Length = (width - 1) * xDim.Length / (xDim.NumberOfElements - 1);
			xDim.NumberOfElements = width;
			if (yDim.NumberOfElements > 1)
				yDim.Length = (height - 1) * yDim.Length / (yDim.NumberOfElements - 1);
			yDim.NumberOfElements = height;
			return pDesc;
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
