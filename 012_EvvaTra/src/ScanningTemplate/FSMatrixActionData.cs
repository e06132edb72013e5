/*
 * A plain container for the payload that goes with a matrix action event: one property per kind of
 * action, and a sender fills only the one that matches the action it raises. The constructor
 * creates every object member. A sender can therefore write into a member's properties at once, as
 * the template does with OnCAMCommand and OnMosaicCalibration. A receiver never finds such a
 * member null unless a sender has replaced it.
 */
using System.Windows.Forms;
using EvvaTra.GUILibrary.ScanningTemplate.EventArgs;
using EvvaTra.GUILibrary.ScanningTemplate.ValneNix;

namespace EvvaTra.ScanningTemplate
{
    /// <summary>
    /// The data sent with a matrix action: one member per EMatrixAction that carries data. The
    /// sender fills the member of its action; every object member exists from construction on.
    /// </summary>
    public class FSMatrixActionData
    {
        public FSMatrixActionData()
        {
            // Each member gets its own instance, even where members share a type (two ScanWell and
            // five StagePosition members), so filling one never changes another.
            OnCAMCommand = new CAMCommand();
            OnScanField = new ScanField();
            OnScanWell = new ScanWell();
            OnScanWellDoubleCLick = new ScanWell();
            // Starts as an empty message box with only an OK button. The value members
            // OnAutoFocusIsHighSpeed, OnRotationEnabled and OnMoveToZPosition keep their defaults
            // of false and 0.
            OnMessageBox = new MsgBox(string.Empty, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, 0);
            OnAutoFocusDriveLimits = new MinMaxValues(0, 0);
            OnCurrentSelectedJobData = new CurrentSelectedJobData(0, string.Empty, default(EJOBTYPE));
            OnScanJobSelected = new JobData();
            OnNewStartCoordinates = new NewStartCoordinates(0, 0);
            OnMosaicCalibration = new MosaicCalibrationData();
            OnCurrentStagePosition = new StagePosition();
            OnMoveToPosition = new StagePosition();
            OnMoveToXYPosition = new StagePosition();
            OnMoveToXYZPosition = new StagePosition();
            OnMoveToXYZAPosition = new StagePosition();
        }

        public CAMCommand OnCAMCommand { get; set; }

        public ScanField OnScanField { get; set; }

        public ScanWell OnScanWell { get; set; }

        public ScanWell OnScanWellDoubleCLick { get; set; }

        public MsgBox OnMessageBox { get; set; }

        public MinMaxValues OnAutoFocusDriveLimits { get; set; }

        public bool OnAutoFocusIsHighSpeed { get; set; }

        public CurrentSelectedJobData OnCurrentSelectedJobData { get; set; }

        public JobData OnScanJobSelected { get; set; }

        public NewStartCoordinates OnNewStartCoordinates { get; set; }

        public MosaicCalibrationData OnMosaicCalibration { get; set; }

        public bool OnRotationEnabled { get; set; }

        public StagePosition OnCurrentStagePosition { get; set; }

        public StagePosition OnMoveToPosition { get; set; }

        public StagePosition OnMoveToXYPosition { get; set; }

        public StagePosition OnMoveToXYZPosition { get; set; }

        public StagePosition OnMoveToXYZAPosition { get; set; }

        public double OnMoveToZPosition { get; set; }
    }
}
