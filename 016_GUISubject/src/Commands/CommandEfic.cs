/*
 * Opens the EFIC wizard dialog through the opener passed to the constructor; DoCommand returns
 * true once ShowDialog returns and lets any exception propagate.
 */
using System;

using SoftwarePatterns;

using GUISubject.Interfaces;

namespace GUISubject.Commands
{
	public class CommandEfic : Command
	{
		private IDialogEFICWizardOpener dialogEFICWizardOpener = null;

		public CommandEfic(IDialogEFICWizardOpener dialogEFICWizardOpener)
		{
			this.dialogEFICWizardOpener = dialogEFICWizardOpener;
		}

		protected override bool DoCommand()
		{
			try
			{
				dialogEFICWizardOpener.ShowDialog();
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return true;
		}
	}
}
