/*
 * Laser-lines attachment whose only change from its base is reporting the attachment name
 * "CHASER_AOTF_SETTING".
 */
namespace CommonDataStructures.Attachments
{
    /// <summary>
    /// Summary description for ChaserAOTFAttachment.
    /// </summary>
    public class ChaserAOTFAttachment : LaserLinesAttachment
    {
        public ChaserAOTFAttachment()
        {
        }
        public override string Name
        {
            get { return "CHASER_AOTF_SETTING"; }
        }
        
    }
}
