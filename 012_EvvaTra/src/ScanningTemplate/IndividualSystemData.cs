/*
 * Collects per-system settings that XmlSerializer writes as attributes of one element: mostly
 * on/off flags, plus a memory limit, a pump interval, a shading-correction position and a status
 * number. Each attribute name repeats its property name, except LowMemoryWarnLimit, which is
 * stored as Memory. On load the serializer runs the constructor first and then overwrites only the
 * attributes present in the file, so the constructor values act as defaults for files that lack
 * them.
 */
using System;
using System.Xml.Serialization;

namespace EvvaTra.ScanningTemplate
{
    public class IndividualSystemData
    {
        /// <summary>
        /// Only these two differ from type defaults: a file without these attributes yields -1 and
        /// true, while every other flag reads false and every number 0.
        /// </summary>
        public IndividualSystemData()
        {
            MakeAFForecastStatus = -1;
            EnableCAMLogFile = true;
        }

        /// <summary>
        /// Stored files are matched on the attribute string, so its spelling, including AFter, has
        /// to stay as it is even if the property is renamed.
        /// </summary>
        [XmlAttribute("DoNotGenerateMosaicFilesAFterScan")]
        [Common.IsTested]
        [Common.Author("Jonas Weber", Version = 1, Date = "23.03.2010")]
        public bool DoNotGenerateMosaicFilesAFterScan { get; set; }

        [XmlAttribute("ResetStartCoordinatesAfterLoad")]
        [Common.IsTested]
        [Common.Author("Jonas Weber", Version = 1, Date = "26.10.2010")]
        public bool ResetStartCoordinatesAfterLoad { get; set; }

        [Common.Author("Jonas Weber", Version = 1, Date = "15.07.2010")]
        [XmlAttribute("DataExporterDeleteImagesActive")]
        [Common.IsTested]
        public bool DataExporterDeleteImagesActive { get; set; }
        
        [Common.Author("Jonas Weber", Version = 1, Date = "15.07.2010")]
        [Common.IsTested]
        [XmlAttribute("DataExporterModulActive")]
        public bool DataExporterModulActive { get; set; }

        [XmlAttribute("SaveMosaicGeneratorFile")]
        [Common.Author("Jonas Weber", Version = 1, Date = "23.03.2010")]
        [Common.IsTested]
        public bool SaveMosaicGeneratorFile { get; set; }

        [XmlAttribute("SignOfXAxisIsNegative")]
        [Common.Author("Jonas Weber", Version = 1, Date = "11.09.2009")]
        [Common.IsTested]
        public bool SignOfXAxisIsNegative { get; set; }

        [XmlAttribute("SignOfYAxisIsNegative")]
        [Common.Author("Jonas Weber", Version = 1, Date = "09.02.2010")]
        [Common.IsTested]
        public bool SignOfYAxisIsNegative { get; set; }

        [XmlAttribute("EnableSoundprogress")]
        [Common.IsTested]
        [Common.Author("Jonas Weber", Version = 1, Date = "03.11.2009")]
        public bool EnableSoundprogress { get; set; }

        /// <summary>
        /// Stored under the attribute name Memory; the value is a 64-bit integer whose unit this
        /// class does not fix.
        /// </summary>
        [XmlAttribute("Memory")]
        [Common.IsTested]
        [Common.Author("Jonas Weber", Version = 1, Date = "18.03.2010")]
        public Int64 LowMemoryWarnLimit { get; set; }

        [Common.Author("Jonas Weber", Version = 1, Date = "25.08.2010")]
        [XmlAttribute("TrackXYFlipped")]
        [Common.IsTested]
        public bool TrackXYFlipped { get; set; }

        [XmlAttribute("TrackXRevert")]
        [Common.Author("Jonas Weber", Version = 1, Date = "01.07.2010")]
        [Common.IsTested]
        public bool TrackXRevert { get; set; }

        [Common.Author("Jonas Weber", Version = 1, Date = "01.07.2010")]
        [Common.IsTested]
        [XmlAttribute("TrackYRevert")]
        public bool TrackYRevert { get; set; }

        [Common.Author("Jonas Weber", Version = 1, Date = "03.11.2009")]
        [XmlAttribute("ShowToolTips")]
        [Common.IsTested]
        public bool ShowToolTips { get; set; }

        /// <summary>
        /// Has the same attribute name as ExperimentData.SystemID, but the two are separate values
        /// that nothing here keeps equal.
        /// </summary>
        [XmlAttribute("SystemID")]
        [Common.Author("Jonas Weber", Version = 1, Date = "03.11.2009")]
        [Common.IsTested]
        public int SystemID { get; set; }

        [Common.IsTested]
        [XmlAttribute("EnableRemoteMG")]
        [Common.Author("Jonas Weber", Version = 1, Date = "22.06.2011")]
        public bool EnableRemoteMG { get; set; }

        [XmlAttribute("EnableWaterPumpWhileAFMapScan")]
        [Common.IsTested]
        [Common.Author("Jonas Weber", Version = 1, Date = "07.02.2011")]
        public bool EnableWaterPumpWhileAFMapScan { get; set; }

        /// <summary>
        /// No range check: zero or a negative interval is stored and written back as given.
        /// </summary>
        [XmlAttribute("WaterPumpIntervall")]
        [Common.IsTested]
        [Common.Author("Jonas Weber", Version = 1, Date = "07.02.2011")]
        public int WaterPumpIntervall { get; set; }

        /// <summary>
        /// Both shading-correction coordinates start at 0.0, and XmlSerializer writes them as
        /// culture-invariant numbers.
        /// </summary>
        [XmlAttribute("ShadingCorrectionXPosition")]
        [Common.IsTested]
        [Common.Author("Jonas Weber", Version = 1, Date = "24.06.2011")]
        public double ShadingCorrectionXPosition { get; set; }

        [XmlAttribute("ShadingCorrectionYPosition")]
        [Common.Author("Jonas Weber", Version = 1, Date = "24.06.2011")]
        [Common.IsTested]
        public double ShadingCorrectionYPosition { get; set; }

        [XmlAttribute("EnableShadingCorrection")]
        [Common.Author("Jonas Weber", Version = 1, Date = "24.06.2011")]
        [Common.IsTested]
        public bool EnableShadingCorrection { get; set; }

        /// <summary>
        /// Kept as an int, not a bool, so any integer round-trips through the file unchanged.
        /// </summary>
        [XmlAttribute("MakeAFForecastStatus")]
        [Common.IsTested]
        [Common.Author("Jonas Weber", Version = 1, Date = "04.07.2011")]
        public int MakeAFForecastStatus { get; set; }

        [XmlAttribute("EnableCAMLogFile")]
        [Common.IsTested]
        [Common.Author("Jonas Weber", Version = 1, Date = "26.07.2011")]
        public bool EnableCAMLogFile { get; set; }
    }
}
