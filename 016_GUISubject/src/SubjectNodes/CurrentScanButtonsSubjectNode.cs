/*
 * Exposes one static, settable slot for the current-scan buttons subject node.
 */
namespace GUISubject.SubjectNodes
{
    public static class CurrentScanButtonsSubjectNode
    {
        public static Interfaces.ICurrentScanButtonsSubjectNode Instance { get; set; }
    }
}
