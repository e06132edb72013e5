/*
 * Reads stitching commands from an image-processing XML document and writes such commands back,
 * with a copy of an embedded schema next to the written file. Loading builds one StichCommand per
 * Stiching element, gives it the CAM command string and anchors relative XLIF paths at the media
 * path. Saving lets each command fill its own Command element, writes the .xsd, and then saves the
 * XML with a relative schema location. The base class only carries the CAM string; Do and
 * appendToXMLCommand throw unless a subclass overrides them.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MacroInterface.ImageProcessingCommandsXML
{
    public class ImageProcessingCommand
    {
        private string camCmdString;

        public string CAMCmdString
        {
            get { return camCmdString; }
            set { camCmdString = value; }
        }

        public virtual void Do()
        {
            // Saving calls appendToXMLCommand on every list entry, so a plain base instance in the
            // list makes the save throw.
            throw new Exception("Do() not implemented!");               
        }

        public virtual void appendToXMLCommand(CommandType cmd)
        {
            throw new Exception("appendToXMLCommand(CommandType cmd) not implemented!");
        }

        /// <summary>
        /// Throws when the document has no ImageProcessingCommands element. A Command element
        /// without Stiching children adds nothing, so the result can be empty.
        /// </summary>
        static public List<ImageProcessingCommand> loadImageProcessingCommandsFromXML(string camCmd, string xmlFileName, 
            string targetFolderName, bool buildChannelOverlay, string mediaPath)
        {
            List<ImageProcessingCommand> ipcList = new List<ImageProcessingCommand>();

                ImageProcessingCommandsXML2 doc = ImageProcessingCommandsXML2.LoadFromFile(xmlFileName);
                
                if (!doc.ImageProcessingCommands.Exists)
                    throw new Exception("Did not found <ImageProcessingCommands> in \"" + xmlFileName + "\"!");

                ImageProcessingCommandsType root = doc.ImageProcessingCommands.First;

                foreach(CommandType cmd in root.Command)
                {
                    foreach (StichingType sticht in cmd.Stiching)
                    {
                        StichCommand stitchCmd = new StichCommand(sticht, targetFolderName, buildChannelOverlay);
                        stitchCmd.CAMCmdString = camCmd;

                        string fileName = stitchCmd.XLIFFileName;
                        // Example: ".\a.xlif" and "\a.xlif" both become mediaPath + "a.xlif",
                        // while "..\a.xlif" keeps its dots. A UNC path such as "\\srv\a.xlif" and
                        // an absolute "C:\a.xlif" stay unchanged. mediaPath is joined without
                        // adding a separator.
                        if ((fileName.StartsWith(".") || fileName.StartsWith("\\")) && !fileName.StartsWith("\\\\"))
                        {
                            if (fileName.StartsWith(".\\"))
                                fileName = fileName.Substring(2);
                            else if (fileName.StartsWith("\\"))
                                fileName = fileName.Substring(1);
                            fileName = mediaPath + fileName;
                            stitchCmd.XLIFFileName = fileName;
                        }

                        ipcList.Add(stitchCmd);
                    }
                }
            return ipcList;
        }

        /// <summary>
        /// A new document is created on every call, so the file is fully replaced. Each list entry
        /// appends exactly one Command element.
        /// </summary>
        static public void saveImageProcessingCommandsToXML(string xmlFileName, List<ImageProcessingCommand> ipcList)
        {
                ImageProcessingCommandsXML2 doc = ImageProcessingCommandsXML2.CreateDocument();
                ImageProcessingCommandsType root;
                if (doc.ImageProcessingCommands.Exists)
                    root = doc.ImageProcessingCommands.First;
                else
                    root = doc.ImageProcessingCommands.Append();

                CommandType cmdType;
                foreach(ImageProcessingCommand ipc in ipcList)
                {
                    cmdType = root.Command.Append();
                    ipc.appendToXMLCommand(cmdType);
                }

            // .xsd wird hier geschrieben
            string schemaLocation = getSchemaLocationAfterXSDWrite( xmlFileName );
            // The schema file is written before the XML itself. If writing the schema throws, the
            // XML file is not saved.
            doc.SetSchemaLocation(schemaLocation);
            doc.SaveToFile(xmlFileName, true);
        }

        /// <summary>
        /// Schreibt die .xsd-Datei neben die .xml-Datei und gibt deren relativen Pfad zurück.
        /// </summary>
        /// <param name="xmlFileName">Pfad der .xml-Datei</param>
        /// <returns>relativer Pfad der geschriebenen .xsd-Datei</returns>
        static private string getSchemaLocationAfterXSDWrite(string xmlFileName)
        {
            // Example: "C:\data\run.xml" gives the schema "C:\data\run.xsd" and the location
            // "./run.xsd". A name without ".xml" simply gets ".xsd" appended. A name without a
            // backslash keeps the schema name as its location.
            int ndx = xmlFileName.LastIndexOf(".xml");
            
            //erzeuge xsd-Namen
            string xsdFileName = xmlFileName.Substring(0, -1 == ndx? xmlFileName.Length: ndx) + ".xsd";
            string schemaLocation = xsdFileName;
            ndx = xsdFileName.LastIndexOf("\\");
            
            //hier kommt signifikante Änderung: eine "relative" Pfadangabe
            if(-1 != ndx && ndx+1 < schemaLocation.Length)
                schemaLocation = "./" + xsdFileName.Substring(ndx+1);

            string strXml;

            //hole xml-Text als string
            try
            {
                // The schema text is parsed and serialized again, so a malformed resource fails
                // here, wrapped in an exception with the resource name.
                System.Xml.Linq.XDocument xmlTxt = System.Xml.Linq.XDocument.Parse(MacroInterfaceResource.ImageProcessingCommandsXML);
                strXml = xmlTxt.ToString();
            }
            catch (Exception e)
            {
                throw new Exception("Could not read resource \"ImageProcessingCommandsXML.xsd\" : " + e.Message);
            }

            try
            {
                //schreibe xml-Text in die *.xsd-Datei
                using (StreamWriter xmlStream = File.CreateText(xsdFileName))
                {
                    xmlStream.Write(strXml);
                    xmlStream.Close();
                }
            }
            catch (Exception e)
            {
                throw new Exception("The file \"" + xsdFileName + "\" not be written:" + e.Message);
            }

            return schemaLocation;
        }
    }
}
