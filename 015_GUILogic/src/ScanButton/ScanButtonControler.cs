using System;
using System.Collections;
using System.Runtime.CompilerServices;
using GUILogic.ScanButton;
using GUISubject.SubjectNodes;
using HWServerConnection;
using SoftwarePatterns;

namespace GUILogic.ScanButton
{
    /// <summary>
    /// Controls a single Button.
    /// Contains the OnClick and Validate Function.
    /// </summary>
    public abstract class ScanButtonControler : IDisposable
    {
       #region Members
        public delegate bool AdditonalHandler();
        public AdditonalHandler AdditionalEnabledRule;
        public AdditonalHandler AdditionalVisibleRule;

        private readonly ArrayList wantedSubjectEntries = new ArrayList();

		#endregion

		#region Properties

		protected ScanButtonSubjectNode Node { get; set; }
		#endregion

		#region Events

		private EventHandler handler;

		public event EventHandler ObsoleteBeforeScanStart
		{
			[MethodImpl(MethodImplOptions.Synchronized)] add { handler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { handler -= value; }
		}
		#endregion

        public ArrayList WantedSubjectEntries
        {
            get { return wantedSubjectEntries; }
        }	   

		protected void Register(ISubjectEntryReadOnly entry)
        {
            wantedSubjectEntries.Add(entry);
        }

		protected ScanButtonControler(ScanButtonSubjectNode node)
		{
            Node = node;
            // The node calls back into whichever controller was constructed for it last, so a
            // replacement controller takes over the click.
            Node.OnClickHandler = OnClick;

			// Every controller observes the node's disable and hide requests, which SetEnabled and
			// SetVisible always honour.
			Register(Node.IsDisableRequired);
			Register(Node.IsHideRequired);
		}
		/// <summary>
		/// Validate is the main logic for the visibility and checked state of the button.
		/// </summary>
		/// <param name="bAcquisitionAllowed">
		/// False:
		/// - The Message Manager is not Idle
		/// - The Scan is active
		/// - An acquisition is actice (focus, wait, )
		/// - The Visibitity is set by the SubjectNode
		/// </param>
		public abstract void Validate(bool bAcquisitionAllowed);

		protected void SetEnabled(bool bEnabled)
		{
			// Dispose Means close the Wizard which shows this gui
			// so every thing changes to disabled
			bEnabled &= !Node.IsDisableRequired.Value;
			if(AdditionalEnabledRule != null)
			{
				bEnabled &= AdditionalEnabledRule();
			}
			Node.EnabledRW.Value = bEnabled;
		}

		protected void SetVisible(bool bVisible)
		{
			bVisible &= !Node.IsHideRequired.Value;
			if(AdditionalVisibleRule != null)
			{
				bVisible &= AdditionalVisibleRule();
			}
			Node.VisibleRW.Value = bVisible;
		}

		/// <summary>
		/// Is the callback called by the observer OnEnterInputRequestPrePostScanMode.
		/// Implement what should happen after the button click.
		/// </summary>
		protected abstract void OnClick();

		public void Dispose()
		{
			handler = null;
		}

		protected void FireEventObsoloteBeforeScanStart(ObsoleteBeforScanStartEventArgs args)
		{
			if (handler != null) handler(this, args);
		}
	}
}
