/*
 * Declares one void ShowDialog call for the EFIC wizard.
 */
namespace GUISubject.Interfaces
{
	public interface IDialogEFICWizardOpener
	{
		   void ShowDialog();
	}
}
