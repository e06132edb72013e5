/*
 * Holds one delegate field per MosaicApplication4 event. Each field is null until a handler is
 * added, and adding handlers combines them into a multicast delegate in the same field. Code that
 * raises an event must check its field for null first, because invoking a null delegate throws.
 */
using System;

namespace RenvaVel.MosaicApp4
{
    /// <summary>
    /// Handler lists behind the synchronized event accessors of MosaicApplication4.Events.cs, one per
    /// event.
    /// </summary>
    public partial class MosaicApplication4
    {
        /// <summary>
        /// All fields use System.EventHandler, so every subscriber receives the sender and an
        /// EventArgs.
        /// </summary>
        private EventHandler buttonStartCalibrationScanClickHandler;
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
