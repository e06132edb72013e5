/*
 * Declares one call that exits the persistent data manager.
 */
namespace GUISubject.Interfaces
{
	public interface IPersistentDataManagerExiter
	{
		void ExitPersistentDataManager();
	}
}
