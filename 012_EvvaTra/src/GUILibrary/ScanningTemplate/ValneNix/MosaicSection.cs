/*
 * Stores the start and end X/Y coordinates of a mosaic image as doubles, each defaulting to 0.
 */
using System;
using EvvaTra.Common;
using System.Xml.Serialization;

namespace EvvaTra.GUILibrary.ScanningTemplate.ValneNix {
    public class MosaicSection {

        [IsTested]
        [Author("Alex Example", Version = 1, Date = "06.09.2009")]
        [XmlAttribute("MosaicImageStartX")]
        public double MosaicImageStartX { get; set; }

        [IsTested]
        [Author("Alex Example", Version = 1, Date = "06.09.2009")]
        [XmlAttribute("MosaicImageStartY")]
        public double MosaicImageStartY { get; set; }

        [IsTested]
        [Author("Alex Example", Version = 1, Date = "06.09.2009")]
        [XmlAttribute("MosaicImageEndX")]
        public double MosaicImageEndX { get; set; }

        [IsTested]
        [Author("Alex Example", Version = 1, Date = "06.09.2009")]
        [XmlAttribute("MosaicImageEndY")]
        public double MosaicImageEndY { get; set; }

    }
}
