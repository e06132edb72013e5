/*
 * Carries one matrix action request as a mutable bag of settable properties. The constructor calls
 * InitData, which gives every property a known starting value. TypeOfMatrixAction holds the action
 * kind, and the other properties hold its parameters.
 */
using EvvaTra.ScanningTemplate;
namespace RenvaVel.GUILibrary.EventArgs
{
    public class FSActionData
    {
        /// <summary>
        /// Relies on InitData so each new instance starts with empty strings, zero counts, cleared
        /// flags and its own ScanField.
        /// </summary>
        public FSActionData()
        {
            InitData();
        }

        private void InitData()
        {
            TypeOfMatrixAction = EMatrixAction.NONE;
            OnLoad = string.Empty;
            OnSave = string.Empty;
            // OnAssignJob alone starts at -1 rather than 0, so an assigned 0 differs from the
            // untouched default.
            OnAssignJob = -1;
            OnAssignJobName = string.Empty;
            OnAssignCollectingPattern = string.Empty;
            OnFieldXCount = 0;
            OnFieldYCount = 0;
            OnWellXCount = 0;
            OnWellYCount = 0;
            OnTimeDistance = 0;
            OnLoopCount = 0;
            // A new ScanField per instance keeps separate instances from sharing one.
            OnScanField = new ScanField();
            OnPause = false;
            OnStart = false;
            OnStop = false;
            OnLoadMatrixJobPattern = string.Empty;
        }

        /// <summary>
        /// The setters do no validation, so null strings or negative counts can still be assigned
        /// after construction.
        /// </summary>
        public EMatrixAction TypeOfMatrixAction { get; set; }

        public string OnLoad { get; set; }
        public string OnSave { get; set; }
        public int OnAssignJob { get; set; }
        public string OnAssignJobName { get; set; }
        public string OnAssignCollectingPattern { get; set; }
        public int OnFieldXCount { get; set; }
        public int OnFieldYCount { get; set; }
        public int OnWellXCount { get; set; }
        public int OnWellYCount { get; set; }
        public int OnTimeDistance { get; set; }
        public int OnLoopCount { get; set; }
        public ScanField OnScanField { get; set; }
        public bool OnPause { get; set; }
        public bool OnStart { get; set; }
        public bool OnStop { get; set; }
        public string OnLoadMatrixJobPattern { get; set; }
    }
}
