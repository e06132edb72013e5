using System;
using System.Collections;

namespace ALRATO.IA.Binary
{
	/// <summary>
	/// The dilatation is one of the morphological operations. While the binary erosion
	/// removes pixels in the border of objects, the dilatation adds pixels in the border
	/// of the objects. (The FILL morphological operation fills holes, covered by neighboured pixels.)
	/// The Method does not work with Rectangular SE like 3x5. So SE must be square (3x3, 5x5, 7x7 etc.).
	/// </summary>                        
	public class BinDilatation :  IBinary, IProgressEvent
	{
        /// <summary>
        /// Filled by AnaylseShiftOperations, which clears both lists first, so each Apply starts
        /// from an empty list.
        /// </summary>
        private ArrayList shiftListLR = new ArrayList();            // List of left and right shift elements
        private ArrayList shiftListUD = new ArrayList();            // List of up and down shift elements
        private System.Drawing.Bitmap[] imgLR;                      // Images shifted to left and right
        private System.Drawing.Bitmap[] imgUD;                      // Images with shifted for up and down

		/// <summary>
		/// Each cell is 1 when that neighbour takes part in the dilatation. Only the value 1 is
		/// tested, so any other value counts as off.
		/// </summary>
		private byte[,] se = new byte[3,3] {{1,1,1},
											{1,1,1},
											{1,1,1}};		// Structure Element - Processing window
		private int size = 3;														// size of Structure Element
		#region Define Events

		/// <summary>
		/// define ProgressEventHandler
		/// </summary>
		public event ProgressEventHandler Progress;
		public void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue)
		{
			if (Progress != null)
				Progress(this, new ProgressEventArgs(modulName, progressText ,minValue, maxValue, progressValue));
		}
		#endregion
		/// <summary>
		/// Constructor without parameter, set default SE to 3x3. 
		/// </summary>
		public BinDilatation()
		{			
		}
		/// <summary>
		/// this constructor create the SE with individual data
		/// </summary>
		/// <param name="se"></param>
		public BinDilatation(byte[,] se)
		{
			int N = se.GetLength(0);

			// The SE must be square, odd and between 3 and 25 wide so that it has a single centre
			// pixel. A 3x5 or 4x4 array throws ArgumentException.
			if (N != se.GetLength(1) || N < 3 || N > 25 || N%2 == 0)
				throw new System.ArgumentException();
			// The array is kept by reference, so a later change to it by the caller changes this
			// instance's dilatation.
			this.se = se;
			size = N;
		}

		/// <summary>
		/// This function generate a list of shift operations which is necessary
		/// for the dilatation. The result is stored in shifListLR and shiftListUD
		/// </summary>
		/// <param name="se"></param>
		public void AnaylseShiftOperations(byte[,] se)
		{					
			shiftListLR.Clear();
			shiftListUD.Clear();
			// The reference position is 1-based. For size 5 it is 3, so columns 1 and 2 shift left
			// and columns 4 and 5 shift right.
			int refPos = size/2+1;		// reference position

			int j;
			// split the structure element in a vertical part and a horizontal
			// the horizontal part is split in a right and a left part
			for (j = 1; j <= size; j++)
			{
				// left
				if (j < refPos)			
				{
					// The horizontal shifts are added for every column whatever the SE holds. For
					// size 3 the list is Left(-1) and Right(+1).
					Shift shift = new Shift(FSShift.Left, j-refPos, 0);
					shiftListLR.Add(shift);
				}
			
				// right
				if (j > (size/2+1))
				{
					Shift shift = new Shift(FSShift.Right, j-refPos, 0);
					shiftListLR.Add(shift);
				}
			}
			
			// generate a list with shifts which are necessary to dilate the small block
			for (int i = 0; i < size; i++)
			{
				for (int k = 0; k < size; k++)
				{					
					// Only cells set to 1 give a vertical shift. The middle row (i == refPos-1)
					// adds nothing, because its set cells are covered by the horizontal shifts and
					// by the final OR with the source.
					if (se[k, i] == 1)
					{
						// Up
						if (i > refPos-1)
						{
							// XPos is the signed column offset and YPos the signed row offset. For
							// size 3 and k=0, i=2 this gives Up(-1, +1).
							Shift shift = new Shift(FSShift.Up, k-refPos+1, i-refPos+1);
							shiftListUD.Add(shift);
						}

						// Down
						if (i < (refPos-1))
						{
							Shift shift = new Shift(FSShift.Down, k-refPos+1, i-refPos+1);
							shiftListUD.Add(shift);
						}
					}		
				}		
			}
		}
		/// <summary>
		/// after generate the operations list, generate all shifted bitmaps here.
		/// </summary>
		/// <param name="srcImg"></param>
		public void GenerateShiftedImages(System.Drawing.Bitmap srcImg)
		{
			int i;		
			Shift shift;
			int refPos = size/2+1;		// reference position

			int N1 = shiftListLR.Count;
			imgLR = new System.Drawing.Bitmap[N1];

		
			// Loop for left and right shifts
			for (i = 0; i < N1; i++)
			{
				// imgLR is filled in the same order as shiftListLR, so every left shift comes
				// before every right shift. GenerateShiftedImages relies on that order.
				shift =  (Shift) shiftListLR[i];

				// LEFT SHIFT
				if (shift.ShiftType == FSShift.Left)
				{
					IBinary shiftLeft = new ShiftLeft(Math.Abs(shift.XPos));
					imgLR[i] = shiftLeft.Apply(srcImg);						// Apply an image and reorder
				}

				// RIGHT SHIFT
				if (shift.ShiftType == FSShift.Right)
				{
					IBinary shiftRight = new ShiftRight(Math.Abs(shift.XPos));
					imgLR[i] = shiftRight.Apply(srcImg);					// Apply an image and reorder
				}
			}

			// Loop for up and down shifts
			int N2 = shiftListUD.Count;
			imgUD = new System.Drawing.Bitmap[N2];

			// Loop
			for (i = 0; i < N2; i++)
			{
				shift =  (Shift) shiftListUD[i];

				// DOWN-SHIFT
				if (shift.ShiftType == FSShift.Down)
				{
					IBinary shiftDown = new ShiftDown(Math.Abs(shift.YPos));
					// A negative XPos picks the matching left-shifted image. For size 5, XPos -2
					// maps to index 0 and XPos -1 to index 1.
					if (shift.XPos < 0)
						imgUD[i] = shiftDown.Apply(imgLR[shift.XPos + refPos - 1]);		// Apply an image and reorder
					if (shift.XPos == 0)
						imgUD[i] = shiftDown.Apply(srcImg);								// Apply an image and reorder
					// A positive XPos skips the centre column, which has no LR image, so it
					// subtracts 2. For size 5, XPos +1 maps to index 2.
					if (shift.XPos > 0)
						imgUD[i] = shiftDown.Apply(imgLR[shift.XPos + refPos - 2]);		// Apply an image and reorder
				}

				// UP-SHIFT
				if (shift.ShiftType == FSShift.Up)
				{
					IBinary shiftUp = new ShiftUp(Math.Abs(shift.YPos));
					if (shift.XPos < 0)
						imgUD[i] = shiftUp.Apply(imgLR[shift.XPos + refPos - 1]);			// Apply an image and reorder
					if (shift.XPos == 0)
						imgUD[i] = shiftUp.Apply(srcImg);									// Apply an image and reorder
					if (shift.XPos > 0)
						imgUD[i] = shiftUp.Apply(imgLR[shift.XPos + refPos - 2]);			// Apply an image and reorder
				}				
			}			
		}
		
		/// <summary>
		/// One planned shift. XPos and YPos are signed offsets from the SE centre, and their sign
		/// is used later to choose an index.
		/// </summary>
		internal class Shift
		{
			public Shift(FSShift ShiftType, int XPos, int YPos)
			{
				m_ShiftType = ShiftType;
				this.XPos = XPos;
				this.YPos = YPos;
			}

			private FSShift	m_ShiftType = FSShift.Left;
			public	FSShift	ShiftType
			{
				get
				{
					return this.m_ShiftType;
				}
				set
				{
					this.m_ShiftType	= value;
				}
			}

			private int	m_XPos = 1;
			public	int	XPos
			{
				get
				{
					return this.m_XPos;
				}
				set
				{
					this.m_XPos	= value;
				}
			}

			private int	m_YPos = 1;
			public	int	YPos
			{
				get
				{
					return this.m_YPos;
				}
				set
				{
					this.m_YPos	= value;
				}
			}
		}		


		/// <summary>
		/// Morphological operation binary dilatation of the given image with the
		/// structure element of this instance.
		/// </summary>
		/// <param name="srcImg">source image as indexed binary image</param>
		/// <returns>dilatated image</returns>
        public System.Drawing.Bitmap Apply(System.Drawing.Bitmap srcImg)
        {                                 
            // Kontrolle 1 bit
            if (srcImg.PixelFormat != System.Drawing.Imaging.PixelFormat.Format1bppIndexed)				
                return srcImg;

            // Only the shifted images whose SE cell is 1 are combined.
            IBinLogic logicOR = new OR();                                           // Create OR instance
            int i = 0;																// Loop iterator
			
			AnaylseShiftOperations(se);												// calculate all neccesary shifts for a dilatation
			GenerateShiftedImages(srcImg);											// generate all shifted Images
			
            System.Drawing.Bitmap imgTemp = null;									// combined image, set by the first selected image
            // A horizontal image is used only when its cell in the middle row of the SE is 1.
            for (i = 0; i < shiftListLR.Count; i++)
            {
                if (imgLR[i] != null && se[((Shift) shiftListLR[i]).XPos + size/2, size/2] == 1)	// find first not shifted image
					imgTemp = (imgTemp == null) ? imgLR[i] : logicOR.Apply(imgTemp, imgLR[i]);	// Logical OR of all these images
            }

			// UD-Shifts
			for (i = 0; i < shiftListUD.Count;i++)
			{
				// Skips an entry that was not set because neither the Up nor the Down branch
				// matched.
				if (imgUD[i] != null)												// find first not shifted image
					imgTemp = (imgTemp == null) ? imgUD[i] : logicOR.Apply(imgTemp, imgUD[i]);	// Logical OR of all these images
			}

			//Original image OR dilatated images
			if (se[size/2, size/2] == 1)												// if center pixel was processing, do next
				imgTemp = (imgTemp == null) ? srcImg : logicOR.Apply(imgTemp, srcImg);

			// An SE without any cell set to 1 gives an empty image
			if (imgTemp == null)
			{
				imgTemp = new System.Drawing.Bitmap(srcImg.Width, srcImg.Height, srcImg.PixelFormat);
				imgTemp.Palette = srcImg.Palette;
			}
			
			// A non-1bpp input is returned unchanged, as the same object, by the earlier check.
			return imgTemp;
        }		
	}
}
