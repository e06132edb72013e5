/*
 * Applies a baseline correction chosen by a parameter set, copying parameters in and out so that
 * callers never share the stored instance. Output generation is forwarded to GenerateOutputData,
 * and teardown is forwarded to FinalizeFilter.
 */
using System;
using System.Runtime.InteropServices;
using TaldeVel;
using LCSImagingWrapper;

namespace ImageProcessing
{
	public partial class AdjustBaselineFilter : ImageToImageFilter, IDisposable
	{
		public class ParameterSet : ICloneable
		{
			public EBaselineCorrectionMethod CorrectionMethod = EBaselineCorrectionMethod.eMinimum;
			public bool IncreaseDynamics = false;
			
			public ParameterSet()
			{
			}

			virtual public object Clone()
			{
				ParameterSet clonedObject = null;
				
				clonedObject = new ParameterSet();
				clonedObject.CorrectionMethod = this.CorrectionMethod;
				clonedObject.IncreaseDynamics = this.IncreaseDynamics;

				return((object)clonedObject);				
			}
		}

		
		#region properties

		public AdjustBaselineFilter.ParameterSet Parameters
		{
			get
			{
				// The getter and setter both clone, so edits to a returned or passed set only
				// affect the filter once they are assigned back through this property.
				AdjustBaselineFilter.ParameterSet clonedObject = (AdjustBaselineFilter.ParameterSet)m_Parameters.Clone();
				return(clonedObject);
			}
			set
			{
				m_Parameters = (AdjustBaselineFilter.ParameterSet)value.Clone();
			}
		}

		#endregion
		
		#region protected methods

		public override void UpdateOutputData()
		{
			GenerateOutputData();
		}
		
		#endregion
		
		#region protected data
		
		protected AdjustBaselineFilter.ParameterSet m_Parameters;
		
		#endregion
		
		#region IDisposable Members
		
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if(disposing)
			{
				FinalizeFilter();
			}
			else
			{
				FinalizeFilter();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		#endregion		
	}
}
