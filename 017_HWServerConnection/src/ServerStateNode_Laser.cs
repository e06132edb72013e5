/*
 * Mirrors one laser of the laser list, where ServerStateNode_LaserList builds one of these per
 * laser through CreateDynamicChildNode. The constructor creates ten named entries. Only PowerState
 * is exposed as a writable ITSubjectEntry; the other nine are exposed as read-only entries.
 */
using System;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Mirror of one "Laser" node of the laser list.
    /// </summary>
    public class ServerStateNode_Laser : ServerStateNode
    {
        public static string StaticNodeName { get { return "Laser"; } }

        public ServerStateNode_Laser()
            : base(StaticNodeName)
        {
            LaserName = CreateConnectedEntry<string>("LaserName", "");
            // The enum-valued entries are held as int, with 0 as start value, and not as the
            // TCSLIB enum types their field comments name.
            LaserType = CreateConnectedEntry<int>("LaserType", 0);
            LightSourceQualifier = CreateConnectedEntry<int>("LightSourceQualifier", 0);
            PowerState = CreateConnectedEntry<bool>("PowerState", false);
            IsManualPowered = CreateConnectedEntry<bool>("IsManualPowered", false);
            // Both range bounds start at 0, so a laser reads as the range 0 to 0 until these
            // entries hold other values.
            WavelengthMin = CreateConnectedEntry<int>("WavelengthMin", 0);
            WavelengthMax = CreateConnectedEntry<int>("WavelengthMax", 0);
            PumpWavelength = CreateConnectedEntry<int>("PumpWavelength", 0);
            CanDoPulseFreq = CreateConnectedEntry<bool>("CanDoPulseFreq", false);
            // The start value is a zero-length int array, so the entry holds an empty list rather
            // than null before any frequencies arrive.
            FrequencyList = CreateConnectedEntry<Array>("FrequencyList", Array.CreateInstance(typeof(int), 0));
        }

        public ITSubjectEntryReadOnly<string> LaserName;
        /// <summary>
        /// The laser's TCSLIB.EAotfQualifier.
        /// </summary>
        public ITSubjectEntryReadOnly<int> LaserType;
        /// <summary>
        /// The laser's TCSLIB.ELightSourceQualifier.
        /// </summary>
        public ITSubjectEntryReadOnly<int> LightSourceQualifier;
        public ITSubjectEntry<bool> PowerState;
        public ITSubjectEntryReadOnly<bool> IsManualPowered;
        public ITSubjectEntryReadOnly<int> WavelengthMin;
        public ITSubjectEntryReadOnly<int> WavelengthMax;
        public ITSubjectEntryReadOnly<int> PumpWavelength;
        public ITSubjectEntryReadOnly<bool> CanDoPulseFreq;
        /// <summary>
        /// Pulse frequencies (int) of a pulsed laser.
        /// </summary>
        public ITSubjectEntryReadOnly<Array> FrequencyList;
    }
}
