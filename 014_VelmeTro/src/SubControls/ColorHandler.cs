namespace VelmeTro.SubControls
{
	/// <summary>
	/// The two colour descriptions a colour picker reports: red, green, blue (0..255) and hue,
	/// saturation, value.
	/// </summary>
	public class ColorHandler
	{
		public struct RGB
		{
			public int Red;
			public int Green;
			public int Blue;

			public RGB(int R, int G, int B)
			{
				Red = R;
				Green = G;
				Blue = B;
			}
		}

		public struct HSV
		{
			public int Hue;
			public int Saturation;
			public int Value;

			public HSV(int H, int S, int V)
			{
				Hue = H;
				Saturation = S;
				Value = V;
			}
		}
	}
}
