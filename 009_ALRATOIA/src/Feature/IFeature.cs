namespace ALRATO.IA.Feature
{
	/// <summary>
	/// Interface IFeature  
	/// </summary>
	public interface IFeature
	{
		/// <summary>
		/// Computes a feature from one measured object, which is passed by reference.
		/// </summary>
		FeatureObject Compute(ref Measurement.ImageObject imageObject);
	}

}
