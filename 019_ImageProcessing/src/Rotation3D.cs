namespace ImageProcessing
{
	/// <summary>
	/// The Rotation3D summarizes the viewing angle information for the projection.
	/// </summary>
	public struct Rotation3D
	{
		public double X;
		public double Y;
		public double Z;
		public Rotation3D(double xRotation, double yRotation, double zRotation)
		{
			X = xRotation;
			Y = yRotation;
			Z = zRotation;
		}
	}
}
