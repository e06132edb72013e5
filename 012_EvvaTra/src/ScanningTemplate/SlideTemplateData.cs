/*
 * Builds default scan layouts for eight sample carriers, four well plates and four LabTek chamber
 * slides, each a SlideTemplate with a label, a tooltip, two spacing pairs and two grid counts. The
 * SlideTemplateData constructor first creates all eight templates, whose own constructor sets
 * generic values, and then overwrites those values carrier by carrier. XmlSerializer writes every
 * carrier and every template value as nested elements, so a stored file replaces these defaults
 * only for the elements it contains.
 */
using System.Windows.Forms;
using System;
using System.Xml.Serialization;
using log4net;


namespace EvvaTra.ScanningTemplate
{
    public class SlideTemplateData
    {
        public SlideTemplateData()
        {
            // The templates must exist before the assignments below, and their constructor has to
            // run first, because running it later would reset the carrier-specific values to the
            // generic ones.
            WellPlate384 = new SlideTemplate();
            WellPlate96 = new SlideTemplate();
            WellPlate24 = new SlideTemplate();
            WellPlate1 = new SlideTemplate();
            LabTek8 = new SlideTemplate();
            LabTek4 = new SlideTemplate();
            LabTek2 = new SlideTemplate();
            LabTek1 = new SlideTemplate();

            // A lone {0} format returns the text unchanged; each carrier gets the same string as
            // its label and as its tooltip.
            WellPlate384.Text = string.Format("{0}", "Wellplate with 384 wells (Greiner SensoPlate 781865)");
            WellPlate96.Text = string.Format("{0}", "Wellplate with 96 wells (Greiner SensoPlate 65589x)");
            WellPlate24.Text = string.Format("{0}", "Wellplate with 24 wells (Greiner SensoPlate 66289x)");
            WellPlate1.Text = string.Format("{0}", "Wellplate with 1 wells");
            LabTek8.Text = string.Format("{0}", "Lab-Tek Slide with 8 chambers");
            LabTek4.Text = string.Format("{0}", "Lab-Tek Slide with 4 chambers");
            LabTek2.Text = string.Format("{0}", "Lab-Tek Slide with 2 chambers");
            LabTek1.Text = string.Format("{0}", "Lab-Tek Slide with 1 chambers");

            WellPlate384.ToolTip = string.Format("{0}", "Wellplate with 384 wells (Greiner SensoPlate 781865)");
            WellPlate96.ToolTip = string.Format("{0}", "Wellplate with 96 wells (Greiner SensoPlate 65589x)");
            WellPlate24.ToolTip = string.Format("{0}", "Wellplate with 24 wells (Greiner SensoPlate 66289x)");
            WellPlate1.ToolTip = string.Format("{0}", "Wellplate with 1 wells");
            LabTek8.ToolTip = string.Format("{0}", "Lab-Tek Slide with 8 chambers");
            LabTek4.ToolTip = string.Format("{0}", "Lab-Tek Slide with 4 chambers");
            LabTek2.ToolTip = string.Format("{0}", "Lab-Tek Slide with 2 chambers");
            LabTek1.ToolTip = string.Format("{0}", "Lab-Tek Slide with 1 chambers");

            // Spacing between neighbouring scan fields, equal in X and Y for every carrier; all
            // LabTek entries use 0.
            WellPlate384.DistanceScanFieldX = 500;
            WellPlate96.DistanceScanFieldX = 750;
            WellPlate24.DistanceScanFieldX = 1000;
            WellPlate1.DistanceScanFieldX = 1000;
            LabTek8.DistanceScanFieldX = 0;
            LabTek4.DistanceScanFieldX = 0;
            LabTek2.DistanceScanFieldX = 0;
            LabTek1.DistanceScanFieldX = 0;

            WellPlate384.DistanceScanFieldY = 500;
            WellPlate96.DistanceScanFieldY = 750;
            WellPlate24.DistanceScanFieldY = 1000;
            WellPlate1.DistanceScanFieldY = 1000;
            LabTek8.DistanceScanFieldY = 0;
            LabTek4.DistanceScanFieldY = 0;
            LabTek2.DistanceScanFieldY = 0;
            LabTek1.DistanceScanFieldY = 0;


            // Spacing between neighbouring wells, again equal in X and Y; WellPlate1 and all
            // LabTek entries stay at 0, including LabTek8 with its 2 x 4 chambers.
            WellPlate384.DistanceScanWellX = 4500;
            WellPlate96.DistanceScanWellX = 9000;
            WellPlate24.DistanceScanWellX = 19500;
            WellPlate1.DistanceScanWellX = 0;
            LabTek8.DistanceScanWellX = 0;
            LabTek4.DistanceScanWellX = 0;
            LabTek2.DistanceScanWellX = 0;
            LabTek1.DistanceScanWellX = 0;

            WellPlate384.DistanceScanWellY = 4500;
            WellPlate96.DistanceScanWellY = 9000;
            WellPlate24.DistanceScanWellY = 19500;
            WellPlate1.DistanceScanWellY = 0;
            LabTek8.DistanceScanWellY = 0;
            LabTek4.DistanceScanWellY = 0;
            LabTek2.DistanceScanWellY = 0;
            LabTek1.DistanceScanWellY = 0;


            // #/Well = #/Well in x, z.B. 2 = 2 Spalten pro Well
            WellPlate384.ScanFieldsX = 2;
            WellPlate96.ScanFieldsX = 2;
            WellPlate24.ScanFieldsX = 4;
            WellPlate1.ScanFieldsX = 12;
            LabTek8.ScanFieldsX = 3;
            LabTek4.ScanFieldsX = 3;
            LabTek2.ScanFieldsX = 4;
            LabTek1.ScanFieldsX = 8;

            // Field grids per well. Y matches X except for WellPlate1 (12 x 8), LabTek2 (4 x 6)
            // and LabTek1 (8 x 12). Multiplied by the well counts below, they give the whole grid:
            // the 96-well plate has 12 x 2 = 24 by 8 x 2 = 16 fields, 384 in all, and the 384-well
            // plate has 48 x 32 = 1536.
            WellPlate384.ScanFieldsY = 2;
            WellPlate96.ScanFieldsY = 2;
            WellPlate24.ScanFieldsY = 4;
            WellPlate1.ScanFieldsY = 8;
            LabTek8.ScanFieldsY = 3;
            LabTek4.ScanFieldsY = 3;
            LabTek2.ScanFieldsY = 6;
            LabTek1.ScanFieldsY = 12;

            // #/Well = #/Well in x, z.B. 2 = 2 Wells in X
            WellPlate384.ScanWellsX = 24;
            WellPlate96.ScanWellsX = 12;
            WellPlate24.ScanWellsX = 6;
            WellPlate1.ScanWellsX = 1;
            LabTek8.ScanWellsX = 2;
            LabTek4.ScanWellsX = 1;
            LabTek2.ScanWellsX = 1;
            LabTek1.ScanWellsX = 1;

            // For every carrier, ScanWellsX times ScanWellsY equals the count in its name: 24 x 16
            // = 384, 12 x 8 = 96, 6 x 4 = 24, and 2 x 4 = 8 for LabTek8.
            WellPlate384.ScanWellsY = 16;
            WellPlate96.ScanWellsY = 8; 
            WellPlate24.ScanWellsY = 4; 
            WellPlate1.ScanWellsY = 1;  
            LabTek8.ScanWellsY = 4;   
            LabTek4.ScanWellsY = 4;  
            LabTek2.ScanWellsY = 2;     
            LabTek1.ScanWellsY = 1;    

        }

        /// <summary>
        /// Each carrier's element name matches its property; a file that lacks one keeps the layout
        /// set in the constructor.
        /// </summary>
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        [Common.IsTested]
        [XmlElement("WellPlate384")]
        public SlideTemplate WellPlate384 { get; set; }
        [XmlElement("WellPlate96")]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        [Common.IsTested]
        public SlideTemplate WellPlate96 { get; set; }

        [Common.IsTested]
        [XmlElement("WellPlate24")]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        public SlideTemplate WellPlate24 { get; set; }
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        [XmlElement("WellPlate1")]
        [Common.IsTested]
        public SlideTemplate WellPlate1 { get; set; }
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        [XmlElement("LabTek8")]
        [Common.IsTested]
        public SlideTemplate LabTek8 { get; set; }

        [XmlElement("LabTek4")]
        [Common.IsTested]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        public SlideTemplate LabTek4 { get; set; }
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        [Common.IsTested]
        [XmlElement("LabTek2")]
        public SlideTemplate LabTek2 { get; set; }
        [XmlElement("LabTek1")]
        [Common.IsTested]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        public SlideTemplate LabTek1 { get; set; }
    }

    /// <summary>
    /// One carrier layout; every member is written as its own child element, not as an attribute.
    /// </summary>
    public class SlideTemplate
    {
        /// <summary>
        /// Generic values for any template not given specific ones: a single well holding a 3 x 3
        /// field grid with zero spacing. SlideTemplateData replaces all of them except ThumbNail
        /// for its eight carriers.
        /// </summary>
        public SlideTemplate()
        {
            ThumbNail = string.Format("{0}", "not implemented feature");
            ToolTip = string.Format("{0}", "Alrinor Scanning Template");
            Text = string.Format("{0}", "Alrinor Scanning Template");

            DistanceScanFieldX = 0;
            DistanceScanFieldY = 0;
            DistanceScanWellX = 0;
            DistanceScanWellY = 0;
            ScanFieldsX = 3;
            ScanFieldsY = 3;
            ScanWellsX = 1;
            ScanWellsY = 1;
        }

        /// <summary>
        /// Keeps its constructor string for every carrier, since SlideTemplateData never assigns
        /// it.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        [XmlElement("ThumbNail")]
        public string ThumbNail { get; set; }
        [XmlElement("ToolTip")]
        [Common.IsTested]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        public string ToolTip { get; set; }
        [Common.IsTested]
        [XmlElement("Text")]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        public string Text { get; set; }
        /// <summary>
        /// Spacings are doubles and counts are ints; there is no range check, so zero or negative
        /// values are stored and serialized as given.
        /// </summary>
        [Common.IsTested]
        [XmlElement("DistanceScanFieldX")]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        public double DistanceScanFieldX { get; set; }
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        [Common.IsTested]
        [XmlElement("DistanceScanFieldY")]
        public double DistanceScanFieldY { get; set; }
        [Common.IsTested]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        [XmlElement("DistanceScanWellX")]
        public double DistanceScanWellX { get; set; }
        [XmlElement("DistanceScanWellY")]
        [Common.IsTested]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        public double DistanceScanWellY { get; set; }
        /// <summary>
        /// Counts fields inside one well, while ScanWellsX counts wells; their product is the
        /// number of field columns across the carrier, 3 x 1 = 3 with these defaults.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        [XmlElement("ScanFieldsX")]
        public int ScanFieldsX { get; set; }

        [Common.IsTested]
        [XmlElement("ScanFieldsY")]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        public int ScanFieldsY { get; set; }
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        [XmlElement("ScanWellsX")]
        [Common.IsTested]
        public int ScanWellsX { get; set; }
        [XmlElement("ScanWellsY")]
        [Common.Author("Jonas Weber", Version = 1, Date = "27.08.2010")]
        [Common.IsTested]
        public int ScanWellsY { get; set; }
    }
}
