namespace ALRATO.IA.Feature
{
	/// <summary>
	/// Returns the left side of the image from an image object
	/// </summary>
	public class XMin : IFeature
	{
		public XMin()
		{
		}

		/// <summary>
		/// One FeatureObject is reused for every call, so earlier results are overwritten.
		/// </summary>
		private FeatureObject feat = new FeatureObject(FSFEATURE.XMIN);

		#region IFeature Members

		/// <summary>
		/// Called if an image object isoled and the feature must be calculated.
		/// </summary>
		/// <param name="imageObject">image object</param>
		/// <returns>XMin result as a Feature</returns>
		public FeatureObject Compute( ref ALRATO.IA.Measurement.ImageObject imageObject)
		{
			// The left edge is read from the object's image location.
			feat.FeatureValue = imageObject.ImgLocation.X;
			return feat;
		}

		#endregion
	}
}
