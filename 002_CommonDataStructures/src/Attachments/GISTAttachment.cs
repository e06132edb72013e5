using System;
using System.Xml;
using System.Globalization;
using TaldeVel;
using SoftwarePatterns;

namespace CommonDataStructures.Attachments
{
	/// <summary>
	/// Attachment holding the GIST gain factor.
	/// </summary>
	public class GISTAttachment : DMAttachment
	{
		/// <summary>
		/// Stays -1.0 until a GainFactor attribute has been parsed.
		/// </summary>
		public double GISTGainFactor = -1.0;
		#region constructors
		public GISTAttachment()
		{
		}
		#endregion
		#region public static properties
		public override string Name
		{
			get{
				return "GSD";
			}
		}
		public override string Application
		{
			get{
				return "LAS AF";
			}
		}
		/// <summary>
		/// A fixed en-US culture means a '.' decimal separator is parsed regardless of the
		/// machine's locale settings.
		/// </summary>
		private static readonly CultureInfo DefaultCultureInfo= new CultureInfo( "en-US", false );
		#endregion
		#region public methods
		public override bool InitializeFromXML( XmlElement AttachmentNode )
		{
			bool bRet = true;
			if( !VerifyAttachmentNode( AttachmentNode ) )
				return false;
			try
			{
				// A missing or non-numeric attribute throws here. It is logged and the method
				// returns false; GISTGainFactor keeps its previous value.
				GISTGainFactor = double.Parse( AttachmentNode.GetAttribute( "GainFactor" ), DefaultCultureInfo );
			}
			catch( Exception ex )
			{
				DebugTracer cDebugTracer = new DebugTracer();
				cDebugTracer.Write( ex );
				cDebugTracer.Trace();
				bRet = false;
			}
			return bRet;
		}		
		/// <summary>
		/// Converts this attachment into 
		/// an XML element
		/// </summary>
		public override XmlElement ToXML()
		{
			// The base attachment node is written with the gain factor as an attribute.
			XmlElement AttachmentNode = base.CreateAttachmentNode();
			AttachmentNode.SetAttribute( "GainFactor", GISTGainFactor.ToString( "R", DefaultCultureInfo ) );
			return AttachmentNode;
		}
		#endregion
	}
}
