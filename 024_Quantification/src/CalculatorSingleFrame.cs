using System;
using System.Collections;
using SoftwarePatterns;
using TaldeVel;
using CommonDataStructures;
using CommonDataStructures.ROIs;

namespace Quantification
{
    /// <summary>
    /// Base of the calculators that evaluate the frame the viewer shows, ROI by ROI. Whenever the
    /// image, the frame, the ROI set, the image data or one of the other registered entries
    /// changes, it takes the current frame into m_CurrentSubImage and calls CreateOutputs for each
    /// ROI of the chosen types; the results of ROIs that are gone are disposed.
    /// </summary>
    public abstract class CalculatorSingleFrame : IDisposable
    {
        protected readonly CalculatorSourceData m_SourceData;
        protected readonly QuantificationResults m_Results;
        protected IImage m_CurrentSubImage = null;

        private readonly EROIType m_ROITypes;
        private readonly IObserver m_Observer;
        private Hashtable m_ROIInfos = new Hashtable();

        protected CalculatorSingleFrame(EROIType roiTypes, CalculatorSourceData sourceData, QuantificationResults results)
        {
            m_ROITypes = roiTypes;
            m_SourceData = sourceData;
            m_Results = results;

            m_Observer = SubjectManager.CreateObserver(GetType().ToString());
            m_Observer.UpdateEvent += new ObserverUpdateHandler(OnUpdate);
            Register(sourceData.ViewerCurrentImage);
            Register(sourceData.ViewerDimPositions);
            Register(sourceData.ROISetEntry);
            Register(sourceData.LiveImageDataCangendEntry);
            Register(sourceData.CalculationEnabledEntry);
        }

        private void Register(ISubjectEntryReadOnly entry)
        {
            if (entry != null)
                m_Observer.Register(entry);
        }

        /// <summary>
        /// Entries whose change also recalculates (e.g. the parameters of the derived calculator).
        /// </summary>
        protected void RegisterOtherEntries(ArrayList entries)
        {
            foreach (ISubjectEntryReadOnly entry in entries)
                Register(entry);
        }

        /// <summary>
        /// Writes the results of one ROI over m_CurrentSubImage into the result objects of info.
        /// </summary>
        protected abstract void CreateOutputs(ROI roi, ROIToChannelInfo info);

        private void OnUpdate(object source, EventArgs e)
        {
            Calculate();
        }

        /// <summary>
        /// Evaluates every ROI of the chosen types over the current frame. With the calculation
        /// switched off, or without image or ROI set, nothing is evaluated and the results stay.
        /// </summary>
        public void Calculate()
        {
            if (m_SourceData.CalculationEnabledEntry != null && !m_SourceData.CalculationEnabledEntry.Value)
                return;
            m_CurrentSubImage = GetCurrentFrame();
            ROISet roiSet = (m_SourceData.ROISetEntry != null) ? m_SourceData.ROISetEntry.Value.Object as ROISet : null;
            if (m_CurrentSubImage == null || roiSet == null)
                return;

            Hashtable oldInfos = m_ROIInfos;
            m_ROIInfos = new Hashtable();
            foreach (ROI roi in roiSet)
            {
                if (((int)roi.ROIType & (int)m_ROITypes) == 0)
                    continue;
                ROIToChannelInfo info = oldInfos[roi] as ROIToChannelInfo;
                if (info == null)
                    info = new ROIToChannelInfo();
                oldInfos.Remove(roi);
                m_ROIInfos[roi] = info;
                CreateOutputs(roi, info);
            }
            foreach (ROIToChannelInfo info in oldInfos.Values)
                info.Dispose();
        }

        /// <summary>
        /// The frame of the viewer's current image at the viewer's positions in the dimensions
        /// after x and y (one position per dimension from the third on).
        /// </summary>
        private IImage GetCurrentFrame()
        {
            if (m_SourceData.ViewerCurrentImage == null || DataContainerClient.Instance() == null)
                return null;
            DMImage image = DataContainerClient.Instance().GetFactory().GetElement(m_SourceData.ViewerCurrentImage.Value) as DMImage;
            if (image == null)
                return null;

            DMImageDescription desc = image.GetImageDescription();
            int[] positions = (m_SourceData.ViewerDimPositions != null) ? m_SourceData.ViewerDimPositions.Value : null;
            ulong offset = 0;
            DMImageDescription frameDesc = new DMImageDescription();
            frameDesc.AddDimDescription((DMDimensionDescription)desc.GetDimDescription(0).Clone(), true);
            frameDesc.AddDimDescription((DMDimensionDescription)desc.GetDimDescription(1).Clone(), true);
            for (int c = 0; c < desc.NumberOfChannels; c++)
                frameDesc.AddChannelDescription((DMChannelDescription)desc.GetChannelDescription(c).Clone(), true);
            for (int n = 2; n < desc.NumberOfDimensions; n++)
            {
                if (positions != null && n - 2 < positions.Length)
                    offset += (ulong)positions[n - 2] * desc.GetDimDescription(n).MemoryIncrement.BytesInc;
            }
            return image.GetSubImage(offset, frameDesc);
        }

        public virtual void Dispose()
        {
            m_Observer.Dispose();
            foreach (ROIToChannelInfo info in m_ROIInfos.Values)
                info.Dispose();
            m_ROIInfos.Clear();
        }
    }
}
