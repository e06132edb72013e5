using System.Windows.Forms;

namespace VelmeTro.BaseControls
{
	#region Delegates

	/// <summary>
	/// Popup closing delegate
	/// </summary>
	public delegate void PopupCancelEventHandler(object sender, PopupCancelEventArgs e);

	/// <summary>
	/// Popup closed delegate
	/// </summary>
	public delegate void PopupClosedEventHandler(object sender, PopupClosedEventArgs e);

	#endregion
}
