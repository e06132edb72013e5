/*
 * Loads the Data node of an image element's XML, fetched through the element's reader, into an
 * XmlDocument and writes that document to a file on request.
 */
using System;
using LifFileReader;
using System.Xml;

namespace LifFileBrowser
{
    #region XML Stuff

    public class XMLImageProperties
    {
        #region Private Member Variables

        XmlDocument m_document;

        #endregion

        #region Public Properties
        public XmlDocument Document
        {
            get { return m_document; }
            set { m_document = value; }
        }
        #endregion

        public XMLImageProperties()
        { }

        public XMLImageProperties(DCElement Img)
        {
            
            this.Document = new XmlDocument();
            // Only the Data element's outer XML is kept, so that element becomes the document's
            // root.
            this.Document.LoadXml(Img.Reader.GetElementXML(Img, 2)["Data"].OuterXml);
            if (this.Document.DocumentElement.ChildNodes.Count != 1)
            { return; }

            XmlElement data = (XmlElement)Document.DocumentElement.ChildNodes[0];
        }

        public bool Save(String xmlFilename)
        {
            // An instance built with the parameterless constructor has no document until one is
            // assigned, so Save returns false instead of writing.
            if (this.Document == null) return false;
            this.Document.Save(xmlFilename);

            return true;
        }
    }
    #endregion
}
