/*
 * Round-trips a list of channel indices through XML. InitializeFromXML refills the list from the
 * Index attributes of ChannelInfo children once the base class accepts the node. ToXML writes one
 * ChannelInfo child per list entry into the node the base class creates. Both directions use the
 * same fixed culture, so numbers read back as they were written.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using TaldeVel;
using System.Globalization;
using SoftwarePatterns;

namespace CommonDataStructures.Attachments
{
	public class CropAttachment : DMAttachment
	{
		/// <summary>
		/// With useUserOverride false, the number format stays independent of culture settings
		/// changed on the machine.
		/// </summary>
		private static readonly CultureInfo DefaultCultureInfo = new CultureInfo("en-US", false);

		//***************************************************************************
		public CropAttachment()
			: base()
		{
		}

		public override string Name
		{
			get { return "Crop"; }
		}

		public override string Application
		{
			get { return "LAS AF"; }
		}

		public List<int> OriginalChannelIndexList = new List<int>();

		//*******************************************************************************
		public override bool InitializeFromXML(XmlElement AttachmentNode)
		{
			bool bInit = true;

			if (!VerifyAttachmentNode(AttachmentNode))
			{
				return false;
			}

			// Cleared before reading, so a repeated call replaces the list instead of appending to
			// it.
			this.OriginalChannelIndexList.Clear();

			try
			{
				foreach (XmlElement ChannelNode in AttachmentNode.ChildNodes)
				{
					if (ChannelNode.Name == "ChannelInfo")
					{
						// A missing Index attribute yields an empty string, which Parse rejects;
						// the catch then returns false and leaves only the indices read so far in
						// the list.
						int nChannelIndex = Int32.Parse(ChannelNode.GetAttribute("Index"), DefaultCultureInfo);

						this.OriginalChannelIndexList.Add(nChannelIndex);
					}
				}
			}
			catch (Exception ex)
			{
				DebugTracer tracer = new DebugTracer();
				tracer.Write(ex);
				tracer.Trace();

				bInit = false;
			}

			return bInit;
		}
		//***************************************************************************
		public override XmlElement ToXML()
		{
			XmlElement root = CreateAttachmentNode();

			foreach (int ChannelIndex in this.OriginalChannelIndexList)
			{
				// Each new element is created by the document that owns root, so it can be
				// appended to root.
				XmlDocument doc = root.OwnerDocument;
				XmlElement ChannelNode = doc.CreateElement("ChannelInfo");
				ChannelNode.SetAttribute("Index", ChannelIndex.ToString(DefaultCultureInfo));
				root.AppendChild(ChannelNode);
			}
			return root;
		}
	}
}
