using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using ALRATO.IA.Convert;

namespace ALRATO.IA.Measurement
{
	/// <summary>
	/// Finds the objects of a binary map: every group of non-zero pixels that touch each other
	/// (also across corners) becomes one ImageObject. The objects come in the order their first
	/// pixel is met, row by row from the top left.
	/// </summary>
	public class ExtractImageObjects : IImageObjectGenerator
	{
		public event ProgressEventHandler Progress;
		public void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue)
		{
			if (this.Progress != null)
				this.Progress(this, new ProgressEventArgs(modulName, progressText, minValue, maxValue, progressValue));
		}

		public ExtractImageObjects()
		{
		}

		/// <summary>
		/// Labels the map and returns one ImageObject per object.
		/// </summary>
		public unsafe ImageObject[] Apply(Bitmap srcImg)
		{
			if (srcImg.PixelFormat != PixelFormat.Format8bppIndexed)
			{
				IConvert convImg = new From24to8(0.299f, 0.587f, 0.114f);
				srcImg = convImg.Set(srcImg);
				if (srcImg.PixelFormat != PixelFormat.Format8bppIndexed)
					throw new ArgumentException();
			}

			int width = srcImg.Width;
			int height = srcImg.Height;
			// label 0 = background, -1 = object pixel not yet labelled, n = object n
			int[,] label = new int[height, width];

			BitmapData srcData = srcImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
			byte* src = (byte*)srcData.Scan0.ToPointer();
			for (int y = 0; y < height; y++)
			{
				byte* row = src + y * srcData.Stride;
				for (int x = 0; x < width; x++)
				{
					label[y, x] = (row[x] != 0) ? -1 : 0;
				}
			}
			srcImg.UnlockBits(srcData);

			ArrayList objects = new ArrayList();
			Stack<Point> stack = new Stack<Point>();
			int count = 0;
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					if (label[y, x] != -1)
						continue;

					count++;
					int xMin = x, xMax = x, yMin = y, yMax = y;
					label[y, x] = count;
					stack.Push(new Point(x, y));
					while (stack.Count > 0)
					{
						Point p = stack.Pop();
						if (p.X < xMin) xMin = p.X;
						if (p.X > xMax) xMax = p.X;
						if (p.Y < yMin) yMin = p.Y;
						if (p.Y > yMax) yMax = p.Y;
						for (int dy = -1; dy <= 1; dy++)
						{
							int ny = p.Y + dy;
							if (ny < 0 || ny >= height)
								continue;
							for (int dx = -1; dx <= 1; dx++)
							{
								int nx = p.X + dx;
								if (nx < 0 || nx >= width || label[ny, nx] != -1)
									continue;
								label[ny, nx] = count;
								stack.Push(new Point(nx, ny));
							}
						}
					}
					objects.Add(CutObject(label, count, xMin, yMin, xMax - xMin + 1, yMax - yMin + 1));
				}
				OnProgress("Measurement -- ExtractImageObjects", "Extracting image objects", 0, height, y);
			}
			return (ImageObject[])objects.ToArray(typeof(ImageObject));
		}

		/// <summary>
		/// Copies the pixels of object n inside the given box into a new 8bpp grey image.
		/// </summary>
		private unsafe ImageObject CutObject(int[,] label, int n, int left, int top, int width, int height)
		{
			Bitmap objImg = Image.GetGrayscaleImage(width, height);
			BitmapData objData = objImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
			byte* dest = (byte*)objData.Scan0.ToPointer();
			for (int y = 0; y < height; y++)
			{
				byte* row = dest + y * objData.Stride;
				for (int x = 0; x < width; x++)
				{
					row[x] = (label[top + y, left + x] == n) ? (byte)255 : (byte)0;
				}
			}
			objImg.UnlockBits(objData);
			return new ImageObject(objImg, new Point(left, top));
		}
	}
}
