using System;
using System.IO;
using System.Xml;

namespace SolveVia
{
    /// <summary>
    /// A settings file as a tree of named XML elements: Settings["a"]["b"]["c"].Value.
    /// </summary>
    public class XMLConfigSetting
    {
        private XmlDocument document = new XmlDocument();
        private bool createMissing;

        /// <summary>
        /// Opens the settings file; a file that does not exist yet starts as an empty tree.
        /// </summary>
        /// <param name="fileName">the name of the configuration file</param>
        /// <param name="createMissing">true: a node that is asked for and missing is created</param>
        public XMLConfigSetting(string fileName, bool createMissing)
        {
            this.createMissing = createMissing;
            if (File.Exists(fileName))
            {
                LoadXmlFromFile(fileName);
            }
            else
            {
                this.document.AppendChild(this.document.CreateElement("Settings"));
            }
        }

        /// <summary>
        /// The root of the settings tree.
        /// </summary>
        public XMLConfigNode Settings
        {
            get { return new XMLConfigNode(this.document.DocumentElement, this.createMissing); }
        }

        public void LoadXmlFromFile(string fileName)
        {
            this.document.Load(fileName);
        }

        public void SaveXMLToFile(string fileName)
        {
            this.document.Save(fileName);
        }
    }

    /// <summary>
    /// One element of the settings tree.
    /// </summary>
    public class XMLConfigNode
    {
        private XmlElement element;
        private bool createMissing;

        public XMLConfigNode(XmlElement element, bool createMissing)
        {
            this.element = element;
            this.createMissing = createMissing;
        }

        /// <summary>
        /// The child element of that name; null when it is missing and is not to be created.
        /// </summary>
        public XMLConfigNode this[string name]
        {
            get
            {
                XmlElement child = this.element[name];
                if (child == null)
                {
                    if (!this.createMissing)
                    {
                        return null;
                    }

                    child = this.element.OwnerDocument.CreateElement(name);
                    this.element.AppendChild(child);
                }

                return new XMLConfigNode(child, this.createMissing);
            }
        }

        public string Value
        {
            get { return this.element.InnerText; }
            set { this.element.InnerText = value; }
        }

        public int intValue
        {
            get { return Convert.ToInt32(this.element.InnerText); }
            set { this.element.InnerText = value.ToString(); }
        }
    }
}
