/*
 * Builds a readable properties report for one image element. DoCommand chooses the output folder
 * and file name. GetImageDescription takes the XML produced by XMLImageProperties, picks the
 * wide-field or confocal layout, and rewrites that one XmlDocument in place. Most helpers read and
 * edit the shared m_propertyDoc: they convert raw values to display units, add derived records and
 * attach readable attributes to existing nodes. After saving, the matching stylesheet and a logo
 * image are written next to the XML. The file is then opened with the system handler or, if that
 * fails, in a read-only text window.
 */
using System;
using System.Collections.Generic;
using LifFileReader;
using TaldeVel;

using System.Globalization;
using System.Xml;
using System.Xml.Xsl;
using System.IO;
using VelmeTro.GUI;

using System.Diagnostics;


namespace LifFileBrowser
{
    /// <summary>
    /// Callers set WantedElement and, if they wish, PathName, ImageName and ShowDialog, and the
    /// work happens in DoCommand. m_image, m_propertyDoc and the file name fields are filled during
    /// that run and are shared by every helper. The helpers therefore only make sense after
    /// DoCommand has set m_image and GetImageDescription has set m_propertyDoc.
    /// </summary>
    class Command_ShowDMObjectProperties : SoftwarePatterns.Command
    {
        /// <summary>
        /// Culture used by the int.Parse and double.Parse calls. Passing false for useUserOverride
        /// ignores the user's changes to the en-US regional settings, so '.' stays the decimal
        /// separator whatever the machine is configured to.
        /// </summary>
        public static readonly CultureInfo Culture = new CultureInfo("en-US", false);
        /// <summary>
        /// Output folder. When it is empty, DoCommand writes into the system temp folder instead.
        /// </summary>
        public string PathName = "";
        /// <summary>
        /// Base name of the XML file, without extension. When it is empty, DoCommand derives the
        /// name from the element's own name through ToFileName.
        /// </summary>
        public string ImageName = "";
        /// <summary>
        /// When true, DoCommand clears the stored result file name after opening the file, so
        /// ResultFilename then returns an empty string.
        /// </summary>
        public bool ShowDialog = true;
        /// <summary>
        /// Element to describe. When it is null, DoCommand builds and saves nothing.
        /// </summary>
        public DCElement WantedElement = null;
        private string m_tempDirName = "";
        /// <summary>
        /// Full path of the saved XML. ResultFilename exposes it, and DoCommand tries to open it.
        /// </summary>
        private string m_tempFilename = "";
        /// <summary>
        /// Path of the stylesheet copy. It sits in the same folder as the XML, so the file name in
        /// the stylesheet processing instruction can be found relative to the XML.
        /// </summary>
        private string m_templateFilename = "";
        /// <summary>
        /// Path where the embedded logo image is written, in the same folder as the XML.
        /// </summary>
        private string m_logoFilename = "";
        /// <summary>
        /// The one document that every helper reads and modifies. GetImageDescription assigns it
        /// and DoCommand saves it.
        /// </summary>
        private XmlDocument m_propertyDoc;
        private DCElement m_image;
        /// <summary>
        /// Number format used to parse and write most numeric attributes. Each Fix method sets its
        /// decimal separator to '.' and its group separator to empty before any value is converted,
        /// so the written text does not depend on the machine's culture.
        /// </summary>
        private NumberFormatInfo m_formatter = new NumberFormatInfo();

        public string ResultFilename
        {
            // Returns whatever DoCommand left in the field. That is an empty string before a run,
            // and also after a run with ShowDialog set.
            get { return m_tempFilename; }
        }

        /// <summary>
        /// Order matters here. WideFieldImage inspects m_propertyDoc, so the layout choice only
        /// works after the document has been assigned. Each branch adds the header and stylesheet
        /// link first and then converts values.
        /// </summary>
        private void GetImageDescription()
        {
            // The source element supplies the raw document. Every later step edits this same
            // object instead of a copy kept in this class.
            XMLImageProperties properties = new XMLImageProperties(m_image);

            m_propertyDoc = properties.Document;


            // Picks the header, stylesheet and unit conversions. The two branches differ in which
            // records they scale and which derived records they add.
            if (WideFieldImage)
            {
                AddWFImageHeader();
                FixWFPropertyValues();
            }
            else
            {
                AddConfocalImageHeader();
                FixConfocalPropertyValues();
            }

            //remove all dummy entries from App
            XmlNode node = null;
            // Each pass queries from the root again and removes the first match. The loop
            // therefore ends only when no record with that attribute is left. For example, three
            // such records take four queries.
            do
            {
                node = m_propertyDoc.SelectSingleNode("//FilterSettingRecord[@Attribute='DUMMYNAME']");
                if (node != null)
                {
                    // Removing through ParentNode keeps the search simple. Each matched record is
                    // detached from wherever it sits in the tree.
                    node.ParentNode.RemoveChild(node);
                }
            } while (node != null);
        }

        // the WF property doc does not have a setting record for bDataSource, in case of a WF image
        bool WideFieldImage
        {
            // Decides the layout from the document. An eDataSource record with Variant 1 means
            // wide field, and any other Variant means confocal. Without that record, a scan-speed
            // filter record means confocal and its absence means wide field. With no document yet,
            // node stays null and the result is true. A Variant that is not an integer makes
            // Convert.ToInt32 throw.
            get
            {
                XmlNode node = null;
                if (m_propertyDoc != null)
                {
                    // we look for a ScannerSettingRecord with Identifier eDataSource
                    node = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='eDataSource']");
                    if (node != null)
                    {
                        if (Convert.ToInt32(node.Attributes["Variant"].InnerText) == 1)
                        {
                            // It is a WF image
                            return true;
                        }
                        // Could be a Confocal
                        return false;
                    }
                    else
                    {
                        // Check for timer nodes
                        node = m_propertyDoc.SelectSingleNode("//FilterSettingRecord[@ClassName='CScanCtrlUnit' and @Attribute='Speed']");
                        // No timer node then WF image
                    }
                }
                // Reached when there is no document or no eDataSource record. It is true only when
                // the scan-speed lookup also found nothing.
                return node == null;
            }
        }


        XmlElement ImageSizeNode
        {
            get
            {
                // Each read of this property builds a new, detached Size element. MemorySize is
                // divided by 1000, not 1024. For example, 2,500,000 gives 2500, which is at least
                // 1000, so it becomes 2.5 and "2.50 MB"; 500,000 gives "500.00 KB". The decimal
                // separator comes from the current culture.
                XmlElement elem = m_propertyDoc.CreateElement("Size");

                float size = (float)m_image.MemorySize / 1000;

                if (size >= 1000)
                {
                    size /= 1000;
                    elem.InnerText = size.ToString("0.00 MB");
                }
                else
                {
                    elem.InnerText = size.ToString("0.00 KB");
                }
                return elem;
            }
        }

        XmlElement ExperimentStartTime
        {
            get
            {
                // Uses the first TimeStamp in document order. It returns null when the document
                // has none, so AddXmlHeader can leave the element out.
                XmlNode timestamp = m_propertyDoc.SelectSingleNode("//TimeStamp");

                if (timestamp == null)
                {
                    return null;
                }

                Int64 HighInteger = Convert.ToInt64(timestamp.Attributes["HighInteger"].InnerText);
                Int64 LowInteger = Convert.ToInt64(timestamp.Attributes["LowInteger"].InnerText);
                // The two attributes are the halves of a 64-bit file time, and shifting the high
                // part left 32 bits before adding the low part rebuilds it. For example, High 1
                // and Low 5 give 4294967301. FromFileTime converts that value to local time.
                DateTime dt = DateTime.FromFileTime((HighInteger << 32) + LowInteger);


                XmlElement elem = m_propertyDoc.CreateElement("StartTime");
                // Writes the current culture's general date and time pattern, then a dot and the
                // milliseconds.
                elem.InnerText = dt.ToString("G") +
                                 dt.ToString(".fff");

                return elem;
            }
        }

        XmlElement ExperimentEndTime
        {
            get
            {
                // Same decoding as the start time but on the last TimeStamp in document order.
                // With only one stamp, start and end show the same moment.
                XmlNodeList timestampss = m_propertyDoc.SelectNodes("//TimeStamp");

                if (timestampss.Count == 0)
                {
                    return null;
                }

                int lastIndex = timestampss.Count - 1;
                Int64 HighInteger = Convert.ToInt64(timestampss[lastIndex].Attributes["HighInteger"].InnerText);
                Int64 LowInteger = Convert.ToInt64(timestampss[lastIndex].Attributes["LowInteger"].InnerText);
                DateTime dt = DateTime.FromFileTime((HighInteger << 32) + LowInteger);

                XmlElement endtime = m_propertyDoc.CreateElement("EndTime");
                endtime.InnerText = dt.ToString("G") +
                                    dt.ToString(".fff");

                return endtime;
            }
        }

        XmlElement UsedRFC
        {
            get
            {
                // Null when the record is absent, so the caller can skip it. Only the exact text
                // "1" counts as yes; any other Variant text gives "No".
                XmlNode node = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='bUsedRFC']");
                if (node == null)
                {
                    return null;
                }

                XmlElement rfcElement = m_propertyDoc.CreateElement("RelativeFocusCorrection");

                string stringVal = node.Attributes["Variant"].InnerText;
                bool rfcBool = (stringVal == "1") ? true : false;

                rfcElement.InnerText = (rfcBool) ? "Yes" : "No";

                return rfcElement;
            }
        }

        XmlElement TotalFrameCount
        {
            get
            {
                // Multiplies the element counts of every dimension except X and Y. For example,
                // dimensions X 512, Y 512, Z 10 and T 5 give 10 × 5 = 50 frames. An image with
                // only X and Y keeps the starting value of 1.
                DMImageDescription descr = m_image.ImageDescription;

                // X and Y dimensions are not counted as frames
                ulong totalFrames = 1;
                for (int i = 0; i < descr.NumberOfDimensions; i++)
                {
                    DMDimensionDescription dim = descr.GetDimDescription(i);
                    if (dim.DimID != EDimIdentifier.DimX &&
                        dim.DimID != EDimIdentifier.DimY)
                    {
                        totalFrames *= dim.NumberOfElements;
                    }
                }

                // total frames is repeats * channels
                ulong channelFrames = totalFrames;
                // The total is also multiplied by the channel count when there is more than one
                // channel. Continuing the example, 3 channels give 150, shown as "150 (3 channels,
                // 50 frames)". With one channel both numbers read 50.
                if (descr.NumberOfChannels > 1)
                {
                    channelFrames = channelFrames * (ulong)descr.NumberOfChannels;
                }

                XmlElement elem = m_propertyDoc.CreateElement("FrameCount");
                elem.InnerText = string.Format("{0} ({1} channels, {2} frames)", 
                                channelFrames.ToString(),
                                descr.NumberOfChannels.ToString(),
                                totalFrames.ToString());

                return elem;
            }
        }

        /// <summary>
        /// Adds summary elements to the first ImageDescription element. It expects that element to
        /// exist; otherwise node is null, and the exception reaches the handler in DoCommand.
        /// </summary>
        private void AddXmlHeader()
        {

            //add all information to the header
            XmlNodeList nodeList = m_propertyDoc.GetElementsByTagName("ImageDescription");
            XmlNode node = nodeList[0];
            XmlElement element;

            // Size goes in first position now, but Name is inserted before it at the end. The
            // final order is Name, Size, the original children, then the appended elements.
            node.InsertBefore(ImageSizeNode, node.FirstChild);

            element = m_propertyDoc.CreateElement("FileLocation");
            element.InnerText = "";
            // An empty FileLocation element is appended after the existing children.
            node.AppendChild(element);

            // Each read of these properties builds a new element, so the element tested for null
            // is not the one appended. Both reads look at the same TimeStamp nodes, so they agree
            // on whether one exists.
            if (ExperimentStartTime != null)
            {
                node.AppendChild(ExperimentStartTime);
            }
            if (ExperimentEndTime != null)
            {
                node.AppendChild(ExperimentEndTime);
            }

            // Always appended, because the frame count comes from the element's description and
            // not from the document.
            node.AppendChild(TotalFrameCount);

            if (UsedRFC != null)
            {
                node.AppendChild(UsedRFC);
            }

            element = m_propertyDoc.CreateElement("Name");
            element.InnerText = m_image.Name;
            // Inserted last but placed first, so the image name heads the header block.
            node.InsertBefore(element, node.FirstChild);
        }

        private void AddWFImageHeader()
        {
            // The header goes in before the processing instructions, which are placed at document
            // level above the root.
            AddXmlHeader();

            //add a link to style sheet
            XmlProcessingInstruction newPI =
                   m_propertyDoc.CreateProcessingInstruction("xml-stylesheet",
                   "type=\"text/xsl\" href=\"LASAF_WFIP.xsl\"");
            // The stylesheet link is inserted at the very top first. The declaration below is then
            // inserted before it, so the saved file starts with the declaration followed by the
            // link to the wide-field stylesheet.
            m_propertyDoc.InsertBefore(newPI, m_propertyDoc.FirstChild);


            newPI = m_propertyDoc.CreateProcessingInstruction("xml",
                   "version=\"1.0\"");
            // Goes ahead of the stylesheet link, because both inserts put their node before the
            // current first child.
            m_propertyDoc.InsertBefore(newPI, m_propertyDoc.FirstChild);
        }

        private void AddConfocalImageHeader()
        {
            // Same structure as the wide-field header. Only the stylesheet file name differs, and
            // CopyTemplateFiles writes the matching file beside the XML.
            AddXmlHeader();

            //add a link to style sheet
            XmlProcessingInstruction newPI =
                   m_propertyDoc.CreateProcessingInstruction("xml-stylesheet",
                   "type=\"text/xsl\" href=\"LASAF_CIP.xsl\"");
            m_propertyDoc.InsertBefore(newPI, m_propertyDoc.FirstChild);


            newPI = m_propertyDoc.CreateProcessingInstruction("xml",
                   "version=\"1.0\"");
            // As in the wide-field header, the declaration ends up first and the stylesheet link
            // second.
            m_propertyDoc.InsertBefore(newPI, m_propertyDoc.FirstChild);
        }

        private void FixWFPropertyValues()
        {
            // Set before any conversion, because every Change helper parses and formats through
            // m_formatter.
            m_formatter.NumberDecimalSeparator = ".";
            m_formatter.NumberGroupSeparator = "";

            // Dimension descriptions are handled first, while the voxel and step records still
            // hold the raw values that ChangeDimensionDescriptionNode reads for the Voxel
            // attribute. Each call relabels one DimID and adds its LogicalUnit. For "T", the Voxel
            // value comes from the delay time records instead of a voxel record.
            ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='1']", 1000000.0, "0.0", "m", "X", "dblVoxelX", "pixels");
            ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='2']", 1000000.0, "0.0", "m", "Y", "dblVoxelY", "pixels");
            ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='3']", 1000000.0, "0.0", "m", "Z", "dblStepSize", "sections");
            ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='4']", 1.0, "0.000", "s", "T", "dummy", "repeats");
            ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='5']", 1000000000.0, "0.0", "m", "Lambda", "", "");
            ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='6']", 1000000000.0, "0.0", "°", "Rotation", "", "");
            ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='7']", 1.0, "0.000", "", "XT Slices", "dummy", "repeats");
            ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='8']", 1.0, "0.000", "", "T Slices", "dummy", "repeats");
            ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='9']", 1000000000.0, "0.0", "m", "Lambda Exc", "", "");
            ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='10']", 1.0, "0.0", "", "Stage", "", "");

            // Zoom is reformatted to one decimal with no scaling, and no unit is set.
            ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblZoom']", 1.0, "0.0", "");

            // Sizes are stored in metres and multiplied by 1e6. For example, 0.000123 becomes
            // "123.0" with unit µm.
            ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblSizeX']", 1000000.0, "0.0", "µm");
            ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblSizeY']", 1000000.0, "0.0", "µm");
            ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblSizeZ']", 1000000.0, "0.0", "µm");

            // Voxel sizes are scaled to nanometres. For example, 2E-07 becomes "200.0" with unit
            // nm.
            ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblVoxelX']", 1e+9, "0.0", "nm");
            ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblVoxelY']", 1e+9, "0.0", "nm");
            ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblVoxelZ']", 1e+9, "0.0", "nm");

            // Step size is shown in micrometres with two decimals. For example, 1.5E-06 becomes
            // "1.50".
            ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblStepSize']", 1e+6, "0.00", "µm");

            // Runs before the spectrophotometer conversion. It only touches records of class CAotf
            // whose description starts with the listed prefixes.
            ChangeAOTFNodes();

            // Every matching record is reformatted to one decimal, not only the first one found.
            ChangeNodes("//FilterSettingRecord[@ClassName='CSpectrophotometerUnit']", 1.0, "0.0", "");

            ChangeSingleNode("//FilterSettingRecord[@Attribute='NumericalAperture']", 1.0, "0.00", "");
            ChangeSingleNode("//FilterSettingRecord[@Attribute='RefractionIndex']", 1.0, "0.00", "");

            // The actuator position is multiplied by 1e6 and no unit is set.
            ChangeSingleNode("//FilterSettingRecord[@Description='Z Scan Actuator (POS)' and @Attribute='Position']", 1000000.0, "0.0", "");

            // Stage positions are multiplied by 1000 and labelled mm. For example, 0.0125 becomes
            // "12.5".
            ChangeSingleNode("//FilterSettingRecord[@ClassName='CXYZStage' and @Attribute='XPos']", 1000, "0.0", "mm");
            ChangeSingleNode("//FilterSettingRecord[@ClassName='CXYZStage' and @Attribute='YPos']", 1000, "0.0", "mm");
            ChangeSingleNode("//FilterSettingRecord[@ClassName='CXYZStage' and @Attribute='ZPos']", 1000, "0.0", "mm");
            ChangeSingleNode("//FilterSettingRecord[@ClassName='CXYZStage' and @Attribute='XPosOrigin']", 1000, "0.0", "mm");
            ChangeSingleNode("//FilterSettingRecord[@ClassName='CXYZStage' and @Attribute='YPosOrigin']", 1000, "0.0", "mm");
            ChangeSingleNode("//FilterSettingRecord[@ClassName='CXYZStage' and @Attribute='ZPosOrigin']", 1000, "0.0", "mm");


            // Only the first channel's resolution is used. At 8 bits the white and black values
            // are left as stored. For 12 bits, max is 4096 and the multiplier is 4095 / 255 ≈
            // 16.06, so a stored white value of 255 becomes "4095".
            uint bitCount = m_image.ImageDescription.GetChannelDescription(0).Resolution;
            if (bitCount != 8)
            {
                uint max = (uint)(1 << (int)bitCount);
                double multiplier = (max - 1) / (double)(255);
                ChangeSingleNode("//ScannerSettingRecord[@Identifier='nWhiteValue']", multiplier, "0", "");
                ChangeSingleNode("//ScannerSettingRecord[@Identifier='nBlackValue']", multiplier, "0", "");
            }

            // Records built from the channel settings are added after the conversions above, so
            // those conversions never see them.
            CreateFluoChromes();

            CreateChannelInfo();

            CreateDelayEntry();
        }

        private void FixConfocalPropertyValues()
        {
            // Set before any conversion, as in the wide-field branch, because every helper below
            // formats through m_formatter.
            m_formatter.NumberDecimalSeparator = ".";
            m_formatter.NumberGroupSeparator = "";

            // Same relabelling as the wide-field branch. The differences are the Z logical unit
            // "planes", an empty logical unit for T, and empty formats for the slice and stage
            // dimensions.
            ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='1']", 1000000.0, "0.0", "m", "X", "dblVoxelX", "pixels");
            ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='2']", 1000000.0, "0.0", "m", "Y", "dblVoxelY", "pixels");
            ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='3']", 1000000.0, "0.0", "m", "Z", "dblStepSize", "planes");
            ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='4']", 1.0, "0.000", "s", "T", "dummy", "");
            ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='5']", 1000000000.0, "0.0", "m", "Lambda", "", "");
            ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='6']", 1000000000.0, "0.0", "°", "Rotation", "", "");
            ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='7']", 1.0, "", "", "XT Slices", "dummy", "repeats");
            ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='8']", 1.0, "", "", "T Slices", "dummy", "repeats");
            ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='9']", 1000000000.0, "0.0", "m", "Lambda Exc", "", "");
            ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='10']", 1.0, "", "", "Stage", "", "");

            // These calls only attach or overwrite a Unit attribute. The Variant values stay
            // unchanged.
            SetUnit("//ScannerSettingRecord[@Identifier='nFormatInDimension']", "pixels");
            SetUnit("//ScannerSettingRecord[@Identifier='nFormatOutDimension']", "pixels");
            SetUnit("//ScannerSettingRecord[@Identifier='nBit']", "bits");
            SetUnit("//FilterSettingRecord[@ClassName='CAotf']", "%");
            SetUnit("//FilterSettingRecord[@ClassName='CRotator' and @Attribute='Scan Rotation']", "degrees");
            SetUnit("//FilterSettingRecord[@ClassName='CScanCtrlUnit' and @Attribute='Speed']", "Hz");
            SetUnit("//FilterSettingRecord[@ClassName='CDetectionUnit' and @Attribute='VideoOffset']", "%");

            // The pinhole is scaled to micrometres. The Airy value is only reformatted to two
            // decimals.
            ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblPinhole']", 1e+06, "0.0", "µm");
            ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblPinholeAiry']", 1.0, "0.00", "");
            ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblZoom']", 1.0, "0.0", "");

            ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblSizeX']", 1e+06, "0.0", "µm");
            ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblSizeY']", 1e+06, "0.0", "µm");

            // The unit of Z size depends on what the third dimension measures. Both values start
            // neutral, so the Z size is left unscaled and gets no unit text unless one of the
            // known units matches.
            string unit = "";
            double multiplier = 1.0;
            DMImageDescription descr = m_image.ImageDescription;
            if (descr.NumberOfDimensions >= 3)
            {
                // GetDimDescription(2) is the third dimension. A unit of "m" gives ×1e6 and µm, so
                // 0.00002 becomes "20.0". A unit of "s" keeps the value in seconds.
                string dim3Unit = descr.GetDimDescription(2).Unit;
                if (dim3Unit.CompareTo("m") == 0)
                {
                    multiplier = 1e+06; // we have meters here and want it in µm
                    unit = "µm";
                }
                else if (dim3Unit.CompareTo("s") == 0)
                {
                    multiplier = 1.0; // we have seconds here and keep them
                    unit = "s";
                }
            }
            ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblSizeZ']", multiplier, "0.0", unit);

            ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblVoxelX']", 1e+9, "0.0", "nm");
            ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblVoxelY']", 1e+9, "0.0", "nm");
            ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblVoxelZ']", 1e+9, "0.0", "nm");

            ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblStepSize']", 1e+6, "0.00", "µm");

            // The lambda bounds are only reformatted to two decimals with unit nm.
            // CreateLambdaEntry later reads these already formatted values.
            ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblLambdaBeginLeft_0']", 1.0, "0.00", "nm");
            ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblLambdaBeginRight_0']", 1.0, "0.00", "nm");
            ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblLambdaEndLeft_0']", 1.0, "0.00", "nm");
            ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblLambdaEndRight_0']", 1.0, "0.00", "nm");

            ChangeAOTFNodes();

            // Renames preamp modes in place. A record without a Variant throws here, and the
            // exception ends the conversion in DoCommand's handler.
            ChangePMTPreAmp();

            // Adds readable date, time and relative-seconds attributes to every time stamp list.
            ExtentTimeStampList();

            ChangeNodes("//FilterSettingRecord[@ClassName='CSpectrophotometerUnit']", 1.0, "0.0", "");

            ChangeSingleNode("//FilterSettingRecord[@Attribute='NumericalAperture']", 1.0, "0.00", "");
            ChangeSingleNode("//FilterSettingRecord[@Attribute='RefractionIndex']", 1.0, "0.00", "");
            // Scan rotation is shown as a whole number.
            ChangeSingleNode("//FilterSettingRecord[@Attribute='Scan Rotation']", 1.0, "0", "");

            // With "##0.000" the value keeps at least one integer digit and exactly three
            // decimals. For example, 0.5 becomes "0.500".
            ChangeSingleNode("//FilterSettingRecord[@Description='Z Scan Actuator (POS)' and @Attribute='Position']", 1.0, "##0.000", "");
            ChangeNodes("//FilterSettingRecord[@Attribute='HighVoltage' and @ClassName='CDetectionUnit']", 1.0, "##0.0", "");
            ChangeNodes("//FilterSettingRecord[@Attribute='VideoOffset' and @ClassName='CDetectionUnit']", 1.0, "##0.0", "");

            ChangeNodes("//FilterSettingRecord[@ClassName='CLaser' and @Attribute='Output Power']", 1.0, "0", "%");

            // Runs after the voxel records are scaled to nanometres, so the product is in nm³ and
            // built from the rounded one-decimal values.
            CreateVoxelVolume();

            CreateDelayEntry();

            CreateLambdaEntry();

            // Adds one bandwidth record for each active PMT among PMT 1 to PMT 5.
            CreateSpMirrorEntries();

            CreateChannelInfo();

            // Runs last and only adds attributes: readable detector, wheel, AOTF and laser line
            // labels.
            CheckSequential();
        }


        /// <summary>
        /// Maps the qualifier to display text. Any value not listed, including an integer that
        /// matches no member, gives "Unknown".
        /// </summary>
        private string GetEAotfQualifierString(EAotfQualifier Qualifier)
        {
            string Type = "";

            switch (Qualifier)
            {
                case EAotfQualifier.eVisible:
                    {
                        Type = "Visible";
                        break;
                    }
                case EAotfQualifier.eUV:
                    {
                        Type = "UV";
                        break;
                    }
                case EAotfQualifier.eIR:
                    {
                        Type = "IR";
                        break;
                    }
                case EAotfQualifier.eVisibleAndUV:
                    {
                        Type = "Visible And UV";
                        break;
                    }
                case EAotfQualifier.eMP:
                    {
                        Type = "MP";
                        break;
                    }
                case EAotfQualifier.eBS:
                    {
                        Type = "BS";
                        break;
                    }
                case EAotfQualifier.eChaserVisible:
                    {
                        Type = "Chaser Visible";
                        break;
                    }
                case EAotfQualifier.eChaserUV:
                    {
                        Type = "Chaser UV";
                        break;
                    }
                case EAotfQualifier.eSupercontinuumVisible:
                    {
                        Type = "Supercontinuum Visible";
                        break;
                    }
                default:
                    {
                        Type = "Unknown";
                        break;
                    }

            }
            return Type;
        }

        /// <summary>
        /// Maps the detector channel to a display label. The ten PMT channels keep their number,
        /// and any value not listed gives "Unknown".
        /// </summary>
        private string GetEChannelString(EChannel Channel)
        {
            string Type = "";
            switch (Channel)
            {
                case EChannel.eChannel1:
                    {
                        Type = "PMT 1";
                        break;
                    }
                case EChannel.eChannel2:
                    {
                        Type = "PMT 2";
                        break;
                    }
                case EChannel.eChannel3:
                    {
                        Type = "PMT 3";
                        break;
                    }
                case EChannel.eChannel4:
                    {
                        Type = "PMT 4";
                        break;
                    }
                case EChannel.eChannel5:
                    {
                        Type = "PMT 5";
                        break;
                    }
                case EChannel.eChannel6:
                    {
                        Type = "PMT 6";
                        break;
                    }
                case EChannel.eChannel7:
                    {
                        Type = "PMT 7";
                        break;
                    }
                case EChannel.eChannel8:
                    {
                        Type = "PMT 8";
                        break;
                    }
                case EChannel.eChannel9:
                    {
                        Type = "PMT 9";
                        break;
                    }
                case EChannel.eChannel10:
                    {
                        Type = "PMT 10";
                        break;
                    }
                case EChannel.eChannelTransmission:
                    {
                        Type = "Transmission";
                        break;
                    }
                case EChannel.eChannelNDD1:
                    {
                        Type = "NDD 1";
                        break;
                    }
                case EChannel.eChannelNDD2:
                    {
                        Type = "NDD 2";
                        break;
                    }
                case EChannel.eChannelNDD3:
                    {
                        Type = "NDD 3";
                        break;
                    }
                case EChannel.eChannelNDD4:
                    {
                        Type = "NDD 4";
                        break;
                    }
                case EChannel.eChannelLPVis:
                    {
                        Type = "LPVis";
                        break;
                    }

                case EChannel.eChannelAPD1:
                    {
                        Type = "APD 1";
                        break;
                    }
                case EChannel.eChannelAPD2:
                    {
                        Type = "APD 2";
                        break;
                    }
                case EChannel.eChannelAPD3:
                    {
                        Type = "APD 3";
                        break;
                    }
                case EChannel.eChannelAPD4:
                    {
                        Type = "APD 4";
                        break;
                    }
                case EChannel.eChannelWideField1:
                    {
                        Type = "Channel 1";
                        break;
                    }
                case EChannel.eChannelWideField2:
                    {
                        Type = "Channel 2";
                        break;
                    }
                case EChannel.eChannelWideField3:
                    {
                        Type = "Channel 3";
                        break;
                    }
                case EChannel.eChannelWideField4:
                    {
                        Type = "Channel 4";
                        break;
                    }
                case EChannel.eChannelWideField5:
                    {
                        Type = "Channel 5";
                        break;
                    }
                case EChannel.eChannelWideField6:
                    {
                        Type = "Channel 6";
                        break;
                    }
                case EChannel.eChannelWideField7:
                    {
                        Type = "Channel 7";
                        break;
                    }
                case EChannel.eChannelWideField8:
                    {
                        Type = "Channel 8";
                        break;
                    }
                default:
                    {
                        Type = "Unknown";
                        break;
                    }
            }
            return Type;
        }



        private void CheckSequential()
        {
            // Each matched element is handled on its own. The detectors inside are decorated with
            // Type, OffsetShow, GainShow, ActiveShow, Band and LutName.
            string xquery = "//ATLConfocalSettingDefinition";
            XmlNodeList Sequentials = m_propertyDoc.SelectNodes(xquery);

            foreach (XmlNode Sequential in Sequentials)
            {
                // The try covers the whole definition. A missing child list, a non-numeric
                // attribute or a non-element child abandons the rest of this definition's
                // detectors, but not the other definitions.
                try
                {
                    XmlElement SequentialElem = Sequential as XmlElement;

                    XmlElement SpectroElem = SequentialElem["Spectro"];
                    XmlElement DetectorListElem = SequentialElem["DetectorList"];
                    XmlElement LUTListElem = SequentialElem["LUT_List"];

                    // The foreach casts each child to XmlElement. A comment or text child throws,
                    // and the catch then ends this definition.
                    foreach (XmlElement DetectorElem in DetectorListElem)
                    {
                        //Based on IsActive, add  Active/Inactive simple node
                        bool IsActive = (int.Parse(DetectorElem.GetAttribute("IsActive"), Culture) == 0) ? false : true;
                        // The numeric Channel attribute is cast to the enum, so an unknown number
                        // still produces a value and maps to "Unknown".
                        EChannel Ch = (EChannel)int.Parse(DetectorElem.GetAttribute("Channel"), Culture);

                        string Type = GetEChannelString(Ch);

                        DetectorElem.SetAttribute("Type", Type);

                        double pom = double.Parse(DetectorElem.GetAttribute("Offset"), Culture);
                        // Math.Round rounds halves to the nearest even number, so 2.5 gives "2"
                        // and 3.5 gives "4". The output uses the current culture.
                        DetectorElem.SetAttribute("OffsetShow", Math.Round(pom).ToString());

                        pom = double.Parse(DetectorElem.GetAttribute("Gain"), Culture);
                        DetectorElem.SetAttribute("GainShow", Math.Round(pom).ToString());

                        string Active = "Inactive";
                        if (IsActive)
                        {
                            Active = "Active";
                        }
                        DetectorElem.SetAttribute("ActiveShow", Active);

                        // Channels are matched as text, so "1" and "01" do not match. Only the
                        // first Spectro entry with the same channel is used. For example,
                        // LeftWorld 499.6 and RightWorld 550.2 give "(500nm - 550nm)". With no
                        // match, Band is empty.
                        string Chsearch = DetectorElem.GetAttribute("Channel");
                        string Band = "";
                        foreach (XmlElement SpElem in SpectroElem)
                        {
                            if (SpElem.GetAttribute("Channel").CompareTo(Chsearch) == 0)
                            {
                                double LeftWorld = double.Parse(SpElem.GetAttribute("LeftWorld"), Culture);
                                double RightWorld = double.Parse(SpElem.GetAttribute("RightWorld"), Culture);
                                Band = string.Format("({0}nm - {1}nm)", Math.Round(LeftWorld).ToString(), Math.Round(RightWorld).ToString());
                                break;
                            }
                        }

                        DetectorElem.SetAttribute("Band", Band);

                        string Lut = "";

                        // As with the band, the first LUT entry with the same channel text wins.
                        // With no match the attribute is set to an empty string.
                        foreach (XmlElement LutElem in LUTListElem)
                        {
                            if (LutElem.GetAttribute("Channel").CompareTo(Chsearch) == 0)
                            {
                                Lut = LutElem.GetAttribute("LutName");
                                break;
                            }
                        }
                        DetectorElem.SetAttribute("LutName", Lut);

                    }
                }
                catch
                {
                    ;
                }
            }

            xquery = "//Wheel";
            XmlNodeList Wheels = m_propertyDoc.SelectNodes(xquery);

            // Each wheel gets FilterName and FilterType. A failure skips only that wheel.
            foreach (XmlNode Wheel in Wheels)
            {
                try
                {
                    XmlElement WheelElem = Wheel as XmlElement;

                    //FilterIndex 
                    int FilterPos = int.Parse(WheelElem.GetAttribute("FilterIndex"), Culture);
                    XmlElement FilterElem;
                    // FilterIndex is a position among all child nodes, counted from 0. An index
                    // past the end gives null, and the exception from the next line skips this
                    // wheel.
                    FilterElem = Wheel.ChildNodes[FilterPos] as XmlElement;
                    WheelElem.SetAttribute("FilterName", FilterElem.GetAttribute("FilterName"));


                    string ftype = "";
                    // The numeric Qualifier is mapped to a label. Values that are not listed give
                    // "Unknown Filter".
                    EFilterWheel fwToyType = (EFilterWheel)int.Parse(WheelElem.GetAttribute("Qualifier"), Culture);
                    switch (fwToyType)
                    {
                        case EFilterWheel.eExcitationFilterUV:
                            ftype = "ExcitationFilter UV";
                            break;
                        case EFilterWheel.eExcitationFilterVisible:
                            ftype = "Excitation Filter Visible";
                            break;
                        case EFilterWheel.eExcitationFilterMP:
                            ftype = "Excitation Filter MP";
                            break;
                        case EFilterWheel.eFCSFilterWheel:
                            ftype = "FCS Filter Wheel";
                            break;
                        case EFilterWheel.eUVLensWheel:
                            ftype = "UV Lens Wheel";
                            break;
                        case EFilterWheel.eExcitationBeamSplitter:
                            ftype = "Excitation Beam Splitter";
                            break;
                        case EFilterWheel.eDetectionBeamSplitterChannel1:
                            ftype = "Detection Beam Splitter Channel1";
                            break;
                        case EFilterWheel.eDetectionBeamSplitterChannel2:
                            ftype = "Detection Beam Splitter Channel2";
                            break;
                        case EFilterWheel.eDetectionBeamSplitterChannel3:
                            ftype = "Detection Beam Splitter Channel3";
                            break;
                        case EFilterWheel.eBarrierFilterChannel1:
                            ftype = "Barrier Filter Channel1";
                            break;
                        case EFilterWheel.eBarrierFilterChannel2:
                            ftype = "Barrier Filter Channel2";
                            break;
                        case EFilterWheel.eBarrierFilterChannel3:
                            ftype = "Barrier Filter Channel3";
                            break;
                        case EFilterWheel.eBarrierFilterChannel4:
                            ftype = "Barrier Filter Channel4";
                            break;
                        case EFilterWheel.eBeamExpander:
                            ftype = "Beam Expander";
                            break;
                        case EFilterWheel.ePolarizationFW:
                            ftype = "Polarization FW";
                            break;
                        case EFilterWheel.eExternalDetectionFW:
                            ftype = "ExternalDetection FW";
                            break;
                        case EFilterWheel.eHalfWavePlateFW:
                            ftype = "HalfWavePlate FW";
                            break;
                        case EFilterWheel.eGalvoSlider:
                            ftype = "Galvo Slider";
                            break;
                        case EFilterWheel.eTargetSlider:
                            ftype = "Target Slider";
                            break;
                        case EFilterWheel.eMultiFunctionPort:
                            ftype = "Multi Function Port";
                            break;
                        case EFilterWheel.eExcitationFilter405:
                            ftype = "Excitation Filter 405";
                            break;
                        case EFilterWheel.eGalvoResonantPan:
                            ftype = "Galvo Resonant Pan";
                            break;
                        case EFilterWheel.eFRETEmissionFW:
                            ftype = "FRETEmission FW";
                            break;

                        default:
                            ftype = "Unknown Filter";
                            break;
                    }

                    WheelElem.SetAttribute("FilterType", ftype);



                }
                catch
                {
                    ;
                }
            }



            xquery = "//Aotf";
            XmlNodeList AOTFSections = m_propertyDoc.SelectNodes(xquery);

            foreach (XmlNode Aotf in AOTFSections)
            {
                try
                {
                    XmlElement AotfElem = Aotf as XmlElement;

                    string probeType = "";

                    // The numeric AotfQualifier goes through the same mapping used for laser
                    // lines. A missing or non-numeric attribute throws, and only this element is
                    // skipped.
                    EAotfQualifier qualifier = (EAotfQualifier)int.Parse(AotfElem.GetAttribute("AotfQualifier"), Culture);
                    probeType = GetEAotfQualifierString(qualifier);
                    AotfElem.SetAttribute("AotfType", probeType);
                }
                catch
                {
                    ;
                }
            }



            xquery = "//LaserLineSetting";
            XmlNodeList LaserLines = m_propertyDoc.SelectNodes(xquery);

            foreach (XmlNode LaserLine in LaserLines)
            {
                try
                {
                    XmlElement LaserLineElem = LaserLine as XmlElement;

                    string probeType = "";

                    // Laser lines read their qualifier from the Qualifier attribute, not from
                    // AotfQualifier, but use the same label mapping.
                    EAotfQualifier qualifier = (EAotfQualifier)int.Parse(LaserLineElem.GetAttribute("Qualifier"), Culture);
                    probeType = GetEAotfQualifierString(qualifier);

                    LaserLineElem.SetAttribute("AotfType", probeType);

                    double val = double.Parse(LaserLineElem.GetAttribute("IntensityDev"), Culture);
                    // Rounded to two places and written with m_formatter, so the separator is
                    // always '.'. For example, 3.14159 becomes "3.14".
                    LaserLineElem.SetAttribute("IntensityShow", Math.Round(val, 2).ToString("0.00", m_formatter));
                }
                catch
                {
                    ;
                }
            }
        }


        private void CreateFluoChromes()
        {
            // build the basic fluo node
            XmlNode fluoNode;
            // The container is appended to the first ImageDescription and stays there even when no
            // channel record is found.
            XmlElement fluoDessription = m_propertyDoc.CreateElement("FluoDescription");
            XmlNode imgDescription = m_propertyDoc.SelectSingleNode("//ImageDescription");
            imgDescription.AppendChild(fluoDessription);

            int currentChannel = 0;
            // Channel indices start at 0 and increase by one. The loop stops at the first index
            // with no record of any kind, so channels after a gap are not listed.
            fluoNode = CreateFluochromeNode(currentChannel++);

            // Build a child node for each fluochrome
            while (fluoNode != null)
            {
                fluoDessription.AppendChild(fluoNode);
                fluoNode = CreateFluochromeNode(currentChannel++);
            }
        }

        private XmlNode CreateFluochromeNode(int channelNum)
        {
            // Every field defaults to an empty string, so a channel that has only some of the
            // records still gets every attribute.
            string emissionIntensity = string.Empty;
            string fluoCubeName = string.Empty;
            string contrastType = string.Empty;
            string intensityType = string.Empty;
            string waveLength = string.Empty;
            string userDefinedName = string.Empty;
            string fluoChromeName = string.Empty;

            // Emission is always written as "0".
            string emission = "0"; // no idea were to get this info from, so fix it to zero

            bool found = false;


            XmlNode node;
            XmlElement element;

            string xquery;


            // The identifier is built from the channel index. For example, channel 2 queries
            // 'nWFC2Intensity', and the same pattern with other prefixes and suffixes gives the
            // other six lookups.
            xquery = "//ScannerSettingRecord[@Identifier='nWFC" + channelNum.ToString() + "Intensity']";
            node = m_propertyDoc.SelectSingleNode(xquery);
            if (node != null)
            {
                emissionIntensity = node.Attributes["Variant"].InnerText;
                found = true;
            }

            xquery = "//ScannerSettingRecord[@Identifier='sWFC" + channelNum.ToString() + "FluoCubeName']";
            node = m_propertyDoc.SelectSingleNode(xquery);
            if (node != null)
            {
                fluoCubeName = node.Attributes["Variant"].InnerText;
                found = true;
            }

            xquery = "//ScannerSettingRecord[@Identifier='nWFC" + channelNum.ToString() + "ContrastMethod']";
            node = m_propertyDoc.SelectSingleNode(xquery);
            if (node != null)
            {
                contrastType = node.Attributes["Variant"].InnerText;
                found = true;
            }

            xquery = "//ScannerSettingRecord[@Identifier='nWFC" + channelNum.ToString() + "IntensityMode']";
            node = m_propertyDoc.SelectSingleNode(xquery);
            if (node != null)
            {
                intensityType = node.Attributes["Variant"].InnerText;
                found = true;
            }

            xquery = "//ScannerSettingRecord[@Identifier='nWFC" + channelNum.ToString() + "WaveLength']";
            node = m_propertyDoc.SelectSingleNode(xquery);
            if (node != null)
            {
                waveLength = node.Attributes["Variant"].InnerText;
                found = true;
            }

            xquery = "//ScannerSettingRecord[@Identifier='sWFC" + channelNum.ToString() + "UserDefName']";
            node = m_propertyDoc.SelectSingleNode(xquery);
            if (node != null)
            {
                userDefinedName = node.Attributes["Variant"].InnerText;
                found = true;
            }

            xquery = "//ScannerSettingRecord[@Identifier='sWFC" + channelNum.ToString() + "FluoChromeName']";
            node = m_propertyDoc.SelectSingleNode(xquery);
            if (node != null)
            {
                fluoChromeName = node.Attributes["Variant"].InnerText;
                found = true;
            }

            // found is true when any one of the seven lookups matched. Null tells
            // CreateFluoChromes to stop.
            XmlNode fluoChrome = null;
            // at least one node has been found
            if (found)
            {
                fluoChrome = m_propertyDoc.CreateElement("FluoDescriptionRecord");

                XmlAttribute attrib = m_propertyDoc.CreateAttribute("Identifier");
                attrib.InnerText = "Channel " + channelNum;
                fluoChrome.Attributes.Append(attrib);

                attrib = m_propertyDoc.CreateAttribute("Name");
                attrib.InnerText = userDefinedName;
                fluoChrome.Attributes.Append(attrib);

                // Contrast stays empty unless the stored value parses as -1, which gives "none".
                // Other numbers and text that does not parse also leave it empty.
                attrib = m_propertyDoc.CreateAttribute("Contrast");
                try
                {
                    int contrastVal = Convert.ToInt32(contrastType);

                    if (contrastVal == -1)
                    {
                        attrib.InnerText = "none";
                    }
                }
                catch (Exception e)
                {
                    attrib.InnerText = string.Empty;
                }
                fluoChrome.Attributes.Append(attrib);

                attrib = m_propertyDoc.CreateAttribute("Excitation");
                attrib.InnerText = waveLength;
                fluoChrome.Attributes.Append(attrib);

                attrib = m_propertyDoc.CreateAttribute("Emission");
                attrib.InnerText = emission;
                fluoChrome.Attributes.Append(attrib);

                attrib = m_propertyDoc.CreateAttribute("Cube");
                attrib.InnerText = fluoCubeName;
                fluoChrome.Attributes.Append(attrib);

                attrib = m_propertyDoc.CreateAttribute("Intensity");
                attrib.InnerText = emissionIntensity;
                fluoChrome.Attributes.Append(attrib);
            }
            return fluoChrome;
        }

        private void CreateChannelInfo()
        {
            XmlNode infoNode;

            // Precondition: a Channels element exists whenever any channel record is found.
            // Otherwise the append throws and the exception reaches DoCommand's handler.
            XmlNode channels = m_propertyDoc.SelectSingleNode("//Channels");

            int currentChannel = 0;
            // Per-channel exposure, gain and LUT records are appended first, from index 0 up to
            // the first index with no record.
            infoNode = CreateChannelInfoNode(currentChannel++);

            // Build a child node for each channel
            while (infoNode != null)
            {
                channels.AppendChild(infoNode);
                infoNode = CreateChannelInfoNode(currentChannel++);
            }

            // Build a child node for each fast filter wheel info
            currentChannel = 0;
            // Fast filter wheel records follow, counted again from index 0, and also stop at the
            // first index that yields nothing.
            infoNode = CreateChannelInfoNode3(currentChannel++);
            while (infoNode != null)
            {
                channels.AppendChild(infoNode);
                infoNode = CreateChannelInfoNode3(currentChannel++);
            }
        }

        private string GetVariantValue(string xquery, out bool ValueOK)
        {
            // ValueOK becomes true only when the node exists and has a Variant attribute. A
            // missing Variant throws inside the try and leaves it false, with an empty result.
            ValueOK = false;
            string retVal = "";
            try
            {
                XmlNode node = m_propertyDoc.SelectSingleNode(xquery);
                if (node == null)
                {
                    return "";
                }
                retVal = node.Attributes["Variant"].InnerText;
                ValueOK = true;
            }
            catch { }
            return retVal;
        }

        private int GetVariantInt(string xquery, out bool ValueOK)
        {
            // A missing node or Variant gives 0 with ValueOK false, and so does text that
            // int.Parse rejects.
            string stringNum = GetVariantValue(xquery, out ValueOK);
            if (!ValueOK)
            {
                return 0;
            }

            int retVal = 0;
            try
            {
                retVal = int.Parse(stringNum, Culture);
            }
            catch
            {
                ValueOK = false;
            }
            return retVal;
        }

        private bool GetVariantBool(string xquery, out bool ValueOK)
        {
            // Any non-zero integer counts as true. Missing or non-numeric values give false, with
            // ValueOK false.
            int retVal = GetVariantInt(xquery, out ValueOK);
            return (retVal == 0) ? false : true;
        }

        private XmlNode CreateChannelInfoNode3(int channelNum)
        {
            string stringXQuery;

            bool FW1EmValueFound, FW2EmValueFound, FW1ExcValueFound, FW2ExcValueFound;

            //FW and Detector settings for stringXQuery nodes
            stringXQuery = "//ScannerSettingRecord[@Identifier='bWFIsFastFilterWheelEmission1']";
            // The four switches are global, not per channel. When none of them is on, every index
            // returns null, and CreateChannelInfo adds no ChannelDescription3 at all.
            bool useFW1Emission = GetVariantBool(stringXQuery, out FW1EmValueFound);

            stringXQuery = "//ScannerSettingRecord[@Identifier='bWFIsFastFilterWheelEmission2']";
            bool useFW2Emission = GetVariantBool(stringXQuery, out FW2EmValueFound);

            stringXQuery = "//ScannerSettingRecord[@Identifier='bWFIsFastFilterWheelExcitation1']";
            bool useFW1Excitation = GetVariantBool(stringXQuery, out FW1ExcValueFound);

            stringXQuery = "//ScannerSettingRecord[@Identifier='bWFIsFastFilterWheelExcitation2']";
            bool useFW2Excitation = GetVariantBool(stringXQuery, out FW2ExcValueFound);

            if (!useFW1Emission && !useFW2Emission && !useFW1Excitation && !useFW2Excitation)
            {
                return null;
            }

            // "-" remains only for wheels whose switch is off. For a wheel that is on but has no
            // record for this channel, GetVariantValue returns an empty string.
            string FW1EmissionValue = "-";
            string FW2EmissionValue = "-";
            string FW1ExcitationValue = "-";
            string FW2ExcitationValue = "-";



            //FW/DetectorSettingRecord values for stringXQuery nodes
            if (useFW1Emission)
            {
                stringXQuery = "//ScannerSettingRecord[@Identifier='sWFC" + channelNum.ToString() + "FFWEmission1']";
                // Each out argument overwrites its switch, so a switch becomes false when this
                // channel has no record for that wheel. For example, with only Emission1 on,
                // channel 0 with a record gives a node, and channel 1 without one gives null and
                // ends the loop.
                FW1EmissionValue = GetVariantValue(stringXQuery, out useFW1Emission);
            }

            if (useFW2Emission)
            {
                stringXQuery = "//ScannerSettingRecord[@Identifier='sWFC" + channelNum.ToString() + "FFWEmission2']";
                FW2EmissionValue = GetVariantValue(stringXQuery, out useFW2Emission);
            }
            if (useFW1Excitation)
            {
                stringXQuery = "//ScannerSettingRecord[@Identifier='sWFC" + channelNum.ToString() + "FFWExcitation1']";
                FW1ExcitationValue = GetVariantValue(stringXQuery, out useFW1Excitation);
            }

            if (useFW2Excitation)
            {
                stringXQuery = "//ScannerSettingRecord[@Identifier='sWFC" + channelNum.ToString() + "FFWExcitation2']";
                FW2ExcitationValue = GetVariantValue(stringXQuery, out useFW2Excitation);
            }

            if (!useFW1Emission && !useFW2Emission && !useFW1Excitation && !useFW2Excitation)
            {
                return null;
            }

            XmlElement channelDescriptionNode3 = null;

            // at least one node has been found
            channelDescriptionNode3 = m_propertyDoc.CreateElement("ChannelDescription3");
            // Every value is written, including "-" for wheels that are off.
            channelDescriptionNode3.SetAttribute("Name", "Channel " + channelNum);
            channelDescriptionNode3.SetAttribute("FFWEmission1", FW1EmissionValue);
            channelDescriptionNode3.SetAttribute("FFWEmission2", FW2EmissionValue);
            channelDescriptionNode3.SetAttribute("FFWExcitation1", FW1ExcitationValue);
            channelDescriptionNode3.SetAttribute("FFWExcitation2", FW2ExcitationValue);
            return channelDescriptionNode3;
        }

        private XmlNode CreateChannelInfoNode(int channelNum)
        {
            string exposureTime = string.Empty;
            string useSameExposure = string.Empty;
            string gain = string.Empty;
            string emgain = string.Empty;
            string LutName = string.Empty;
            string refocusPos = string.Empty;

            bool found = false;
            XmlNode node;
            string xquery;

            bool useSameExpTime = false;
            // A shared exposure switch. A non-zero integer turns it on, and a missing or
            // non-numeric value leaves it off.
            xquery = "//ScannerSettingRecord[@Identifier='bWFUseSameExposureTime']";
            node = m_propertyDoc.SelectSingleNode(xquery);
            if (node != null)
            {
                useSameExposure = node.Attributes["Variant"].InnerText;
                try
                {
                    int valNum = int.Parse(useSameExposure, Culture);
                    useSameExpTime = (valNum == 0) ? false : true;
                }
                catch
                {
                    useSameExpTime = false; // false is default
                }
            }

            // The per-channel exposure lookup sets found even when the shared exposure later
            // replaces its value.
            xquery = "//ScannerSettingRecord[@Identifier='fWFC" + channelNum.ToString() + "ExposureTime']";
            node = m_propertyDoc.SelectSingleNode(xquery);
            if (node != null)
            {
                exposureTime = node.Attributes["Variant"].InnerText;
                found = true;
            }
            // With the switch on, the shared value replaces the per-channel one when the shared
            // record exists.
            if (useSameExpTime)
            {
                // overide exp time with the common setting
                xquery = "//ScannerSettingRecord[@Identifier='fWFSameExposureTime']";
                node = m_propertyDoc.SelectSingleNode(xquery);
                if (node != null)
                {
                    exposureTime = node.Attributes["Variant"].InnerText;
                }
            }

            // This second lookup only applies when the switch is off. It then reads the same
            // per-channel value again.
            xquery = "//ScannerSettingRecord[@Identifier='fWFC" + channelNum.ToString() + "ExposureTime']";
            node = m_propertyDoc.SelectSingleNode(xquery);
            if (node != null && !useSameExpTime)
            {
                exposureTime = node.Attributes["Variant"].InnerText;
                found = true;
            }

            xquery = "//ScannerSettingRecord[@Identifier='fWFC" + channelNum.ToString() + "Gain']";
            node = m_propertyDoc.SelectSingleNode(xquery);
            if (node != null)
            {
                gain = node.Attributes["Variant"].InnerText;
                found = true;
            }

            xquery = "//ScannerSettingRecord[@Identifier='nWFC" + channelNum.ToString() + "EMGain']";
            node = m_propertyDoc.SelectSingleNode(xquery);
            if (node != null)
            {
                emgain = node.Attributes["Variant"].InnerText;
                found = true;
            }

            xquery = "//ScannerSettingRecord[@Identifier='dblWFC" + channelNum.ToString() + "RelFocCorZPosition']";
            node = m_propertyDoc.SelectSingleNode(xquery);
            if (node != null)
            {
                refocusPos = node.Attributes["Variant"].InnerText;
                found = true;
            }

            // RGB images always show "RGB" and skip the channel description lookup.
            if (m_image.ImageDescription.IsRGBImage())
            {
                LutName = "RGB";
            }
            else
            {
                xquery = "//ChannelDescription";
                XmlNodeList stringLUTNodes = m_propertyDoc.SelectNodes(xquery);
                // Takes the channel-th ChannelDescription element in document order. The query
                // does not match ChannelDescription2 or ChannelDescription3, because their names
                // differ.
                if (stringLUTNodes != null && stringLUTNodes.Count > 0 && stringLUTNodes.Count > channelNum)
                {
                    LutName = stringLUTNodes[channelNum].Attributes["LUTName"].InnerText;
                }
            }

            XmlNode channelDescriptionNode = null;

            // at least one node has been found
            if (found)
            {
                // Created only when at least one exposure, gain, EM gain or refocus record was
                // found for this channel.
                channelDescriptionNode = m_propertyDoc.CreateElement("ChannelDescription2");
                XmlAttribute attrib = m_propertyDoc.CreateAttribute("Name");
                attrib.InnerText = "Channel " + channelNum;
                channelDescriptionNode.Attributes.Append(attrib);

                attrib = m_propertyDoc.CreateAttribute("LutName");
                attrib.InnerText = LutName;
                channelDescriptionNode.Attributes.Append(attrib);

                attrib = m_propertyDoc.CreateAttribute("Exposure");
                try
                {
                    // The stored exposure is in seconds. Values above 3 ms are shown in ms, for
                    // example 0.05 gives "50 ms". Smaller values are shown in µs, for example
                    // 0.002 gives 2 ms and then "2000 µs".
                    double expVal = Convert.ToDouble(exposureTime, m_formatter) * 1000;
                    if (expVal > 3)
                    {
                        attrib.InnerText = expVal.ToString("0 ms", m_formatter);
                    }
                    else
                    {
                        expVal *= 1000;
                        attrib.InnerText = expVal.ToString("0 µs", m_formatter);
                    }
                }
                catch(Exception e)
                {
                    // An empty or unparsable exposure lands here, for example when a channel was
                    // found only through its gain record. The attribute then reads "unknown" and a
                    // message box about regional settings is shown.
                    attrib.InnerText = "unknown";
                    SoftwarePatterns.DebugSystem.Trace(e.ToString());
                    Console.WriteLine("Exception :" + e.Message);
                    LMSMessageBox.Show(" Setup the Regional and Language Options to 'en' or 'en-US'.\n\r Details: the input string was not in a correct format. ");
                }
                channelDescriptionNode.Attributes.Append(attrib);

                attrib = m_propertyDoc.CreateAttribute("Gain");
                try
                {
                    // Gain is parsed and shown with one decimal. Text that does not parse is
                    // replaced by the fallback text.
                    double gainVal = Convert.ToDouble(gain, m_formatter);

                    attrib.InnerText = gainVal.ToString("0.0", m_formatter);
                }
                catch
                {
                    attrib.InnerText = "unkown";
                }
                channelDescriptionNode.Attributes.Append(attrib);

                if (emgain.Length != 0)
                {
                    // A new EMGain attribute is created only when an EM gain value was found.
                    attrib = m_propertyDoc.CreateAttribute("EMGain");
                    attrib.InnerText = emgain;
                }
                channelDescriptionNode.Attributes.Append(attrib);

                if (refocusPos.Length != 0)
                {
                    attrib = m_propertyDoc.CreateAttribute("RFCZPos");
                    try
                    {
                        // The refocus position is stored in metres and is formatted through the
                        // quantity helper with two digits.
                        double RFCZPos = Convert.ToDouble(refocusPos, m_formatter);
                        RALVONOQuantity qRFCZ = new RALVONOQuantity();
                        qRFCZ.BaseUnit = "m";
                        qRFCZ.Value = RFCZPos;
                        qRFCZ.ForceNiceTableOutput = true;
                        qRFCZ.CreateFullSIString(EnumSIPotentials.eNone, 2);
                        attrib.InnerText = qRFCZ.ValueString + " " + qRFCZ.Unit;
                    }
                    catch
                    {
                        attrib.InnerText = "unknown";
                    }
                }
                channelDescriptionNode.Attributes.Append(attrib);

            }
            return channelDescriptionNode;
        }

        /// <summary>
        /// Change Dimension description nodes in xml document
        /// 
        /// xquery returns unique node from which the length node can be reached
        /// </summary>
        private void ChangeDimensionDescriptionNode(string xquery, double multiplier, string format, string BaseUnit, string descrip, string voxelQuery, string logicalUnit)
        {
            // The caller's xquery selects by numeric DimID. Each call renames that attribute to
            // its text label, so a second call with the same query finds nothing and does nothing.
            XmlElement elem = m_propertyDoc.SelectSingleNode(xquery) as XmlElement;
            double numElements = 0;
            double noElements = 1.0;
            // Defaults to 1 and is replaced by 10 raised to the quantity's exponent once Length is
            // parsed. The Voxel computations divide by it.
            double xyzMagOffset = 1.0;

            if (elem != null)
            {
                // One try covers the whole element. A missing Origin or NumberOfElements
                // attribute, or text that cannot be parsed, stops the remaining steps, including
                // LogicalUnit and Voxel.
                try
                {
                    elem.SetAttribute("DimID", descrip);

                    string stringNum = elem.GetAttribute("Length");
                    double totalSize = 0;
                    if (stringNum.Length != 0)
                    {
                        // Length is formatted through the quantity helper, and its exponent is
                        // kept in xyzMagOffset to scale Origin and Voxel in the same way.
                        numElements = Convert.ToDouble(stringNum, m_formatter);
                        RALVONOQuantity quant = new RALVONOQuantity();

                        quant.BaseUnit = BaseUnit;
                        quant.Value = numElements;
                        quant.CreateFullSIString(EnumSIPotentials.eNone, 2);


                        // Time nodes get a formatted string as Length and an empty Unit. Other
                        // dimensions get the value and the unit text separately.
                        if (descrip != "T")
                        {
                            // Fix length nodes
                            elem.SetAttribute("Length", quant.ValueString);
                            elem.SetAttribute("Unit", quant.Unit);
                        }
                        else
                        {
                            // Time nodes behave different
                            elem.SetAttribute("Length", quant.ToNiceFormattedString());
                            elem.SetAttribute("Unit", "");
                        }
                        xyzMagOffset = Math.Pow(10.0, (double)quant.MagExponent);

                        // but also fix origin nodes which goes together with the lenghts (bug in LMS)
                        stringNum = elem.Attributes["Origin"].InnerText;
                        totalSize = 0;
                        totalSize = Convert.ToDouble(stringNum, m_formatter);
                        quant.BaseUnit = BaseUnit;
                        quant.Value = totalSize;

                        quant.CreateFullSIString((EnumSIPotentials)quant.MagExponent, 2);

                        if (descrip != "T")
                        {
                            elem.SetAttribute("Origin", quant.ValueString);
                        }
                        else
                        {
                            elem.SetAttribute("Origin", quant.ToNiceFormattedString());
                        }
                    }

                    // When the count is empty or cannot be parsed, it stays 1, so the fallback
                    // division below always has a divisor.
                    stringNum = elem.Attributes["NumberOfElements"].InnerText;
                    if (stringNum.Length != 0)
                    {
                        try
                        {
                            noElements = Convert.ToDouble(stringNum, m_formatter);
                        }
                        catch
                        {
                            noElements = 1.0;
                        }
                    }

                    // Always added when the steps above succeed, even with an empty logical unit.
                    XmlAttribute attrib = m_propertyDoc.CreateAttribute("LogicalUnit");
                    attrib.InnerText = logicalUnit;
                    elem.Attributes.Append(attrib);

                    if (voxelQuery.Length != 0)
                    {
                        if (descrip != "T")
                        {
                            // Reads the raw voxel record. Its Unit picks the divisor: nm 1e9, µm
                            // 1e6, mm 1000, m 1. An unknown unit keeps 1.
                            XmlNode node = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='" + voxelQuery + "']");
                            if (node != null)
                            {
                                double voxXYZDivisor = 1.0;
                                string voxXYZUnit = node.Attributes["Unit"].InnerText;

                                if (voxXYZUnit.CompareTo("nm") == 0)
                                {
                                    voxXYZDivisor = 1e+09;
                                }
                                else if (voxXYZUnit.CompareTo("µm") == 0)
                                {
                                    voxXYZDivisor = 1e+06;
                                }
                                else if (voxXYZUnit.CompareTo("mm") == 0)
                                {
                                    voxXYZDivisor = 1000.0;
                                }
                                else if (voxXYZUnit.CompareTo("m") == 0)
                                {
                                    voxXYZDivisor = 1.0;
                                }

                                // For example, a Variant of 200 in nm with a magnitude offset of
                                // 1e-6 gives a divisor of 1e3, so 200 / 1000 = 0.2, written
                                // "0.200".
                                voxXYZDivisor = voxXYZDivisor * xyzMagOffset;
                                voxXYZDivisor = 1.0 / voxXYZDivisor;

                                stringNum = node.Attributes["Variant"].InnerText;

                                totalSize = Convert.ToDouble(stringNum, m_formatter) * voxXYZDivisor;
                                stringNum = (totalSize).ToString("0.000", m_formatter);
                            }
                            else
                            {
                                // Without a voxel record, the size per element is derived from
                                // Length. For example, Length 100, offset 10 and 50 elements give
                                // 0.2, written "0.200".
                                stringNum = ((double)numElements / xyzMagOffset / noElements).ToString("0.000", m_formatter);
                            }
                        }
                        else
                        {
                            // lets calc something for the T dimension
                            XmlNode nodeH = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='nDelayTime_h']");
                            XmlNode nodeMin = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='nDelayTime_min']");
                            XmlNode nodeS = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='nDelayTime_s']");
                            XmlNode nodeMs = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='nDelayTime_ms']");

                            int h = 0, min = 0, s = 0, ms = 0;
                            if (nodeH != null)
                            {
                                h = Convert.ToInt32(nodeH.Attributes["Variant"].InnerText, m_formatter);
                            }
                            if (nodeMin != null)
                            {
                                min = Convert.ToInt32(nodeMin.Attributes["Variant"].InnerText, m_formatter);
                            }
                            if (nodeS != null)
                            {
                                s = Convert.ToInt32(nodeS.Attributes["Variant"].InnerText, m_formatter);
                            }
                            if (nodeMs != null)
                            {
                                ms = Convert.ToInt32(nodeMs.Attributes["Variant"].InnerText, m_formatter);
                            }
                            // For example, 1 h, 2 min, 3 s and 500 ms give 3600 + 120 + 3 + 0.5 =
                            // 3723.5 seconds.
                            double totalTimeS = (h * 3600.0) + (min * 60) + s + ((double)ms / 1000.0);
                            RALVONOQuantity timeQuant = new RALVONOQuantity();
                            timeQuant.BaseUnit = BaseUnit;
                            timeQuant.Value = totalTimeS;
                            stringNum = timeQuant.ToNiceFormattedString();
                        }
                        attrib = m_propertyDoc.CreateAttribute("Voxel");
                        attrib.InnerText = stringNum;
                        elem.Attributes.Append(attrib);
                    }
                }
                catch { }
            }
        }

        private void CreateSpMirrorEntries()
        {
            // Checks PMT 1 to PMT 5. Each one is handled in its own try, so a failure skips only
            // that PMT.
            for (int i = 1; i < 6; i++)
            {
                try
                {
                    string xquery = string.Format("//FilterSettingRecord[@ObjectName='PMT {0}' and @Attribute='State' and @Variant='Active']", i);
                    XmlNode node = m_propertyDoc.SelectSingleNode(xquery);
                    if (node != null)
                    {
                        // there exists a PMT
                        string Query = string.Format("//FilterSettingRecord[@ObjectName='SP Mirror {0}' and @Attribute='Wavelength'",i);
                        string QueryChannel = string.Format("//FilterSettingRecord[@ObjectName='SP Mirror Channel {0}' and @Attribute='Wavelength'", i);
                        double start = 0;
                        double end = 0;

                        node = m_propertyDoc.SelectSingleNode(Query + " and @Data='0']");
                        if (node == null)
                        {
                            node = m_propertyDoc.SelectSingleNode(QueryChannel + " and @Data='0']");
                        }
                        if (node != null)
                        {
                            start = Convert.ToDouble(node.Attributes["Variant"].InnerText, m_formatter);
                        }
                        node = m_propertyDoc.SelectSingleNode(Query + " and @Data='1']");
                        if (node == null)
                        {
                            node = m_propertyDoc.SelectSingleNode(QueryChannel + " and @Data='1']");
                        }
                        if (node != null)
                        {
                            end = Convert.ToDouble(node.Attributes["Variant"].InnerText, m_formatter);
                        }
                        // A bound that is not found stays 0. For example, only a start of 500.4
                        // gives "500nm - 0nm".
                        string variant = string.Format("{0}nm - {1}nm",
                                   start.ToString("0", m_formatter),
                                   end.ToString("0", m_formatter));
                        string objectName = string.Format("Emission bandwidth PMT {0}: begin - end", i);
                        string description = string.Format("PMT {0}", i);
                        // Through the parameter order, the new record has ObjectName "PMT i" and
                        // Description "Emission bandwidth PMT i: begin - end".
                        CreateFilterSettingsNode(description, "CSpectrophotometerUnit", "Bandwidth", objectName, "0", variant, "8");
                    }
                }
                catch
                {
                }
            }
        }

        private void CreateLambdaEntry()
        {
            // first the begin
            try
            {
                // Reads the bounds after FixConfocalPropertyValues has already reformatted them to
                // two decimals. A missing right bound stays 0. For example, 500.00 and 510.00 give
                // "500.0nm - 510.0nm".
                XmlNode node = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='dblLambdaBeginLeft_0']");
                if (node != null)
                {
                    double start = 0;
                    double end = 0;

                    start = Convert.ToDouble(node.Attributes["Variant"].InnerText, m_formatter);

                    node = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='dblLambdaBeginRight_0']");
                    if (node != null)
                    {
                        end = Convert.ToDouble(node.Attributes["Variant"].InnerText, m_formatter);
                    }
                    string variant = string.Format("{0}nm - {1}nm", start.ToString("0.0", m_formatter),
                                   end.ToString("0.0", m_formatter));

                    // The new record is added only when the left bound exists. A parse failure or
                    // a missing ScannerSetting skips it.
                    CreateScannerSettingsNode("LambdaBeginBW", "", "Lambda Scan Begin bandwidth", "0", variant, "8");
                }
            }
            catch
            {
            }

            // then the end
            try
            {
                // Same as the begin bandwidth but for the end bounds, inside its own try so one
                // failure does not affect the other.
                XmlNode node = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='dblLambdaEndLeft_0']");
                if (node != null)
                {
                    double start = 0;
                    double end = 0;

                    start = Convert.ToDouble(node.Attributes["Variant"].InnerText, m_formatter);

                    node = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='dblLambdaEndRight_0']");
                    if (node != null)
                    {
                        end = Convert.ToDouble(node.Attributes["Variant"].InnerText, m_formatter);
                    }
                    string variant = string.Format("{0}nm - {1}nm", start.ToString("0.0", m_formatter),
                                   end.ToString("0.0", m_formatter));

                    CreateScannerSettingsNode("LambdaEndBW", "", "Lambda Scan End bandwidth", "0", variant, "8");
                }
            }
            catch
            {
            }

        }

        private void CreateDelayEntry()
        {
            // Each part is appended only when its record exists and parses, each in its own try.
            // For example, 1, 2, 3 and 500 give "1hr 2min 3s 500ms".
            string variant = "";
            try
            {
                XmlNode node = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='nDelayTime_h']");
                if (node != null)
                {
                    double value = Convert.ToDouble(node.Attributes["Variant"].InnerText, m_formatter);
                    variant += string.Format("{0}hr ", value.ToString("0", m_formatter));
                }
            }
            catch
            {
            }
            try
            {
                XmlNode node = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='nDelayTime_min']");
                if (node != null)
                {
                    double value = Convert.ToDouble(node.Attributes["Variant"].InnerText, m_formatter);
                    variant += string.Format("{0}min ", value.ToString("0", m_formatter));
                }
            }
            catch
            {
            }
            try
            {
                XmlNode node = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='nDelayTime_s']");
                if (node != null)
                {
                    double value = Convert.ToDouble(node.Attributes["Variant"].InnerText, m_formatter);
                    variant += string.Format("{0}s ", value.ToString("0", m_formatter));
                }
            }
            catch
            {
            }
            try
            {
                XmlNode node = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='nDelayTime_ms']");
                if (node != null)
                {
                    double value = Convert.ToDouble(node.Attributes["Variant"].InnerText, m_formatter);
                    variant += string.Format("{0}ms", value.ToString("0", m_formatter));
                }
            }
            catch
            {
            }

            // Always called, so a Delay Time record is added even when every part is missing and
            // the text is empty.
            CreateScannerSettingsNode("nDelayTime", "", "Delay Time", "0", variant, "8");
        }

        private void CreateFilterSettingsNode(string objectName, string className, string attribute, string description, string data, string variant, string variantType)
        {
            // Inserted before the last child of the first FilterSetting, or appended when that
            // element has no children. With no FilterSetting element the call throws, and the
            // callers catch it.
            XmlElement elem = m_propertyDoc.CreateElement("FilterSettingRecord");
            XmlNode FilterList = m_propertyDoc.SelectSingleNode("//FilterSetting");
            FilterList.InsertBefore(elem, FilterList.LastChild);

            XmlAttribute attrib = m_propertyDoc.CreateAttribute("ObjectName");
            attrib.InnerText = objectName;
            elem.Attributes.Append(attrib);

            attrib = m_propertyDoc.CreateAttribute("ClassName");
            attrib.InnerText = className;
            elem.Attributes.Append(attrib);

            attrib = m_propertyDoc.CreateAttribute("Attribute");
            attrib.InnerText = attribute;
            elem.Attributes.Append(attrib);

            attrib = m_propertyDoc.CreateAttribute("Description");
            attrib.InnerText = description;
            elem.Attributes.Append(attrib);

            attrib = m_propertyDoc.CreateAttribute("Data");
            attrib.InnerText = data;
            elem.Attributes.Append(attrib);

            attrib = m_propertyDoc.CreateAttribute("Variant");
            attrib.InnerText = variant;
            elem.Attributes.Append(attrib);

            attrib = m_propertyDoc.CreateAttribute("VariantType");
            attrib.InnerText = variantType;
            elem.Attributes.Append(attrib);
        }

        private void CreateVoxelVolume()
        {
            // Added right after the dblVoxelZ record, and only when both it and ScannerSetting
            // exist.
            XmlElement elem = m_propertyDoc.CreateElement("ScannerSettingRecord");
            XmlNode ScannerList = m_propertyDoc.SelectSingleNode("//ScannerSetting");
            XmlNode ScannerL = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='dblVoxelZ']");
            if (ScannerList != null && ScannerL != null)
            {
                ScannerList.InsertAfter(elem, ScannerL);

                XmlAttribute attrib = m_propertyDoc.CreateAttribute("Identifier");
                attrib.InnerText = "dblVoxelVolume";
                elem.Attributes.Append(attrib);

                attrib = m_propertyDoc.CreateAttribute("Unit");
                // The unit is cubed from the Z voxel's unit. After the confocal conversion that
                // gives "nm³".
                attrib.InnerText = ScannerL.Attributes["Unit"].Value + "³";
                elem.Attributes.Append(attrib);

                attrib = m_propertyDoc.CreateAttribute("Description");
                attrib.InnerText = "Voxel-Volume";
                elem.Attributes.Append(attrib);

                attrib = m_propertyDoc.CreateAttribute("Data");
                attrib.InnerText = "0";
                elem.Attributes.Append(attrib);

                attrib = m_propertyDoc.CreateAttribute("Variant");
                XmlNode sXYZ = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='dblVoxelX']");
                // The X and Y voxel records are assumed to exist. A missing one throws, and the
                // exception reaches DoCommand's handler.
                double valVoxX = double.Parse(sXYZ.Attributes["Variant"].Value, Culture);
                sXYZ = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='dblVoxelY']");
                double valVoxY = double.Parse(sXYZ.Attributes["Variant"].Value, Culture);
                double valVoxZ = double.Parse(ScannerL.Attributes["Variant"].Value, Culture);
                // For example, 100.0 × 100.0 × 300.0 gives 3000000. ToString here uses the current
                // culture, not m_formatter.
                attrib.InnerText = (valVoxX * valVoxY * valVoxZ).ToString();

                elem.Attributes.Append(attrib);

                attrib = m_propertyDoc.CreateAttribute("VariantType");
                attrib.InnerText = ScannerL.Attributes["VariantType"].Value;
                elem.Attributes.Append(attrib);
            }
        }


        private void CreateScannerSettingsNode(string identifier, string unit, string description, string data, string variant, string variantType)
        {
            // With no ScannerSetting element nothing is added. Otherwise the record goes before
            // the last child, or at the end when there are no children.
            XmlElement elem = m_propertyDoc.CreateElement("ScannerSettingRecord");
            XmlNode ScannerList = m_propertyDoc.SelectSingleNode("//ScannerSetting");
            if (ScannerList != null)
            {
                ScannerList.InsertBefore(elem, ScannerList.LastChild);

                XmlAttribute attrib = m_propertyDoc.CreateAttribute("Identifier");
                attrib.InnerText = identifier;
                elem.Attributes.Append(attrib);

                attrib = m_propertyDoc.CreateAttribute("Unit");
                attrib.InnerText = unit;
                elem.Attributes.Append(attrib);

                attrib = m_propertyDoc.CreateAttribute("Description");
                attrib.InnerText = description;
                elem.Attributes.Append(attrib);

                attrib = m_propertyDoc.CreateAttribute("Data");
                attrib.InnerText = data;
                elem.Attributes.Append(attrib);

                attrib = m_propertyDoc.CreateAttribute("Variant");
                attrib.InnerText = variant;
                elem.Attributes.Append(attrib);

                attrib = m_propertyDoc.CreateAttribute("VariantType");
                attrib.InnerText = variantType;
                elem.Attributes.Append(attrib);
            }
        }


        private void ChangeNodes(string xquery, double multiplier, string format, string unit)
        {
            double tmp = 0;

            // Applies to every match. Values that do not parse are left as they are, and so are
            // nodes without a Variant.
            XmlNodeList nodes = m_propertyDoc.SelectNodes(xquery);

            foreach (XmlNode scannerNode in nodes)
            {
                try
                {
                    string strNum = scannerNode.Attributes["Variant"].InnerText;
                    // NumberStyles.Any also accepts signs, exponents, parentheses and currency
                    // symbols. The value is only reformatted, for example "1.23456" with "0.0"
                    // becomes "1.2".
                    if (double.TryParse(strNum, NumberStyles.Any, m_formatter, out tmp))
                    {
                        scannerNode.Attributes["Variant"].InnerText = tmp.ToString(format, m_formatter);
                        if (unit.Length != 0)
                        {
                            // The unit is set only when one is given and the node is an element.
                            XmlElement elem = scannerNode as XmlElement;
                            if (elem != null)
                            {
                                elem.SetAttribute("Unit", unit);
                            }
                        }
                    }
                }
                catch
                {
                    ;
                }
            }
        }

        private void ExtentTimeStampList()
        {
            // One try covers all lists. The first error stops the remaining stamps and lists, and
            // is only traced.
            try
            {
                XmlNodeList timestampLists = m_propertyDoc.SelectNodes("//TimeStampList");

                foreach (XmlNode list in timestampLists)
                {
                    XmlElement elemOfList = list as XmlElement;

                    if (elemOfList != null)
                    {
                        // MinValue marks that no stamp has been seen yet in this list. The first
                        // stamp fills the list-level date, time and millisecond attributes.
                        DateTime first = DateTime.MinValue;

                        // Every child must be an element with numeric halves. A comment child or
                        // empty text throws and ends the whole pass.
                        foreach (XmlElement elemOfTimeStamp in elemOfList.ChildNodes)
                        {
                            Int64 HighInteger = Convert.ToInt64(elemOfTimeStamp.GetAttribute("HighInteger"));
                            Int64 LowInteger = Convert.ToInt64(elemOfTimeStamp.GetAttribute("LowInteger"));
                            DateTime dt = DateTime.FromFileTime((HighInteger << 32) + LowInteger);

                            if (first == DateTime.MinValue)
                            {
                                first = dt;
                                elemOfList.SetAttribute("FirstTimeStampDate", first.ToShortDateString());
                                elemOfList.SetAttribute("FirstTimeStampTime", first.ToLongTimeString());
                                elemOfList.SetAttribute("FirstTimeStampMiliSeconds", first.Millisecond.ToString());
                            }

                            // The offset from the list's first stamp, in seconds. The first stamp
                            // gets "0", and a stamp 1.5 s later gets "1.5". Dates and times use
                            // the current culture.
                            TimeSpan relative = dt.Subtract(first);
                            elemOfTimeStamp.SetAttribute("RelativeTime", relative.TotalSeconds.ToString());
                            elemOfTimeStamp.SetAttribute("Date", dt.ToShortDateString());
                            elemOfTimeStamp.SetAttribute("Time", dt.ToLongTimeString());
                            elemOfTimeStamp.SetAttribute("MiliSeconds", dt.Millisecond.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // only for debug
                SoftwarePatterns.DebugTracer debug = new SoftwarePatterns.DebugTracer();
                debug.Write(ex);
                debug.Trace();
            }
        }

        private void ChangePMTPreAmp()
        {
            // Every matching record is renamed. Values other than the three listed keep their
            // text.
            XmlNodeList preampNodes = m_propertyDoc.SelectNodes("//FilterSettingRecord[@ClassName='CDetectionUnit'and @Attribute='PreampMode']");

            foreach (XmlNode node in preampNodes)
            {
                string value = node.Attributes["Variant"].InnerText;
                if (value != null)
                {
                    if (value.CompareTo("Standard") == 0)
                    {
                        // The three checks run one after another on the value read before any
                        // change, so exactly one mapping can apply.
                        node.Attributes["Variant"].InnerText = "Direct";
                    }

                    if (value.CompareTo("Extended") == 0)
                    {
                        node.Attributes["Variant"].InnerText = "Enhanced";
                    }

                    if (value.CompareTo("Quantify") == 0)
                    {
                        node.Attributes["Variant"].InnerText = "Direct overflow";
                    }
                }
            }
        }

        private void ChangeAOTFNodes()
        {
            string src;
            double tmp = 0;

            XmlNodeList nodes = m_propertyDoc.SelectNodes("//FilterSettingRecord[@ClassName='CAotf']");

            foreach (XmlNode aotfNode in nodes)
            {
                // A record without a Description throws here, outside the try, and ends the
                // conversion.
                src = aotfNode.Attributes["Description"].InnerText;
                // The prefix test ignores case through ToUpper, so descriptions starting with
                // "aotf", "AOM" or "Mp" all qualify. Other CAotf records are left as they are.
                if (src.ToUpper().StartsWith("AOTF", StringComparison.Ordinal) ||
                    src.ToUpper().StartsWith("AOM", StringComparison.Ordinal)  ||
                    src.ToUpper().StartsWith("MP", StringComparison.Ordinal))
                {
                    try
                    {
                        string ObjectName = aotfNode.Attributes["ObjectName"].InnerText;
                        // Removes the dash and the character after it when the dash is not the
                        // first character. For example, "AOTF - 488" becomes "AOTF 488". A dash at
                        // the very end makes Remove throw, and the catch skips the rest of this
                        // record.
                        int pos = ObjectName.IndexOf("-");
                        if (pos > 0)
                        {
                            ObjectName = ObjectName.Remove(pos, 2);
                            aotfNode.Attributes["ObjectName"].InnerText = ObjectName;
                        }

                        src = aotfNode.Attributes["Variant"].InnerText;
                        tmp = Convert.ToDouble(src, m_formatter);
                        // The power value is written with two decimals. For example, 12.3456
                        // becomes "12.35".
                        aotfNode.Attributes["Variant"].InnerText = tmp.ToString("0.00", m_formatter);
                    }
                    catch
                    {
                        ;
                    }
                }
            }
        }


        private void SetUnit(string xquery, string unit)
        {
            // Applies to every matching node. It creates an empty Unit attribute when none exists,
            // and overwrites the unit only when a non-empty unit is given.
            XmlNodeList nodes = m_propertyDoc.SelectNodes(xquery);

            foreach (XmlNode node in nodes)
            {
                if (node != null)
                {
                    // change value special !
                    XmlAttribute attrib = node.Attributes["Unit"];
                    if (attrib == null)
                    {
                        attrib = m_propertyDoc.CreateAttribute("Unit");
                        node.Attributes.Append(attrib);
                    }
                    if (unit.Length != 0)
                    {
                        node.Attributes["Unit"].InnerText = unit;
                    }
                }

            }
        }

        private void ChangeSingleNode(string xquery, double multiplier, string format, string unit)
        {
            // Only the first match is changed. The value is multiplied, then written with the
            // given format. Any failure, such as a missing Variant or text that cannot be parsed,
            // leaves the node as it was.
            XmlNode node = m_propertyDoc.SelectSingleNode(xquery);

            if (node != null)
            {
                try
                {
                    string strNum = node.Attributes["Variant"].InnerText;
                    double tmp = 0;
                    tmp = Convert.ToDouble(strNum, m_formatter) * multiplier;
                    node.Attributes["Variant"].InnerText = tmp.ToString(format, m_formatter);

                    // change value special !
                    XmlAttribute attrib = node.Attributes["Unit"];
                    // When no unit is given, a missing Unit attribute is still added as empty, and
                    // an existing one keeps its text.
                    if (attrib == null)
                    {
                        attrib = m_propertyDoc.CreateAttribute("Unit");
                        node.Attributes.Append(attrib);
                    }
                    if (unit.Length != 0)
                    {
                        node.Attributes["Unit"].InnerText = unit;
                    }

                }
                catch
                {
                    ;
                }
            }
        }

        private void ChangeSingleNode(string xquery, string format, string BaseUnit)
        {
            // Variant and Unit are both rewritten by the quantity helper from a base unit. Unlike
            // the other overload, this one does not scale by a multiplier.
            XmlElement elem = m_propertyDoc.SelectSingleNode(xquery) as XmlElement;

            if (elem != null)
            {
                try
                {
                    string strNum = elem.GetAttribute("Variant");
                    double tmp = 0;

                    tmp = Convert.ToDouble(strNum, m_formatter);
                    RALVONOQuantity quant = new RALVONOQuantity();
                    quant.BaseUnit = BaseUnit;
                    quant.Value = tmp;
                    quant.ForceNiceTableOutput = true;
                    quant.CreateFullSIString(EnumSIPotentials.eNone, 2);
                    elem.SetAttribute("Variant", quant.ValueString);
                    elem.SetAttribute("Unit", quant.Unit);
                }
                catch
                {
                    ;
                }
            }
        }

        private void CopyTemplateFiles()
        {
            System.IO.Stream styleStream;
            // Evaluated again on the already modified document to choose which stylesheet to
            // write. The file name matches the link added by the header.
            if (WideFieldImage == true)
            {
                m_templateFilename = Path.Combine(m_tempDirName, "LASAF_WFIP.xsl");

                // load embedded resource WF XSLTStyle-File
                styleStream = this.GetType().Assembly.GetManifestResourceStream("LifFileBrowser.LASAF_WFIP.xsl");
            }
            else
            {
                m_templateFilename = Path.Combine(m_tempDirName, "LASAF_CIP.xsl");

                // load embedded resource Confocal XSLTStyle-File
                styleStream = this.GetType().Assembly.GetManifestResourceStream("LifFileBrowser.LASAF_CIP.xsl");
            }


            // The embedded stylesheet is copied as text into the output folder, replacing any file
            // with the same name.
            using (StreamReader xmlInputText = new StreamReader(styleStream))
            {
                using (StreamWriter xmlOutputText = new StreamWriter(m_templateFilename))
                {
                    xmlOutputText.Write(xmlInputText.ReadToEnd());
                }
            }

            m_logoFilename = Path.Combine(m_tempDirName, "AlrinorLogo.jpg");
            {
                // The logo is copied byte for byte, reading the whole resource length in one call.
                // File.Open with FileMode.Create replaces an existing file.
                System.IO.Stream logoStream = this.GetType().Assembly.GetManifestResourceStream("LifFileBrowser.AlrinorLogo.jpg");
                using (BinaryReader Logoinput = new BinaryReader(logoStream))
                {
                    using (BinaryWriter Logooutput = new BinaryWriter(File.Open(m_logoFilename, FileMode.Create)))
                    {
                        long numBytes = logoStream.Length;
                        byte[] abBuffer = Logoinput.ReadBytes((int)(numBytes));
                        Logooutput.Write(abBuffer);
                    }
                }
            }
        }

        private static string ToFileName(string name)
        {
            // A null name becomes an empty string. Each character that is invalid in file names on
            // this platform becomes '_'. For example, "Series 1/2" becomes "Series 1_2".
            char[] chars = (name ?? "").ToCharArray();
            char[] invalid = Path.GetInvalidFileNameChars();
            for (int i = 0; i < chars.Length; i++)
            {
                if (Array.IndexOf(invalid, chars[i]) >= 0)
                {
                    chars[i] = '_';
                }
            }
            return new string(chars);
        }

        /// <summary>
        /// The text of the properties file, read-only, in a window of its own.
        /// </summary>
        private static void ShowInWindow(string FileName)
        {
            System.Windows.Forms.TextBox text = new System.Windows.Forms.TextBox();
            text.Multiline = true;
            text.ReadOnly = true;
            text.WordWrap = false;
            text.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            text.Dock = System.Windows.Forms.DockStyle.Fill;
            // Line breaks are first reduced to "\n" and then all expanded to "\r\n", so a file
            // mixing both styles ends up with "\r\n" everywhere, which a multiline TextBox needs
            // to show separate lines.
            text.Text = File.ReadAllText(FileName).Replace("\r\n", "\n").Replace("\n", "\r\n");

            System.Windows.Forms.Form form = new System.Windows.Forms.Form();
            form.Text = "Properties - " + Path.GetFileNameWithoutExtension(FileName);
            form.ClientSize = new System.Drawing.Size(600, 500);
            form.Controls.Add(text);
            // The form is shown without blocking. Selecting (0, 0) afterwards places the caret at
            // the start.
            form.Show();
            text.Select(0, 0);
        }

        protected override bool DoCommand()
        {
            try
            {
                m_image = WantedElement;

                if (m_image != null)
                {
                    // An empty PathName selects the system temp folder.
                    if (PathName.Length == 0)
                    {
                        m_tempDirName = Path.GetTempPath();
                    }
                    else
                    {
                        m_tempDirName = PathName;
                    }

                    string imageName = ImageName;
                    if (imageName.Length == 0)
                    {
                        imageName = ToFileName(m_image.Name);
                    }
                    // For example, ImageName empty and element name "Series 1" give
                    // "<folder>/Series 1.xml".
                    m_tempFilename = Path.Combine(m_tempDirName, imageName + ".xml");

                    // Any exception while building, saving or copying is handled below. A failure
                    // before the save leaves no file.
                    GetImageDescription();

                    // The XML is saved before the stylesheet and logo are copied, so a copy
                    // failure still leaves the XML on disk.
                    m_propertyDoc.Save(m_tempFilename);
                    CopyTemplateFiles();
                }
            }
            catch (Exception e)
            {
                SoftwarePatterns.DebugTracer tracer = new SoftwarePatterns.DebugTracer();
                tracer.Write(e);
                tracer.Trace();
                LMSMessageBox.Show(ResLibrary.ResObj.Instance.GetString("ID_ImagePropertiesError"), ResLibrary.ResObj.Instance.GetString("ID_Error_Title"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                try
                {
                    // Runs even after a failure or when no element was given. With an empty file
                    // name the call throws, the file check fails, and nothing is shown.
                    System.Diagnostics.Process.Start(m_tempFilename);
                }
                catch (Exception e)
                {
                    // No program opens .xml files here (Mono without a desktop): the properties
                    // are shown in a window of their own.
                    SoftwarePatterns.DebugTracer tracer = new SoftwarePatterns.DebugTracer();
                    tracer.Write(e);
                    tracer.Trace();
                    if (File.Exists(m_tempFilename))
                    {
                        ShowInWindow(m_tempFilename);
                    }
                }
                if (ShowDialog)
                {
                    try
                    {
                        // Clears the stored path once the file has been opened, which empties
                        // ResultFilename.
                        m_tempFilename = "";
                    }
                    catch { }
                }
            }
            // Reports success in every case. Errors show up only as traces, message boxes or a
            // missing file.
            return true;

        }
    }

}
