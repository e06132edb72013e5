/*
 * Supports a 3D deconvolution filter: it keeps a cloneable parameter set and turns it into method
 * names, file suffixes and a readable settings report. It also moves image stacks to and from raw
 * 32-bit float files in a temporary directory. Stacks are written frame by frame along dimension
 * 2, sampling every BinningXY-th pixel in X, Y and Z. They are read back at full size after a
 * first pass over the file finds the largest value for rescaling. PSFs come from the parameter
 * set's PSFArray or, for channels with no file name, from PSFGenerator, and are saved under a base
 * name plus the channel index. ProgressCallback keeps counts and an estimated end time in
 * m_ProgressInfo, and the file transfers reuse that end time in their own progress messages.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;

using TaldeVel;
using System.Collections;
using CommonDataStructures;

namespace ImageProcessing
{
	/// <summary>
	/// 3D deconvolution filter.
	/// </summary>
	public class Deconvolution3DFilter : ImageToImageFilter	, IDisposable
	{
		#region Nested type: ParameterSet
		/// <summary>
		/// Holds every setting of one deconvolution run as public fields with defaults, so a new
		/// instance is a complete default configuration.
		/// </summary>
		public class ParameterSet : ICloneable
		{
			/// <summary>
			/// Builds a new set field by field; adding a field to this class without adding it here
			/// means clones silently fall back to that field's default.
			/// </summary>
			public virtual object Clone()
			{
				ParameterSet lPS = null;
				lPS = new ParameterSet();
                // Array.Clone copies only the array, so the clone gets its own wavelength array
                // and changing an entry does not affect the source.
                lPS.EmmWavelength = (float[])EmmWavelength.Clone();
				lPS.BlindDeconv = BlindDeconv;
				lPS.Iterations = Iterations;
				lPS.BinningXY = BinningXY;
				lPS.RefractiveIndex = RefractiveIndex;
				lPS.TempDir = TempDir;
				lPS.DeconvMethod = DeconvMethod;
				lPS.ImgGuessMeths = ImgGuessMeths;
				lPS.PsfGuessMethIsPGM_THEORETICAL_EST = PsfGuessMethIsPGM_THEORETICAL_EST;
				// The PSF array itself is copied, but its IImage references are shared, so both
				// sets point at the same PSF images.
				lPS.PSFArray = (IImage[])PSFArray.Clone();
				lPS.PSFNames = (string[])PSFNames.Clone();
				lPS.SubvolumeXY = SubvolumeXY;
				lPS.SubvolumeZ = SubvolumeZ;
				lPS.SubvolumeCalc = SubvolumeCalc;
				lPS.GuardbandXY = GuardbandXY;
				lPS.GuardbandZ = GuardbandZ;
				lPS.SubvolumeOverlap = SubvolumeOverlap;
				lPS.SphericalAberration = SphericalAberration;
				lPS.SuppressNoiseFactor = SuppressNoiseFactor;
				lPS.RemoveBackground = RemoveBackground;
				lPS.RescaleIntensity = RescaleIntensity;
				lPS.ResizeResolutionTo16Bit = ResizeResolutionTo16Bit;
                lPS.CorrectRIandNA = CorrectRIandNA;
				lPS.CorrectedNumericAperture = CorrectedNumericAperture;
                lPS.CorrectedRefractiveIndex = CorrectedRefractiveIndex;
				lPS.MaxMemoryUsage = MaxMemoryUsage;
                lPS.EnableClassicConfocalAlgorithm = EnableClassicConfocalAlgorithm;
				
				return lPS;
			}

            public bool BlindDeconv = true;                                                     //blind(true) or non-blind-inv. filter
            public ushort Iterations = 10;                                                      //none: 0, 1, 2, ...
            public ushort BinningXY = 1;                                                        //1, 2, 3, ...
            public double RefractiveIndex = 1.0;                                                //from the refractive index list widget
            public string TempDir = CommonDataStructures.AppEnvironment.GetDeconTempPath();	    //path to temporary directory
            public EDeconvolutionMethod DeconvMethod = EDeconvolutionMethod.eInverseFilter;	    //type of deconvolution (eInverseFilter, eExpectationMax, eGolds)
            public int ImgGuessMeths = 1;                                                       //0: Original Image, 1: Filtered Original, 2: Flat Sheet, 3: Object Input
            public bool PsfGuessMethIsPGM_THEORETICAL_EST = true;                               //true for EMM_THEORETICAL_EST, false for none
            /// <summary>
            /// PSFArray and PSFNames are read as parallel arrays indexed by channel: InfoString
            /// takes PSFNames[i] whenever PSFArray[i] is not null, so PSFNames must be at least as
            /// long for those entries.
            /// </summary>
            public IImage[] PSFArray = new IImage[0];	 //array of PSFs per channel
            public string[] PSFNames = new string[0];									        //array of PSF-pathes
            public bool SubvolumeXY = true;                                                     //on(true)/off
            public bool SubvolumeZ = false;                                                     //on(true)/off
            public EDeconvolutionSubvolumeCalc SubvolumeCalc = EDeconvolutionSubvolumeCalc.eDynamicSubvolume;  //dynamic or static
            public int GuardbandXY = 10;                                                        //0, 1, ...
            public int GuardbandZ = 6;                                                          //0, 1, ...
            public int SubvolumeOverlap = 10;                                                   //percent: 0, 1, ... (10% subvolume overlap is default setting)
            public float SphericalAberration = 0; //0, 1, ...
            public float SuppressNoiseFactor = 2; //0, 1, ... (2 noise suppression is default setting)
            /// <summary>
            /// InfoString multiplies each entry by 1000 and labels the result nm, so values are
            /// held in micrometres, e.g. 0.52 prints as 520.
            /// </summary>
            public float[] EmmWavelength = new float[8]; //list matches with the channels entry of ImageDescription
            public bool RemoveBackground = true;                                               //off(false) or on(true)
            public bool RescaleIntensity = true;                                               //off(false) or on(true)
            public bool ResizeResolutionTo16Bit = false;                                               //off(false) or on(true)
            public bool CorrectRIandNA = false;                                                //off(false) or on(true)
            public double CorrectedNumericAperture = 0.2;                                      //0.1 - 1.4
            public double CorrectedRefractiveIndex = 1.0;
            public float MaxMemoryUsage = 100;                                                  //Memory Usage in percent (100= whole reported RAM available)
            public bool EnableClassicConfocalAlgorithm = false;                                              //deconvolution without PSF, but Point for Classic Confocal Algorithm

			public ParameterSet() {}
		}
		#endregion

		#region Nested type: ProgressInfo
		/// <summary>
		/// Progress state kept between callbacks; ProgressCallback compares CurrentChannel with 1,
		/// so channels are counted from 1, and EndTime is derived from StartTime, which therefore
		/// needs a value before the first callback.
		/// </summary>
		public struct ProgressInfo
		{
			public ushort CurrentIteration;
			public ushort CurrentSubvolume;
			public ushort SubvolumeCount;
			public ushort CurrentChannel;
			public ushort ChannelCount;
			public DateTime StartTime;
			public DateTime EndTime;
		}
		#endregion

		/// <summary>
		/// Private copy of the settings; the Parameters property only ever hands out or stores
		/// clones of it.
		/// </summary>
		protected ParameterSet m_Parameters;

		protected ProgressInfo m_ProgressInfo;

		/// <summary>
		/// The cancel delegate goes to the base filter; both the settings and the progress state
		/// start at their defaults.
		/// </summary>
		public Deconvolution3DFilter( Filter.CancelTestDelegate pPerformAdditionalCancelTest )
			: base(pPerformAdditionalCancelTest)
		{
			m_Parameters = new ParameterSet();
			m_ProgressInfo = new ProgressInfo();
		}	

		private void ReleaseManagedResources()
		{
		}

		/// <summary>
		/// Clears every file in the temp directory first, so leftovers from an earlier run cannot
		/// be read as this run's data, then creates the output image named after the runtime type
		/// and hands over to UpdateOutputData.
		/// </summary>
		public override void GenerateOutputData()
		{
			RemoveTempfiles( m_Parameters.TempDir ); 

			m_pOutputImage = CreateOutputImage( GetType().ToString() );

			UpdateOutputData();
		}

		/// <summary>
		/// Wraps the method name, e.g. a blind run gives "_BlindDeblur" and a non-blind Gold's run
		/// gives "_GoldDeblur".
		/// </summary>
		public override string GetSuffixString()
		{
			string lString = null;
			lString = "_";
			lString = lString + GetCurrentMethodString();
			lString = lString + "Deblur";

			return lString;
		}

		/// <summary>
		/// BlindDeconv takes precedence: when it is set, DeconvMethod is not looked at and the
		/// result is "Blind".
		/// </summary>
		public string GetCurrentMethodString()
		{
			const bool ON = true;
			string lString = null;

			lString = "";
			if( m_Parameters.BlindDeconv == ON )
			{
				lString = lString + "Blind";
			}
			else
			{
				switch( m_Parameters.DeconvMethod )
				{
					case EDeconvolutionMethod.eInverseFilter:
						lString = lString + "InvFilter";
						break;

					case EDeconvolutionMethod.eExpectationMax:
						lString = lString + "NonBlind";
						break;

					case EDeconvolutionMethod.eGolds:
                        lString = lString + "Gold";
                        break;

				    // An enum value not listed here asserts in debug builds and yields an empty
				    // string otherwise.
				    default:
						Debug.Assert( false );
						break;
				}
			}
			return lString;
		}

		/// <summary>
		/// The getter returns a clone, so changing the returned object has no effect until it is
		/// assigned back through the setter, which stores yet another clone.
		/// </summary>
		public ParameterSet Parameters
		{
			get
			{
				ParameterSet lpDeconvolutionParams = (ParameterSet)m_Parameters.Clone();
				return lpDeconvolutionParams;
			}
			set  
			{
				//set copy of parameter pSet
				m_Parameters = (ParameterSet)value.Clone(); //invokes shallow copy
			}
		}

		/// <summary>
		/// Called with a progress structure pointer; it returns 200 as soon as StopExecution is
		/// set, otherwise it builds a status line, passes it to ProgressInterface and returns 201.
		/// </summary>
		unsafe public short ProgressCallback( aqiStructProgressInfo* pProgressInfo, void * pCallerInfo )
		{
			string lString = null;
			System.DateTime lCurrentTime;
			System.DateTime lTempTime;
			aqiProcessingSteps lP;
			pCallerInfo = null; /* not needed */

			// Stopping is checked before anything else, so no progress is reported after a stop
			// request.
			if( StopExecution )
			{
				return 200;
			}

			lString = "";
			lString = lString + "Time Remaining:  ";

			// The end time is only re-estimated during channel 1 and when a non-negative remaining
			// time is given; later channels keep the last estimate.
			if( m_ProgressInfo.CurrentChannel == 1 && pProgressInfo->m_fMinutesRemaining >= 0 )
			{
				TimeSpan lTime;
				lTempTime = System.DateTime.Now;
				lTempTime = lTempTime.AddMinutes( (double)pProgressInfo->m_fMinutesRemaining );

				lTime = lTempTime - m_ProgressInfo.StartTime;
				// Channel 1's projected duration is scaled by the channel count, e.g. start 10:00,
				// now 10:05 with 5 minutes left gives 10 minutes per channel, and 3 channels put
				// the end at 10:30; file time and TimeSpan both count 100-nanosecond ticks, so the
				// ticks can be added directly.
				lTempTime = DateTime.FromFileTime( m_ProgressInfo.StartTime.ToFileTime() + m_ProgressInfo.ChannelCount * lTime.Ticks );
				m_ProgressInfo.EndTime = lTempTime;
			}

			lCurrentTime = System.DateTime.Now;

			// Shows the Minutes component plus one, e.g. 2 min 30 s remaining prints "3 min"; once
			// the end time has passed it prints dashes.
			TimeSpan lRemainingTime = m_ProgressInfo.EndTime - lCurrentTime;
			if( lRemainingTime.TotalSeconds > 0 )
			{
				lString = lString + ( 1 + lRemainingTime.Minutes ).ToString();
				lString = lString + " min";
			}
			else
			{
				lString = lString + " -----";
			}



			if( m_ProgressInfo.ChannelCount > 1 )
			{
				lString = lString + "       Channel ";
				lString = lString + m_ProgressInfo.CurrentChannel;
				lString = lString + "/";
				lString = lString + m_ProgressInfo.ChannelCount;
			}

			// Values are cast to short, so anything negative in that view leaves the previous
			// count unchanged rather than overwriting it.
			if( (short)(pProgressInfo->m_sNumberOfSubvolumes) >= 0 )
			{
				m_ProgressInfo.SubvolumeCount = (ushort)(pProgressInfo->m_sNumberOfSubvolumes);
			}
			if( (short)(pProgressInfo->m_sCurrentSubvolume) >= 0 )
			{
				m_ProgressInfo.CurrentSubvolume = (ushort)(pProgressInfo->m_sCurrentSubvolume);
			}
			if( m_ProgressInfo.SubvolumeCount > 1 )
			{
				lString = lString + "       Subvolume ";
				lString = lString + m_ProgressInfo.CurrentSubvolume;
				lString = lString + "/";
				lString = lString + m_ProgressInfo.SubvolumeCount;
			}

			// The iteration number is only taken when it is at least 1; zero or negative keeps the
			// last one shown.
			if( (short)(pProgressInfo->m_sCurrentProcessing) >= 1 )
			{
				m_ProgressInfo.CurrentIteration = (ushort)(pProgressInfo->m_sCurrentProcessing);
			}

			// Picks the phase text from the update mode; allocating, PSF generation and
			// interim-result writing omit the iteration number, and unknown modes show a generic
			// "Processing..." with it.
			lP = (aqiProcessingSteps)(pProgressInfo->m_ePostProcIterUpdateMode);
			switch( lP )
			{
				case aqiProcessingSteps.aqeUPDATE_PREPROCESSING:
					lString = lString + "       Iteration " + m_ProgressInfo.CurrentIteration;
					lString = lString + ":    Performing pre-processing phase...";
					break;
				case aqiProcessingSteps.aqeUPDATE_ALLOCATING:
					lString = lString + ":    Allocating memory...";
					break;
				case aqiProcessingSteps.aqeUPDATE_POINTSPREADFUNCTION:
					lString = lString + ":    Generating PSF...";
					break;
				case aqiProcessingSteps.aqeUPDATE_STARTEMSTEP:
                case aqiProcessingSteps.aqeUPDATE_NA_RI_CORRECTION:
                    lString = lString + "       Iteration ";
					lString = lString + m_ProgressInfo.CurrentIteration;
					lString = lString + ":    Starting EM iteration...";
					break;
				case aqiProcessingSteps.aqeUPDATE_OBJECTESTIMATE:
					lString = lString + "       Iteration ";
					lString = lString + m_ProgressInfo.CurrentIteration;
					lString = lString + ":    Object Estimate...";
					break;
				case aqiProcessingSteps.aqeUPDATE_POINTSPREADESTIMATE:
					lString = lString + "       Iteration ";
					lString = lString + m_ProgressInfo.CurrentIteration;
					lString = lString + ":    PSF Estimate Stage...";
					break;
				case aqiProcessingSteps.aqeUPDATE_ACCELERATIONPHASE:
                case aqiProcessingSteps.aqeUPDATE_DYNAMICITERATIONS:
                    lString = lString + "       Iteration ";
					lString = lString + m_ProgressInfo.CurrentIteration;
					lString = lString + ":    Accelerating Object Estimate...";
					break;
				case aqiProcessingSteps.aqeUPDATE_NOISESUPPRESSECTION:
					lString = lString + "       Iteration ";
					lString = lString + m_ProgressInfo.CurrentIteration;
					lString = lString + ":    Applying Noise Reduction...";
					break;
				case aqiProcessingSteps.aqeUPDATE_IMAGEVIEWER_INTERIMRESULTS:
					lString = lString + ":    Writing Intermediate Results...";
					break;
				default:
					lString = lString + "       Iteration " + m_ProgressInfo.CurrentIteration;
					lString = lString + ":    Processing...";
					break;
			}

			// The progress value is divided by 100, e.g. 45 becomes 0.45.
			ProgressInterface.SetProgress( (pProgressInfo->m_fProgress)/100.0, lString );
			return 201;
		}

		/// <summary>
		/// E.g. "Deconvolution 3D Blind" or "Deconvolution 3D InvFilter".
		/// </summary>
		public override string BatchJobDescription()
		{
			string lString = null;
			lString = "Deconvolution 3D ";
			lString = lString + GetCurrentMethodString();
			return lString;
		}

		/// <summary>
		/// Builds the human-readable settings report, one "Name: value. " entry per line, ending
		/// each line with CR LF.
		/// </summary>
		public override string InfoString()
		{
			System.Text.StringBuilder lStringBuilder = new StringBuilder();
			string lString = null;
			string lPSRenvaDex;
			int i;
			string lEnableClassicConfocalAlgorithmString;
			bool lFlatPSFs = true;

			DMImage lInputImage = null;
			lPSRenvaDex = null;
			lStringBuilder.Append( "" );

			if( InputImage is DMImage )
			{
				lInputImage = InputImage as DMImage;
				lStringBuilder.Append( "Input image: " + lInputImage.Name + ". \r\n" );

			}
			// The order matters: BlindDeconv is tested first, so a blind run reports as blind
			// whatever DeconvMethod holds, and the inverse filter is split by CorrectRIandNA.
			if (m_Parameters.BlindDeconv)
				lStringBuilder.Append("Method: Blind Deconvolution" + ". \r\n");
			else if (m_Parameters.DeconvMethod == EDeconvolutionMethod.eExpectationMax)
				lStringBuilder.Append("Method: Non-Blind Deconvolution" + ". \r\n");
			else if ((m_Parameters.DeconvMethod == EDeconvolutionMethod.eInverseFilter) && (m_Parameters.CorrectRIandNA == false))
				lStringBuilder.Append("Method: Inverse Filter" + ". \r\n");
			else if ((m_Parameters.DeconvMethod == EDeconvolutionMethod.eInverseFilter) && (m_Parameters.CorrectRIandNA))
				lStringBuilder.Append("Method: Inverse Filter with NA/RI correction" + ". \r\n");
			else if (m_Parameters.DeconvMethod == EDeconvolutionMethod.eGolds)
				lStringBuilder.Append("Method: Gold's Method" + ". \r\n");

			/* PSF name */
			lPSRenvaDex = "";
			lFlatPSFs = true;
			
			// Joins one entry per channel with "/", e.g. PSFArray {null, img} and PSFNames {..,
			// "b"} give "Auto generate PSF/b"; lFlatPSFs stays true only if no entry is set,
			// including when the array is empty.
			for (i = 0; i < m_Parameters.PSFArray.Length; i++)
			{
				if (m_Parameters.PSFArray[i] == null)
					lPSRenvaDex += "Auto generate PSF";
				else
				{
					lPSRenvaDex += m_Parameters.PSFNames[i];
					lFlatPSFs = false;
				}

				if (i + 1 < m_Parameters.PSFArray.Length)
					lPSRenvaDex += "/";
			}

			// All-automatic PSFs give one short line; otherwise the joined list is labelled by
			// channel when there is more than one entry.
			if (lFlatPSFs)
				lStringBuilder.Append("PSF: Auto generate PSF. \r\n");
			else if (1 < m_Parameters.PSFArray.Length)
				lStringBuilder.Append("PSFs by Channel: " + lPSRenvaDex + ". \r\n");
			else
				lStringBuilder.Append("PSF: " + lPSRenvaDex + ". \r\n");

			lStringBuilder.Append("Iterations: " + m_Parameters.Iterations + ". \r\n");
			// Any binning other than 1 is reported as faster processing.
			if (m_Parameters.BinningXY == 1)
				lStringBuilder.Append("Faster Processing: Off" + ". \r\n");
			else
				lStringBuilder.Append("Faster Processing: On" + ". \r\n");
			if (m_Parameters.RemoveBackground)
				lStringBuilder.Append("Remove Background: On" + ". \r\n");
			else
				lStringBuilder.Append("Remove Background: Off" + ". \r\n");
			if (m_Parameters.RescaleIntensity)
				lStringBuilder.Append("Rescale Intensity: On" + ". \r\n");
			else
				lStringBuilder.Append("Rescale Intensity: Off" + ". \r\n");
			if (m_Parameters.ResizeResolutionTo16Bit)
				lStringBuilder.Append("Resize Resolution to 16 Bit: On" + ". \r\n");
			else
				lStringBuilder.Append("Resize Resolution to 16 Bit: Off" + ". \r\n");
			lStringBuilder.Append("SubvolumeXY: " + m_Parameters.SubvolumeXY + ". \r\n");
			lStringBuilder.Append("SubvolumeZ: " + m_Parameters.SubvolumeZ + ". \r\n");
			if (m_Parameters.SubvolumeCalc == EDeconvolutionSubvolumeCalc.eDynamicSubvolume)
				lStringBuilder.Append("Subvoluming: Dynamic" + ". \r\n");
			else
				lStringBuilder.Append("Subvoluming: Static" + ". \r\n");
			lStringBuilder.Append("GuardbandXY: " + m_Parameters.GuardbandXY + ". \r\n");
			lStringBuilder.Append("GuardbandZ: " + m_Parameters.GuardbandZ + ". \r\n");
			lStringBuilder.Append("SubvolumeOverlap: " + m_Parameters.SubvolumeOverlap + ". \r\n");
			lStringBuilder.Append("EmmWavelength: ");
			// Each wavelength is rounded after scaling, and " nm" follows only the last one; an
			// empty array leaves the line with no values or unit.
			for (i = 0; i < m_Parameters.EmmWavelength.Length; i++)
			{
				lStringBuilder.Append(Math.Round(m_Parameters.EmmWavelength[i] * 1000.0));
				if (i + 1 < m_Parameters.EmmWavelength.Length)
					lStringBuilder.Append(", ");
				else
					lStringBuilder.Append(" nm");
			}
			lStringBuilder.Append(". \r\n");

			lStringBuilder.Append("RefractiveIndex: " + m_Parameters.RefractiveIndex + ". \r\n");
			lStringBuilder.Append("SphericalAberration: " + m_Parameters.SphericalAberration + ". \r\n");
			lStringBuilder.Append("SuppressNoiseFactor: " + m_Parameters.SuppressNoiseFactor + ". \r\n");
			// Only values 0 to 3 produce a line; any other value adds nothing.
			switch (m_Parameters.ImgGuessMeths)
			{
				case 0:
					lStringBuilder.Append("Initial Image Guess Method: Original Data. \r\n");
					break;
				case 1:
					lStringBuilder.Append("Initial Image Guess Method: Filtered Original. \r\n");
					break;
				case 2:
					lStringBuilder.Append("Initial Image Guess Method: Flat Sheet. \r\n");
					break;
				case 3:
					lStringBuilder.Append("Initial Image Guess Method: Object Input. \r\n");
					break;
			}
			
			if (m_Parameters.CorrectRIandNA)
            {
                lStringBuilder.Append("corrected RefractiveIndex: " + m_Parameters.CorrectedRefractiveIndex + ". \r\n");
                lStringBuilder.Append("corrected NumericAperture: " + m_Parameters.CorrectedNumericAperture + ". \r\n");
            }
 
			
			lStringBuilder.Append("MaxMemoryUsage: " + m_Parameters.MaxMemoryUsage + "%. \r\n");
			if (m_Parameters.EnableClassicConfocalAlgorithm)
				lEnableClassicConfocalAlgorithmString = "TRUE";
            else
				lEnableClassicConfocalAlgorithmString = "FALSE";
			lStringBuilder.Append("EnableClassicConfocalAlgorithm: " + lEnableClassicConfocalAlgorithmString + ". \r\n");
            lString = lStringBuilder.ToString();
			
			return lString;

		}

		/* Checks if all the prerequisites for the filter run hold */
		[return: MarshalAs(UnmanagedType.U1)]
		protected bool CheckPrerequisites(string[] inputPSFFilenames)
		{
			// The result is VerifyImage's answer for the input image with 3; the PSF file names do
			// not take part.
			bool lSuccess = VerifyImage(m_pInputImage, 3);

			return lSuccess;
		}

		/* Note: pOutputFrame has to be issued via GetSubImage from pScratch Subvolume */
		unsafe protected void WriteFrameToDiskFloat32( TaldeVel.IImage pFrame, BinaryWriter pWriter )
		{
			// Writes one 2D frame as 32-bit floats row by row, taking every BinningXY-th pixel in
			// both directions; the frame must be a sub-image whose memory layout is described by
			// dimensions 0 and 1.
			uint i,j;
			DMDimensionDescription lDim0;
			uint lByteOffsetFrame;
			DMDimensionDescription lDim1;
			byte* lpData = null;

			TaldeVel.MemoryAccess lA = null;
			lDim0 = null;
			lDim1 = null;
			uint lResolution;
			uint lDim0Elements;
			uint lMaxDim1Count;
			bool lUseByte = true;

			lA = pFrame.GetMemory( false );

			if( null == lA ) throw new Exception( "Error accessing image memory." );
			lpData = (byte*)lA.GetMemoryPtr();
			lResolution = pFrame.GetImageDescription().GetChannelDescription( 0 ).Resolution;
			lDim0 = pFrame.GetImageDescription().GetDimDescription( 0 );
			lDim1 = pFrame.GetImageDescription().GetDimDescription( 1 );
			lByteOffsetFrame = 0;

			// Builds a mask of all valid bits, e.g. 12-bit data gives 4095, so bits above the
			// resolution in a 16-bit word are dropped.
			int lMaxValue = ( 1 << (int)lResolution );
			ushort usMaxValue = (ushort)( lMaxValue - 1 );

			lUseByte = true;
			if( lResolution <= 8 ) {
				lUseByte = true;
			}
			else if( lResolution <= 16) {
				lUseByte = false;
			}
			else {
				throw new Exception( "Deconvolution3DFilter: Image format not supported" );
			}

			// The counters cap the samples at the floor of elements divided by binning, e.g. 10
			// elements with binning 3 give samples 0, 3 and 6 only, because the counter runs out
			// before index 9.
			lMaxDim1Count = (uint)(lDim1.NumberOfElements / m_Parameters.BinningXY );

			for (j = 0; j < (lDim1.NumberOfElements) && lMaxDim1Count > 0 && !StopExecution; j += m_Parameters.BinningXY, lMaxDim1Count--)
			{
				lDim0Elements = (uint)lDim0.NumberOfElements / m_Parameters.BinningXY;

				for (i = 0; i < (lDim0.NumberOfElements) && lDim0Elements > 0; i += m_Parameters.BinningXY, lDim0Elements--)
				{
					float f;
					if( lUseByte ) {
						// Up to 8 bits one byte is read per pixel, from 9 to 16 bits a 16-bit
						// word; wider data was rejected above.
						f = *((byte*)lpData + lByteOffsetFrame + (i*lDim0.MemoryIncrement.BytesInc));
					} else {
						f = ((usMaxValue) & ( *((ushort*)((byte*)lpData + lByteOffsetFrame + (i*lDim0.MemoryIncrement.BytesInc))))); 

					}
					pWriter.Write( f );
				}
				// Skips BinningXY rows at once by advancing the row offset by the row stride times
				// the binning.
				lByteOffsetFrame += (uint)lDim1.MemoryIncrement.BytesInc * m_Parameters.BinningXY;
			}
			lA?.Dispose();
		}

		/* Note: pOutputImage has to be issued via GetSubImage from pScratch Subvolume (calls WriteFrameToDisk for all frames in SubImage Z-Range */
		[return: MarshalAs(UnmanagedType.U1)]
		protected bool WriteStackToDiskFloat32( IImage pSubvolume, string pFileName, ProgressHandler pProgressHandler)
		{
			// Writes a 3D sub-volume to a new file frame by frame along dimension 2, returning
			// false instead of throwing when anything fails.
			string lLongMessage = "";
			FileStream lStream = null;
			BinaryWriter lWriterPSF = null;
			uint n;
			DMImageDescription lSubImageDescription;
			ulong lByteOffset;
			ulong lMemoryInc;

			DMImageDescription lSubImageDescription2d = null;
			ulong lFrameNumber;
			string lTempMessage = null;

			lLongMessage = "";
			lFrameNumber = 0;
			bool lSaveSuccess = true;
			lStream = null;
			lWriterPSF = null;
			try
			{
				lSubImageDescription = pSubvolume.GetImageDescription();
				lSubImageDescription2d = new DMImageDescription();
				// The frame description reuses dimensions 0 and 1 and a copy of channel 0's
				// description, so each frame is read with the volume's own strides.
				lSubImageDescription2d.AddDimDescription( lSubImageDescription.GetDimDescription( 0 ), true );
				lSubImageDescription2d.AddDimDescription( lSubImageDescription.GetDimDescription(1), true );
				lSubImageDescription2d.AddChannelDescription( lSubImageDescription.GetChannelDescription(0).Clone() as DMChannelDescription, true );
				lByteOffset = 0;
				lMemoryInc = 0;
				lMemoryInc = lSubImageDescription.GetDimDescription(2).MemoryIncrement.BytesInc;

				// FileMode.Create replaces any existing file of that name.
				lStream = new FileStream(pFileName, System.IO.FileMode.Create );
				lWriterPSF = new BinaryWriter( lStream );
				lFrameNumber = 1;
				lFrameNumber = lSubImageDescription.GetDimDescription(2).NumberOfElements;

				lLongMessage = lLongMessage + "Time Remaining:  ";
				System.DateTime lCurrentTime = DateTime.Now;

				TimeSpan lRemainingTime = m_ProgressInfo.EndTime - lCurrentTime;
				if( lRemainingTime.TotalSeconds > 0 )
				{
					lLongMessage = lLongMessage + ( 1 + lRemainingTime.Minutes ).ToString();
					lLongMessage = lLongMessage + " min";
				}
				else
				{
					lLongMessage = lLongMessage + " -----";
				}


				if( m_ProgressInfo.ChannelCount > 1 )
				{
					lLongMessage = lLongMessage + "       Channel ";
					lLongMessage = lLongMessage + m_ProgressInfo.CurrentChannel;
					lLongMessage = lLongMessage + "/";
					lLongMessage = lLongMessage + m_ProgressInfo.ChannelCount;
				}
				lLongMessage = lLongMessage + "       Iteration 1:    Transferring Channel...";
				// Z is sampled with the same step as X and Y, e.g. 10 frames with binning 2 write
				// frames 0, 2, 4, 6 and 8.
				uint lMaxN = (uint)( lFrameNumber / m_Parameters.BinningXY );
				for (n = 0; !StopExecution && (n < lFrameNumber) && lMaxN > 0; n += m_Parameters.BinningXY, lMaxN--)
				{
					SubImage lOut;
					// Each frame is addressed by its byte offset, advanced by the Z stride times
					// the binning.
					lOut = pSubvolume.GetSubImage(lByteOffset, lSubImageDescription2d);


					WriteFrameToDiskFloat32(lOut, lWriterPSF);
					lByteOffset += lMemoryInc * m_Parameters.BinningXY;

					

					if (pProgressHandler != null)
						pProgressHandler.SetProgress(((double)(n + 1)) / lFrameNumber, lLongMessage);
				}
				lWriterPSF.Close();
				lStream.Close();
			}
			catch (Exception e)
			{
				lTempMessage = e.Message;
				// Any failure, including one while opening the file, turns into a false return;
				// the message is not passed on.
				lSaveSuccess = false;
			}
			finally
			{
				// Closing again here covers the exception path.
				lStream?.Close();
				lWriterPSF?.Close();
			}
			return (lSaveSuccess);
		}

		unsafe protected void ReadFrameFromDiskFloat32( IImage pOutputImage, BinaryReader pReader, float max )
		{
			// Reads one frame of floats in row order without binning, scales them to the output's
			// bit depth and stores the low 8 or 16 bits per pixel.
			float lImageData;

			uint i,j;
			DMDimensionDescription lDim0;
			uint lByteOffsetFrame;
			DMDimensionDescription lDim1;
			byte* lpData = null;

			TaldeVel.MemoryAccess lA = null;
			lDim0 = null;
			lDim1 = null;

			lA = pOutputImage.GetMemory( true );
			if( lA == null ) throw new Exception( "Error accessing image memory." );

			lpData = (byte*)lA.GetMemoryPtr();
			uint lResolution = pOutputImage.GetImageDescription().GetChannelDescription( 0 ).Resolution;

			lDim0 = pOutputImage.GetImageDescription().GetDimDescription( 0 );
			lDim1 = pOutputImage.GetImageDescription().GetDimDescription( 1 );
			lByteOffsetFrame = 0;

			// Largest storable value, e.g. 255 for 8-bit and 65535 for 16-bit data.
			float fmax = (1 << (int)lResolution ) - 1;

			float lScale;
			// With rescaling, the volume maximum maps to the top of the range, e.g. maximum 500
			// into 16 bits gives a scale of about 131.07; without it, values are stored unchanged.
			if( m_Parameters.RescaleIntensity )
			{
				lScale = (float)((double)fmax/(max));
			}
			else
			{
				lScale = 1;
			}

			bool lUseByte = true;
			if( lResolution <= 8 ) {
				lUseByte = true;
			} else if( lResolution <= 16) {
				lUseByte = false;
			}
			else {
				throw new Exception( "Deconvolution3DFilter: Image format not supported" );
			}

			for ( j=0; j< lDim1.NumberOfElements && !StopExecution; j++)
			{
				for( i=0; i<lDim0.NumberOfElements; i++)
				{
					lImageData = pReader.ReadSingle();

					// The clamp test uses the scale truncated to an integer while the stored value
					// uses the full scale, e.g. scale 131.07 tests with 131, so 500 gives 65500,
					// which is not clamped, and stores 65535.
					if( (((uint)lScale) & 0xFFFF) * (double)lImageData > fmax )
						lImageData = fmax;
					else 
						lImageData = ((uint)((double)lScale * lImageData)) & 0xFFFF;

					if( lUseByte ) {
						*((sbyte*)lpData + lByteOffsetFrame + i*lDim0.MemoryIncrement.BytesInc) = (sbyte)((uint)lImageData & 0xFF);
					} else {
						*((short*)((byte*)lpData + lByteOffsetFrame + i*lDim0.MemoryIncrement.BytesInc)) = (short)((uint)lImageData & 0xFFFF);
					}

				}
				// Only the row stride advances the position; columns use the column stride inside
				// the loop.
				lByteOffsetFrame += (uint)lDim1.MemoryIncrement.BytesInc;
			}
			lA?.Dispose();
		}

		/// <summary>
		/// Reads a whole float file into a sub-volume in two passes, the first to find the maximum
		/// used for scaling and the second to fill the frames; it returns false on failure.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		protected bool ReadStackFromDiskFloat32( IImage pSubvolume, string pFileName, ProgressHandler pProgressHandler)
		{
			string lLongMessage = "";
			FileStream lStream = null;
			BinaryReader lReaderPSF = null;
			float lImageData, lMaxELement;
			uint n, lFrameNumber;
			DMImageDescription lSubImageDescription;
			ulong lMemorySize;
			ulong lMemoryInc;

			ulong v;
			DMImageDescription lSubImageDescription2d = null;
			ulong lByteOffset;
			string lTempMessage = null;
			System.Exception lException = null;

			lLongMessage = "";
			bool lReadSuccess = true;
			// The file is opened before the try block, so a missing or locked file throws to the
			// caller instead of returning false.
			lStream = new FileStream(pFileName, FileMode.Open );
			lReaderPSF = new BinaryReader( lStream );
			int lCounter = 0;
			try
			{
				lSubImageDescription = pSubvolume.GetImageDescription();
				lMaxELement = 0;
				lImageData = 0;
				// Expected value count is X times Y times Z, e.g. 256 by 256 by 40 expects 2621440
				// floats.
				lMemorySize = lSubImageDescription.GetDimDescription(0).NumberOfElements * lSubImageDescription.GetDimDescription(1).NumberOfElements;
				lMemorySize = lMemorySize * lSubImageDescription.GetDimDescription(2).NumberOfElements;
				v = lMemorySize;
				try
				{
					// The maximum starts at 0, so a file with only negative values gives 0 as its
					// maximum.
					for( ; v-- > 0UL; )
					{
						lImageData = lReaderPSF.ReadSingle();

						if( lImageData > lMaxELement )
							lMaxELement = lImageData;
					}
				}
				catch( Exception e )
				{

					// A short file ends the first pass early; the failure is recorded and traced
					// with the file length in bytes and the loop counter, but the second pass
					// still runs.
					lException = e;
					lTempMessage = lException.Message;
					ImageProcessingDebugTracer.Trace(lException.ToString());
					lReadSuccess = false;

					// capture the file size
				 
					FileInfo fileInfo = new FileInfo(pFileName);
					long totalVoxels = fileInfo.Length;

					ImageProcessingDebugTracer.Trace("deconv result file size: " + totalVoxels);

					ulong voxelsInputSize = v;

					ImageProcessingDebugTracer.Trace("Voxel count: " + voxelsInputSize);
				}

				lReaderPSF.Close();
				lStream.Close();

				// Reopening starts the second pass at the beginning of the file.
				lStream = new FileStream(pFileName, System.IO.FileMode.Open );
				lReaderPSF = new BinaryReader( lStream );

				lSubImageDescription2d = new DMImageDescription();
				lSubImageDescription2d.AddDimDescription( lSubImageDescription.GetDimDescription( 0 ), true );
				lSubImageDescription2d.AddDimDescription( lSubImageDescription.GetDimDescription( 1 ), true );
				lSubImageDescription2d.AddChannelDescription( lSubImageDescription.GetChannelDescription(0).Clone() as DMChannelDescription, true );

				lLongMessage = lLongMessage + "Time Remaining:  ";
				System.DateTime lCurrentTime = DateTime.Now;

				TimeSpan lRemainingTime = m_ProgressInfo.EndTime - lCurrentTime;
				if( lRemainingTime.TotalSeconds > 0 )
				{
					lLongMessage = lLongMessage + ( 1 + lRemainingTime.Minutes ).ToString();
					lLongMessage = lLongMessage + " min";
				}
				else
				{
					lLongMessage = lLongMessage + " -----";
				}


				if( m_ProgressInfo.ChannelCount > 1 )
				{
					lLongMessage = lLongMessage + "       Channel ";
					lLongMessage = lLongMessage + m_ProgressInfo.CurrentChannel;
					lLongMessage = lLongMessage + "/";
					lLongMessage = lLongMessage + m_ProgressInfo.ChannelCount;
				}
				lLongMessage = lLongMessage + "       Iteration 1:    Loading Channel...";
				lByteOffset = 0;
				lMemoryInc = 0;
				lFrameNumber = 1;
				lMemoryInc = lSubImageDescription.GetDimDescription(2).MemoryIncrement.BytesInc;
				lFrameNumber = (uint)lSubImageDescription.GetDimDescription(2).NumberOfElements;
				// Every Z frame is read, with no binning step, so the file must hold full-size
				// frames in the sub-volume's own dimensions.
				for (n = 0; !StopExecution && (n < lFrameNumber); n++)
				{
					SubImage SC_pInputImage = pSubvolume.GetSubImage(lByteOffset, lSubImageDescription2d);
					ReadFrameFromDiskFloat32(SC_pInputImage, lReaderPSF, lMaxELement);
					lByteOffset += lMemoryInc;

					if (pProgressHandler != null)
						pProgressHandler.SetProgress(((double)(n + 1)) / lFrameNumber, lLongMessage);

					lCounter++;
				}

				lReaderPSF.Close();
				lStream.Close();
			}
			catch (Exception e)
			{
				lException = e;
				lTempMessage = lException.Message;
				ImageProcessingDebugTracer.Trace(lException.ToString());
				lReadSuccess = false;
			}
			finally
			{
				lStream?.Close();
				lReaderPSF?.Close();
			}

			return lReadSuccess;
		}

		#region Memory Allocation and Deallocation for PSFs etc.
		/* this function erases all intermediate files*/
		protected void RemoveTempfiles( string pTempDir )
		{
			// Deletes every file directly in the directory, leaving subdirectories alone; a
			// missing directory is not an error.
			int index = 0;
			int index2;

			ArrayList lFiles = new ArrayList();
			DirectoryInfo lTempDirectory = new DirectoryInfo( pTempDir );

			// Returning here means the first run, before the directory exists, works without a
			// check by the caller.
			if( lTempDirectory.Exists == false ) return;

			FileInfo[] lInFiles = lTempDirectory.GetFiles();
		
			for( index2 = 0; index2 < lInFiles.Length; index2++ )
			{
				FileInfo lFileInfo = lInFiles[index2];
				lFiles.Add( lFileInfo );
			}

			for( index = 0; index < lFiles.Count; index++ )
			{
				(lFiles[index] as FileInfo).Delete();
			}
		}

		/* creates the temporary files for the psfs, if they are allocated*/
		protected string[] CreateInputPSFFiles( string pBaseFilename )
		{
			// Writes each set PSF to its own file and returns one path per PSFArray entry.
			int lIndex;
			string[] lPsfPathes = null;

			lPsfPathes = new string[m_Parameters.PSFArray.Length];

			for( lIndex = 0; lIndex < m_Parameters.PSFArray.Length; lIndex++ )
			{
				// Paths are the base name with the index appended, e.g. "psf" gives "psf0",
				// "psf1"; a slot becomes null when its PSF is absent or the write fails.
				lPsfPathes[lIndex] = pBaseFilename + lIndex;
				if( m_Parameters.PSFArray[lIndex] == null || false == WriteStackToDiskFloat32( m_Parameters.PSFArray[lIndex], lPsfPathes[lIndex], null) )
				{
					lPsfPathes[lIndex] = null;
				}
			}

			return lPsfPathes;
		}

		/* writes the missing iPSF to hard disk (retrieved internally) */
		protected void GenerateMissingPSFs( string pBaseFilename, string[] inputPSFFilenames )
		{
			// Generates a PSF for each channel whose file name is null or empty, writes it to
			// disk, and stores both the path in the caller's array and the image in PSFArray.
			int lIndex;
			XMLAnalysator_HardwareSettings lHardwareSettings;
			PSFGenerator lPSFGenerator;
			DMImageDescription lInputDescription;
			PSFGenerator.ParameterSet lPSFParameters;
			IImage lPSFImage = null;
			IImage lInputSubImage;
			int n;
			DMChannelDescription lInChannelDesc;
			ProgressHandler lPSFGenProgress = null;
			ProgressHandler lChannelProgress = null;
			ulong lMemnOffsetSave = 0;
			DMImageDescription lInImageDesc = null;
			string lPSFFilename = null;

			// Without file names or an input image nothing is generated and the progress list is
			// not touched.
			if ((inputPSFFilenames != null) && (m_pInputImage != null))
			{
				lInImageDesc = m_pInputImage.GetImageDescription();
			lInputDescription = lInImageDesc.Clone() as DMImageDescription;
			lMemnOffsetSave = 0;
			ProgressInterface.CreateSubProgressList(1);
			lPSFGenProgress = ProgressInterface.SubProgressList[0];
			// One progress sub-list per file name entry, so the per-channel index below stays
			// inside the list.
			lPSFGenProgress.CreateSubProgressList((ushort)inputPSFFilenames.Length);
			for (lIndex = 0; lIndex < m_pInputImage.GetImageDescription().NumberOfChannels; lIndex++)
			{
				// Channels beyond the file name array get no PSF.
				if (lIndex >= inputPSFFilenames.Length)
					break;	// don't generate PSFs, when we have too much input channels
				
				/* modify input image description */
				lInChannelDesc = lInImageDesc.GetChannelDescription(lIndex).Clone() as DMChannelDescription;
				// The channel's memory offset moves from its description into the GetSubImage
				// offset, so the single-channel view starts at that channel's data.
				lMemnOffsetSave = lInChannelDesc.MemoryOffset.BytesInc;
				lInChannelDesc.MemoryOffset.BytesInc = 0;
				lInputDescription.RemoveAllChannelDescriptions();
				lInputDescription.AddChannelDescription(lInChannelDesc, true);
				// Dimensions from index 3 upward are removed, leaving a 3D single-channel view for
				// the PSF generator.
				for (n = (int)lInputDescription.NumberOfDimensions - 1; n >= 3; n--)
					lInputDescription.RemoveDimDescription(n);
				lInputSubImage = m_pInputImage.GetSubImage(lMemnOffsetSave, lInputDescription);

				lChannelProgress = lPSFGenProgress.SubProgressList[lIndex];

				// Channels that already have a file name keep it; only empty ones are generated.
				if ((inputPSFFilenames[lIndex] == null) || (inputPSFFilenames[lIndex].Equals(string.Empty)))
				{
					lPSFImage = null;
					lPSFGenerator = new PSFGenerator();
					lPSFGenerator.ProgressInterface = lChannelProgress;
					lPSFGenerator.InputImage = lInputSubImage;

					/*  PSFGenerator::ParameterSet */
					lPSFParameters = new PSFGenerator.ParameterSet();
					if (lInputSubImage is DMImage)
					{
						lHardwareSettings = new XMLAnalysator_HardwareSettings(lInputSubImage as DMImage);
					}
					else
					{
						lHardwareSettings = new XMLAnalysator_HardwareSettings((lInputSubImage as SubImage).Parent);
					}
					// Aperture, wavelength and refractive index come from the image's hardware
					// settings, taken from the image itself or, for a sub-image, from its parent.
					lPSFParameters.NumericalAperture = lHardwareSettings.GetObjectiveNumAperture();
					lPSFParameters.lambda = lHardwareSettings.GetEmmissionWavelength((ushort)lIndex);
					lPSFParameters.RefractiveIndex = lHardwareSettings.GetObjectiveRefractiveIndex();
					lPSFGenerator.Parameters = lPSFParameters;
					lPSFGenerator.GenerateOutputData();
					lPSFImage = lPSFGenerator.OutputImage;

					/* here the filename has to be passed */
					lPSFFilename = pBaseFilename + lIndex;
					// The generated PSF is written with the same binning as any other stack, under
					// the same name pattern as CreateInputPSFFiles.
					WriteStackToDiskFloat32(lPSFImage, lPSFFilename, null);

					int PsfSize = (int)lPSFImage.GetMemorySize();
					ImageProcessingDebugTracer.Trace("PSF image size:");
					ImageProcessingDebugTracer.Trace(PsfSize.ToString());

					// Writing back into the caller's array and PSFArray lets later steps find the
					// file and the image; PSFArray must be at least as long as the channels
					// handled here.
					inputPSFFilenames[lIndex] = lPSFFilename;
					m_Parameters.PSFArray[lIndex] = lPSFImage;
				}
			}
			lPSFGenProgress.FinalizeProgress();
		}
		}
		#endregion

		/// <summary>
		/// Writes the run's settings as text, one value per line in a fixed order: 17 image fields,
		/// 8 input PSF fields, 9 standard options and 10 extended options; a reader has to consume
		/// them in the same order, and numbers are formatted with the current culture.
		/// </summary>
		unsafe protected void WriteDeconParamsToNetwork(aqiStructImgInfo* imgInfo, aqiStructPsfInfo* psfInInfo, aqiStructPsfInfo* psfOutInfo, aqiStructDeconOpsStd* deconOpsStd, aqiStructDeconOpsExp* deconOpsExp, System.IO.StreamWriter writer)
		{
			writer.WriteLine(Convert.ToString(imgInfo->m_iFormat));
			writer.WriteLine(Convert.ToString(imgInfo->m_iNumChannels));
			writer.WriteLine(Convert.ToString(imgInfo->m_fPosZInMicrons));
			writer.WriteLine(Convert.ToString(imgInfo->m_fPosYInMicrons));
			writer.WriteLine(Convert.ToString(imgInfo->m_fPosXInMicrons));
			writer.WriteLine(Convert.ToString(imgInfo->m_fZInMicrons));
			writer.WriteLine(Convert.ToString(imgInfo->m_fYInMicrons));
			writer.WriteLine(Convert.ToString(imgInfo->m_fXInMicrons));
			writer.WriteLine(Convert.ToString(imgInfo->m_fDeltaZ));
			writer.WriteLine(Convert.ToString(imgInfo->m_fDeltaY));
			writer.WriteLine(Convert.ToString(imgInfo->m_fDeltaX));			
			writer.WriteLine(Convert.ToString(imgInfo->m_eRepresentation));
			writer.WriteLine(Convert.ToString(imgInfo->m_eChannelType));
			writer.WriteLine(Convert.ToString(imgInfo->m_sNumberOfBindPixelsZ));
			writer.WriteLine(Convert.ToString(imgInfo->m_sNumberOfBindPixelsY));
			writer.WriteLine(Convert.ToString(imgInfo->m_sNumberOfBindPixelsX));
			writer.WriteLine(Convert.ToString(imgInfo->m_sNumberOfChannelRepitions));
			
			writer.WriteLine(Convert.ToString(psfInInfo->m_fNumericalAperture));
			writer.WriteLine(Convert.ToString(psfInInfo->m_fRefractionIndex));
			writer.WriteLine(Convert.ToString(psfInInfo->m_fSphericalAberation));
			writer.WriteLine(Convert.ToString(psfInInfo->m_eRepresentation));
			writer.WriteLine(Convert.ToString(psfInInfo->m_eChannelType));
			writer.WriteLine(Convert.ToString(psfInInfo->m_sImageCount));
			writer.WriteLine(Convert.ToString(psfInInfo->m_sHeight));
			writer.WriteLine(Convert.ToString(psfInInfo->m_sWidth));
	
			writer.WriteLine(Convert.ToString(deconOpsStd->m_fSuppressNoiseFactor));
			writer.WriteLine(Convert.ToString(deconOpsStd->m_eResultRepresentation));
			writer.WriteLine(Convert.ToString(deconOpsStd->m_eUpdateMode));
			writer.WriteLine(Convert.ToString(deconOpsStd->m_eObjectGuess));
			writer.WriteLine(Convert.ToString(deconOpsStd->m_bDisableBackgroundCorrection));
			writer.WriteLine(Convert.ToString(deconOpsStd->m_bDisableRescalingOfIntensity));
			writer.WriteLine(Convert.ToString(deconOpsStd->m_sDynPSFDisplayUpdateInterval));
			writer.WriteLine(Convert.ToString(deconOpsStd->m_sDynObjectDisplayUpdateInterval));
			writer.WriteLine(Convert.ToString(deconOpsStd->m_sNumberOfIterations));

			writer.WriteLine(Convert.ToString(deconOpsExp->m_fSuppressNoiseFactor));
			writer.WriteLine(Convert.ToString(deconOpsExp->m_sNumberOfIterationsExp));
			writer.WriteLine(Convert.ToString(deconOpsExp->m_sNumberOfIterations));
			// These fields are read through a bool pointer so that they print as True or False
			// rather than as numbers.
			writer.WriteLine(Convert.ToString((*(bool *)&(deconOpsExp->m_bDisableSqrtPSFAccelerationFadingFactor))));
			writer.WriteLine(Convert.ToString((*(bool *)&(deconOpsExp->m_bDisableSqrtObjectAccelerationFadingFactor))));
			writer.WriteLine(Convert.ToString(deconOpsExp->m_eObjectGuess));
			writer.WriteLine(Convert.ToString(deconOpsExp->m_sDynPSFDisplayUpdateInterval));
			writer.WriteLine(Convert.ToString(deconOpsExp->m_sDynObjectDisplayUpdateInterval));
			writer.WriteLine(Convert.ToString(deconOpsExp->m_bNormalInverseFilter));
			writer.WriteLine(Convert.ToString((*(bool *)&(deconOpsExp->m_bDisableBackgroundCorrection))));

		}

		// removes line break, carriage return chars from diagnostics filenames
		protected string RemoveLineBreak( string s ) 
		{
			// E.g. "a\r\nb" becomes "ab".
			s = s.Replace( "\n", "" );
			s = s.Replace( "\r", "" );
			string br = s;
			return br;
		}




		#region IDisposable implementation
		/// <summary>
		/// The flag distinguishes a call from Dispose, which releases managed resources, from one
		/// that must not touch them.
		/// </summary>
		protected virtual void Dispose(bool bDisposing)
		{
			if (bDisposing)
				ReleaseManagedResources();
			return;
		}
		
		/// <summary>
		/// Runs the managed cleanup and tells the garbage collector that no finalization is needed.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		#endregion
	}
}
