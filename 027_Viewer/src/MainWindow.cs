using System.Windows.Forms;

namespace Viewer
{
	/// <summary>
	/// Gives the viewers the program's main window: the main program sets MainForm once its
	/// main frame exists. The image windows and their overlays compare against it and close it.
	/// </summary>
	public class MainWindow
	{
		private static readonly MainWindow m_Instance = new MainWindow();

		/// <summary>
		/// The main window of the running program; null until the main program sets it.
		/// </summary>
		public Form MainForm;

		public static MainWindow Instance
		{
			get { return m_Instance; }
		}
	}
}
