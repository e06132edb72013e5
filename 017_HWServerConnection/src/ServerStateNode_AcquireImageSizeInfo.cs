/*
 * Holds the acquired image size along X, Y and Z as read-only double entries, each paired with a
 * read-only unit string, under the node name AcquireImageSizeInfo.
 */
using SoftwarePatterns;

namespace HWServerConnection
{
	public class ServerStateNode_AcquireImageSizeInfo : ServerStateNode
	{
		public SoftwarePatterns.ITSubjectEntryReadOnly<double> ImageSizeX;
		public SoftwarePatterns.ITSubjectEntryReadOnly<double> ImageSizeY;
		public SoftwarePatterns.ITSubjectEntryReadOnly<double> ImageSizeZ;
		public SoftwarePatterns.ITSubjectEntryReadOnly<string> UnitImageSizeX;
		public SoftwarePatterns.ITSubjectEntryReadOnly<string> UnitImageSizeY;
		public SoftwarePatterns.ITSubjectEntryReadOnly<string> UnitImageSizeZ;

		public ServerStateNode_AcquireImageSizeInfo()
			: base( StaticNodeName )
		{
			ImageSizeX = CreateConnectedEntry<double>( "ImageSizeX", 0.0 );
			ImageSizeY = CreateConnectedEntry<double>( "ImageSizeY", 0.0 );
			ImageSizeZ = CreateConnectedEntry<double>( "ImageSizeZ", 0.0 );
			// Units default to "m", while the Z units in the Acquire node default to "µm"; read
			// each size together with its unit.
			UnitImageSizeX = CreateConnectedEntry<string>( "UnitImageSizeX", "m" );
			UnitImageSizeY = CreateConnectedEntry<string>( "UnitImageSizeY", "m" );
			UnitImageSizeZ = CreateConnectedEntry<string>( "UnitImageSizeZ", "m" );
		}

		public static string StaticNodeName
		{
			get { return "AcquireImageSizeInfo"; }
		}
	}
}
