/*
 * Holds the observable state of one scan button as subject entries, plus two OperationRequired
 * objects through which other code asks for the button to be hidden or disabled. The owning
 * controller writes the RW entries and sets OnClickHandler. A view reads the read-only properties,
 * which return the very same entry objects, and OnClick passes the view's click on to the handler.
 */
using System;

using SoftwarePatterns;
using GUISubject.Interfaces;

namespace GUISubject.SubjectNodes
{
    /// <summary>
    /// State of one scan button. The controller that owns the button writes the RW entries and
    /// installs OnClickHandler; wizards ask for hiding or disabling through HideRequired and
    /// DisableRequired.
    /// </summary>
    public class ScanButtonSubjectNode : SubjectNode, IScanButtonSubjectNode
    {
        public delegate void ClickHandler();
        /// <summary>
        /// Public field that stays null until the owning controller sets it; OnClick checks it on
        /// every click, so it can be replaced or cleared at any time.
        /// </summary>
        public ClickHandler OnClickHandler = null;

        private readonly OperationRequired m_HideRequired = new OperationRequired();
        private readonly OperationRequired m_DisableRequired = new OperationRequired();

        public ITSubjectEntry<bool> CheckedRW { get; private set; }
        public ITSubjectEntry<bool> VisibleRW { get; private set; }
        public ITSubjectEntry<string> TextRW { get; private set; }
        public ITSubjectEntry<int> TypeRW { get; private set; }
        public ITSubjectEntry<bool> EnabledRW { get; private set; }

        /// <summary>
        /// True while any client of HideRequired / DisableRequired asks for it.
        /// </summary>
        public ITSubjectEntryReadOnly<bool> IsHideRequired
        {
            get { return m_HideRequired.IsRequired; }
        }

        public ITSubjectEntryReadOnly<bool> IsDisableRequired
        {
            get { return m_DisableRequired.IsRequired; }
        }

        public ITSubjectEntryReadOnly<bool> Checked
        {
            get { return CheckedRW; }
        }

        public ITSubjectEntryReadOnly<bool> Visible
        {
            get { return VisibleRW; }
        }

        public ITSubjectEntryReadOnly<string> Text
        {
            get { return TextRW; }
        }

        public ITSubjectEntryReadOnly<int> Type
        {
            get { return TypeRW; }
        }

        public ITSubjectEntryReadOnly<bool> Enabled
        {
            get { return EnabledRW; }
        }

        /// <summary>
        /// Every entry starts as false, empty or 0, so a new button is invisible and disabled and
        /// has no text until its controller writes the RW entries.
        /// </summary>
        public ScanButtonSubjectNode(string name)
            : base(name)
        {
            CheckedRW = m_Subject.CreateEntry<bool>("Checked", false);
            VisibleRW = m_Subject.CreateEntry<bool>("Visible", false);
            TextRW = m_Subject.CreateEntry<string>("Text", "");
            TypeRW = m_Subject.CreateEntry<int>("Type", 0);
            EnabledRW = m_Subject.CreateEntry<bool>("Enabled", false);
        }

        /// <summary>
        /// SubjectManager.Update is called only after a handler has run; with no handler set, a
        /// message box is shown instead and no update happens.
        /// </summary>
        public void OnClick()
        {
            if (OnClickHandler != null)
            {
                OnClickHandler();
                SubjectManager.Update();
            }
            else
            {
                VelmeTro.GUI.LMSMessageBox.Show(@"No Button Handler defined!");
            }
        }

        /// <summary>
        /// Each call creates a new client of m_HideRequired, and IsHideRequired reflects these
        /// clients.
        /// </summary>
        public OperationRequiredClient HideRequired()
        {
            return m_HideRequired.CreateClient();
        }

        public OperationRequiredClient DisableRequired()
        {
            return m_DisableRequired.CreateClient();
        }

        /// <summary>
        /// Disposes both OperationRequired objects first and only then lets base.Dispose release
        /// the node itself.
        /// </summary>
        public override void Dispose()
        {
            m_HideRequired.Dispose();
            m_DisableRequired.Dispose();
            base.Dispose();
        }
    }
}
