/*
 * An attachment named "CustomLUTs" for "LAS AF" that holds a list of LUT objects. It reads them
 * from the "LUT" child elements of its XML node and writes each one back as a child element.
 */
using System.Xml;

using TaldeVel;

using CommonDataStructures.LUTs;

namespace CommonDataStructures.Attachments
{
	public class CustomLUTsAttachment : DMAttachment
	{
		private System.Collections.ArrayList m_LUTs = new System.Collections.ArrayList();

		public CustomLUTsAttachment()
		: base()
		{

		}


		public override string Name
		{
			get { return "CustomLUTs"; }
		}

		public override string Application
		{
			get { return "LAS AF"; }
		}

		/// <summary>
		/// Found LUTs are added to any already held; the list is not cleared first.
		/// </summary>
		public override bool InitializeFromXML(XmlElement AttachmentNode)
		{
			bool bSuccess = false;

			if (VerifyAttachmentNode(AttachmentNode))
			{
				try
				{
					// The loop casts every child to XmlElement, so a non-element child such as a
					// comment throws and the result is false. LUTs added before that point stay in
					// the list.
					foreach (XmlElement node in AttachmentNode.ChildNodes)
					{
						if (node.Name == "LUT")
						{
							m_LUTs.Add(new LUT(node));
						}
					}
					bSuccess = true;
				}
				catch
				{
				}
			}
			// The result is true only when every LUT child loads without error.
			return bSuccess;
		}

		public override XmlElement ToXML()
		{
			XmlElement attachmentNode = CreateAttachmentNode();
			XmlDocument doc = attachmentNode.OwnerDocument;
		
			foreach (LUT lut in m_LUTs)
			{
				// ImportNode copies each LUT's element into this node's document, because
				// AppendChild only accepts nodes owned by the same document.
				attachmentNode.AppendChild(doc.ImportNode(lut.ToXML(), true));
			}

			return attachmentNode;

		}

		public System.Collections.ArrayList LUTs
		{
			get { return m_LUTs; } 
		}
	}
}
