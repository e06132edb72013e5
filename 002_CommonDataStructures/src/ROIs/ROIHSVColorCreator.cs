namespace CommonDataStructures.ROIs
{
	/// <summary>
	/// Converts HSV colors to RGB colors.
	/// </summary>	
	
	public class ROIHSVColorCreator
	{
		public ROIHSVColorCreator()
		{
		}
		

		public static void Hsv2RgbConv(ref int rgbR, ref int rgbG, ref int rgbB, int hsvH, int hsvS, int hsvV, int HQuant, int SVQuant, int RGBQuant)
		{
			//		this code assumes that the hsv2rgb arguments are integer-based
			//		(vis a vis floating point-based "standardized" hsv)
			double rgbR_fp = 0.0;
			double rgbG_fp = 0.0;
			double rgbB_fp = 0.0;

			// Zero saturation is grey: all three channels equal V scaled to 0..1.
			if (hsvS == 0)
			{
				// gray-scale color
				rgbR_fp = rgbG_fp = rgbB_fp = (double)hsvV / (double)SVQuant;
			}
			else
			{
				// SCALE THESE DIMENSIONS TO "0.0 - 1.0" RANGE
                double HQuant2Cone = 1.0;
				// h is the hue as a fraction of HQuant, 0..1; hsvH equal to HQuant gives 1.0,
				// sector 6, which wraps to red.
				double h = ((double)hsvH / (double)HQuant) * HQuant2Cone;
				double s = ((double)hsvS / (double)SVQuant);
				double v = ((double)hsvV / (double)SVQuant);

				// (4) Calculate HSV Conversion
				double S = 6.0 * h;
				// Sector index times 10, modulo 60, matching the enum steps; example: h = 0.5
				// gives S = 3.0 and value 30.
				HSVBaseColorEnum I = (HSVBaseColorEnum) ((10 * (int)S) % 60);
				// f is the position within the sector, 0..1; the integer part of S gives
				// the sector start.
				double f = S - (int)S;
				double p = v * (1.0 - s);
				double q = v * (1.0 - s * f);
				double t = v * (1.0 - s * (1.0 - f));

				switch (I)
				{
					case HSVBaseColorEnum.E_HSVBASE_RED:
						rgbR_fp = v;
						rgbG_fp = t;
						rgbB_fp = p;
						break;
					case HSVBaseColorEnum.E_HSVBASE_YELLOW:
						rgbR_fp = q;
						rgbG_fp = v;
						rgbB_fp = p;
						break;
					case HSVBaseColorEnum.E_HSVBASE_GREEN:
						rgbR_fp = p;
						rgbG_fp = v;
						rgbB_fp = t;
						break;
					case HSVBaseColorEnum.E_HSVBASE_CYAN:
						rgbR_fp = p;
						rgbG_fp = q;
						rgbB_fp = v;
						break;
					case HSVBaseColorEnum.E_HSVBASE_BLUE:
						rgbR_fp = t;
						rgbG_fp = p;
						rgbB_fp = v;
						break;
					case HSVBaseColorEnum.E_HSVBASE_MAGENTA:
						rgbR_fp = v;
						rgbG_fp = p;
						rgbB_fp = q;
						break;
				}
			}
			// Channels are truncated, not rounded, to 0..RGBQuant.
			rgbR = (int)(RGBQuant * rgbR_fp);
			rgbG = (int)(RGBQuant * rgbG_fp);
			rgbB = (int)(RGBQuant * rgbB_fp);
		}
	}
}
