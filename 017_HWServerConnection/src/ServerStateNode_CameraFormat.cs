/*
 * Describes the camera image format. It covers image size, pixel resolution, a color flag,
 * binning, and a region of interest given by two corner points with an enable flag. It also holds
 * read-only lists of available resolutions, binnings and gains. Image size defaults to 512 by 512
 * with a resolution of 8.
 */
using SoftwarePatterns;
using System;

namespace HWServerConnection
{
    public class ServerStateNode_CameraFormat : ServerStateNode
    {
        #region static member

        public static new string StaticNodeName
        { get {
            return "CameraFormat"; } }

        #endregion

        public ITSubjectEntryReadOnly<uint> ImageSizeX;
        public ITSubjectEntryReadOnly<uint> ImageSizeY;
        public ITSubjectEntry<uint> Resolution;
        public ITSubjectEntry<bool> IsColor;
        public ITSubjectEntry<int> Binning;
        /// <summary>
        /// The ROI corners are unsigned and all start at 0, so the default region collapses to the
        /// single point (0,0). IsRoiEnabled starts false.
        /// </summary>
        public ITSubjectEntry<uint> RoiLeftHightX;
        public ITSubjectEntry<uint> RoiLeftHightY;
        public ITSubjectEntry<uint> RoiRightButtomX;
        public ITSubjectEntry<uint> RoiRightButtomY;
        public ITSubjectEntry<bool> IsRoiEnabled;
        public ITSubjectEntryReadOnly<Array> ResolutionList;
        public ITSubjectEntryReadOnly<Array> BinningList;
        public ITSubjectEntryReadOnly<Array> GainList;

        public ServerStateNode_CameraFormat()
            : base(ServerStateNode_CameraFormat.StaticNodeName)
        {
            ImageSizeX = base.CreateConnectedEntry<uint>("ImageSizeX", 512);
            ImageSizeY = base.CreateConnectedEntry<uint>("ImageSizeY", 512);
            Resolution = base.CreateConnectedEntry<uint>("Resolution", 8);
            IsColor = base.CreateConnectedEntry<bool>("IsColor", false);
            Binning = base.CreateConnectedEntry<int>("Binning", 0);
            RoiLeftHightX = base.CreateConnectedEntry<uint>("RoiLeftHightX", 0);
            RoiLeftHightY = base.CreateConnectedEntry<uint>("RoiLeftHightY", 0);
            RoiRightButtomX = base.CreateConnectedEntry<uint>("RoiRightButtomX", 0);
            RoiRightButtomY = base.CreateConnectedEntry<uint>("RoiRightButtomY", 0);
            // this. and base. reach the same inherited CreateConnectedEntry here, because this
            // class declares no method of that name.
            IsRoiEnabled = this.CreateConnectedEntry<bool>("IsRoiEnabled", false);

            // The list defaults are one-element arrays of different element types, each holding a
            // single zero: uint for resolutions, int for binnings and float for gains.
            Array array = Array.CreateInstance(typeof(uint), 1);
            ResolutionList = base.CreateConnectedEntry<Array>("ResolutionList", array);

            Array array2 = Array.CreateInstance(typeof(int), 1);
            BinningList = base.CreateConnectedEntry<Array>("BinningList", array2);

            Array array4 = Array.CreateInstance(typeof(float), 1);
            GainList = base.CreateConnectedEntry<Array>("GainList", array4);
        }
    }
}
