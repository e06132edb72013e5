using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using GUISubject.SubjectNodes;
using HWServerConnection;
using SoftwarePatterns;
using System.Collections.Generic;
using System.Collections;

namespace GUILogic.ScanButton
{
    /// <summary>
    /// Provides the structure for the complette ScanButton behaviour.
    /// Derive your class from here.
    /// In the constructor of your class you must call CreateControlers.
    /// CreateControlers does all initialization.
    /// Overwrite the virtual functions RegisterMaster() and CreateControlers in order to add all controlers you need.
    /// In the Validate function the rules for the controlers are executed.
    /// </summary>
    /// 

	/// <summary>
	/// Subclasses fill in the buttons through CreateControlers and add master-level entries through
	/// RegisterMaster. Validate applies IsScanAllowed to every button.
	/// </summary>
	public abstract class ScanButtonMasterControler: IScanButtonMasterControler, IDisposable
	{
		private readonly List<ScanButtonControler> controlersList =  new List<ScanButtonControler>();
        private readonly ArrayList wantedSubjectEntries = new ArrayList();

		#region Member
		private ScanButtonsSubjectNode node;
		#endregion

		#region Events

		private EventHandler handlerObsolete;

		public event EventHandler ObsoleteBeforeScanStart
		{
			[MethodImpl(MethodImplOptions.Synchronized)] add { handlerObsolete += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { handlerObsolete -= value; }
		}
		#endregion

		#region Abstracts
		protected abstract void RegisterMaster();

		protected abstract void CreateControlers(ScanButtonsSubjectNode nodeVal);

		protected abstract bool IsScanAllowed();

		#endregion

		#region Properties
		/// <summary>
		/// Setters are protected so subclasses can replace a default controller inside
		/// CreateControlers. Getters are private and used only by this class when building the
		/// list.
		/// </summary>
		protected ScanButtonControler Live { private get; set; }
		protected ScanButtonControler Prepare { private get; set; }
		protected ScanButtonControler Apply { private get; set; }
		protected ScanButtonControler Pause { private get; set; }
		protected ScanButtonControler Capture { private get; set; }
		protected ScanButtonControler SingleCapture { private get; set; } // for FRAP & FRAP_FAST
		protected ScanButtonControler StartSeries { get; set; }
		protected ScanButtonControler Stop { private get; set; }
		protected ScanButtonControler BestFocus { private get; set; } 
		protected ScanButtonControler WizardSpecial1 { private get; set; }
		protected ScanButtonControler WizardSpecial2 { private get; set; }
		protected ScanButtonControler WizardSpecial3 { private get; set; }
		protected ScanButtonControler WizardSpecial4 { private get; set; }
		#endregion

		#region Registered Entries
		protected void Register(ISubjectEntryReadOnly entry)
		{
			wantedSubjectEntries.Add(entry);
		}
		#endregion

		// Create all controlers (default or special)
		// The controlers are derived from ScanButtonControler.
		// The Array 'IControlers' will be used to subscribe all entries from the controlers.
		private void PrepareAll(ScanButtonsSubjectNode nodeVal)
		{
			// Every button starts as a disabled placeholder. The second argument is true when the
			// button is hidden and false when it is shown greyed out.
			Live = new ScanButtonControlerDefaultDisable(nodeVal.LiveNode, false);
			Prepare = new ScanButtonControlerDefaultDisable(nodeVal.PrepareNode, true);
			Apply = new ScanButtonControlerDefaultDisable(nodeVal.ApplyNode, true);
			Pause = new ScanButtonControlerDefaultDisable(nodeVal.PauseNode, false);
			Capture = new ScanButtonControlerDefaultDisable(nodeVal.CaptureNode, false);
			SingleCapture = new ScanButtonControlerDefaultDisable(nodeVal.SingleCaptureNode, false);
			StartSeries = new ScanButtonControlerDefaultDisable(nodeVal.StartSeriesNode, false);
			Stop = new ScanButtonControlerDefaultDisable(nodeVal.StopNode, false);
			BestFocus = new ScanButtonControlerDefaultDisable(nodeVal.BestFocusNode, false);
			WizardSpecial1 = new ScanButtonControlerDefaultDisable(nodeVal.WizardSpecial1Node, true);
			WizardSpecial2 = new ScanButtonControlerDefaultDisable(nodeVal.WizardSpecial2Node, true);
			WizardSpecial3 = new ScanButtonControlerDefaultDisable(nodeVal.WizardSpecial3Node, true);
			WizardSpecial4 = new ScanButtonControlerDefaultDisable(nodeVal.WizardSpecial4Node, true);
		}

		/// <summary>
		/// Must run after CreateControlers so that the replacement controllers, not the
		/// placeholders, are listed and subscribed.
		/// </summary>
		private ArrayList CreateList()
		{
			AddToList(Live);
			AddToList(Prepare);
			AddToList(Apply);
			AddToList(Pause);
			AddToList(Capture);
			AddToList(SingleCapture);
			AddToList(StartSeries);
			AddToList(Stop);
			AddToList(BestFocus);
			AddToList(WizardSpecial1);
			AddToList(WizardSpecial2);
			AddToList(WizardSpecial3);
			AddToList(WizardSpecial4);

		   
			// Get all in the Array
			ArrayList ret = new ArrayList();
			foreach (ScanButtonControler sbc in controlersList)
			{
				ret.AddRange(sbc.WantedSubjectEntries);
			}
			return ret;
		}

		/// <summary>
		/// Forwards each controller's before-scan-start event to the master's own event.
		/// </summary>
		private void AddToList(ScanButtonControler sbc)
		{
			controlersList.Add(sbc);
			sbc.ObsoleteBeforeScanStart += ScanButtonControlerBeforeScanStart;
		}

		private void ScanButtonControlerBeforeScanStart(object sender, EventArgs e)
		{
			if (handlerObsolete != null)
				handlerObsolete(sender, e);
		}

		/// <summary>
		/// InitGetWantedSubjectEntries is called at program startup to initialise all State-Nodes
		/// which are map to the control elements with all its rules.
		/// </summary>
		public ArrayList InitGetWantedSubjectEntries(ScanButtonsSubjectNode nodeVal)
		{
			node = nodeVal;
			wantedSubjectEntries.Clear();

			// The order matters: placeholders first, then subclass overrides, then collecting
			// their entries, then the master's extra entries. Changing it would subscribe
			// controllers that are never validated.
			PrepareAll(nodeVal);
			
			CreateControlers(nodeVal);
			ArrayList fret = CreateList();

			RegisterMaster();
			fret.AddRange(wantedSubjectEntries);
			return fret;
		}

		/// <summary>
		/// Validate is called by the ScanButtonSubjectObserver.
		/// Enabled and Checked is set by validate.
		/// </summary>
		public void Validate()
		{
			// Computed once per pass so that every button is judged against the same hardware and
			// licence state.
			bool bAcquisisitonAllowed = IsScanAllowed();
			foreach (ScanButtonControler sbc in controlersList)
			{
				sbc.Validate(bAcquisisitonAllowed);
			}
		    TraceButtons();
		}

        private void TraceButtons()
        {
            TraceButton(node.LiveNode);
            TraceButton(node.PrepareNode);
            TraceButton(node.ApplyNode);
            TraceButton(node.PauseNode);
            TraceButton(node.CaptureNode);
            TraceButton(node.SingleCaptureNode);
            TraceButton(node.StartSeriesNode);
            TraceButton(node.StopNode);
            TraceButton(node.BestFocusNode);
            TraceButton(node.WizardSpecial1Node);
            TraceButton(node.WizardSpecial2Node);
            TraceButton(node.WizardSpecial3Node);
            TraceButton(node.WizardSpecial4Node);
        }

        /// <summary>
        /// Writes one line per button with its checked, enabled and visible state, its subject name
        /// and its text.
        /// </summary>
        private static void TraceButton(ScanButtonSubjectNode nodeVal)
        {
            
            string check = nodeVal.Checked.Value ? "Check" : "UnChe";
            string ena = nodeVal.Enabled.Value ? "Ena" : "Dis";
            string vis = nodeVal.Visible.Value ? "Vis" : "Hid";
            Trace.WriteLine(string.Format("{0} {1} {2} {3} {4}", check, ena, vis, nodeVal.Subject.Name, nodeVal.Text.Value));                                       
        }

		public virtual void Dispose()
		{
			handlerObsolete = null;
			// Also detaches the forwarding handlers, because each controller's Dispose clears its
			// own event.
			foreach (ScanButtonControler sbc in controlersList)
			{
				sbc.Dispose();
			}
			controlersList.Clear();
		}
	}
}
