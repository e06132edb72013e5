/*
 * Describes one experiment for XmlSerializer, which writes every property as an attribute of a
 * single element; a missing attribute leaves the strings null and SystemID at 0.
 */
using System;
using System.Xml.Serialization;

namespace EvvaTra.ScanningTemplate
{
    public class ExperimentData
    {
        [Common.Author("Jonas Weber", Version = 1, Date = "18.09.2009")]
        [XmlAttribute("ExperimentDescription")]
        [Common.IsTested]
        public string ExperimentDescription { get; set; }

        [XmlAttribute("ExperimentIDOrBarcode")]
        [Common.IsTested]
        [Common.Author("Jonas Weber", Version = 1, Date = "18.09.2009")]
        public string ExperimentIDOrBarcode { get; set; }

        /// <summary>
        /// Date and time are plain strings, so the serializer neither parses nor checks their
        /// format.
        /// </summary>
        [XmlAttribute("ExperimentDate")]
        [Common.Author("Jonas Weber", Version = 1, Date = "18.09.2009")]
        [Common.IsTested]
        public string ExperimentDate { get; set; }

        [Common.Author("Jonas Weber", Version = 1, Date = "18.09.2009")]
        [XmlAttribute("ExperimentTime")]
        [Common.IsTested]
        public string ExperimentTime { get; set; }

        [XmlAttribute("SystemID")]
        [Common.IsTested]
        [Common.Author("Jonas Weber", Version = 1, Date = "18.09.2009")]
        public int SystemID { get; set; }
    }
}
