/*
 * Contract for image converters that report progress. Set returns a converted bitmap, and the
 * parameters of OnProgress match the five ProgressEventArgs properties carried by the Progress
 * event.
 */
using System;
using System.Drawing;

namespace EvvaTra.ScanningTemplate.LUT
{
    #region Class Events
    public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);
    #endregion Class Events
    #region Class IE_Convert_Progress (Interface)
    public interface IProgressEvent
    {
        event ProgressEventHandler Progress;
    }
    #endregion Class IE_Convert_Progress (Interface)
    #region Class IE_Convert (Interface)
    public interface IConvert : IProgressEvent
    {
        Bitmap Set(Bitmap img);
        void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue);
    }
    #endregion Class IE_Convert (Interface)
}
