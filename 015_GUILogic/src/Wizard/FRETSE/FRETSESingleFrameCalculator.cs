/*
 * Computes a FRET value per region of interest from three channel means of a single frame.
 * FRETSESingleFrameCalculator builds on CalculatorSingleFrame for area ROIs and registers the
 * background values, calculation mode and factors through RegisterOtherEntries. Its CreateOutputs
 * measures each ROI in up to three channels and writes the means and the FRET value into one
 * result object per ROI. FRETSEBaseCalculator holds the arithmetic: PrepareCalculation loads the
 * current subject values into factors and must run before CalcFRET uses them.
 */
using System;
using SoftwarePatterns;
using TaldeVel;
using CommonDataStructures;
using GUISubject;
using Quantification;
using ImageProcessing;
using System.Collections;

namespace GUILogic.Wizard.FRETSE
{
	public class FRETSESingleFrameCalculator : CalculatorSingleFrame
	{
		#region member
		private readonly FRETSEBaseCalculator calcFRETSE;
		#endregion member

		#region constructor / destructor
		public FRETSESingleFrameCalculator(CalculatorSourceData resourceInfoData,
			QuantificationResults results,
			GUISubject.SubjectNodes.FRETSESubjectNode fretseData)
			:base(EROIType.ESelectionROIType_Circumference |
				  EROIType.ESelectionROIType_Ellipse |
				  EROIType.ESelectionROIType_Polygon,
				  resourceInfoData, results)
		{
			calcFRETSE = new FRETSEBaseCalculator(fretseData);

			ArrayList subjectNodes = new ArrayList();
			subjectNodes.Add(fretseData.BKValueChannel1);
			subjectNodes.Add(fretseData.BKValueChannel2);
			subjectNodes.Add(fretseData.BKValueChannel3);
			subjectNodes.Add(fretseData.FRETCalculationMode);
			subjectNodes.Add(fretseData.FactorAlpha);
			subjectNodes.Add(fretseData.FactorBeta);
			subjectNodes.Add(fretseData.FactorGamma);
			subjectNodes.Add(fretseData.FactorDelta);

			RegisterOtherEntries(subjectNodes);
		}
		#endregion constructor / destructor

		
		/// <summary>
		/// Runs per ROI. Each of the first three channels is cut out by cloning its description
		/// with a zero offset and requesting a sub-image at the original offset. Because only the
		/// clone changes, chanDescription still carries that offset. Channels beyond three are
		/// ignored, and a missing or failing channel leaves its mean at 0.0.
		/// </summary>
		protected override void CreateOutputs(CommonDataStructures.ROIs.ROI roi, ROIToChannelInfo info)
		{
			info.LastROISate = roi.SubjectEntry.Status;
			DMImageDescription imageDescription = m_CurrentSubImage.GetImageDescription();
			ROIEvaluator evaluator = new ROIEvaluator();
			evaluator.ROI = roi;
			int nrOfChannels = imageDescription.NumberOfChannels;
			DMImageDescription subImageDesc = (DMImageDescription)imageDescription.Clone();
			double[] channelData = {0.0, 0.0, 0.0};
			for (int i = 0; i < nrOfChannels; ++i)
			{
				if (i >= channelData.Length) break;

				try
				{
					DMChannelDescription chanDescription = imageDescription.GetChannelDescription(i);
					DMChannelDescription channelDescription =
						(DMChannelDescription)chanDescription.Clone();
					channelDescription.MemoryOffset.BytesInc = 0;
					subImageDesc.RemoveAllChannelDescriptions();
					subImageDesc.AddChannelDescription(channelDescription, true);
					IImage subImage = m_CurrentSubImage.GetSubImage(chanDescription.MemoryOffset.BytesInc, subImageDesc);					
					evaluator.InputImage = subImage;
					ROIStatistics stat = evaluator.GetStatistics();
					channelData[i] = stat.MeanValue;
				}
				catch( Exception exc )
				{
					DebugTracer tracer = new DebugTracer();
					tracer.Write( exc );
					tracer.Trace();
				}
			}

			// The result object is created once per ROI and reused on later calls, which only
			// replace its table.
			if (info.ChannelTableResults.Count < 1)
			{
				Hashtable selectors = new Hashtable();
				selectors.Add("ROIs", roi.Name);
		
				ResultObject resultObject = m_Results.CreateResultObject(selectors, "FRET_SE");
				resultObject.SetSelectorColor("ROIs", roi.ROIColor);
				info.ChannelTableResults.Add(resultObject);
		
			}
			// Factors are reloaded on every call, so edits to backgrounds or factors take effect.
			// A failed preparation is only traced, and CalcFRET then yields 0.
			if (!calcFRETSE.PrepareCalculation())
			{
				DebugTracer tracer = new DebugTracer();
				tracer.Write("PrepareCalculation fails in 'CreateOutputs'!");
				tracer.Trace();
			}
			double fretValue = calcFRETSE.CalcFRET( channelData[0], channelData[1], channelData[2] );

			ResultObject resObj = (ResultObject)info.ChannelTableResults[0];

			try
			{
				FRETSETable fretseTable = new FRETSETable();
				fretseTable.FRET.Set( fretValue );
				fretseTable.Channel1.SetDouble( channelData[0], "" );
				fretseTable.Channel2.SetDouble( channelData[1], "" );
				fretseTable.Channel3.SetDouble( channelData[2], "" );

				resObj.Object = fretseTable;
			}
			catch( Exception exc )
			{
				DebugTracer tracer = new DebugTracer();
				tracer.Write( exc );		
				tracer.Trace();
				// On failure the result object is removed and disposed, so the next call for this
				// ROI creates a new one.
				info.ChannelTableResults.RemoveAt(0);
				resObj.Dispose();
			}
		}
	}
	
	/// <summary>
	/// valid starts false, so CalcFRET returns 0 until PrepareCalculation has succeeded.
	/// </summary>
	public class FRETSEBaseCalculator
	{
		#region members
		private readonly GUISubject.SubjectNodes.FRETSESubjectNode fretseData;
		
		private double fac1;
		private double fac2;
		private double fac3;
		private double fac4;
		private bool valid;

		private double background1;
		private double background2;
		private double background3;
		#endregion members
		
		#region constructor / destructor
		public FRETSEBaseCalculator( GUISubject.SubjectNodes.FRETSESubjectNode fretseDataVal )
		{
			fretseData = fretseDataVal;
		}
		#endregion constructor / destructor

		/// <summary>
		/// All factors are reset, then set by mode. Explicit factors give fac1 = beta, fac2 = gamma
		/// - alpha*beta and fac3 = 1 - beta*delta. The mode without leakage and cross talks gives
		/// beta, gamma and 1, and FRET only sets just fac4 = 1. Any other mode leaves every factor
		/// 0. The result is valid when fac3 or fac4 is nonzero, since those two weight the
		/// denominator.
		/// </summary>
		public bool PrepareCalculation()
		{
			fac1 = fac2 = fac3 = fac4 = 0.0;

			background1 = (Double)fretseData.BKValueChannel1.Get();
			background2 = (Double)fretseData.BKValueChannel2.Get();
			background3 = (Double)fretseData.BKValueChannel3.Get();

			double alpha = (Double)fretseData.FactorAlpha.Get();
			double beta = (Double)fretseData.FactorBeta.Get();
			double gamma = (Double)fretseData.FactorGamma.Get();
			double delta = (Double)fretseData.FactorDelta.Get();
			FRETMethod method = (FRETMethod)fretseData.FRETCalculationMode.Get();
			switch( method )
			{
				case FRETMethod.METHOD_FRET_SE_WITH_EXPLICIT_FACTORS:
					fac1 = beta;
					fac2 = gamma - alpha * beta;
					fac3 = 1.0 - beta * delta;
					break;
				case FRETMethod.METHOD_FRET_SE_WO_LEAKAGE_AND_CROSS_TALKS:
					fac1 = beta;
					fac2 = gamma;
					fac3 = 1.0;
					break;
				case FRETMethod.METHOD_FRET_SE_ONLY:
					fac4 = 1.0;
					break;
			}
			valid = (fac3 != 0.0) || (fac4 !=0.0);
			return valid;
		}

		/// <summary>
		/// Backgrounds are subtracted first, and all three corrected channels must be positive. In
		/// the no-leakage mode with beta 0.5 and gamma 0.2, corrected channels 100, 150 and 50 give
		/// (150 - 50 - 10) / 50 = 1.8. In FRET-only mode the same values give 150 / 100 = 1.5.
		/// Negative results are clamped to 0.
		/// </summary>
		public double CalcFRET(double channel1, double channel2, double channel3)
		{
			double fret = 0;
			channel1 -= background1;
			channel2 -= background2;
			channel3 -= background3;
			if ( (channel1 > 0.0) && (channel2 > 0.0) && (channel3 > 0.0) && valid)
			{
				fret = ( channel2 - (channel1 * fac1) - (channel3 * fac2))
					/ ((channel3 * fac3) + (channel1 * fac4));
			}
			if (fret < 0.0) fret = 0.0;
			return fret;
		}
	}
}
