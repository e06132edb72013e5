/*
 * Declares a text annotation dialog opener; Caption is write-only, TextHeight read-only, and every
 * other property read-write.
 */
using System.Drawing;

namespace GUISubject.Interfaces
{
	public interface IDialogAnnotationTextOpener
	{
		string Caption { set; }
		bool CounterMode{ get; set;}
        
		Color TextColour { get; set; }

		Font TextFont { get; set;}

		int TextHeight { get;}

		int TextWidth { get;set;}

		string Value { set;get;}

		Point Location {set; get;}

	    void Initialize();
	    
		bool ShowDialog();
	}
}
