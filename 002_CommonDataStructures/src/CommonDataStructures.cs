/*
 * Turns data container change callbacks into application messages. DataManagerCallBackHandler
 * registers a callback on the client and merges bursts of callbacks into one posted command. That
 * command drains the changed element IDs and broadcasts them once as a
 * PostMessage_DataContainerChange. DataContainerAxis exposes dimension 0 of an image description
 * through IAxis.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Collections;
using System.Xml.Serialization;
using System.Net.Sockets;
using SoftwarePatterns;

using ResLibrary;
using TaldeVel;


namespace CommonDataStructures
{
	public class PostMessage_DataContainerChange : IPostMessage
	{
		//
		// only members may be declared
		//
		#region Class members
		private Hashtable           m_Table;
		#endregion
		//
		// no modification is allows below this comment
		//
		#region Auto-generated code section
		public Hashtable IDTable
		{
			get {return m_Table;}
		}

		/// <summary>
		/// The table is kept by reference; DoUpdate fills it with each element ID as both key and
		/// value.
		/// </summary>
		public PostMessage_DataContainerChange (Hashtable Table)
		{
			m_Table = Table;
		}

		public static PostMessageEvent GetHandler ()
		{
			return MessageDecoupler.GetHandler (typeof (PostMessage_DataContainerChange)); 
		}

		public void Fire ()
		{
			MessageDecoupler.SendMessage (this);
		}
		#endregion
	}

	public class ChangeArgs : EventArgs
	{
		public int ElementID;

		public ChangeArgs (int TheElementID)
		{
			ElementID = TheElementID;
		}
	};

	
	public class DataManagerCallBackHandler : System.IDisposable
	{
		private class CommandCallProc : SoftwarePatterns.Command
		{
			private ProcDelegate  m_Start;

			public CommandCallProc (ProcDelegate Start)
			{
				m_Start = Start;
			}

			protected override bool DoCommand ()
			{
				m_Start ();
				return true;
			}

			protected override string GetLogFileTraceInfo() {return "DC Update";}
		}

		private delegate void ProcDelegate ();
		private TaldeVel.DataContainerClient DataContainer;
		/// <summary>
		/// Set from the first callback until DoUpdate drains the change queue; while it is set,
		/// further callbacks post no extra command.
		/// </summary>
		private bool                 m_bProcessing = false;
		private CommandCallProc      m_Command;
		private bool				 m_bValid = true;
          
        int __Test = 0;
        


		public DataManagerCallBackHandler(TaldeVel.DataContainerClient DataContainerClient)
		{
			DataContainer = DataContainerClient;
			DataContainer.SetClientUpdateCallback (new TaldeVel.DataContainerClient.ClientUpdateCallback (OnUpdate));
			m_Command = new CommandCallProc (new ProcDelegate (DoUpdate));
		}

		private void OnUpdate ()
		{
			try
			{
				if (!m_bValid)
					return;
				
				// The lock orders this flag check against DoUpdate's drain loop, so a callback is
				// either seen by the running drain or posts a new command.
				lock (this)
				{
					if (!m_bProcessing)
						m_Command.PostDo ();
					else
					{
                      		__Test++;
					}
					m_bProcessing = true;
				}
            
			}
			catch (Exception Exc)
			{
				DebugTracer Tracer = new DebugTracer ();
				Tracer.Write (Exc);
				Tracer.Trace ();
			}
              
		}

		private void DoUpdate ()
		{
			if (!m_bValid)
				return;
			
			Hashtable NewChangedIDTable = new Hashtable ();
			int ElementID;

			try
			{
				// Drains until GetNextChangedElement returns zero or less; an element reported
				// three times appears once in the table.
				while (true)
				{
					ElementID = 0;
					lock (this)
					{
						ElementID = DataContainer.GetNextChangedElement ();
						if (ElementID <= 0)
						{
							// Clearing the flag under the same lock as the empty-queue result lets
							// a callback arriving afterwards post a fresh command.
							m_bProcessing = false;
							break;
						}
					}
					if (!NewChangedIDTable.Contains (ElementID))
						NewChangedIDTable.Add (ElementID, ElementID);
				}
			}
			catch (DMException Exc)
			{
				DebugTracer tracer = new DebugTracer ();
				tracer.Write (Exc);
				tracer.Trace ();
			}

			// No message is sent when nothing changed.
			if (NewChangedIDTable.Count > 0)
			{
				PostMessage_DataContainerChange  Fire = new PostMessage_DataContainerChange (NewChangedIDTable);
				Fire.Fire ();
			}

			DebugTracer Tracer2 = new DebugTracer ();
			Tracer2.Write ("Changed IDs:");
			foreach (int ID in NewChangedIDTable.Values)
				Tracer2.Write (ID.ToString () + " ");
			Tracer2.Trace ();

			m_bProcessing = false;
		}
		#region IDisposable Members

		public void Dispose()
		{
			// Dispose detaches the callback and clears m_bValid, so a command already posted
			// returns at its first check instead of using the cleared client.
			DataContainer.SetClientUpdateCallback (null);
			DataContainer = null;
			m_bValid = false;
		}

		#endregion
	}
	

	public class DataContainerAxis : IAxis
	{
		private IImage	m_Image;
		DMImageDescription t_ImgDesc;
		DMDimensionDescription	t_Dim0;
		int m_ExtraPauseIndex = -1;

		public DataContainerAxis(TaldeVel.IImage Image)
		{
			m_Image = Image;
			UpdateImage ();
		}

		/// <summary>
		/// The description is cached, so this must be called again after the image changes or the
		/// axis values go stale.
		/// </summary>
		public void UpdateImage ()
		{
			t_ImgDesc = m_Image.GetImageDescription ();
			t_Dim0 = t_ImgDesc.GetDimDescription (0);
		}

		#region IAxis Members

		public double Min
		{
			get
			{
				return t_Dim0.Origin;
			}
		}

		public double Max
		{
			get
			{
				// For example, origin 0 and length 100 give a maximum of 100.
				return t_Dim0.Origin+t_Dim0.Length;
			}
		}

		public string Unit
		{
			get
			{
				return t_Dim0.Unit;
			}
			set
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public uint Count
		{
			get
			{
				return (uint) t_Dim0.NumberOfElements;
			}
		}

		public double this[uint index]
		{
			get
			{
				// The index is passed on without a check against Count.
				return t_Dim0.GetPhysicalValueOfElement(index);
			}
		}
		
		public object GetAttachment (string Name)
		{
			return null;
		}

		public int ExtraPauseIndex {
			get { 
				return m_ExtraPauseIndex;
			}
			set { 
				m_ExtraPauseIndex = value;
			}
		}
		#endregion
	}
}
