/*
 * Creates the fourteen subject nodes of the scan toolbar, thirteen ScanButtonSubjectNode instances
 * and one ScanPauseNode, each under its own fixed name, and owns them until Dispose. Each node is
 * exposed twice. The *Node properties give the concrete type, for code that writes the RW entries
 * and installs click handlers. The ICurrentScanButtonsSubjectNode properties are typed as
 * interfaces and return the same objects. Dispose releases all fourteen nodes in the order they
 * were created.
 */
using System;

using GUISubject.Interfaces;

namespace GUISubject.SubjectNodes
{
    /// <summary>
    /// The thirteen scan button nodes and the pause node that the scan toolbar shows; the scan
    /// button logic publishes it as CurrentScanButtonsSubjectNode.Instance.
    /// </summary>
    public class ScanButtonsSubjectNode : ICurrentScanButtonsSubjectNode, IDisposable
    {
        /// <summary>
        /// The setters are private and only the constructor assigns them, so each property keeps
        /// the same node for the lifetime of this object, and consumers may keep references to it.
        /// </summary>
        public ScanButtonSubjectNode LiveNode { get; private set; }
        public ScanButtonSubjectNode PrepareNode { get; private set; }
        public ScanButtonSubjectNode ApplyNode { get; private set; }
        public ScanButtonSubjectNode PauseNode { get; private set; }
        public ScanButtonSubjectNode CaptureNode { get; private set; }
        public ScanButtonSubjectNode SingleCaptureNode { get; private set; }
        public ScanButtonSubjectNode StartSeriesNode { get; private set; }
        public ScanButtonSubjectNode StopNode { get; private set; }
        public ScanButtonSubjectNode BestFocusNode { get; private set; }
        public ScanButtonSubjectNode WizardSpecial1Node { get; private set; }
        public ScanButtonSubjectNode WizardSpecial2Node { get; private set; }
        public ScanButtonSubjectNode WizardSpecial3Node { get; private set; }
        public ScanButtonSubjectNode WizardSpecial4Node { get; private set; }
        public ScanPauseNode ScanPauseNode { get; private set; }

        public ScanButtonsSubjectNode()
        {
            // Each node gets a distinct name, "ScanButton" followed by the button's role;
            // PauseNode, a button, and ScanPauseNode, named "ScanPause", are separate nodes of
            // different types.
            LiveNode = new ScanButtonSubjectNode("ScanButtonLive");
            PrepareNode = new ScanButtonSubjectNode("ScanButtonPrepare");
            ApplyNode = new ScanButtonSubjectNode("ScanButtonApply");
            PauseNode = new ScanButtonSubjectNode("ScanButtonPause");
            CaptureNode = new ScanButtonSubjectNode("ScanButtonCapture");
            SingleCaptureNode = new ScanButtonSubjectNode("ScanButtonSingleCapture");
            StartSeriesNode = new ScanButtonSubjectNode("ScanButtonStartSeries");
            StopNode = new ScanButtonSubjectNode("ScanButtonStop");
            BestFocusNode = new ScanButtonSubjectNode("ScanButtonBestFocus");
            WizardSpecial1Node = new ScanButtonSubjectNode("ScanButtonWizardSpecial1");
            WizardSpecial2Node = new ScanButtonSubjectNode("ScanButtonWizardSpecial2");
            WizardSpecial3Node = new ScanButtonSubjectNode("ScanButtonWizardSpecial3");
            WizardSpecial4Node = new ScanButtonSubjectNode("ScanButtonWizardSpecial4");
            // ScanPauseNode is the only node that is not a ScanButtonSubjectNode, and
            // CurrentScanButtonsDisableAndHide wraps the thirteen button nodes but not this one.
            ScanPauseNode = new ScanPauseNode("ScanPause");
        }

        /// <summary>
        /// Each interface property returns the matching concrete node rather than a copy, so the
        /// entries written through LiveNode are the ones reached through Live.
        /// </summary>
        public IScanButtonSubjectNode Live { get { return LiveNode; } }
        public IScanButtonSubjectNode Prepare { get { return PrepareNode; } }
        public IScanButtonSubjectNode Apply { get { return ApplyNode; } }
        public IScanButtonSubjectNode Pause { get { return PauseNode; } }
        public IScanButtonSubjectNode Capture { get { return CaptureNode; } }
        public IScanButtonSubjectNode SingleCapture { get { return SingleCaptureNode; } }
        public IScanButtonSubjectNode StartSeries { get { return StartSeriesNode; } }
        public IScanButtonSubjectNode Stop { get { return StopNode; } }
        public IScanButtonSubjectNode BestFocus { get { return BestFocusNode; } }
        public IScanButtonSubjectNode WizardSpecial1 { get { return WizardSpecial1Node; } }
        public IScanButtonSubjectNode WizardSpecial2 { get { return WizardSpecial2Node; } }
        public IScanButtonSubjectNode WizardSpecial3 { get { return WizardSpecial3Node; } }
        public IScanButtonSubjectNode WizardSpecial4 { get { return WizardSpecial4Node; } }
        public IScanPauseNode ScanPause { get { return ScanPauseNode; } }

        /// <summary>
        /// Disposes the nodes in creation order, and each button node also releases its hide and
        /// disable requests; no exceptions are caught, so one failing Dispose leaves the nodes
        /// after it undisposed.
        /// </summary>
        public void Dispose()
        {
            LiveNode.Dispose();
            PrepareNode.Dispose();
            ApplyNode.Dispose();
            PauseNode.Dispose();
            CaptureNode.Dispose();
            SingleCaptureNode.Dispose();
            StartSeriesNode.Dispose();
            StopNode.Dispose();
            BestFocusNode.Dispose();
            WizardSpecial1Node.Dispose();
            WizardSpecial2Node.Dispose();
            WizardSpecial3Node.Dispose();
            WizardSpecial4Node.Dispose();
            ScanPauseNode.Dispose();
        }
    }
}
