/*
 * Checks that the aspect ratio dialog keeps its value and stays open when the text is not a
 * number, and that it writes a valid number to the ortho ratio entry and closes with OK.
 */
using System.Windows.Forms;
using GUISubject.SubjectNodes;
using Viewer.Forms;
using Xunit;

namespace Tests.ViewerTests
{
	public class FormAspectRatioTests
	{
		[Fact]
		public void OKWithTextThatIsNoNumberKeepsTheDialogOpenAndTheRatio()
		{
			UiThread.Run(() =>
			{
				ViewerSubjectNode viewer = new ViewerSubjectNode();
				viewer.OrthoRatio.Set(1.5);
				using (FormAspectRatio form = new FormAspectRatio(viewer.OrthoRatio))
				{
					form.Show();
					// The text box and button are looked up by name directly in the form's own
					// controls.
					TextBox ratio = (TextBox)form.Controls["ralvonoTextBoxRatio"];
					Button ok = (Button)form.Controls["ralvonoButtonOK"];

					ratio.Text = "x";
					ok.PerformClick();
					// DialogResult None means the OK click did not close the dialog.
					Assert.Equal(DialogResult.None, form.DialogResult);
					Assert.Equal(1.5, viewer.OrthoRatio.Value);

					// The value is formatted with the current culture so that the dialog's parsing
					// reads it back as 2.5.
					ratio.Text = (2.5).ToString();
					ok.PerformClick();
					Assert.Equal(DialogResult.OK, form.DialogResult);
					Assert.Equal(2.5, viewer.OrthoRatio.Value);
				}
			});
		}
	}
}
