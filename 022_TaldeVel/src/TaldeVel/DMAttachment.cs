using System;
using System.Xml;
using System.Runtime.InteropServices;

namespace TaldeVel
{
    /// <summary>
    /// Base class for arbitrary attachments to Data spaces
    /// </summary>
    public abstract class DMAttachment
    {
        /// <summary>
        /// Must be implemented, to provide the correct name of the attachment.
        /// </summary>
        public abstract String Name { get; }

        /// <summary>
        /// Must be implemented, to provide the correct name of the application owning this attachment
        /// </summary>
        public abstract String Application { get; }

        /// <summary>
        /// Must be implemented, to create the type dependend XML node to export the attachment's data.
        /// </summary>
        public abstract XmlElement ToXML();

        /// <summary>
        /// Must restore the attachment from the given XML node.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract Boolean InitializeFromXML(XmlElement AttachmentNode);

        /// <summary>
        /// Help function to create the attachment node, taking care of general things like name and application entries.
        /// </summary>
        protected XmlElement CreateAttachmentNode()
        {
            // The node is created in a fresh XmlDocument, so a caller must import it with
            // ImportNode before appending it to a different document.
            XmlDocument Document = new XmlDocument();
            XmlElement RetVal = Document.CreateElement("Attachment");
            RetVal.SetAttribute("Name", Name);
            RetVal.SetAttribute("Application", Application);
            RetVal.SetAttribute("Version", "1.0");
            return RetVal;
        }

        /// <summary>
        /// Help function to verify the given attachment node against this attachment.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected Boolean VerifyAttachmentNode(XmlElement AttachmentNode)
        {
            // Only Name and Application are compared; the Version attribute written by
            // CreateAttachmentNode is not checked, and a missing attribute reads as an empty
            // string.
            return AttachmentNode.GetAttribute("Name").Equals(Name) &&
                   AttachmentNode.GetAttribute("Application").Equals(Application);
        }
    }
}
