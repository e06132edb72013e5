/*
 * Reads an XML settings file and copies seven recognised settings into the CAppEnvironment and
 * CLogger singletons: scanner addresses and ports, log file name and size, and log level. If the
 * file is missing, nothing changes. Each element's text child is used only if it exists and is not
 * empty. A port, size or level that fails to parse falls back to the singleton's default. Any
 * other exception is logged, and settings already applied before it stay in place.
 */
using System;
using System.IO;
using System.Xml;
using ObraDex.Debug;
using ObraDex.Global.Environment;

namespace ObraDex.Initialisation
{
	internal class CInitialisation
	{
		public CInitialisation()
		{
		}
	
		public void ReadInitFile(string sPathtoXml)
		{
			try
			{
				if(File.Exists(sPathtoXml))
				{
					XmlTextReader InitXmlFileReader = new XmlTextReader(sPathtoXml);
					// With no resolver, the reader does not fetch external resources such as a DTD
					// named in the file.
					InitXmlFileReader.XmlResolver = null;
					// Whitespace-only nodes are dropped, so one Read after a start tag lands on
					// its text or end tag.
					InitXmlFileReader.WhitespaceHandling = WhitespaceHandling.None;

					while(InitXmlFileReader.Read())
					{
						// MoveToContent skips comments, processing instructions and the document
						// type, so the name checks only ever see content nodes.
						InitXmlFileReader.MoveToContent();
		
						if(InitXmlFileReader.NodeType == XmlNodeType.Element && InitXmlFileReader.Name == "LocalAdress")
						{
							// For a non-empty element, Read moves to its first child. For
							// <LocalAdress/> the reader stays on the element, the text check below
							// fails, and the current address is kept.
							if(!InitXmlFileReader.IsEmptyElement) InitXmlFileReader.Read();
							string sLocalAdress = string.Empty;

							// An element with no text, such as <LocalAdress></LocalAdress>,
							// reaches its end tag here and is ignored.
							if(InitXmlFileReader.NodeType == XmlNodeType.Text && InitXmlFileReader.Value != "")
							{
								try
								{
                                    if (InitXmlFileReader.Value == "localhost" || InitXmlFileReader.Value == "Localhost")
                                    {
                                        sLocalAdress = "127.0.0.1";
                                    }
                                    else
                                    {
                                        sLocalAdress = InitXmlFileReader.Value;
                                    }
								}
								catch
								{
									sLocalAdress = CAppEnvironment.GetInstance().sDefaultLocalScannerAdress;
								}
								CAppEnvironment.GetInstance().sLocalScannerAdress = sLocalAdress;
							}
						}
		
						// The checks run one after another on the same node. Once a block has
						// moved on to a text node, the later name checks no longer match, so at
						// most one setting is handled per loop pass.
						if(InitXmlFileReader.NodeType == XmlNodeType.Element && InitXmlFileReader.Name == "LocalPort")
						{
							if(!InitXmlFileReader.IsEmptyElement) InitXmlFileReader.Read();
							int nLocalPort = 0;
							if(InitXmlFileReader.NodeType == XmlNodeType.Text && InitXmlFileReader.Value != "")
							{
								try
								{
									// "8080" gives 8080. Text like "80a" or a number too large for
									// int throws and takes the default port. Negative numbers
									// parse and are stored as they are.
									nLocalPort = int.Parse(InitXmlFileReader.Value);
								}
								catch
								{
									nLocalPort = CAppEnvironment.GetInstance().nDefaultLocalScannerPort;
								}
								CAppEnvironment.GetInstance().nLocalScannerPort = nLocalPort;
							}
						}
		
						if(InitXmlFileReader.NodeType == XmlNodeType.Element && InitXmlFileReader.Name == "RemoteAdress")
						{
							if(!InitXmlFileReader.IsEmptyElement) InitXmlFileReader.Read();
							string sRemoteAdress = string.Empty;

							if(InitXmlFileReader.NodeType == XmlNodeType.Text && InitXmlFileReader.Value != "")
							{
								try
								{
                                    if (InitXmlFileReader.Value == "localhost" || InitXmlFileReader.Value == "Localhost")
                                    {
                                        sRemoteAdress = "127.0.0.1";
                                    }
                                    else
                                    {
                                        sRemoteAdress = InitXmlFileReader.Value;
                                    }
								}
								catch
								{
									sRemoteAdress = CAppEnvironment.GetInstance().sDefaultRemoteScannerAdress;
								}
								CAppEnvironment.GetInstance().sRemoteScannerAdress = sRemoteAdress;
							}
						}

						if(InitXmlFileReader.NodeType == XmlNodeType.Element && InitXmlFileReader.Name == "RemotePort")
						{
							if(!InitXmlFileReader.IsEmptyElement) InitXmlFileReader.Read();
							int nRemotePort = 0;
							if(InitXmlFileReader.NodeType == XmlNodeType.Text && InitXmlFileReader.Value != "")
							{
								try
								{
									nRemotePort = int.Parse(InitXmlFileReader.Value);
								}
								catch
								{
									nRemotePort = CAppEnvironment.GetInstance().nDefaultRemoteScannerPort;
								}
								CAppEnvironment.GetInstance().nRemoteScannerPort = nRemotePort;
							}
						}

						if(InitXmlFileReader.NodeType == XmlNodeType.Element && InitXmlFileReader.Name == "LogFileName")
						{
							if(!InitXmlFileReader.IsEmptyElement) InitXmlFileReader.Read();

							if(InitXmlFileReader.NodeType == XmlNodeType.Text && InitXmlFileReader.Value != "")
							{
								// The file name is taken verbatim with no default fallback.
								CLogger.GetInstance().sLogFileName = InitXmlFileReader.Value;
							}
						}
		
						if(InitXmlFileReader.NodeType == XmlNodeType.Element && InitXmlFileReader.Name == "LogFileSize")
						{
							if(!InitXmlFileReader.IsEmptyElement) InitXmlFileReader.Read();
							int nLogFileSize = 0;
							if(InitXmlFileReader.NodeType == XmlNodeType.Text && InitXmlFileReader.Value != "")
							{
								try
								{
									// A value such as "1,000" does not parse and is replaced by
									// the logger's default size.
									nLogFileSize = int.Parse(InitXmlFileReader.Value);
								}
								catch
								{
									nLogFileSize = CLogger.GetInstance().nDefaultLogFileSize;
								}
								CLogger.GetInstance().nLogFileSize = nLogFileSize;
							}
						}

						if(InitXmlFileReader.NodeType == XmlNodeType.Element && InitXmlFileReader.Name == "LogLevel")
						{
							if(!InitXmlFileReader.IsEmptyElement) InitXmlFileReader.Read();
							CLogger.eLogLevel LogLevel = CLogger.eLogLevel.eDisabled;
							if(InitXmlFileReader.NodeType == XmlNodeType.Text && InitXmlFileReader.Value != "")
							{
								try
								{
									// Casting an int to an enum does not check that the value is
									// defined, so "7" is stored even when no level has that
									// number. A name such as "eVerbose" does not parse and falls
									// back to the default level.
									LogLevel = (CLogger.eLogLevel)int.Parse(InitXmlFileReader.Value);
								}
								catch
								{
									LogLevel = CLogger.GetInstance().eDefaultLogLevel;
								}
								CLogger.GetInstance().eLoglevel = LogLevel;
							}
						}
					}
					// Reached only after the whole document has been read without an exception.
					InitXmlFileReader.Close();
				}
			}
			catch(Exception ex)
			{
				// Malformed XML or a file access error ends up here with eEnabled level, and the
				// remaining elements are not read.
				CLogger.GetInstance().LogAppend("CInitialisation", CLogger.eLogLevel.eEnabled, System.DateTime.Now, ex.Message);
			}

		}
	}
}
