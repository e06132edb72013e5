using System;
using System.Collections;

using System.Xml;
using System.Globalization;

using SoftwarePatterns;
using TaldeVel;


namespace	CommonDataStructures.Attachments
{
  /// <summary>
  /// stuct for channel scaling info
  /// </summary>
  public	struct	ChannelScalingInfo
  {
    /// <summary>
    /// Uses fixed en-US formatting so decimal separators do not depend on the machine locale when
    /// writing and reading XML.
    /// </summary>
    private static readonly CultureInfo DefaultCultureInfo = new	CultureInfo("en-US", false);

    public	ChannelScalingInfo(string BackgroundLUTName, double BlackValue, 
      double WhiteValue, double GammaValue, bool Automatic)
    {
      this.BackgroundLUTName	=	BackgroundLUTName;
      this.WhiteValue			=	WhiteValue;
      this.BlackValue			=	BlackValue;
      this.GammaValue			=	GammaValue;
      this.Automatic			=	Automatic;
    }

    /// <summary>
    /// initializing constructor reading values from xml node
    /// </summary>
    public	ChannelScalingInfo(XmlElement	ChannelNode)
    {
      BackgroundLUTName			=	"";
      WhiteValue				=	1.0;
      BlackValue				=	0.0;
      GammaValue				=	1.0;
      Automatic					= false;

      // Throws on a wrong element name. The attachment reader only passes elements with this name,
      // and a parse failure there fails the whole attachment.
      if(ChannelNode.Name.CompareTo("ChannelScalingInfo") != 0)
      {
        // wrong xml node containing the channel information. throw exception
        throw new Exception("Problem");
      }

      // The LUT name is optional and defaults to an empty string. The numeric attributes are
      // required, and a missing one throws a format error.
      if(ChannelNode.HasAttribute("BackgroundLutName"))
        BackgroundLUTName		=	ChannelNode.GetAttribute("BackgroundLutName");

      WhiteValue				=	Double.Parse(ChannelNode.GetAttribute("WhiteValue"), DefaultCultureInfo);
      BlackValue				=	Double.Parse(ChannelNode.GetAttribute("BlackValue"), DefaultCultureInfo);
      GammaValue				=	Double.Parse(ChannelNode.GetAttribute("GammaValue"), DefaultCultureInfo);
      // Automatic is stored as an integer, and any non-zero value means true, matching the 1/0
      // that ToXML writes.
      Automatic					= (Int32.Parse(ChannelNode.GetAttribute("Automatic"), DefaultCultureInfo) != 0);
    }


    /// <summary>
    /// serialize the scaling info to xml
    /// </summary>
    public	XmlElement	ToXML(XmlElement ParentNode)
    {
      // The node is created in the parent's document and appended to the parent, so the parent
      // must already belong to a document.
      XmlDocument	DataModel				=	ParentNode.OwnerDocument;
      XmlElement	ChannelNode				=	DataModel.CreateElement("ChannelScalingInfo");
      ChannelNode.SetAttribute("BackgroundLutName",	BackgroundLUTName);
      ChannelNode.SetAttribute("WhiteValue",		WhiteValue.ToString(DefaultCultureInfo));
      ChannelNode.SetAttribute("BlackValue",		BlackValue.ToString(DefaultCultureInfo));
      ChannelNode.SetAttribute("GammaValue",		GammaValue.ToString(DefaultCultureInfo));
      ChannelNode.SetAttribute("Automatic",			(Automatic?1:0).ToString(DefaultCultureInfo));

      ParentNode.AppendChild(ChannelNode);
      return	ChannelNode;
    }


    public	string		BackgroundLUTName;

    public	double		WhiteValue;

    public	double		BlackValue;

    public	double		GammaValue;

    public	bool			Automatic;
  }

  /// <summary>
  /// DataContainer attachment that contains the scaling information
  /// </summary>
  public class ViewerScalingAttachment	:	DMAttachment
  {
    /// <summary>
	/// initializes an empty channel scaling list
	/// </summary>
    public ViewerScalingAttachment	()
    {
    }		
		
		/// <summary>
		/// list of scaling info for all channels
		/// </summary>
    public ArrayList ChannelScalingInfoList = new ArrayList();

    /// <summary>
    /// returns the attachment name
    /// </summary>
    public	override string	Name
    {
      get	{	return	"ViewerScaling";}
    }

    /// <summary>
    /// identifies the source application of the attachment
    /// </summary>
    public	override string	Application
    {
      get	{	return	"LAS AF";}
    }

    /// <summary>
    /// Initialize the attachment object from xml element
    /// </summary>
    /// <param name="AttachmentNode">element containing Attchment information</param>
    /// <returns>true on success</returns>
    public	override bool	InitializeFromXML(XmlElement AttachmentNode)
    {
      bool bRet = true;
      // Do we have the right element?
      if(!VerifyAttachmentNode(AttachmentNode))
        return false;

        // The list is cleared before parsing, so a failure midway leaves only the channels read so
        // far.
        ChannelScalingInfoList.Clear();
        try
        {
          // yes. Loop through the child elements and read in the parameters
          foreach(XmlElement ChNode in AttachmentNode.ChildNodes)
          {
            if(ChNode.Name == "ChannelScalingInfo")
            {
              // put scaling info into list
              ChannelScalingInfo	Scaling	=	new ChannelScalingInfo(ChNode);
              ChannelScalingInfoList.Add(Scaling);
            }
          }
        }
        catch (Exception e)
        {
          DebugTracer	Tracer = new DebugTracer();
          Tracer.Write(e);
          Tracer.Trace();
          bRet = false;
        }
      return	bRet;
    }

    /// <summary>
    /// serialize the elements content to xml
    /// </summary>
    /// <returns>xml element containing the serialized datacontainer attachment</returns>
    public	override XmlElement	ToXML()
    {
       XmlElement	AttachmentNode = CreateAttachmentNode();

       foreach(ChannelScalingInfo Scaling in ChannelScalingInfoList)
       {
         Scaling.ToXML(AttachmentNode);
       }
      return	AttachmentNode;
    }


  }
}
