/*
 * Button set for the DALNELIO configuration: it keeps ScanButtonMasterControlerNormal's behaviour
 * but builds ATL-based controllers for start series, capture and pause, next to Live,
 * SingleCapture, BestFocus, Prepare, Apply and Stop controllers.
 */
using GUISubject.SubjectNodes;
using ResLibrary;
using HWServerConnection;
using TCSLIB;


namespace GUILogic.ScanButton
{
    public class ScanButtonMasterControlerDALNELIO : ScanButtonMasterControlerNormal
    {
        protected override void CreateControlers(ScanButtonsSubjectNode nodeVal)
        {
            StartSeries = new ScanButtonControlerATLStartPattern(nodeVal.StartSeriesNode);
            Live = new ScanButtonControlerLive(nodeVal.LiveNode);
            SingleCapture = new ScanButtonControlerSingleCapture(nodeVal.SingleCaptureNode);
            Capture = new ScanButtonControlerATLStartActiveJob(nodeVal.CaptureNode);
            BestFocus = new ScanButtonControlerBestFocus(nodeVal.BestFocusNode);

            Pause = new ScanButtonControlerATLPause(nodeVal.PauseNode);

            Prepare = new ScanButtonControlerPrepare(nodeVal.PrepareNode);
            Apply = new ScanButtonControlerApply(nodeVal.ApplyNode);
            Stop = new ScanButtonControlerStop(nodeVal.StopNode);
        }
    }
}
