/*
 * Keeps one shared node whose constructor registers named, typed entries in the base class's
 * subject. The entries hold image and collection ids, per-channel background and ROI values, a
 * min/max range, four factors and several modes. It also builds four child correction nodes.
 * Callers reach the node only through Instance, which builds it on first use.
 * GetCurrentCorrectionSubjectNode then reads the stored correction mode and maps it to the
 * matching child node.
 */
using ImageProcessing;
using SoftwarePatterns;

namespace GUISubject.SubjectNodes
{
    public class FRETSESubjectNode : SubjectNode
    {
        /// <summary>
        /// Cached single instance; it stays null until Instance is first read.
        /// </summary>
        private static FRETSESubjectNode instance = null;

        /// <summary>
        /// Private, so Instance is the only way to obtain the node; the base receives the node's
        /// name string.
        /// </summary>
        private FRETSESubjectNode() 
            : base("FRETSESubjectNode")
        {
            // Four distinct child nodes, one for each correction mode that
            // GetCorrectionSubjectNode maps; building them here means none of the four properties
            // is null after construction.
            CorrectionDonorSignal = new FRETSECorrectionSubjectNode();
            CorrectionDonorBK = new FRETSECorrectionSubjectNode();
            CorrectionAcceptorSignal = new FRETSECorrectionSubjectNode();
            CorrectionAcceptorBK = new FRETSECorrectionSubjectNode();
            
            // Each entry is registered under the string key given here, not under the property
            // name. Keys such as "LastFRETImageID" or "Factor_Alpha" differ in spelling from their
            // properties, so renaming a property leaves the key unchanged, while editing a string
            // changes the key. The mode starts as DonorOnlySignal.
            CurrentCorrectionMode = m_Subject.CreateEntry("CurrentCorrectionMode",
                EFRETSECorrectionMode.DonorOnlySignal);
            LastFRETImageId = m_Subject.CreateEntry("LastFRETImageID", 0);
            LastShadingImageId = m_Subject.CreateEntry("LastShadingImageID", 0);
            
            BKValueChannel1 = m_Subject.CreateEntry("BKValueChannel1", 0.0);
            BKValueChannel2 = m_Subject.CreateEntry("BKValueChannel2", 0.0);
            BKValueChannel3 = m_Subject.CreateEntry("BKValueChannel3", 0.0);
            Min = m_Subject.CreateEntry("Min", 0.0);
            // Min and Max start as the range 0.0 to 1.0.
            Max = m_Subject.CreateEntry("Max", 1.0);

            ROIValueChannel1 = m_Subject.CreateEntry("ROIValueChannel1", 0.0);
            ROIValueChannel2 = m_Subject.CreateEntry("ROIValueChannel2", 0.0);
            ROIValueChannel3 = m_Subject.CreateEntry("ROIValueChannel3", 0.0);
            CurrentCollectionId = m_Subject.CreateEntry("CurrentCollectionID", 0);
            SourceShadingImageId = m_Subject.CreateEntry("SourceShadingImageID", 0);
            ShadingImageMatrixId = m_Subject.CreateEntry("ShadingImageMatrixID", 0);
            
            FactorAlpha = m_Subject.CreateEntry("Factor_Alpha", 0.0);
            FactorBeta = m_Subject.CreateEntry("Factor_Beta", 0.0);
            FactorGamma = m_Subject.CreateEntry("Factor_Gamma", 0.0);
            FactorDelta = m_Subject.CreateEntry("Factor_Delta", 0.0);

            IsConfocal = m_Subject.CreateEntry("IsConfocal", false);

            EvaluationROISet = m_Subject.CreateEntry("EvaluationROISet", 
                EFRETSEEvaluationROISet.EBackground);
            // default(FRETMethod) is the enum's zero value, whichever member that is.
            FRETCalculationMode = m_Subject.CreateEntry("FRETCalculationMode",
                default(FRETMethod));
        }
        public static FRETSESubjectNode Instance
        {
            get
            {
                // The null-coalescing assignment runs the constructor only while instance is null;
                // later reads return the same object.
                return instance ?? (instance = new FRETSESubjectNode());
            }
        }
        public ITSubjectEntry<EFRETSECorrectionMode> CurrentCorrectionMode { get; private set; }
        public ITSubjectEntry<int> LastFRETImageId { get; private set; }
        public ITSubjectEntry<int> LastShadingImageId { get; private set; }
        public ITSubjectEntry<double> FactorAlpha { get; private set; }
        public ITSubjectEntry<double> FactorBeta { get; private set; }
        public ITSubjectEntry<double> FactorGamma { get; private set; }
        public ITSubjectEntry<double> FactorDelta { get; private set; }
        public ITSubjectEntry<bool> IsConfocal { get; private set; }
        public ITSubjectEntry<EFRETSEEvaluationROISet> EvaluationROISet { get; private set; }
        public ITSubjectEntry<double> BKValueChannel1 { get; private set; }
        public ITSubjectEntry<double> BKValueChannel2 { get; private set; }
        public ITSubjectEntry<double> BKValueChannel3 { get; private set; }
        public ITSubjectEntry<double> ROIValueChannel1 { get; private set; }
        public ITSubjectEntry<double> ROIValueChannel2 { get; private set; }
        public ITSubjectEntry<double> ROIValueChannel3 { get; private set; }
        public ITSubjectEntry<int> CurrentCollectionId { get; private set; }
        public ITSubjectEntry<double> Min { get; private set; }
        public ITSubjectEntry<double> Max { get; private set; }
        public ITSubjectEntry<FRETMethod> FRETCalculationMode { get; private set; }
        public FRETSECorrectionSubjectNode CorrectionDonorSignal { get; private set; }
        public FRETSECorrectionSubjectNode CorrectionDonorBK { get; private set; }
        public FRETSECorrectionSubjectNode CorrectionAcceptorSignal { get; private set; }
        public FRETSECorrectionSubjectNode CorrectionAcceptorBK { get; private set; }
        public ITSubjectEntry<int> SourceShadingImageId { get; private set; }
        public ITSubjectEntry<int> ShadingImageMatrixId { get; private set; }

        /// <summary>
        /// Maps each of the four correction modes to its child node; any other value falls to
        /// default and yields null, so callers must handle a null result.
        /// </summary>
        private FRETSECorrectionSubjectNode GetCorrectionSubjectNode(EFRETSECorrectionMode mode)
        {
            EFRETSECorrectionMode eMode = mode;

            switch (eMode)
            {
                case (EFRETSECorrectionMode.DonorOnlySignal):
                    return CorrectionDonorSignal;
                case (EFRETSECorrectionMode.DonorOnlyBackground):
                    return CorrectionDonorBK;
                case (EFRETSECorrectionMode.AcceptorOnlySignal):
                    return CorrectionAcceptorSignal;
                case (EFRETSECorrectionMode.AcceptorOnlyBackground):
                    return CorrectionAcceptorBK;
                default:
                    return null;
            }
        }

        public FRETSECorrectionSubjectNode GetCurrentCorrectionSubjectNode()
        {
            // The stored mode is cast back to the enum before the lookup; with the initial
            // DonorOnlySignal value this returns CorrectionDonorSignal.
            return GetCorrectionSubjectNode((EFRETSECorrectionMode)CurrentCorrectionMode.Get());
        }
    }
}
