/*
 * Declares four small marshalling classes and the detector state node. AOTFValues, AOBSValues,
 * MirrorSliderValue and PMTActiveValue are sequential-layout classes whose public fields form a
 * flat record, and each has a Clone that copies every field into a fresh instance.
 * ServerStateNode_Detector registers one named entry per public field in its constructor, each
 * with a default value. It then registers a single dynamic child connection under the filter
 * node's name, and CreateDynamicChildNode supplies the ServerStateNode_Filter instances for it.
 */
using System;
using System.Runtime.InteropServices;
using TCSLIB;

namespace HWServerConnection
{
  // marshalling for AOTFValue
  [StructLayout(LayoutKind.Sequential)]
  public class AOTFValues : ICloneable
  {
    /// <summary>
    /// Sequential layout keeps these fields in declaration order when the object is marshalled, so
    /// adding, removing or reordering fields changes the record any native caller sees.
    /// </summary>
    public int eQualifier;
    public int nIndexOfChangedLaserLine;
    public bool bLowIsChanged;
    public double LaserIntensity;
    
    /// <summary>
    /// Builds a new instance and copies the four fields one by one; a field added to the class must
    /// also be copied here, or the clone keeps that field's default.
    /// </summary>
    public object Clone()
    {
      AOTFValues newval = new AOTFValues();
      newval.eQualifier = eQualifier;
      newval.nIndexOfChangedLaserLine = nIndexOfChangedLaserLine;
      newval.bLowIsChanged = bLowIsChanged;
      newval.LaserIntensity = LaserIntensity;
      return newval;
    }
  }
  
  // marshalling for AOBSValue
  [StructLayout(LayoutKind.Sequential)]
  public class AOBSValues : ICloneable
  {
    /// <summary>
    /// Same layout rule as above: the order of these three fields is the marshalled order.
    /// </summary>
    public int nLaserLine;      // laser line, identifies a cell in the laser matrix
    public int nIntensityDev;   // device intensity
    public double dIntensityWorld;  // world unit intensity

    /// <summary>
    /// Copies the laser line, device intensity and world intensity into a new instance; no other
    /// state exists to copy.
    /// </summary>
    public object Clone()
    {
      AOBSValues newval = new AOBSValues();
      newval.nLaserLine = nLaserLine;
      newval.nIntensityDev = nIntensityDev;
      newval.dIntensityWorld = dIntensityWorld;
      return newval;
    }
  }
  
  // marshalling for MirrorSliderValue
  [StructLayout(LayoutKind.Sequential)]
  public class MirrorSliderValue : ICloneable
  {
    public EChannel eChannel;
    public double wLeft;    // left border in world unit [nm], -1 for detector channel
    public double wRight;   // right border in world unit [nm], -1 for detector channel
    
    /// <summary>
    /// Returns a new instance with the channel and both borders assigned from this one.
    /// </summary>
    public object Clone()
    {
      MirrorSliderValue newval = new MirrorSliderValue();
      newval.eChannel = eChannel;
      newval.wLeft = wLeft;
      newval.wRight = wRight;
      return newval;
    }
  }
  
  // marshalling for setting SpectralPhotoMultiplierTypeDetectionActiveValue
  [StructLayout(LayoutKind.Sequential)]
  public class PMTActiveValue : ICloneable
  {
    public EChannel eChannel;
    public bool bActive;
    
    /// <summary>
    /// Copies the channel and the active flag into a new instance.
    /// </summary>
    public object Clone()
    {
      PMTActiveValue newval = new PMTActiveValue();
      newval.eChannel = eChannel;
      newval.bActive = bActive;
      return newval;
    }
  }
  
  /// <summary>
  /// Each entry field is assigned once in the constructor; fields typed ITSubjectEntryReadOnly get
  /// the same CreateConnectedEntry result as writable ones, and the field type alone limits callers
  /// to the read-only interface.
  /// </summary>
  public class ServerStateNode_Detector
    : ServerStateNode
  {
    public SoftwarePatterns.ITSubjectEntryReadOnly<int> Channel;
    public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsSPChannel;
    public SoftwarePatterns.ITSubjectEntryReadOnly<string> ChannelName;
    public SoftwarePatterns.ITSubjectEntryReadOnly<string> Channel2ndName;
    public SoftwarePatterns.ITSubjectEntryReadOnly<bool> Use2ndName;
    /// <summary>
    /// The two wavelength borders are writable, while the margin beside them is read-only.
    /// </summary>
    public SoftwarePatterns.ITSubjectEntry<double> LeftWaveLength;
    public SoftwarePatterns.ITSubjectEntry<double> RightWaveLength;
    public SoftwarePatterns.ITSubjectEntryReadOnly<double> WaveLengthMarginMin;
    /// <summary>
    /// HighVoltage is writable, and its Min, Max and Unit companions are read-only; with the
    /// defaults, value, min and max are all 0.0. Offset follows the same pattern.
    /// </summary>
    public SoftwarePatterns.ITSubjectEntry<double> HighVoltage;
    public SoftwarePatterns.ITSubjectEntryReadOnly<double> HighVoltageMin;
    public SoftwarePatterns.ITSubjectEntryReadOnly<double> HighVoltageMax;
    public SoftwarePatterns.ITSubjectEntryReadOnly<string> HighVoltageUnit;
    public SoftwarePatterns.ITSubjectEntry<double> Offset;
    public SoftwarePatterns.ITSubjectEntryReadOnly<double> OffsetMin;
    public SoftwarePatterns.ITSubjectEntryReadOnly<double> OffsetMax;
    public SoftwarePatterns.ITSubjectEntryReadOnly<string> OffsetUnit;
    public SoftwarePatterns.ITSubjectEntry<bool> IsActive;
    public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoReferenceCorrection;
    public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsReferenceUnit;
    public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsReferenceUnitActivatedForCorrection;
    public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsExternalRLDType;
    public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsInitialized;

    public SoftwarePatterns.ITSubjectEntry<string> DyeName;
    /// <summary>
    /// Read-only and writable flags are mixed here: IsFlimDetector is read-only, while
    /// IsFlimDetectorActive, IsHPDDetector and IsAPDDetector are writable.
    /// </summary>
    public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsFlimDetector;
    public SoftwarePatterns.ITSubjectEntry<bool> IsFlimDetectorActive;
    public SoftwarePatterns.ITSubjectEntry<bool> IsHPDDetector;
    public SoftwarePatterns.ITSubjectEntry<bool> IsAPDDetector;
    public SoftwarePatterns.ITSubjectEntry<bool> IsEnabled;
    public SoftwarePatterns.ITSubjectEntry<bool> IsOverloaded;
    public SoftwarePatterns.ITSubjectEntry<bool> CanDoPhotonCounting;
    public SoftwarePatterns.ITSubjectEntry<int> AcquisitionMode;
    public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoFilterCube;
    public SoftwarePatterns.ITSubjectEntry<string> FilterCubeName;
    /// <summary>
    /// CanDoTimeGate and the four limit entries are read-only; the activation flag, the pulse start
    /// and end, and the wavelength are writable. All the integer entries default to 0.
    /// </summary>
    public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoTimeGate;
    public SoftwarePatterns.ITSubjectEntry<bool> TimeGateActivated;
    public SoftwarePatterns.ITSubjectEntry<int> TimeGatePulseStart;
    public SoftwarePatterns.ITSubjectEntry<int> TimeGatePulseEnd;
    public SoftwarePatterns.ITSubjectEntryReadOnly<int> TimeGateMaxPulseOffset;
    public SoftwarePatterns.ITSubjectEntryReadOnly<int> TimeGateMaxPulseTime;
    public SoftwarePatterns.ITSubjectEntryReadOnly<int> TimeGateMinPulseTime;
    public SoftwarePatterns.ITSubjectEntryReadOnly<int> TimeGateMaxTotalTime;
    public SoftwarePatterns.ITSubjectEntry<int> TimeGateWavelength;

    /// <summary>
    /// Returns a constant. The constructor passes it to the base, and ServerStateNode_DetectorList
    /// uses it to name its dynamic child connection, so changing the string affects both.
    /// </summary>
    public static string StaticNodeName
    {
      get { return "Detector"; }
    }

    public ServerStateNode_Detector()
      : base(ServerStateNode_Detector.StaticNodeName)
    {
      // Each call pairs an entry name, spelled like its field, with a default: 0 for ints, 0.0d
      // for doubles, false for bools and an empty string for strings.
      Channel = CreateConnectedEntry<int>("Channel", 0);
      IsSPChannel = CreateConnectedEntry<bool>("IsSPChannel", false);
      ChannelName = CreateConnectedEntry<string>("ChannelName", "");
      Channel2ndName = CreateConnectedEntry<string>("Channel2ndName", "");
      Use2ndName = CreateConnectedEntry<bool>("Use2ndName", false);
      LeftWaveLength = CreateConnectedEntry<double>("LeftWaveLength", 0.0d);
      RightWaveLength = CreateConnectedEntry<double>("RightWaveLength", 0.0d);
      WaveLengthMarginMin = CreateConnectedEntry<double>("WaveLengthMarginMin", 0.0d);
      HighVoltage = CreateConnectedEntry<double>("HighVoltage", 0.0d);
      HighVoltageMin = CreateConnectedEntry<double>("HighVoltageMin", 0.0d);
      HighVoltageMax = CreateConnectedEntry<double>("HighVoltageMax", 0.0d);
      HighVoltageUnit = CreateConnectedEntry<string>("HighVoltageUnit", "");
      Offset = CreateConnectedEntry<double>("Offset", 0.0d);
      OffsetMin = CreateConnectedEntry<double>("OffsetMin", 0.0d);
      OffsetMax = CreateConnectedEntry<double>("OffsetMax", 0.0d);
      OffsetUnit = CreateConnectedEntry<string>("OffsetUnit", "");
      IsActive = CreateConnectedEntry<bool>("IsActive", false);
      CanDoReferenceCorrection = CreateConnectedEntry<bool>("CanDoReferenceCorrection", false);
      IsReferenceUnit = CreateConnectedEntry<bool>("IsReferenceUnit", false);
      IsReferenceUnitActivatedForCorrection = CreateConnectedEntry<bool>("IsReferenceUnitActivatedForCorrection", false);
      IsExternalRLDType = CreateConnectedEntry<bool>("IsExternalRLDType", false);
      IsInitialized = CreateConnectedEntry<bool>("IsInitialized", false);

      DyeName = CreateConnectedEntry<string>("DyeName", "");
      IsFlimDetector = CreateConnectedEntry<bool>("IsFlimDetector", false);
      IsFlimDetectorActive = CreateConnectedEntry<bool>("IsFlimDetectorActive", false);
      IsHPDDetector = CreateConnectedEntry<bool>("IsHPDDetector", false);
      IsAPDDetector = CreateConnectedEntry<bool>("IsAPDDetector", false);
      IsEnabled = CreateConnectedEntry<bool>("IsEnabled", false);
      IsOverloaded = CreateConnectedEntry<bool>("IsOverloaded", false);
      CanDoPhotonCounting = CreateConnectedEntry<bool>("CanDoPhotonCounting", false);
      AcquisitionMode = CreateConnectedEntry<int>("AcquisitionMode", 0);
      FilterCubeName = CreateConnectedEntry<string>("FilterCubeName", "");
      CanDoFilterCube = CreateConnectedEntry<bool>("CanDoFilterCube", false);
      CanDoTimeGate = CreateConnectedEntry<bool>("CanDoTimeGate", false);
      TimeGateActivated = CreateConnectedEntry<bool>("TimeGateActivated", false);
      TimeGatePulseStart = CreateConnectedEntry<int>("TimeGatePulseStart", 0);
      TimeGatePulseEnd = CreateConnectedEntry<int>("TimeGatePulseEnd", 0);
      TimeGateMaxPulseOffset = CreateConnectedEntry<int>("TimeGateMaxPulseOffset", 0);
      TimeGateMaxPulseTime = CreateConnectedEntry<int>("TimeGateMaxPulseTime", 0);
      TimeGateMinPulseTime = CreateConnectedEntry<int>("TimeGateMinPulseTime", 0);
      TimeGateMaxTotalTime = CreateConnectedEntry<int>("TimeGateMaxTotalTime", 0);
      TimeGateWavelength = CreateConnectedEntry<int>("TimeGateWavelength", 0);

      // create dynamic subnode connection (for filters)
      // only one connection will be created for all possible filters
      // based on a template filter node
      CreateDynamicChildrenConnection(ServerStateNode_Filter.StaticNodeName);
    }

    /// <summary>
    /// Returns a new ServerStateNode_Filter on each call, matching the filter node name given to
    /// CreateDynamicChildrenConnection; the two must name the same node type.
    /// </summary>
    public override ServerStateNode CreateDynamicChildNode()
    {
      return new ServerStateNode_Filter();
    }
  }
}
