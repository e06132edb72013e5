/*
 * Builds one ScanButtonDisableAndHide for each scan button of the current button set and disposes
 * them all together, so a caller can hold one object, for example in a using block, for a whole
 * wizard run. The wrappers come from CurrentScanButtonsSubjectNode.Instance as it is at
 * construction time. They cover the thirteen buttons but not ScanPause.
 */
using System;

using GUISubject.Interfaces;

namespace GUISubject.SubjectNodes
{
    /// <summary>
    /// One ScanButtonDisableAndHide for each button of CurrentScanButtonsSubjectNode.Instance; a
    /// wizard holds it while it runs, and Dispose gives every button back.
    /// </summary>
    public class CurrentScanButtonsDisableAndHide : IDisposable
    {
        /// <summary>
        /// Each property is assigned once, in the constructor, so a wizard can reach the wrapper of
        /// a single button for as long as it holds this object.
        /// </summary>
        public ScanButtonDisableAndHide Live { get; private set; }
        public ScanButtonDisableAndHide Prepare { get; private set; }
        public ScanButtonDisableAndHide Apply { get; private set; }
        public ScanButtonDisableAndHide Pause { get; private set; }
        public ScanButtonDisableAndHide Capture { get; private set; }
        public ScanButtonDisableAndHide SingleCapture { get; private set; }
        public ScanButtonDisableAndHide StartSeries { get; private set; }
        public ScanButtonDisableAndHide Stop { get; private set; }
        public ScanButtonDisableAndHide BestFocus { get; private set; }
        public ScanButtonDisableAndHide WizardSpecial1 { get; private set; }
        public ScanButtonDisableAndHide WizardSpecial2 { get; private set; }
        public ScanButtonDisableAndHide WizardSpecial3 { get; private set; }
        public ScanButtonDisableAndHide WizardSpecial4 { get; private set; }

        public CurrentScanButtonsDisableAndHide()
        {
            // Instance is read once into a local, so all thirteen wrappers refer to the same
            // button set even if Instance changes while they are built; a null Instance throws
            // here, before any wrapper exists.
            ICurrentScanButtonsSubjectNode buttons = CurrentScanButtonsSubjectNode.Instance;
            Live = new ScanButtonDisableAndHide(buttons.Live);
            Prepare = new ScanButtonDisableAndHide(buttons.Prepare);
            Apply = new ScanButtonDisableAndHide(buttons.Apply);
            Pause = new ScanButtonDisableAndHide(buttons.Pause);
            Capture = new ScanButtonDisableAndHide(buttons.Capture);
            SingleCapture = new ScanButtonDisableAndHide(buttons.SingleCapture);
            StartSeries = new ScanButtonDisableAndHide(buttons.StartSeries);
            Stop = new ScanButtonDisableAndHide(buttons.Stop);
            BestFocus = new ScanButtonDisableAndHide(buttons.BestFocus);
            WizardSpecial1 = new ScanButtonDisableAndHide(buttons.WizardSpecial1);
            WizardSpecial2 = new ScanButtonDisableAndHide(buttons.WizardSpecial2);
            WizardSpecial3 = new ScanButtonDisableAndHide(buttons.WizardSpecial3);
            WizardSpecial4 = new ScanButtonDisableAndHide(buttons.WizardSpecial4);
        }

        /// <summary>
        /// Disposes the wrappers in the order they were created; nothing catches exceptions, so if
        /// one Dispose throws, the wrappers after it stay undisposed.
        /// </summary>
        public void Dispose()
        {
            Live.Dispose();
            Prepare.Dispose();
            Apply.Dispose();
            Pause.Dispose();
            Capture.Dispose();
            SingleCapture.Dispose();
            StartSeries.Dispose();
            Stop.Dispose();
            BestFocus.Dispose();
            WizardSpecial1.Dispose();
            WizardSpecial2.Dispose();
            WizardSpecial3.Dispose();
            WizardSpecial4.Dispose();
        }
    }
}
