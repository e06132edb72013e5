using System;
using System.Windows.Forms;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Represents camera advanced feature properties.
    /// </summary>
    public class ServerStateNode_CameraAdvancedFeatureProperties : ServerStateNode
    {
        /// <summary>
        /// Index of feature.
        /// </summary>
        public ITSubjectEntryReadOnly<int> Index;
        /// <summary>
        /// Camera defined advanced feature id.
        /// </summary>
        public ITSubjectEntryReadOnly<int> FeatureID;
        /// <summary>
        /// Feature scope.
        /// </summary>
        public ITSubjectEntryReadOnly<int> Scope;
        /// <summary>
        /// True if feature takes double, false if feature takes list of strings.
        /// </summary>
        public ITSubjectEntryReadOnly<bool> IsDoubleValue;
        /// <summary>
        /// If IsDoubleValue: Mininimum value.
        /// </summary>
        public ITSubjectEntryReadOnly<double> RangeMin;
        /// <summary>
        /// If IsDoubleValue: Maximum value. 
        /// </summary>
        public ITSubjectEntryReadOnly<double> RangeMax;
        /// <summary>
        /// If !IsDoubleValue: Array of possible string values.
        /// </summary>
        public ITSubjectEntryReadOnly<System.Array> RangeValueList;
        /// <summary>
        /// True if feature can be declared highspeed in single channel mode.
        /// </summary>
        public ITSubjectEntryReadOnly<bool> CanDoHighspeedSingleChannel;
        /// <summary>
        /// True if feature can be declared highspeed in multi channel mode.
        /// </summary>
        public ITSubjectEntryReadOnly<bool> CanDoHighspeedMultiChannel;
        /// <summary>
        /// True if feature value can be changed while camera is live-image-grabbing.
        /// </summary>
        public ITSubjectEntryReadOnly<bool> LiveChangeEnabled;
        /// <summary>
        /// Type of UI control recommended for this feature. 0=Unknown1=OnOffCheckbox2=ListEditBox3=NumericEditBox4=SimpleButton.
        /// </summary>
        public ITSubjectEntryReadOnly<int> UIType;
        /// <summary>
        /// UI text when type (UIType) is OnOffCheckbox, ListEditBox, or NumericEditBox. UTF-8.
        /// </summary>
        public ITSubjectEntryReadOnly<string> UIText;
        /// <summary>
        /// UI description text when type (UIType) is OnOffCheckbox, ListEditBox, or NumericEditBox. UTF-8.
        /// </summary>
        public ITSubjectEntryReadOnly<string> UIDescriptionText;
        /// <summary>
        /// UI text when type (UIType) is SimpleButton. UTF-8.
        /// </summary>
        public ITSubjectEntryReadOnly<string> UIButtonText;

        /// <summary>
        /// Name of the node.
        /// </summary>
        public static string StaticNodeName { get{ return "AdvancedFeatureProperties"; }}
     
        /// <summary>
        /// Create a new node for the advanced camera feature properties.
        /// </summary>
        public ServerStateNode_CameraAdvancedFeatureProperties() : 
            base(StaticNodeName)
        {
            // Index, FeatureID, Scope and UIType start at -1 so a feature that has not been filled
            // in cannot be mistaken for a real feature.
            Index = CreateConnectedEntry<int>("Index",-1);
            FeatureID = CreateConnectedEntry<int>("FeatureID",-1);
            Scope = CreateConnectedEntry<int>("Scope",-1);
            // IsDoubleValue decides which range is meaningful: RangeMin and RangeMax when true,
            // RangeValueList when false. It starts as false, so the list form applies by default.
            IsDoubleValue = CreateConnectedEntry<bool>("IsDoubleValue",false);
            // With both bounds at 0.0 the default numeric range admits only 0.0 until the server
            // sends real limits.
            RangeMin = CreateConnectedEntry<double>("RangeMin",0.0);
            RangeMax = CreateConnectedEntry<double>("RangeMax",0.0);
            CanDoHighspeedSingleChannel = CreateConnectedEntry<bool>("CanDoHighspeedSingleChannel",false);
            CanDoHighspeedMultiChannel = CreateConnectedEntry<bool>("CanDoHighspeedMultiChannel",false);
            LiveChangeEnabled = CreateConnectedEntry<bool>("LiveChangeEnabled",false);
            UIType = CreateConnectedEntry<int>("UIType",-1);
            // The UI texts default to "Unknown" rather than to empty, so a feature that has not
            // been filled in still shows a visible label.
            UIText = CreateConnectedEntry<string>("UIText","Unknown");
            UIDescriptionText = CreateConnectedEntry<string>("UIDescriptionText","Unknown");
            UIButtonText = CreateConnectedEntry<string>("UIButtonText","Unknown");
            // The default is a one-element string array whose only slot is null, so code reading
            // element 0 before the server sends values must be ready for a null string.
            System.Array sarr = System.Array.CreateInstance(typeof(string),1);
            RangeValueList = CreateConnectedEntry<System.Array>("RangeValueList",sarr);
        }
    }

    /// <summary>
    /// Represents a list of camera advanced feature properties.
    /// </summary>
    public class ServerStateNode_CameraAdvancedFeaturePropertiesList : ServerStateNode
    {
        /// <summary>
        /// Name of the node.
        /// </summary>
        public static string StaticNodeName { get{ return "AdvancedFeaturePropertiesList"; }}     
     
        /// <summary>
        /// Creates a new node for the list of advanced camera feature properties.
        /// </summary>
        public ServerStateNode_CameraAdvancedFeaturePropertiesList() : 
            base(StaticNodeName)
        {
            // Children are matched by the AdvancedFeatureProperties name. Only the static name is
            // passed here, so it must agree with the type that CreateDynamicChildNode produces.
            CreateDynamicChildrenConnection(ServerStateNode_CameraAdvancedFeatureProperties.StaticNodeName);
        }

        /// <summary>
        /// Creates a new advanced camera feature properties node.
        /// </summary>
        /// <returns>Node.</returns>
        public override ServerStateNode CreateDynamicChildNode()
        {
            // A separate properties node is returned on every call, so the per-feature entries are
            // never shared between list items.
            return new ServerStateNode_CameraAdvancedFeatureProperties();
        }
    }

    /// <summary>
    /// Represents the current camera advanced feature data.
    /// </summary>
    public class ServerStateNode_CameraAdvancedFeatureData : ServerStateNode
    {
        /// <summary>
        /// Index of the camera channel.
        /// </summary>
        public ITSubjectEntryReadOnly<int> ChannelIndex;
        /// <summary>
        /// Camera defined advanced feature id.
        /// </summary>
        public ITSubjectEntryReadOnly<int> FeatureID;
        /// <summary>
        /// Feature scope.
        /// </summary>
        public ITSubjectEntryReadOnly<int> Scope;
        /// <summary>
        /// True if feature takes double, false if feature takes list of strings.
        /// </summary>
        public ITSubjectEntryReadOnly<bool> IsDoubleValue;
        /// <summary>
        /// True sets feature on, false sets feature off.
        /// </summary>
        public ITSubjectEntry<bool> IsEnabled;
        /// <summary>
        /// If IsDoubleValue: Numeric value of feature to set. If !IsDoubleValue: Index of string value from the range list.
        /// </summary>
        public ITSubjectEntry<double> DoubleValue;
        /// <summary>
        /// If !IsDoubleValue:  Current string value.
        /// </summary>
        public ITSubjectEntry<string> StringValue;

        /// <summary>
        /// Name of the node.
        /// </summary>
        public static string StaticNodeName { get{ return "AdvancedFeatureData"; }}

        /// <summary>
        /// Create a new node for the camera feature data.
        /// </summary>
        public ServerStateNode_CameraAdvancedFeatureData() : 
            base(StaticNodeName)        
        {
            // ChannelIndex, FeatureID and Scope start at -1, which marks data not yet tied to a
            // channel or feature. FeatureID and Scope use the same keys as the properties node,
            // which lets the two be paired.
            ChannelIndex = CreateConnectedEntry<int>("ChannelIndex",-1);
            FeatureID = CreateConnectedEntry<int>("FeatureID",-1);
            Scope = CreateConnectedEntry<int>("Scope",-1);
            IsDoubleValue = CreateConnectedEntry<bool>("IsDoubleValue",false);
            IsEnabled = CreateConnectedEntry<bool>("IsEnabled",false);
            // DoubleValue carries two meanings. With IsDoubleValue set it holds the numeric value,
            // otherwise it holds an index into the properties node's RangeValueList, so the
            // default 0.0 selects the first list entry.
            DoubleValue = CreateConnectedEntry<double>("DoubleValue",0.0);
            // StringValue defaults to an empty string rather than null.
            StringValue = CreateConnectedEntry<string>("StringValue","");
        }
    }

    /// <summary>
    /// Represents a list of camera advanced feature datas.
    /// </summary>
    public class ServerStateNode_CameraAdvancedFeatureDataList : ServerStateNode
    {
        /// <summary>
        /// Name of the node.
        /// </summary>
        public static string StaticNodeName { get{ return "AdvancedFeatureDataList"; }}

        /// <summary>
        /// Creates a new node for the list of camera advanced feature datas.
        /// </summary>
        public ServerStateNode_CameraAdvancedFeatureDataList() : 
            base(StaticNodeName)
        {
            // Children are matched by the AdvancedFeatureData name, and that name must agree with
            // the type that CreateDynamicChildNode creates.
            CreateDynamicChildrenConnection(ServerStateNode_CameraAdvancedFeatureData.StaticNodeName);
        }

        /// <summary>
        /// Creates a new camera advanced feature data node.
        /// </summary>
        /// <returns>Node.</returns>
        public override ServerStateNode CreateDynamicChildNode()
        {
            // A fresh data node is returned on every call, so each feature value keeps its own
            // entries.
            return new ServerStateNode_CameraAdvancedFeatureData();
        }
    }
}
