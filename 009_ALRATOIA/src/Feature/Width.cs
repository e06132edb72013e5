namespace ALRATO.IA.Feature
{
	/// <summary>
	/// Returns the width of the image object in pixels.
	/// </summary>
	public class Width : IFeature
	{
		public Width()
		{
		}

		private FeatureObject feat = new FeatureObject(FSFEATURE.Width);

		#region IFeature Members

		public FeatureObject Compute( ref ALRATO.IA.Measurement.ImageObject imageObject)
		{
			feat.FeatureValue = imageObject.ImgObject.Width;
			return feat;
		}

		#endregion
	}
}
