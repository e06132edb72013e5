/*
 * Holds the state of a stage tile scan as named entries created in the constructor. The entries
 * fall into groups: point marking and clearing, scan field size and map calculation, merge
 * settings, a uniform random sampling list with its intervals and offsets, point files, and
 * overlap and stitching options. Array-valued entries get defaults built at the start of the
 * constructor. Several entries default to 1 or -1 rather than zero, and two merge-related flags
 * default to true.
 */
using System;
using System.Windows.Forms;
using TCSLIB;

namespace HWServerConnection
{
  public class ServerStateNode_StageTileScan
    : ServerStateNode
  {
    /// <summary>
    /// Most entries are writable; ClearPoint, the two position lists, the image sizes, IsAF6000LX
    /// and the two random offsets are read-only.
    /// </summary>
    public SoftwarePatterns.ITSubjectEntry<bool> MarkPosition;
    public SoftwarePatterns.ITSubjectEntryReadOnly<bool> ClearPoint;
    public SoftwarePatterns.ITSubjectEntry<bool> ClearAllPoints;
    public SoftwarePatterns.ITSubjectEntry<bool> CalculateMap;
    public SoftwarePatterns.ITSubjectEntry<bool> KeepImages;
    public SoftwarePatterns.ITSubjectEntry<bool> MergeImages;
    public SoftwarePatterns.ITSubjectEntry<int> ScanFieldX;
    public SoftwarePatterns.ITSubjectEntry<int> ScanFieldY;
    public SoftwarePatterns.ITSubjectEntry<int> IndexClearPoint;
    /// <summary>
    /// These are typed as System.Array, not as a typed array, so readers must cast elements; with
    /// the default, each element is a double.
    /// </summary>
    public SoftwarePatterns.ITSubjectEntryReadOnly<System.Array> PositionListTileScan;
    public SoftwarePatterns.ITSubjectEntryReadOnly<System.Array> PositionMapListTileScan;
    public SoftwarePatterns.ITSubjectEntry<int> ErrCodeTileScan;
    public SoftwarePatterns.ITSubjectEntryReadOnly<double> ImageSizeX;
    public SoftwarePatterns.ITSubjectEntryReadOnly<double> ImageSizeY;
    public SoftwarePatterns.ITSubjectEntry<double> CorrectionAxisX;
    public SoftwarePatterns.ITSubjectEntry<double> CorrectionAxisY;
    public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsAF6000LX;
    public SoftwarePatterns.ITSubjectEntry<bool> RunMapUnidirectional;
    public SoftwarePatterns.ITSubjectEntry<bool> IsFactoryMergeSettings;
    public SoftwarePatterns.ITSubjectEntry<bool> MergeSettingsXaxes;
    public SoftwarePatterns.ITSubjectEntry<bool> MergeSettingsYaxes;
    public SoftwarePatterns.ITSubjectEntry<bool> MergeSettingsSwapXYaxes;

    /// <summary>
    /// The sampling list holds Int32 elements by default, and the two integer entries after it each
    /// name one element index.
    /// </summary>
    public SoftwarePatterns.ITSubjectEntry<System.Array> UniformRandomSamplingList;
    public SoftwarePatterns.ITSubjectEntry<int> SetElementUniformRandomSList;
    public SoftwarePatterns.ITSubjectEntry<int> ResetElementUniformRandomSList;
    public SoftwarePatterns.ITSubjectEntry<bool> IsUniformRandomSListActived;

    public SoftwarePatterns.ITSubjectEntry<string> FileNamePoints;
    public SoftwarePatterns.ITSubjectEntry<bool> LoadPointsfromFile;
    public SoftwarePatterns.ITSubjectEntry<bool> SavePointsToFile;
    public SoftwarePatterns.ITSubjectEntry<double> RandomValueCol;
    public SoftwarePatterns.ITSubjectEntry<double> RandomValueRaw;
    public SoftwarePatterns.ITSubjectEntry<int> IntervalURSCols;
    public SoftwarePatterns.ITSubjectEntry<int> IntervalURSRaws;
    public SoftwarePatterns.ITSubjectEntryReadOnly<double> RandomOffsetColMicrons;
    public SoftwarePatterns.ITSubjectEntryReadOnly<double> RandomOffsetRawMicrons;

    /// <summary>
    /// Minimum and set overlap percentages are separate entries for each axis; all four default to
    /// 0.0d, as do the two manual overlaps.
    /// </summary>
    public SoftwarePatterns.ITSubjectEntry<double> MinimumPercentageOverlapX;
    public SoftwarePatterns.ITSubjectEntry<double> SetPercentageOverlapX;
    public SoftwarePatterns.ITSubjectEntry<double> MinimumPercentageOverlapY;
    public SoftwarePatterns.ITSubjectEntry<double> SetPercentageOverlapY;
    public SoftwarePatterns.ITSubjectEntry<double> SetOverlapXmanual;
    public SoftwarePatterns.ITSubjectEntry<double> SetOverlapYmanual;
    public SoftwarePatterns.ITSubjectEntry<bool> IsAutoStiching;
    public SoftwarePatterns.ITSubjectEntry<int> ApplyAsymmetry;

    public SoftwarePatterns.ITSubjectEntry<bool> IsMergeImagesRunning;

    public static string StaticNodeName
    {
      get { return "StageTileScan"; }
    }

    public ServerStateNode_StageTileScan()
      : base(ServerStateNode_StageTileScan.StaticNodeName)
    {
      // A one-element double array, so its single element is 0.0.
      System.Array PosList = System.Array.CreateInstance(typeof(System.Double), 1);

      // A zero-length Int32 array, so the sampling list starts empty.
      System.Array UnifRandList = System.Array.CreateInstance(typeof(System.Int32), 0);

      MarkPosition = CreateConnectedEntry<bool>("MarkPosition", false);
      ClearPoint = CreateConnectedEntry<bool>("ClearPoint", false);
      ClearAllPoints = CreateConnectedEntry<bool>("ClearAllPoints", false);
      CalculateMap = CreateConnectedEntry<bool>("CalculateMap", false);
      KeepImages = CreateConnectedEntry<bool>("KeepImages", false);
      MergeImages = CreateConnectedEntry<bool>("MergeImages", false);
      // Both scan field counts start at 1, giving a 1 by 1 field by default.
      ScanFieldX = CreateConnectedEntry<int>("ScanFieldX", 1);
      ScanFieldY = CreateConnectedEntry<int>("ScanFieldY", 1);
      IsAF6000LX = CreateConnectedEntry<bool>("IsAF6000LX", false);
      // The error code and the clear-point index default to 1, not 0.
      ErrCodeTileScan = CreateConnectedEntry<int>("ErrCodeTileScan", 1);
      IndexClearPoint = CreateConnectedEntry<int>("IndexClearPoint", 1);
      // The same PosList object is passed as the default to both position list entries.
      PositionListTileScan = CreateConnectedEntry<System.Array>("PositionListTileScan", PosList);
      PositionMapListTileScan = CreateConnectedEntry<System.Array>("PositionMapListTileScan", PosList);
      ImageSizeX = CreateConnectedEntry<double>("ImageSizeX", 0);
      ImageSizeY = CreateConnectedEntry<double>("ImageSizeY", 0);
      CorrectionAxisX = CreateConnectedEntry<double>("CorrectionAxisX", 0);
      CorrectionAxisY = CreateConnectedEntry<double>("CorrectionAxisY", 0);
      RunMapUnidirectional = CreateConnectedEntry<bool>("RunMapUnidirectional", false);

      // Factory merge settings default to true, while the three per-axis merge flags below default
      // to false.
      IsFactoryMergeSettings = CreateConnectedEntry<bool>("IsFactoryMergeSettings", true);
      MergeSettingsXaxes = CreateConnectedEntry<bool>("MergeSettingsXaxes", false);
      MergeSettingsYaxes = CreateConnectedEntry<bool>("MergeSettingsYaxes", false);
      MergeSettingsSwapXYaxes = CreateConnectedEntry<bool>("MergeSettingsSwapXYaxes", false);

      UniformRandomSamplingList = CreateConnectedEntry<Array>("UniformRandomSamplingList", UnifRandList);
      // Defaults to -1; the reset counterpart below defaults to 0.
      SetElementUniformRandomSList = CreateConnectedEntry<int>("SetElementUniformRandomSList", -1);
      ResetElementUniformRandomSList = CreateConnectedEntry<int>("ResetElementUniformRandomSList", 0);
      IsUniformRandomSListActived = CreateConnectedEntry<bool>("IsUniformRandomSListActived", false);

      FileNamePoints = CreateConnectedEntry<string>("FileNamePoints", "");
      LoadPointsfromFile = CreateConnectedEntry<bool>("LoadPointsfromFile", false);
      SavePointsToFile = CreateConnectedEntry<bool>("SavePointsToFile", false);
      RandomValueCol = CreateConnectedEntry<double>("RandomValueCol", 0.0);
      RandomValueRaw = CreateConnectedEntry<double>("RandomValueRaw", 0.0);
      // Both sampling intervals default to 1, and the random values and offsets default to 0.0.
      IntervalURSCols = CreateConnectedEntry<int>("IntervalURSCols", 1);
      IntervalURSRaws = CreateConnectedEntry<int>("IntervalURSRaws", 1);
      RandomOffsetColMicrons = CreateConnectedEntry<double>("RandomOffsetColMicrons", 0.0);
      RandomOffsetRawMicrons = CreateConnectedEntry<double>("RandomOffsetRawMicrons", 0.0);

      IsMergeImagesRunning = CreateConnectedEntry<bool>("IsMergeImagesRunning", false);
      SetPercentageOverlapX = CreateConnectedEntry<double>("SetPercentageOverlapX", 0.0d);
      SetOverlapXmanual = CreateConnectedEntry<double>("SetOverlapXmanual", 0.0d);
      SetOverlapYmanual = CreateConnectedEntry<double>("SetOverlapYmanual", 0.0d);
      // Auto stitching defaults to true.
      IsAutoStiching = CreateConnectedEntry<bool>("IsAutoStiching", true);

      MinimumPercentageOverlapX = CreateConnectedEntry<double>("MinimumPercentageOverlapX", 0.0d);
      SetPercentageOverlapY = CreateConnectedEntry<double>("SetPercentageOverlapY", 0.0d);
      // ApplyAsymmetry defaults to -1.
      ApplyAsymmetry = CreateConnectedEntry<int>("ApplyAsymmetry", -1);

      // The entries are created in a different order from their field declarations; this is the
      // last one.
      MinimumPercentageOverlapY = CreateConnectedEntry<double>("MinimumPercentageOverlapY", 0.0);
    }
  }
}
