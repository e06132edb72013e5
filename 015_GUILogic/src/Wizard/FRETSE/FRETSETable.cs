/*
 * Result table with one entry for the FRET value and one for each of the three channel means,
 * filled by FRETSESingleFrameCalculator.CreateOutputs; each entry is created once in the
 * constructor.
 */
using CommonDataStructures;
using GUISubject;
using SoftwarePatterns;
using Quantification;
using TaldeVel;
using ImageProcessing;

namespace GUILogic.Wizard.FRETSE
{
	internal class FRETSETable : Table
	{
		public TableEntry_Common FRET { get; private set; }
		public TableEntry_Common Channel1 { get; private set; }
		public TableEntry_Common Channel2 { get; private set; }
		public TableEntry_Common Channel3 { get; private set; }
		
		public FRETSETable()
			: base(1)
		{
			FRET			= CreateCommonEntry("FRET");
			Channel1		= CreateCommonEntry("Channel1");
			Channel2		= CreateCommonEntry("Channel2");
			Channel3		= CreateCommonEntry("Channel3");

		}
	}
}
