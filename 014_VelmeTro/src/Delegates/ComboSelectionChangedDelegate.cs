
namespace VelmeTro.Delegates
{

	#region ComboSelectionChangedHandler

	/// <summary>
	/// Delegate for Change options values.
	/// </summary>
	/// <param name="sender"><see cref="IUIElement"/> instance.</param>
	/// <param name="e">ComboSelChangedEventArgs.</param>
	/// <seealso cref="VelmeTro.UICommon.IUIElement"/>
	/// <seealso cref="VelmeTro.UICommon.ComboSelChangedEventArgs"/>
	public delegate void ComboSelectionChangedEventHandler(object sender, ComboSelChangedEventArgs e);

	#endregion ComboSelectionChangedHandler
}
