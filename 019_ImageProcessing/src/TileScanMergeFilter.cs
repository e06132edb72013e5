using System;
using System.Collections;
using System.Drawing;
using System.IO;
using TaldeVel;
using CommonDataStructures.MessageNotification;

namespace ImageProcessing
{
	/// <summary>
	/// Joins the tiles of a tile scan into one image. The tiles come row after row (XSize tiles per
	/// row, YSize rows) and must share their description. FlipX and FlipY reverse the order of
	/// the columns and of the rows, SwapXY puts the tiles column after column. With FindMatching
	/// the overlap of neighbouring tiles is searched in the search channels (all channels if none
	/// is named): the overlap, up to a quarter of a tile, whose samples differ least on average,
	/// taken as the median over all pairs; otherwise the tiles lie edge to edge. In an overlap a
	/// later tile covers an earlier one, or with SmoothComposing both are averaged.
	/// </summary>
	public class TileScanMergeFilter : ImageToImageFilter, IDisposable
	{
		private ArrayList m_InputImages = new ArrayList();
		private ArrayList m_SearchChannels = new ArrayList();
		private int m_XSize = 1;
		private int m_YSize = 1;
		private bool m_bFlipX = false;
		private bool m_bFlipY = false;
		private bool m_bSwapXY = false;
		private bool m_bFindMatching = false;
		private bool m_bSmoothComposing = false;
		private Point[] m_RelativeOffsets = new Point[0];
		private int[] m_OrderedImageIndices = new int[0];
		private string m_LogFilePath = null;

		public TileScanMergeFilter()
		{
		}

		public TileScanMergeFilter(IMessageNotificator messageNotificator)
		{
			m_pMessageNotificator = messageNotificator;
		}

		public void SetLogFilePath(string path)
		{
			m_LogFilePath = path;
		}

		/// <summary>
		/// Forgets the search channels and the results; with removeInputImages also the tiles.
		/// </summary>
		public void Reset(bool removeInputImages)
		{
			if (removeInputImages)
			{
				m_InputImages.Clear();
				InputImage = null;
			}
			m_SearchChannels.Clear();
			m_RelativeOffsets = new Point[0];
			m_OrderedImageIndices = new int[0];
			StopExecution = false;
		}

		public void SetParameters(int xSize, int ySize, bool flipX, bool flipY, bool swapXY, bool findMatching, bool ignoreImagePos, bool smoothComposing, bool multiFrameSearch, bool defaultMatchSearch)
		{
			m_XSize = Math.Max(xSize, 1);
			m_YSize = Math.Max(ySize, 1);
			m_bFlipX = flipX;
			m_bFlipY = flipY;
			m_bSwapXY = swapXY;
			m_bFindMatching = findMatching;
			m_bSmoothComposing = smoothComposing;
		}

		public void SetParameters(int xSize, int ySize, bool flipX, bool flipY, bool swapXY, bool findMatching, bool ignoreImagePos, bool smoothComposing, bool multiFrameSearch, bool rememberWarnAnswer, int numThreads)
		{
			SetParameters(xSize, ySize, flipX, flipY, swapXY, findMatching, ignoreImagePos, smoothComposing, multiFrameSearch, true);
		}

		public void AddSearchChannel(int channel)
		{
			m_SearchChannels.Add(channel);
		}

		public void AddInputImage(IImage image)
		{
			m_InputImages.Add(image);
			if (m_InputImages.Count == 1)
			{
				InputImage = image;
			}
		}

		/// <summary>
		/// Position of each tile in the result, in the order of GetOrderedImageIndices.
		/// </summary>
		public Point[] GetRelativeOffsets()
		{
			return (Point[])m_RelativeOffsets.Clone();
		}

		/// <summary>
		/// For each tile in the order it was added, its index in the grid (row after row).
		/// </summary>
		public int[] GetOrderedImageIndices()
		{
			return (int[])m_OrderedImageIndices.Clone();
		}

		public override void UpdateOutputData()
		{
			GenerateOutputData();
		}

		public override unsafe void GenerateOutputData()
		{
			if (m_InputImages.Count == 0)
			{
				return;
			}
			DMImageDescription tileDesc = ((IImage)m_InputImages[0]).GetImageDescription();
			int width = (int)tileDesc.GetDimDescription(0).NumberOfElements;
			int height = (int)tileDesc.GetDimDescription(1).NumberOfElements;
			int count = m_InputImages.Count;

			// Grid place of every tile.
			m_OrderedImageIndices = new int[count];
			int[] column = new int[count];
			int[] row = new int[count];
			for (int k = 0; k < count; k++)
			{
				int c = m_bSwapXY ? k / m_YSize : k % m_XSize;
				int r = m_bSwapXY ? k % m_YSize : k / m_XSize;
				if (m_bFlipX)
					c = m_XSize - 1 - c;
				if (m_bFlipY)
					r = m_YSize - 1 - r;
				column[k] = c;
				row[k] = r;
				m_OrderedImageIndices[k] = r * m_XSize + c;
			}

			int overlapX = 0;
			int overlapY = 0;
			if (m_bFindMatching)
			{
				ArrayList xs = new ArrayList();
				ArrayList ys = new ArrayList();
				for (int a = 0; a < count; a++)
				{
					for (int b = 0; b < count; b++)
					{
						if (StopExecution)
							return;
						if (row[a] == row[b] && column[b] == column[a] + 1)
							xs.Add(FindOverlap((IImage)m_InputImages[a], (IImage)m_InputImages[b], true));
						if (column[a] == column[b] && row[b] == row[a] + 1)
							ys.Add(FindOverlap((IImage)m_InputImages[a], (IImage)m_InputImages[b], false));
					}
				}
				overlapX = Median(xs);
				overlapY = Median(ys);
			}
			Log("Overlap x " + overlapX + ", y " + overlapY);

			m_RelativeOffsets = new Point[count];
			for (int k = 0; k < count; k++)
			{
				m_RelativeOffsets[k] = new Point(column[k] * (width - overlapX), row[k] * (height - overlapY));
			}

			m_OutputWidth = m_XSize * width - (m_XSize - 1) * overlapX;
			m_OutputHeight = m_YSize * height - (m_YSize - 1) * overlapY;
			m_pOutputImageDescription = null;
			m_pOutputImage = CreateOutputImage(GetType().ToString());
			ClearFrame(m_pOutputImage);

			DMImageDescription outDesc = m_pOutputImage.GetImageDescription();
			MemoryAccess outAccess = m_pOutputImage.GetMemory(true);
			if (outAccess == null)
				throw new Exception("Error accessing image memory.");
			byte* pOut = (byte*)outAccess.GetMemoryPtr();
			bool[] covered = new bool[m_OutputWidth * m_OutputHeight];
			for (int k = 0; k < count; k++)
			{
				PerformAdditionalCancelTest();
				if (StopExecution)
					break;
				IImage tile = (IImage)m_InputImages[k];
				DMImageDescription desc = tile.GetImageDescription();
				MemoryAccess inAccess = tile.GetMemory(false);
				if (inAccess == null)
					throw new Exception("Error accessing image memory.");
				byte* pIn = (byte*)inAccess.GetMemoryPtr();
				for (int y = 0; y < height; y++)
				{
					for (int x = 0; x < width; x++)
					{
						int ox = m_RelativeOffsets[k].X + x;
						int oy = m_RelativeOffsets[k].Y + y;
						for (int c = 0; c < desc.NumberOfChannels; c++)
						{
							double value = ShadingCorrectionFilter.ReadSample(pIn, desc, c, (ulong)x, (ulong)y);
							if (m_bSmoothComposing && covered[oy * m_OutputWidth + ox])
								value = (value + ShadingCorrectionFilter.ReadSample(pOut, outDesc, c, (ulong)ox, (ulong)oy)) / 2;
							ShadingCorrectionFilter.WriteSample(pOut, outDesc, c, (ulong)ox, (ulong)oy, (uint)(value + 0.5));
						}
						covered[oy * m_OutputWidth + ox] = true;
					}
				}
				inAccess.Dispose();
				ProgressInterface.SetProgress((double)(k + 1) / count);
			}
			outAccess.Dispose();
			ProgressInterface.FinalizeProgress();
		}

		private int m_OutputWidth = 0;
		private int m_OutputHeight = 0;

		/// <summary>
		/// The tile's description with the size of the whole scan, x and y laid out densely and
		/// every channel a plane of its own; the physical length grows with the size.
		/// </summary>
		protected override DMImageDescription CreateOutputImageDescription()
		{
			if (m_InputImages.Count == 0 || m_OutputWidth == 0)
				return null;
			DMImageDescription tileDesc = ((IImage)m_InputImages[0]).GetImageDescription();
			DMImageDescription r = new DMImageDescription();
			ulong bytes = (tileDesc.GetChannelDescription(0).Resolution + 7) / 8;
			DMDimensionDescription xDim = tileDesc.GetDimDescription(0).Clone() as DMDimensionDescription;
			DMDimensionDescription yDim = tileDesc.GetDimDescription(1).Clone() as DMDimensionDescription;
			if (xDim.NumberOfElements > 1)
				xDim.Length = xDim.Length * (m_OutputWidth - 1) / (xDim.NumberOfElements - 1);
			if (yDim.NumberOfElements > 1)
				yDim.Length = yDim.Length * (m_OutputHeight - 1) / (yDim.NumberOfElements - 1);
			xDim.NumberOfElements = (ulong)m_OutputWidth;
			yDim.NumberOfElements = (ulong)m_OutputHeight;
			xDim.MemoryIncrement.BytesInc = bytes;
			yDim.MemoryIncrement.BytesInc = bytes * (ulong)m_OutputWidth;
			r.AddDimDescription(xDim, true);
			r.AddDimDescription(yDim, true);
			for (int c = 0; c < tileDesc.NumberOfChannels; c++)
			{
				DMChannelDescription chan = tileDesc.GetChannelDescription(c).Clone() as DMChannelDescription;
				chan.MemoryOffset.BytesInc = (ulong)c * bytes * (ulong)m_OutputWidth * (ulong)m_OutputHeight;
				r.AddChannelDescription(chan, true);
			}
			return r;
		}

		/// <summary>
		/// The overlap (1 to a quarter of the tile) at which the end of tile a and the start of
		/// tile b, its right (horizontal) or lower neighbour, differ least on average.
		/// </summary>
		private unsafe int FindOverlap(IImage a, IImage b, bool horizontal)
		{
			DMImageDescription descA = a.GetImageDescription();
			DMImageDescription descB = b.GetImageDescription();
			int width = (int)descA.GetDimDescription(0).NumberOfElements;
			int height = (int)descA.GetDimDescription(1).NumberOfElements;
			int length = horizontal ? width : height;
			int across = horizontal ? height : width;
			MemoryAccess accessA = a.GetMemory(false);
			MemoryAccess accessB = b.GetMemory(false);
			byte* pA = (byte*)accessA.GetMemoryPtr();
			byte* pB = (byte*)accessB.GetMemoryPtr();
			int best = 0;
			double bestDifference = double.MaxValue;
			for (int overlap = 1; overlap <= length / 4; overlap++)
			{
				double difference = 0;
				long n = 0;
				for (int i = 0; i < overlap; i++)
				{
					for (int j = 0; j < across; j++)
					{
						for (int c = 0; c < descA.NumberOfChannels; c++)
						{
							if (m_SearchChannels.Count > 0 && !m_SearchChannels.Contains(c))
								continue;
							ulong ax = horizontal ? (ulong)(length - overlap + i) : (ulong)j;
							ulong ay = horizontal ? (ulong)j : (ulong)(length - overlap + i);
							ulong bx = horizontal ? (ulong)i : (ulong)j;
							ulong by = horizontal ? (ulong)j : (ulong)i;
							difference += Math.Abs(ShadingCorrectionFilter.ReadSample(pA, descA, c, ax, ay) - ShadingCorrectionFilter.ReadSample(pB, descB, c, bx, by));
							n++;
						}
					}
				}
				if (n > 0 && difference / n < bestDifference)
				{
					bestDifference = difference / n;
					best = overlap;
				}
			}
			accessA.Dispose();
			accessB.Dispose();
			return best;
		}

		private static int Median(ArrayList values)
		{
			if (values.Count == 0)
				return 0;
			values.Sort();
			return (int)values[values.Count / 2];
		}

		private void Log(string text)
		{
			if (m_LogFilePath == null)
				return;
			try
			{
				File.AppendAllText(m_LogFilePath, DateTime.Now.ToString("s") + " " + text + Environment.NewLine);
			}
			catch (Exception)
			{
			}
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
