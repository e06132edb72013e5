/*
 * An attachment named "PreviewMarker" that stores one flag. The flag is kept in XML as the
 * IsPreviewImage attribute, written as "1" or "0".
 */
using System;
using System.Xml;

using TaldeVel;
using SoftwarePatterns;

namespace CommonDataStructures.Attachments
{
	public class PreviewMarkerAttachment : DMAttachment
	{
		public bool bIsPreviewImage;

		public PreviewMarkerAttachment()
			: base()
		{
		}

		public override string Name
		{
			get
			{
				return "PreviewMarker";
			}
		}

		public override string Application
		{
			get
			{
				return "LAS AF";
			}
		}

		public override bool InitializeFromXML(XmlElement AttachmentNode)
		{
			bool bSuccess = true;

			// The flag is reset first, so a node that fails verification leaves it false while the
			// method still returns true.
			this.bIsPreviewImage = false;

			if (VerifyAttachmentNode(AttachmentNode))
			{
				try
				{
					string sBuf = AttachmentNode.GetAttribute("IsPreviewImage");
					// A missing or non-numeric attribute makes this conversion throw, so the flag
					// stays false and the result is false. Any non-zero number reads as true.
					int nTemp = System.Convert.ToInt32(sBuf);
					this.bIsPreviewImage = (nTemp == 0 ? false : true);
				}
				catch (Exception ex)
				{
					DebugTracer dbg = new DebugTracer();
					dbg.Write(ex);
					dbg.Trace();
					bSuccess = false;
				}
			}

			return bSuccess;
		}

		public override XmlElement ToXML()
		{
			XmlElement attachmentNode = CreateAttachmentNode();

			attachmentNode.SetAttribute("IsPreviewImage", this.bIsPreviewImage ? "1" : "0");

			return attachmentNode;
		}
	}
}
