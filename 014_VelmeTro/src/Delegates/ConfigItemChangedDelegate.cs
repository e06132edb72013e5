
namespace VelmeTro.Delegates
{
	#region ConfigItemChangedHandler

	/// <summary>
	/// Delegate for hardware config item manipulation.<br></br>
	/// Changes the target items according to the parameter settings.
	/// </summary>
	/// <param name="source"><see cref="VelmeTro.UICommon.IConfigItem"/> instance on which to invoke.</param>
	/// <param name="e">Additional arguments for the event.</param>
	/// <seealso cref="VelmeTro.UICommon.IConfigItem"/>
	/// <seealso cref="VelmeTro.UICommon.ConfigItemEventArgs"/>
	public delegate void ConfigItemChangedEventHandler(object source, ConfigItemEventArgs e);

	#endregion ConfigItemChangedHandler
}
