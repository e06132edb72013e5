/*
 * Maps AOTF device ids and temperature compensation modes to display names and back, using static
 * Hashtables that are built the first time any lookup method runs. Failed lookups fall back to
 * fixed values instead of throwing: "Name not defined", short.MaxValue, "not defined" or 0xFFFF.
 * IsCTIDriver treats a name as a CTI driver when it appears among the id table's names and is not
 * the generic "AOTF".
 */
using System;
using System.Collections;

namespace ObraDex.HWInterface
{
  /// <summary>
  /// Short description of CAOTFIDs.
  /// </summary>
  public class CAOTFIDs
  {
	  #region Enums

    #region eAOTFID
    /// <summary>
    /// These values match the keys CreateIDList puts into ID_AOTFName.
    /// </summary>
    public enum eAOTFID: short
	  {
		  AOTF				    = -1,

      UVAOTF			    =  0,

      VisibleAOTF			=  1,

      AOBSCrystal1    =  2,

      AOBSCrystal2    =  3,

	    IRAOTF          =  4,       

      WLLAOTF			    =  5,

      UVAOTFExt       =  6,

      VisibleAOTFExt	=  7
      
    };  // end eAOTFID
    #endregion
    #region eAOTFTempCompMode
	  /// <summary>
	  /// These values match the ushort keys CreateCompIDList puts into AOTFTempCompensation.
	  /// </summary>
	  public enum eAOTFTempCompMode: ushort
	  {
	    NOTPOSSIBLE	      = 0,

      NOTEMPSENOR       = 1,

      NOTCALIBRATED     = 2,

      CALIBRATED        = 3
      
    };  // end eAOTFTempCompMode
    #endregion
    
    #endregion


    #region constructor
    public CAOTFIDs()
    {
    } // end CAOTFIDs
    #endregion

    #region function

    /// <summary>
    /// create hash table
    /// </summary>
    private static void CreateIDList()
    {    

      // Both id tables are built together on first use and never rebuilt, so they always stay in
      // step.
      if(ID_AOTFName == null)
	    {

        ID_AOTFName = new Hashtable();
        AOTFName_ID = new Hashtable();


        ID_AOTFName.Add((short)-1,"AOTF");
        AOTFName_ID.Add("AOTF",(short)-1);

        ID_AOTFName.Add((short)0,"UV AOTF");
        AOTFName_ID.Add("UV AOTF",(short)0);

        ID_AOTFName.Add((short)1,"Visible AOTF");
        AOTFName_ID.Add("Visible AOTF",(short)1);

        ID_AOTFName.Add((short)2,"AOBS Crystal(1)");
        AOTFName_ID.Add("AOBS Crystal(1)",(short)2);

        ID_AOTFName.Add((short)3,"AOBS Crystal(2)");
        AOTFName_ID.Add("AOBS Crystal(2)",(short)3);

        ID_AOTFName.Add((short)4,"IR AOTF");
        AOTFName_ID.Add("IR AOTF",(short)4);

        ID_AOTFName.Add((short)5,"WLL AOTF");
        AOTFName_ID.Add("WLL AOTF",(short)5);

        ID_AOTFName.Add((short)6,"UV AOTF Ext");
        AOTFName_ID.Add("UV AOTF Ext",(short)6);

        ID_AOTFName.Add((short)7,"Visible AOTF Ext");
        AOTFName_ID.Add("Visible AOTF Ext",(short)7);
        
      }
    } // end CreateIDList
    
    private static void CreateCompIDList()
    {    
      if(AOTFTempCompensation == null)
	    {


        // One table holds both directions, ushort mode to text and text to ushort mode. Hashtable
        // compares boxed keys by type and value, so a lookup must use the same key type that was
        // added.
        AOTFTempCompensation = new Hashtable();

        AOTFTempCompensation.Add((int)-1,"error");
        
        AOTFTempCompensation.Add((ushort)0,"not possible");
        AOTFTempCompensation.Add("not possible",(ushort)0);

        AOTFTempCompensation.Add((ushort)1,"no TempSensor found");
        AOTFTempCompensation.Add("no TempSensor found",(ushort)1);
        
        AOTFTempCompensation.Add((ushort)2,"not calibrated");
        AOTFTempCompensation.Add("not calibrated",(ushort)2);
        
        AOTFTempCompensation.Add((ushort)3,"calibrated");
        AOTFTempCompensation.Add("calibrated",(ushort)3);
      }
    } // end CreateCompIDList

    public static String IDtoString(short nID)
    {
      CreateIDList();

      try
      {
        // Every short except 32767 is looked up. 32767, the value StringtoID returns on failure,
        // maps to "Name not defined", while an unknown id such as 8 returns null from the
        // Hashtable.
        if(nID < short.MaxValue)
        {
          return (String)ID_AOTFName[nID];
        }
		    else
        {
          return "Name not defined";
        }
      }

      catch
      {
        return "Name not defined";
      }

    } // end IDtoString


    public static short StringtoID(String FName)
    {
      CreateIDList();

      try
      {
		    // An unknown name makes the indexer return null, and unboxing null throws; a null name
		    // throws from the indexer. Both are caught and give short.MaxValue.
		    return(short)AOTFName_ID[FName];
      }

      catch
      {
        return short.MaxValue;
      }
    } // end StringtoID
    
    public static Boolean IsCTIDriver(String sName)
    {
      //make sure the hashlist has been created
      CreateIDList();

      try
      {
        // ContainsValue searches the values linearly. Example: "WLL AOTF" gives true, while "AOTF"
        // and names not in the table give false.
        if((ID_AOTFName.ContainsValue(sName) == true) && (sName != "AOTF"))
        {
          return true;
        }
        else
        {
          return false;
        }
      }

      catch
      {
        return false;
      }
    } // end IsCTIDriver

    public static String CompIDtoString(ushort nCompID)
    {
      //make sure the hashlist has been created
      CreateCompIDList();


      try
      {
        // The ushort parameter matches the boxed ushort keys, so modes 0-3 find their text; any
        // other value yields null.
        String sRet = (String)AOTFTempCompensation[nCompID];
        return sRet;
      }

      catch
      {
        return "not defined";
      }
    } // end CompIDtoString
    
    public static int StringtoCompID(String FName)
    {
      //make sure the hashlist has been created
      CreateCompIDList();

      try
      {
        // An unknown name unboxes null and throws, and the catch returns 0xFFFF (65535), which no
        // mode uses.
        return (ushort)AOTFTempCompensation[FName];
      }

      catch
      {
        return (int)0xFFFF;
      }
    } // end StringtoCompID

    #endregion
    
    private static Hashtable ID_AOTFName;
    private static Hashtable AOTFName_ID;
    private static Hashtable AOTFTempCompensation;

  } // end class
}  // end namespace
