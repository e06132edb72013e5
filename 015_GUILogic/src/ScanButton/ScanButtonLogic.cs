/*
 * Owns the scan-button subject nodes and holds one master controller at a time, which decides how
 * the buttons behave. A validator, given lowered priority, raises ValidatorUpdateEvent, which
 * forwards to the master's Validate. The entries passed on for watching are whatever the current
 * master returns from InitGetWantedSubjectEntries. The master's ObsoleteBeforeScanStart event is
 * re-raised from this object to its own subscribers.
 */
using System;
using System.Runtime.CompilerServices;


using GUISubject.SubjectNodes;
using SoftwarePatterns;
using System.Collections;
using TCSLIB;

namespace GUILogic.ScanButton
{
    public class ScanButtonLogic : IDisposable
    {        
        /// <summary>
        /// This is the backing delegate for ObsoleteBeforeScanStart; its add and remove accessors
        /// are synchronized, which locks on this instance.
        /// </summary>
        event EventHandler obsoleteBeforeScanStartHandler;
        IValidator validator;

        readonly SubjectEntryListHelper updateHelper;

        readonly ScanButtonsSubjectNode subjectNodes = new ScanButtonsSubjectNode();

        IScanButtonMasterControler masterControler = null;

        ScanPauseLogic scanPauseLogic;

        public event EventHandler ObsoleteBeforeScanStart
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                obsoleteBeforeScanStartHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                obsoleteBeforeScanStartHandler -= value;
            }
        }
        public ScanPauseLogic ScanPauseLogic
        {
            get
            {
                return scanPauseLogic;
            }
        }
    

        public ScanButtonLogic()
        {
            // Publishes these nodes as the current set before any controller exists, so
            // controllers that read CurrentScanButtonsSubjectNode.Instance find them.
            CurrentScanButtonsSubjectNode.Instance = subjectNodes;

            this.scanPauseLogic = new ScanPauseLogic(subjectNodes.ScanPauseNode);

            this.validator = SubjectManager.CreateValidator("ScanButtonLogic");
            this.validator.UpdateEvent += this.ValidatorUpdateEvent;

            // ugly hack to get ScanButtonLogic last in the updates
            validator.Priority = validator.Priority - 10;

            // The helper is given the validator, and SetMasterControler later hands it the list of
            // entries to watch.
            this.updateHelper = new SubjectEntryListHelper(this.validator);
        }

        /// <summary>
        /// Any previous master is disposed first. A null master leaves none in place and hands the
        /// helper an empty list. A non-null master is initialised with the subject nodes, validated
        /// once at once instead of waiting for a change, and has its pre-scan event forwarded.
        /// </summary>
        public void SetMasterControler(IScanButtonMasterControler master)
        {
            if (this.masterControler != null)
            {
                this.masterControler.Dispose();
                this.masterControler = null;
            }

            this.masterControler = master;

            ArrayList subjectEnties = new ArrayList();

            if (this.masterControler != null)
            {
                subjectEnties = this.masterControler.InitGetWantedSubjectEntries(subjectNodes);
                this.masterControler.Validate();
                this.masterControler.ObsoleteBeforeScanStart += this.MasterControlerObsoleteBeforeScanStart;
            }
            this.updateHelper.UpdateEntryList(subjectEnties);
        }

        void MasterControlerObsoleteBeforeScanStart(object sender, EventArgs e)
        {
            // Re-raises the event with this object as sender, and does nothing when there is no
            // subscriber.
            if (this.obsoleteBeforeScanStartHandler != null)
            {
                this.obsoleteBeforeScanStartHandler(this, e);
            }
        }

        void ValidatorUpdateEvent(object source, EventArgs e)
        {
            // While no master is set, updates are ignored.
            if (masterControler != null)
            {
                masterControler.Validate();
            }
        }

        #region isposable
        /// <summary>
        /// Releases the master, then unsubscribes and disposes the validator, then the scan-pause
        /// logic. Each field is set to null, so a second Dispose call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (this.masterControler != null)
            {
                this.masterControler.Dispose();
                this.masterControler = null;
            }

            if( this.validator != null)
            {
                this.validator.UpdateEvent -= this.ValidatorUpdateEvent;
                this.validator.Dispose();
                this.validator = null;
            }

            
            if (this.scanPauseLogic != null)
            {
                this.scanPauseLogic.Dispose();
                this.scanPauseLogic = null;
            }
        }
        #endregion
    }
}
