/*
 * Maps each message-box design enum value to one prebuilt FSMsgBox that holds a text, caption,
 * button set and icon. GetMsgBoxData hands back the instance stored in a readonly field, and every
 * field is built once when the MsgBoxes object is created. Because FSMsgBox's properties are
 * settable, a change made to a returned box persists for later calls on the same MsgBoxes object.
 * Nothing here displays a box; that is left to the caller.
 */
using System;
using System.Windows.Forms;

namespace RenvaVel.Common
{
    /// <summary>
    /// Holds one FSMsgBox per design, so separate MsgBoxes instances do not share their boxes.
    /// </summary>
    public class MsgBoxes
    {
        /// <summary>
        /// (GetMsgBoxData()) reads from the specific (if exists) stored message settings and transfers
        /// the settings to the selected control
        /// </summary>
        /// <param name="msgBoxDesigns"> the specific message control to use (look
        /// at Enumerations.EMsgBoxDesigns)</param>
        /// <returns> returns a single message box definition </returns>
        [Author("Jonas Berger", Version = 1, Date = "02.09.2009")]
        [IsTested]
        public FSMsgBox GetMsgBoxData(Enumerations.EMsgBoxDesigns msgBoxDesigns)
        {
            // Each case returns the stored field itself rather than a new box, so repeated calls
            // with one value yield the same object.
            switch (msgBoxDesigns)
            {
                case (Enumerations.EMsgBoxDesigns.eIsMsgBoxForTest):
                    {
                        return msgBoxTest;
                    }
                case (Enumerations.EMsgBoxDesigns.eIsMsgBoxForScanFieldCountChanged):
                    {
                        return msgBoxFieldCountChanged;
                    }
                case (Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellCountChanged):
                    {
                        return msgBoxWellCountChanged;
                    }
                // This value returns the box whose text warns about loading predefined templates.
                case (Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellPlateSetect):
                    {
                        return msgBoxWellPlateSelect;
                    }
                case (Enumerations.EMsgBoxDesigns.eIsMsgBoxForDeleteAssignedJobs):
                    {
                        return msgBoxDeleteAssignedJobs;
                    }
                case (Enumerations.EMsgBoxDesigns.eIsMsgBoxForLoadAScanningTemplate):
                    {
                        return msgBoxLoadAScanningTemplate;
                    }
                case (Enumerations.EMsgBoxDesigns.eIsMsgBoxForStopTheScanProcess):
                    {
                        return msgBoxStopTheScanProcess;
                    }
                // Any value without its own case falls back to the test box instead of throwing,
                // including an integer cast to the enum that matches no member.
                default:
                    {
                        return msgBoxTest;
                    }
            }
        }
        /// <summary>
        /// Our single message boxes
        /// </summary>
        private readonly FSMsgBox msgBoxTest = new FSMsgBox("Do you know the MatrixScreener?", "Just a question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        /// <summary>
        /// Every box in this class uses Yes/No buttons with the question icon, so a caller showing
        /// one gets back a Yes or No result.
        /// </summary>
        private readonly FSMsgBox msgBoxFieldCountChanged = new FSMsgBox("If you change the number of scan fields you will lose most of your settings (e.c. scan field positions, assigned scan jobs, etc.)! Shall MatrixScreener run the command?", "Attention!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        private readonly FSMsgBox msgBoxWellCountChanged = new FSMsgBox("If you change the number of wells you will lose most of your settings (e.c. scan field positions, assigned scan jobs, etc.)! Shall MatrixScreener run the command?", "Attention!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        private readonly FSMsgBox msgBoxWellPlateSelect = new FSMsgBox("If you load one of the predefined templates you will lose most of your settings (e.c. scan field positions, assigned scan jobs, etc.)! Shall MatrixScreener run the command?", "Attention!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        private readonly FSMsgBox msgBoxDeleteAssignedJobs = new FSMsgBox("All assigned scan jobs for the currently selected scan fields will removed! Shall MatrixScreener run the command?", "Attention!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        private readonly FSMsgBox msgBoxLoadAScanningTemplate = new FSMsgBox("If you load a new scanning template you will loose all of your settings you have done (e.c. scan field positions, assigned scan jobs, etc.)! Shall MatrixScreener run the command?", "Attention!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        /// <summary>
        /// Unlike the other warnings, this box puts the warning in its caption and a short question
        /// in its text.
        /// </summary>
        private readonly FSMsgBox msgBoxStopTheScanProcess = new FSMsgBox("Should the MatrixScreener really run the stop command?", "Attention! This will stop your current scanning process!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
    }

    /// <summary>
    /// Mutable holder for the four values a message box needs; it carries no display behaviour of
    /// its own.
    /// </summary>
    public class FSMsgBox
    {
        public string Text { get; set; }
        public string Caption { get; set; }
        public MessageBoxButtons Mbb { set; get; }
        public MessageBoxIcon Mbi { set; get; }

        /// <summary>
        /// Stores the arguments as given without checks, so a null text or caption stays null.
        /// </summary>
        public FSMsgBox(string text, string caption, MessageBoxButtons mbb, MessageBoxIcon mbi)
        {
            Text = text;
            Caption = caption;
            Mbb = mbb;
            Mbi = mbi;
        }
    }
}
