namespace VelmeTro.GUI
{
	/// <summary>
	/// Size of a <see cref="RALVONOStateInfoControl"/>.
	/// </summary>
	public enum StateInfoSize
	{
		Standard,
		Large
	}
}
