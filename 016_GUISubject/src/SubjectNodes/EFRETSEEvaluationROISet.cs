/*
 * Lists two evaluation ROI set roles: background and quantify.
 */
namespace GUISubject.SubjectNodes
{
	public enum EFRETSEEvaluationROISet
	{
		EBackground,
		EQuantify,
	}
}
