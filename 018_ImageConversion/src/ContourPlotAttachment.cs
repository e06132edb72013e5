/*
 * Stores a contour plot's wavelength axes and cell values as an attachment and converts them to
 * and from XML. ToXML writes each of the three arrays as a child element of space-separated
 * numbers, and InitializeFromXML reads them back in the same form.
 */
using System;
using System.Globalization;
using System.Xml;
using TaldeVel;
using CommonDataStructures.Attachments;

namespace ImageConversion
{
	/// <summary>
	/// Keeps the raw grid of a contour plot image: the emission and excitation
	/// wavelengths (nm) and one value per grid cell, column-major by emission
	/// (ContourPlotFilter.NoDataValue where no scan filled the cell).
	/// </summary>
	public class ContourPlotAttachment : DMAttachment
	{
		private static readonly CultureInfo DefaultCultureInfo = CultureInfo.InvariantCulture;

		public uint[] m_Emission = new uint[0];
		public uint[] m_Excitation = new uint[0];
		public uint[] m_Values = new uint[0];

		public ContourPlotAttachment()
			: base()
		{
		}

		public override string Name
		{
			get { return "ContourPlot"; }
		}

		public override string Application
		{
			get { return "LAS AF"; }
		}

		public override bool InitializeFromXML(XmlElement AttachmentNode)
		{
			if (!VerifyAttachmentNode(AttachmentNode))
				return false;
			try
			{
				// A missing child element yields null here. The exception this causes is caught,
				// so the method returns false, but any arrays already parsed stay assigned.
				m_Emission = Parse(AttachmentNode["Emission"]);
				m_Excitation = Parse(AttachmentNode["Excitation"]);
				m_Values = Parse(AttachmentNode["Values"]);
			}
			catch (Exception)
			{
				return false;
			}
			// The grid must be complete: 3 emission and 2 excitation wavelengths need exactly 6
			// values, otherwise the method returns false.
			return m_Values.Length == m_Emission.Length * m_Excitation.Length;
		}

		public override XmlElement ToXML()
		{
			XmlElement root = CreateAttachmentNode();
			Append(root, "Emission", m_Emission);
			Append(root, "Excitation", m_Excitation);
			Append(root, "Values", m_Values);
			return root;
		}

		private static uint[] Parse(XmlElement node)
		{
			string text = node.InnerText.Trim();
			if (text.Length == 0)
				return new uint[0];
			// The text is split on single spaces, as Append writes it. Doubled spaces produce
			// empty parts, which UInt32.Parse rejects.
			string[] parts = text.Split(' ');
			uint[] values = new uint[parts.Length];
			for (int i = 0; i < parts.Length; i++)
				values[i] = UInt32.Parse(parts[i], DefaultCultureInfo);
			return values;
		}

		private static void Append(XmlElement root, string name, uint[] values)
		{
			XmlElement node = root.OwnerDocument.CreateElement(name);
			string[] parts = new string[values.Length];
			for (int i = 0; i < values.Length; i++)
				parts[i] = values[i].ToString(DefaultCultureInfo);
			node.InnerText = String.Join(" ", parts);
			root.AppendChild(node);
		}
	}
}
