namespace VelmeTro.ApplicationWizard
{
	/// <summary>
	/// Interface of a workflowbar holding <see cref="IFlowItem"/>s.
	/// </summary>
	public interface IFlowBar
	{
		bool ContainsItem(IFlowItem value);
		/// <summary>
		/// The flow bar shown inserts the item at the position given by its own Index.
		/// </summary>
		void AddItem(IFlowItem item);
		void RemoveItem(int stepNumber);
		void ShowStep(string stepName);
		void ShowStep(int stepIndex);
		void EnableStep(string stepName);
		void CalculateItemRegions();
		void DoInvalidate();
	}
}
