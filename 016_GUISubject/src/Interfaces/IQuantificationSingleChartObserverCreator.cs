/*
 * Declares a builder for one quantification chart that has read-write colours, names and a ranger
 * flag, and returns its output from CreateChartBitmap.
 */
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

using Quantification;
using SoftwarePatterns;

namespace GUISubject.Interfaces
{
	public interface IQuantificationSingleChartObserverCreator
	{
		Color BackColor	{ get; set;}				

		Color ChartBackColor { get; set;}

		bool ActivRanger { get; set;}

		Color GridColor { set; get;}

		string Name { get; set;}

		string ChartName { get; set; }

		/// <summary>
		/// Contruct takes the chart subject entries, the event markers and the position marker as
		/// two subject entries, a double axis value and a bool enabled flag.
		/// </summary>
		void Contruct(ChartSubjectEntries chartSubjectEntries, EventMarkers eventMarkers, ITSubjectEntry<double> positionMarkerAxisValue, ITSubjectEntry<bool> positionMarkerEnabled); 

		void Initialize(ArrayList graphList, string colorSelector);

		Bitmap CreateChartBitmap();
	}
}
