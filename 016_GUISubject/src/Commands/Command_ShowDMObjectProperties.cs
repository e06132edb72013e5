/*
 * Builds an XML property report for the image or GIST event list that a data-manager ID resolves
 * to. It writes the report to disk next to an embedded XSL stylesheet and logo, and can hand the
 * file paths to a viewer. DoCommand drives the work: the object's own XML properties are loaded
 * into m_propertyDoc, and header elements and stylesheet instructions are added to it. Then many
 * raw setting records are rescaled, relabelled, given units or supplemented with derived records,
 * all by editing that one shared document in place. Images take a wide-field or a scanner path
 * chosen from the document's own records, while event lists take a shorter path. Many per-record
 * edits swallow their own exceptions, so a malformed record keeps its original text instead of
 * stopping the report.
 */
using System;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using TaldeVel;
using TCSLIB;
using ResLibrary;
using SoftwarePatterns;
using HWServerConnection;
using GUISubject.Interfaces;

namespace GUISubject.Commands
{
	/// <summary>
	/// Shows the properties of an image or a GIST event list as a formatted report.
	/// </summary>
	public class Command_ShowDMObjectProperties : SoftwarePatterns.Command
	{
		/// <summary>
		/// Data-manager ID used for both lookups in DoCommand, first as an image and then as a GIST
		/// event list, and copied to whichever opener is shown.
		/// </summary>
		public int ID;
		/// <summary>
		/// Receives the report paths for images. When ShowDialog is true it must be assigned before
		/// DoCommand runs, because its properties are set without a null check and a resulting
		/// exception only surfaces as the generic error message.
		/// </summary>
		public IImagePropertiesOpener imagePropertiesOpener;
		/// <summary>
		/// Event-list counterpart of imagePropertiesOpener, with the same requirement to be set
		/// before DoCommand when ShowDialog is true.
		/// </summary>
		public IGISTEventListPropertiesOpener gistEventListPropertiesOpener;

		/// <summary>
		/// Full path of the saved XML report. The finally block of DoCommand clears it whenever
		/// ShowDialog is true, so a caller that needs the path afterwards must run the command with
		/// ShowDialog set to false.
		/// </summary>
		public string ResultFilename
		{
			get
			{
				return m_tempFilename;
			}
		}

		/// <summary>
		/// Output directory for the report, stylesheet and logo. When empty, DoCommand uses the
		/// system temp path instead.
		/// </summary>
		public string PathName = "";
		/// <summary>
		/// Base name of the report file without extension. When empty, the object's own Name is
		/// used, so a name of "Cell1" gives "Cell1.xml".
		/// </summary>
		public string ImageName = "";
		/// <summary>
		/// When true, the finished report is handed to the matching opener and shown. When false,
		/// the files are only written and ResultFilename keeps its value.
		/// </summary>
		public bool ShowDialog=true;

		/// <summary>
		/// Directory chosen in DoCommand. CopyTemplateFiles writes the stylesheet and logo here,
		/// beside the XML, so the bare file name in the xml-stylesheet instruction resolves
		/// relative to the report.
		/// </summary>
		private string m_tempDirName="";
		private string m_tempFilename = "";
		/// <summary>
		/// Stylesheet path written by CopyTemplateFiles and passed to the opener as
		/// DisplayedXslName.
		/// </summary>
		private string m_templateFilename = "";
		/// <summary>
		/// Logo path written by CopyTemplateFiles and passed to the opener as DisplayedLogoName.
		/// </summary>
		private string m_logoFilename = "";

		/// <summary>
		/// The single document that every helper edits in place. It is replaced on each
		/// GetImageDescription or GetGISTEventListDescription call, and all the element-building
		/// getters create their nodes through it, so none of them may run before it is loaded.
		/// </summary>
		private XmlDocument		m_propertyDoc;
		/// <summary>
		/// Set by DoCommand before m_GEL from the same ID. MemorySizeNode and AddXmlHeader test it
		/// before m_GEL.
		/// </summary>
		private DMImage			m_image;
		private DMGISTEventList	m_GEL;
		/// <summary>
		/// Shared number format for parsing and writing Variant values. Both Fix methods set "." as
		/// the decimal separator and an empty group separator before any conversion. The event-list
		/// path never touches it, so there it keeps the defaults of a fresh NumberFormatInfo.
		/// </summary>
		private NumberFormatInfo m_formatter = new NumberFormatInfo();

		/// <summary>
		/// Used for the exposure-format warning in CreateChannelInfoNode and for the error message
		/// in DoCommand.
		/// </summary>
		private CommonDataStructures.MessageNotification.IMessageNotificator messageNotificator;
		/// <summary>
		/// Switched to the wait cursor at the start of DoCommand and back to the default cursor
		/// before any dialog opens and again in finally.
		/// </summary>
		private GUISubject.Interfaces.ICursorChanger cursorChanger;


		/// <summary>
		/// Only the two UI services are injected. ID, the openers and the output options are public
		/// fields that the caller sets before executing the command.
		/// </summary>
		public Command_ShowDMObjectProperties(CommonDataStructures.MessageNotification.IMessageNotificator messageNotificator,
													GUISubject.Interfaces.ICursorChanger cursorChanger)
		{
			this.messageNotificator=messageNotificator;
			this.cursorChanger=cursorChanger;
		}

		/// <summary>
		/// Loads the image's XML properties into m_propertyDoc and reworks them for the report.
		/// WideFieldImage is read only after the document is loaded, because it inspects the
		/// document's records. Each branch adds its header and stylesheet instruction first and
		/// then rewrites values, so the rewrites also see the added header elements.
		/// </summary>
		private void GetImageDescription()
		{
			if (m_image.Comment.Length==0)
				m_image.Comment="";
			CommonDataStructures.XMLImageProperties xmlImageProps=new CommonDataStructures.XMLImageProperties(m_image);
			m_propertyDoc = xmlImageProps.Document;
			if (WideFieldImage) {
				AddWFImageHeader();
				FixWFPropertyValues();
			}
			else {
				AddConfocalImageHeader();
				FixConfocalPropertyValues();
			}
			// Removes every FilterSettingRecord whose Attribute is DUMMYNAME, one per query, until
			// the query finds none. Each node is detached only after the query has returned it, so
			// no node list is changed while it is being walked.
			XmlNode delNode=null;
			do {
				delNode=m_propertyDoc.SelectSingleNode("//FilterSettingRecord[@Attribute='DUMMYNAME']");
				if (delNode!=null)
					delNode.ParentNode.RemoveChild(delNode);
			} 
			while (delNode!=null);
		}

		/// <summary>
		/// Event-list counterpart of GetImageDescription. It loads the list's XML properties,
		/// rounds the Gain and Threshold attributes of every LocalizationParameters element, then
		/// adds the header and removes the DUMMYNAME records.
		/// </summary>
		private void GetGISTEventListDescription()
		{
			if (m_GEL.Comment.Length==0)
				m_GEL.Comment="";
			CommonDataStructures.XMLGISTEventListProperties xmlGELProps = new CommonDataStructures.XMLGISTEventListProperties(m_GEL);
			m_propertyDoc = xmlGELProps.Document;

			#region Modify XMLPropertyFile (numeric value to string) for majore values
			// A single try surrounds all the loops, so the first Gain or Threshold value that
			// fails to parse stops the conversion of every later one, and those values keep their
			// raw text.
			try
			{
				XmlNodeList NodeList=m_propertyDoc.GetElementsByTagName("LocalizationParameters");
				if (NodeList!=null)
				{
					// Parsing here uses its own "." decimal format, independent of m_formatter.
					NumberFormatInfo nfoNumberFormat = new NumberFormatInfo();
					nfoNumberFormat.NumberDecimalSeparator = ".";
					nfoNumberFormat.NumberGroupSeparator = ",";	
					for (int i=0; i<NodeList.Count; i++)
					{
						XmlNode node = NodeList.Item(i);                            

						for(int j = 0; j < node.Attributes.Count; j++)
						{
							XmlNode attribute = node.Attributes.Item(j);

							if ("Gain" == attribute.Name || "Threshold" == attribute.Name)
							{
								string attributeValue = attribute.Value;
								// Example: "3.14159" parses to 3.14159 and is written back as
								// "3.14". The F2 output follows the current culture, so the
								// written separator can be a comma.
								double strtoDbl=Convert.ToDouble(attributeValue, nfoNumberFormat);
								attributeValue=string.Format("{0:F2}", strtoDbl);
								attribute.Value=attributeValue;
							}
						}				
					}
				}
			}
			catch (Exception ex)
			{
				SoftwarePatterns.DebugSystem.Trace(ex.ToString());
				System.Console.WriteLine("Exception :" + ex.Message);
			}
			#endregion

			// The header and the stylesheet instruction are added only after the numeric rewrite,
			// and the DUMMYNAME cleanup runs last.
			AddGELHeader();
			XmlNode delNode=null;
			do {
				delNode=m_propertyDoc.SelectSingleNode("//FilterSettingRecord[@Attribute='DUMMYNAME']");
				if (delNode!=null)
					delNode.ParentNode.RemoveChild(delNode);
			} 
			while (delNode!=null);
		}

		/// <summary>
		/// Chooses between the camera layout (true) and the scanner layout (false). If an
		/// eDataSource record exists, its Variant alone decides, and only a value equal to the
		/// camera enum gives true. Otherwise the result is true exactly when no CScanCtrlUnit Speed
		/// record exists. With no document loaded, source stays null and the result is true.
		/// </summary>
		private bool WideFieldImage
		{
			get
			{
				XmlNode source = null;
				if (m_propertyDoc!=null)
				{
					source = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='eDataSource']");
					if (source!=null)
					{
						// A missing or non-numeric Variant attribute throws here, and the
						// exception reaches the caller.
						if ((int)TCSLIB.EDataSource.eDataSource_Camera==Convert.ToInt32(source.Attributes["Variant"].InnerText))
							return true;
						else
							return false;
					}
					source = m_propertyDoc.SelectSingleNode("//FilterSettingRecord[@ClassName='CScanCtrlUnit' and @Attribute='Speed']"); 
				}				
				return source==null;
			}
		}

		/// <summary>
		/// Builds a Size element from the object's memory size, using 1000 rather than 1024 per
		/// step. Example: 2,500,000 bytes gives 2500 KB, which reaches the 1000 threshold and
		/// becomes "2.50 MB", while 640,000 bytes stays "640.00 KB". The decimal separator follows
		/// the current culture.
		/// </summary>
		private XmlElement MemorySizeNode
		{
			get
			{
				XmlElement sizeNode = m_propertyDoc.CreateElement("Size");
				float size = 0.0f;
				if (m_image!=null)
					size = m_image.GetMemorySize()/1000.0f;
				else if (m_GEL!=null)
					size = m_GEL.GetMemorySize()/1000.0f;
				if (size >= 1000.0f)
				{
					size/=1000.0f;
					sizeNode.InnerText=size.ToString("0.00 MB");
				}
				else
					sizeNode.InnerText=size.ToString("0.00 KB");
				return sizeNode;
			}
		}

		private XmlElement ExperimentStartTime
		{
			get
			{
				// Uses the first TimeStamp in document order. If the document has none, the result
				// is null and AddXmlHeader omits StartTime.
				XmlNode source = m_propertyDoc.SelectSingleNode("//TimeStamp");				
				if (source==null)
					return null;

				long highInt = Convert.ToInt64(source.Attributes["HighInteger"].InnerText);
				long lowInt = Convert.ToInt64(source.Attributes["LowInteger"].InnerText);

				// The two attributes are the high and low 32-bit halves of a file time counted in
				// 100 ns ticks. FromFileTime converts that count to local time. A missing
				// attribute or non-numeric text throws.
				System.DateTime startTime = System.DateTime.FromFileTime((highInt<<32)+lowInt);

				XmlElement startTimeNode = m_propertyDoc.CreateElement("StartTime");
				// The "G" pattern omits milliseconds, so ".fff" is appended for them, giving a
				// value such as a date and time followed by ".042".
				startTimeNode.InnerText=startTime.ToString("G") + startTime.ToString(".fff");
				return startTimeNode;
			}
		}

		private XmlElement ExperimentEndTime
		{
			get
			{
				// Uses the last TimeStamp in document order. With only one stamp present, EndTime
				// equals StartTime.
				XmlNodeList nodeList = m_propertyDoc.SelectNodes("//TimeStamp");				
				if (nodeList.Count==0)
					return null;

				int last = nodeList.Count-1;
				long highInt = Convert.ToInt64(nodeList[last].Attributes["HighInteger"].InnerText);
				long lowInt = Convert.ToInt64(nodeList[last].Attributes["LowInteger"].InnerText);

				System.DateTime endTime = System.DateTime.FromFileTime((highInt<<32)+lowInt);

				XmlElement endTimeNode = m_propertyDoc.CreateElement("EndTime");
				endTimeNode.InnerText=endTime.ToString("G") + endTime.ToString(".fff");
				return endTimeNode;
			}
		}

		private XmlElement UsedRFC
		{
			get
			{
				// Returns null when the bUsedRFC record is missing. Otherwise only the exact text
				// "1" gives "Yes", and any other Variant, such as "true", gives "No".
				XmlNode source = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='bUsedRFC']");								
				if (source==null)
					return null;

				XmlElement usedRFCNode = m_propertyDoc.CreateElement("RelativeFocusCorrection");
                string usedRFC = source.Attributes["Variant"].InnerText;
                bool usedRFCBool = usedRFC=="1";
				usedRFCNode.InnerText = usedRFCBool?"Yes":"No";
				return usedRFCNode;
			}
		}

		private XmlElement TotalFrameCount
		{
			get
			{
				// Counts frames as the product of NumberOfElements over every dimension except X
				// and Y. Example: Z with 10 elements and T with 5 gives 50 frames. With 3 channels
				// the total is 150, written as "150 (3 channels, 50 frames)". A 2D image with no
				// further dimensions keeps the starting value of 1.
				DMImageDescription imageDesc = m_image.GetImageDescription();
				ulong nrOfFrames = 1;
				for (int i=0;i<imageDesc.NumberOfDimensions; i++)
				{
					DMDimensionDescription dimDesc = imageDesc.GetDimDescription(i);
					if (dimDesc.DimID!=EDimIdentifier.DimensionX && dimDesc.DimID!=EDimIdentifier.DimensionY)
						nrOfFrames*=dimDesc.NumberOfElements;
				}
				ulong totalFrameCount = nrOfFrames;
				// A single-channel image keeps the plain frame count as its total.
				if (imageDesc.NumberOfChannels>1)
					totalFrameCount*=(ulong)imageDesc.NumberOfChannels;
				XmlElement totalFrameCountNode = m_propertyDoc.CreateElement("FrameCount");
				totalFrameCountNode.InnerText=String.Format("{0} ({1} channels, {2} frames)", totalFrameCount.ToString(), imageDesc.NumberOfChannels.ToString(), nrOfFrames.ToString());
				return totalFrameCountNode;
			}
		}

		private XmlElement NumberOfEvents
		{
			get
			{
				// Writes the event and channel counts, for example "1200 (2 channels)".
				DMGISTEventListDescription GELDesc = m_GEL.GetGISTEventListDescription();
				XmlElement numberOfEvents = this.m_propertyDoc.CreateElement("NumberOfEvents");
				numberOfEvents.InnerText=String.Format("{0} ({1} channels)", GELDesc.NumberOfEvents.ToString(), GELDesc.NumberOfChannels.ToString());
				return numberOfEvents;
			}
		}

		/// <summary>
		/// Extends the first ImageDescription or GISTEventListDescription element with report
		/// fields. Size is inserted as the first child, and Name is later inserted before it. The
		/// block therefore starts with Name and Size, then the original children, then
		/// FileLocation, StartTime, EndTime, FrameCount and RelativeFocusCorrection. If the tag is
		/// absent, the indexer yields null and the insert throws.
		/// </summary>
		private void AddXmlHeader()
		{
			if (m_image!=null)
			{
				XmlNode xmlnode = m_propertyDoc.GetElementsByTagName("ImageDescription")[0];
				xmlnode.InsertBefore(MemorySizeNode, xmlnode.FirstChild);
				XmlElement fileLocation = m_propertyDoc.CreateElement("FileLocation");
				// FileLocation holds the parent experiment's Path, or is empty when the object has
				// no parent experiment.
				DMExperiment experiment=DMExperiment.GetParentExperiment(m_image);
				if (experiment!=null)
					fileLocation.InnerText=experiment.Path;
				else
					fileLocation.InnerText="";
				xmlnode.AppendChild(fileLocation);
				// Each getter call builds a fresh element. The one made for the null test is never
				// inserted, and the second call supplies the element that is appended.
				if (ExperimentStartTime!=null)
					xmlnode.AppendChild(ExperimentStartTime);
				if (ExperimentEndTime!=null)
					xmlnode.AppendChild(ExperimentEndTime);
				xmlnode.AppendChild(TotalFrameCount);
				if (UsedRFC!=null)
					xmlnode.AppendChild(UsedRFC);
				XmlElement nameNode = m_propertyDoc.CreateElement("Name");
				nameNode.InnerText=m_image.Name;
				xmlnode.InsertBefore(nameNode, xmlnode.FirstChild);
			}
			else if (m_GEL!=null)
			{
				// The event-list header has the same Name, Size and FileLocation layout as the
				// image header, but ends with NumberOfEvents instead of the time, frame and
				// focus-correction fields.
				XmlNode xmlnode = m_propertyDoc.GetElementsByTagName("GISTEventListDescription")[0];
				xmlnode.InsertBefore(MemorySizeNode, xmlnode.FirstChild);
				XmlElement fileLocation = m_propertyDoc.CreateElement("FileLocation");
				DMExperiment experiment=DMExperiment.GetParentExperiment(m_GEL);
				if (experiment!=null)
					fileLocation.InnerText=experiment.Path;
				else
					fileLocation.InnerText="";
				xmlnode.AppendChild(fileLocation);
				xmlnode.AppendChild(NumberOfEvents);
				XmlElement nameNode = m_propertyDoc.CreateElement("Name");
				nameNode.InnerText=m_GEL.Name;
				xmlnode.InsertBefore(nameNode, xmlnode.FirstChild);
			}
		}

		/// <summary>
		/// Adds the report header, then two processing instructions, each inserted before the
		/// current first child. The stylesheet instruction goes in first and the version
		/// instruction second, so the version instruction ends at the very top with the stylesheet
		/// reference directly after it.
		/// </summary>
		private void AddWFImageHeader() 
		{			
			AddXmlHeader();
			
			XmlProcessingInstruction docStyleRefTranActnStrt = null;
			docStyleRefTranActnStrt =
				m_propertyDoc.CreateProcessingInstruction("xml-stylesheet", 
				"type=\"text/xsl\" href=\"LASAF_WFIP.xsl\"");
			m_propertyDoc.InsertBefore(docStyleRefTranActnStrt, 
				m_propertyDoc.FirstChild);

			XmlProcessingInstruction addChild = null;
			addChild = m_propertyDoc.CreateProcessingInstruction("xml", 
				"version=\"1.0\"");
			m_propertyDoc.InsertBefore(addChild, m_propertyDoc.FirstChild);
		}

		/// <summary>
		/// Same as AddWFImageHeader but references the other image stylesheet. CopyTemplateFiles
		/// repeats the WideFieldImage test so that it writes the file this instruction names.
		/// </summary>
		private void AddConfocalImageHeader() 
		{			
			AddXmlHeader();
			
			XmlProcessingInstruction docStyleRefTranActnStrt = null;
			docStyleRefTranActnStrt =
				m_propertyDoc.CreateProcessingInstruction("xml-stylesheet", 
				"type=\"text/xsl\" href=\"LASAF_CIP.xsl\"");
			m_propertyDoc.InsertBefore(docStyleRefTranActnStrt, 
				m_propertyDoc.FirstChild);

			XmlProcessingInstruction addChild = null;
			addChild = m_propertyDoc.CreateProcessingInstruction("xml", 
				"version=\"1.0\"");
			m_propertyDoc.InsertBefore(addChild, m_propertyDoc.FirstChild);
		}

		/// <summary>
		/// Event-list variant of the header. CopyTemplateFiles checks m_GEL first, so it copies the
		/// stylesheet this instruction names.
		/// </summary>
		private void AddGELHeader()
		{			
			AddXmlHeader();
			
			XmlProcessingInstruction docStyleRefTranActnStrt = null;
			docStyleRefTranActnStrt =
				m_propertyDoc.CreateProcessingInstruction("xml-stylesheet", 
				"type=\"text/xsl\" href=\"LASAF_GEL.xsl\"");
			m_propertyDoc.InsertBefore(docStyleRefTranActnStrt, 
				m_propertyDoc.FirstChild);

			XmlProcessingInstruction addChild = null;
			addChild = m_propertyDoc.CreateProcessingInstruction("xml", 
				"version=\"1.0\"");
			m_propertyDoc.InsertBefore(addChild, m_propertyDoc.FirstChild);

		}

		/// <summary>
		/// Rewrites raw setting values for the camera layout. m_formatter must be configured before
		/// any Change call, because every parse and format below goes through it. The order of the
		/// calls matters: the dimension pass reads raw voxel records, the scaling pass then
		/// rewrites them, and the Create methods append records built from the result.
		/// </summary>
		private void FixWFPropertyValues()
		{
			m_formatter.NumberDecimalSeparator = ".";
			m_formatter.NumberGroupSeparator="";

			// The dimension calls run before dblVoxelX, dblVoxelY and dblStepSize are rescaled
			// further down, because ChangeDimensionDescriptionNode converts those records from
			// their raw Variant using their stored Unit.
			ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='1']", 1.0e6, "0.0", "m", "X", "dblVoxelX", "pixels");
			ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='2']", 1.0e6, "0.0", "m", "Y", "dblVoxelY", "pixels");
			ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='3']", 1.0e6, "0.0", "m", "Z", "dblStepSize", "sections");
			ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='4']", 1.0, "0.000", "s", "T", "dummy", "repeats");
			ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='5']", 1.0e9, "0.0", "m", "Lambda", "", "");
			ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='6']", 1.0e9, "0.0", "°", "Rotation", "", "");
			ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='7']", 1.0, "0.000", "", "XT Slices", "dummy", "repeats");
			ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='8']", 1.0, "0.000", "", "T Slices", "dummy", "repeats");
			ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='9']", 1.0e9, "0.0", "m", "Lambda Exc", "", "");
			ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='10']", 1.0, "0.0", "", "Stage", "", "");
			ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='11']", 1.0, "0.0", "", "Loop", "", "");
			
			// Each ChangeSingleNode call multiplies the Variant, formats it and sets the unit when
			// one is given. Example: a dblSizeX Variant of 0.00025 with factor 1e6 and format
			// "0.0" becomes "250.0" with Unit "µm".
			ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblZoom']", 1.0, "0.0", "");
			ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblSizeX']", 1.0e6, "0.0", "µm");
			ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblSizeY']", 1.0e6, "0.0", "µm");
			ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblSizeZ']", 1.0e6, "0.0", "µm");
			// Voxel sizes go to nanometres: a Variant of 2.5e-7 times 1e9 becomes "250.0" nm.
			ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblVoxelX']", 1.0e9, "0.0", "nm");
			ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblVoxelY']", 1.0e9, "0.0", "nm");
			ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblVoxelZ']", 1.0e9, "0.0", "nm");
			ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblStepSize']", 1.0e6, "0.00", "µm");

			ChangeAOTFNodes();

			ChangeNodes("//FilterSettingRecord[@ClassName='CSpectrophotometerUnit']", 1.0, "0.0", "");            
			ChangeSingleNode("//FilterSettingRecord[@Attribute='NumericalAperture']", 1.0, "0.00", "");            
			ChangeSingleNode("//FilterSettingRecord[@Attribute='RefractionIndex']", 1.0, "0.00", "");

			ChangeSingleNode("//FilterSettingRecord[@Description='Z Scan Actuator (POS)' and @Attribute='Position']", 1.0e6, "0.0", "");
			// Stage positions are multiplied by 1000 and shown in mm, so 0.0125 becomes "12.5".
			ChangeSingleNode("//FilterSettingRecord[@ClassName='CXYZStage' and @Attribute='XPos']", 1000.0, "0.0", "mm");
			ChangeSingleNode("//FilterSettingRecord[@ClassName='CXYZStage' and @Attribute='YPos']", 1000.0, "0.0", "mm");
			ChangeSingleNode("//FilterSettingRecord[@ClassName='CXYZStage' and @Attribute='ZPos']", 1000.0, "0.0", "mm");
			ChangeSingleNode("//FilterSettingRecord[@ClassName='CXYZStage' and @Attribute='XPosOrigin']", 1000.0, "0.0", "mm");
			ChangeSingleNode("//FilterSettingRecord[@ClassName='CXYZStage' and @Attribute='YPosOrigin']", 1000.0, "0.0", "mm");
			ChangeSingleNode("//FilterSettingRecord[@ClassName='CXYZStage' and @Attribute='ZPosOrigin']", 1000.0, "0.0", "mm");

            // White and black values are rescaled from an 8-bit range to the bit depth of channel
            // 0. For 12 bits, maxValue is 4096 and the factor is 4095/255, about 16.06, so a
            // stored 255 becomes "4095". For 8 bits the values are left as stored.
            DMImageDescription imageDesc=m_image.GetImageDescription();
            uint bitResolution=imageDesc.GetChannelDescription(0).Resolution;
            if (bitResolution!=8)
            {
                uint maxValue=(uint)(1<<(int)bitResolution);
                double fValue=((double)(maxValue-1)/(double)255.0);
			    ChangeSingleNode("//ScannerSettingRecord[@Identifier='nWhiteValue']", fValue, "0", "");            
			    ChangeSingleNode("//ScannerSettingRecord[@Identifier='nBlackValue']", fValue, "0", "");            
            }

			// These run after all rescaling, so the fluorochrome, channel and delay records are
			// built from values that have already been formatted.
			CreateFluoChromes();
			CreateChannelInfo();
			CreateDelayEntry();
		}

		/// <summary>
		/// Rewrites raw setting values for the scanner layout. As in FixWFPropertyValues,
		/// m_formatter is set first and the dimension pass runs before the voxel records are
		/// rescaled. CreateVoxelVolume and CreateLambdaEntry later reparse the values written here.
		/// </summary>
		private void FixConfocalPropertyValues()
		{
			m_formatter.NumberDecimalSeparator = ".";
			m_formatter.NumberGroupSeparator="";

			ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='1']", 1.0e6, "0.0", "m", "X", "dblVoxelX", "pixels");
			ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='2']", 1.0e6, "0.0", "m", "Y", "dblVoxelY", "pixels");
			ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='3']", 1.0e6, "0.0", "m", "Z", "dblStepSize", "planes");
			ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='4']", 1.0, "0.000", "s", "T", "dummy", "");
			ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='5']", 1.0e9, "0.0", "m", "Lambda", "", "");
			ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='6']", 1.0e9, "0.0", "°", "Rotation", "", "");
			// With an empty format and a multiplier of 1, these dimensions are relabelled and
			// given a logical unit while their values go through the same LMSQuantity conversion
			// as the others.
			ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='7']", 1.0, "", "", "XT Slices", "dummy", "repeats");
			ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='8']", 1.0, "", "", "T Slices", "dummy", "repeats");
			ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='9']", 1.0e9, "0.0", "m", "Lambda Exc", "", "");
			ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='10']", 1.0, "", "", "Stage", "", "");	
			ChangeDimensionDescriptionNode("//DimensionDescription[@DimID='11']", 1.0, "0.0", "", "Loop", "", "");
			
			// SetUnit only labels these records. Their values are not converted.
			SetUnit("//ScannerSettingRecord[@Identifier='nFormatInDimension']", "pixels");
			SetUnit("//ScannerSettingRecord[@Identifier='nFormatOutDimension']", "pixels");
			SetUnit("//ScannerSettingRecord[@Identifier='nBit']", "bits");
			SetUnit("//FilterSettingRecord[@ClassName='CAotf']", "%");
			SetUnit("//FilterSettingRecord[@ClassName='CRotator' and @Attribute='Scan Rotation']", "degrees");
			SetUnit("//FilterSettingRecord[@ClassName='CScanCtrlUnit' and @Attribute='Speed']", "Hz");
			SetUnit("//FilterSettingRecord[@ClassName='CDetectionUnit' and @Attribute='VideoOffset']", "%");
			
			ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblPinhole']", 1.0e6, "0.0", "µm");
			ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblPinholeAiry']", 1.0, "0.00", "");
			ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblZoom']", 1.0, "0.0", "");
			ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblSizeX']", 1.0e6, "0.0", "µm");
			ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblSizeY']", 1.0e6, "0.0", "µm");
			// The Z size factor depends on the unit of the third dimension. "m" gives factor 1e6
			// and "µm", so 0.00002 becomes "20.0". "s" keeps the seconds. Any other unit, or fewer
			// than three dimensions, leaves factor 1 and an empty unit, so the existing Unit
			// attribute is kept.
			string unit="";
			double fac=1.0;
			DMImageDescription imageDesc = m_image.GetImageDescription();
			if (imageDesc.NumberOfDimensions>=3)
			{
				string zUnit = imageDesc.GetDimDescription(2).Unit;
				if (zUnit.CompareTo("m")==0)
				{
					fac=1.0e6;
					unit="µm";
				}
				else if (zUnit.CompareTo("s")==0)
				{
					fac=1.0;
					unit="s";
				}
			}
			ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblSizeZ']", fac, "0.0", unit);
			ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblVoxelX']", 1.0e9, "0.0", "nm");
			ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblVoxelY']", 1.0e9, "0.0", "nm");
			ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblVoxelZ']", 1.0e9, "0.0", "nm");
			ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblStepSize']", 1.0e6, "0.00", "µm");
			// The four lambda records are formatted to "0.00" nm without scaling.
			// CreateLambdaEntry later reparses them with m_formatter.
			ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblLambdaBeginLeft_0']", 1.0, "0.00", "nm");
			ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblLambdaBeginRight_0']", 1.0, "0.00", "nm");
			ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblLambdaEndLeft_0']", 1.0, "0.00", "nm");
			ChangeSingleNode("//ScannerSettingRecord[@Identifier='dblLambdaEndRight_0']", 1.0, "0.00", "nm");

			// ExtentTimeStampList only adds date and relative-time attributes to each
			// TimeStampList, while the other two calls rewrite AOTF and preamp records in place.
			ChangeAOTFNodes();
			ChangePMTPreAmp();
			ExtentTimeStampList();

			ChangeNodes("//FilterSettingRecord[@ClassName='CSpectrophotometerUnit']", 1.0, "0.0", "");            
			ChangeSingleNode("//FilterSettingRecord[@Attribute='NumericalAperture']", 1.0, "0.00", "");            
			ChangeSingleNode("//FilterSettingRecord[@Attribute='RefractionIndex']", 1.0, "0.00", "");
			ChangeSingleNode("//FilterSettingRecord[@Attribute='Scan Rotation']", 1.0, "0", "");
			// The "##0.000" format always shows three decimals and at least one integer digit:
			// 12.3456 becomes "12.346" and 0.5 becomes "0.500".
			ChangeSingleNode("//FilterSettingRecord[@Description='Z Scan Actuator (POS)' and @Attribute='Position']", 1.0, "##0.000", "");
            ChangeNodes("//FilterSettingRecord[@Attribute='HighVoltage' and @ClassName='CDetectionUnit']", 1.0, "##0.0", "");
            ChangeNodes("//FilterSettingRecord[@Attribute='VideoOffset' and @ClassName='CDetectionUnit']", 1.0, "##0.0", "");
            // Laser output power is written as a whole number with a "%" unit, so 37.6 becomes
            // "38".
            ChangeNodes("//FilterSettingRecord[@ClassName='CLaser' and @Attribute='Output Power']", 1.0, "0", "%");

			// CreateVoxelVolume must follow the voxel rescaling above, because it multiplies the
			// already-formatted nm values and builds its unit from dblVoxelZ's Unit.
			CreateVoxelVolume();
			CreateDelayEntry();
			CreateLambdaEntry();
			CreateSpMirrorEntries();
			CreateChannelInfo();
			// CheckSequential runs last and only adds display attributes (Type, Band, FilterType
			// and similar) to the scan-configuration elements.
			CheckSequential();
		}

		/// <summary>
		/// Maps an AOTF qualifier to its display text. Any value not listed, including values cast
		/// from unexpected integers, gives "Unknown".
		/// </summary>
		private string GetEAotfQualifierString(EAotfQualifier Qualifier)
		{
			string AotfType="";
			switch (Qualifier)
				{
					case EAotfQualifier.eVisible:
						AotfType="Visible";
						break;

					case EAotfQualifier.eUV:
						AotfType="UV";
						break;

					case EAotfQualifier.eIR:
						AotfType="IR";
						break;

					case EAotfQualifier.eVisibleAndUV:
						AotfType="Visible And UV";
						break;
					
					case EAotfQualifier.eMP:
						AotfType="MP";
						break;

					case EAotfQualifier.eBS:
						AotfType="BS";
						break;

					case EAotfQualifier.eChaserVisible:
						AotfType="Chaser Visible";
						break;

					case EAotfQualifier.eChaserUV:
						AotfType="Chaser UV";
						break;

					case EAotfQualifier.eSupercontinuumVisible:
						AotfType="Supercontinuum Visible";
						break;

					default:
						AotfType="Unknown";
						break;
				}	
			return AotfType;
		}

		private string GetEChannelString(EChannel Channel)
		{
            // Maps a detector channel to its display label. Values not listed give "Unknown".
            string ChannelType = "";
			switch (Channel)
				{
				case EChannel.eChannel1:				ChannelType="PMT 1";break;
				case EChannel.eChannel2:				ChannelType="PMT 2";break;
				case EChannel.eChannel3:				ChannelType="PMT 3";break;
				case EChannel.eChannel4:				ChannelType="PMT 4";break;
				case EChannel.eChannel5:				ChannelType="PMT 5";break;
				case EChannel.eChannel6:				ChannelType="PMT 6";break;
				case EChannel.eChannel7:				ChannelType="PMT 7";break;
				case EChannel.eChannel8:				ChannelType="PMT 8";break;
				case EChannel.eChannel9:				ChannelType="PMT 9";break;
				case EChannel.eChannel10:				ChannelType="PMT 10";break;
				case EChannel.eChannelTransmission:						ChannelType="Transmission";break;
				case EChannel.eChannelNDD1:								ChannelType="NDD 1";break;
				case EChannel.eChannelNDD2:								ChannelType="NDD 2";break;
				case EChannel.eChannelNDD3:								ChannelType="NDD 3";break;
				case EChannel.eChannelNDD4:								ChannelType="NDD 4";break;
				case EChannel.eChannelLPVis:						ChannelType="LPVis";break;
				case EChannel.eChannelAPD1:								ChannelType="APD 1";break;
				case EChannel.eChannelAPD2:								ChannelType="APD 2";break;
				case EChannel.eChannelAPD3:								ChannelType="APD 3";break;
				case EChannel.eChannelAPD4:								ChannelType="APD 4";break;
				// EChannel has no photon-counting channels of its own: they read as eChannel1..8 ("PMT n").
				default:											ChannelType="Unknown";break;
				}
            return ChannelType;
		}

        /// <summary>
        /// Adds display-only attributes to the scan-configuration elements so the stylesheet can
        /// show them: detector type, rounded offset and gain, active state, spectral band and LUT
        /// name. It also adds filter-wheel names and types, AOTF types and laser intensities. Each
        /// element is handled inside its own try, so a failure skips the rest of that element
        /// without affecting its siblings.
        /// </summary>
        private void CheckSequential()
        {
            #region Change nodes for report - existing nodes are scanconfiguration!
            string xpath = "//ATLConfocalSettingDefinition";
            XmlNodeList nodes = this.m_propertyDoc.SelectNodes(xpath);
            foreach (XmlNode node in nodes)
            {
                try
                {
                    XmlElement scanSett = node as XmlElement;
                    XmlElement spectro = scanSett["Spectro"];
                    XmlElement detetorList = scanSett["DetectorList"];
                    XmlElement lutList = scanSett["LUT_List"];

                    // A missing DetectorList, Spectro or LUT_List makes its foreach throw. The
                    // catch then skips every remaining detector of this setting definition.
                    foreach (XmlElement eDetSett in detetorList)
                    {
                        // Any IsActive value other than 0 counts as active. Parsing uses the fixed
                        // en-US Culture.
                        bool bActive = int.Parse(eDetSett.GetAttribute("IsActive"), Culture) == 0 ? false : true;
                        EChannel ueChannel = (EChannel)int.Parse(eDetSett.GetAttribute("Channel"), Culture);

                        string type = this.GetEChannelString(ueChannel);
                        eDetSett.SetAttribute("Type", type);

                        double offSet = double.Parse(eDetSett.GetAttribute("Offset"), Culture);
                        // Math.Round uses round-half-to-even, so an offset of 2.5 shows as "2" and
                        // 3.5 as "4". The result is written with the current culture.
                        eDetSett.SetAttribute("OffsetShow", Math.Round(offSet).ToString());
                        double gain = double.Parse(eDetSett.GetAttribute("Gain"), Culture);
                        eDetSett.SetAttribute("GainShow", Math.Round(gain).ToString());
                        string activeShow = "Inactive";
                        if (bActive)
                            activeShow = "Active";
                        eDetSett.SetAttribute("ActiveShow", activeShow);

                        string chan = eDetSett.GetAttribute("Channel");

                        string band = "";
                        // Takes the first Spectro entry whose Channel text equals the detector's
                        // exactly, so "1" does not match "01". For example, 499.6 and 550.2 give
                        // "(500nm - 550nm)". With no match, Band is set to an empty string.
                        foreach (XmlElement eSP in spectro)
                        {
                            if (eSP.GetAttribute("Channel").CompareTo(chan) == 0)
                            {
                                double BandBegin = double.Parse(eSP.GetAttribute("LeftWorld"), Culture);
                                double BandEnd = double.Parse(eSP.GetAttribute("RightWorld"), Culture);

                                band = string.Format("({0}nm - {1}nm)", Math.Round(BandBegin).ToString(), Math.Round(BandEnd).ToString());
                                break;
                            }

                        }
                        eDetSett.SetAttribute("Band", band);

                        string sLut = "";
                        // Takes the LutName of the first LUT entry with the same Channel text, or
                        // leaves it empty when none matches.
                        foreach (XmlElement eLUT in lutList)
                        {
                            if (eLUT.GetAttribute("Channel").CompareTo(chan) == 0)
                            {
                                sLut = eLUT.GetAttribute("LutName");
                                break;
                            }

                        }
                        eDetSett.SetAttribute("LutName", sLut);
                    }
                }
                catch { }
            }
            #endregion Change nodes for report

            #region Change Wheel Informations
            xpath = "//Wheel";
            XmlNodeList nodesWheel = this.m_propertyDoc.SelectNodes(xpath);
            foreach (XmlNode node in nodesWheel)
            {
                try
                {
                    XmlElement filterWheel = node as XmlElement;
                    // FilterIndex is a position in the wheel's child-node list. If it is out of
                    // range, the lookup yields null, the next line throws, and the catch skips
                    // this wheel without setting any attribute.
                    int currentFilterIdx = int.Parse(filterWheel.GetAttribute("FilterIndex"), Culture);
                    XmlElement currentFilterNode = node.ChildNodes[currentFilterIdx] as XmlElement;

                    // FilterName is written before the Qualifier is parsed, so a bad Qualifier
                    // still leaves FilterName set but no FilterType.
                    filterWheel.SetAttribute("FilterName", currentFilterNode.GetAttribute("FilterName"));
                    string filterType = "";
                    EFilterWheel ueFilterWheel = (EFilterWheel)int.Parse(filterWheel.GetAttribute("Qualifier"), Culture);
                    switch (ueFilterWheel)
                    {
                        case EFilterWheel.eExcitationFilterUV:
                            filterType = "ExcitationFilter UV";
                            break;
                        case EFilterWheel.eExcitationFilterVisible:
                            filterType = "Excitation Filter Visible";
                            break;
                        case EFilterWheel.eExcitationFilterMP:
                            filterType = "Excitation Filter MP";
                            break;
                        case EFilterWheel.eFCSFilterWheel:
                            filterType = "FCS Filter Wheel";
                            break;
                        case EFilterWheel.eUVLensWheel:
                            filterType = "UV Lens Wheel";
                            break;
                        case EFilterWheel.eExcitationBeamSplitter:
                            filterType = "Excitation Beam Splitter";
                            break;
                        case EFilterWheel.eDetectionBeamSplitterChannel1:
                            filterType = "Detection Beam Splitter Channel1";
                            break;
                        case EFilterWheel.eDetectionBeamSplitterChannel2:
                            filterType = "Detection Beam Splitter Channel2";
                            break;
                        case EFilterWheel.eDetectionBeamSplitterChannel3:
                            filterType = "Detection Beam Splitter Channel3";
                            break;
                        case EFilterWheel.eBarrierFilterChannel1:
                            filterType = "Barrier Filter Channel1";
                            break;
                        case EFilterWheel.eBarrierFilterChannel2:
                            filterType = "Barrier Filter Channel2";
                            break;
                        case EFilterWheel.eBarrierFilterChannel3:
                            filterType = "Barrier Filter Channel3";
                            break;
                        case EFilterWheel.eBarrierFilterChannel4:
                            filterType = "Barrier Filter Channel4";
                            break;
                        case EFilterWheel.eBeamExpander:
                            filterType = "Beam Expander";
                            break;
                        case EFilterWheel.ePolarizationFW:
                            filterType = "Polarization FW";
                            break;
                        case EFilterWheel.eExternalDetectionFW:
                            filterType = "ExternalDetection FW";
                            break;
                        case EFilterWheel.eHalfWavePlateFW:
                            filterType = "HalfWavePlate FW";
                            break;
                        case EFilterWheel.eGalvoSlider:
                            filterType = "Galvo Slider";
                            break;
                        case EFilterWheel.eTargetSlider:
                            filterType = "Target Slider";
                            break;
                        case EFilterWheel.eMultiFunctionPort:
                            filterType = "Multi Function Port";
                            break;
						case EFilterWheel.eExcitationFilter405:
							filterType = "Excitation Filter 405";
							break;
						case EFilterWheel.eGalvoResonantPan:						
							filterType = "Galvo Resonant Pan";
							break;
						case EFilterWheel.eFRETEmissionFW:						
							filterType = "FRETEmission FW";
							break;
						default:
                            filterType = "Unknown Filter";
                            break;
                    }
                    filterWheel.SetAttribute("FilterType", filterType);
                }
                catch { }
            }
            #endregion Change Wheel Informations

            #region Change AOTF Informations
            xpath = "//Aotf";
            XmlNodeList nodesAotf = this.m_propertyDoc.SelectNodes(xpath);
            foreach (XmlNode node in nodesAotf)
            {
                try
                {
                    XmlElement aotf = node as XmlElement;
                    string AotfType = "";
                    // The AotfType text comes from GetEAotfQualifierString, so an unlisted
                    // qualifier shows as "Unknown". A non-numeric qualifier skips the element.
                    EAotfQualifier Qualifier = (EAotfQualifier)int.Parse(aotf.GetAttribute("AotfQualifier"), Culture);
                    AotfType = this.GetEAotfQualifierString(Qualifier);
                    aotf.SetAttribute("AotfType", AotfType);
                }
                catch { }
            }
            #endregion Change AOTF Informations
            #region Change LaserLine Informations
            xpath = "//LaserLineSetting";
            XmlNodeList nodesLaser = this.m_propertyDoc.SelectNodes(xpath);
            foreach (XmlNode node in nodesLaser)
            {
                try
                {
                    XmlElement laser = node as XmlElement;
                    string AotfType = "";
                    EAotfQualifier Qualifier = (EAotfQualifier)int.Parse(laser.GetAttribute("Qualifier"), Culture);
                    AotfType = this.GetEAotfQualifierString(Qualifier);
                    laser.SetAttribute("AotfType", AotfType);

                    double IntensityDev = double.Parse(laser.GetAttribute("IntensityDev"), Culture);
                    // IntensityShow uses m_formatter, which the Fix methods have set to a "."
                    // decimal, so 12.3 becomes "12.30" whatever the user's culture.
                    laser.SetAttribute("IntensityShow", Math.Round(IntensityDev, 2).ToString("0.00", this.m_formatter));

                }
                catch { }
            }
            #endregion Change LaserLine Informations

        }

        #region Create additional Confocal Elements
        /// <summary>
        /// Appends a FluoDescription block to the first ImageDescription and fills it with one
        /// record per channel, numbered from 0. The loop stops at the first channel with no
        /// fluorochrome records, so a later channel after a gap is never reported. A missing
        /// ImageDescription throws, and the exception reaches DoCommand's handler.
        /// </summary>
        private void CreateFluoChromes()
        {
            XmlNode imageDesc = m_propertyDoc.SelectSingleNode("//ImageDescription");
            XmlElement fluochromes = m_propertyDoc.CreateElement("FluoDescription");
            imageDesc.AppendChild(fluochromes);

            int i = 0;
            XmlNode node = CreateFluochromeNode(i++);
            while (node != null)
            {
                fluochromes.AppendChild(node);
                node = CreateFluochromeNode(i++);
            }
        }

        /// <summary>
        /// Collects the seven per-channel records whose identifiers embed the channel number, for
        /// example nWFC0Intensity for channel 0. Returns null only when none of them exists, which
        /// is the stop signal for CreateFluoChromes.
        /// </summary>
        private XmlNode CreateFluochromeNode(int channelNum)
        {
            string fluoChromName = string.Empty;
            string intensityWFCn = string.Empty;
            string cubeWFCn = string.Empty;
            string contrastWFCn = string.Empty;
            string intensityModeWFCn = string.Empty;
            string wavelengthWFCn = string.Empty;
            string userDefFluoChromeName = string.Empty;
            bool haveInfo = false;
            string excitationWavelength = "0";

            string xquery = "//ScannerSettingRecord[@Identifier='nWFC" + channelNum.ToString() + "Intensity']";
            XmlNode dp = this.m_propertyDoc.SelectSingleNode(xquery);
            if (dp != null)
            {
                intensityWFCn = dp.Attributes["Variant"].InnerText;
                haveInfo = true;
            }

            xquery = "//ScannerSettingRecord[@Identifier='sWFC" + channelNum.ToString() + "FluoCubeName']";
            dp = this.m_propertyDoc.SelectSingleNode(xquery);
            if (dp != null)
            {
                cubeWFCn = dp.Attributes["Variant"].InnerText;
                haveInfo = true;
            }

            xquery = "//ScannerSettingRecord[@Identifier='nWFC" + channelNum.ToString() + "ContrastMethod']";
            dp = this.m_propertyDoc.SelectSingleNode(xquery);
            if (dp != null)
            {
                contrastWFCn = dp.Attributes["Variant"].InnerText;
                haveInfo = true;
            }

            xquery = "//ScannerSettingRecord[@Identifier='nWFC" + channelNum.ToString() + "IntensityMode']";
            dp = this.m_propertyDoc.SelectSingleNode(xquery);
            if (dp != null)
            {
                intensityModeWFCn = dp.Attributes["Variant"].InnerText;
                haveInfo = true;
            }

            xquery = "//ScannerSettingRecord[@Identifier='nWFC" + channelNum.ToString() + "WaveLength']";
            dp = this.m_propertyDoc.SelectSingleNode(xquery);
            if (dp != null)
            {
                wavelengthWFCn = dp.Attributes["Variant"].InnerText;
                haveInfo = true;
            }

            xquery = "//ScannerSettingRecord[@Identifier='sWFC" + channelNum.ToString() + "UserDefName']";
            dp = this.m_propertyDoc.SelectSingleNode(xquery);
            if (dp != null)
            {
                userDefFluoChromeName = dp.Attributes["Variant"].InnerText;
                haveInfo = true;
            }

            xquery = "//ScannerSettingRecord[@Identifier='sWFC" + channelNum.ToString() + "FluoChromeName']";
            dp = this.m_propertyDoc.SelectSingleNode(xquery);
            if (dp != null)
            {
                fluoChromName = dp.Attributes["Variant"].InnerText;
                haveInfo = true;
            }

            if (haveInfo)
            {
                XmlElement newImages = m_propertyDoc.CreateElement("FluoDescriptionRecord");
                XmlAttribute newAttribute = m_propertyDoc.CreateAttribute("Identifier");
                newAttribute.InnerText = "Channel " + channelNum;
                newImages.Attributes.Append(newAttribute);

                newAttribute = m_propertyDoc.CreateAttribute("Name");
                newAttribute.InnerText = userDefFluoChromeName;
                newImages.Attributes.Append(newAttribute);

                newAttribute = m_propertyDoc.CreateAttribute("Contrast");
                // The contrast record holds a numeric method code. -1 shows as "none". Any other
                // code is looked up in the microscope's method list on the server state, and the
                // name at the same position is used. When several positions match, the last one
                // wins. No match, a non-numeric code, or a missing server list leaves the text
                // empty.
                try
                {
                    int tempval = System.Convert.ToInt32(contrastWFCn);
                    if (tempval== -1)
                    {
						newAttribute.InnerText = "none";
                    }
                    else
                    {
                        for (int nj = 0; nj < ServerStateNode_Root.Instance.Microscope.ContrastingMethodList.Value.Length; nj++)
                        {
                            if (ServerStateNode_Root.Instance.Microscope.ContrastingMethodList.Value.GetValue(nj).ToString() == contrastWFCn)
                            {
                                
                                newAttribute.InnerText = ServerStateNode_Root.Instance.Microscope.ContrastingMethodNameList.Value.GetValue(nj).ToString();
                            }
                        }
                    }
                }
                catch
                {
                    newAttribute.InnerText = string.Empty;
                }
                newImages.Attributes.Append(newAttribute);

                //search in the spectrum info base for the excitation and emission wavelength
                CommonDataStructures.SpectralDataBaseManager.SpectrumInfo spInfo = CommonDataStructures.SpectralDataBaseManager.Instance.GetSpectrumInfo(fluoChromName);
                // When the spectral database knows the fluorochrome name, its excitation value
                // replaces the wavelength record and its emission value fills the Emission
                // attribute. Otherwise Emission stays "0" and Excitation keeps the record's
                // wavelength.
                if (spInfo!=null)
                {
                    wavelengthWFCn = spInfo.Excitation.ToString();
                    excitationWavelength = spInfo.Emission.ToString();
                }

                newAttribute = m_propertyDoc.CreateAttribute("Excitation");
                newAttribute.InnerText = wavelengthWFCn;
                newImages.Attributes.Append(newAttribute);

                newAttribute = m_propertyDoc.CreateAttribute("Emission");
                newAttribute.InnerText = excitationWavelength;
                newImages.Attributes.Append(newAttribute);

                newAttribute = m_propertyDoc.CreateAttribute("Cube");
                newAttribute.InnerText = cubeWFCn;
                newImages.Attributes.Append(newAttribute);

                newAttribute = m_propertyDoc.CreateAttribute("Intensity");
                newAttribute.InnerText = intensityWFCn;
                newImages.Attributes.Append(newAttribute);

                return newImages;
            }
            return null;
        }

        /// <summary>
        /// Adds per-channel ChannelDescription2 elements and then ChannelDescription3 elements to
        /// the first Channels element. Each loop counts from 0 and stops at the first channel whose
        /// builder returns null. If Channels is missing while a channel has data, AppendChild
        /// throws and the exception reaches DoCommand.
        /// </summary>
        private void CreateChannelInfo()
        {
            XmlNode channels = m_propertyDoc.SelectSingleNode("//Channels");

            int i = 0;
            XmlNode node = CreateChannelInfoNode(i++);
            while (node != null)
            {
                channels.AppendChild(node);
                node = CreateChannelInfoNode(i++);
            }

            i = 0;
            node = CreateChannelInfoNode3(i++);
            while (node != null)
            {
                channels.AppendChild(node);
                node = CreateChannelInfoNode3(i++);
            }
        }

        /// <summary>
        /// Returns the Variant text of the first node matching the query. A missing node gives ""
        /// with ValueOK false. A missing Variant attribute throws inside the try, which also gives
        /// "" and false.
        /// </summary>
        private string GetVariantValue(string xquery, out bool ValueOK)
        {
            ValueOK = false;
            string ret = "";
            try
            {
                XmlNode node1=this.m_propertyDoc.SelectSingleNode(xquery);
                if (node1 == null)
                    return "";
                ret = node1.Attributes["Variant"].InnerText;
                ValueOK = true;
            }
            catch { }
            return ret;
        }
        /// <summary>
        /// Parses the Variant with the fixed en-US Culture. A missing record or unparsable text
        /// both give 0 with ValueOK false, so "abc" and an absent record cannot be told apart by
        /// the value alone.
        /// </summary>
        private int GetVariantInt(string xquery, out bool ValueOK)
        {
            string sVal = GetVariantValue(xquery, out ValueOK);
            if (!ValueOK)
                return 0;

            int iRet = 0;
            try
            {
                iRet = int.Parse(sVal, Culture);
            }
            catch
            {
                ValueOK = false;
            }
            return iRet;
        }

        /// <summary>
        /// Any nonzero integer counts as true. A missing or unparsable record yields 0 and
        /// therefore false.
        /// </summary>
        private bool GetVariantBool(string xquery, out bool ValueOK)
        {
            int iVal = GetVariantInt(xquery, out ValueOK);
            
            if (iVal != 0)
                return true;
            return false;
        }

        /// <summary>
        /// Builds the fast-filter-wheel record for one channel. The four global flags decide which
        /// per-channel names are read. Unread or missing names stay "-". Returns null when no flag
        /// is set, or when none of the flagged per-channel records exists; that null also ends
        /// CreateChannelInfo's second loop.
        /// </summary>
        private XmlNode CreateChannelInfoNode3(int channelNum)
        {
            bool bHasFFWEmission1, bHasFFWEmission2, bHasFFWExcitation1, bHasFFWExcitation2;
            // The out argument and the return value share one variable, and the assignment of the
            // return value happens last. Each flag therefore ends up true only when its record
            // exists and holds a nonzero number.
            bHasFFWEmission1 = GetVariantBool("//ScannerSettingRecord[@Identifier='bWFIsFastFilterWheelEmission1']", out bHasFFWEmission1);
            bHasFFWEmission2 = GetVariantBool("//ScannerSettingRecord[@Identifier='bWFIsFastFilterWheelEmission2']", out bHasFFWEmission2);
            bHasFFWExcitation1 = GetVariantBool("//ScannerSettingRecord[@Identifier='bWFIsFastFilterWheelExcitation1']", out bHasFFWExcitation1);
            bHasFFWExcitation2 = GetVariantBool("//ScannerSettingRecord[@Identifier='bWFIsFastFilterWheelExcitation2']", out bHasFFWExcitation2);

            bool bHaveInfo = bHasFFWEmission1 || bHasFFWEmission2 || bHasFFWExcitation1 || bHasFFWExcitation2;
            
            if (!bHaveInfo)
                return null;
            
            string FFWEmission1 = "-", FFWEmission2 = "-", FFWExcitation1 = "-", FFWExcitation2 = "-";
            // Here the out argument replaces the flag with whether the channel's own record was
            // found, which the recheck below relies on. Example: with only the Emission1 flag set
            // and sWFC0FFWEmission1 present, channel 0 yields FFWEmission1 from that record and
            // "-" for the other three.
            if (bHasFFWEmission1)
                FFWEmission1 = GetVariantValue("//ScannerSettingRecord[@Identifier='sWFC"+ channelNum.ToString()+ "FFWEmission1']", out bHasFFWEmission1);
            if (bHasFFWEmission2)
                FFWEmission2 = GetVariantValue("//ScannerSettingRecord[@Identifier='sWFC" + channelNum.ToString() + "FFWEmission2']", out bHasFFWEmission2);
            if (bHasFFWExcitation1)
                FFWExcitation1 = GetVariantValue("//ScannerSettingRecord[@Identifier='sWFC" + channelNum.ToString() + "FFWExcitation1']", out bHasFFWExcitation1);
            if (bHasFFWExcitation2)
                FFWExcitation2 = GetVariantValue("//ScannerSettingRecord[@Identifier='sWFC" + channelNum.ToString() + "FFWExcitation2']", out bHasFFWExcitation2);

            bHaveInfo = bHasFFWEmission1 || bHasFFWEmission2 || bHasFFWExcitation1 || bHasFFWExcitation2;

            if (!bHaveInfo)
                return null;

            XmlElement newNode = null;

            newNode =  this.m_propertyDoc.CreateElement("ChannelDescription3");
            newNode.SetAttribute("Name", "Channel " + channelNum.ToString());
            newNode.SetAttribute("FFWEmission1", FFWEmission1);
            newNode.SetAttribute("FFWEmission2", FFWEmission2);
            newNode.SetAttribute("FFWExcitation1", FFWExcitation1);
            newNode.SetAttribute("FFWExcitation2", FFWExcitation2);
       
            return newNode;
        }
        
        /// <summary>
        /// Builds a ChannelDescription2 record for one channel from its exposure, gain, EM gain and
        /// focus-correction records plus a LUT name. Returns null when none of the per-channel
        /// records exists, which ends CreateChannelInfo's first loop. The shared-exposure records
        /// alone do not count as data.
        /// </summary>
        private XmlNode CreateChannelInfoNode(int channelNum)
        {
            string exposure = string.Empty;
            string useSameExposureTime = string.Empty;
            string gain = string.Empty;
            string emGain = string.Empty;
            string rfcZPosition = string.Empty;
            const string RGBLut = "RGB";
            string lutTableName = string.Empty;
            bool haveInfo = false;
            bool attributeFound = false;

            // When bWFUseSameExposureTime holds a nonzero integer, the shared exposure is read
            // below. A zero or non-numeric value leaves attributeFound false.
            string xquery = "//ScannerSettingRecord[@Identifier='bWFUseSameExposureTime']";
            XmlNode dp = this.m_propertyDoc.SelectSingleNode(xquery);
            if (dp != null)
            {
                useSameExposureTime = dp.Attributes["Variant"].InnerText;
                try
                {
                    int inttemp = int.Parse(useSameExposureTime, Culture);
                    if (inttemp == 0)
                    {
                        attributeFound = false;
                    }
                    else
                        attributeFound = true;
                }
                catch
                {
                    attributeFound = false;
                }
               
            }

            xquery = "//ScannerSettingRecord[@Identifier='fWFC" + channelNum.ToString() + "ExposureTime']";
            dp = this.m_propertyDoc.SelectSingleNode(xquery);
            if (dp != null)
            {
                exposure = dp.Attributes["Variant"].InnerText;
                haveInfo = true;
            }
            if (attributeFound)
            {
                xquery = "//ScannerSettingRecord[@Identifier='fWFSameExposureTime']";
                dp = this.m_propertyDoc.SelectSingleNode(xquery);
                if (dp != null)
                {
                    exposure = dp.Attributes["Variant"].InnerText;
                }
            }
            // The per-channel exposure is read again after the shared one, so a channel's own
            // record still wins. The shared value only survives when the channel has no exposure
            // record.
            xquery = "//ScannerSettingRecord[@Identifier='fWFC" + channelNum.ToString() + "ExposureTime']";
            dp = this.m_propertyDoc.SelectSingleNode(xquery);
            if (dp != null)
            {
                exposure = dp.Attributes["Variant"].InnerText;
                haveInfo = true;
            }
            xquery = "//ScannerSettingRecord[@Identifier='fWFC" + channelNum.ToString() + "Gain']";
            dp = this.m_propertyDoc.SelectSingleNode(xquery);
            if (dp != null)
            {
                gain = dp.Attributes["Variant"].InnerText;
                haveInfo = true;
            }
            xquery = "//ScannerSettingRecord[@Identifier='nWFC" + channelNum.ToString() + "EMGain']";
            dp = this.m_propertyDoc.SelectSingleNode(xquery);
            if (dp != null)
            {
                emGain = dp.Attributes["Variant"].InnerText;
                haveInfo = true;
            }
            xquery = "//ScannerSettingRecord[@Identifier='dblWFC" + channelNum.ToString() + "RelFocCorZPosition']";
            dp = this.m_propertyDoc.SelectSingleNode(xquery);
            if (dp != null)
            {
                rfcZPosition = dp.Attributes["Variant"].InnerText;
                haveInfo = true;
            }

            // RGB images always show "RGB". Otherwise the LUT comes from the ChannelDescription at
            // the same position as channelNum, and stays empty when there are fewer descriptions
            // than that.
            if (this.m_image.GetImageDescription().IsRGBImage())
            {
                lutTableName = RGBLut;
            }
            else
            {
                xquery = "//ChannelDescription";
                XmlNodeList nodesCL = this.m_propertyDoc.SelectNodes(xquery);
                if (nodesCL!=null && nodesCL.Count>0)
                {
                    if (nodesCL.Count>channelNum)
                    {
                        lutTableName= nodesCL[channelNum].Attributes["LUTName"].InnerText;
                    }
                }
            }

            XmlElement newChannelNode=null;

            if (haveInfo)
            {
                newChannelNode = m_propertyDoc.CreateElement("ChannelDescription2");
                XmlAttribute newAttribute = m_propertyDoc.CreateAttribute("Name");
                newAttribute.InnerText = "Channel " + (channelNum);
                newChannelNode.Attributes.Append(newAttribute);


                newAttribute = m_propertyDoc.CreateAttribute("LutName");

                newAttribute.InnerText = lutTableName;
                newChannelNode.Attributes.Append(newAttribute);

                newAttribute = m_propertyDoc.CreateAttribute("Exposure");
                try
                {
                    // Exposure is stored in seconds and shown in ms, or in µs when it is 3 ms or
                    // less. Example: "0.05" gives 50 ms and "0.05 ms" is not involved; "0.0025"
                    // gives 2.5 ms, which is not above 3, so it becomes "2500 µs".
                    double dblExp = System.Convert.ToDouble(exposure, m_formatter) * 1000.0;
                    if (dblExp > 3.0)
                        newAttribute.InnerText = dblExp.ToString("0 ms", m_formatter);
                    else
                    {
                        dblExp *= 1000.0;
                        newAttribute.InnerText = dblExp.ToString("0 µs", m_formatter);
                    }
                }
                catch (System.Exception ex)
                {
                    newAttribute.InnerText = "unknown";
                    SoftwarePatterns.DebugSystem.Trace(ex.ToString());
                    System.Console.WriteLine("Exception :" + ex.Message);
                    // A parse failure is treated as a number-format problem. The attribute becomes
                    // "unknown" and the user is also shown a message, once for each failing
                    // channel.
                    this.messageNotificator.ShowMessage(" Setup the Regional and Language Options to 'en' or 'en-US'.\n\r Details: the input string was not in a correct format. ");
                }
                newChannelNode.Attributes.Append(newAttribute);

                newAttribute = m_propertyDoc.CreateAttribute("Gain");

                try
                {
                    // Gain is reparsed and shown with one decimal, so "3" becomes "3.0".
                    // Unparsable text gives a fixed placeholder.
                    double dGain = System.Convert.ToDouble(gain, m_formatter);
                    newAttribute.InnerText = dGain.ToString("0.0", m_formatter);
                }
                catch
                {
                    newAttribute.InnerText = "unkown";
                }

                newChannelNode.Attributes.Append(newAttribute);

                //if some attributes not loaded
                if (emGain.Length != 0)
                {
                newAttribute = m_propertyDoc.CreateAttribute("EMGain");
                newAttribute.InnerText = emGain;
                }

                newChannelNode.Attributes.Append(newAttribute);
                // The focus-correction Z position is a value in metres. LMSQuantity picks a prefix
                // and two decimals, and the attribute becomes its value string followed by its
                // unit.
                if (rfcZPosition.Length != 0)
                {
                newAttribute = m_propertyDoc.CreateAttribute("RFCZPos");
                    try
                    {
                        double rfcZPos = System.Convert.ToDouble(rfcZPosition, m_formatter);
                        CommonDataStructures.SISystem.LMSQuantity q = new CommonDataStructures.SISystem.LMSQuantity();
                        q.BaseUnit = "m";q.Value = rfcZPos;q.ForceNiceTableOutput=true;

                        q.CreateFullSIString( CommonDataStructures.SISystem.EnumSIPotentials.eNone , 2);
                        newAttribute.InnerText = q.ValueString + " " + q.Unit;
                    }
                    catch
                    {
                        newAttribute.InnerText = "unknown";
                    }
                }
                newChannelNode.Attributes.Append(newAttribute);
            }          

			return newChannelNode;
        }

        #endregion Create additional Confocal Elements

        #region Change XML-File Elements
        /// <summary>
        /// Relabels one DimensionDescription and rewrites its Length and Origin with an SI prefix.
        /// It also adds a LogicalUnit attribute and, when voxelQuery is given, a Voxel attribute.
        /// Everything runs in one try, so a failure stops at that point but keeps the changes
        /// already made. A missing node is ignored.
        /// </summary>
        private void ChangeDimensionDescriptionNode(string xquery, double multiplier, string format, string BaseUnit, string descrip, string voxelQuery, string logicalUnit)
		{
			XmlElement node = this.m_propertyDoc.SelectSingleNode(xquery) as XmlElement;
			double dVal = 0;
			double numberOfElements = 1.0;
			double unitMultiplier = 1.0;
			if (node!=null)
			{
				try
				{	
                    // DimID is replaced by its label, for example "1" becomes "X", before any
                    // other step. The label therefore stays even if a later step throws, and later
                    // queries by numeric DimID no longer find the node.
                    node.SetAttribute("DimID", descrip);
					
					string val = node.GetAttribute("Length");
					double dVal2 = 0;
                    CommonDataStructures.SISystem.LMSQuantity quant;
                    // An empty Length skips the SI conversion, leaving unitMultiplier at 1 and
                    // Origin unchanged.
                    if (val.Length != 0)
					{
						dVal = System.Convert.ToDouble(val, this.m_formatter);
                        quant=new CommonDataStructures.SISystem.LMSQuantity();
						quant.BaseUnit=BaseUnit;quant.Value=dVal;
					    quant.CreateFullSIString( CommonDataStructures.SISystem.EnumSIPotentials.eNone , 2);

                        // The T dimension is written as a single formatted string with an empty
                        // Unit. The other dimensions get the value and unit separately.
                        if (descrip != "T")
                        {
                            node.SetAttribute("Length", quant.ValueString);
                            node.SetAttribute("Unit", quant.Unit);
                        }
                        else
                        {
                            node.SetAttribute("Length", quant.ToNiceFormattedString());
                            node.SetAttribute("Unit", "");
                        }
                        // unitMultiplier records the prefix LMSQuantity chose for Length, as 10 to
                        // the MagExponent. The voxel size below is divided by it so that it is
                        // shown in the same unit as the length.
                        unitMultiplier=Math.Pow(10.0, quant.MagExponent);
						val = node.Attributes["Origin"].InnerText;
						dVal2 = Convert.ToDouble(val, m_formatter);
                        quant.BaseUnit=BaseUnit;
                        quant.Value=dVal2;
                        // Origin is forced to the same exponent as Length, so both appear with one
                        // prefix.
                        quant.CreateFullSIString( (CommonDataStructures.SISystem.EnumSIPotentials) quant.MagExponent , 2);
                        if (descrip != "T")
                            node.SetAttribute("Origin", quant.ValueString);
                        else
                            node.SetAttribute("Origin", quant.ToNiceFormattedString());
					}

					// NumberOfElements is used only by the voxel fallback below. An unparsable
					// value falls back to 1, which avoids dividing by zero there.
					val = node.Attributes["NumberOfElements"].InnerText;
					if (val.Length!=0)
					{
						try
						{
							numberOfElements = System.Convert.ToDouble(val, m_formatter);
						}
						catch
						{
							numberOfElements = 1;
						}
					}
					
					// LogicalUnit is appended even when empty, so every handled node has the
					// attribute.
					XmlAttribute logicAttrib = m_propertyDoc.CreateAttribute("LogicalUnit");
					logicAttrib.InnerText = logicalUnit;								
					node.Attributes.Append(logicAttrib);
                    
                    if (voxelQuery.Length != 0)
					{
						XmlNode node2;
                        if (descrip != "T")
                        {

                            node2 = this.m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='" + voxelQuery + "']");
                            if (node2 != null)
                            {
                                double multVox = 1.0;

                                // The voxel record's Unit picks a factor from the record's unit to
                                // metres. An unrecognised unit keeps factor 1, and a missing Unit
                                // attribute throws, which leaves this node without a Voxel
                                // attribute.
                                var unit = node2.Attributes["Unit"].InnerText;
                                if (unit.CompareTo("nm") == 0)
                                    multVox = 1e9;
                                else if (unit.CompareTo("µm") == 0)
                                    multVox = 1e6;
                                else if (unit.CompareTo("mm") == 0)
                                    multVox = 1000.0;
                                else if (unit.CompareTo("m") == 0)
                                    multVox = 1.0;

                                // Combined, the raw Variant is divided by the unit factor and by
                                // 10 to the MagExponent. Example: a Variant of 200 in "nm" with a
                                // MagExponent of -6 gives 200 / (1e9 × 1e-6) = "0.200".
                                multVox *= unitMultiplier;
                                multVox = 1.0 / multVox;
                                val = node2.Attributes["Variant"].InnerText;
                                double dblVal = Convert.ToDouble(val, m_formatter) * multVox;
                                val = dblVal.ToString("0.000", m_formatter);
                            }
                            else
                                val = (dVal / (unitMultiplier * numberOfElements)).ToString("0.000", m_formatter);
                        }
                        else
                        {
                            // For T, the Voxel attribute shows the delay time instead. Hours,
                            // minutes, seconds and milliseconds are summed into seconds, so 1 h 2
                            // min 3 s 500 ms gives 3723.5. Missing parts count as 0.
                            XmlNode n1 = this.m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='nDelayTime_h']");
                            XmlNode n2 = this.m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='nDelayTime_min']");
                            XmlNode n3 = this.m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='nDelayTime_s']");
                            XmlNode n4 = this.m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='nDelayTime_ms']");
                            int d1 = 0, d2 = 0, d3 = 0, d4 = 0;
                            if (n1 != null)
                                d1 = Convert.ToInt32(n1.Attributes["Variant"].InnerText, m_formatter);
                            if (n2 != null)
                                d2 = Convert.ToInt32(n2.Attributes["Variant"].InnerText, m_formatter);
                            if (n3 != null)
                                d3 = Convert.ToInt32(n3.Attributes["Variant"].InnerText, m_formatter);
                            if (n4 != null)
                                d4 = Convert.ToInt32(n4.Attributes["Variant"].InnerText, m_formatter);
                            double dbltemp = (double)d1 * (double)3600 + (double)d2 * (double)60 + d3 + (double)d4 / 1000;
                            val = new CommonDataStructures.SISystem.LMSQuantity() { BaseUnit = BaseUnit, Value = dbltemp }.ToNiceFormattedString();

                        }
						XmlAttribute attributeVoxel = m_propertyDoc.CreateAttribute("Voxel");
						attributeVoxel.InnerText = val;
						node.Attributes.Append(attributeVoxel);

                    }
				}
				catch
				{
				}
			}
		}

        /// <summary>
        /// For each of PMTs 1 to 5 whose State record reads Active, adds a Bandwidth filter record
        /// built from that PMT's mirror wavelengths. Each PMT has its own try, so a failure skips
        /// only that PMT.
        /// </summary>
        private void CreateSpMirrorEntries()
        {
            for (int i = 1; i < 6; i++)
            {
                try
                {
                    string query = string.Format("//FilterSettingRecord[@ObjectName='PMT {0}' and @Attribute='State' and @Variant='Active']", i);
                    XmlNode node = m_propertyDoc.SelectSingleNode(query);
                    if (node != null)
                    {
                        // Both queries leave their bracket open on purpose. The Data condition and
                        // the closing bracket are appended below to select the begin record (Data
                        // 0) and the end record (Data 1). The first name form is tried before the
                        // second.
                        string storedQuery1 = string.Format("//FilterSettingRecord[@ObjectName='SP Mirror {0}' and @Attribute='Wavelength'", i);
                        string storedQuery2 = string.Format("//FilterSettingRecord[@ObjectName='SP Mirror Channel {0}' and @Attribute='Wavelength'", i);

                        double begin = 0.0;
                        double end = 0.0;
                        node = m_propertyDoc.SelectSingleNode(storedQuery1 + " and @Data='0']");
                        if (node == null)
                            node = m_propertyDoc.SelectSingleNode(storedQuery2 + " and @Data='0']");
                        if (node != null)
                            begin = Convert.ToDouble(node.Attributes["Variant"].InnerText, m_formatter);

                        node = m_propertyDoc.SelectSingleNode(storedQuery1 + " and @Data='1']");
                        if (node == null)
                            node = m_propertyDoc.SelectSingleNode(storedQuery2 + " and @Data='1']");
                        if (node != null)
                            end = Convert.ToDouble(node.Attributes["Variant"].InnerText, m_formatter);

                        // Example: begin 500.4 and end 549.6 give "500nm - 550nm". A missing begin
                        // or end record shows as 0.
                        string bandwidth = string.Format("{0}nm - {1}nm", begin.ToString("0", m_formatter), end.ToString("0", m_formatter));
                        #region New SPMirror informations that will be inserted for code-reasons into the DMObjects (new ImageProperties will be created in the ProgramSetup of the App)
                        string storedQueryValue = string.Format("Emission bandwidth PMT {0}: begin - end", i);
                        string attrValue = string.Format("PMT {0}", i);
                        this.CreateFilterSettingsNode(attrValue, "CSpectrophotometerUnit", "Bandwidth", storedQueryValue, "0", bandwidth, "8");
                        #endregion New SPMirror informations that will be inserted for code-reasons into the DMObjects (new ImageProperties will be created in the ProgramSetup of the App)
                    }
                }
                catch { }
            }

        }
        /// <summary>
        /// Adds a bandwidth record for the lambda-scan start and one for its end. Each is built
        /// from a left/right pair of records that FixConfocalPropertyValues has already formatted,
        /// for example 400.00 and 410.00 give "400.0nm - 410.0nm". A missing left record skips that
        /// entry, and a missing right record shows as 0.
        /// </summary>
        private void CreateLambdaEntry()
        {
            // Begin scan

            try
            {
                XmlNode nodeBB = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='dblLambdaBeginLeft_0']");
                if (nodeBB != null)
                {
                    double begin = 0.0;
                    double end = 0.0;
                    begin = Convert.ToDouble(nodeBB.Attributes["Variant"].InnerText, m_formatter);
                    nodeBB = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='dblLambdaBeginRight_0']");
                    if (nodeBB != null)
                        end = Convert.ToDouble(nodeBB.Attributes["Variant"].InnerText, m_formatter);
                    string bandwidth = string.Format("{0}nm - {1}nm", begin.ToString("0.0", m_formatter), end.ToString("0.0", m_formatter));
                    this.CreateScannerSettingsNode("LambdaBeginBW", "", "Lambda Scan Begin bandwidth", "0", bandwidth, "8");
                }
            }
            catch { }
            // End scan
            try
            {
                XmlNode nodeBB = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='dblLambdaEndLeft_0']");
                if (nodeBB != null)
                {
                    double begin = 0.0;
                    double end = 0.0;
                    begin = Convert.ToDouble(nodeBB.Attributes["Variant"].InnerText, m_formatter);
                    nodeBB = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='dblLambdaEndRight_0']");
                    if (nodeBB != null)
                        end = Convert.ToDouble(nodeBB.Attributes["Variant"].InnerText, m_formatter);
                    string bandwidth = string.Format("{0}nm - {1}nm", begin.ToString("0.0", m_formatter), end.ToString("0.0", m_formatter));
                    this.CreateScannerSettingsNode("LambdaEndBW", "", "Lambda Scan End bandwidth", "0", bandwidth, "8");
                }
            }
            catch { }

        }
        /// <summary>
        /// Builds one "Delay Time" scanner record from the four delay parts, skipping any part
        /// whose record is missing or unparsable. Example: 1, 2, 3 and 500 give "1hr 2min 3s
        /// 500ms". The record is always created, even with an empty value when no part exists.
        /// </summary>
        private void CreateDelayEntry()
        {
            string delayStr = "";
            try
            {
                XmlNode nodeDelay = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='nDelayTime_h']");
                if (nodeDelay != null)
                {
                    double delay = Convert.ToDouble(nodeDelay.Attributes["Variant"].InnerText, m_formatter);
                    delayStr += string.Format("{0}hr ", delay.ToString("0", m_formatter));
                }
            }
            catch { }

            try
            {
                XmlNode nodeDelay = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='nDelayTime_min']");
                if (nodeDelay != null)
                {
                    double delay = Convert.ToDouble(nodeDelay.Attributes["Variant"].InnerText, m_formatter);
                    delayStr += string.Format("{0}min ", delay.ToString("0", m_formatter));
                }
            }
            catch { }

            try
            {
                XmlNode nodeDelay = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='nDelayTime_s']");
                if (nodeDelay != null)
                {
                    double delay = Convert.ToDouble(nodeDelay.Attributes["Variant"].InnerText, m_formatter);
                    delayStr += string.Format("{0}s ", delay.ToString("0", m_formatter));
                }
            }
            catch { }
            try
            {
                XmlNode nodeDelay = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='nDelayTime_ms']");
                if (nodeDelay != null)
                {
                    double delay = Convert.ToDouble(nodeDelay.Attributes["Variant"].InnerText, m_formatter);
                    delayStr += string.Format("{0}ms", delay.ToString("0", m_formatter));
                }
            }
            catch { }

            this.CreateScannerSettingsNode("nDelayTime", "", "Delay Time", "0", delayStr, "8");
        }


        /// <summary>
        /// Creates a FilterSettingRecord with the given attributes inside the first FilterSetting
        /// element. The new record goes before that element's last child.
        /// </summary>
        private void CreateFilterSettingsNode(string objectName, string className, string attribute, string description, string data, string variant, string variantType)
        {
            #region New Filter Setting informations that will be inserted for code-reasons into the DMObjects (new ImageProperties will be created in the ProgramSetup of the App)
            XmlElement newNode = m_propertyDoc.CreateElement("FilterSettingRecord");
            XmlNode node = m_propertyDoc.SelectSingleNode("//FilterSetting");
            // When FilterSetting has no children, LastChild is null and InsertBefore appends the
            // record instead. A missing FilterSetting throws here, and CreateSpMirrorEntries'
            // catch skips that PMT.
            node.InsertBefore(newNode, node.LastChild);

            XmlAttribute newAttribute = m_propertyDoc.CreateAttribute("ObjectName");
            newAttribute.InnerText = objectName;
            newNode.Attributes.Append(newAttribute);

            newAttribute = m_propertyDoc.CreateAttribute("ClassName");
            newAttribute.InnerText = className;
            newNode.Attributes.Append(newAttribute);

            newAttribute = m_propertyDoc.CreateAttribute("Attribute");
            newAttribute.InnerText = attribute;
            newNode.Attributes.Append(newAttribute);

            newAttribute = m_propertyDoc.CreateAttribute("Description");
            newAttribute.InnerText = description;
            newNode.Attributes.Append(newAttribute);

            newAttribute = m_propertyDoc.CreateAttribute("Data");
            newAttribute.InnerText = data;
            newNode.Attributes.Append(newAttribute);

            newAttribute = m_propertyDoc.CreateAttribute("Variant");
            newAttribute.InnerText = variant;
            newNode.Attributes.Append(newAttribute);

            newAttribute = m_propertyDoc.CreateAttribute("VariantType");
            newAttribute.InnerText = variantType;
            newNode.Attributes.Append(newAttribute);
            #endregion New Filter Setting informations that will be inserted for code-reasons into the DMObjects (new ImageProperties will be created in the ProgramSetup of the App)
        }


        /// <summary>
        /// Adds a dblVoxelVolume record right after dblVoxelZ, equal to the product of the three
        /// voxel sizes. It runs after the voxel records were rescaled, so with sizes 200.0, 200.0
        /// and 500.0 in "nm" it writes 20000000 with unit "nm³". Nothing is added when
        /// ScannerSetting or dblVoxelZ is missing.
        /// </summary>
        private void CreateVoxelVolume()
        {
            #region New Scanner-Setting informations that will be inserted for code-reasons into the DMObjects (new ImageProperties will be created in the ProgramSetup of the App)
            XmlElement newNode = m_propertyDoc.CreateElement("ScannerSettingRecord");
            XmlNode node = m_propertyDoc.SelectSingleNode("//ScannerSetting");
            XmlNode nodeVoxelZ = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='dblVoxelZ']");
            if (node != null && nodeVoxelZ!=null)
            {
                node.InsertAfter(newNode, nodeVoxelZ);

                XmlAttribute newAttribute = m_propertyDoc.CreateAttribute("Identifier");
                newAttribute.InnerText = "dblVoxelVolume";
                newNode.Attributes.Append(newAttribute);

                newAttribute = m_propertyDoc.CreateAttribute("Unit");
                newAttribute.InnerText = nodeVoxelZ.Attributes["Unit"].Value+"³";
                newNode.Attributes.Append(newAttribute);

                newAttribute = m_propertyDoc.CreateAttribute("Description");
                newAttribute.InnerText = "Voxel-Volume";
                newNode.Attributes.Append(newAttribute);

                newAttribute = m_propertyDoc.CreateAttribute("Data");
                newAttribute.InnerText = "0";
                newNode.Attributes.Append(newAttribute);

                newAttribute = m_propertyDoc.CreateAttribute("Variant");
                XmlNode nodeVoxelX = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='dblVoxelX']");
                // The three sizes are parsed with the fixed en-US Culture. A missing dblVoxelX or
                // dblVoxelY record throws after the node has already been inserted, so a partial
                // record can remain, and the exception reaches DoCommand.
                double voxelX = double.Parse(nodeVoxelX.Attributes["Variant"].Value, Culture);
                nodeVoxelX = m_propertyDoc.SelectSingleNode("//ScannerSettingRecord[@Identifier='dblVoxelY']");
                double voxelY = double.Parse(nodeVoxelX.Attributes["Variant"].Value, Culture);
                double voxelZ = double.Parse(nodeVoxelZ.Attributes["Variant"].Value, Culture);
                // The product is written with the current culture's default number format.
                newAttribute.InnerText = (voxelX * voxelY * voxelZ).ToString();
                newNode.Attributes.Append(newAttribute);

                newAttribute = m_propertyDoc.CreateAttribute("VariantType");
                newAttribute.InnerText = nodeVoxelZ.Attributes["VariantType"].Value;
                newNode.Attributes.Append(newAttribute);
            }
            #endregion New Filter Setting informations that will be inserted for code-reasons into the DMObjects (new ImageProperties will be created in the ProgramSetup of the App)
        }

        /// <summary>
        /// Creates a ScannerSettingRecord with the given attributes inside the first
        /// ScannerSetting, before its last child. Unlike CreateFilterSettingsNode, it does nothing
        /// when ScannerSetting is missing.
        /// </summary>
        private void CreateScannerSettingsNode(string identifier, string unit, string description, string data, string variant, string variantType)
        {
            #region New Scanner-Setting informations that will be inserted for code-reasons into the DMObjects (new ImageProperties will be created in the ProgramSetup of the App)
            XmlElement newNode = m_propertyDoc.CreateElement("ScannerSettingRecord");
            XmlNode node = m_propertyDoc.SelectSingleNode("//ScannerSetting");
            if (node != null)
            {
                node.InsertBefore(newNode, node.LastChild);

                XmlAttribute newAttribute = m_propertyDoc.CreateAttribute("Identifier");
                newAttribute.InnerText = identifier;
                newNode.Attributes.Append(newAttribute);

                newAttribute = m_propertyDoc.CreateAttribute("Unit");
                newAttribute.InnerText = unit;
                newNode.Attributes.Append(newAttribute);

                newAttribute = m_propertyDoc.CreateAttribute("Description");
                newAttribute.InnerText = description;
                newNode.Attributes.Append(newAttribute);

                newAttribute = m_propertyDoc.CreateAttribute("Data");
                newAttribute.InnerText = data;
                newNode.Attributes.Append(newAttribute);

                newAttribute = m_propertyDoc.CreateAttribute("Variant");
                newAttribute.InnerText = variant;
                newNode.Attributes.Append(newAttribute);

                newAttribute = m_propertyDoc.CreateAttribute("VariantType");
                newAttribute.InnerText = variantType;
                newNode.Attributes.Append(newAttribute);

            }
            #endregion New Scanner-Setting informations that will be inserted for code-reasons into the DMObjects (new ImageProperties will be created in the ProgramSetup of the App)
        }

        /// <summary>
        /// Reformats the Variant of every matching record that parses as a number and, when a unit
        /// is given, sets its Unit. Values that do not parse are left as they are. A record without
        /// a Variant throws inside the try and is skipped.
        /// </summary>
        private void ChangeNodes(string xquery, double multiplier, string format, string unit)
		{
			XmlElement xmlElem;
			double val=0;
			string str;

			XmlNodeList nodes = m_propertyDoc.SelectNodes(xquery);
			foreach (XmlNode n in nodes)
			{
				try
				{										
					str = n.Attributes["Variant"].InnerText;
					// NumberStyles.Any with m_formatter accepts signs, exponents and surrounding
					// spaces, so " 1.5e2 " parses to 150 and is rewritten as "150.0" with format
					// "0.0".
					if (double.TryParse(str, System.Globalization.NumberStyles.Any, m_formatter, out val))
					{
						n.Attributes["Variant"].InnerText = val.ToString(format, m_formatter);
						if (unit.Length!=0)
						{
							xmlElem = n as XmlElement;
							if (xmlElem!=null)
								xmlElem.SetAttribute("Unit", unit);
						}
					}

				}
				catch
				{
				}
			}
		}

        /// <summary>
        /// Gives each TimeStampList the date, time and milliseconds of its first stamp. It also
        /// gives every stamp its own date, time and milliseconds plus RelativeTime, the seconds
        /// elapsed since the first stamp. Example: stamps 1.5 s apart get "0" and "1.5".
        /// </summary>
        private void ExtentTimeStampList()
		{
			try
			{
			
				XmlNodeList nodes = m_propertyDoc.SelectNodes("//TimeStampList");
				foreach (XmlNode n in nodes)
				{		
					XmlElement tsl = n as XmlElement;		
					if (tsl!=null)
					{
						// MinValue marks that no stamp has been seen yet for this list. It is
						// reset for each list, so relative times never span two lists.
						DateTime firstTs=DateTime.MinValue;
						// The foreach casts every child to XmlElement. A non-element child or a
						// bad attribute throws, and the single outer catch then ends processing
						// for all remaining lists.
						foreach (XmlElement ts in tsl.ChildNodes)
						{
							long highInt = Convert.ToInt64(ts.GetAttribute("HighInteger"));
						    long lowInt = Convert.ToInt64(ts.GetAttribute("LowInteger"));
						    DateTime dt = DateTime.FromFileTime((highInt<<32)+lowInt);
							if (firstTs==DateTime.MinValue)
							{
								firstTs=dt;
								tsl.SetAttribute("FirstTimeStampDate", firstTs.ToShortDateString());
								tsl.SetAttribute("FirstTimeStampTime", firstTs.ToLongTimeString());
								tsl.SetAttribute("FirstTimeStampMiliSeconds", firstTs.Millisecond.ToString());
							}
							TimeSpan relativeTime = dt.Subtract(firstTs);
							ts.SetAttribute("RelativeTime", relativeTime.TotalSeconds.ToString());
							ts.SetAttribute("Date", dt.ToShortDateString());
							ts.SetAttribute("Time", dt.ToLongTimeString());
							ts.SetAttribute("MiliSeconds", dt.Millisecond.ToString());

						}
					}
				}
			}
			catch (System.Exception ex)
			{
				DebugTracer tracer = new DebugTracer();
				tracer.Write(ex);
				tracer.Trace();
			}
		}
        
        /// <summary>
        /// Renames the stored preamp modes to display names: Standard becomes Direct, Extended
        /// becomes Enhanced, and Quantify becomes Direct overflow. Each test compares the original
        /// text, so at most one rename applies, and other values are kept. A record without a
        /// Variant throws out of this method.
        /// </summary>
        private void ChangePMTPreAmp()
		{

			foreach (XmlNode node in m_propertyDoc.SelectNodes("//FilterSettingRecord[@ClassName='CDetectionUnit'and @Attribute='PreampMode']"))
			{
				string val = node.Attributes["Variant"].InnerText;
				if (val!=null)
				{
					if(val.CompareTo("Standard")==0)
					{
						node.Attributes["Variant"].InnerText="Direct";
					}
					if(val.CompareTo("Extended")==0)
					{
						node.Attributes["Variant"].InnerText="Enhanced";
					}
					if(val.CompareTo("Quantify")==0)
					{
						node.Attributes["Variant"].InnerText="Direct overflow";
					}
				}			
			}
		}
		/// <summary>
		/// Tidies CAotf records whose Description starts with AOTF, AOM or MP in any letter case.
		/// It strips a hyphen from ObjectName and rounds the Variant to two decimals, for example
		/// "12.5" becomes "12.50". A record without a Description throws out of the loop, because
		/// that read happens outside the try.
		/// </summary>
		private void ChangeAOTFNodes()
		{
			double val = 0;

			foreach (XmlNode node in m_propertyDoc.SelectNodes("//FilterSettingRecord[@ClassName='CAotf']"))
			{
				string descr = node.Attributes["Description"].InnerText;
				// Only records whose description starts with AOTF, AOM or MP are formatted.
				if (descr.ToUpper().StartsWith("AOTF", StringComparison.Ordinal) || 
					descr.ToUpper().StartsWith("AOM", StringComparison.Ordinal) || 
                    descr.ToUpper().StartsWith("MP", StringComparison.Ordinal))
				{
					try
					{
						string name = node.Attributes["ObjectName"].InnerText;
						int idx = name.IndexOf("-");

						if (idx>0)
						{
							// Removes the hyphen together with the character after it, so "Line-
							// 488" becomes "Line488". A hyphen at position 0 is left alone. A
							// hyphen as the last character makes Remove throw, and the catch then
							// leaves the Variant unformatted as well.
							name = name.Remove(idx, 2);
							node.Attributes["ObjectName"].InnerText  = name;
						}
						string variant = node.Attributes["Variant"].InnerText;

						val = System.Convert.ToDouble(variant, m_formatter);

						node.Attributes["Variant"].InnerText  = val.ToString("0.00", m_formatter);
													
					}
					catch{}
				}												
			}
		}

		/// <summary>
		/// Makes sure every matching record has a Unit attribute and sets it when a unit is given.
		/// An empty unit only adds an empty attribute where none existed.
		/// </summary>
		private void SetUnit(string xquery, string unit)
		{
			XmlAttribute attrib=null;
			foreach (XmlNode n in m_propertyDoc.SelectNodes(xquery))
			{
				if (n !=null)
				{
					attrib = n.Attributes["Unit"];
					if (attrib == null)
					{
						attrib = m_propertyDoc.CreateAttribute("Unit");
						n.Attributes.Append(attrib);
					}
					if (unit.Length!=0)
						n.Attributes["Unit"].InnerText=unit;
				}
			}
		}

		/// <summary>
		/// Scales and reformats the Variant of the first matching record and sets its Unit. An
		/// empty unit keeps an existing Unit or adds an empty one. A missing record is ignored, and
		/// a missing or unparsable Variant is skipped by the catch with the value unchanged.
		/// </summary>
		private void ChangeSingleNode(string xquery, double multiplier, string format, string unit)
		{
			XmlNode node = m_propertyDoc.SelectSingleNode(xquery);
			if (node!=null)
			{
				try
				{
					string val = node.Attributes["Variant"].InnerText;
					double dVal = 0;
					dVal = Convert.ToDouble(val, m_formatter) * multiplier;
					node.Attributes["Variant"].InnerText = dVal.ToString(format, m_formatter);
					XmlAttribute att = node.Attributes["Unit"];
					if (att == null)
					{
						att = m_propertyDoc.CreateAttribute("Unit");
						node.Attributes.Append(att);
					}
					if (unit.Length!=0)
						node.Attributes["Unit"].InnerText=unit;
				}
				catch
				{

				}
			}
		}

        /// <summary>
        /// Alternative form that lets LMSQuantity pick the SI prefix. The Variant becomes its value
        /// string and Unit its prefixed unit, for example a base unit of "m" may yield "µm". The
        /// format argument is not consulted.
        /// </summary>
        private void ChangeSingleNode(string xquery, string format, string BaseUnit)
        {
            XmlElement node = m_propertyDoc.SelectSingleNode(xquery) as XmlElement;
            if (node != null)
            {
                try
                {
                    string val = node.GetAttribute("Variant");
                    double dVal = 0;
                    dVal = Convert.ToDouble(val, m_formatter);

                    CommonDataStructures.SISystem.LMSQuantity quant=new CommonDataStructures.SISystem.LMSQuantity();
			        quant.BaseUnit=BaseUnit;quant.Value=dVal;
                    quant.ForceNiceTableOutput = true;
			        quant.CreateFullSIString( CommonDataStructures.SISystem.EnumSIPotentials.eNone , 2);

                    node.SetAttribute("Variant", quant.ValueString);
                    node.SetAttribute("Unit", quant.Unit);
                }
                catch
                {

                }
            }
        }

        #endregion Change XML-File Elements

        /// <summary>
        /// Copies the embedded stylesheet and the logo into m_tempDirName and records their paths.
        /// The stylesheet is chosen by the same tests the header methods used, with GEL first and
        /// then WideFieldImage. A failure is only traced, leaving the path fields as they were.
        /// </summary>
        private void CopyTemplateFiles()
		{
			try 
			{
				Assembly thisAssembly = Assembly.GetAssembly(ResObj.Instance.GetType());
				Stream resStream;
				if (m_GEL!=null)
				{
					m_templateFilename = Path.Combine(m_tempDirName, "LASAF_GEL.xsl");
					resStream = thisAssembly.GetManifestResourceStream("ResLibrary.LASAF_GEL.xsl");
				}
				else if (WideFieldImage)
				{
					m_templateFilename = Path.Combine(m_tempDirName, "LASAF_WFIP.xsl");
					resStream = thisAssembly.GetManifestResourceStream("ResLibrary.LASAF_WFIP.xsl");
				}
				else
				{
					m_templateFilename = Path.Combine(m_tempDirName, "LASAF_CIP.xsl");
					resStream = thisAssembly.GetManifestResourceStream("ResLibrary.LASAF_CIP.xsl");
				}
				// The stylesheet is copied as text through a reader and writer, replacing any file
				// of the same name.
				using (StreamReader source = new StreamReader(resStream))
				{
					using (StreamWriter destination = new StreamWriter(m_templateFilename))
					{						
						destination.Write(source.ReadToEnd());
						destination.Close();
					}
					source.Close();
				}
				m_logoFilename = Path.Combine(m_tempDirName, "AlrinorLogo.jpg");
				resStream = thisAssembly.GetManifestResourceStream("ResLibrary.AlrinorLogo.jpg");
				// The logo is copied as raw bytes, reading exactly the resource stream's Length,
				// and FileMode.Create overwrites an existing file.
				using(BinaryReader Source = new BinaryReader(resStream))
				{
					using (BinaryWriter destination = new BinaryWriter(File.Open(m_logoFilename, FileMode.Create)))
					{
                        long inputLength = 0;
                        inputLength = resStream.Length;
                        destination.Write(Source.ReadBytes((int)inputLength));
						destination.Close();
					}
					Source.Close();
				}
			}
			catch (System.Exception ex)
			{
				DebugTracer tracer = new DebugTracer();
				tracer.Write(ex);
				tracer.Trace();
			}
		}
		
		/// <summary>
		/// Runs the whole report. The ID is tried as an image and then as a GIST event list, and
		/// each hit is loaded, reworked, saved as name.xml and given its stylesheet and logo. When
		/// ShowDialog is set, the paths are then passed to the matching opener. Any exception shows
		/// the generic error message, and the method still returns true.
		/// </summary>
		protected override bool DoCommand()
		{
			try
			{
				cursorChanger.ShowWaitCursor();
				m_image = DataManager.RetrieveImage(ID);
				if (m_image != null)
				{
					if (PathName.Length == 0)
					{
						m_tempDirName = Path.GetTempPath();
					}
					else
					{
						m_tempDirName = this.PathName;
					}

					string imageName;
					if (this.ImageName.Length == 0)
					{
						imageName = m_image.Name;
					}
					else
						imageName = ImageName;
					// The report name is not cleaned, so a name containing path characters changes
					// where the file lands or makes Save throw.
					m_tempFilename = Path.Combine(m_tempDirName, imageName + ".xml");
					GetImageDescription();

					// The XML is saved before the templates are copied. A failed template copy is
					// only traced, so the report file exists even when its stylesheet does not.
					m_propertyDoc.Save(m_tempFilename);

					CopyTemplateFiles();

					cursorChanger.ShowDefaultCursor();
					if (ShowDialog)
					{				
						imagePropertiesOpener.DisplayedXmlFilename = m_tempFilename;
						imagePropertiesOpener.DisplayedXslName=m_templateFilename;
						imagePropertiesOpener.DisplayedLogoName = m_logoFilename;
						imagePropertiesOpener.SaveAsFilename = m_image.Name;
						imagePropertiesOpener.Url = m_tempFilename;
						imagePropertiesOpener.ID = ID;
						imagePropertiesOpener.Show();
					}
				}

				// The event-list lookup runs even after an image was found for the same ID. When
				// both exist, this pass overwrites the shared path fields.
				m_GEL = DataManager.RetrieveGISTEventList(ID);
				if (m_GEL != null)
				{
					if (PathName.Length == 0)
					{
						m_tempDirName = Path.GetTempPath();
					}
					else
					{
						m_tempDirName = this.PathName;
					}

					string gelName;
					if (this.ImageName.Length == 0)
					{
						gelName = m_GEL.Name;
					}
					else
						gelName = ImageName;
					m_tempFilename = Path.Combine(m_tempDirName, gelName + ".xml");
					GetGISTEventListDescription();

					m_propertyDoc.Save(m_tempFilename);

					CopyTemplateFiles();

					cursorChanger.ShowDefaultCursor();
					if (ShowDialog)
					{
						gistEventListPropertiesOpener.DisplayedXmlFilename = m_tempFilename;
						gistEventListPropertiesOpener.DisplayedXslName = m_templateFilename;
						gistEventListPropertiesOpener.DisplayedLogoName = m_logoFilename;
						gistEventListPropertiesOpener.SaveAsFilename = m_GEL.Name;
						gistEventListPropertiesOpener.Url = m_tempFilename;
						gistEventListPropertiesOpener.ID = ID;
						gistEventListPropertiesOpener.Show();
					}
				}
			
			}
			catch(System.Exception ex)
			{
				DebugTracer tracer = new DebugTracer();
				tracer.Write(ex);
				tracer.Trace();
				// the gui subject doesn't have a message box!
				messageNotificator.ShowMessage(ResObj.Instance.GetString("ID_ImagePropertiesError"), ResObj.Instance.GetString("ID_Error_Title"),
					CommonDataStructures.MessageNotification.MessageConfirmationAction.OK, CommonDataStructures.MessageNotification.MessageIcon.Error);
			}
			finally
			{
				// The cursor is restored even after an error. With ShowDialog set, the report path
				// is cleared, which is why ResultFilename is only useful when no dialog is shown.
				cursorChanger.ShowDefaultCursor();
				if (ShowDialog)
				{
					 try 
					 {
						 m_tempFilename="";
					 }
					 catch
					 {
					 }
				}
			}
			return true;
		}

        /// <summary>
        /// Fixed en-US format without user overrides, used to parse integer and double attributes
        /// the same way whatever the user's regional settings are.
        /// </summary>
        public static readonly CultureInfo Culture = new CultureInfo("en-US", false);

    }
}
