using System.Drawing;

namespace VelmeTro.ApplicationWizard
{
	/// <summary>
	/// Interface of an item displayed in a workflowbar.
	/// </summary>
	public interface IFlowItem
	{
		/// <summary>
		/// The bar finds steps by Text, and the text "Close Wizard" marks the close step.
		/// </summary>
		string Text { get; set; }
		bool Attention { get; set; }
		bool Active { get; set; }
		bool Disabled { get; set; }
		int Index { get; set; }
		Region RegionTop { get; set; }
		Region RegionActiveTop { get; set; }
		Region RegionBottom { get; set; }
		Rectangle LabelRectangle { get; set; }
		Region RegionClick { get; set; }
		bool MouseOver { get; set; }
	}
}
