namespace ALRATO.IA
{
	/// <summary>
	/// Zusammenfassung für IBitmap.
	/// </summary>
	public interface IBitmap
	{
		/// <summary>
		/// Returns the bitmap stored at ItemIndex.
		/// </summary>
		System.Drawing.Bitmap GetBmp(int ItemIndex);
		/// <summary>
		/// Returns the metadata for the same ItemIndex as GetBmp.
		/// </summary>
		ImageMetaInfo GetImi(int ItemIndex);
	}
}
