/*
 * Wraps a FormAnnDate dialog behind IDialogAnnotationDateOpener and forwards every property
 * straight to the form. Callers call Initialize first, may then set DateTime, TextColour and
 * Location, call ShowDialog, and read the chosen values back afterwards.
 */
using System;
using System.Drawing;
using GUISubject;
using GUISubject.Interfaces;

namespace Viewer.Forms.Openers
{
    public class FormDialogAnnotationDateOpener : IDialogAnnotationDateOpener
    {        
        /// <summary>
        /// Stays null until Initialize runs, so reading any property or calling ShowDialog before
        /// that throws a NullReferenceException.
        /// </summary>
        private FormAnnDate formAnnotationDate = null;
       
        #region IDialogAnnotationDateOpener Members

        public bool DateMode
        {
            get { return formAnnotationDate.DateMode; }
        }

        public DateTime DateTime
        {
            get { return formAnnotationDate.DateTime; }
            set { formAnnotationDate.DateTime = value; }
        }

        public string DateTimeString
        {
            get { return formAnnotationDate.DateTimeString; }
        }

        public Color TextColour
        {
            get { return formAnnotationDate.TextColour; }
            set { formAnnotationDate.TextColour = value; }
        }

        public Font TextFont
        {
            get { return formAnnotationDate.TextFont; }
        }

        public int TextHeight
        {
            get { return formAnnotationDate.TextHeight; }
        }

        public int TextWidth
        {
            get { return formAnnotationDate.TextWidth; }
        }

        public Point Location
        {
            get { return formAnnotationDate.Location; }
            set { formAnnotationDate.Location = value; }
        }

        public void Initialize()
        {
            // Each call builds a fresh form, so values set on an earlier instance are not carried
            // over.
            formAnnotationDate = new FormAnnDate();
        }

        public bool ShowDialog()
        {
            // Only DialogResult.OK maps to true; Cancel or any other result gives false.
            return (formAnnotationDate.ShowDialog() == System.Windows.Forms.DialogResult.OK);
        }

        #endregion
    }
}
