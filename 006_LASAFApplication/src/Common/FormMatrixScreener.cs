using GUISubject.Interfaces;
using GUISubject.SubjectNodes;

namespace LASAF.Common
{
    /// <summary>
    /// The host of the matrix screener applications. Object tracking asks it how the tracking
    /// axes are mirrored or swapped, which the screener keeps in the MatrixSubjectNode.
    /// </summary>
    public class FormMatrixScreener : IMatrixScreener
    {
        #region IMatrixScreener Members

        public bool TrackXRevert
        {
            get { return MatrixSubjectNode.Instance.TrackXRevert.Value; }
        }

        public bool TrackYRevert
        {
            get { return MatrixSubjectNode.Instance.TrackYRevert.Value; }
        }

        public bool TrackXYFlipped
        {
            get { return MatrixSubjectNode.Instance.TrackXYFlipped.Value; }
        }

        #endregion
    }
}
