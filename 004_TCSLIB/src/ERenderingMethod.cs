namespace TCSLIB
{
	// TCSLIB.ERenderingMethod
	public enum ERenderingMethod
	{
		/// <summary>
		/// Uses powers of two for the rendering methods: 2D is 1, 2.5D is 2 and 3D is 4.
		/// </summary>
		e2D = 1,
		e25D = 2,
		e3D = 4
	}
}
