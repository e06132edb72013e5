/*
 * A laser-lines attachment that reports AOTF_SETTING as its name and inherits everything else.
 */
namespace CommonDataStructures.Attachments
{
	public class AOTFAttachment : LaserLinesAttachment
	{
		public AOTFAttachment()
		{
		}

		public override string Name
		{
			get { return "AOTF_SETTING"; }
		}
	}
}
