/*
 * Opens the help viewer when the command runs. A non-empty topic string is linked first, then the
 * stored integer is cast to a HelpNavigator and linked, and the help is shown. Exceptions are
 * traced rather than thrown, so DoCommand returns true either way.
 */
using System;
using System.Windows.Forms;

using SoftwarePatterns;
using CommonDataStructures;

using VelmeTro.GUI;

namespace GUISubject.Commands
{
	/// <summary>
	/// Summary description for CommandShowHelp.
	/// </summary>
	public class CommandShowHelp : Command
	{
		private string m_Nav;
		private int m_HNav;

		public CommandShowHelp(string Nav, int HNav)
		{
			m_Nav = Nav;
			m_HNav = HNav;
		}

		//--------------------------------------------------------
		protected override bool DoCommand()
		{
			try
			{
				LMSHelp help = new LMSHelp();

				if (m_Nav != null && m_Nav.Length > 0)
					help.Link(m_Nav);

				help.Link((HelpNavigator)m_HNav);

				help.Show();
			}
			catch(Exception ex)
			{
				DebugTracer debugTracer = new DebugTracer();
				debugTracer.Write(ex);
				debugTracer.Trace();
			}
			return true;
		}
	}
}
