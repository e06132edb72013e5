namespace VelmeTro.Collections
{
	/// <summary>
	/// Actions that change a thumbnail collection.
	/// </summary>
	public enum EnumThumbnailCollectionAction
	{
		/// <summary>
		/// Value 0, so an unassigned field of this type reads as NoAction.
		/// </summary>
		NoAction			= 0,
		ActionRemovedRange	= 1,
		ActionAddedRange	= 2,
		ActionRemovedAtPos	= 3,
		ActionAddedAtPos	= 4
	}
}
