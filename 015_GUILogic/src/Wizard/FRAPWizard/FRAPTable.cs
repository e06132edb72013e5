/*
 * Two-column results table for FRAP with five named common entries: the pre-bleach average, the
 * first and last pre-bleach values, and the first and last post-bleach values. Each entry is
 * created once in the constructor and exposed read-only.
 */
using CommonDataStructures;
using TaldeVel;

using Quantification;

namespace GUILogic.Wizard.FRAPWizard
{
    public class FRAPTable : CommonDataStructures.Table
    {
        public TableEntry_Common Pre { get; private set; }

        public TableEntry_Common FirstPre { get; private set; }

        public TableEntry_Common LastPre { get; private set; }

        public TableEntry_Common FirstPost { get; private set; }

        public TableEntry_Common LastPost { get; private set; }
        
        public FRAPTable()
            :base((uint)(2)) // 2 columns
        {
            Pre = CreateCommonEntry("Average Pre Bleach");
            FirstPre = CreateCommonEntry("First Pre Bleach");
            LastPre = CreateCommonEntry("Last Pre Bleach");
            FirstPost = CreateCommonEntry("First Post Bleach");
            LastPost = CreateCommonEntry("Last Post Bleach");
        }
    }
}
