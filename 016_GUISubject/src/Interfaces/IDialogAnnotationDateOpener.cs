/*
 * Declares a date annotation dialog opener whose DateTime, TextColour and Location can be set,
 * while the other properties are read-only.
 */
using System;
using System.Drawing;

namespace GUISubject.Interfaces
{
	public interface IDialogAnnotationDateOpener
	{
		bool DateMode { get;}
	    
		DateTime DateTime {set; get;}
	    
		string DateTimeString { get; }

		Color TextColour { get; set; }

		Font TextFont { get; }

		int TextHeight { get;}

		int TextWidth { get;}

		Point Location {set; get;}


	    void Initialize();
	    
		bool ShowDialog();
	}
}
