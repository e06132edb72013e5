/*
 * Lists the correction modes: none, shading image, and donor-only or acceptor-only signal or
 * background.
 */
namespace GUISubject.SubjectNodes
{
	public enum EFRETSECorrectionMode
	{
		None,
		DefineShadingImage,
		DonorOnlySignal,
		DonorOnlyBackground,
		AcceptorOnlySignal,
		AcceptorOnlyBackground
	}
}
