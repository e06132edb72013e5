using System;
using System.Collections;
using System.Collections.Generic;
using TaldeVel;

namespace CommonDataStructures.LUTs
{
	/// <summary>
	/// Singleton that holds the LUTs of the program by name (the built-in ones and the custom LUTs
	/// found in image attachments) and the LUT settings of each image channel by image ID.
	/// </summary>
	public class LUTRepository
	{
		private static readonly LUTRepository m_Instance = new LUTRepository();

		/// <summary>
		/// LUTs in the order they were added; names are unique.
		/// </summary>
		private List<LUT> m_LUTs = new List<LUT>();

		/// <summary>
		/// LUT settings per image ID, one per channel. Callers change the settings in place, so the
		/// same array is handed out again as long as the channel count of the image stays.
		/// </summary>
		private Dictionary<int, LUTSetting[]> m_LUTSettings = new Dictionary<int, LUTSetting[]>();

		//*******************************************
		private LUTRepository()
		{
			RGBColor black = new RGBColor(0, 0, 0);
			RGBColor white = new RGBColor(255, 255, 255);
			RGBColor red = new RGBColor(255, 0, 0);
			RGBColor green = new RGBColor(0, 255, 0);
			RGBColor blue = new RGBColor(0, 0, 255);
			RGBColor cyan = new RGBColor(0, 255, 255);
			RGBColor magenta = new RGBColor(255, 0, 255);
			RGBColor yellow = new RGBColor(255, 255, 0);

			AddLUT("Gray", RGBColor.Empty, RGBColor.Empty, black, white);
			AddLUT("Red", RGBColor.Empty, RGBColor.Empty, black, red);
			AddLUT("Green", RGBColor.Empty, RGBColor.Empty, black, green);
			AddLUT("Blue", RGBColor.Empty, RGBColor.Empty, black, blue);
			AddLUT("Cyan", RGBColor.Empty, RGBColor.Empty, black, cyan);
			AddLUT("Magenta", RGBColor.Empty, RGBColor.Empty, black, magenta);
			AddLUT("Yellow", RGBColor.Empty, RGBColor.Empty, black, yellow);
			// Gray with the over- and undermodulated values marked.
			AddLUT("Glow (O&U)", red, blue, black, white);
			AddLUT("Spectrum", RGBColor.Empty, RGBColor.Empty, blue, cyan, green, yellow, red);
			AddLUT("P.Color 4", RGBColor.Empty, RGBColor.Empty, blue, green, yellow, red);
			AddLUT("P.Color 5", RGBColor.Empty, RGBColor.Empty, black, blue, green, yellow, red);
		}

		private void AddLUT(string Name, RGBColor over, RGBColor under, params RGBColor[] colors)
		{
			ArrayList segments = new ArrayList();
			segments.Add(colors);
			// The tables are built on first use.
			m_LUTs.Add(new LUT(Name, false, segments, over, under, true));
		}

		//***********************************
		public static LUTRepository Instance
		{
			get { return LUTRepository.m_Instance; }
		}

		/// <summary>
		/// All LUTs, built-in ones first.
		/// </summary>
		public LUT[] AvailableLUTs
		{
			get
			{
				lock (this)
				{
					return m_LUTs.ToArray();
				}
			}
		}

		/// <summary>
		/// Returns null when no LUT of that name is known.
		/// </summary>
		public LUT GetLUT(string Name)
		{
			lock (this)
			{
				foreach (LUT lut in m_LUTs)
				{
					if (lut.Name == Name)
					{
						return lut;
					}
				}
			}
			return null;
		}

		public bool ContainsLUT(string Name)
		{
			return GetLUT(Name) != null;
		}

		/// <summary>
		/// A LUT whose name is already known is not added again.
		/// </summary>
		public void AddCustomLUT(LUT Lut)
		{
			lock (this)
			{
				if (GetLUT(Lut.Name) == null)
				{
					m_LUTs.Add(Lut);
				}
			}
		}

		/// <summary>
		/// The LUT settings of the image with this ID, one per channel, made from the channel
		/// descriptions on first request. An ID that names no image gives an empty array.
		/// </summary>
		public LUTSetting[] GetLUTSettings(int ImageID)
		{
			DMImage image = null;
			try
			{
				image = DataContainerClient.Instance().GetFactory().GetElement(ImageID) as DMImage;
			}
			catch (Exception ex)
			{
				SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
				Tracer.Write(ex);
				Tracer.Trace();
			}
			if (image == null)
			{
				return new LUTSetting[0];
			}
			DMImageDescription desc = image.GetImageDescription();

			lock (this)
			{
				LUTSetting[] settings;
				if (!m_LUTSettings.TryGetValue(ImageID, out settings) || settings.Length != desc.NumberOfChannels)
				{
					settings = new LUTSetting[desc.NumberOfChannels];
					for (int i = 0; i < settings.Length; i++)
					{
						settings[i] = new LUTSetting(desc.GetChannelDescription(i));
					}
					m_LUTSettings[ImageID] = settings;
				}
				return settings;
			}
		}
	}
}
