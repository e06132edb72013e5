namespace VelmeTro.Delegates
{
	/// <summary>
	/// States that change a <see cref="HardwareConfigurationRuleCollection"/>.
	/// </summary>
	/// <seealso cref="VelmeTro.Delegates.HardwareConfigChangedEventArgs"/>
	public enum HardwareConfigChangedTypes
	{
		/// <summary>
		/// Changes affects the whole setup.
		/// </summary>
		GeneralInvalidate				= 0,

		/// <summary>
		/// Changes affects a certain config item.
		/// </summary>
		ConfigItemChanged				= 1,

		/// <summary>
		/// Changes affect certain config items.
		/// </summary>
		ConfigItemCollectionChanged		= 2,

		/// <summary>
		/// The <see cref="HardwareConfigurationRule"/> gets focused by the user.
		/// </summary>
		FocusedChanged					= 3,		

		/// <summary>
		/// The setup item status changes from selected to not selected or vice versa.
		/// Selection might be changed if the <see cref="HardwareConfigurationRule"/> gets focused.
		/// </summary>
		SelectionChanged				= 4,

		/// <summary>
		/// The active status of the <see cref="HardwareConfigurationRule"/> has changed. 
		/// </summary>
		ActivStateChanged				= 5
	}
}
