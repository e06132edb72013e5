/*
 * Declares two calls that switch the cursor between wait and default.
 */
using System.Windows.Forms;

namespace GUISubject.Interfaces
{
	public interface ICursorChanger
	{

		void ShowWaitCursor();
		void ShowDefaultCursor();
	}
}
