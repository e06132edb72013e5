using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;

using HWServerConnection;
using ObraDex.Scheduler;
using ObraDex.Global.Environment;
using MacroInterface;
using TCSLIB;
using SoftwarePatterns;

// Specifications for SPC/ARS/R2 interface:
// c7950_IDD4_20 SPC_ARS_R2_Interface_v2.2.pdf

namespace ObraDex
{
	public class CRemoteCare
	{
		/// <summary>
		/// The single instance is built during type initialization, so the agent's installed and
		/// running state is read once and never refreshed for the life of the process.
		/// </summary>
		private static readonly CRemoteCare m_Instance = new CRemoteCare();

		#region Events / Delegates

		public delegate void TestStartedEventHandler(CRemoteCareTest RCTestStarted);
		public event TestStartedEventHandler OnTestStartedHandler;
		private void OnTestStarted(CRemoteCareTest RCTestStarted)
		{
			if (OnTestStartedHandler != null)
				OnTestStartedHandler( RCTestStarted );
		}

		public delegate void TestFinishedEventHandler( CRemoteCareTest RCTestFinished );
		public event TestFinishedEventHandler OnTestFinishedHandler;
		private void OnTestFinished(CRemoteCareTest RCTestFinished)
		{
			if (OnTestFinishedHandler != null)
				OnTestFinishedHandler( RCTestFinished );
		}

		#endregion


		#region Variables and properties

		private CRemoteCareAgent m_Agent = new CRemoteCareAgent();
		private IObserver m_Observer;
		private string m_sName;
		private bool m_bIsObserverValid;


		#endregion



		#region Constructors

		private CRemoteCare()
		{
			// The display name depends on whether the agent process was found at construction
			// time; starting the agent later does not change it.
			m_sName = m_Agent.IsRunning ? "RemoteCare Test" : "Test";
			m_bIsObserverValid = false;
		}
		
		#endregion

		#region Singleton pattern

		/// <summary>
		/// Control instance method
		/// </summary>
		public static CRemoteCare Instance
		{
			get { return m_Instance; }
		}		

		#endregion

		#region Private methods

		private void InitObserver()
		{
			// Registers on both counters, so the update handler must check each one; a single
			// update can report a start, a finish or both.
			m_Observer = SubjectManager.CreateObserver("");
			m_Observer.UpdateEvent += new ObserverUpdateHandler(OnUpdateObserver);
			m_Observer.Register( ServerStateNode_Root.Instance.RemoteCare.TestStartedCounter );
			m_Observer.Register( ServerStateNode_Root.Instance.RemoteCare.TestFinishedCounter );
		}

		/// <summary>
		/// Test ID, result and duration are read from the shared state node when the counter change
		/// is seen, not at the moment it changed, so they reflect the latest values only.
		/// </summary>
		private void OnUpdateObserver( object sender, EventArgs e )
		{
			// now EKernel is listening to all of the following events and will be able to reduce
			// the list of test to a single call of the first given test in the test ident list

			if ( m_Observer.HasEntryChanged( ServerStateNode_Root.Instance.RemoteCare.TestStartedCounter as ISubjectEntryReadOnly ) ) {
				CRemoteCareTest RCTest = new CRemoteCareTest();
				RCTest.eTestID				= (ERemoteCareTestID)ServerStateNode_Root.Instance.RemoteCare.TestID.Value;
				// The timestamp is the time the change was observed locally, not a time reported
				// by the agent.
				RCTest.dtLastExecution		= DateTime.Now;
				OnTestStarted( RCTest );
			}

			if ( m_Observer.HasEntryChanged( ServerStateNode_Root.Instance.RemoteCare.TestFinishedCounter as ISubjectEntryReadOnly ) ) {
				CRemoteCareTest RCTest = new CRemoteCareTest();
				RCTest.eTestID				= (ERemoteCareTestID)ServerStateNode_Root.Instance.RemoteCare.TestID.Value;
				RCTest.eTestResultID		= (ERemoteCareTestResult)ServerStateNode_Root.Instance.RemoteCare.TestResultID.Value;
				RCTest.dtLastExecution		= DateTime.Now;
				// The duration is narrowed to int; larger values would not fit.
				RCTest.nTestDuration		= (int)ServerStateNode_Root.Instance.RemoteCare.TestDuration.Value;
				OnTestFinished( RCTest );
			}


		}

		/// <summary>
		/// Must be public for Observer/Notifier...
		/// </summary>
		public bool CanDoPerformTests
		{
			get { return m_Agent.IsInstalled; }
		}

		public string sName
		{
			get { return m_sName; }
		}

		public CRemoteCareAgent Agent
		{
			get { return m_Agent; }
		}


		/// <summary>
		/// Order matters only to the receiver: startup time first, then kernel and agent versions.
		/// Each send swallows its own failure, so a failed item does not stop the later ones.
		/// </summary>
		private void SignalLASAFStartup()
		{
			// send current date / time (Key 1000)
			string sDateTimeStartup = DateTime.Now.ToString("yyyy.MM.dd - HH:mm:ss");
			m_Agent.SendDataItemtoRemoteCare( ERemoteCareDataItemID.DATA_ITEM_STARTUP_DATE_TIME, sDateTimeStartup );

			// send kernel version (Key 2004)
			string sKernelVersion = ServerInterface.Instance().TcsLib.Version;
			m_Agent.SendDataItemtoRemoteCare( ERemoteCareDataItemID.DATA_ITEM_ALRINOR_RMS_AGENT_KERNEL_VERSION, sKernelVersion );

			// send agent version (Key 2003)
			string sAgentVersion = ServerStateNode_Root.Instance.Acquire.LASAFversion.Value;	// now we use Software Acquire LASAF version (which should be exactly the same as the product of LASAF Software!)
			m_Agent.SendDataItemtoRemoteCare( ERemoteCareDataItemID.DATA_ITEM_ALRINOR_RMS_AGENT_VERSION, sAgentVersion );
		}

		private void SignalLASAFShutdown()
		{
			// send current date / time (Key 1001)
			string sDateTimeShutdown = DateTime.Now.ToString("yyyy.MM.dd - HH:mm:ss");
			m_Agent.SendDataItemtoRemoteCare( ERemoteCareDataItemID.DATA_ITEM_SHUTDOWN_DATE_TIME, sDateTimeShutdown );
		}

		/// <summary>
		/// Produces one unindented XML document with a Global element holding the policy and one
		/// RemoteCareTest element per scheduled test; the event type is repeated on every test. An
		/// empty list yields an empty RemoteCareTests element.
		/// </summary>
		private string GetXMLDescriptionOfTestIdList( ERemoteCareEventType eEventType, ERemoteCareSchedulerPolicy ePolicy, List<CRemoteCareTest> lRCTests )
		{
			// create xml description...
			XmlWriterSettings Settings = new XmlWriterSettings();
			Settings.Indent = false;

			StringBuilder XML = new StringBuilder();
			using ( XmlWriter Writer = XmlWriter.Create(XML, Settings))
			{
				Writer.WriteStartDocument();

				Writer.WriteStartElement("RemoteCare");

				// global description: policy
				Writer.WriteStartElement("Global");	// new name for global element...
				Writer.WriteAttributeString("UpdateScheduler", "1");	// force to update the scheduler db before executing the tests
				Writer.WriteAttributeString("Policy", ((int)ePolicy).ToString());
				Writer.WriteEndElement();

				// tests
				Writer.WriteStartElement("RemoteCareTests");
				foreach ( CRemoteCareTest RCTest in lRCTests) {
					Writer.WriteStartElement("RemoteCareTest");
					Writer.WriteAttributeString("ID", ((int)RCTest.eTestID).ToString());
					Writer.WriteAttributeString("EventType", ((int)eEventType).ToString());
					// The attribute name is spelled this way on purpose to match what the receiver
					// expects; correcting the spelling would change the output.
					Writer.WriteAttributeString("OccurenceType", ((int)RCTest.eOccurrenceType).ToString());
					Writer.WriteAttributeString("Duration", RCTest.nTestDuration.ToString());
					Writer.WriteAttributeString("SendDataItem", "1");	// try to send tas "committed" data item to RemoteCare over wan (email)
					Writer.WriteEndElement();
				}
				Writer.WriteEndElement();

				Writer.WriteEndElement();

				Writer.WriteEndDocument();
				Writer.Flush();
			}

			return XML.ToString();
		}


		#endregion

		#region Public methods

		// The event argument is used when the RC test should be executed by an external client
		// (not to use when test are done by LASAF or LMS...).
		public void DoTests( ERemoteCareEventType eEventType, ERemoteCareSchedulerPolicy ePolicy )
		{
			// The timeout is 60000 ms, one minute, for the whole synchronous run of all scheduled
			// tests.
			int nRunTimeOut = 60000;	// 1 minute should be realistic...

			List<CRemoteCareTest> lRCTestsScheduled = CScheduler.Instance.GetScheduledTests(eEventType);

			if ( lRCTestsScheduled.Count > 0 ) {

				// create command for the EKernel if there is any test scheduled for this event type...
				Command_RemoteCare CmdRemoteCare = new Command_RemoteCare();
				CmdRemoteCare.sXMLTestList = GetXMLDescriptionOfTestIdList( eEventType, ePolicy, lRCTestsScheduled );

				// we have to initialize the observer first... (why can we not do in constructor?	watch constructor of LMSCommand...)
				if ( !this.m_bIsObserverValid ) {
					this.InitObserver();
					this.m_bIsObserverValid = true;
				}

				try
				{
					// Blocks until the acquisition-finished counter changes or the timeout passes.
					// Any exception, including a timeout, is only traced, and execution goes on to
					// the startup or shutdown signalling below.
					LMSCommand.DoSync( CmdRemoteCare, ServerStateNode_Root.Instance.Acquire.AcquisitionFinishedCounter, nRunTimeOut);
				}
				catch (Exception Ex)
				{
					DebugTracer trace = new DebugTracer();
					trace.Write(Ex);
					trace.Trace();
				};

			} else {
				// finish tests for empty test list (used for spc boundaries)
				OnTestFinished( new CRemoteCareTest() );	// test id = "0"
			}

			// Startup and shutdown data items are sent whether or not tests ran or failed, and
			// only after the test run returns.
			switch( eEventType )
			{
				default:
					break;

				case ERemoteCareEventType.EVENT_ON_LASAF_STARTUP:
					SignalLASAFStartup();
					break;

				case ERemoteCareEventType.EVENT_ON_LASAF_SHUTDOWN:
					SignalLASAFShutdown();
					break;
			}
		}

		#endregion

	}
}
