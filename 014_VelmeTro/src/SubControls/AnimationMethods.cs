namespace VelmeTro.SubControls
{
	/// <summary>
	/// The Win32 AnimateWindow flag bits that <see cref="Animation"/> combines.
	/// </summary>
	public class AnimationMethods
	{
		public const int AW_HOR_POSITIVE = 0x00000001;
		public const int AW_HOR_NEGATIVE = 0x00000002;
		public const int AW_VER_POSITIVE = 0x00000004;
		public const int AW_VER_NEGATIVE = 0x00000008;
		public const int AW_CENTER = 0x00000010;
		public const int AW_HIDE = 0x00010000;
		public const int AW_ACTIVATE = 0x00020000;
		public const int AW_SLIDE = 0x00040000;
		public const int AW_BLEND = 0x00080000;
	}
}
