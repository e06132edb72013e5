/*
 * Resizes an image to the width, height and channel bit depth held in a ParameterSet by
 * nearest-neighbour sampling; when it is not set up for the current input, or nothing would
 * change, the output is simply the input. Assigning InputImage runs CheckInputImage, which
 * compares the input's size and depth with the values recorded when ParamSet was last assigned
 * with an image present. GenerateOutputData copies the targets into the m_New fields, then calls
 * SetUpNewImage, which builds and allocates the output layout, and CreateOutputImage, which walks
 * the frames and calls ProcessFrame for each one. These steps pass data through the shared
 * m_InputDescription, m_OutputDescription and m_New fields, so they must run in that order.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ImageProcessing;
using TaldeVel;
using VelmeTro.GUI;
using VelmeTro.Win32;
using SoftwarePatterns;

namespace ImageConversion
{
	public class ResizeTool : ImageToImageFilter
	{
		#region Class: ParameterSet

		/// <summary>
		/// Target settings for one resize. The defaults are 256 × 256 at 8 bits per channel.
		/// </summary>
		public class ParameterSet : ICloneable
		{
			public uint NewWidth = 256;
			public uint NewHeight = 256;
			public uint NewBitDepth = 8;
			#region Public Methods

			/// <summary>
			/// Clone
			/// </summary>
			/// <returns>Object</returns>
			public Object Clone()
			{
				// The copy gets the three target values only; its bResizeToolRun keeps the default
				// false.
				ParameterSet _paramSet = new ParameterSet();
				
				_paramSet.NewWidth = this.NewWidth;
				_paramSet.NewHeight = this.NewHeight;
				_paramSet.NewBitDepth = this.NewBitDepth;

				return _paramSet;
			}

			#endregion
			/// <summary>
			/// When true, a failed resize shows a message box; otherwise the failure text goes to a
			/// DebugTracer.
			/// </summary>
			public bool bResizeToolRun = false;
		}

		#endregion

		private const int MAX_BITMAP_SIZE = 10000;

		#region private Member

		private IImage					m_InputImage = null;
		private DMImageDescription		m_InputDescription = null;
		private DMImageDescription		m_OutputDescription = null;

		/// <summary>
		/// Size and depth of the current input, refreshed by CheckInputImage and SetUpNewImage.
		/// </summary>
		private ulong					m_OldWidth = 256;
		private ulong					m_OldHeight = 256;
		private uint					m_OldBitDepth = 8;
		private ulong					m_NewWidth = 256;
		private ulong					m_NewHeight = 256;
		private uint					m_NewBitDepth = 8;

		/// <summary>
		/// Size and depth of the input at the moment ParamSet was assigned. Until that happens with
		/// an image present, inputs are compared against these 256 × 256 × 8 defaults.
		/// </summary>
		private ulong					m_LastWidth = 256;
		private ulong					m_LastHeight = 256;
		private uint					m_LastBitDepth = 8;
		
		/// <summary>
		/// Bytes per channel sample at the new bit depth, as computed by CalculateBytesIncrease.
		/// </summary>
		private uint					m_BytesPerPixel = 1;

		private ParameterSet			m_ParamSet = null;
		private ITSubjectEntry<double>	m_Progress = null;
		private bool					m_BitDepthMode = false;
		/// <summary>
		/// Gate for GenerateOutputData: while false, the input is passed through unresized.
		/// </summary>
		private bool					m_ParamsSetForImage = false;
	
		#endregion

		public ResizeTool(ITSubjectEntry<double> progressEntry)
		{
			// No input exists yet, so this assignment only stores the set and leaves
			// m_ParamsSetForImage false.
			ParamSet = new ParameterSet();
			m_Progress = progressEntry;
		}

		#region Properties

		#region Basic Properties

		// Param Set //////////////////////////////////////////////////////////////

		public ParameterSet ParamSet 
		{ 
			get
			{
				return m_ParamSet;
			}
			set
			{
				m_ParamSet = value;
				// With an image present, the image's current dimensions become the reference that
				// later inputs must match, and resizing is enabled for them.
				if (m_InputImage != null)
				{
					m_InputDescription = m_InputImage.GetImageDescription();
					m_LastBitDepth = m_InputDescription.GetChannelDescription(0).Resolution;
					DMDimensionDescription dimDesc = m_InputDescription.GetDimDescription(0);
					m_LastWidth  = dimDesc.NumberOfElements;
					dimDesc = m_InputDescription.GetDimDescription(1);
					m_LastHeight = dimDesc.NumberOfElements;
					m_ParamsSetForImage = true;
				}
			}
		}

		#endregion
		
		/// <summary>
		/// The input image. Always only one input image.
		/// </summary>
		public override TaldeVel.IImage InputImage
		{
			set
			{
				m_InputImage = value;
				m_pInputImage = value;
				
				// Descriptions also needed for ParamSet Setter
				if (m_InputImage != null)
				{
					// A new input whose width, height or channel-0 depth differs from the recorded
					// reference disables resizing until ParamSet is assigned again.
					m_ParamsSetForImage = CheckInputImage();
				}
			}
		}

		/// <summary>
		/// Writeonly. Switch the interface
		/// </summary>
		public bool BitDepthMode
		{
			set
			{
				m_BitDepthMode = value;
			}
		}

		#endregion

		#region Public Interface Methods

		public override void UpdateOutputData()
		{
			GenerateOutputData();
		}

		public override void GenerateOutputData()
		{
			// The local copy is reused below to track whether a new image is produced; false at
			// any point means the input becomes the output.
			bool bParamsSet = m_ParamsSetForImage;
			if (bParamsSet == false)
			{
				m_pOutputImage = m_InputImage;
				return;
			}
			
			m_NewWidth =	ParamSet.NewWidth;
			m_NewHeight =	ParamSet.NewHeight;
			m_NewBitDepth = ParamSet.NewBitDepth;

			m_InputImage = m_pInputImage;

			DMImageDescription	desc1 = m_InputImage.GetImageDescription();
			DMDimensionDescription dimDesc1 = desc1.GetDimDescription(0);
			DMDimensionDescription dimDesc2 = desc1.GetDimDescription(1);
				
			// Only Resize if really necessary
			if (dimDesc1.NumberOfElements == m_NewWidth && 
				dimDesc2.NumberOfElements == m_NewHeight &&
				desc1.GetChannelDescription(0).Resolution == m_NewBitDepth)
			{
				// Only channel 0's resolution is compared, so an input already at the target size
				// and depth is passed through without copying.
				bParamsSet = false;
			}

			DMImage imOut = null;
			if (bParamsSet == true)
			{
				imOut =	SetUpNewImage();
				// CreateOutputImage returns false on a frame failure, a user stop or an exception,
				// and the output then falls back to the input.
				bParamsSet = CreateOutputImage(imOut);
			}
			if (bParamsSet) 
			{
				m_pOutputImage = imOut;
				// Copy TimeStamp list
				DMImage im = m_InputImage as DMImage;
				if (im != null)
				{
					// The timestamp list is carried over only when the input is a DMImage.
					ArrayList arrayList = im.GetTimeStampList();
					imOut.SetTimeStampList(arrayList);
				}
			}
			else
			{
				m_pOutputImage = m_InputImage;
			}
		}
		#endregion

		#region Private Helper Functions

		private bool CheckInputImage()
		{
			bool bRetVal = true;
			
			m_InputDescription = m_InputImage.GetImageDescription();
			DMDimensionDescription dimDesc1 = m_InputDescription.GetDimDescription(0);
			m_OldWidth = dimDesc1.NumberOfElements;
			dimDesc1 = m_InputDescription.GetDimDescription(1);
			m_OldHeight = dimDesc1.NumberOfElements;
			m_OldBitDepth = m_InputDescription.GetChannelDescription(0).Resolution;

			// Any single mismatch in width, height or bit depth is enough to return false.
			if (m_OldWidth != m_LastWidth || m_OldHeight != m_LastHeight || m_OldBitDepth != m_LastBitDepth)
			{
				bRetVal = false;
			}
		
			return bRetVal;
		}

		private DMImage SetUpNewImage()
		{
			ulong nChannelMemOffset = 1;
						
			m_InputImage = m_pInputImage;
			// The description is re-read here because ParamSet or InputImage may have changed
			// since CheckInputImage ran.
			m_InputDescription = m_InputImage.GetImageDescription();
			m_OldBitDepth = m_InputDescription.GetChannelDescription(0).Resolution;

			m_OutputDescription = (DMImageDescription) m_InputDescription.Clone();
			
			#region RGB Image Handling
			// Is RGB Image
			bool bIsRGB = false;
			// An image flagged as RGB is accepted only if its channel count is a multiple of 3.
			// Within each triple, each channel's byte offset must also be at most 2 above the
			// previous channel's. An offset that goes down wraps around in the unsigned
			// subtraction and also fails the check.
			if (m_InputDescription.IsRGBImage())
			{
				bIsRGB = true;
				ulong vergleich = 0;
				bIsRGB = (m_InputDescription.NumberOfChannels) % 3 == 0;
				for(int i = 0; i < m_InputDescription.NumberOfChannels; ++i)
				{
					DMChannelDescription channelDesc = m_InputDescription.GetChannelDescription(i);
					if(i%3 > 0 && channelDesc.MemoryOffset.BytesInc-vergleich>2)
					{
						bIsRGB = false;
					}
					vergleich = channelDesc.MemoryOffset.BytesInc;
				}
				// Is this an RGB Image?
				if (bIsRGB == false)
				{
					VelmeTro.GUI.LMSMessageBox.Show("Invalid RGB Image","Crop",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return null;
				}
			}
			#endregion

			// Sample size comes from the target depth, not the input depth: for example, 12 bits
			// gives 2 bytes.
			m_BytesPerPixel = CalculateBytesIncrease();
			m_OutputDescription.RemoveAllDimDescriptions();

			uint nChannelCount = 0;
			ulong channelMemOffset = 0;
			uint dimOrder = 2;

			nChannelCount = (uint) m_InputDescription.NumberOfChannels;
			// Dimension 2 is taken as the channel-plane position unless a multi-channel image with
			// more than two dimensions reports another one.
			if (nChannelCount > 1  &&  m_InputDescription.NumberOfDimensions > 2)
			{
				dimOrder = GetDimOrder(m_InputDescription);
			}

			// nChannelMemOffset is the Bytes between Channel i and Channel i+1 in one Pixel
			// if dimOrder = 2 then this is not necessary, since nChannelMemOffset is already updated in the third Dimension!
			// this is the case for all formats that are supported, but this is here to display generality
			bool	bChannelMemOffsetUpdated = false;

			for (int i=0; i < m_InputDescription.NumberOfDimensions; ++i)
			{
				DMDimensionDescription dimDesc = m_InputDescription.GetDimDescription(i);

				if (i == 0)
				{
					// The innermost stride is one sample for grey images, or three interleaved
					// samples for RGB.
					nChannelMemOffset = m_BytesPerPixel * (bIsRGB==false?(ulong)1:(ulong)3);
					m_OldWidth = dimDesc.NumberOfElements;
				}
				if (i == 1)
				{
					m_OldHeight = dimDesc.NumberOfElements;
				}

				ulong numberOfElementsTemp = dimDesc.NumberOfElements;
				if (i == 0)
				{
					numberOfElementsTemp = m_NewWidth;
				}
				if (i == 1)
				{
					numberOfElementsTemp = m_NewHeight;
				}

				DMDimensionDescription outDimDesc = (DMDimensionDescription) dimDesc.Clone();
				outDimDesc.NumberOfElements = numberOfElementsTemp;

				outDimDesc.Origin = dimDesc.GetPhysicalValueOfElement(0);

				// Each dimension's stride is the running product of all inner sizes. At index
				// dimOrder, the stride is multiplied by the channel count so that the channel
				// planes sit between that dimension and the inner ones. channelMemOffset ends up
				// as the byte distance between two channel planes.
				if (i != (int)dimOrder)
				{
					outDimDesc.MemoryIncrement.BytesInc = nChannelMemOffset;

					if (i < dimOrder)
					{
						channelMemOffset = nChannelMemOffset * numberOfElementsTemp;
					} 
				} 
				else 
				{
					outDimDesc.MemoryIncrement.BytesInc = (uint) (nChannelMemOffset * nChannelCount);
					channelMemOffset = nChannelMemOffset;
					bChannelMemOffsetUpdated = true;
					nChannelMemOffset *= nChannelCount;
				}

				// Example: 8-bit grey at 100 × 50 gives strides of 1 and 100; the running size is
				// 5000 after dimension 1.
				nChannelMemOffset *= numberOfElementsTemp;

				m_OutputDescription.AddDimDescription(outDimDesc,true);
			}
			// With no dimension at dimOrder, as in a 2D image, the planes follow one after
			// another: 5000 bytes apart in the example above, so one channel needs 5000 bytes in
			// total.
			if (bChannelMemOffsetUpdated == false)
			{
				channelMemOffset = nChannelMemOffset;
				nChannelMemOffset *= nChannelCount;
			}
			ChangeChannelDescriptions(channelMemOffset,m_OutputDescription);

			// nChannelMemOffset now holds the total byte size of the new image, which is what this
			// call allocates.
			DMImage imOut = DMImage.CreateNewImage("ResizeTemp","",m_OutputDescription,nChannelMemOffset,0);

			// Attachments of the input are copied to the new image.
			m_InputImage.CopyAttachmentsTo(imOut);

			return imOut;
		}

		/// <summary>
		/// Call back for progress bar
		/// </summary>
		/// <param name="dProgress">value between 0 and 100</param>
		private void Progress(double dProgress)
		{
			// Progress arrives as a fraction that rises from 0 to 1. The base-class interface and
			// the subject entry are each fed only if present.
			if (ProgressInterface != null)
			{
				ProgressInterface.SetProgress(dProgress);
			}
			
			if (m_Progress != null)
			{
				m_Progress.Set(dProgress);
				// Subjects are refreshed and pending paint messages handled so the progress
				// display updates while the resize loop holds the thread.
				SubjectManager.Update();
				WindowsAPI.DoPaintEvents();
			}
		}

		private uint GetDimOrder(DMImageDescription inputDesc)
		{
			ulong pixelSize = 0;
			uint dimFrom = 0;
			uint dimOrder = 2;

			// pixelSize becomes the byte span of the last spatial dimension among the first two,
			// and dimFrom the count of those spatial dimensions. m_InputDescription is read here
			// rather than the argument.
			DMDimensionDescription dimDesc = m_InputDescription.GetDimDescription(0);
			if (dimDesc.DimID == EDimIdentifier.Spatial_X || dimDesc.DimID == EDimIdentifier.Spatial_Y ) 
			{
				pixelSize = dimDesc.NumberOfElements * dimDesc.MemoryIncrement.BytesInc;
				dimFrom = 1;
			}

			dimDesc = m_InputDescription.GetDimDescription(1);
			if (dimDesc.DimID == EDimIdentifier.Spatial_X || dimDesc.DimID == EDimIdentifier.Spatial_Y ) 
			{
				pixelSize = dimDesc.NumberOfElements * dimDesc.MemoryIncrement.BytesInc;
				dimFrom++;
			}

			ulong channelCount = (ulong) m_InputDescription.NumberOfChannels;
			if (m_InputDescription.IsRGBImage()) 
			{
				// For RGB images the channel count is reduced modulo 3 before the stride
				// comparison.
				channelCount %= 3;
			}
			for (uint i = dimFrom ; i < m_InputDescription.NumberOfDimensions; ++i)
			{
				dimDesc = m_InputDescription.GetDimDescription((int) i);

				// The first dimension whose stride equals the inner block size times the channel
				// count is where the channel planes sit. Example: 100 × 50 at 1 byte per sample
				// gives 5000 bytes, so a third dimension with stride 10000 and 2 channels returns
				// 2.
				if (dimDesc.MemoryIncrement.BytesInc == pixelSize * channelCount) 
				{
					dimOrder = i;
					break;
				}

				pixelSize = dimDesc.NumberOfElements * dimDesc.MemoryIncrement.BytesInc;
			}

			return dimOrder;
		}

		private bool CreateOutputImage(DMImage imOut)
		{
			// A stop request left over from an earlier run must not cancel this one.
			StopExecution = false;

			bool bRetVal = true;

			try
			{
				long frameCountIn = 1;
				IImage imIn1 = null;
				IImage imIn2 = null;
				
				FrameFilter filterIn = null;
				FrameFilter filterOut = null;
				double progress = 0;
				double progressStep = 0;
				// Images with more than two dimensions are split into 2D frames. A plain 2D image
				// is one frame, and its progress step stays 0 until the final Progress(1).
				if (m_InputDescription.NumberOfDimensions > 2)
				{
					filterIn = new FrameFilter();
					filterIn.InputImage = m_InputImage;

					frameCountIn = filterIn.GetFrameCount();

					progress = 0;
					// Example: with 4 frames, each processed frame adds 0.25 to the progress
					// value.
					progressStep = 1.0 / frameCountIn;
					Progress(progress);
				}
				else
				{
					imIn1 = m_InputImage;
				}

				// because of possible progress bar
				// ** Im Falle der Allokierung des DMMemory,wird die Progressbar angehalten.
				// ** Workaround ist, denes DMMemory vor der Progressbar anzulegen
				// nicht optimal aber geht
				MemoryLock memLockIn = m_InputImage.LockMemory(false);
				// Both images stay locked until after the frame loop and are released only on the
				// path without an exception.
				MemoryLock memLockOut = imOut.LockMemory(false);

				if (m_OutputDescription.NumberOfDimensions > 2)
				{
					filterOut = new FrameFilter();
					filterOut.InputImage = imOut;
					filterOut.GetFrameCount();
				}
				else
				{
					imIn2 = imOut;
				}

				long frameOut = 0;
				// Input and output frames advance together, so frame k of the input is resized
				// into frame k of the output. The loop ends at the last frame, at a stop request,
				// or at the first failed frame.
				for (long frameIn = 0; frameIn < frameCountIn  &&  !StopExecution  &&  bRetVal != false; ++frameIn)
				{
					if (bRetVal == true)
					{
						if (filterIn != null)
						{
							imIn1 = filterIn.GetFrame(frameIn);
						}
						if (filterOut != null)
						{
							imIn2 = filterOut.GetFrame(frameOut);
						}
						bRetVal = ProcessFrame(imIn1, imIn2);
					}
						
					if (bRetVal == false)
					{
						String TextToShow = null;
						
						TextToShow = ResLibrary.ResObj.Instance.GetString("ID_ResizeTool_Failed");
						if (TextToShow == null || TextToShow.Length ==0)
						{
							TextToShow = "Failed to resize image";
						}

						
						String TitleToShow = ResLibrary.ResObj.Instance.GetString("ID_ResizeTool_ResizeFailure");
						if (TitleToShow == null || TitleToShow.Length == 0)
						{
							TitleToShow = "Image Resize Failure";
						}
						
						// Resource strings are used if present, with the fixed English texts as
						// fallback when they are missing or empty.
						if (ParamSet.bResizeToolRun)
							LMSMessageBox.Show(TextToShow,TitleToShow,MessageBoxButtons.OK,MessageBoxIcon.Error);
						else
						{
							DebugTracer _debugTracer = new DebugTracer();
							_debugTracer.Write(TextToShow);
							_debugTracer.Trace();
						}
					}
					
					++frameOut;

					progress += progressStep;
					Progress(progress);
				}

				// Das Image loeschen
				if (StopExecution)
				{
					// A stopped run discards the partly filled image and reports failure, so the
					// caller falls back to the input.
					imOut.Delete();
					imOut = null;
					bRetVal = false;
				}

				// The progress display is driven to 1 whether the run succeeded, failed or was
				// stopped.
				Progress(1);

				memLockIn.Dispose();
				memLockOut.Dispose();
			}
			catch (Exception e)
			{
				// Any exception, including one from ProcessFrame's setup or from locking, turns
				// into a false result without a message box.
				String message = e.Message;
				bRetVal = false;
			}

			return bRetVal;
		}

		private void ChangeChannelDescriptions(ulong nChannelMemOffset, DMImageDescription desc)
		{
			bool bIsRGB = m_InputDescription.IsRGBImage();

			desc.RemoveAllChannelDescriptions();
			ulong channelMemOffset = 0;
			for (int channelNr = 0; channelNr < m_InputDescription.NumberOfChannels; ++channelNr)
			{
				//Red
				if (bIsRGB)
				{
					DMChannelDescription channelDescR = (DMChannelDescription) m_InputDescription.GetChannelDescription(channelNr).Clone();
					channelDescR.Resolution = m_NewBitDepth;
					// Max is the largest value at the new depth, for example 255 for 8 bits or
					// 65535 for 16.
					channelDescR.Max   = System.Math.Pow(2,m_NewBitDepth) - 1;
					channelDescR.MemoryOffset.BytesInc = channelMemOffset;

					desc.AddChannelDescription(channelDescR,true);
				
					//Green
					DMChannelDescription channelDescG = (DMChannelDescription) m_InputDescription.GetChannelDescription(channelNr+1).Clone();
					// G and B take the new resolution and sit 1 and 2 bytes after R for 8-bit,
					// or 2 and 4 bytes after R otherwise.
					channelDescG.Resolution = m_NewBitDepth;
					channelDescG.Max   = System.Math.Pow(2,m_NewBitDepth) - 1;
					channelDescG.MemoryOffset.BytesInc = channelMemOffset + (channelDescG.Resolution==8?(ulong)1:(ulong)2);
				
					desc.AddChannelDescription(channelDescG,true);
				
					//Blue
					DMChannelDescription channelDescB = (DMChannelDescription) m_InputDescription.GetChannelDescription(channelNr+2).Clone();
					channelDescB.Resolution = m_NewBitDepth;
					channelDescB.Max   = System.Math.Pow(2,m_NewBitDepth) - 1;
					channelDescB.MemoryOffset.BytesInc = channelMemOffset + (channelDescB.Resolution==8?(ulong)2:(ulong)4);
				
					desc.AddChannelDescription(channelDescB,true);
					channelNr+=2;
				}
				else
				{
					//Normal
					DMChannelDescription channelDesc = (DMChannelDescription) m_InputDescription.GetChannelDescription(channelNr).Clone();
					channelDesc.Resolution = m_NewBitDepth;
					channelDesc.Max   = System.Math.Pow(2,m_NewBitDepth) - 1;
					channelDesc.MemoryOffset.BytesInc = channelMemOffset;

					desc.AddChannelDescription(channelDesc,true);
				}
				
				// Each plain channel, or each RGB triple, starts one plane distance after the
				// previous one.
				channelMemOffset += nChannelMemOffset;
			}
		}

		private uint CalculateBytesIncrease()
		{
			uint bytesPerPixel = 1;
			uint bytes = 0;

			// This rounds up to whole bytes: 8 gives 1, 12 gives 1 plus a remainder so 2, and 16
			// gives 2.
			bytesPerPixel = m_NewBitDepth / 8;
			bytes = m_NewBitDepth % 8;
			if (bytes > 0)
			{
				bytesPerPixel++;
			}

			return bytesPerPixel;
		}

		unsafe private bool ProcessFrame(IImage pSrcFrame, IImage pDestFrame)
		{
			bool bRetVal = true;
			
			try
			{
				// Create LUT size coefficients original image
				// Width
				DMDimensionDescription dimInDescX = m_InputDescription.GetDimDescription(0);
				ulong	inImageExtendX = dimInDescX.NumberOfElements;

				// Height
				DMDimensionDescription dimInDescY = m_InputDescription.GetDimDescription(1);
				ulong	inImageExtendY = dimInDescY.NumberOfElements;

				// Create LUT size coefficients destination image
				// Width
				DMDimensionDescription dimOutDescX = m_OutputDescription.GetDimDescription(0);
				ulong	outImageExtendX = dimOutDescX.NumberOfElements;
				
				// Height
				DMDimensionDescription dimOutDescY = m_OutputDescription.GetDimDescription(1);
				ulong	outImageExtendY = dimOutDescY.NumberOfElements;

				ulong[]	yIn = new ulong[outImageExtendY];
				ulong[]	yInIdx = new ulong[outImageExtendY];

				// Each output column maps to the nearest source column.
				double xStepSourceImage = (double)inImageExtendX / outImageExtendX;

				ulong[]	xIn = new ulong[outImageExtendX];
				ulong[]  xInIdx = new ulong[outImageExtendX];

				// Create a LUT for X coefficient
				uint x = 0;
				for (; x < outImageExtendX; ++x)
				{
					// Example: a source 10 wide scaled to 20 has a step of 0.5, and column 19
					// rounds 9.5 to 10. That value is then clamped to 9, the last valid column.
					xIn[x] = (ulong)System.Math.Round(xStepSourceImage * x);
					if (xIn[x] >= inImageExtendX)
					{
						xIn[x] = inImageExtendX -1;
					}
					xInIdx[x] = xIn[x] * dimInDescX.MemoryIncrement.BytesInc;
				}

				uint y;
				
				// Preset for the calculation mem Access end
				// determine the end of source and destination access
				double yStepImage = (double)inImageExtendY / outImageExtendY;


				// The width of the resampled rectangle block
				ulong	blockWidth = 0;
				// Byte span from the first to the last sample of one row, used to size the memory
				// requests.
				ulong   dINInBoundsY = (inImageExtendX - 1) * dimInDescX.MemoryIncrement.BytesInc;
				ulong   dOutBoundsY = (outImageExtendX - 1) * dimOutDescX.MemoryIncrement.BytesInc;
				// max Memory Size 50MB
				ulong   MAX_MEM_SIZE = 50*1024*1024;

				// Determine how many lines in x-direction fit into 50MB
				// this is the chunk size in x-direction
				// spare some capacity to avoid buffer overflows
				for (y = 0; y < outImageExtendY; ++y)
				{
					// Output rows map to source rows in the same way, clamped to the last source
					// row.
					yIn[y] = (ulong)System.Math.Round(yStepImage * y);
					if (yIn[y] >= inImageExtendY)
					{
						yIn[y] = inImageExtendY - 1;
					}
					yInIdx[y] = yIn[y] * dimInDescY.MemoryIncrement.BytesInc;
					
					ulong inEnd = yInIdx[y] + dINInBoundsY;
					ulong outEnd = y * dimOutDescY.MemoryIncrement.BytesInc + dOutBoundsY;

					// blockWidth ends as the last output row whose source and target row ends both
					// lie within 50 MB of the image start, and one is added below to make it a row
					// count. If even row 0 does not fit, the chunk is still 1 row.
					if (inEnd < MAX_MEM_SIZE  &&  outEnd < MAX_MEM_SIZE)
					{
						blockWidth = y;
					}
				}
				// count one line more
				blockWidth++;

				int channelCount = m_InputDescription.NumberOfChannels;
				ChannelFilter channelFilter = new ChannelFilter();
				for (int channelNr = 0;
					channelNr < channelCount;
					++channelNr )
				{
					if (bRetVal == false)
					{
						break;
					}
					

					channelFilter.InputImage = pSrcFrame;
					IImage pSrcChannel = channelFilter.GetChannel(channelNr);
					channelFilter.InputImage = pDestFrame;
					IImage pDestChannel = channelFilter.GetChannel(channelNr);
					
					DMChannelDescription chDescIn = m_InputDescription.GetChannelDescription(channelNr);
					DMChannelDescription chDescOut = m_OutputDescription.GetChannelDescription(channelNr);

					ulong remainingLines = outImageExtendY;

					// Bytes per sample are rounded up, so 12-bit data counts as 2 bytes.
					ulong dINBits  = chDescIn.Resolution/8;
					if (chDescIn.Resolution%8 > 0) dINBits++;
					ulong dOutBits = chDescOut.Resolution/8;
					if (chDescOut.Resolution%8 > 0) dOutBits++;

					// A positive difference shifts values up and a negative one shifts them down:
					// for example, 8 to 16 bits turns 255 into 65280.
					int bitAdjustment  = (int)chDescOut.Resolution - (int)chDescIn.Resolution;


					ulong chunkOutYOffset = 0;
					MemoryAccess pInAcc = null;
					MemoryAccess pOutAcc = null;
					while(remainingLines > 0)
					{						
						ulong chunkSizeY  = remainingLines;;
			
						if (chunkSizeY > blockWidth)
						{
							// Rows are processed in chunks of at most blockWidth output rows, so
							// the memory mapped for each request stays bounded.
							chunkSizeY = blockWidth;
						}

						// input:  width of rectangle	
						ulong chunkInSizeY = yInIdx[chunkOutYOffset+chunkSizeY-1] 
							- yInIdx[chunkOutYOffset] + dINInBoundsY + dINBits;
			
						// input:  width of rectangle	
						ulong chunkOutSizeY = (chunkSizeY-1)*dimOutDescY.MemoryIncrement.BytesInc
							+ dOutBoundsY + dOutBits;
						
						// The input request spans from the first to the last source row used by
						// this chunk, plus one row span and one sample. Source rows skipped
						// between them are included in the request but never read.
						pInAcc = pSrcChannel.GetMemory(yInIdx[chunkOutYOffset], chunkInSizeY, false);

						byte* pIn = (byte*)pInAcc.GetMemoryPtr();
							
						// write all newly obtained channels
						pOutAcc = pDestChannel.GetMemory(
							(ulong)chunkOutYOffset * dimOutDescY.MemoryIncrement.BytesInc,
							chunkOutSizeY,
							true);
						byte* pOut = (byte*)pOutAcc.GetMemoryPtr();


						ulong offsetOut = 0;
						// go along the chunk in x-direction
						for (y = 0; y < chunkSizeY; ++y)
						{
							// determine offset in y for input
							ulong offsetIn = yInIdx[chunkOutYOffset+y] - yInIdx[chunkOutYOffset];
							// x1 is the byte offset of the output column, stepped by the output's
							// dimension-0 stride.
							ulong x1 = 0;
							for (x = 0; x < outImageExtendX; ++x)
							{
								ushort xVal = 0;

								// get resolution depending values
								if (chDescIn.Resolution == 8)
								{
									// An 8-bit source sample is read as one byte; any other depth
									// is read as a 16-bit value.
									xVal = *(pIn + offsetIn + xInIdx[x]);			
								}
								else 
								{
									xVal = *((ushort*)(pIn + offsetIn + xInIdx[x]));			
								}

									// ColorMap Overflow
									if (bitAdjustment > 0)
									{
										// from 8 --> 16
										xVal <<= bitAdjustment;
									}
									else if (bitAdjustment  < 0)
									{
										// ColorMap Overflow
										xVal >>= Math.Abs(bitAdjustment);
									}

								// Needed for new Bit size
								if (chDescOut.Resolution == 8)
								{
									*(pOut + offsetOut + x1) = (byte) xVal;
								}
								else 
								{
									*((ushort*)(pOut + offsetOut + x1)) = xVal;
								}

								// in case the width changed
									x1 = (ulong) (x1 + dimOutDescX.MemoryIncrement.BytesInc);
								} // x inner

							// Output rows within a chunk are contiguous, whereas input rows are
							// located through yInIdx relative to the chunk's first source row.
							offsetOut = (ulong) (offsetOut + dimOutDescY.MemoryIncrement.BytesInc);
						} // y chunk

						pOutAcc.Dispose();
						pInAcc.Dispose();

						// Both accessors are released before the next chunk is requested.
						chunkOutYOffset += chunkSizeY;
							remainingLines = (ulong) (remainingLines - chunkSizeY);

					} // while
				} // Channel
			}
			catch(Exception e)
			{
				String message = e.Message;
				bRetVal = false;
			}

			return bRetVal;

		}
		#endregion
	}
}
