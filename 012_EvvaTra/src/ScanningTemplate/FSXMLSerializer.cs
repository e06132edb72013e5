/*
 * Stores the scanning template's settings, color schemes, wells, scan fields and application
 * folder paths as XML, through nested data classes whose public fields carry XmlSerializer
 * attributes. Each nested class mirrors a runtime object and has copy methods that move values
 * between that object and its serializable form, turning Color values into hex strings on the way
 * out and back again where needed. Every SaveToXMLFile deletes an existing target file and then
 * writes through the generic FSSerializer in XML mode. Loading deserializes into a fresh instance,
 * which is then either copied into the current object or returned to the caller. ScanFieldMatrix
 * is the top-level document: one ControlProperties entry plus flat Well and Field arrays built
 * from the jagged runtime matrices in the order slide, well column, well row, field column, field
 * row.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Drawing.Design;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using EvvaTra.Common.Service;
using EvvaTra.Common;

namespace EvvaTra.ScanningTemplate
{
    /// <summary>
    /// This class combines all serialized classes for c#.
    /// </summary>
    public class FSXMLSerializer
    {
        #region public classes
        /// <summary>
        /// This class XML serializes the folder locations of the application.
        /// </summary>
        [XmlRoot("FolderLocations")]
        [System.Serializable()]
        public class FolderLocations
        {
            /// <summary>
            /// Header text that AddMetaInformations sets just before each save. Within this class
            /// it is only written and copied, never used to build a path.
            /// </summary>
            [XmlElement("Manufactor")]
            public string Manufactor;

            /// <summary>
            /// Save timestamp made of the current culture's long date, a " | " separator and the
            /// short time. It is kept as text and never parsed, so files written under another
            /// culture still load.
            /// </summary>
            [XmlElement("CurrentDate")]
            public string CurrentDate;

            /// <summary>
            /// Each path below is a plain string element. Nothing in this class checks that it
            /// exists or normalizes it, on save or on load.
            /// </summary>
            [XmlElement("MediaPathAlternative")]
            public string MediaPathAlternative;

            [XmlElement("MediaPath")]
            public string MediaPath;

            [XmlElement("PathSettings")]
            public string PathSettings;

            [XmlElement("ExperimenterPath")]
            public string ExperimenterPath;

            [XmlElement("ScanningTemplatePath")]
            public string ScanningTemplatePath;

            [XmlElement("ColorSchemaPath")]
            public string ColorSchemaPath;

            [XmlElement("MosaicSectionPath")]
            public string MosaicSectionPath;

            [XmlElement("MarkAndFindPath")]
            public string MarkAndFindPath;

            [XmlElement("LifConverterPath")]
            public string LifConverterPath;

            [XmlElement("SelfTestScriptPath")]
            public string SelfTestScriptPath;

            /// <summary>
            /// The thirty self-test path fields follow one naming grid of two prefixes, five
            /// indices and three suffixes. Each is its own element, so adding one means adding the
            /// field, its XmlElement name and its line in CopyXMLDataToThis.
            /// </summary>
            [XmlElement("SelfTestMA_A0_SP5_Path")]
            public string SelfTestMA_A0_SP5_Path;

            [XmlElement("SelfTestMA_A1_SP5_Path")]
            public string SelfTestMA_A1_SP5_Path;

            [XmlElement("SelfTestMA_A2_SP5_Path")]
            public string SelfTestMA_A2_SP5_Path;

            [XmlElement("SelfTestMA_A3_SP5_Path")]
            public string SelfTestMA_A3_SP5_Path;

            [XmlElement("SelfTestMA_A4_SP5_Path")]
            public string SelfTestMA_A4_SP5_Path;

            [XmlElement("SelfTestMO_A0_SP5_Path")]
            public string SelfTestMO_A0_SP5_Path;

            [XmlElement("SelfTestMO_A1_SP5_Path")]
            public string SelfTestMO_A1_SP5_Path;

            [XmlElement("SelfTestMO_A2_SP5_Path")]
            public string SelfTestMO_A2_SP5_Path;

            [XmlElement("SelfTestMO_A3_SP5_Path")]
            public string SelfTestMO_A3_SP5_Path;

            [XmlElement("SelfTestMO_A4_SP5_Path")]
            public string SelfTestMO_A4_SP5_Path;

            [XmlElement("SelfTestMA_A0_SPE_Path")]
            public string SelfTestMA_A0_SPE_Path;

            [XmlElement("SelfTestMA_A1_SPE_Path")]
            public string SelfTestMA_A1_SPE_Path;

            [XmlElement("SelfTestMA_A2_SPE_Path")]
            public string SelfTestMA_A2_SPE_Path;

            [XmlElement("SelfTestMA_A3_SPE_Path")]
            public string SelfTestMA_A3_SPE_Path;

            [XmlElement("SelfTestMA_A4_SPE_Path")]
            public string SelfTestMA_A4_SPE_Path;

            [XmlElement("SelfTestMO_A0_SPE_Path")]
            public string SelfTestMO_A0_SPE_Path;

            [XmlElement("SelfTestMO_A1_SPE_Path")]
            public string SelfTestMO_A1_SPE_Path;

            [XmlElement("SelfTestMO_A2_SPE_Path")]
            public string SelfTestMO_A2_SPE_Path;

            [XmlElement("SelfTestMO_A3_SPE_Path")]
            public string SelfTestMO_A3_SPE_Path;

            [XmlElement("SelfTestMO_A4_SPE_Path")]
            public string SelfTestMO_A4_SPE_Path;

            [XmlElement("SelfTestMA_A0_LSI_Path")]
            public string SelfTestMA_A0_LSI_Path;

            [XmlElement("SelfTestMA_A1_LSI_Path")]
            public string SelfTestMA_A1_LSI_Path;

            [XmlElement("SelfTestMA_A2_LSI_Path")]
            public string SelfTestMA_A2_LSI_Path;

            [XmlElement("SelfTestMA_A3_LSI_Path")]
            public string SelfTestMA_A3_LSI_Path;

            [XmlElement("SelfTestMA_A4_LSI_Path")]
            public string SelfTestMA_A4_LSI_Path;

            [XmlElement("SelfTestMO_A0_LSI_Path")]
            public string SelfTestMO_A0_LSI_Path;

            [XmlElement("SelfTestMO_A1_LSI_Path")]
            public string SelfTestMO_A1_LSI_Path;

            [XmlElement("SelfTestMO_A2_LSI_Path")]
            public string SelfTestMO_A2_LSI_Path;

            [XmlElement("SelfTestMO_A3_LSI_Path")]
            public string SelfTestMO_A3_LSI_Path;

            [XmlElement("SelfTestMO_A4_LSI_Path")]
            public string SelfTestMO_A4_LSI_Path;

            /// <summary>
            /// Stamps the two header fields. SaveToXMLFile calls this right before serializing, so
            /// every saved paths file carries the time of that save rather than a date that came
            /// from an earlier load.
            /// </summary>
            public void AddMetaInformations()
            {
                this.CurrentDate = DateTime.Now.ToLongDateString() + " | " + DateTime.Now.ToShortTimeString();
                this.Manufactor = "Alrinor Microsystems -- All path need for the MatrixScreener";
            }

            /// <summary>
            /// XmlSerializer always produces a new object, so LoadFromXMLFile copies that result
            /// into this instance member by member, covering each serialized field. The strings are
            /// shared references, which cannot leak changes because strings are immutable. A null
            /// argument throws on the first member access.
            /// </summary>
            public void CopyXMLDataToThis(FSXMLSerializer.FolderLocations flo)
            {
                this.ScanningTemplatePath = flo.ScanningTemplatePath;
                this.MediaPathAlternative = flo.MediaPathAlternative;

                this.SelfTestScriptPath = flo.SelfTestScriptPath;
                this.MosaicSectionPath = flo.MosaicSectionPath;
                this.ExperimenterPath = flo.ExperimenterPath;
                this.MarkAndFindPath = flo.MarkAndFindPath;
                this.LifConverterPath = flo.LifConverterPath;
                this.ColorSchemaPath = flo.ColorSchemaPath;

                this.PathSettings = flo.PathSettings;
                this.CurrentDate = flo.CurrentDate;
                this.Manufactor = flo.Manufactor;
                this.MediaPath = flo.MediaPath;
                this.SelfTestMA_A0_SP5_Path = flo.SelfTestMA_A0_SP5_Path;
                this.SelfTestMA_A1_SP5_Path = flo.SelfTestMA_A1_SP5_Path;
                this.SelfTestMA_A2_SP5_Path = flo.SelfTestMA_A2_SP5_Path;
                this.SelfTestMA_A3_SP5_Path = flo.SelfTestMA_A3_SP5_Path;
                this.SelfTestMA_A4_SP5_Path = flo.SelfTestMA_A4_SP5_Path;
                this.SelfTestMO_A0_SP5_Path = flo.SelfTestMO_A0_SP5_Path;
                this.SelfTestMO_A1_SP5_Path = flo.SelfTestMO_A1_SP5_Path;
                this.SelfTestMO_A2_SP5_Path = flo.SelfTestMO_A2_SP5_Path;
                this.SelfTestMO_A3_SP5_Path = flo.SelfTestMO_A3_SP5_Path;
                this.SelfTestMO_A4_SP5_Path = flo.SelfTestMO_A4_SP5_Path;
                this.SelfTestMA_A0_SPE_Path = flo.SelfTestMA_A0_SPE_Path;
                this.SelfTestMA_A1_SPE_Path = flo.SelfTestMA_A1_SPE_Path;
                this.SelfTestMA_A2_SPE_Path = flo.SelfTestMA_A2_SPE_Path;
                this.SelfTestMA_A3_SPE_Path = flo.SelfTestMA_A3_SPE_Path;
                this.SelfTestMA_A4_SPE_Path = flo.SelfTestMA_A4_SPE_Path;
                this.SelfTestMO_A0_SPE_Path = flo.SelfTestMO_A0_SPE_Path;
                this.SelfTestMO_A1_SPE_Path = flo.SelfTestMO_A1_SPE_Path;
                this.SelfTestMO_A2_SPE_Path = flo.SelfTestMO_A2_SPE_Path;
                this.SelfTestMO_A3_SPE_Path = flo.SelfTestMO_A3_SPE_Path;
                this.SelfTestMO_A4_SPE_Path = flo.SelfTestMO_A4_SPE_Path;
                this.SelfTestMA_A0_LSI_Path = flo.SelfTestMA_A0_LSI_Path;
                this.SelfTestMA_A1_LSI_Path = flo.SelfTestMA_A1_LSI_Path;
                this.SelfTestMA_A2_LSI_Path = flo.SelfTestMA_A2_LSI_Path;
                this.SelfTestMA_A3_LSI_Path = flo.SelfTestMA_A3_LSI_Path;
                this.SelfTestMA_A4_LSI_Path = flo.SelfTestMA_A4_LSI_Path;
                this.SelfTestMO_A0_LSI_Path = flo.SelfTestMO_A0_LSI_Path;
                this.SelfTestMO_A1_LSI_Path = flo.SelfTestMO_A1_LSI_Path;
                this.SelfTestMO_A2_LSI_Path = flo.SelfTestMO_A2_LSI_Path;
                this.SelfTestMO_A3_LSI_Path = flo.SelfTestMO_A3_LSI_Path;
                this.SelfTestMO_A4_LSI_Path = flo.SelfTestMO_A4_LSI_Path;
            }

            /// <summary>
            /// Reads the paths file from the same folder that SaveToXMLFile writes to, with metaTag
            /// put in front of the fixed file name. For example, metaTag "Lab1" reads "&lt;settings
            /// folder&gt;\Lab1ApplicationPaths.xml". This method does not create the folder. If
            /// LoadFromFile returns null, CopyXMLDataToThis throws on its first access.
            /// </summary>
            public void LoadFromXMLFile(String metaTag)
            {
                // The folder is the application data directory from the file-system helper plus a
                // fixed subpath. SaveToXMLFile builds the same string separately, so both must
                // change together or saved files will not be found on load.
                string targetPath = 
                    new ALRATO.IA.FSFileSystem().GetApplicationDataDirectoryName()
                    + "\\Alrinor Microsystems\\LAS AF\\MatrixScreener\\Settings";

                // metaTag is joined directly to the fixed suffix with no separator. Different tags
                // therefore give different files in the same folder.
                string xmlName = targetPath + "\\" + metaTag + "ApplicationPaths.xml";

                // 1. Create Serializer Object
                FSSerializer<FSXMLSerializer.FolderLocations> wc = new FSSerializer<FSXMLSerializer.FolderLocations>();

                // 2. Load internal Structure
                FSXMLSerializer.FolderLocations flo = wc.LoadFromFile(xmlName, FSSerializerTyp.IsXML);

                // 3. Copy the Structur to the local data of this object
                this.CopyXMLDataToThis(flo);
            }

            /// <summary>
            /// Makes sure the settings folder exists, removes any earlier file of the same name,
            /// restamps the header and writes this instance as XML. Because the delete comes before
            /// the write, a failing serialization leaves no file behind rather than the previous
            /// one.
            /// </summary>
            public void SaveToXMLFile(String metaTag)
            {
                string targetPath =
                    new ALRATO.IA.FSFileSystem().GetApplicationDataDirectoryName()
                    + "\\Alrinor Microsystems\\LAS AF\\MatrixScreener\\Settings";

                // CreateDirectory builds every missing level of the path, so the first save on a
                // machine works even when none of the subfolders exist yet.
                if (!Directory.Exists(targetPath))
                {
                    Directory.CreateDirectory(targetPath);
                }

                string xmlName = targetPath + "\\" + metaTag + "ApplicationPaths.xml";

                // Deleting first makes the serializer start from no file. File.Delete throws if
                // the file is read-only or locked by another process, and that stops the save
                // before anything is written.
                if (File.Exists(xmlName))
                {
                        File.Delete(xmlName);
                }
                // Runs after the path checks so the timestamp matches the moment of writing. It
                // overwrites any Manufactor and CurrentDate values that were copied in by an
                // earlier load.
                this.AddMetaInformations(); 

                // 1. Create Serializer Object
                FSSerializer<FSXMLSerializer.FolderLocations> wc = new FSSerializer<FSXMLSerializer.FolderLocations>();

                // 2. Save the object instance
                wc.SaveToFile(this, xmlName, FSSerializerTyp.IsXML);
            }
            
        }




        /// <summary>
        /// This class XML serializes a Colorschema object.
        /// </summary>
        [XmlRoot("CustomizedColorSchema")]
        [System.Serializable()]
        public class ColorSchema
        {
            /// <summary>
            /// The field Manufactor maps to the element name SkinManufactor. Renaming the element
            /// would stop existing schema files from filling this field.
            /// </summary>
            [XmlElement("SkinManufactor")]
            public string Manufactor;

            /// <summary>
            /// CopyColorSchemaToThis fills this from ColorDesigns.ToString(), so it holds the enum
            /// member's name. No method here turns it back into the enum.
            /// </summary>
            [XmlElement("NameOfSchema")]
            public string NameOfSchema;

            [XmlElement("CurrentDate")]
            public string CurrentDate;

            /// <summary>
            /// This and the color members that follow hold text from FSConvert.ColorToHex, and
            /// GetColorSchemaFromThis turns them back with FSConvert.HexToColor. Only that text
            /// reaches the XML, so a round trip depends on the two converters matching.
            /// </summary>
            [XmlElement("DescriptionTextColor")]
            public string DescriptionTextColor;

            [XmlElement("AgendaTextColor")]
            public string AgendaTextColor;

            [XmlElement("TextColorWellplateDescription")]
            public string TextColorWellplateDescription;

            [XmlElement("TextFillColorTextBox")]
            public string TextFillColorTextBox;

            [XmlElement("TextColorTextBox")]
            public string TextColorTextBox;

            [XmlElement("ColorWellOutline")]
            public string ColorWellOutline;

            [XmlElement("ColorWellFilled")]
            public string ColorWellFilled;

            [XmlElement("ColorSelectedFields")]
            public string ColorSelectedFields;

            [XmlElement("ColorScanFieldBoundary")]
            public string ColorScanFieldBoundary;

            [XmlElement("ColorRubberBand")]
            public string ColorRubberBand;

            [XmlElement("ColorInActiveScanField")]
            public string ColorInActiveScanField;

            [XmlElement("ColorCurrentScanField")]
            public string ColorCurrentScanField;

            [XmlElement("ColorActiveScanField")]
            public string ColorActiveScanField;

            /// <summary>
            /// XmlArray with XmlArrayItem writes one JobColors element that wraps one ColorItem
            /// element per entry, in array order. GetColorSchemaFromThis keeps that order when it
            /// converts to Color.
            /// </summary>
            [XmlArray("JobColors")]
            [XmlArrayItem("ColorItem")]
            public string[] JobColors;

            /// <summary>
            /// Builds a new ColorTemplate each call: every named color string goes through
            /// FSConvert.HexToColor, then the job colors are converted one by one into a Color
            /// array of the same length. The result shares nothing mutable with this object.
            /// </summary>
            public ColorTemplate GetColorSchemaFromThis()
            {
                ColorTemplate retTemp = new ColorTemplate();

                retTemp.DescriptionTextColor = FSConvert.HexToColor(DescriptionTextColor);
                retTemp.AgendaTextColor = FSConvert.HexToColor(AgendaTextColor);
                retTemp.TextColorWellplateDescription = FSConvert.HexToColor(TextColorWellplateDescription);
                retTemp.TextFillColorTextBox = FSConvert.HexToColor(TextFillColorTextBox);
                retTemp.TextColorTextBox = FSConvert.HexToColor(TextColorTextBox);
                retTemp.ColorWellOutline = FSConvert.HexToColor(ColorWellOutline);
                retTemp.ColorWellFilled = FSConvert.HexToColor(ColorWellFilled);
                retTemp.ColorSelectedFields = FSConvert.HexToColor(ColorSelectedFields);
                retTemp.ColorScanFieldBoundary = FSConvert.HexToColor(ColorScanFieldBoundary);
                retTemp.ColorRubberBand = FSConvert.HexToColor(ColorRubberBand);
                retTemp.ColorInActiveScanField = FSConvert.HexToColor(ColorInActiveScanField);
                retTemp.ColorCurrentScanField = FSConvert.HexToColor(ColorCurrentScanField);
                retTemp.ColorActiveScanField = FSConvert.HexToColor(ColorActiveScanField);

                // JobColors has to be non-null because Length is read directly. An empty array
                // gives an empty Color array. Three ColorItem entries fill col[0], col[1] and
                // col[2] in file order, with i acting as the write index.
                int counter = JobColors.Length;
                Color[] col = new Color[counter];
                int i = 0;
                foreach (string one in JobColors)
                {
                    col[i] = FSConvert.HexToColor(one);
                    i++;
                }
                retTemp.JobColors = col;

                return retTemp;
            }

            /// <summary>
            /// Prepares this object for saving from a live ColorTemplate. It writes fixed header
            /// text and the current timestamp, stores the schema enum's name and converts every
            /// Color with FSConvert.ColorToHex. Both cde and cde.JobColors must be non-null.
            /// </summary>
            public void CopyColorSchemaToThis(ColorTemplate cde, ColorDesigns nameOfSchema)
            {
                this.Manufactor = "Alrinor Microsystems -- Color Design Template for MatrixScreener";
                this.CurrentDate = DateTime.Now.ToLongDateString() + " | " + DateTime.Now.ToShortTimeString();
                this.NameOfSchema = nameOfSchema.ToString();
                this.DescriptionTextColor = FSConvert.ColorToHex(cde.DescriptionTextColor);
                this.AgendaTextColor = FSConvert.ColorToHex(cde.AgendaTextColor);
                this.TextColorWellplateDescription = FSConvert.ColorToHex(cde.TextColorWellplateDescription);
                this.TextFillColorTextBox = FSConvert.ColorToHex(cde.TextFillColorTextBox);
                this.TextColorTextBox = FSConvert.ColorToHex(cde.TextColorTextBox);
                this.ColorWellOutline =  FSConvert.ColorToHex(cde.ColorWellOutline);
                this.ColorWellFilled =  FSConvert.ColorToHex(cde.ColorWellFilled);
                this.ColorSelectedFields =  FSConvert.ColorToHex(cde.ColorSelectedFields);
                this.ColorScanFieldBoundary =  FSConvert.ColorToHex(cde.ColorScanFieldBoundary);
                this.ColorRubberBand =  FSConvert.ColorToHex(cde.ColorRubberBand);
                this.ColorInActiveScanField =  FSConvert.ColorToHex(cde.ColorInActiveScanField);
                this.ColorCurrentScanField = FSConvert.ColorToHex(cde.ColorCurrentScanField);
                this.ColorActiveScanField = FSConvert.ColorToHex(cde.ColorActiveScanField);

                // The job colors go into a new string array, so later edits to the template's
                // Color array do not reach this object. count keeps sarray in the same order as
                // the template.
                int colLen = cde.JobColors.Length;
                string[] sarray = new string[colLen];
                int count = 0;
                foreach (Color col in cde.JobColors)
                {
                    sarray[count] = FSConvert.ColorToHex(col);
                    count++;
                }
                this.JobColors = sarray;
            }

            /// <summary>
            /// Takes only the color strings and the JobColors array from a deserialized instance.
            /// The array is assigned by reference, so this object and cse share the same string
            /// array afterwards.
            /// </summary>
            public void CopyXMLDataToThis(FSXMLSerializer.ColorSchema cse)
            {
                this.DescriptionTextColor = cse.DescriptionTextColor;
                this.AgendaTextColor = cse.AgendaTextColor;
                this.TextColorWellplateDescription = cse.TextColorWellplateDescription;
                this.TextFillColorTextBox = cse.TextFillColorTextBox;
                this.TextColorTextBox = cse.TextColorTextBox;
                this.ColorWellOutline = cse.ColorWellOutline;
                this.ColorWellFilled = cse.ColorWellFilled;
                this.ColorSelectedFields = cse.ColorSelectedFields;
                this.ColorScanFieldBoundary = cse.ColorScanFieldBoundary;
                this.ColorRubberBand = cse.ColorRubberBand;
                this.ColorInActiveScanField = cse.ColorInActiveScanField;
                this.ColorCurrentScanField = cse.ColorCurrentScanField;
                this.ColorActiveScanField = cse.ColorActiveScanField;
                this.JobColors = cse.JobColors;
            }

            /// <summary>
            /// Takes a full file path, whereas FolderLocations builds its own. The file is
            /// deserialized into a temporary instance, which is then copied into this object.
            /// </summary>
            public void LoadFromXMLFile(String xmlFileName)
            {
                // 1. Create Serializer Object
                FSSerializer<FSXMLSerializer.ColorSchema> wc = new FSSerializer<FSXMLSerializer.ColorSchema>();

                // 2. Create the internal type
                ColorSchema csma = wc.LoadFromFile(xmlFileName, EvvaTra.Common.FSSerializerTyp.IsXML);

                // 3. Copy one serialized xmldocument to this object
                this.CopyXMLDataToThis(csma);
            }


            /// <summary>
            /// Removes any existing file at that path before writing. The containing folder is not
            /// created here and must already exist.
            /// </summary>
            public void SaveToXMLFile(String xmlFileName)
            {
                if (File.Exists(xmlFileName))
                {
                    File.Delete(xmlFileName);
                }


                // 1. Create Serializer Object
                FSSerializer<FSXMLSerializer.ColorSchema> wc = new FSSerializer<FSXMLSerializer.ColorSchema>();

                // 2. Store the typ
                wc.SaveToFile(this,xmlFileName,  EvvaTra.Common.FSSerializerTyp.IsXML);
            }
        }

        /// <summary>
        /// This class XML serializes a ScanWell object.
        /// </summary>
        [XmlRoot("Well")]
        [System.Serializable()]
        public class Well
        {
            /// <summary>
            /// Each value of a well is written as an XML attribute, so a Well element has no child
            /// elements. Each attribute mirrors the ScanWell member of the same name.
            /// </summary>
            [XmlAttribute("SlideNo")]
            public int SlideNo;

            [XmlAttribute("WellX")]
            public int WellX;

            [XmlAttribute("WellY")]
            public int WellY;

            [XmlAttribute("MosaicSingleImageHeight")]
            public double MosaicSingleImageHeight;

            [XmlAttribute("MosaicTileImageOverlapX")]
            public double MosaicTileImageOverlapX;

            [XmlAttribute("MosaicTileImageOverlapY")]
            public double MosaicTileImageOverlapY;

            [XmlAttribute("MosaicScanImageRotation")]
            public double MosaicScanImageRotation;

            [XmlAttribute("MosaicSingleImageWidth")]
            public double MosaicSingleImageWidth;

            [XmlAttribute("MosaicImageStartX")]
            public double MosaicImageStartX;

            [XmlAttribute("MosaicImageStartY")]
            public double MosaicImageStartY;

            [XmlAttribute("MosaicImageHeight")]
            public double MosaicImageHeight;

            [XmlAttribute("MosaicImageWidth")]
            public double MosaicImageWidth;

            [XmlAttribute("MosaicImageEndX")]
            public double MosaicImageEndX;

            [XmlAttribute("MosaicImageEndY")]
            public double MosaicImageEndY;

            [XmlAttribute("MosaicFlipImage")]
            public bool MosaicFlipImage;

            [XmlAttribute("FieldXStartCoordinate")]
            public double FieldXStartCoordinate;

            [XmlAttribute("FieldYStartCoordinate")]
            public double FieldYStartCoordinate;

            /// <summary>
            /// The scan field diameter, offsets and field counts are ints, while the mosaic and
            /// start coordinates above are doubles. XmlSerializer writes both kinds
            /// culture-independently.
            /// </summary>
            [XmlAttribute("ScanFieldDiameter")]
            public int ScanFieldDiameter;

            [XmlAttribute("WellXOffset")]
            public int WellXOffset;

            [XmlAttribute("WellYOffset")]
            public int WellYOffset;

            /// <summary>
            /// XCountOfFields and YCountOfFields set the size of this well's field grid.
            /// InitFieldDataMatrix uses them to size and walk the Field array, so they must match
            /// the runtime field matrix for this well.
            /// </summary>
            [XmlAttribute("XCountOfFields")]
            public int XCountOfFields;

            [XmlAttribute("YCountOfFields")]
            public int YCountOfFields;

            /// <summary>
            /// An enum attribute is written as the member's name. Renaming a ScanWellIndicator
            /// member makes files that contain the old name fail to deserialize.
            /// </summary>
            [XmlAttribute("Indicator")]
            public ScanWellIndicator Indicator;

            /// <summary>
            /// Returns a new ScanWell with every attribute value copied across one to one.
            /// CopyDataToSerializer does the reverse, and InitFieldDataMatrix repeats the same
            /// assignments inline, so a new member has to be added in each of these places.
            /// </summary>
            public ScanWell GetDataFromSerializer()
            {
                ScanWell scanWell = new ScanWell();
                scanWell.SlideNo = this.SlideNo;
                scanWell.WellX = this.WellX;
                scanWell.WellY = this.WellY;
                scanWell.MosaicImageEndX = this.MosaicImageEndX;
                scanWell.MosaicImageEndY = this.MosaicImageEndY;
                scanWell.MosaicImageHeight = this.MosaicImageHeight;
                scanWell.MosaicImageStartX = this.MosaicImageStartX;
                scanWell.MosaicImageStartY = this.MosaicImageStartY;
                scanWell.MosaicImageWidth = this.MosaicImageWidth;
                scanWell.MosaicScanImageRotation = this.MosaicScanImageRotation;
                scanWell.MosaicSingleImageHeight = this.MosaicSingleImageHeight;
                scanWell.MosaicSingleImageWidth = this.MosaicSingleImageWidth;
                scanWell.MosaicTileImageOverlapX = this.MosaicTileImageOverlapX;
                scanWell.MosaicTileImageOverlapY = this.MosaicTileImageOverlapY;
                scanWell.MosaicFlipImage = this.MosaicFlipImage;
                scanWell.FieldXStartCoordinate = this.FieldXStartCoordinate;
                scanWell.FieldYStartCoordinate = this.FieldYStartCoordinate;

                scanWell.WellXOffset = this.WellXOffset;     
                scanWell.WellYOffset = this.WellYOffset; 
                scanWell.XCountOfFields = this.XCountOfFields;
                scanWell.YCountOfFields = this.YCountOfFields;
                scanWell.ScanFieldDiameter = this.ScanFieldDiameter; 
                scanWell.Indicator = this.Indicator;

                return scanWell;
            }

            /// <summary>
            /// Overwrites every field of this record from a live ScanWell. The argument must be
            /// non-null.
            /// </summary>
            public void CopyDataToSerializer(ScanWell scanWell)
            {
                this.SlideNo = scanWell.SlideNo;
                this.WellX = scanWell.WellX;
                this.WellY = scanWell.WellY;
                this.MosaicImageEndX = scanWell.MosaicImageEndX;
                this.MosaicImageEndY = scanWell.MosaicImageEndY;
                this.MosaicImageHeight = scanWell.MosaicImageHeight;
                this.MosaicImageStartX = scanWell.MosaicImageStartX;
                this.MosaicImageStartY = scanWell.MosaicImageStartY;
                this.MosaicImageWidth = scanWell.MosaicImageWidth;
                this.MosaicScanImageRotation = scanWell.MosaicScanImageRotation;
                this.MosaicSingleImageHeight = scanWell.MosaicSingleImageHeight;
                this.MosaicSingleImageWidth = scanWell.MosaicSingleImageWidth;
                this.MosaicTileImageOverlapX = scanWell.MosaicTileImageOverlapX;
                this.MosaicTileImageOverlapY = scanWell.MosaicTileImageOverlapY;
                this.MosaicFlipImage = scanWell.MosaicFlipImage;
                this.FieldXStartCoordinate = scanWell.FieldXStartCoordinate;
                this.FieldYStartCoordinate = scanWell.FieldYStartCoordinate;

                this.WellXOffset = scanWell.WellXOffset;
                this.WellYOffset = scanWell.WellYOffset;
                this.XCountOfFields = scanWell.XCountOfFields;
                this.YCountOfFields = scanWell.YCountOfFields;
                this.ScanFieldDiameter = scanWell.ScanFieldDiameter;
                this.Indicator = scanWell.Indicator;
            }

            /// <summary>
            /// Uses the same assignment list as CopyDataToSerializer, but the source is a
            /// deserialized Well. LoadFromXMLFile needs it because the serializer returns a
            /// separate instance.
            /// </summary>
            public void CopyXMLDataToThis(Well scanWell)
            {
                this.SlideNo = scanWell.SlideNo;
                this.WellX = scanWell.WellX;
                this.WellY = scanWell.WellY;
                this.MosaicImageEndX = scanWell.MosaicImageEndX;
                this.MosaicImageEndY = scanWell.MosaicImageEndY;
                this.MosaicImageHeight = scanWell.MosaicImageHeight;
                this.MosaicImageStartX = scanWell.MosaicImageStartX;
                this.MosaicImageStartY = scanWell.MosaicImageStartY;
                this.MosaicImageWidth = scanWell.MosaicImageWidth;
                this.MosaicScanImageRotation = scanWell.MosaicScanImageRotation;
                this.MosaicSingleImageHeight = scanWell.MosaicSingleImageHeight;
                this.MosaicSingleImageWidth = scanWell.MosaicSingleImageWidth;
                this.MosaicTileImageOverlapX = scanWell.MosaicTileImageOverlapX;
                this.MosaicTileImageOverlapY = scanWell.MosaicTileImageOverlapY;
                this.MosaicFlipImage = scanWell.MosaicFlipImage;
                this.FieldXStartCoordinate = scanWell.FieldXStartCoordinate;
                this.FieldYStartCoordinate = scanWell.FieldYStartCoordinate;

                this.WellXOffset = scanWell.WellXOffset;
                this.WellYOffset = scanWell.WellYOffset;
                this.XCountOfFields = scanWell.XCountOfFields;
                this.YCountOfFields = scanWell.YCountOfFields;
                this.ScanFieldDiameter = scanWell.ScanFieldDiameter;
                this.Indicator = scanWell.Indicator;
            }

            /// <summary>
            /// Deserializes the file into a temporary Well and copies it over this instance, so
            /// references held to this object see the loaded values.
            /// </summary>
            public void LoadFromXMLFile(String xmlFileName)
            {
                // 1. Create Serializer Object
                FSSerializer<FSXMLSerializer.Well> wc = new FSSerializer<FSXMLSerializer.Well>();

                // 2. Load internal Structure
                FSXMLSerializer.Well sw = wc.LoadFromFile(xmlFileName, FSSerializerTyp.IsXML);

                // 3. Copy the Structur to the local data of this object
                this.CopyXMLDataToThis(sw);
            }


            /// <summary>
            /// Deletes any existing file first, then writes this single well as a stand-alone XML
            /// document with Well as the root.
            /// </summary>
            public void SaveToXMLFile(String xmlFileName)
            {

                if (File.Exists(xmlFileName))
                {
                    File.Delete(xmlFileName);
                }

                // 1. Create Serializer Object
                FSSerializer<FSXMLSerializer.Well> wc = new FSSerializer<FSXMLSerializer.Well>();

                // 2. Save the object instance
                wc.SaveToFile(this, xmlFileName, FSSerializerTyp.IsXML);
            }
        }

        /// <summary>
        /// This class XML serializes a Field object.
        /// </summary>
        [XmlRoot("Field")]
        [System.Serializable()]
        public class Field
        {
            /// <summary>
            /// Identity, job and flag values are attributes of the Field element. The coordinates
            /// and scan settings near the end of the class are child elements. The split only
            /// changes the shape of the XML, not the copying.
            /// </summary>
            [XmlAttribute("JobId")]
            public int JobId;

            [XmlAttribute("SlideNo")]
            public int SlideNo;

            [XmlAttribute("WellX")]
            public int WellX;

            [XmlAttribute("WellY")]
            public int WellY;

            [XmlAttribute("FieldX")]
            public int FieldX;

            [XmlAttribute("FieldY")]
            public int FieldY;

            /// <summary>
            /// Strings written as attributes are left out of the element when null, and they read
            /// back as null if the attribute is missing.
            /// </summary>
            [XmlAttribute("MatrixPattern")]
            public string MatrixPattern;

            [XmlAttribute("JobName")]
            public string JobName;

            [XmlAttribute("Description")]
            public string Description;


            [XmlAttribute("IsMosaicCalibrationField")]
            public bool IsMosaicCalibrationField;

            [XmlAttribute("IsDriftCompensationField")]
            public bool IsDriftCompensationField;

            [XmlAttribute("IsIndividualAutofocusScanField")]
            public bool IsIndividualAutofocusScanField;

            [XmlAttribute("IsTrackingField")]
            public bool IsTrackingField;

            [XmlAttribute("IsPumpScanField")]
            public bool IsPumpScanField;

            [XmlAttribute("PumpDelay")]
            public int PumpDelay;

            [XmlAttribute("PumpTime")]
            public int PumpTime;

            [XmlAttribute("Selected")]
            public bool Selected;

            [XmlAttribute("Enabled")]
            public bool Enabled;

            /// <summary>
            /// Indicator, State and Shape are enums and are written by member name. Their member
            /// names therefore form part of the file format.
            /// </summary>
            [XmlAttribute("Indicator")]
            public ScanFieldIndicator Indicator;

            [XmlAttribute("IsAutofocusScanField")]
            public bool IsAutofocusScanField;

            [XmlAttribute("AFScore")]
            public double AFScore;

            [XmlAttribute("State")]
            public ScanFieldState State;

            [XmlAttribute("AFJobId")]
            public int AFJobId;

            [XmlAttribute("AFSliceCount")]
            public int AFSliceCount;

            [XmlAttribute("DriftScanRange")]
            public double DriftScanRange;

            [XmlAttribute("DriftSliceCount")]
            public int DriftSliceCount;

            [XmlAttribute("AFScanRange")]
            public double AFScanRange;

            [XmlAttribute("Shape")]
            public ScanFieldShape Shape;

            [XmlAttribute("JobAssigned")]
            public bool JobAssigned;

            [XmlAttribute("LabelX")]
            public string LabelX;

            [XmlAttribute("LabelY")]
            public string LabelY;  

            /// <summary>
            /// These six values are XmlElement members, so each one appears as a child element
            /// after the attributes of its Field.
            /// </summary>
            [XmlElement("FieldXCoordinate")]
            public double FieldXCoordinate;

            [XmlElement("FieldYCoordinate")]
            public double FieldYCoordinate;

            [XmlElement("FieldZCoordinate")]
            public double FieldZCoordinate;

            [XmlElement("FieldScanSlices")]
            public int FieldScanSlices;

            [XmlElement("FieldScanRange")]
            public double FieldScanRange;

            [XmlElement("FieldRotation")]
            public double FieldRotation;

            /// <summary>
            /// Builds a ScanField from this record for use at run time. Every copied member is a
            /// value type or a string, so later edits to the returned object leave this record
            /// unchanged.
            /// </summary>
            public ScanField GetDataFromSerializer()
            {
                // 1. Genrate a new ScanField object
                ScanField retValue = new ScanField();

                //2. Make an copy of the internal data
                retValue.JobId = this.JobId;
                retValue.Indicator = this.Indicator;
                retValue.JobAssigned = this.JobAssigned;
                retValue.Description = this.Description;
                retValue.MatrixPattern = this.MatrixPattern;
                retValue.JobName = this.JobName;
                retValue.LabelX = this.LabelX;
                retValue.LabelY = this.LabelY;
                retValue.IsAutofocusScanField = this.IsAutofocusScanField;
                retValue.IsMosaicCalibrationField = this.IsMosaicCalibrationField;
                retValue.IsDriftCompensationField = this.IsDriftCompensationField;
                retValue.IsIndividualAutofocusScanField = this.IsIndividualAutofocusScanField;
                retValue.IsTrackingField = this.IsTrackingField;
                retValue.IsPumpScanField = this.IsPumpScanField;
                retValue.PumpDelay = this.PumpDelay;
                retValue.PumpTime = this.PumpTime;
                retValue.Enabled = this.Enabled;
                retValue.AFScore = this.AFScore;
                retValue.AFJobId = this.AFJobId;
                retValue.AFScanRange = this.AFScanRange;
                retValue.AFSliceCount = this.AFSliceCount;
                retValue.DriftScanRange = this.DriftScanRange;
                retValue.DriftSliceCount = this.DriftSliceCount;
                retValue.JobAssigned = this.JobAssigned;
                retValue.SlideNo = this.SlideNo;
                retValue.FieldX = this.FieldX;
                retValue.FieldY = this.FieldY;
                retValue.WellX = this.WellX;
                retValue.WellY = this.WellY;
                retValue.FieldXCoordinate = this.FieldXCoordinate;
                retValue.FieldYCoordinate = this.FieldYCoordinate;
                retValue.FieldZCoordinate = this.FieldZCoordinate;
                retValue.FieldScanSlices = this.FieldScanSlices;
                retValue.FieldScanRange = this.FieldScanRange;
                retValue.FieldRotation = this.FieldRotation;

                return retValue;
            }

            /// <summary>
            /// Fills this record from a live ScanField before saving. InitFieldDataMatrix builds
            /// Field records with its own inline copy of these assignments instead of calling this,
            /// so the two lists have to be kept in step.
            /// </summary>
            public void CopyDataToSerializer(ScanField scanField)
            {
                //2. Make a copy of the data to the other data
                this.JobId = scanField.JobId;
                this.Indicator = scanField.Indicator;
                this.JobAssigned = scanField.JobAssigned;
                this.Description = scanField.Description;
                this.MatrixPattern = scanField.MatrixPattern;

                this.IsAutofocusScanField = scanField.IsAutofocusScanField;
                this.IsMosaicCalibrationField = scanField.IsMosaicCalibrationField;
                this.IsDriftCompensationField = scanField.IsDriftCompensationField;
                this.IsIndividualAutofocusScanField = scanField.IsIndividualAutofocusScanField;
                this.IsTrackingField = scanField.IsTrackingField;
                this.IsPumpScanField = scanField.IsPumpScanField;
                this.PumpDelay = scanField.PumpDelay;
                this.PumpTime = scanField.PumpTime;

                this.Enabled = scanField.Enabled;
                this.AFScore = scanField.AFScore;
                this.AFJobId = scanField.AFJobId;
                this.AFScanRange = scanField.AFScanRange;
                this.AFSliceCount = scanField.AFSliceCount;
                this.DriftScanRange = scanField.DriftScanRange;
                this.DriftSliceCount = scanField.DriftSliceCount;
                this.JobName = scanField.JobName;
                this.LabelX = scanField.LabelX;
                this.LabelY = scanField.LabelY;
                this.JobAssigned = scanField.JobAssigned;
                this.SlideNo = scanField.SlideNo;
                this.FieldX = scanField.FieldX;
                this.FieldY = scanField.FieldY;
                this.WellX = scanField.WellX;
                this.WellY = scanField.WellY;
                this.FieldXCoordinate = scanField.FieldXCoordinate;
                this.FieldYCoordinate = scanField.FieldYCoordinate;
                this.FieldZCoordinate = scanField.FieldZCoordinate;
                this.FieldScanSlices = scanField.FieldScanSlices;
                this.FieldScanRange = scanField.FieldScanRange;
                this.FieldRotation = scanField.FieldRotation;
            }

            /// <summary>
            /// Copies a deserialized Field into this instance after LoadFromXMLFile. It reads the
            /// same members that GetDataFromSerializer hands on to ScanField.
            /// </summary>
            public void CopyXMLDataToThis(FSXMLSerializer.Field scanField)
            {
                this.JobId = scanField.JobId;
                this.Indicator = scanField.Indicator;
                this.JobAssigned = scanField.JobAssigned;
                this.Description = scanField.Description;
                this.MatrixPattern = scanField.MatrixPattern;
                this.IsAutofocusScanField = scanField.IsAutofocusScanField;
                this.IsMosaicCalibrationField = scanField.IsMosaicCalibrationField;
                this.IsDriftCompensationField = scanField.IsDriftCompensationField;
                this.IsIndividualAutofocusScanField = scanField.IsIndividualAutofocusScanField;
                this.IsTrackingField = scanField.IsTrackingField;
                this.IsPumpScanField = scanField.IsPumpScanField;
                this.PumpDelay = scanField.PumpDelay;
                this.PumpTime = scanField.PumpTime;
                this.Enabled = scanField.Enabled;
                this.AFScore = scanField.AFScore;
                this.AFJobId = scanField.AFJobId;
                this.AFScanRange = scanField.AFScanRange;
                this.AFSliceCount = scanField.AFSliceCount;
                this.DriftScanRange = scanField.DriftScanRange;
                this.DriftSliceCount = scanField.DriftSliceCount;
                this.JobName = scanField.JobName;
                this.LabelX = scanField.LabelX;
                this.LabelY = scanField.LabelY;
                this.JobAssigned = scanField.JobAssigned;
                this.SlideNo = scanField.SlideNo;
                this.FieldX = scanField.FieldX;
                this.FieldY = scanField.FieldY;
                this.WellX = scanField.WellX;
                this.WellY = scanField.WellY;
                this.FieldXCoordinate = scanField.FieldXCoordinate;
                this.FieldYCoordinate = scanField.FieldYCoordinate;
                this.FieldZCoordinate = scanField.FieldZCoordinate;
                this.FieldScanSlices = scanField.FieldScanSlices;
                this.FieldScanRange = scanField.FieldScanRange;
                this.FieldRotation = scanField.FieldRotation;
            }

            /// <summary>
            /// Uses the same load pattern as Well: a temporary instance from FSSerializer, then
            /// copied in place into this one.
            /// </summary>
            public void LoadFromXMLFile(String xmlFileName)
            {
                // 1. Create Serializer Object
                FSSerializer<FSXMLSerializer.Field> wc = new FSSerializer<FSXMLSerializer.Field>();

                // 2. Load internal Structure
                FSXMLSerializer.Field sf = wc.LoadFromFile(xmlFileName, FSSerializerTyp.IsXML);

                // 3. Copy the Structur to the local data of this object
                this.CopyXMLDataToThis(sf);
            }


            /// <summary>
            /// Deletes any existing file first, then writes this single field with Field as the
            /// root element.
            /// </summary>
            public void SaveToXMLFile(String xmlFileName)
            {

                if (File.Exists(xmlFileName))
                {
                    File.Delete(xmlFileName);
                }

                // 1. Create Serializer Object
                FSSerializer<FSXMLSerializer.Field> wc = new FSSerializer<FSXMLSerializer.Field>();

                // 2. Save the object instance
                wc.SaveToFile(this, xmlFileName, FSSerializerTyp.IsXML);
            }
        }

        /// <summary>
        /// This class XML serializes a Controlproperties object.
        /// </summary>
        [XmlRoot("ControlProperties")]
        [System.Serializable()]
        public class ControlProperties
        {
            /// <summary>
            /// Version and the four counters further down are attributes of the Properties element.
            /// The rest are child elements.
            /// </summary>
            [XmlAttribute("Version")]
            public string Version;

            /// <summary>
            /// Set to the current time by CopyScanningTemplateDataToThis rather than taken from the
            /// template, so it records when the snapshot was made.
            /// </summary>
            [XmlElement("CurrentDate")]
            public string CurrentDate;

            [XmlElement("EnableTrigger")]
            public bool EnableTrigger;

            [XmlElement("TriggerRepeatCycles")]
            public int TriggerRepeatCycles;

            [XmlElement("DriftScanRange")]
            public double DriftScanRange;

            [XmlElement("DriftSliceCount")]
            public int DriftSliceCount;

            [XmlElement("EnableCAM")]
            public bool EnableCAM;

            [XmlElement("ShowPumpFields")]
            public bool ShowPumpFields;

            [XmlElement("EnablePump")]
            public bool EnablePump;

            [XmlElement("PumpRepeatInterval")]
            public int PumpRepeatInterval;

            [XmlElement("PumpDelay")]
            public int PumpDelay;

            [XmlElement("PumpTime")]
            public int PumpTime;

            [XmlElement("EnableContextMenu")]
            public bool EnableContextMenu;

            /// <summary>
            /// ContextType and ScanningTemplateType are enums written by member name, like every
            /// other enum member in this class.
            /// </summary>
            [XmlElement("ContextType")]
            public ECONTEXTTYPE ContextType;

            [XmlElement("ScanningTemplateType")]
            public ESCANTYPE ScanningTemplateType;

            [XmlElement("EnableTrackRemoveBoundaryObjects")]
            public bool EnableTrackRemoveBoundaryObjects;

            [XmlElement("EnableTrackRemoveSmallObjects")]
            public bool EnableTrackRemoveSmallObjects;

            [XmlElement("TrackAdaptiveThreshold")]
            public int TrackAdaptiveThreshold;

            [XmlElement("TrackSizeOfSmallObject")]
            public int TrackSizeOfSmallObject;

            [XmlElement("TrackRepeatInterval")]
            public int TrackRepeatInterval;

            [XmlElement("ShowTrackingFields")]
            public bool ShowTrackingFields;

            [XmlElement("EnableTracking")]
            public bool EnableTracking;

            [XmlElement("FixHeigthOfWell")]
            public int FixHeigthOfWell;

            [XmlElement("FixWidthOfWell")]
            public int FixWidthOfWell;

            [XmlElement("HoldSize")]
            public bool HoldSize;

            [XmlElement("TextColorHeatMapDescription")]
            public string TextColorHeatMapDescription;

            [XmlElement("DrawRandomizedTestHeatMap")]
            public bool DrawRandomizedTestHeatMap;

            [XmlElement("EnableLUTBarInAgenda")]
            public bool EnableLUTBarInAgenda;

            [XmlElement("LUTBarDescription")]
            public string LUTBarDescription;

            [XmlElement("LUTBarUpperText")]
            public string LUTBarUpperText;

            [XmlElement("LUTBarLowerText")]
            public string LUTBarLowerText;

            [XmlElement("LUTBarInHeight")]
            public int LUTBarInHeight;

            [XmlElement("EnableHeatMap")]
            public bool EnableHeatMap;

            [XmlElement("HeatMapType")]
            public HeatMapType HeatMapType;

            /// <summary>
            /// Written as a nested element built from BELVIREX's own public members, so BELVIREX has to
            /// stay serializable by XmlSerializer.
            /// </summary>
            [XmlElement("HeatMapLUT")]
            public BELVIREX HeatMapLUT;

            /// <summary>
            /// Color members in this class hold hex text from FSConvert.ColorToHex. No method here
            /// turns them back into Color, so whoever reads a loaded ControlProperties has to do
            /// that conversion.
            /// </summary>
            [XmlElement("ColorWellOutlineSelected")]
            public string ColorWellOutlineSelected;

            [XmlElement("ColorInActiveScanField")]
            public string ColorInActiveScanField;

            [XmlElement("ColorScanFieldBoundary")]
            public string ColorScanFieldBoundary;

            [XmlElement("ColorScanFieldForTracking")]
            public string ColorScanFieldForTracking;

            [XmlElement("ColorCurrentScanField")]
            public string ColorCurrentScanField;

            [XmlElement("ColorActiveScanField")]
            public string ColorActiveScanField;

            [XmlElement("ColorWellOutline")]
            public string ColorWellOutline;

            [XmlElement("ColorWellFilled")]
            public string ColorWellFilled;

            [XmlElement("EnableMultiSelection")]
            public bool EnableMultiSelection;

            [XmlElement("ColorSelectedFields")]
            public string ColorSelectedFields;

            [XmlElement("EnableRubberBand")]
            public bool EnableRubberBand;

            [XmlElement("ColorRubberBand")]
            public string ColorRubberBand;

            /// <summary>
            /// ScanFieldGradient and ScanFieldShape are written as enum member names.
            /// </summary>
            [XmlElement("ScanFieldEffectDesign")]
            public ScanFieldGradient ScanFieldEffectDesign;

            [XmlElement("ScanFieldShapeDesign")]
            public ScanFieldShape ScanFieldShapeDesign;

            [XmlElement("ScanFieldDistanceX")]
            public int ScanFieldDistanceX;

            [XmlElement("ScanFieldDistanceY")]
            public int ScanFieldDistanceY;

            [XmlElement("ScanFieldDiameter")]
            public int ScanFieldDiameter;

            [XmlElement("CountOfScanFieldsX")]
            public int CountOfScanFieldsX;

            [XmlElement("CountOfScanFieldsY")]
            public int CountOfScanFieldsY;

            [XmlElement("ExperimenTimeDistance")]
            public int ExperimenTimeDistance;

            [XmlElement("ExperimentLoopCount")]
            public int ExperimentLoopCount;

            [XmlElement("EnableIndividualWellScanFieldCount")]
            public bool EnableIndividualWellScanFieldCount;

            [XmlElement("DrawWellOutlineIfSelected")]
            public bool DrawWellOutlineIfSelected;

            [XmlElement("DrawWellOutline")]
            public bool DrawWellOutline;

            [XmlElement("WellsDistanceX")]
            public int WellsDistanceX;

            [XmlElement("WellsDistanceY")]
            public int WellsDistanceY;

            [XmlElement("CountOfWellsX")]
            public int CountOfWellsX;

            [XmlElement("CountOfWellsY")]
            public int CountOfWellsY;

            [XmlElement("TextColorWellplateDescription")]
            public string TextColorWellplateDescription;

            /// <summary>
            /// XmlElement on an array writes each label as its own repeated TextWellPlateHorizontal
            /// element with no wrapper, unlike the XmlArray style used for JobColors. A null array
            /// writes no elements.
            /// </summary>
            [XmlElement("TextWellPlateHorizontal")]
            public string[] TextWellPlateHorizontal;

            [XmlElement("TextWellPlateVertical")]
            public string[] TextWellPlateVertical;

            [XmlElement("TextFillColorTextBox")]
            public string TextFillColorTextBox;

            [XmlElement("TextColorTextBox")]
            public string TextColorTextBox;

            [XmlElement("EnableTextBox")]
            public bool EnableTextBox;

            /// <summary>
            /// Only the font size is kept. The family and style of the template's TextFont are not
            /// stored, and the same holds for AgendaFontSize and DescriptionFontSize.
            /// </summary>
            [XmlElement("TextFontSize")]
            public float TextFontSize;

            [XmlElement("DrawText")]
            public bool DrawText;

            [XmlElement("FlipText")]
            public bool FlipText;
            
            [XmlElement("AgendaLineDistance")]
            public int AgendaLineDistance;

            [XmlElement("AgendaTextDistance")]
            public int AgendaTextDistance;

            [XmlElement("AgendaBulletWidth")]
            public int AgendaBulletWidth;

            [XmlElement("AgendaTextWidth")]
            public int AgendaTextWidth;

            [XmlElement("AgendaXPosition")]
            public int AgendaXPosition;

            [XmlElement("AgendaYPosition")]
            public int AgendaYPosition;

            [XmlElement("AgendaTextColor")]
            public string AgendaTextColor;

            [XmlElement("AgendaFontSize")]
            public float AgendaFontSize;

            [XmlElement("EnableAgenda")]
            public bool EnableAgenda;

            [XmlElement("DescriptionTextColor")]
            public string DescriptionTextColor;

            [XmlElement("DescriptionFontSize")]
            public float DescriptionFontSize;

            [XmlElement("EnableDescription")]
            public bool EnableDescription;

            [XmlElement("Description")]
            public string Description;

            /// <summary>
            /// These counters are copied as they are from the template and are not recalculated
            /// from the field and well arrays written next to them.
            /// </summary>
            [XmlAttribute("TotalCountOfFields")]
            public int TotalCountOfFields;

            [XmlAttribute("TotalCountOfWells")]
            public int TotalCountOfWells;

            [XmlAttribute("TotalAssignedJobs")]
            public int TotalAssignedJobs;

            [XmlAttribute("UniqueJobCounter")]
            public int UniqueJobCounter;

            [XmlElement("BlinkerColorOff")]
            public string BlinkerColorOff;

            [XmlElement("BlinkerColorOn")]
            public string BlinkerColorOn;

            /// <summary>
            /// Read from the Interval of the template's blinker timer, not from a separate setting.
            /// </summary>
            [XmlElement("BlinkerIntervall")]
            public int BlinkerIntervall;

            [XmlElement("ColorDesign")]
            public ColorDesigns ColorDesign;

            /// <summary>
            /// Stage positions and distances are doubles copied without conversion, so they keep
            /// the template's own units.
            /// </summary>
            [XmlElement("ScanFieldStageStartPositionX")]
            public double ScanFieldStageStartPositionX;

            [XmlElement("ScanFieldStageStartPositionY")]
            public double ScanFieldStageStartPositionY;

            [XmlElement("ScanFieldStageDistanceX")]
            public double ScanFieldStageDistanceX;

            [XmlElement("ScanFieldStageDistanceY")]
            public double ScanFieldStageDistanceY;

            [XmlElement("ScanWellStageDistanceX")]
            public double ScanWellStageDistanceX;

            [XmlElement("ScanWellStageDistanceY")]
            public double ScanWellStageDistanceY;

            [XmlElement("ScanFieldArrayOffsetZ")]
            public double ScanFieldArrayOffsetZ;

            [XmlElement("AutoFocusPattern")]
            public AutoFocusPatternMethod AutoFocusPattern;

            [XmlElement("AutoFocusColor")]
            public string AutoFocusColor;

            [XmlElement("AutoFocusScanFieldInterval")]
            public int AutoFocusScanFieldInterval;

            [XmlElement("AutoFocusScanRange")]
            public double AutoFocusScanRange;

            [XmlElement("AutoFocusSliceCount")]
            public int AutoFocusSliceCount;

            [XmlElement("EnableAutoFocusDZOffset")]
            public bool EnableAutoFocusDZOffset;

            [XmlElement("AutoFocusDzOffset")]
            public double AutoFocusDzOffset;

            [XmlElement("MatrixJobPattern")]
            public string MatrixJobPattern;

            /// <summary>
            /// Kept as a raw int rather than an enum, so the XML holds a number.
            /// </summary>
            [XmlElement("ZUseMode")]
            public int ZUseMode;

            [XmlElement("DriftRepeatInterval")]
            public int DriftRepeatInterval;

            [XmlElement("ShowDriftCompensationFields")]
            public bool ShowDriftCompensationFields;

            [XmlElement("PetriDishVisualisation")]
            public bool PetriDishVisualisation;

            [XmlElement("SelectedAutofocusJobName")]
            public string SelectedAutofocusJobName;

            [XmlElement("SelectedTrackJobName")]
            public string SelectedTrackJobName;
            
            /// <summary>
            /// Snapshots a live ScanningTemplate for saving. Plain values are copied, Color values
            /// become hex strings through FSConvert.ColorToHex, fonts are reduced to their sizes
            /// and the blink interval is read from the template's timer. Arrays and HeatMapLUT are
            /// assigned by reference, so they stay shared with the template until serialization
            /// writes them out. st must be non-null.
            /// </summary>
            public void CopyScanningTemplateDataToThis(ScanningTemplate st)
            {
                this.Version = st.Version;
                this.CurrentDate = DateTime.Now.ToLongDateString() + " | " + DateTime.Now.ToShortTimeString();

                this.PetriDishVisualisation = st.PetriDishVisualisation;
                this.SelectedAutofocusJobName = st.SelectedAutofocusJobName;
                this.SelectedTrackJobName = st.SelectedTrackJobName;
                this.ShowDriftCompensationFields = st.ShowDriftCompensationFields;
                this.DriftRepeatInterval = st.DriftRepeatInterval;
                this.DriftSliceCount = st.DriftSliceCount;
                this.DriftScanRange = st.DriftScanRange;
                this.TriggerRepeatCycles = st.TriggerRepeatCycles;
                this.EnableTrigger = st.EnableTrigger;
                this.EnableCAM = st.EnableCAM;
                this.PumpRepeatInterval = st.PumpRepeatInterval;
                this.ShowPumpFields = st.ShowPumpFields;
                this.EnablePump = st.EnablePump;
                this.PumpDelay = st.PumpDelay;
                this.PumpTime = st.PumpTime;
                this.EnableContextMenu = st.EnableContextMenu;
                this.ContextType = st.ContextType;
                this.ScanningTemplateType = st.ScanningTemplateType; 
                this.EnableTrackRemoveBoundaryObjects = st.EnableTrackRemoveBoundaryObjects;
                this.EnableTrackRemoveSmallObjects = st.EnableTrackRemoveSmallObjects;
                this.TrackAdaptiveThreshold = st.TrackAdaptiveThreshold;
                this.TrackSizeOfSmallObject = st.TrackSizeOfSmallObject;
                this.TrackRepeatInterval = st.TrackRepeatInterval;
                this.ShowTrackingFields = st.ShowTrackingFields;
                this.EnableTracking = st.EnableTracking;
                this.FixHeigthOfWell = st.FixHeigthOfWell;
                this.FixWidthOfWell = st.FixWidthOfWell;
                this.HoldSize = st.HoldSize;
                // FSConvert.ColorToHex turns each Color into the text form that the XML keeps.
                this.TextColorHeatMapDescription = FSConvert.ColorToHex(st.TextColorHeatMapDescription);
                this.DrawRandomizedTestHeatMap = st.DrawRandomizedTestHeatMap;
                this.EnableLUTBarInAgenda = st.EnableLUTBarInAgenda;
                this.LUTBarDescription = st.LUTBarDescription;
                this.LUTBarUpperText = st.LUTBarUpperText;
                this.LUTBarLowerText = st.LUTBarLowerText;
                this.LUTBarInHeight = st.LUTBarInHeight;
                this.EnableHeatMap = st.EnableHeatMap;
                this.HeatMapType = st.HeatMapType;
                // This is the template's own instance, not a copy, so changes made to it before
                // saving appear in the written file.
                this.HeatMapLUT = st.HeatMapLUT;
                this.ColorScanFieldForTracking = FSConvert.ColorToHex(st.ColorScanFieldForTracking);
                this.ColorWellOutlineSelected = FSConvert.ColorToHex(st.ColorWellOutlineSelected);

                this.ColorInActiveScanField = FSConvert.ColorToHex(st.ColorInActiveScanField);
                this.ColorScanFieldBoundary = FSConvert.ColorToHex(st.ColorScanFieldBoundary);
                this.ColorCurrentScanField = FSConvert.ColorToHex(st.ColorCurrentScanField);
                this.ColorActiveScanField = FSConvert.ColorToHex(st.ColorActiveScanField);
                this.ColorWellOutline = FSConvert.ColorToHex(st.ColorWellOutline);
                this.ColorWellFilled = FSConvert.ColorToHex(st.ColorWellFilled);
                this.EnableMultiSelection = st.EnableMultiSelection;
                this.ColorSelectedFields = FSConvert.ColorToHex(st.ColorSelectedFields);
                this.EnableRubberBand = st.EnableRubberBand;
                this.ColorRubberBand = FSConvert.ColorToHex(st.ColorRubberBand);
                this.ScanFieldEffectDesign = st.ScanFieldEffectDesign;
                this.ScanFieldShapeDesign = st.ScanFieldShapeDesign;
                this.ScanFieldDistanceX = st.ScanFieldDistanceX;
                this.ScanFieldDistanceY = st.ScanFieldDistanceY;
                this.ScanFieldDiameter = st.ScanFieldDiameter;
                this.CountOfScanFieldsX = st.CountOfScanFieldsX;
                this.CountOfScanFieldsY = st.CountOfScanFieldsY;
                this.ExperimenTimeDistance = st.ExperimenTimeDistance;
                this.ExperimentLoopCount = st.ExperimentLoopCount;
                this.EnableIndividualWellScanFieldCount = st.EnableIndividualWellScanFieldCount;
                this.DrawWellOutlineIfSelected = st.DrawWellOutlineIfSelected;
                this.DrawWellOutline = st.DrawWellOutline;
                this.WellsDistanceX = st.WellsDistanceX;
                this.WellsDistanceY = st.WellsDistanceY;
                this.CountOfWellsX = st.CountOfWellsX;
                this.CountOfWellsY = st.CountOfWellsY;
                this.TextColorWellplateDescription = FSConvert.ColorToHex(st.TextColorWellplateDescription);
                // Both label arrays are shared with the template rather than duplicated.
                this.TextWellPlateHorizontal = st.TextWellPlateHorizontal;
                this.TextWellPlateVertical = st.TextWellPlateVertical;
                this.TextFillColorTextBox = FSConvert.ColorToHex(st.TextFillColorTextBox);
                this.TextColorTextBox = FSConvert.ColorToHex(st.TextColorTextBox);
                this.EnableTextBox = st.EnableTextBox;
                // TextFont, AgendaFont and DescriptionFont must be non-null here, because Size is
                // read directly.
                this.TextFontSize = st.TextFont.Size;
                this.DrawText = st.DrawText;
                this.FlipText = st.FlipText;
                this.AgendaLineDistance = st.AgendaLineDistance;
                this.AgendaTextDistance = st.AgendaTextDistance;
                this.AgendaBulletWidth = st.AgendaBulletWidth;
                this.AgendaTextWidth = st.AgendaTextWidth;
                this.AgendaXPosition = st.AgendaXPosition;
                this.AgendaYPosition = st.AgendaYPosition;
                this.AgendaTextColor =  FSConvert.ColorToHex(st.AgendaTextColor);
                this.AgendaFontSize = st.AgendaFont.Size;
                this.EnableAgenda = st.EnableAgenda;
                this.DescriptionTextColor = FSConvert.ColorToHex(st.DescriptionTextColor);
                this.DescriptionFontSize = st.DescriptionFont.Size;
                this.EnableDescription = st.EnableDescription;
                this.Description = st.Description;
                this.TotalCountOfFields = st.TotalCountOfFields;
                this.TotalCountOfWells = st.TotalCountOfWells;
                this.TotalAssignedJobs = st.TotalAssignedJobs;
                this.UniqueJobCounter = st.UniqueJobCounter;
                this.BlinkerColorOff = FSConvert.ColorToHex(st.BlinkerColorOff);
                this.BlinkerColorOn = FSConvert.ColorToHex(st.BlinkerColorOn);
                // blinkerTimer must exist on the template. Its int Interval fits BlinkerIntervall
                // directly.
                this.BlinkerIntervall = st.blinkerTimer.Interval;
                this.ColorDesign = st.ColorDesign;
                this.ScanFieldStageStartPositionX = st.ScanFieldStageStartPositionX;
                this.ScanFieldStageStartPositionY = st.ScanFieldStageStartPositionY;
                this.ScanFieldStageDistanceX = st.ScanFieldStageDistanceX;
                this.ScanFieldStageDistanceY = st.ScanFieldStageDistanceY;
                this.ScanWellStageDistanceX = st.ScanWellStageDistanceX;
                this.ScanWellStageDistanceY = st.ScanWellStageDistanceY;
                this.ScanFieldArrayOffsetZ = st.ScanFieldArrayOffsetZ;
                this.AutoFocusScanFieldInterval = st.AutoFocusScanFieldInterval;
                this.AutoFocusColor = FSConvert.ColorToHex(st.AutoFocusColor);
                this.AutoFocusPattern = st.AutoFocusPattern;
                this.AutoFocusScanRange = st.AutoFocusScanRange;
                this.AutoFocusSliceCount = st.AutoFocusSliceCount;
                this.EnableAutoFocusDZOffset = st.EnableAutoFocusDZOffset;
                this.AutoFocusDzOffset = st.AutoFocusDzOffset;
                this.MatrixJobPattern = st.MatrixJobPattern;
                this.ZUseMode = st.ZUseMode;
            }

            /// <summary>
            /// Returns the deserialized instance instead of copying it into this one, so the object
            /// it is called on is left unchanged. Callers must use the return value.
            /// </summary>
            public ControlProperties LoadFromXMLFile(String xmlFileName)
            {
                // 1. Create Serializer Object
                FSSerializer<FSXMLSerializer.ControlProperties> wc = new FSSerializer<FSXMLSerializer.ControlProperties>();

                // 2. Create the internal type
                FSXMLSerializer.ControlProperties cp = wc.LoadFromFile(xmlFileName, EvvaTra.Common.FSSerializerTyp.IsXML);
                
                return cp;
            }


            /// <summary>
            /// Deletes any existing file first and then writes this properties object as a
            /// stand-alone ControlProperties document. The folder must already exist.
            /// </summary>
            public void SaveToXMLFile(String xmlFileName)
            {

                if (File.Exists(xmlFileName))
                {
                    File.Delete(xmlFileName);
                }

                // 1. Create Serializer Object
                FSSerializer<FSXMLSerializer.ControlProperties> wc = new FSSerializer<FSXMLSerializer.ControlProperties>();

                // 2. Save the object instance
                wc.SaveToFile(this, xmlFileName, EvvaTra.Common.FSSerializerTyp.IsXML); 
            }
        }

        /// <summary>
        /// This class XML serializes a ScanFieldMatrix object.
        /// </summary>
        [XmlRoot("MatrixScreenerTemplate")]
        [System.Serializable()]
        public class ScanFieldMatrix
        {
            /// <summary>
            /// XmlArray with XmlArrayItem give a ScanningTemplate element that holds Properties
            /// entries. CopyControlPropertiesToThis stores exactly one.
            /// </summary>
            [XmlArray("ScanningTemplate")]
            [XmlArrayItem("Properties")]
            public ControlProperties[] CtrlProperties;

            /// <summary>
            /// A flat list of every scan field in the order InitFieldDataMatrix visits them. Array
            /// position alone does not locate a field, so each Field also carries its slide, well
            /// and field indices.
            /// </summary>
            [XmlArray("ScanFieldArray")]
            [XmlArrayItem("ScanFieldData")]
            public Field[] Data;

            /// <summary>
            /// One Well record per slide and well position, visited in the same order as the
            /// fields.
            /// </summary>
            [XmlArray("ScanWellArray")]
            [XmlArrayItem("ScanWellData")]
            public Well[] WellData;

            /// <summary>
            /// Replaces any earlier properties with a one-element array that holds the given object
            /// by reference.
            /// </summary>
            public void CopyControlPropertiesToThis(ControlProperties data)
            {
                this.CtrlProperties = new ControlProperties[1];
                this.CtrlProperties[0] = data;
            }

            /// <summary>
            /// Reads the five sizes from the first element on each level. The matrix therefore
            /// needs at least one slide, well column, well row, field column and field row, or an
            /// IndexOutOfRangeException is thrown before InitFieldDataMatrix's try block. The field
            /// sizes taken here only reach the log message, because the loops use each well's own
            /// counts.
            /// </summary>
            public void CopyScanFieldDataToThis(ScanField[][][][][] data, ScanWell[][][] well)
            {
                int s = data.Length;
                int x = data[0].Length;
                int y = data[0][0].Length;
                int x1 = data[0][0][0].Length;
                int y1 = data[0][0][0][0].Length;

                InitFieldDataMatrix(s, x, y, x1, y1, data, well);
            }

            /// <summary>
            /// Flattens the jagged runtime matrices into WellData and Data in two passes. The first
            /// pass adds up XCountOfFields × YCountOfFields over every well to size Data. The
            /// second walks slides, well columns, well rows and then each well's own field grid.
            /// Example: one slide with 2×1 wells whose grids are 3×2 and 2×2 gives Data of 6 + 4 =
            /// 10 entries and WellData of 2. The first well's six fields fill Data[0..5] and the
            /// second well's fill Data[6..9].
            /// </summary>
            public bool InitFieldDataMatrix(int slideNo, int xCountOfWells, int yCountOfWells, int xCountOfFields,
                int yCountOfFields, ScanField[][][][][] curData, ScanWell[][][] curWellData)
            {
                // 1. Calculate the size of the Array
                int arrayOfScanField = 0;
                // The sizing pass takes the counts from curWellData rather than from
                // xCountOfFields and yCountOfFields, so wells may have field grids of different
                // sizes. It runs outside the try block, so a missing well throws to the caller.
                for (int s = 0; s < slideNo; s++)
                {
                    for (int x = 0; x < xCountOfWells; x++)
                    {
                        for (int y = 0; y < yCountOfWells; y++)
                        {
                            arrayOfScanField += (curWellData[s][x][y].XCountOfFields * curWellData[s][x][y].YCountOfFields);
                        }
                    }
                }
                // 2. Initialize of Data
                this.Data = new Field[arrayOfScanField];
                // This size assumes every slide has xCountOfWells × yCountOfWells wells. For
                // example, 2 slides of 3×4 wells give 24 Well slots.
                this.WellData = new Well[slideNo * xCountOfWells * yCountOfWells];

                // count indexes WellData and countField indexes Data. Both advance only when a
                // record is stored, so after a full run they equal the two array lengths.
                int count = 0;
                int countField = 0;

                // 3. Create new instances of the data 
                try
                {
                    for (int s = 0; s < slideNo; s++)
                    {
                        for (int x = 0; x < xCountOfWells; x++)
                        {
                            for (int y = 0; y < yCountOfWells; y++)
                            {
                                // Create new instance of an ScanWellObject
                                Well scanWell = new Well();
                                scanWell.SlideNo = curWellData[s][x][y].SlideNo;
                                scanWell.WellX = curWellData[s][x][y].WellX;
                                scanWell.WellY = curWellData[s][x][y].WellY;
                                scanWell.MosaicImageEndX = curWellData[s][x][y].MosaicImageEndX;
                                scanWell.MosaicImageEndY = curWellData[s][x][y].MosaicImageEndY;
                                scanWell.MosaicImageHeight = curWellData[s][x][y].MosaicImageHeight;
                                scanWell.MosaicImageStartX = curWellData[s][x][y].MosaicImageStartX;
                                scanWell.MosaicImageStartY = curWellData[s][x][y].MosaicImageStartY;
                                scanWell.MosaicImageWidth = curWellData[s][x][y].MosaicImageWidth;
                                scanWell.MosaicScanImageRotation = curWellData[s][x][y].MosaicScanImageRotation;
                                scanWell.MosaicSingleImageHeight = curWellData[s][x][y].MosaicSingleImageHeight;
                                scanWell.MosaicSingleImageWidth = curWellData[s][x][y].MosaicSingleImageWidth;
                                scanWell.MosaicTileImageOverlapX = curWellData[s][x][y].MosaicTileImageOverlapX;
                                scanWell.MosaicTileImageOverlapY = curWellData[s][x][y].MosaicTileImageOverlapY;
                                scanWell.MosaicFlipImage = curWellData[s][x][y].MosaicFlipImage;
                                scanWell.FieldXStartCoordinate = curWellData[s][x][y].FieldXStartCoordinate;
                                scanWell.FieldYStartCoordinate = curWellData[s][x][y].FieldYStartCoordinate;

                                scanWell.WellXOffset = curWellData[s][x][y].WellXOffset;
                                scanWell.WellYOffset = curWellData[s][x][y].WellYOffset;
                                scanWell.XCountOfFields = curWellData[s][x][y].XCountOfFields;
                                scanWell.YCountOfFields = curWellData[s][x][y].YCountOfFields;
                                scanWell.ScanFieldDiameter = curWellData[s][x][y].ScanFieldDiameter;
                                scanWell.Indicator = curWellData[s][x][y].Indicator;
                                // Put every scanWell object to the data
                                this.WellData[count] = scanWell;
                                count++;


                                // Create new instance of an FieldPropertiesObject
                                for (int x1 = 0; x1 < curWellData[s][x][y].XCountOfFields; x1++)
                                {
                                    for (int y1 = 0; y1 < curWellData[s][x][y].YCountOfFields; y1++)
                                    {
                                        // Built with the same assignments as
                                        // Field.CopyDataToSerializer, repeated inline, so changes
                                        // to Field members must be made here too.
                                        FSXMLSerializer.Field f = new FSXMLSerializer.Field();
                                        f.JobId = curData[s][x][y][x1][y1].JobId;
                                        f.Indicator = curData[s][x][y][x1][y1].Indicator;
                                        f.JobAssigned = curData[s][x][y][x1][y1].JobAssigned;
                                        f.Description = curData[s][x][y][x1][y1].Description;
                                        f.MatrixPattern = curData[s][x][y][x1][y1].MatrixPattern;
                                        f.IsAutofocusScanField = curData[s][x][y][x1][y1].IsAutofocusScanField;
                                        f.JobName = curData[s][x][y][x1][y1].JobName;
                                        f.LabelX = curData[s][x][y][x1][y1].LabelX;
                                        f.LabelY = curData[s][x][y][x1][y1].LabelY;
                                        f.JobAssigned = curData[s][x][y][x1][y1].JobAssigned;
                                        f.IsMosaicCalibrationField = curData[s][x][y][x1][y1].IsMosaicCalibrationField;
                                        f.IsDriftCompensationField = curData[s][x][y][x1][y1].IsDriftCompensationField;
                                        f.IsIndividualAutofocusScanField = curData[s][x][y][x1][y1].IsIndividualAutofocusScanField;
                                        f.IsTrackingField = curData[s][x][y][x1][y1].IsTrackingField;
                                        f.IsPumpScanField = curData[s][x][y][x1][y1].IsPumpScanField;
                                        f.PumpDelay = curData[s][x][y][x1][y1].PumpDelay;
                                        f.PumpTime = curData[s][x][y][x1][y1].PumpTime;
                                        f.AFSliceCount = curData[s][x][y][x1][y1].AFSliceCount;
                                        f.AFScanRange = curData[s][x][y][x1][y1].AFScanRange;
                                        f.DriftSliceCount = curData[s][x][y][x1][y1].DriftSliceCount;
                                        f.DriftScanRange = curData[s][x][y][x1][y1].DriftScanRange;
                                        f.Enabled = curData[s][x][y][x1][y1].Enabled;
                                        f.AFScore = curData[s][x][y][x1][y1].AFScore;
                                        f.AFJobId = curData[s][x][y][x1][y1].AFJobId;
                                        f.SlideNo = curData[s][x][y][x1][y1].SlideNo;
                                        f.FieldX = curData[s][x][y][x1][y1].FieldX;
                                        f.FieldY = curData[s][x][y][x1][y1].FieldY;
                                        f.WellX = curData[s][x][y][x1][y1].WellX;
                                        f.WellY = curData[s][x][y][x1][y1].WellY;
                                        f.FieldXCoordinate = curData[s][x][y][x1][y1].FieldXCoordinate;
                                        f.FieldYCoordinate = curData[s][x][y][x1][y1].FieldYCoordinate;
                                        f.FieldZCoordinate = curData[s][x][y][x1][y1].FieldZCoordinate;
                                        f.FieldScanSlices = curData[s][x][y][x1][y1].FieldScanSlices;
                                        f.FieldScanRange = curData[s][x][y][x1][y1].FieldScanRange;
                                        f.FieldRotation = curData[s][x][y][x1][y1].FieldRotation;

                                        // Put every FieldPropertiesObject object to the array
                                        this.Data[countField] = f;
                                        countField++;
                                    }
                                }
                            }
                        }
                    }
                    // Logs the five parameters as given with invariant formatting. xCountOfFields
                    // and yCountOfFields are used only in this message.
                    EvvaTra.Common.Service.FSLogger.Logger.Info(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        "The Serializer Data Matrix has been new initialized! Parameter: [{0}][{1}][{2}][{3}][{4}]", new Object[5] {
                            slideNo, xCountOfWells, yCountOfWells, xCountOfFields, yCountOfFields }));
                    return true;
                }
                catch (Exception exc)
                {
                    // Any exception during the copy is logged and reported as false. Data and
                    // WellData stay allocated, with the entries filled so far and null after them,
                    // so a false result means the arrays cannot be treated as complete.
                    EvvaTra.Common.Service.FSLogger.Logger.Error(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        "The Serializer Data Matrix could not initialized!", new Object[0] { }), exc);
                    return false;
                }
            }

            /// <summary>
            /// Like ControlProperties.LoadFromXMLFile, this returns the new instance and leaves the
            /// one it is called on untouched.
            /// </summary>
            public ScanFieldMatrix LoadFromXMLFile(String xmlFileName)
            {
                // 1. Create Serializer Object
                FSSerializer<FSXMLSerializer.ScanFieldMatrix> wc = new FSSerializer<FSXMLSerializer.ScanFieldMatrix>();

                // 2. Create the internal type
                FSXMLSerializer.ScanFieldMatrix csma = wc.LoadFromFile(xmlFileName, EvvaTra.Common.FSSerializerTyp.IsXML);

                return csma;
            }

            /// <summary>
            /// Writes the whole template document, with the properties entry and the well and field
            /// arrays, after removing any existing file at the path. The arrays must be filled
            /// first by CopyControlPropertiesToThis and CopyScanFieldDataToThis.
            /// </summary>
            public void SaveToXMLFile(String xmlFileName)
            {
                if (File.Exists(xmlFileName))
                {
                    File.Delete(xmlFileName);
                }

                // 1. Create Serializer Object
                FSSerializer<FSXMLSerializer.ScanFieldMatrix> wc = new FSSerializer<FSXMLSerializer.ScanFieldMatrix>();

                // 2. Save the object instance
                wc.SaveToFile(this, xmlFileName, EvvaTra.Common.FSSerializerTyp.IsXML);
            }
        }
        #endregion
    }
}
