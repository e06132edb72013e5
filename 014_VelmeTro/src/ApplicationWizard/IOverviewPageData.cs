using System.Drawing;

namespace VelmeTro.ApplicationWizard
{
	/// <summary>
	/// Data of an overview page.
	/// </summary>
	public interface IOverviewPageData
	{
		Size DisplaySize { get; }
		StepOverviewItem[] Items { get; }
	}
}
