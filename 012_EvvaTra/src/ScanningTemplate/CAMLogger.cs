using System;
using System.Globalization;
using log4net;

namespace EvvaTra.ScanningTemplate
{
    /// <summary>
    /// The CAM protocol of the screener: every CAM command received and the progress steps of
    /// the application, written to the log "CAMLogger". Progress lines are only written when the
    /// caller asks for them (its show flag).
    /// </summary>
    public class CAMLogger
    {
        private static readonly ILog Log = LogManager.GetLogger("CAMLogger");
        private readonly object sync = new object();

        public void AppendProgramProgressData(string source, string text, bool show)
        {
            if (show)
            {
                Write(string.Format(CultureInfo.InvariantCulture, "{0}: {1}", source, text));
            }
        }

        public void AppendProgramProgressData(string source, string text, string separator, object value, bool show)
        {
            if (show)
            {
                Write(string.Format(CultureInfo.InvariantCulture, "{0}: {1}{2}{3}", source, text, separator, value));
            }
        }

        /// <summary>
        /// Writes the CAM command an action carries: its type, client and original text.
        /// </summary>
        public void AppendCAMDataToLog(MatrixActionArgs e)
        {
            if (e == null || e.MatrixActionData == null || e.MatrixActionData.OnCAMCommand == null)
            {
                return;
            }
            GUILibrary.ScanningTemplate.EventArgs.CAMCommand cmd = e.MatrixActionData.OnCAMCommand;
            Write(string.Format(CultureInfo.InvariantCulture, "{0} CAM {1} from '{2}': {3}", e.MatrixAction, cmd.ToDo, cmd.ClientName, cmd.OriginalCmd));
        }

        public void AddEmptyLineThreadSave()
        {
            Write(string.Empty);
        }

        private void Write(string line)
        {
            lock (sync)
            {
                Log.Info(line);
            }
        }
    }
}
