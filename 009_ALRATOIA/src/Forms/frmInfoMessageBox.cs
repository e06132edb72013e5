using System.Windows.Forms;

namespace ALRATO.IA.Forms.MessageBox
{
	/// <summary>
	/// Information message with an OK button.
	/// </summary>
	public class frmInfoMessageBox : IMessageBox
	{
		public frmInfoMessageBox()
		{
		}

		/// <summary>
		/// Shows messageText under titleText and waits for OK.
		/// </summary>
		public void Show(string titleText, string messageText)
		{
			System.Windows.Forms.MessageBox.Show(messageText, titleText, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
