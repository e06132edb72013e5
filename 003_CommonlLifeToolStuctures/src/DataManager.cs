/*
 * Wraps one process-wide connection to the data container. Init creates the client instance and
 * logs on to it. The Factory property hands out element objects, and the static helpers reach it
 * through Instance.Factory. Init must run before Factory, GetElement or IsExperimentOpen, because
 * these throw while DataContainer is still null. LogOff and Dispose do nothing until Init has set
 * the client.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Windows.Forms;
using TaldeVel;
using SoftwarePatterns;

namespace CommonlLifeToolStuctures
{
	/// <summary>
	/// Summary description for DataManager.
	/// </summary>
	public class DataManager:IDisposable
	{
		/// <summary>
		/// Created once by the static initializer, and the private constructor stops other code
		/// from making a second manager.
		/// </summary>
		static readonly private DataManager	m_Instance = new DataManager();
		public DataContainerClient DataContainer; 

		


		public static string DCApplicationName { get {return "LAS AF";} }
		
		private DataManager()
		{
		}


		~DataManager()
		{
			Dispose(false);
		}

		public static void SetLogFileName(string LogFileName)
		{
			DataContainerClient.SetLogFileName(LogFileName);
		}

		public static DataManager Instance
		{
			get {return m_Instance;}
		} 

		public static void AllocVirtualMemoryForStartUp()
		{
			DataContainerClient.AllocVirtualMemoryForStartUp();
		}
		
		public static void FreeVirtualMemoryForStartUp()
		{
			DataContainerClient.FreeVirtualMemoryForStartUp();
		}

		public void Init()
		{
			try
			{
				if (DataContainerClient.CreateAndInitInstance()==false)
				{
					throw new Exception("Can't connect to the Data Container");
				}
				
				DataContainer = DataContainerClient.Instance();
				DataContainer.LogOn(System.Environment.UserName,DCApplicationName);
			}
			catch(Exception e)
			{
				throw e;
			}
			
		}

		public void Dispose()
		{
			Dispose(true);
			// Once Dispose has run explicitly, the finalizer would only repeat the same call, so
			// it is suppressed.
			GC.SuppressFinalize(this);
		}

		public void LogOff()
		{
		   if (DataContainer!=null)
		   {
			 DataContainer.LogOff();
		   }
		}

		private void Dispose(bool disposing)
		{
			if (DataContainer!=null)
		   {
			   DataContainer.Dispose();
		   }
		}

		//property access functons

		public DMObjectFactory Factory
		{
			get
			{
				if (DataContainer==null)
				{
					throw new Exception("Data Manager not initalized");
				}
				return  DataContainer.GetFactory();
			}
		}

		//#### static data helpers ####

		//for acces to data using the standard interface
		public static DMObject GetElement(int ElementID)
		{
			return Instance.Factory.GetElement(ElementID);
		}

		/// <summary>
		/// Returns null for IDs of zero or below, for elements that are not images, and when the
		/// lookup throws a DMException. A non-image element is disposed here because the caller
		/// never receives it; for example, an ID naming an experiment yields null.
		/// </summary>
		public static DMImage RetrieveImage(int ID)
		{
			DMImage Image = null;
			if (ID > 0)
			{
				try
				{
					DMObject TestElement = DataManager.GetElement(ID);
					if (TestElement is DMImage)
						Image = (DMImage) TestElement;
					else if (TestElement != null)
						TestElement.Dispose();
				}
				catch (DMException DME)
				{
					DebugTracer DT = new DebugTracer();
					DT.Write(DME);
					DT.Trace();
				}
			}
			return Image;
		}

		public bool IsExperimentOpen(string Name)
		{
			if (DataContainer==null)
			{
				throw new Exception("Data Manager not initalized");
			}
			// Element 1 is read as the list of open experiments, and a missing list is reported as
			// open.
			DMObject ExperimentList = Instance.Factory.GetElement(1);

			if (ExperimentList == null) return true;

			// Walks the children from last to first. Each child is disposed in the inner finally
			// whether it matched or not, and the list is disposed on every exit, including the
			// early return.
			try
			{
				int Count = ExperimentList.GetNumberOfChildren();

				string Lower = Name.ToLower();
				for (int i=Count-1; i >= 0; i--)
				{
					DMObject Element = ExperimentList.GetChild(i);
					try
					{
						if (Element is DMExperiment)
						{
							DMExperiment Exp = (DMExperiment) Element;
							// The match ignores case, so "D:\Data\Exp1" matches "d:\data\EXP1".
							if (Lower.CompareTo(Exp.GetPath().ToLower()) == 0)
							{
								return true;
							}
						}
					}
					finally
					{
						if (Element != null)
							Element.Dispose();
					}
				}
			}
			finally
			{
				ExperimentList.Dispose();
			}

			return false;
		}
		
	}
}
