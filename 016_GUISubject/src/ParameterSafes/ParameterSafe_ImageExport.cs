/*
 * Holds persisted image-export settings in a process-wide singleton stored under the
 * ImageProcessing/Export section of the parameter store. OnSerialize reads or writes the settings
 * through one archive, converting enums and colors to ints and splitting each AnnotationInfo into
 * five named entries. Reset supplies defaults. The last save directory falls back to the default
 * save path whenever it does not exist, both after loading and on every read.
 */
using System;
using SoftwarePatterns;
using ImageConversion.Markers;
using System.Drawing;

namespace GUISubject.ParameterSafes
{
	public class ParameterSafe_ImageExport : ParameterSafe
	{
		private string m_LastSaveDirectory;

		public string LastSaveDirectory
		{
			get
			{
				// Directory.Exists is false for null or empty strings, so an unset value also
				// falls back to the default path.
				if (!System.IO.Directory.Exists(m_LastSaveDirectory))
				{
					m_LastSaveDirectory = CommonDataStructures.AppEnvironment.GetDefaultSavePath();
				}
				return m_LastSaveDirectory;
			}

			set
			{
				m_LastSaveDirectory = value;
			}
		}

		public int Quality = 100;
        public double LastFrameRate;
        public AnnotationInfo TimeStampInfo;
        public AnnotationInfo RelativeTimeStampInfo;
        public AnnotationInfo MicronScaleInfo;
        public AnnotationInfo DimensionDataInfo;
        public bool OverlayChannels;
        public bool UseAVICompression;
        public bool UseStoredAnnotations;
        public bool RAWImage;
        public bool ExportLUT;
        public uint MaxChannelResolution;
        public bool UseDirectories;
        public bool ExportViews;
        public bool ExportROIs;

        /// <summary>
        /// Placement and style of one overlay annotation; the shorter constructors default
        /// BackColor to black and FontSize to 12.
        /// </summary>
        public struct AnnotationInfo
        {
                public bool Show;
                public MarkerEntryDockingLocations Position;
                public Color Color;
	        public Color BackColor;
                public int FontSize;

                public AnnotationInfo(bool Show, MarkerEntryDockingLocations Position, Color Color)
                {
                    this.Show = Show;
                    this.Position = Position;
                    this.Color = Color;
                    BackColor = Color.Black;
	    	    FontSize = 12;
                }

 	        public AnnotationInfo(bool Show, MarkerEntryDockingLocations Position, Color Color, Color BColor)
                {
                    this.Show = Show;
                    this.Position = Position;
                    this.Color = Color;
                    BackColor = BColor;
	    	    FontSize = 12;
                }

         	public AnnotationInfo(bool Show, MarkerEntryDockingLocations Position, Color Color, Color BColor, int fontSize)
                {
                    this.Show = Show;
                    this.Position = Position;
                    this.Color = Color;
                    BackColor = BColor;
	    	    FontSize = fontSize;
                }

                    /// <summary>
                    /// Never assigned, so it holds the struct default: hidden, empty colors and
                    /// FontSize 0.
                    /// </summary>
                    public static AnnotationInfo Empty;
        }

		/// <summary>
		/// Created during static initialisation; the private constructor makes Instance the only
		/// object.
		/// </summary>
		private static ParameterSafe_ImageExport m_Instance = new ParameterSafe_ImageExport();

		private ParameterSafe_ImageExport()
			: base(ParameterSafe.ESystem.eThisSystem, "ImageProcessing", "Export")
		{

		}

		public static ParameterSafe_ImageExport Instance
		{
			get
			{
				return m_Instance;
			}
		}

        /// <summary>
        /// Round-trips the enum as an int; after loading, the archive's int replaces Value.
        /// </summary>
        public void SerializeParam(ParameterSafeArchive ar, string Name, ref MarkerEntryDockingLocations Value)
        {
            int iValue = (int)Value;
            ar.SerializeParam(Name, ref iValue);
            Value = (MarkerEntryDockingLocations)iValue;
        }

		public void SerializeParam(ParameterSafeArchive ar, string Name, ref Color Value)
		{
			// ToArgb packs alpha, red, green and blue into one int. Colors come back from FromArgb
			// as unnamed ARGB colors, so they do not compare equal to a named color such as
			// Color.White.
			int iValue = Value.ToArgb();
            ar.SerializeParam(Name, ref iValue);
            Value = Color.FromArgb(iValue);
		}

        public void SerializeParam(ParameterSafeArchive ar, string Name, ref AnnotationInfo Value)
        {
            // Keys for "TimeStamp" become "ShowTimeStamp", "TimeStampPosition", "TimeStampColor",
            // "TimeStampBackColor" and "TimeStampFontSize"; only Show is prefixed.
            ar.SerializeParam("Show" + Name, ref Value.Show);
            SerializeParam(ar, Name + "Position", ref Value.Position);
            SerializeParam(ar, Name + "Color", ref Value.Color);
		    SerializeParam(ar, Name + "BackColor", ref Value.BackColor);
	    	ar.SerializeParam(Name + "FontSize", ref Value.FontSize);
        }

		public override void OnSerialize(ParameterSafeArchive ar)
		{
			// A version mismatch is only traced and serialization continues with the same keys.
			if (ar.SerializeAndCheckVersion(1) != 1)
				DebugSystem.Trace("Wrong Version in " + this.GetType().ToString() + "::OnSerialize\r\n");
			ar.SerializeParam("LastSaveDirectory", ref m_LastSaveDirectory);
			ar.SerializeParam("LastFrameRate", ref LastFrameRate);
			SerializeParam(ar, "TimeStamp", ref TimeStampInfo);
			SerializeParam(ar, "RelativeTimeStamp", ref RelativeTimeStampInfo);
			SerializeParam(ar, "MicronScale", ref MicronScaleInfo);
			SerializeParam(ar, "DimensionData", ref DimensionDataInfo);
			ar.SerializeParam("OverlayChannels", ref OverlayChannels);
			ar.SerializeParam("UseAVICompression", ref UseAVICompression);
			ar.SerializeParam("UseStoredAnnotations", ref UseStoredAnnotations);
			ar.SerializeParam("ExportViews", ref ExportViews);
			ar.SerializeParam("ExportROIs", ref ExportROIs);
			ar.SerializeParam("RAWImage", ref RAWImage);
			ar.SerializeParam("UseDirectories", ref UseDirectories);
			ar.SerializeParam("Quality", ref Quality);
            ar.SerializeParam("ExportLUT", ref ExportLUT);
            
			// Only after loading: a stored directory that no longer exists is replaced at once.
			if (!ar.IsStoring && !System.IO.Directory.Exists(m_LastSaveDirectory))
			{
				m_LastSaveDirectory = CommonDataStructures.AppEnvironment.GetDefaultSavePath();
			}
		}

		public override void Reset()
		{
			// Defaults: frame rate 3, quality 100, and all four annotations hidden and white, one
			// in each corner.
			LastSaveDirectory = CommonDataStructures.AppEnvironment.GetDefaultSavePath();
			LastFrameRate = 3;
			TimeStampInfo = new AnnotationInfo(false, MarkerEntryDockingLocations.TopLeft, Color.White);
			RelativeTimeStampInfo = new AnnotationInfo(false, MarkerEntryDockingLocations.BottomLeft, Color.White);
			MicronScaleInfo = new AnnotationInfo(false, MarkerEntryDockingLocations.BottomRight, Color.White);
			DimensionDataInfo = new AnnotationInfo(false, MarkerEntryDockingLocations.TopRight, Color.White);
			OverlayChannels = true;
			UseAVICompression = true;
			UseStoredAnnotations = true;
			ExportViews = false;
			ExportROIs = false;
			RAWImage = true;
			ExportLUT = true;
			UseDirectories = true;
			Quality = 100;
		}
	}
}
