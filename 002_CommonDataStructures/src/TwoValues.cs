using System;

namespace CommonDataStructures
{
	/// <summary>
	/// Stores two double values, enriching the described interfaces for these data. 
	/// </summary>
	public class TwoValues : ICloneable
	{
		/// <summary>
		/// Public fields, so Clone must copy both explicitly; a new field must be added there too.
		/// </summary>
		public double val1, val2;

		public TwoValues(double x1, double x2)
		{
			this.val1 = x1;
			this.val2 = x2;
		}

		public TwoValues() : this(0.0, 0.0) { }

		#region ICloneable Members

		public object Clone()
		{
			TwoValues retVal = new TwoValues();
			retVal.val1 = this.val1;
			retVal.val2 = this.val2;
			return retVal;
		}
		#endregion
	}

}//namespace
