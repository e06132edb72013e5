/*
 * Declares one void ShowDialog call for a create-user dialog.
 */
namespace GUISubject.Interfaces
{
	public interface IDialogCreateUserOpener
	{
	    void ShowDialog();
	}
}
