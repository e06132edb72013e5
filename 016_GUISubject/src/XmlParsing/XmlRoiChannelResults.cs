/*
 * Saves ROI channel calculation parameters as a ParameterSet element under the document root and
 * reads them back. WriteToXML and LoadParams first let the base parser create or load the
 * document, returning null if that fails; the private methods then work on m_XMLDocument and
 * m_Root. Four selection hashtables become lists of Key/Value Entry elements, and nine doubles
 * become DoubleValue attributes written in the invariant culture. Reading is lenient: unknown
 * elements are skipped, missing ones keep the defaults of a new ROIChannelCalcParams, and an
 * exception ends reading early but still returns what was read.
 */
using System;
using System.Xml;
using System.Globalization;
using System.Collections;

using Quantification;

namespace GUISubject.XmlParsing
{
	/// <summary>
	/// Reads and writes ROIChannelCalcParams from and to an xml file.
	/// </summary>
	public class XmlRoiChannelResults : XmlBaseFileParser
	{

		public XmlRoiChannelResults()
		{
			m_FileType = "";
		}


		/// <summary>
		/// loads the ROI channel calculation parameters from the xml file and returns them to the caller
		/// </summary>
		/// <param name="FileName">full path to the xml file</param>
		/// <returns></returns>
		public ROIChannelCalcParams LoadParams(string FileName)
		{
			// Returns null only when the document cannot be loaded; a loaded file without a
			// matching ParameterSet yields default parameters instead.
			if (LoadDocument(FileName))
				return ReadParamsFromXML();
			return null;
		}

		public XmlDocument WriteToXML(string FileName, ROIChannelCalcParams ParameterSet)
		{
			// Returns the built document, or null when the base class could not create one.
			if (CreateNewDocument(FileName))
				return PrivateWriteToXML(ParameterSet);
			return null;
		}

		private XmlDocument PrivateWriteToXML(ROIChannelCalcParams parameter)
		{
			XmlElement xmlElementParameterSet, tempElem;
			try
			{
				// With no document, nothing is appended and null is returned.
				if (m_XMLDocument != null)
				{
					xmlElementParameterSet = m_XMLDocument.CreateElement("ParameterSet");
					xmlElementParameterSet.SetAttribute("Name", "ROIChannelCalcParams");
					m_Root.AppendChild(xmlElementParameterSet);

					// Each selection element is written even when its table is null, so reading
					// the empty element gives an empty table rather than null.
					XmlElement xmlElementVector = m_XMLDocument.CreateElement("Selection_ZA");
					xmlElementVector.SetAttribute("Hashtable", "Channels and Rois");
					xmlElementParameterSet.AppendChild(xmlElementVector);

					if (parameter.Selection_ZA != null)
					{
						// Keys and values are stored through ToString and come back as strings,
						// whatever their original type. Hashtable order is not fixed, so entry
						// order can differ between saves.
						foreach (DictionaryEntry entry in parameter.Selection_ZA)
						{
							tempElem = m_XMLDocument.CreateElement("Entry");
							tempElem.SetAttribute("Key", entry.Key.ToString());
							tempElem.SetAttribute("Value", entry.Value.ToString());
							xmlElementVector.AppendChild(tempElem);
						}
					}

					XmlElement xmlElementVector1 = m_XMLDocument.CreateElement("Selection_ZB");
					xmlElementVector1.SetAttribute("Hashtable", "Channels and Rois");
					xmlElementParameterSet.AppendChild(xmlElementVector1);

					if (parameter.Selection_ZB != null)
					{
						foreach (DictionaryEntry entry in parameter.Selection_ZB)
						{
							tempElem = m_XMLDocument.CreateElement("Entry");
							tempElem.SetAttribute("Key", entry.Key.ToString());
							tempElem.SetAttribute("Value", entry.Value.ToString());
							xmlElementVector1.AppendChild(tempElem);
						}
					}
					XmlElement xmlElementVector2 = m_XMLDocument.CreateElement("Selection_NA");
					xmlElementVector2.SetAttribute("Hashtable", "Channels and Rois");
					xmlElementParameterSet.AppendChild(xmlElementVector2);

					if (parameter.Selection_NA != null)
					{
						foreach (DictionaryEntry entry in parameter.Selection_NA)
						{
							tempElem = m_XMLDocument.CreateElement("Entry");
							tempElem.SetAttribute("Key", entry.Key.ToString());
							tempElem.SetAttribute("Value", entry.Value.ToString());
							xmlElementVector2.AppendChild(tempElem);
						}
					}
					XmlElement xmlElementVector3 = m_XMLDocument.CreateElement("Selection_NB");
					xmlElementVector3.SetAttribute("Hashtable", "Channels and Rois");
					xmlElementParameterSet.AppendChild(xmlElementVector3);

					if (parameter.Selection_NB != null)
					{
						foreach (DictionaryEntry entry in parameter.Selection_NB)
						{
							tempElem = m_XMLDocument.CreateElement("Entry");
							tempElem.SetAttribute("Key", entry.Key.ToString());
							tempElem.SetAttribute("Value", entry.Value.ToString());
							xmlElementVector3.AppendChild(tempElem);
						}
					}
					XmlElement xmlElement = m_XMLDocument.CreateElement("Default_ZA_Value");
					// The invariant culture keeps the decimal point independent of the user's
					// locale; for example, 0.5 is written as "0.5" and never as "0,5".
					xmlElement.SetAttribute("DoubleValue", parameter.Default_ZA_Val.ToString(CultureInfo.InvariantCulture));

					xmlElementParameterSet.AppendChild(xmlElement);
					xmlElement = m_XMLDocument.CreateElement("Default_ZB_Value");
					xmlElement.SetAttribute("DoubleValue", parameter.Default_ZB_Val.ToString(CultureInfo.InvariantCulture));

					xmlElementParameterSet.AppendChild(xmlElement);
					xmlElement = m_XMLDocument.CreateElement("Default_NA_Value");
					xmlElement.SetAttribute("DoubleValue", parameter.Default_NA_Val.ToString(CultureInfo.InvariantCulture));

					xmlElementParameterSet.AppendChild(xmlElement);
					xmlElement = m_XMLDocument.CreateElement("Default_NB_Value");
					xmlElement.SetAttribute("DoubleValue", parameter.Default_NB_Val.ToString(CultureInfo.InvariantCulture));
					xmlElementParameterSet.AppendChild(xmlElement);

					xmlElement = m_XMLDocument.CreateElement("Const_V");
					xmlElement.SetAttribute("DoubleValue", parameter.Const_V.ToString(CultureInfo.InvariantCulture));

					xmlElementParameterSet.AppendChild(xmlElement);
					xmlElement = m_XMLDocument.CreateElement("Const_ZA");
					xmlElement.SetAttribute("DoubleValue", parameter.Const_ZA.ToString(CultureInfo.InvariantCulture));

					xmlElementParameterSet.AppendChild(xmlElement);
					xmlElement = m_XMLDocument.CreateElement("Const_ZB");
					xmlElement.SetAttribute("DoubleValue", parameter.Const_ZB.ToString(CultureInfo.InvariantCulture));

					xmlElementParameterSet.AppendChild(xmlElement);
					xmlElement = m_XMLDocument.CreateElement("Const_NA");
					xmlElement.SetAttribute("DoubleValue", parameter.Const_NA.ToString(CultureInfo.InvariantCulture));

					xmlElementParameterSet.AppendChild(xmlElement);
					xmlElement = m_XMLDocument.CreateElement("Const_NB");
					xmlElement.SetAttribute("DoubleValue", parameter.Const_NB.ToString(CultureInfo.InvariantCulture));
					xmlElementParameterSet.AppendChild(xmlElement);

				}
			}
			catch (Exception ex)
			{
				// An exception is only printed to the console, and the document is returned as far
				// as it was built.
				System.Console.WriteLine(ex.Message);
			}

			return m_XMLDocument;
		}


		/// <summary>
		/// Values are written with the invariant culture. A file of an older version holds them in
		/// the culture it was saved under, for example "0,5", and is read with the current one.
		/// </summary>
		private static double ReadDouble(XmlElement xmlElement)
		{
			string text = xmlElement.GetAttribute("DoubleValue");
			double value;
			// NumberStyles.Float allows no thousands separator, so "0,5" fails here and falls
			// through to the current culture, while "0.5" and "1e-3" succeed.
			if (Double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
				return value;
			return System.Convert.ToDouble(text);
		}

		private ROIChannelCalcParams ReadParamsFromXML()
		{
			ROIChannelCalcParams param = new ROIChannelCalcParams();
			try
			{
				XmlElement xmlElementRuleSet = null;
				bool bIsAFSoftware = false;
				if (m_XMLDocument != null)
				{
					// Scans the root's child elements for the first one carrying an attribute
					// whose value is ROIChannelCalcParams, which matches the Name attribute the
					// writer sets.
					XmlNode selectedNode = m_XMLDocument.SelectSingleNode("/" + m_Root.Name);
					foreach (XmlElement xmlElement in selectedNode)
					{
						foreach (XmlAttribute att in xmlElement.Attributes)
						{
							// CompareTo serves as an equality test here, and any attribute
							// qualifies, not only Name.
							if (att.Value.CompareTo("ROIChannelCalcParams") == 0)
							{
								xmlElementRuleSet = xmlElement;
								bIsAFSoftware = true;
								break;
							}
						}
						if (bIsAFSoftware) break;
					}

					// Without such an element, the freshly constructed parameters are returned
					// unchanged.
					if (bIsAFSoftware)
					{
						// Each child is matched by name. An element that appears twice overwrites
						// the earlier value, and unrecognised names are ignored.
						foreach (XmlElement xmlElement in xmlElementRuleSet.ChildNodes)
						{
							if (xmlElement.Name == "Selection_ZA")
							{
								// A new table replaces any previous one. Hashtable.Add throws on a
								// repeated key, which ends reading through the catch below.
								param.Selection_ZA = new Hashtable();
								foreach (XmlElement xmel in xmlElement.ChildNodes)
								{
									if (xmel.Name == "Entry")
									{
										string key = xmel.GetAttribute("Key");
										string val = xmel.GetAttribute("Value");
										param.Selection_ZA.Add(key, val);
									}
								}
							}

							if (xmlElement.Name == "Selection_ZB")
							{
								param.Selection_ZB = new Hashtable();
								foreach (XmlElement xmel in xmlElement.ChildNodes)
								{
									if (xmel.Name == "Entry")
									{
										string key = xmel.GetAttribute("Key");
										string val = xmel.GetAttribute("Value");
										param.Selection_ZB.Add(key, val);
									}
								}
							}

							if (xmlElement.Name == "Selection_NA")
							{
								param.Selection_NA = new Hashtable();
								foreach (XmlElement xmel in xmlElement.ChildNodes)
								{
									if (xmel.Name == "Entry")
									{
										string key = xmel.GetAttribute("Key");
										string val = xmel.GetAttribute("Value");
										param.Selection_NA.Add(key, val);
									}
								}
							}

							if (xmlElement.Name == "Selection_NB")
							{
								param.Selection_NB = new Hashtable();
								foreach (XmlElement xmel in xmlElement.ChildNodes)
								{
									if (xmel.Name == "Entry")
									{
										string key = xmel.GetAttribute("Key");
										string val = xmel.GetAttribute("Value");
										param.Selection_NB.Add(key, val);
									}
								}
							}

							if (xmlElement.Name == "Default_ZA_Value")
							{
								// ReadDouble throws on unreadable text, which stops the loop;
								// elements after that point leave their fields at the defaults.
								param.Default_ZA_Val = ReadDouble(xmlElement);
							}
							if (xmlElement.Name == "Default_ZB_Value")
							{
								param.Default_ZB_Val = ReadDouble(xmlElement);
							}
							if (xmlElement.Name == "Default_NA_Value")
							{
								param.Default_NA_Val = ReadDouble(xmlElement);
							}
							if (xmlElement.Name == "Default_NB_Value")
							{
								param.Default_NB_Val = ReadDouble(xmlElement);
							}
							if (xmlElement.Name == "Const_V")
							{
								param.Const_V = ReadDouble(xmlElement);
							}
							if (xmlElement.Name == "Const_ZA")
							{
								param.Const_ZA = ReadDouble(xmlElement);
							}
							if (xmlElement.Name == "Const_ZB")
							{
								param.Const_ZB = ReadDouble(xmlElement);
							}
							if (xmlElement.Name == "Const_NA")
							{
								param.Const_NA = ReadDouble(xmlElement);
							}
							if (xmlElement.Name == "Const_NB")
							{
								param.Const_NB = ReadDouble(xmlElement);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Errors are printed and swallowed, and the caller receives the parameters filled
				// up to the failing element.
				System.Console.WriteLine(ex.Message);
			}
			return param;
		}
	}
}
