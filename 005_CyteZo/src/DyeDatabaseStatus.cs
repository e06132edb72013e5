/*
 * Stores a list of display names as an XML fragment under the NiceDyeDisplayNameList entry of the
 * DMSubject passed to the constructor, and reads it back. The setter wraps each string in its own
 * N element under a Names parent. The getter returns the inner text of each child of the stored
 * element in document order.
 */
using System.Collections.Generic;
using TaldeVel;
using System.Xml;

namespace CyteZo
{
    public class DyeDatabaseStatus
    {
        private DMSubject m_Subject = null;
        public DyeDatabaseStatus(DMSubject Subject)
        {
            m_Subject = Subject;
        }

        public List<string> NiceDyeDisplayNameList
        {
            get
            {
                XmlNode ChildNode = null;
                List<string> ReturnValue = null;
                XmlElement Names = null;
                ChildNode = null;
                ReturnValue = new List<string>();
                // When the entry can't be read, the getter returns a new empty list rather than
                // null, so callers can loop over the result without a null check.
                if (m_Subject.GetXMLEntry("NiceDyeDisplayNameList", out Names) == false)
                {
                    return ReturnValue;
                }
                else
                {
                    // Every child node is taken, not only N elements, so any other node under the
                    // stored element also adds its inner text.
                    ChildNode = Names.FirstChild;
                    while (ChildNode != null)
                    {
                        ReturnValue.Add(ChildNode.InnerText);
                        ChildNode = ChildNode.NextSibling;
                    }
                    return ReturnValue;
                }
            }
            set
            {
                XmlDocument XmlDoc = null;
                XmlElement Parent = null;
                XmlElement Child = null;
                XmlDoc = new XmlDocument();
                Parent = XmlDoc.CreateElement("Names");
                // value.Count on a null list throws here. An empty list stores a Names element
                // with no children, which reads back as an empty list.
                for (int i = 0; i < value.Count; i++)
                {
                    Child = XmlDoc.CreateElement("N");
                    Child.InnerText = value[i];
                    Parent.AppendChild(Child);
                }
                m_Subject.SetXMLEntry("NiceDyeDisplayNameList", Parent);
            }
        }
    }
}
