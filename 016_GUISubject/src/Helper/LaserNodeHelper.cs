/*
 * Queries the laser and AOTF lists of the hardware server's confocal state tree. Every member
 * reads the live list from the root singleton on each call instead of caching it, filtering lasers
 * by type, light-source qualifier or pulse capability and AOTFs by type. Results come back as new
 * lists or counts.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using HWServerConnection;
using SoftwarePatterns;
using TCSLIB;

namespace GUISubject.Helper
{
    /// <summary>
    /// This static class contains the different helper functions which are used in the new FRAP GUI.
    /// </summary>
    public static class LaserNodeHelper
    {
        
        /// <summary>
        /// Returns a List of all <see cref="ServerStateNode_Laser" /> nodes with the given laser type.
        /// </summary>
        public static IList GetLaserNodes(EAotfQualifier eAotfQualifier)
        {
            // LaserType is compared with the integer value of the AOTF qualifier; the list is
            // returned through the non-generic IList.
            List<ServerStateNode_Laser> laserList = new List<ServerStateNode_Laser>();

            foreach (ServerStateNode_Laser slLaser in HWServerConnection.ServerStateNode_Root.Instance.Confocal.LaserList)
            {
                if (slLaser.LaserType.Value == (int)eAotfQualifier)
                {
                    laserList.Add(slLaser);
                }        
            }
            return laserList;
        }

        /// <summary>
        /// Returns an ArrayList of all <see cref="ServerStateNode_Laser" /> nodes with the given <paramref name="LSQ" />.
        /// </summary>
        /// <param name="LSQ"><see cref="ELightSourceQualifier" /> which is used to find the laser nodes.</param>
        /// <remarks>If only one node with the given <paramref name="LSQ" /> should be returned use <see cref="GetSingleLaserNode" />.
        /// </remarks>
        public static ArrayList GetLaserNodes(ELightSourceQualifier LSQ)
        {
            ArrayList laserList = new ArrayList();

            foreach (ServerStateNode_Laser slLaser in HWServerConnection.ServerStateNode_Root.Instance.Confocal.LaserList)
            {
                if (slLaser.LightSourceQualifier.Value == (int)LSQ)
                {
                    laserList.Add(slLaser);
                }
            }
            return laserList;
        }

        /// <summary>
        /// Returns the laser node which belongs to the given <paramref name="LSQ" />.
        /// </summary>
        /// <param name="LSQ"><see cref="ELightSourceQualifier" /> which is used to find the laser node. There sound be only one laser node with the given qualifier.</param>
        /// <remarks>This method asumes that only one laser node with this qulifier is available.</remarks>
        public static ServerStateNode_Laser GetSingleLaserNode(ELightSourceQualifier LSQ)
        {
            ArrayList laserList;
            ServerStateNode_Laser laserNode = null;
	        
	        // Returns null both when no laser and when more than one laser has the qualifier.
	        laserList = LaserNodeHelper.GetLaserNodes(LSQ);
	        if (laserList.Count == 1)
	        {
		        laserNode = (ServerStateNode_Laser)laserList[0];
	        }
	        return laserNode;
        }

        public static List<EAotfQualifier> AOTFQualifiersReversed
        {
            get
            {
                // Builds a new list on each get, holding every enum value in the reverse of the
                // order Enum.GetValues returns.
                Array values = Enum.GetValues(typeof(EAotfQualifier));
                Array.Reverse(values);
                List<EAotfQualifier> qualifiers = new List<EAotfQualifier>();
                foreach (EAotfQualifier qualifier in values)
                {
                    qualifiers.Add(qualifier);
                }
                return qualifiers;
            }
        }

        public static ServerStateNode_AOTF GetAOTFNode(EAotfQualifier AotfQualifier)
        {
            // Returns the first AOTF of the given type, or null if there is none.
            foreach (ServerStateNode_AOTF aotf in HWServerConnection.ServerStateNode_Root.Instance.Confocal.AOTFList)
	        {
		        if (aotf.AOTFeType.Value == (int)AotfQualifier)
                {
                    return aotf;
                }
	        }
            return null;
        }

        /// <summary>
        /// Counts the laser lines of all AOTFs of the given type; e.g. two matching AOTFs with 3
        /// and 2 lines give 5.
        /// </summary>
        public static int GetAOTFLineCount(EAotfQualifier AotfQualifier)
        {
            int i = 0;
            foreach (ServerStateNode_AOTF aotf in HWServerConnection.ServerStateNode_Root.Instance.Confocal.AOTFList)
            {
                foreach (ServerStateNode_AOTFLaserLine tmpLaserLine in aotf)
                {
                    if (aotf.AOTFeType.Value == (int)AotfQualifier)
                    {
                        i++;
                    }
                }
            }
            return i;
        }

        public static int LaserNodeCount
        {
            get { return HWServerConnection.ServerStateNode_Root.Instance.Confocal.LaserList.Count; }
        }

        /// <summary>
        /// Returns true if the Laser Line is enabled, false if it is disabled.
        /// </summary>
        public static bool LaserLineEnabled (int WaveLen, ELightSourceQualifier LSQ)
        {
            // The first laser whose range covers the wavelength decides the result.
            ArrayList laserList = LaserNodeHelper.GetLaserNodes(LSQ);
            foreach (ServerStateNode_Laser lNode in laserList)
            {
                // Because && binds tighter than ||, a node matches when the wavelength is within
                // [min, max] inclusive, or when it equals the pump wavelength and the qualifier is
                // argon.
                if ((WaveLen >= lNode.WavelengthMin.Value) && (WaveLen <= lNode.WavelengthMax.Value) || (((WaveLen == lNode.PumpWavelength.Value) && (LSQ == ELightSourceQualifier.Laser_ARGON))))
                {
                    // Manually powered lasers count as enabled whatever their power state.
                    if (lNode.IsManualPowered.Value)
                    {
                        return true;
                    }
                    else
                    {
                        return lNode.PowerState.Value;
                    }
                }
            }
            // A wavelength that no laser covers is reported as enabled.
            return true;
        }

        /// <summary>
        /// Returns true if white light is contained, false di not.
        /// </summary>
        public static bool WhiteLightCheck ()
        {
            // White light counts as present when any AOTF is of the SUPERK type.
            foreach (ServerStateNode_AOTF aotf in HWServerConnection.ServerStateNode_Root.Instance.Confocal.AOTFList)
            {
                if (aotf.AOTFeType.Value == (int)EAotfQualifier.eAOTF_SUPERK)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool CanDoPie()
        {
            // Needs at least two lasers that can pulse.
            return (GetPulsedLaserCount() >= 2);
        }

        public static int GetPulsedLaserCount()
        {
            int num = 0;
            foreach (HWServerConnection.ServerStateNode_Laser aotf in HWServerConnection.ServerStateNode_Root.Instance.Confocal.LaserList)
            {
                if (aotf.CanDoPulseFreq.Value == true)
                {
                    num++;
                }
            }
            return num;
        }

        public static List<int> GetPulsedFrequencies()
        {
            List<int> Frequencies = new List<int>();
            foreach (HWServerConnection.ServerStateNode_Laser laser in HWServerConnection.ServerStateNode_Root.Instance.Confocal.LaserList)
            {
                if (laser.CanDoPulseFreq.Value == true)
                {
                    // Frequencies from all pulse-capable lasers are concatenated in list order;
                    // duplicates are kept.
                    foreach (int freq in laser.FrequencyList.Value)
                    {
                        Frequencies.Add(freq);
                    }
                }
            }
            return Frequencies;
        }
        public static string LaserTuningStatusToString(object value)
        {
            string status = "";
            // Only boxed int values are mapped; null or any other type yields an empty string.
            if ((value != null) && (value.GetType() == typeof(int)))
            {
                ELaserTuningStatus tuningStatus = (ELaserTuningStatus)value;
                switch (tuningStatus)
                {
                    case ELaserTuningStatus.eLaserTuningStatus_OK:
                        status = "ok";
                        break;
                    case ELaserTuningStatus.eLaserTuningStatus_TUNING:
                        status = "tuning";
                        break;
                    case ELaserTuningStatus.eLaserTuningStatus_OPTIMIZING:
                        status = "optimizing";
                        break;
                    case ELaserTuningStatus.eLaserTuningStatus_BYPASS:
                        status = "bypass";
                        break;
                    case ELaserTuningStatus.eLaserTuningStatus_OUT_OF_RANGE:
                        status = "out of range";
                        break;
                    case ELaserTuningStatus.eLaserTuningStatus_NOT_CONNECTED:
                        status = "not connected";
                        break;
                    case ELaserTuningStatus.eLaserTuningStatus_ADJUSTING:
                        status = "adjusting";
                        break;
                    case ELaserTuningStatus.eLaserTuningStatus_WAIT_FOR_PUMP:
                        status = "wait for pump";
                        break;
                    case ELaserTuningStatus.eLaserTuningStatus_NO_PUMP:
                        status = "no pump";
                        break;
                    case ELaserTuningStatus.eLaserTuningStatus_TUNING_OFF:
                        status = "tuning off";
                        break;
                    case ELaserTuningStatus.eLaserTuningStatus_RECOVER:
                        status = "recover";
                        break;
                    default:
                        // Any value not listed above shows as "step" plus its number, e.g. value v
                        // gives "step v".
                        status = "step " + value.ToString();
                        break;

                }
            }
            return status;
        }
    }
}
