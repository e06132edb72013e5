/*
 * Declares the microtome state node under the node name "Microtome". The constructor creates
 * twelve entries through CreateConnectedEntry, each with a key string equal to its field name. The
 * flags start false, the floats 0.0f and the ints 0. All fields are typed read-only, so other code
 * can watch these values but not write them.
 */
using System;
using SoftwarePatterns;

namespace HWServerConnection
{
    public class ServerStateNode_Microtome : ServerStateNode
    {
        /// <summary>
        /// StaticNodeName is static, so the base constructor can use it even though it is declared
        /// below.
        /// </summary>
        public ServerStateNode_Microtome()
            : base(StaticNodeName)
        {
            CanDoMicrotome     = CreateConnectedEntry<bool>("CanDoMicrotome", false);
            CuttingSpeed       = CreateConnectedEntry<float>("CuttingSpeed", 0.0f);
            FeedIncrement      = CreateConnectedEntry<int>("FeedIncrement", 0);
            // RecommendedFeedIncrement is created here, next to FeedIncrement, but its field is
            // declared last.
            RecommendedFeedIncrement = CreateConnectedEntry<int>("RecommendedFeedIncrement", 0);
            UltramillerSpeed   = CreateConnectedEntry<int>("UltramillerSpeed", 0);
            ActualFeed         = CreateConnectedEntry<int>("ActualFeed", 0);
            ActualCuts         = CreateConnectedEntry<int>("ActualCuts", 0);
            TotalCuts          = CreateConnectedEntry<int>("TotalCuts", 0);
            IsConnected        = CreateConnectedEntry<bool>("IsConnected", false);
            UnexpectedSetting  = CreateConnectedEntry<bool>("UnexpectedSetting", false);
            Version            = CreateConnectedEntry<float>("Version", 0.0f);
            UpdateCounter      = CreateConnectedEntry<int>("UpdateCounter", 0);
        }


        public static string StaticNodeName
        {
            get { return "Microtome"; }
        }


        public ITSubjectEntryReadOnly<bool>  CanDoMicrotome;
        public ITSubjectEntryReadOnly<float> CuttingSpeed;
        public ITSubjectEntryReadOnly<int>   FeedIncrement;
        public ITSubjectEntryReadOnly<int>   UltramillerSpeed;
        public ITSubjectEntryReadOnly<int>   ActualFeed;
        public ITSubjectEntryReadOnly<int>   ActualCuts;
        public ITSubjectEntryReadOnly<int>   TotalCuts;
        public ITSubjectEntryReadOnly<bool>  IsConnected;
        public ITSubjectEntryReadOnly<bool>  UnexpectedSetting;
        public ITSubjectEntryReadOnly<float> Version;
        public ITSubjectEntryReadOnly<int>   UpdateCounter;
        public ITSubjectEntryReadOnly<int>   RecommendedFeedIncrement;
    }

}
