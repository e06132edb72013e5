/*
 * Runs a list of image-to-image filters as one filter. Each stage's output image becomes the next
 * stage's input, and the last stage's output becomes the chain's output. The chain's InputImage
 * forwards to the first filter. Filters added through AddFilter have their parameters-changed
 * event relayed through the chain, so a listener on the chain hears changes from later stages.
 * Disposal unsubscribes those handlers and empties the list.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Drawing;

using TaldeVel;

namespace ImageProcessing
{
    /// <summary>
    /// This is just a wrapper class that encapsulates whatever stuff we need to stick
    ///   in were knowing which filter is associated with it.
    ///   This is necessary for the generation of the chain
    /// </summary>
    public class FilterPlugin
    {
        public bool bActive;
        public ImageToImageFilter Filter;
        public string Label;

        public FilterPlugin(ImageToImageFilter filter,
                            [MarshalAs(UnmanagedType.U1)] bool bIsFilterActive,
                            string label)
        {
            this.Filter = filter;
            this.bActive = bIsFilterActive;
            this.Label = label;
        }
    }


    public class ImageToImageFilterChain: ImageToImageFilter, IDisposable
	{
        protected ArrayList m_pFilterChain;

        /// <summary>
        /// The first filter is stored without subscribing to its ParametersChanged event, which
        /// matches ReleaseManaged starting its unsubscribe loop at index 1.
        /// </summary>
        public ImageToImageFilterChain(ImageToImageFilter firstFilter)
        {
            m_pFilterChain = new ArrayList();
            m_pFilterChain.Add(firstFilter);
        }

        private void ReleaseManaged()
        {
            for(int cc = 1; cc < m_pFilterChain.Count; cc++)
            {
                (m_pFilterChain[cc] as ImageToImageFilter).ParametersChanged -= new Filter.ParametersChangedHandler(OnParametersChanged);
            }

            // After clearing, index 0 no longer exists, so InputImage and the run methods fail if
            // used after disposal.
            m_pFilterChain.Clear();
        }

        public void AddFilter(ImageToImageFilter filter)
        {
            m_pFilterChain.Add(filter);
            filter.ParametersChanged += new Filter.ParametersChangedHandler(OnParametersChanged);
        }

        /// <summary>
        /// Removing a filter that is not in the list leaves the list unchanged, and detaching a
        /// handler that is not attached has no effect. Removing the first filter makes the next one
        /// the head. If none remain, the run methods fail reading index 0.
        /// </summary>
        public void RemoveFilter(ImageToImageFilter filter)
        {
            m_pFilterChain.Remove(filter);
            filter.ParametersChanged -= new Filter.ParametersChangedHandler(OnParametersChanged);
        }     
 
        /// <summary>
        /// Always set the first filter and the last filter.
        /// InputOutput are misnomers... they're specific to the
        ///  implemntation of this ImageToImageFilter only, but SHOULD
        ///  (and do) use Filter.InputImage and Filter.OutputImage to
        ///  communicate with the next object.
        /// </summary>
        public override IImage InputImage
        {
            get
            {
                return ((m_pFilterChain[0] as ImageToImageFilter).InputImage);   
            }
            set
            {
                (m_pFilterChain[0] as ImageToImageFilter).InputImage = value;
            }
        }

        public override void GenerateOutputData()
        {
            ImageToImageFilter currentFilter=null, prevFilter=null;

            currentFilter = m_pFilterChain[0] as ImageToImageFilter;

            // For three filters F0, F1, F2 this runs F0, sets F1's input to F0's output, runs F1,
            // then sets F2's input to F1's output; F2 runs after the loop. With a single filter
            // the loop is skipped and only that filter runs.
            for(int cc=1; cc<m_pFilterChain.Count; cc++)
            {
                prevFilter = m_pFilterChain[cc-1] as ImageToImageFilter;
                currentFilter = m_pFilterChain[cc] as ImageToImageFilter;

                // Each stage must produce its output before the next stage's input is set from it.
                prevFilter.GenerateOutputData();
                currentFilter.InputImage = prevFilter.OutputImage;
            }
            
            currentFilter.GenerateOutputData();  

            m_pOutputImage = currentFilter.OutputImage;
        }

        /// <summary>
        /// Same order as GenerateOutputData, but calling UpdateOutputData on each stage.
        /// </summary>
        public override void UpdateOutputData()
        {
            ImageToImageFilter currentFilter=null, prevFilter=null;

            currentFilter = m_pFilterChain[0] as ImageToImageFilter;

            for(int cc=1; cc<m_pFilterChain.Count; cc++)
            {
                prevFilter = m_pFilterChain[cc-1] as ImageToImageFilter;
                currentFilter = m_pFilterChain[cc] as ImageToImageFilter;

                prevFilter.UpdateOutputData();
                currentFilter.InputImage = prevFilter.OutputImage;
            }
            
            currentFilter.UpdateOutputData();  

            m_pOutputImage = currentFilter.OutputImage;
        }

        /// <summary>
        /// Passes the same rectangle to every stage.
        /// </summary>
        public override void UpdateOutputDataRegion(Rectangle region)
        {

            ImageToImageFilter currentFilter=null, prevFilter=null;

            currentFilter = m_pFilterChain[0] as ImageToImageFilter;

            for(int cc=1; cc<m_pFilterChain.Count; cc++)
            {
                prevFilter = m_pFilterChain[cc-1] as ImageToImageFilter;
                currentFilter = m_pFilterChain[cc] as ImageToImageFilter;

                prevFilter.UpdateOutputDataRegion(region);
                currentFilter.InputImage = prevFilter.OutputImage;
            }
            
            currentFilter.UpdateOutputDataRegion(region);  

            m_pOutputImage = currentFilter.OutputImage;
        }



        /// <summary>
        /// Returns null; the chain takes its output image from the last stage instead of building
        /// one from a description.
        /// </summary>
        protected override DMImageDescription CreateOutputImageDescription()
        {
            DMImageDescription desc=null;

            return (desc);
        }

        private void OnParametersChanged(object sender)
        {
            // Relays the original sender, so listeners see which stage changed rather than the
            // chain.
            InvokeParametersChanged(sender);
        }

        #region Disposal

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                // delete managed objects
                this.ReleaseManaged();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion

    }
}
