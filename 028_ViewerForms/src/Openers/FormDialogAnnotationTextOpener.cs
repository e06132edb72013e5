using System.Drawing;
using System.Windows.Forms;
using GUISubject.Interfaces;

namespace Viewer.Forms.Openers
{
	/// <summary>
	/// Implementation of the annotation text dialog opener interface using <see cref="FormAnnText"/>.
	/// </summary>
	public class FormDialogAnnotationTextOpener : IDialogAnnotationTextOpener
	{
		/// <summary>
		/// Null until Initialize runs, so every property and ShowDialog below throws before that
		/// call.
		/// </summary>
		private FormAnnText formAnnotationText;

        /// <summary>
        /// Sets the caption (form title).
        /// </summary>
        public string Caption
        {
            // Write-only here; the title it sets is replaced when CounterMode is set to true
            // afterwards.
            set { formAnnotationText.Caption = value; } 
        }

        /// <summary>
        /// Gets and sets the <see cref="FormAnnText"/> dialog annotation text count mode.
        /// </summary>
		public bool CounterMode
		{
			get => formAnnotationText.CounterMode;
			// Setting true switches the dialog to show the counter label instead of the text box,
			// so set it before Location, size or ShowDialog.
			set => formAnnotationText.CounterMode = value;
		}

        /// <summary>
		/// Gets and sets the <see cref="FormAnnText"/> dialog text colour.
		/// </summary>
        public Color TextColour
        {
            get => this.formAnnotationText.TextColour;
			set => formAnnotationText.TextColour = value;			
        }
        
        /// <summary>
		/// Gets and sets the <see cref="FormAnnText"/> dialog text font.
		/// </summary>
        public Font TextFont
        {
			get => formAnnotationText.TextFont;
			set => formAnnotationText.TextFont = value;
        }

        /// <summary>
		/// Gets the <see cref="FormAnnText"/> dialog current text height.
		/// </summary>
        public int TextHeight
        {
			// No setter: the height comes from whichever control the form measured last.
			get => formAnnotationText.TextHeight;
        }

        /// <summary>
        /// Gets and sets the <see cref="FormAnnText"/> dialog text width.
        /// </summary>
        public int TextWidth
        {
			get => formAnnotationText.TextWidth;
			set => formAnnotationText.TextWidth = value;
        }

        /// <summary>
        /// Gets and sets the <see cref="FormAnnText"/> dialog annotation text. 
        /// </summary>
        public string Value
        {
			get => formAnnotationText.Value;
			set => formAnnotationText.Value = value;
        }

        /// <summary>
        /// Should create the <see cref="FormAnnText"/> dialog object.
        /// </summary>
	    public void Initialize()
		{
			// Each call replaces the previous dialog, discarding its text, font and colour.
			formAnnotationText = new FormAnnText();
		}

        /// <summary>
        /// Should the <see cref="FormAnnText"/> dialog be opened as a modal window.
        /// </summary>
        /// <returns>The response for this dialog box.</returns>
		public bool ShowDialog()
		{
			// Cancel, or closing the window any other way, returns false.
			return formAnnotationText.ShowDialog() == DialogResult.OK;
		}

        /// <summary>
        /// Gets and sets the location of the <see cref="FormAnnText"/> dialog box.
        /// </summary>
        public Point Location
        {
            get => formAnnotationText.Location;
            set => formAnnotationText.Location = value;
        }
	}
}
