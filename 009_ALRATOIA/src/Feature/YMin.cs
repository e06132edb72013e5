namespace ALRATO.IA.Feature
{
	/// <summary>
	/// Return the top border of an image from an image object.
	/// </summary>
	public class YMin :  IFeature
	{
		public YMin()
		{
		}

		/// <summary>
		/// One FeatureObject is reused for every call. Each Compute overwrites the value in the
		/// instance it returned before.
		/// </summary>
		private FeatureObject feat = new FeatureObject(FSFEATURE.YMIN);

		#region IFeature Members

		/// <summary>
		/// Called if an image object isoled and the feature must be calculated.
		/// </summary>
		/// <param name="imageObject">image object</param>
		/// <returns>YMin feature</returns>
		public FeatureObject Compute( ref ALRATO.IA.Measurement.ImageObject imageObject)
		{
			// The top edge is read from the object's image location.
			feat.FeatureValue = imageObject.ImgLocation.Y;
			return feat;
		}

		#endregion
	}
}
