using System;
using System.Xml;
using TaldeVel;
using System.Drawing;

namespace CommonDataStructures.Attachments
{
	/// <summary>
	/// Summary description for ChannelPixelShiftsAttachment.
	/// </summary>
	public class ChannelPixelShiftsAttachment : DMAttachment
	{
		#region [Variables]

		private Point[] m_PixelShiftArray = new Point[0];

		#endregion [Variables]

		#region [Constructors]

		public ChannelPixelShiftsAttachment()
		{
		} // End of ctor

		#endregion [Constructors]

		#region [Methods]

		/// <summary>
		/// Expects one child element per channel, each with x and y attributes. This returns true
		/// on success, and a parse error leaves the array partly filled.
		/// </summary>
		public override bool InitializeFromXML(XmlElement AttachmentNode)
		{
			bool ret = false;
			if (VerifyAttachmentNode(AttachmentNode))
			{

				try
				{
					int nChannels = AttachmentNode.ChildNodes.Count;
					m_PixelShiftArray = new Point[nChannels];
					for (int i = 0; i < nChannels; i ++)
					{
						XmlElement node = (XmlElement)AttachmentNode.ChildNodes[i];
						m_PixelShiftArray[i].X = Int32.Parse(node.GetAttribute("x"));
						m_PixelShiftArray[i].Y = Int32.Parse(node.GetAttribute("y"));
					}
					ret = true;
				}
				catch
				{}
			}
			return ret;
		}

		/// <summary>
		/// Writes one PixelShift element per channel, in array order, matching what
		/// InitializeFromXML reads.
		/// </summary>
		public override XmlElement ToXML()
		{
			XmlElement attachmentNode = CreateAttachmentNode();
			XmlDocument doc = attachmentNode.OwnerDocument;

			XmlElement pixelShiftNode;
			foreach (Point PS in PixelShiftArray)
			{
				pixelShiftNode = doc.CreateElement("PixelShift");
				pixelShiftNode.SetAttribute("x", PS.X.ToString());
				pixelShiftNode.SetAttribute("y", PS.Y.ToString());
				attachmentNode.AppendChild(pixelShiftNode);
			}			
			return attachmentNode;
		} // End of ToXML
	
		#endregion [Methods]

		#region [Properties]

		public Point[] PixelShiftArray
		{
			get { return m_PixelShiftArray; }
			set { m_PixelShiftArray = value; }
		}

		public override string Name
		{
			get { return "ChannelPixelShifts"; }
		} 

		public override string Application
		{
			get { return "LAS AF";}
		} 

		#endregion [Properties]

	}
}
