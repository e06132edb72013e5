/*
 * Result table layout with five labelled common entries: the average pre-bleach value and the
 * first and last pre- and post-bleach values. Each entry is created once in the constructor and
 * cannot be replaced from outside.
 */
using SoftwarePatterns;
using TaldeVel;
using CommonDataStructures;
using GUISubject;
using Quantification;

namespace GUILogic.Wizard.FRAPXTWizard
{
	internal class FRAPXTTable : Table
	{
		public TableEntry_Common Pre { get; private set; }
		public TableEntry_Common FirstPre { get; private set; }
		public TableEntry_Common LastPre { get; private set; }
		public TableEntry_Common FirstPost { get; private set; }
		public TableEntry_Common LastPost { get; private set; }
		public FRAPXTTable()
			: base(2)
		{
			Pre			= CreateCommonEntry("Average Pre Bleach");
			FirstPre	= CreateCommonEntry("First Pre Bleach");
			LastPre		= CreateCommonEntry("Last Pre Bleach");
			FirstPost	= CreateCommonEntry("First Post Bleach");
			LastPost	= CreateCommonEntry("Last Post Bleach");
		}
	}
}
