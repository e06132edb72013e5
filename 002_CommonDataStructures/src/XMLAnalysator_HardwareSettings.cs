/*
 * Reads the hardware-setting part of an image's XML description and answers acquisition questions
 * from it: system type, sequential mode, objective data, channel names and emission wavelengths.
 * The constructor parses the image XML once, finds the HardwareSettingList attachment and hands
 * its first HardwareSetting element to the setting object that the query methods search. When the
 * image has a crop attachment, channel indexes are mapped back to original channels before setting
 * keys are built. WaveLengthData holds a result as a single wavelength or a band, formats it and
 * tests whether two results match.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Xml;
using ResLibrary;
using SoftwarePatterns;
using TaldeVel;
using CommonDataStructures.Attachments;

namespace CommonDataStructures
{
	#region class XMLAnalysator_HardwareSettings

	// Class for analysing hardware setting of an image
	public class XMLAnalysator_HardwareSettings
	{
		/// <summary>
		/// Fixed en-US culture with user overrides off, so mirror wavelengths parse with a dot as
		/// the decimal separator whatever the machine's locale is.
		/// </summary>
		public static readonly CultureInfo Culture = new CultureInfo("en-US", false);
		/// <summary>
		/// Stays null unless the image carries a crop attachment; when it is set, its
		/// OriginalChannelIndexList remaps channel indexes in the name and wavelength lookups.
		/// </summary>
		private CropAttachment m_CropAttachment = null;

		#region properties

		public XMLAnalysator_HWSetting Setting { get { return m_Setting; } }
		#endregion properties

		#region attributes

		private XMLAnalysator_HWSetting m_Setting = new XMLAnalysator_HWSetting();

		#endregion attributes

		#region constructors

		// Constructor of analysator.
		public XMLAnalysator_HardwareSettings(DMImage Img)
		{
			// Create XML document.
			XmlDocument document = new XmlDocument();
			// Malformed XML makes LoadXml throw, so the constructor fails before any setting is
			// read.
			document.LoadXml(Img.GetXMLAsString());
			XmlElement settings = null;

			CropAttachment ca = new CropAttachment();
			// The attachment is kept only when GetAttachment reports true; otherwise no channel
			// remapping happens later.
			if (Img.GetAttachment(ca))
			{
				this.m_CropAttachment = ca;
			}

			// Check if XML document is not OK.
			if (document.DocumentElement.ChildNodes.Count != 1)
				return;

			// The root must have exactly one child, the attachment list; otherwise the constructor
			// returns early and Setting stays as newly constructed.
			XmlElement AttachmentList = (XmlElement)document.DocumentElement.ChildNodes[0];
			foreach (XmlElement element in AttachmentList)
			{
				// Search XML tag "Attachment" with Attribute "Name" equal to "HardwareSettingList".
				if (element.Name.CompareTo("Attachment") == 0 &&
					element.GetAttribute("Name").CompareTo("HardwareSettingList") == 0)
				{
					settings = element;
					// Only the first attachment named HardwareSettingList is used.
					break;
				}
			}
			if (settings == null)
			{
				return;
			}

			foreach (XmlElement HardwareSetting in settings)
			{
				// Search XML tag "HardwareSetting"
				if (HardwareSetting.Name.CompareTo("HardwareSetting") == 0)
				{
					// Only the first HardwareSetting child is analysed, and the loop stops there.
					Setting.Analyse(HardwareSetting);
					break;
				}
			}
		}

		#endregion constructors

		#region functions

		// Get the system type.
		public EGUISystemType GetSystemType()
		{
			EGUISystemType sysType = EGUISystemType.eConfocal;

			// If "fWFC0ExposureTime" exist, it's a Wide Field Hardware setting.
			ArrayList res = Setting.ScannerSetting.Find("fWFC0ExposureTime");
			// A widefield image is recognised only by a scanner record named fWFC0ExposureTime;
			// without one the result stays confocal.
			if (res.Count == 0)
			{
				sysType = EGUISystemType.eConfocal;
			}
			else
			{
				sysType = EGUISystemType.eWidefield;
			}

			// Return value.
			return sysType;
		}


		public bool GetIsSequential()
		{

			XmlNode settingNode = Setting.ScannerSetting.GetSettingNode();
			// The leading // makes the XPath search cover the whole document that owns the setting
			// node, not just that node's children.
			XmlNode node = (settingNode == null) ? null : settingNode.SelectSingleNode("//ScannerSettingRecord[@Identifier='bIsSequential']");
			XmlElement el = node as System.Xml.XmlElement;
			bool ret = false;
			if (el != null)
			{
				try
				{
					// A Variant of "1" gives true and "0" gives false; a missing record or text
					// that is not an integer leaves false.
					int i = int.Parse(el.GetAttribute("Variant"));
					ret = (i != 0);
				}
				catch
				{
					// can't parse int
				}
			}
			return ret;
		}



		// Get the name of the objective lens.
		public string GetObjectiveName()
		{
			// Initiate return value. 
			string ret = "";

			// The first record whose Attribute is Objective supplies the name; with none the
			// result is empty, and GetObjectiveMagnification returns 0 for an empty name.
			ArrayList res = Setting.FilterSetting.Find("Attribute", "Objective");
			if (res.Count != 0)
			{
				FilterSettingRecord rec = (FilterSettingRecord)res[0];
				ret = rec.Variant;
			}

			// Return value.
			return ret;
		}

		// Get the Name of Fluo Chrome.
		public string GetFluoChromeName(ushort channelIndex)
		{
			if ((this.m_CropAttachment != null) && (channelIndex < this.m_CropAttachment.OriginalChannelIndexList.Count))
			{
				// Example: with OriginalChannelIndexList [2, 3], channel 0 becomes 2 and the key
				// becomes sWFC2FluoChromeName; an index past the list end is used unchanged.
				channelIndex = (ushort)this.m_CropAttachment.OriginalChannelIndexList[channelIndex];
			}
			// Create index string.
			string Index = "sWFC" + channelIndex + "FluoChromeName";
			ArrayList res = Setting.ScannerSetting.Find(Index);

			string ret = "";
			if (res.Count != 0)
			{
				ScannerSettingRecord rec = (ScannerSettingRecord)res[0];
				ret = rec.Variant;
			}
			return ret;
		}

		// Get the name of fluorescence channel.
		public string GetUserDefName(ushort channelIndex)
		{
			if ((this.m_CropAttachment != null) && (channelIndex < this.m_CropAttachment.OriginalChannelIndexList.Count))
			{
				channelIndex = (ushort)this.m_CropAttachment.OriginalChannelIndexList[channelIndex];
			}
			// Create index string.
			string Index = "sWFC" + channelIndex + "UserDefName";
			ArrayList res = Setting.ScannerSetting.Find(Index);

			// Initiate return value. 
			string ret = "";

			// Find the name.
			if (res.Count != 0)
			{
				ScannerSettingRecord rec = (ScannerSettingRecord)res[0];
				ret = rec.Variant;
			}

			// Return value.
			return ret;
		}

		// Get the emission wavelengh.
		public ushort GetEmmissionWavelength(ushort channelIndex)
		{
			// Initiate return value.
			ushort ret = 520;

			// Get Fluo Chrome.
			string fluoChromeName = GetFluoChromeName(channelIndex);

			// Look up the spectrum info of the fluo chrome.
			SpectralDataBaseManager.SpectrumInfo spectrum = SpectralDataBaseManager.Instance.GetSpectrumInfo(fluoChromeName);
			if (spectrum != null)
			{
				// 520 is kept whenever the spectrum lookup returns null, including when no
				// fluorochrome name was found.
				ret = (ushort)spectrum.Emission;
			}

			// Return value.
			return ret;
		}

		public WaveLengthData GetEmmissionWavelengths(ushort channelIndex)
		{
			ArrayList res_Zoom = Setting.ScannerSetting.Find("dblZoom");

			WaveLengthData retVal;
			EGUISystemType sysType = GetSystemType();
			if (EGUISystemType.eWidefield == sysType)
			{
				// Widefield channels get one wavelength, taken from the fluorochrome's emission.
				retVal = new WaveLengthData(this.GetEmmissionWavelength(channelIndex));

			}
			else
			{
				// Acquire mirror setting.
				if ((this.m_CropAttachment != null) && (channelIndex < this.m_CropAttachment.OriginalChannelIndexList.Count))
				{
					channelIndex = (ushort)this.m_CropAttachment.OriginalChannelIndexList[channelIndex];
				}
				string SPMirrorChannel = "SP Mirror Channel ";
				// The mirror name uses a one-based channel number, so original channel 0 is looked
				// up as "SP Mirror Channel 1".
				SPMirrorChannel += (channelIndex + 1).ToString();

				ArrayList res_SP = Setting.FilterSetting.Find("ObjectName", SPMirrorChannel);

				double lowerWaveLength = 0.0;
				double upperWaveLength = 0.0;

				foreach (FilterSettingRecord rec in res_SP)
				{
					// A record whose description contains (left) gives the lower edge and one with
					// (right) gives the upper edge; a later matching record overwrites an earlier
					// one.
					if (rec.Description.Contains("(left)") == true)
						lowerWaveLength = Double.Parse(rec.Variant, Culture);

					if (rec.Description.Contains("(right)") == true)
						upperWaveLength = Double.Parse(rec.Variant, Culture);
				}

				// Edges are rounded to whole nanometres, and the constructor swaps them if they
				// are out of order; with no mirror records both stay 0.
				retVal = new WaveLengthData(sysType, (ushort)Math.Round(lowerWaveLength), (ushort)Math.Round(upperWaveLength));
			}

			return retVal;
		}


		// Get objective lens magnification.
		public double GetObjectiveMagnification(string ObjectiveName)
		{
			// Initiate return value.
			double ret = 0;

			if (ObjectiveName.Length > 0)
			{
				// Example: for "OBJ 63x/1.40" the first x is at index 6, the scan back stops at
				// the space at index 3, and the text from 4 to 6 gives 63.
				int magPos = ObjectiveName.IndexOf("x");
				if (magPos > 0)
				{
					int start = magPos;
					for (; start > 0; start--)
					{
						if (ObjectiveName[start] == ' ')
						{
							break;
						}
					}

					// With no space before the x, start reaches 0 and the result stays 0; text
					// between the space and the x that is not a number makes Double.Parse throw.
					if (start > 0)
					{
						start++;
						int len = magPos - start;
						string magStr = ObjectiveName.Substring(start, len);
						ret = Double.Parse(magStr, ParameterSafeArchive.Culture);
					}

				}
			}

			// Return value.
			return (ret);
		}

		// Get objective lens numerical aperture.
		public double GetObjectiveNumAperture()
		{
			// Initiate return value.
			double ret = 0;

			// Find numerical aperture.
			ArrayList res = Setting.FilterSetting.Find("Attribute", "NumericalAperture");
			string str = "";
			if (res.Count != 0)
			{
				FilterSettingRecord rec = (FilterSettingRecord)res[0];
				str = rec.Variant;
				// With no NumericalAperture record the result is 0.
				ret = Double.Parse(str, ParameterSafeArchive.Culture);
			}

			// Return numerical aperture.
			return (ret);
		}

		// Get objective lens refractive index.
		public double GetObjectiveRefractiveIndex()
		{
			// Initiate return value.
			double ret = 1.0;

			// Find refractive index.
			ArrayList res = Setting.FilterSetting.Find("Attribute", "RefractionIndex");
			string str = "";
			if (res.Count != 0)
			{
				FilterSettingRecord rec = (FilterSettingRecord)res[0];
				str = rec.Variant;
				// With no RefractionIndex record the result defaults to 1.0.
				ret = Double.Parse(str, ParameterSafeArchive.Culture);
			}

			// Return refractive index.
			return (ret);
		}
		#endregion functions


		#region class WaveLengthData
		/// <summary>
		/// Holds either one wavelength (widefield) or a lower and upper band edge (other system
		/// types), plus a flag recording whether the user overrode the value.
		/// </summary>
		public class WaveLengthData
		{
			private EGUISystemType m_sysType;
			private ushort m_usLowerWaveLength;
			private ushort m_usUpperWaveLength;
			private bool m_bManuelSetByUser;

			public WaveLengthData()
			{
				m_sysType = EGUISystemType.eWidefield;
				this.m_usLowerWaveLength = 520;
				this.m_usUpperWaveLength = 520;
				m_bManuelSetByUser = false;
			}

			public WaveLengthData(ushort waveLength)
			{
				m_sysType = EGUISystemType.eWidefield;

				this.m_usLowerWaveLength = waveLength;
				this.m_usUpperWaveLength = waveLength;
				m_bManuelSetByUser = false;
			}

			public WaveLengthData(EGUISystemType sysType, ushort lowerWaveLength, ushort upperWaveLength)
			{
				this.m_sysType = sysType;
				this.m_usLowerWaveLength = lowerWaveLength;
				this.m_usUpperWaveLength = upperWaveLength;
				m_bManuelSetByUser = false;

				// Sorting here keeps LowerWaveLength no greater than UpperWaveLength, which
				// AverageWaveLenth, Delta and IsInToleranceLimit rely on.
				this.sortWaveLengths();
			}

			public void OverwriteWaveLengthWithUserValue(ushort waveLength)
			{
				// Both edges get the same value while the system type is kept, so for a band the
				// average becomes this value and Delta becomes 0.
				m_bManuelSetByUser = true;
				this.m_usLowerWaveLength = waveLength;
				this.m_usUpperWaveLength = waveLength;
			}

			public void sortWaveLengths()
			{
				if (this.m_usLowerWaveLength > this.m_usUpperWaveLength)
				{
					ushort lower = this.m_usLowerWaveLength;
					this.m_usLowerWaveLength = Math.Min(lower, this.m_usUpperWaveLength);
					this.m_usUpperWaveLength = Math.Max(lower, this.m_usUpperWaveLength);
				}
			}

			public EGUISystemType SysType
			{
				get { return m_sysType; }
			}

			public ushort LowerWaveLength
			{
				get { return m_usLowerWaveLength; }
			}

			public ushort UpperWaveLength
			{
				get { return m_usUpperWaveLength; }
			}

			public ushort AverageWaveLenth()
			{
				if (EGUISystemType.eWidefield == m_sysType)
				{
					return this.m_usLowerWaveLength;
				}
				else
				{
					// The sum is computed as uint and halved with truncation: 500 and 551 give
					// 525.
					uint average = ((uint)m_usLowerWaveLength + (uint)m_usUpperWaveLength) / 2;
					return (ushort)average;
				}
			}

			public ushort Delta()
			{
				// Example: a band from 500 to 550 has average 525 and Delta 25; a widefield value
				// built from one wavelength has Delta 0.
				return (ushort)(this.UpperWaveLength - this.AverageWaveLenth());
			}

			public override string ToString()
			{
				string retVal;
				string nm = ResObj.Instance.GetString("ID_Module_SelectPSFChannel_Nanometers");

				if (EGUISystemType.eWidefield == m_sysType)
				{
					retVal = this.AverageWaveLenth().ToString() + nm;
				}
				else
				{
					// A 500 to 550 band prints as 525, the unit string, then ±25 and the unit
					// string again.
					retVal = this.AverageWaveLenth().ToString() + nm + " ±" +	this.Delta().ToString() + nm;
				}

				if (m_bManuelSetByUser)
				{
					retVal += " (set by user)";
				}

				return retVal;
			}

			/// <summary>
			/// Three checks run independently and any of them can set true: two widefield values
			/// match within the tolerance, or either side's average falls inside the other side's
			/// band; the tolerance applies only to the widefield pair. Example: widefield 520
			/// against a 500 to 550 band matches whatever the tolerance is.
			/// </summary>
			public bool IsInToleranceLimit(XMLAnalysator_HardwareSettings.WaveLengthData otherWaveLengthsData, short toleranceLimitInNM)
			{
				bool retVal = false;

				if ((EGUISystemType.eWidefield == this.m_sysType) && (EGUISystemType.eWidefield == otherWaveLengthsData.SysType))
				{
					if (Math.Abs(this.AverageWaveLenth() - otherWaveLengthsData.AverageWaveLenth()) <= toleranceLimitInNM)
					{
						retVal = true;
					}
				}

				if ((EGUISystemType.eWidefield != this.m_sysType) &&
					(this.LowerWaveLength <= otherWaveLengthsData.AverageWaveLenth()) &&
					(otherWaveLengthsData.AverageWaveLenth() <= this.UpperWaveLength))
				{
					retVal = true;
				}

				if ((EGUISystemType.eWidefield != otherWaveLengthsData.SysType) &&
					(otherWaveLengthsData.LowerWaveLength <= this.AverageWaveLenth()) &&
					(this.AverageWaveLenth() <= otherWaveLengthsData.UpperWaveLength))
				{
					retVal = true;
				}

				return retVal;
			}
		}
		#endregion class WaveLengthData
	}
	#endregion class XMLAnalysator_HardwareSettings
}
