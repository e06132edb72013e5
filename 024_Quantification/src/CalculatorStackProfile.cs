using System;
using System.Collections;
using SoftwarePatterns;
using TaldeVel;
using CommonDataStructures;
using CommonDataStructures.ROIs;
using CommonDataStructures.Attachments;

namespace Quantification
{
    /// <summary>
    /// The stack profile (EQuantifyQuantifyToolType.eStackProfile): for each ROI of the ROI set
    /// and each channel of the viewer's current image, the ROI's mean intensity in every frame of
    /// the stack (the third dimension; the dimensions after it at the viewer's positions), as a
    /// graph filed under "ROIs" and "Channels" by calculator "Stack Profile". Recalculates when
    /// the image, the ROI set or the image data changes; the results of ROIs that are gone are
    /// disposed.
    /// </summary>
    public class CalculatorStackProfile : IDisposable
    {
        public const string CalculatorName = "Stack Profile";

        private readonly QuantifySourceData m_SourceData;
        private readonly QuantificationResults m_Results;
        private readonly ITSubjectEntry<bool> m_CalculationEnabledEntry;
        private readonly IObserver m_Observer;
        private Hashtable m_ROIInfos = new Hashtable();

        public CalculatorStackProfile(QuantifySourceData sourceData, QuantificationResults results, ITSubjectEntry<bool> calculationEnabledEntry, ITSubjectEntry<int> imageDataChangedEntry)
        {
            m_SourceData = sourceData;
            m_Results = results;
            m_CalculationEnabledEntry = calculationEnabledEntry;

            m_Observer = SubjectManager.CreateObserver(GetType().ToString());
            Register(sourceData.ViewerCurrentImage);
            Register(sourceData.ViewerDimPositions);
            Register(sourceData.ROISetEntry);
            Register(calculationEnabledEntry);
            Register(imageDataChangedEntry);
            Calculate();
            m_Observer.UpdateEvent += new ObserverUpdateHandler(OnUpdate);
        }

        private void Register(ISubjectEntryReadOnly entry)
        {
            if (entry != null)
                m_Observer.Register(entry);
        }

        private void OnUpdate(object source, EventArgs e)
        {
            Calculate();
        }

        /// <summary>
        /// Evaluates every ROI over every frame of the current image. With the calculation
        /// switched off, or without image or ROI set, nothing is evaluated and the results stay.
        /// </summary>
        public void Calculate()
        {
            if (m_CalculationEnabledEntry != null && !m_CalculationEnabledEntry.Value)
                return;
            DMImage image = null;
            if (m_SourceData.ViewerCurrentImage != null && m_SourceData.ViewerCurrentImage.Value != 0 && DataContainerClient.Instance() != null)
                image = DataContainerClient.Instance().GetFactory().GetElement(m_SourceData.ViewerCurrentImage.Value) as DMImage;
            ROISet roiSet = (m_SourceData.ROISetEntry != null) ? m_SourceData.ROISetEntry.Value.Object as ROISet : null;
            if (image == null || roiSet == null)
                return;

            Hashtable oldInfos = m_ROIInfos;
            m_ROIInfos = new Hashtable();
            foreach (ROI roi in roiSet)
            {
                ROIToChannelInfo info = oldInfos[roi] as ROIToChannelInfo;
                if (info == null)
                    info = new ROIToChannelInfo();
                oldInfos.Remove(roi);
                m_ROIInfos[roi] = info;
                CreateOutputs(image, roi, info);
            }
            foreach (ROIToChannelInfo info in oldInfos.Values)
                info.Dispose();
        }

        /// <summary>
        /// One graph per channel: the mean of the ROI in each frame, at the frame's index.
        /// </summary>
        private void CreateOutputs(DMImage image, ROI roi, ROIToChannelInfo info)
        {
            info.LastROISate = roi.SubjectEntry.Status;
            DMImageDescription desc = image.GetImageDescription();
            int nrOfChannels = desc.NumberOfChannels;
            ulong frames = (desc.NumberOfDimensions > 2) ? desc.GetDimDescription(2).NumberOfElements : 1;
            ulong frameInc = (desc.NumberOfDimensions > 2) ? desc.GetDimDescription(2).MemoryIncrement.BytesInc : 0;
            ulong offset = 0;
            int[] positions = (m_SourceData.ViewerDimPositions != null) ? m_SourceData.ViewerDimPositions.Value : null;
            for (int n = 3; n < desc.NumberOfDimensions; n++)
            {
                if (positions != null && n - 2 < positions.Length)
                    offset += (ulong)positions[n - 2] * desc.GetDimDescription(n).MemoryIncrement.BytesInc;
            }

            // Results of channels the image no longer has go.
            while (info.ChannelGraphResults.Count > nrOfChannels)
            {
                ((ResultObject)info.ChannelGraphResults[nrOfChannels]).Dispose();
                info.ChannelGraphResults.RemoveAt(nrOfChannels);
            }

            DMImageDescription frameDesc = new DMImageDescription();
            frameDesc.AddDimDescription((DMDimensionDescription)desc.GetDimDescription(0).Clone(), true);
            frameDesc.AddDimDescription((DMDimensionDescription)desc.GetDimDescription(1).Clone(), true);
            ROIEvaluator evaluator = new ROIEvaluator();
            evaluator.ROI = roi;
            // One axis for all channels: the readers (FRET SE) combine only profiles of the same axis.
            Axis axis = new Axis();
            for (ulong f = 0; f < frames; f++)
                axis.Add(f);
            // The bleach frames the image names are the frames the FRAP analysis leaves out.
            DoNotEvaluateAttachment doNotEvaluate = new DoNotEvaluateAttachment();
            if (image.GetAttachment(doNotEvaluate))
                axis.AddAttachment(doNotEvaluate.Name, doNotEvaluate);
            for (int c = 0; c < nrOfChannels; c++)
            {
                DMChannelDescription chanDescription = desc.GetChannelDescription(c);
                DMChannelDescription channelDescription = (DMChannelDescription)chanDescription.Clone();
                // The channel's offset is passed to GetSubImage as the start of the sub-image.
                channelDescription.MemoryOffset.BytesInc = 0;
                frameDesc.RemoveAllChannelDescriptions();
                frameDesc.AddChannelDescription(channelDescription, true);

                Graph graph = new Graph(axis);
                for (ulong f = 0; f < frames; f++)
                {
                    evaluator.InputImage = image.GetSubImage(offset + f * frameInc + chanDescription.MemoryOffset.BytesInc, frameDesc);
                    ROIStatistics stat = evaluator.GetStatistics();
                    graph.Add(new GraphValue { Value = stat.MeanValue, AxisIndex = (uint)f });
                }
                m_Results.SetMaximalPossibleValue(CalculatorName, Math.Pow(2.0, chanDescription.Resolution) - 1.0);

                if (info.ChannelGraphResults.Count <= c)
                {
                    Hashtable selectors = new Hashtable();
                    selectors.Add("ROIs", roi.Name);
                    selectors.Add("Channels", "Channel " + (c + 1));
                    ResultObject resultObject = m_Results.CreateResultObject(selectors, CalculatorName);
                    resultObject.SetSelectorColor("ROIs", roi.ROIColor);
                    info.ChannelGraphResults.Add(resultObject);
                }
                ((ResultObject)info.ChannelGraphResults[c]).Object = graph;
            }
        }

        public void Dispose()
        {
            m_Observer.Dispose();
            foreach (ROIToChannelInfo info in m_ROIInfos.Values)
                info.Dispose();
            m_ROIInfos.Clear();
        }
    }
}
