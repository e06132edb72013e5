namespace ALRATO.IA
{
	/// <summary>
	/// Zusammenfassung für LUTColor.
	/// </summary>
	public struct LUTColor
	{
		/// <summary>
		/// One byte per channel, 0 to 255.
		/// </summary>
		public byte Red;
		public byte Green;
		public byte Blue;
	}
}
