/*
 * Carries a single writable camera calibration factor under the node name "CameraCalibration". The
 * factor starts at 0.0, so code that divides or scales by it must allow for zero.
 */
using SoftwarePatterns;

namespace HWServerConnection
{
    public class ServerStateNode_CameraCalibration : ServerStateNode
    {
        #region static member

        public static new string StaticNodeName
        {
            get
            {
                return "CameraCalibration";
            }
        }

        #endregion

        #region member

        public ITSubjectEntry<double> CalibrationFactor;

        #endregion

        #region constructor

        public ServerStateNode_CameraCalibration()
            : base(ServerStateNode_CameraCalibration.StaticNodeName)
        {
            CalibrationFactor = CreateConnectedEntry<double>("CalibrationFactor", 0.0);
        }

        #endregion
    }
}
