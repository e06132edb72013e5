using GUISubject.SubjectNodes;
using VelmeTro.GUI;

namespace GUILogic.ScanButton
{

    /// <summary>
    /// Provides the function for a disabled button, i.e. prepare, apply of the FRETWizard
    /// </summary>
    public class ScanButtonControlerDefaultDisable: ScanButtonControler
    {
        private readonly bool hide;
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="node">serialized scan button status</param>
        /// <param name="hideVal">true if the button is hidden; false if the button is grey</param>
        public ScanButtonControlerDefaultDisable(ScanButtonSubjectNode node, bool hideVal)
            : base(node)
        {
            hide = hideVal;
        }

        protected override void OnClick()
        {
            LMSMessageBox.Show("Button is disabled!");
        }

        /// <summary>
        /// Validate sets Enabled and Checked.
        /// </summary>
        /// <param name="bAcquisitionAllowed">
        /// False:
        /// - The Message Manager is not Idle
        /// - The Scan is active
        /// - An acquisition is actice(focus, wait, )
        /// - The Visibitity is set by the SubjectNode
        /// </param>
        public override void Validate(bool bAcquisitionAllowed)
        {
            // Placeholder buttons are always unchecked, disabled and without text, whatever the
            // acquisition state.
            Node.CheckedRW.Value = false;
            SetEnabled(false);
            Node.TextRW.Value = "";
            SetVisible(!hide);
        }
    }
}
