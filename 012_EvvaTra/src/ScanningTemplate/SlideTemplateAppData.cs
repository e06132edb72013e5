/*
 * Mirrors MatrixAppHeadLineAppData's nine slots, MatrixApp0 to MatrixApp4 and MosaicApp0 to
 * MosaicApp3, but gives each slot its own SlideTemplateData with the full set of carrier layouts.
 * XmlSerializer writes every slot as a child element of the same name. A slot whose element a file
 * lacks keeps the defaults built by SlideTemplateData.
 */
using System.Xml.Serialization;

namespace EvvaTra.ScanningTemplate
{
    public class SlideTemplateAppData
    {
        /// <summary>
        /// Because each slot has its own SlideTemplateData, changing a layout's counts in one slot
        /// leaves the same layout in the other slots untouched; no slot is null after construction.
        /// </summary>
        public SlideTemplateAppData()
        {
            MatrixApp0 = new SlideTemplateData();
            MatrixApp1 = new SlideTemplateData();
            MatrixApp2 = new SlideTemplateData();
            MatrixApp3 = new SlideTemplateData();
            MatrixApp4 = new SlideTemplateData();

            MosaicApp0 = new SlideTemplateData();
            MosaicApp1 = new SlideTemplateData();
            MosaicApp2 = new SlideTemplateData();
            MosaicApp3 = new SlideTemplateData();
        }

        /// <summary>
        /// Stored files are matched on these element names, so changing a name string stops older
        /// files from filling that slot.
        /// </summary>
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        [Common.IsTested]
        [XmlElement("MatrixApp0")]
        public SlideTemplateData MatrixApp0 { get; set; }
        [Common.IsTested]
        [XmlElement("MatrixApp1")]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        public SlideTemplateData MatrixApp1 { get; set; }

        [XmlElement("MatrixApp2")]
        [Common.IsTested]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        public SlideTemplateData MatrixApp2 { get; set; }

        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        [XmlElement("MatrixApp3")]
        [Common.IsTested]
        public SlideTemplateData MatrixApp3 { get; set; }
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        [Common.IsTested]
        [XmlElement("MatrixApp4")]
        public SlideTemplateData MatrixApp4 { get; set; }
        
        [XmlElement("MosaicApp0")]
        [Common.IsTested]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        public SlideTemplateData MosaicApp0 { get; set; }
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        [Common.IsTested]
        [XmlElement("MosaicApp1")]
        public SlideTemplateData MosaicApp1 { get; set; }
        
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        [Common.IsTested]
        [XmlElement("MosaicApp2")]
        public SlideTemplateData MosaicApp2 { get; set; }
        [XmlElement("MosaicApp3")]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        [Common.IsTested]
        public SlideTemplateData MosaicApp3 { get; set; }
    }
}
