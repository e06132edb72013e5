/*
 * Stores the four calibration coefficients Alpha, Beta, Gamma and Delta for a "FRET SE" attachment
 * and moves them to and from XML. ToXML appends a Calibration element, holding the four values as
 * attributes, to the node that CreateAttachmentNode returns. InitializeFromXML reads them back
 * from a Calibration child. Both use the fixed en-US culture, so the decimal separator stays "."
 * whatever the user's language settings.
 */
using System.Xml;
using System.Globalization;

namespace CommonDataStructures.Attachments
{
    /// <summary>
    /// Summary description for FRET_SEAttachment.
    /// </summary>
    public class FRET_SEAttachment : TaldeVel.DMAttachment
    {
        public FRET_SEAttachment()
        {
            // The chained assignment sets all four coefficients to zero.
            this.Alpha = Beta = (Gamma = (Delta = 0.0));
        }
        public override string Name
        {
            get { return "FRET SE"; }
        }
        public override string Application
        {
            get { return "LAS AF"; }
        }
        public override bool InitializeFromXML(XmlElement AttachmentNode)
        {
            bool bRet = false;
            if (VerifyAttachmentNode(AttachmentNode))
            {
                // Any exception, such as a missing or unparsable attribute, is swallowed and
                // leaves bRet false. Coefficients parsed before the failure keep their new values.
                try
                {
                    int nodeCount = AttachmentNode.ChildNodes.Count;
                    for (int i = 0; i < nodeCount; i++)
                    {
                        XmlElement child = (XmlElement)AttachmentNode.ChildNodes[i];

                        if (child.Name == "Calibration")
                        {
                            this.Alpha = double.Parse(child.GetAttribute("Alpha"),DefaultCultureInfo);
                            this.Beta = double.Parse(child.GetAttribute("Beta"), DefaultCultureInfo);
                            this.Gamma = double.Parse(child.GetAttribute("Gamma"), DefaultCultureInfo);
                            this.Delta = double.Parse(child.GetAttribute("Delta"), DefaultCultureInfo);
                            bRet = true;
                            // Only the first Calibration child is read; any later ones are
                            // ignored.
                            break;
                        }
                    }
                }
                catch
                {
                }
            }
            // bRet is true only when a Calibration child was read in full.
            return bRet;
        }
        
        public override XmlElement ToXML()
        {
            XmlElement node = CreateAttachmentNode();

            XmlDocument docMain = node.OwnerDocument;

            XmlElement calibElement = docMain.CreateElement("Calibration");
            // Writing with DefaultCultureInfo keeps the text readable by double.Parse in
            // InitializeFromXML; for example, 0.5 is written "0.5", not "0,5".
            calibElement.SetAttribute("Alpha", this.Alpha.ToString(DefaultCultureInfo));
            calibElement.SetAttribute("Beta", this.Beta.ToString(DefaultCultureInfo));
            calibElement.SetAttribute("Gamma", this.Gamma.ToString(DefaultCultureInfo));
            calibElement.SetAttribute("Delta", this.Delta.ToString(DefaultCultureInfo));
            node.AppendChild(calibElement);
            return node;
        }
        /// <summary>
        /// Stores the default cultureinfo to be independant of the user language settings.
        /// </summary>
        public static readonly CultureInfo DefaultCultureInfo = new CultureInfo("en-US", false);

        public double Alpha;
        public double Beta;
        public double Gamma;
        public double Delta;
    }
}
