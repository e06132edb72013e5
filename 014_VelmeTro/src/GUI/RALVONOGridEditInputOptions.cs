namespace VelmeTro.GUI
{
	/// <summary>
	/// What a <see cref="NumericTextBox"/> accepts: any text, or numbers of the named kind.
	/// </summary>
	public enum RALVONOGridEditInputOptions
	{
		String,
		Numeric,
		UnsignedNumeric,
		Integer,
		UnsignedInteger
	}
}
