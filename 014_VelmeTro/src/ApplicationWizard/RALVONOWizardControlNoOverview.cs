/*
 * Wizard variant whose overview page gets no flow bar item, and which sets the shared overview
 * index to zero.
 */
using System.Windows.Forms;

namespace VelmeTro.ApplicationWizard
{
	public class RALVONOWizardControlNoOverview : RALVONOWizardControl
	{
		protected override void ShowOverViewPage()
		{
			m_stepPanel.Controls.Add(m_OverviewPage);
			RALVONOWizardFlowBar.OVERVIEW_ITEM_INDEX = 0;
		}

		public RALVONOWizardControlNoOverview() : base()
		{
		}
	}
}
