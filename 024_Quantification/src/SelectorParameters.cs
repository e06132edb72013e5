/*
 * Defines a flag set of result kinds, a two-state scaling command and constant selector name
 * strings.
 */
using System;

namespace Quantification
{
    [Flags]
    public enum ResultType : ushort
    {
        eNone = 0,
        eGraph = 1,
        eImage = 2,
        eTable = 4,
        /// <summary>
        /// 65535 sets all 16 bits of the ushort, so eAll covers every defined flag.
        /// </summary>
        eAll = 65535
    } ;

    public enum ScalingCommand
    {
        eAccept,
        eCancel
    } ;

    public static class SelectorName
    {
        public const string ROIs = "ROIs";
        public const string Channels = "Channels";
        public const string Data = "Data";
        public const string Report = "Report";
        public const string Other = "Others";
    }
}
