/*
 * Subject node for a scan-pause UI. It publishes pause and wait dialog state as subject entries
 * and forwards pause-toggle and undo requests to handlers assigned from outside. Each entry has a
 * writable RW property for the owner and a read-only view for consumers, except AutoResume, which
 * is exposed writable. After a handler runs, SubjectManager.Update refreshes observers of the
 * changed entries.
 */
using System;


using SoftwarePatterns;
using CommonDataStructures;

using GUISubject.Commands;
using ImageConversion;
using ImageProcessing;
using GUISubject.Interfaces;



namespace GUISubject.SubjectNodes
{
    public class ScanPauseNode : SubjectNode, IScanPauseNode
    {
        public delegate void ClickHandler();
        /// <summary>
        /// Both handlers are public fields set by the owner; while a handler is null, the matching
        /// On method shows a message box instead.
        /// </summary>
        public ClickHandler OnToggelPauseHandler = null;
        public ClickHandler OnUndoHandler = null;

        /// <summary>
        /// Private setters, so these are assigned only in InitializeEntries.
        /// </summary>
        public ITSubjectEntry<bool> ShowPauseDialogRW { get; private set; }
        public ITSubjectEntry<bool> PauseEnabledRW { get; private set; }
        public ITSubjectEntry<bool> ShowWaitDialogRW { get; private set; }
        public ITSubjectEntry<string> WaitTextRW { get; private set; }
        public ITSubjectEntry<DateTime> PauseStartTimeRW { get; private set; }
        public ITSubjectEntry<TimeSpan> RemainingTimeRW { get; private set; }
        private ITSubjectEntry<bool> autoResumeRW;

        /// <summary>
        /// The read-only views return the same entry objects as the RW properties, so readers see
        /// every write.
        /// </summary>
        public ITSubjectEntryReadOnly<bool> ShowPauseDialog
        {
            get { return ShowPauseDialogRW; }
        }

        public ITSubjectEntryReadOnly<bool> PauseEnabled
        {
            get { return PauseEnabledRW; }
        }

        public ITSubjectEntryReadOnly<bool> ShowWaitDialog
        {
            get { return ShowWaitDialogRW; }
        }

        public ITSubjectEntryReadOnly<string> WaitText
        {
            get { return WaitTextRW; }
        }

        public ITSubjectEntryReadOnly<DateTime> PauseStartTime
        {
            get { return PauseStartTimeRW; }
        }

        public ITSubjectEntryReadOnly<TimeSpan> RemainingTime
        {
            get { return RemainingTimeRW; }
        }

        public ITSubjectEntry<bool> AutoResume
        {
            get { return autoResumeRW; }
        }

        public ScanPauseNode(string name)
            : base(name)
        {
            InitializeEntries();
        }

        /// <summary>
        /// Defaults: dialogs hidden, pause disabled, empty wait text, AutoResume off, and both time
        /// entries at their type's MinValue.
        /// </summary>
        private void InitializeEntries()
        {
            ShowPauseDialogRW = m_Subject.CreateEntry<bool>("ShowPauseDialog", false);
            PauseEnabledRW = m_Subject.CreateEntry<bool>("PauseEnabled", false);
            ShowWaitDialogRW = m_Subject.CreateEntry<bool>("ShowWaitDialog", false);
            WaitTextRW = m_Subject.CreateEntry<string>("WaitText", "");
            PauseStartTimeRW = m_Subject.CreateEntry<DateTime>("PauseStartTime", DateTime.MinValue);
            RemainingTimeRW = m_Subject.CreateEntry<TimeSpan>("RemainingTime", TimeSpan.MinValue);
            autoResumeRW = m_Subject.CreateEntry<bool>("AutoResume", false);
        }

        /// <summary>
        /// Update is called only after a handler has run, so listeners refresh after the handler's
        /// changes.
        /// </summary>
        public void OnToggelPause()
        {
            if( OnToggelPauseHandler != null )
            {
                OnToggelPauseHandler();
                SubjectManager.Update();
            }
            else
            {
                VelmeTro.GUI.LMSMessageBox.Show(@"No Button Handler defined!");
            }
        }
        public void OnUndo()
        {
            if (OnUndoHandler != null)
            {
                OnUndoHandler();
                SubjectManager.Update();
            }
            else
            {
                VelmeTro.GUI.LMSMessageBox.Show(@"No Button Handler defined!");
            }
        }
    }
}
