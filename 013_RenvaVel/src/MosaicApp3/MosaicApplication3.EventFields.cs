/*
 * Holds one delegate field for each event of MosaicApplication3. The events cover scan start,
 * pause and stop, autofocus, template and Z settings, mosaic start and end points, and scan job
 * selection.
 */
namespace RenvaVel.MosaicApp3
{
    /// <summary>
    /// Handler lists behind the synchronized event accessors of MosaicApplication3, one per event.
    /// </summary>
    public partial class MosaicApplication3
    {
        /// <summary>
        /// Each field is null until a handler is attached, so null means no subscriber. Adding or
        /// removing a handler produces a new combined delegate rather than changing the old one.
        /// </summary>
        private EventHandler buttonStartScanClickHandler;
        private EventHandler buttonPauseCalibrationScanClickHandler;
        private EventHandler buttonPauseScanClickHandler;
        private EventHandler buttonStopCalibrationScanClickHandler;
        private EventHandler buttonStopScanClickHandler;
        private EventHandler buttonTestAutofocusClickHandler;
        private EventHandler autofocusJobSelectionChangedHandler;
        private EventHandler buttonLiveScanClickHandler;
        private EventHandler buttonSaveTemplateClickHandler;
        private EventHandler buttonLoadTemplateClickHandler;
        /// <summary>
        /// buttonLearnCurrentXYZClickHandler and buttonLearnCurrentXYZHandler are two separate
        /// lists, so a handler added to one never runs for the other.
        /// </summary>
        private EventHandler buttonLearnCurrentXYZClickHandler;
        private EventHandler buttonFocusMapPatternClickHandler;
        private EventHandler buttonDriftCompensationClickHandler;
        private EventHandler buttonIndividualAFPointClickHandler;
        private EventHandler buttonSetPumpPointClickHandler;
        private EventHandler buttonSetAllZZeroClickHandler;
        private EventHandler buttonSetZCurrentToAllHandler;
        private EventHandler buttonSetZCurrentToWellHandler;
        private EventHandler buttonLearnCurrentXYZHandler;
        private EventHandler buttonLearnMosaicImgStartPointClickHandler;
        private EventHandler buttonLearnMosaicImgEndPointClickHandler;
        private EventHandler buttonMoveToMosaicImgStartPointClickHandler;
        private EventHandler buttonMoveToMosaicImgEndPointClickHandler;
        private EventHandler scanJobSelectedHandler;
    }
}
