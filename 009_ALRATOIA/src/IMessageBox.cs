namespace ALRATO.IA
{
	/// <summary>
	/// Zusammenfassung für IMessageBox.
	/// </summary>
	public interface IMessageBox 
	{
		/// <summary>
		/// Shows a message with a title; the caller sets both texts.
		/// </summary>
		void Show(string titleText, string messageText);
	}
}
