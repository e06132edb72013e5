namespace VelmeTro.ApplicationWizard
{
	/// <summary>
	/// Interface of a collection of <see cref="IFlowItem"/>s.
	/// </summary>
	public interface IFlowItemCollection
	{
		bool Contains(IFlowItem item);
		int Add(IFlowItem item);
		/// <summary>
		/// The flow bar passes the item's own Index as the position.
		/// </summary>
		void Insert(int index, IFlowItem item);
		void RemoveAt(int index);
		void Remove(IFlowItem item);
	}
}
