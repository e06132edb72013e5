/*
 * Holds the dye separation settings for this partial filter and sends each output update to
 * GenerateOutputData. The Parameters property copies the settings in both directions.
 */
using System;

using TaldeVel;

namespace ImageProcessing
{
	/// <summary>
	/// A filter separating dyes automatically
	/// </summary>
	public partial class AutoDyeSeparationFilter : ImageToImageFilter, IDisposable
	{
		protected ParameterSet m_Parameters;
		
		public ParameterSet Parameters
		{
			get
			{
				// Handing out a clone means changes the caller makes to the returned set do not
				// reach the filter until the set is assigned back through the setter.
				return (ParameterSet)m_Parameters.Clone();
			}
			set
			{
				m_Parameters = (ParameterSet)value.Clone();
			}
		}

		public override void UpdateOutputData()
		{
			GenerateOutputData();
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				ReleaseResources();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
				
		public class ParameterSet : ICloneable
		{
			public ETracingMethod CorrectionMethod = ETracingMethod.eWeak;
			public int DyeCount = 1;			// The amount of dyes to detect
			public bool RescaleIntensityPerChannel = true;	// Every single channel spans the whole brightness range after processing
	
			public ParameterSet()
			{ }

			/// <summary>
			/// Copies each of the three fields by value, so any field added to ParameterSet must
			/// also be copied here or it falls back to its default in every clone.
			/// </summary>
			public virtual object Clone()
			{
				ParameterSet pRes = null;
				pRes = new ParameterSet();
				
				pRes.CorrectionMethod = this.CorrectionMethod;
				pRes.DyeCount = this.DyeCount;
				pRes.RescaleIntensityPerChannel = this.RescaleIntensityPerChannel;

				return pRes;
			}
		}
	}
}
