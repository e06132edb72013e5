using System;

using System.Xml;
using System.Globalization;

using SoftwarePatterns;
using TaldeVel;

namespace CommonDataStructures.Attachments
{
  /// <summary>
  /// DataContainer attachment that contains the rgb lut information
  /// </summary>
  public class ViewerRGBLUTAttachment : DMAttachment
  {
    public ViewerRGBLUTAttachment()
    {
    }

    private static readonly CultureInfo DefaultCultureInfo = new CultureInfo("en-US", false);

    /// <summary>
    /// minimum value for rgb ranges
    /// </summary>
    public double MinValue;
    /// <summary>
    /// maximum value for rgb ranges
    /// </summary>
    public double MaxValue;
    /// <summary>
    /// name of the unit used for rgb ranges
    /// </summary>
    public string UnitName;		
    /// <summary>
    /// name of the lut used as base for the rgb lut
    /// </summary>
    public string LUTName;

    /// <summary>
    /// returns the attachment name
    /// </summary>
    public override string Name
    {
      get { return "RGBLUT"; }
    }

    /// <summary>
    /// identifies the source application of the attachment
    /// </summary>
    public override string Application
    {
      get { return "LAS AF"; }
    }

    /// <summary>
    /// Initialize the attachment object from xml element
    /// </summary>
    /// <param name="AttachmentNode">element containing Attchment information</param>
    /// <returns>true on success</returns>
    public override bool InitializeFromXML(XmlElement AttachmentNode)
    {
      bool bRet = true;
      // Do we have the right element?
      if (!VerifyAttachmentNode(AttachmentNode))
        return false;

      // Fields are reset only after verification succeeds; a rejected node leaves the previous
      // values in place.
      MinValue = MaxValue = 0.0;
      UnitName = LUTName = "";

        try
        {
          // GetAttribute returns an empty string for a missing name, so the names never fail. The
          // numbers are required.
          LUTName = AttachmentNode.GetAttribute("LUTName");
          UnitName = AttachmentNode.GetAttribute("UnitName");
          MinValue = Double.Parse(AttachmentNode.GetAttribute("MinValue"), DefaultCultureInfo);
          MaxValue = Double.Parse(AttachmentNode.GetAttribute("MaxValue"), DefaultCultureInfo);
        }
        catch (Exception e)
        {
          DebugTracer Tracer = new DebugTracer();
          Tracer.Write(e);
          Tracer.Trace();
          bRet = false;
        }
      return bRet;
    }

    /// <summary>
    /// serialize the elements content to xml
    /// </summary>
    /// <returns>xml element containing the serialized datacontainer attachment</returns>
    public override XmlElement ToXML()
    {
      XmlElement AttachmentNode = CreateAttachmentNode();

      // A null LUTName or UnitName set directly on the field is passed straight to SetAttribute.
      AttachmentNode.SetAttribute("LUTName",	LUTName);
      AttachmentNode.SetAttribute("UnitName",	UnitName);
      AttachmentNode.SetAttribute("MinValue",	MinValue.ToString(DefaultCultureInfo));
      AttachmentNode.SetAttribute("MaxValue", MaxValue.ToString(DefaultCultureInfo));

      return AttachmentNode;
    }

  }
}
