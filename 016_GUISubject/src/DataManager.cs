using System;

using CommonDataStructures;

using TaldeVel;

using SoftwarePatterns;

namespace GUISubject {
  /// <summary>
  /// Summary description for DataManager.
  /// </summary>
  public class DataManager : IDisposable {
    public DataContainerClient DataContainer = null;
    DataManagerCallBackHandler DCCallBackHandler = null;
    bool m_bInitalized = false;
    bool m_bInterfacesInitalized = false;

    /// <summary>
    /// This property contains the Application name used for the 
    /// Data Manager logon process.
    /// </summary>
    public static String DCApplicationName {
      get {
        return "LAS AF";
      }
    }

    DataManager() {
    }

    ~DataManager() {
    }

    /// <summary>
    /// The singleton instance of this class.
    /// </summary>
    public static DataManager Instance {
        get {
          return m_Instance;
        }
    }
    /// <summary>
    /// Created once, when the type is first used. The constructor is private, so this is the only
    /// instance.
    /// </summary>
    static readonly DataManager m_Instance = new DataManager();

    /// <summary>
    /// Set the name of the (V2.5) log file.  Version 2.5 is used if m_sLogFileName is not "".
    /// </summary>
    /// <param name="LogFileName">C AnsiString</param>
    public static void SetLogFileName(String LogFileName) {
      DataContainerClient.SetLogFileName(LogFileName);
    }

    /// <summary>
    /// This method temporary allocates memory for the buffer manager to avoid
    /// a memory segmentation, before to restore a large experiment.
    /// </summary>
    public static void AllocVirtualMemoryForStartUp(){
      DataContainerClient.AllocVirtualMemoryForStartUp();
    }
    /// <summary>
    /// This method releases the allocated memory for the buffer manager.
    /// </summary>
    public static void FreeVirtualMemoryForStartUp(){
      DataContainerClient.FreeVirtualMemoryForStartUp();
    }

    /// <summary>
    /// This method initializes the DataContainer. It can be called 
    /// by the System after the registration process ends.
    /// </summary>
    public void Init() {
      try {
        if (m_bInitalized)
          return;
        m_bInitalized = true;
        // The flag is set before connecting, so any later call returns at once, even if this
        // attempt throws.
        if (!DataContainerClient.CreateAndInitInstance())
          throw new Exception("Can't connect to the Data Container");

        DataContainer = DataContainerClient.Instance();

        // set the temporary directory to something other than c:\temp!! or d:\temp!!
        for (int i = 0; i < 3; i++) {
          try {
            if (i== 1) {
              DataContainer.SetTempDirPath("d:\\temp");
            } else if (i == 2) {
              DataContainer.SetTempDirPath("c:\\temp");
            }
            DataContainer.GetFreeDiskSpace();
            // if no exception then stop retrying
            break;
          } catch (Exception exc) {
            DebugTracer trace = new DebugTracer();
            trace.WriteLine("DM Init (I={0})",i);
            trace.Write(exc);
            trace.Trace();
          }
        }
        // mark the connection
        DataContainer.LogOn(Environment.UserName, DCApplicationName);
        // If a COMException occurs, we stop the startup.

        DCCallBackHandler = new DataManagerCallBackHandler(DataContainer);

        ExperimentManager.Init();
      } catch (Exception e) {
        throw e;
      }
    }

    /// <summary>
    /// Suported IDL method.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    
    /// <summary>
    /// This should be legacy method, deprecated by C# version. 
    /// Logs off from Data Manager. 
    /// </summary>
    public void LogOff() {
      if (DataContainer != null) {
        DataContainer.LogOff();
      }
    }
    /// <summary>
    /// Services exit in the reverse order of InitInterfaces and Init. The callback handler is
    /// released before the data container it was built on.
    /// </summary>
    void Dispose(Boolean disposing) {
      SpectralDataBaseManager.Exit();
      GUISubject.Commands.LIFBrowserManager.Exit();
      InterfaceManager.Exit();
      ExperimentManager.Exit();
      if (DCCallBackHandler != null) {
        DCCallBackHandler.Dispose();
        DCCallBackHandler = null;
      }
      if (DataContainer != null) {
        DataContainer.Dispose();
      }
    }


    public void InitInterfaces() {
      try {
        if (m_bInterfacesInitalized)
          return;
        // Set before the managers start, so a failed start is not retried. Dispose stops these
        // three in reverse order.
        m_bInterfacesInitalized = true;
        InterfaceManager.Init();
        SpectralDataBaseManager.Init();
        GUISubject.Commands.LIFBrowserManager.Init();
      } catch (Exception e) {
        throw e;
      }
    }

    public DMObjectFactory Factory {
      get {
        // Throws until Init has set DataContainer.
        if (DataContainer == null) {
          throw new Exception("Data Manager not initialized");
        }
        return DataContainer.GetFactory();
      }
    }

    /// <summary>
    /// Returns a DMObject by ID.
    /// </summary>
    /// <param name="ElementID">DM ElementID</param>
    /// <returns>An instance of DMObject</returns>
    public static DMObject GetElement(int ElementID) {
      return Instance.Factory.GetElement(ElementID);
    }

    /// <summary>
    /// Swallows every exception, so an unknown ID and a failed lookup both give null.
    /// </summary>
    public static DMObject GetElementWithoutException(int ElementID) {
      try {
        return GetElement(ElementID);
      } catch { }

      return null; // ElementID not found
    }

    public static Type GetElementAs<Type>(int ElementID) where Type : DMObject {
      DMObject obj = Instance.Factory.GetElement(ElementID);
      // A result of another type is disposed here, so the caller gets null and nothing left to
      // release. A null element also gives null.
      if (obj is Type) {
        return (Type)obj;
      }
      if (obj != null) {
        obj.Dispose();
      }
      return null;
    }

    public static Type GetElementWithoutExceptionAs<Type>(int ElementID) where Type : DMObject {
      try {
        return GetElementAs<Type>(ElementID);
      } catch { }
      return null;
    }

    /// <summary>
    /// Returns a DMImage by ID or null if the ElementID doesn't refer to an image.
    /// It doens't throw any exception.
    /// </summary>
    /// <param name="ID">DM ElementID</param>
    /// <returns>An instance of DMImage if is valid or null otherwise</returns>
    public static DMImage RetrieveImage(int ID) {
      DMImage pImage = null;
      // IDs of zero or below return null without querying the store.
      if (ID>0) {
        try {
          DMObject pObject = GetElement(ID);
          pImage = pObject as DMImage;
          // An element that is not an image is disposed, since only the image is handed back.
          if (pObject!=null && pImage ==null)
            pObject.Dispose();

        } catch (DMException Ex) {
          DebugTracer trace = new DebugTracer();
          trace.Write(Ex);
          trace.Trace();
        }
      }
      return pImage;
    }
    public static DMGISTEventList RetrieveGISTEventList(int ID){
      DMGISTEventList pList = null;
      if (ID>0) {
        try {
          DMObject pObject = GetElement(ID);
          pList = pObject as DMGISTEventList;
          if (pObject!=null && pList ==null)
            pObject.Dispose();
        } catch (DMException Ex) {
          DebugTracer trace = new DebugTracer();
          trace.Write(Ex);
          trace.Trace();
        }
      }
      return pList;
    }

    /// <summary>
    /// Returns a DMImage by ID with minimum Dims or null if the ElementID doesn't refer to an image.
    /// It doens't throw any exception.
    /// </summary>
    /// <param name="ID">DM ElementID</param>
    /// <param name="MinimumNrOfDims">Minimum number on Dimension in a valid image</param>
    /// <returns>An instance of DMImage if is valid or null otherwise</returns>
    public static DMImage RetrieveImage(int ID, int MinimumNrOfDims) {
      DMImage pImage = RetrieveImage(ID);
      if (pImage==null) return null;
		
      DMImageDescription ImageDesc = pImage.GetImageDescription();
      // An image with too few dimensions is disposed before returning null. For example, a
      // 2-dimension image with MinimumNrOfDims 3 gives null.
      if (ImageDesc.NumberOfDimensions<MinimumNrOfDims) {
        pImage.Dispose();
        return null;
      }
      return pImage;
    }

    public Boolean IsExperimentOpen(String Name) {
      if (DataContainer == null) {
        throw new Exception("Data Manager not initialized");
      }
      // Element 1 is the parent whose children are searched. If it is missing, the method reports
      // an open experiment.
      DMObject FdsObj = Instance.Factory.GetElement(1);

      if (FdsObj == null)
        return true;

      try {
        int NumChildren = FdsObj.GetNumberOfChildren();
        String nameLower = Name.ToLower();
        for (int i = NumChildren-1; i >= 0 ; i--) {
          DMObject obj = FdsObj.GetChild(i);
          try {
            if (obj is DMExperiment) {
              DMExperiment Exp = (DMExperiment)obj;
              // The comparison ignores case and uses the full experiment path, so "C:\A.lif" matches
              // "c:\a.LIF".
              if (nameLower.CompareTo(Exp.GetPath().ToLower())== 0)
                return true;
            }
          } finally {
            if (obj != null)
              obj.Dispose();
          }
        }
      } finally {
        FdsObj.Dispose();
      }

      return false;
    }
  }
}
