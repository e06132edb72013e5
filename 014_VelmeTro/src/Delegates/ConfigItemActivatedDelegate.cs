
namespace VelmeTro.Delegates
{
	#region ConfigItemActivatedHandler

	/// <summary>
	/// Delegate for activating a setup from outside.
	/// </summary>
	public delegate void ConfigItemActivatedEventHandler(object source, ConfigItemActivatedArgs e);

	#endregion ConfigItemActivatedHandler
}
