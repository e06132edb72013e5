/*
 * Declares an aspect ratio dialog opener whose Initialize takes an orthoRatio subject entry.
 */
using SoftwarePatterns;
using System.Drawing;

namespace GUISubject.Interfaces
{
	public interface IDialogAspectRatioOpener
	{
		Point Location {set; get;}

	    void Initialize(ITSubjectEntry<double> orthoRatio);
	    
		bool ShowDialog();
	}
}
