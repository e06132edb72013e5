/*
 * Holds nine display headers, five matrix slots and four mosaic slots, each a separate
 * MatrixAppHeadLine built in the constructor, so no slot is null after construction. XmlSerializer
 * writes each slot as a child element. Inside a header, the thumbnail, visibility and text become
 * attributes, while Color and Font are excluded. After a load those two therefore always show the
 * constructor defaults, Silver and bold 9.75-point Arial, whatever was chosen before saving.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using System.Xml.Serialization;

namespace EvvaTra.ScanningTemplate
{
    public class MatrixAppHeadLineAppData
    {
        /// <summary>
        /// Separate instances keep an edit to one header from showing in another; a slot whose
        /// element is absent from a file keeps this default header.
        /// </summary>
        public MatrixAppHeadLineAppData()
        {
            MatrixApp0 = new MatrixAppHeadLine();
            MatrixApp1 = new MatrixAppHeadLine();
            MatrixApp2 = new MatrixAppHeadLine();
            MatrixApp3 = new MatrixAppHeadLine();
            MatrixApp4 = new MatrixAppHeadLine();

            MosaicApp0 = new MatrixAppHeadLine();
            MosaicApp1 = new MatrixAppHeadLine();
            MosaicApp2 = new MatrixAppHeadLine();
            MosaicApp3 = new MatrixAppHeadLine();
        }

        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        [Common.IsTested]
        [XmlElement("MatrixApp0")]
        public MatrixAppHeadLine MatrixApp0 { get; set; }
        [Common.IsTested]
        [XmlElement("MatrixApp1")]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        public MatrixAppHeadLine MatrixApp1 { get; set; }
        [XmlElement("MatrixApp2")]
        [Common.IsTested]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        public MatrixAppHeadLine MatrixApp2 { get; set; }

        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        [XmlElement("MatrixApp3")]
        [Common.IsTested]
        public MatrixAppHeadLine MatrixApp3 { get; set; }
        [XmlElement("MatrixApp4")]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        [Common.IsTested]
        public MatrixAppHeadLine MatrixApp4 { get; set; }
        
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        [Common.IsTested]
        [XmlElement("MosaicApp0")]
        public MatrixAppHeadLine MosaicApp0 { get; set; }
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        [Common.IsTested]
        [XmlElement("MosaicApp1")]
        public MatrixAppHeadLine MosaicApp1 { get; set; }
        
        [XmlElement("MosaicApp2")]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        [Common.IsTested]
        public MatrixAppHeadLine MosaicApp2 { get; set; }
        [Common.IsTested]
        [XmlElement("MosaicApp3")]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        public MatrixAppHeadLine MosaicApp3 { get; set; }
    }
    
    /// <summary>
    /// Describes one header's look; the constructor values apply to anything a file does not
    /// supply.
    /// </summary>
    public class MatrixAppHeadLine
    {
        /// <summary>
        /// A format string of just {0} returns its argument unchanged, so Text starts as the
        /// literal; ThumbNail starts empty, not null.
        /// </summary>
        public MatrixAppHeadLine()
        {
            Text = string.Format("{0}", "Scanning Template");
            Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            ThumbNail = string.Empty;
            Color = Color.Silver;
            Visible = true;
        }
        [Common.IsTested]
        [XmlAttribute("ThumbNail")]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        public string ThumbNail { get; set; }
        [XmlAttribute("Visible")]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        [Common.IsTested]
        public bool Visible { get; set; }
        /// <summary>
        /// XmlIgnore keeps Color out of the file, so any custom color is lost on a save-and-load
        /// round trip.
        /// </summary>
        [Common.IsTested]
        [XmlIgnore]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        public Color Color { get; set; }
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        [Common.IsTested]
        [XmlAttribute("Text")]
        public string Text { get; set; }
        /// <summary>
        /// Also excluded from XML, so a reloaded header always uses the Font built in the
        /// constructor.
        /// </summary>
        [Common.IsTested]
        [XmlIgnore]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        public System.Drawing.Font Font { get; set; }
    }
}
