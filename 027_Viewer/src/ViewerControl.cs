/*
 * A Windows Forms control that maps a multidimensional image, or the images inside a collection
 * element, onto two sliders, a horizontal one and a vertical one, whose counts, indices, labels
 * and frame rates live in a ViewerSubjectNode. A validator set up in the constructor calls
 * OnUpdateValidator whenever a watched entry changes, and that handler keeps dimension positions,
 * the flat frame index and both slider indices consistent. SwitchCurrentElementTo builds the
 * ordered image sequence and a per-image horizontal frame count cache; CheckSliders and
 * CalculateHorizIndex then use these to turn one global horizontal index into an image plus a
 * local index. Dimensions 0 and 1 form the image plane, and AssignDimensionsToSliders splits every
 * higher dimension into the vertical list or the horizontal list. Most calculations read those
 * shared lists, so they must run after AssignDimensionsToSliders has seen the matching image
 * description.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonDataStructures;
using GUISubject;
using GUISubject.SubjectNodes;
using HWServerConnection;
using ImageProcessing;
using VelmeTro.Drawing;
using TaldeVel;
using SoftwarePatterns;
using System.Linq;

namespace Viewer
{
    /// <summary>
    /// Keeps the current image and the slider-to-dimension assignment, and writes what it computes
    /// into entries of the subject node passed to the constructor.
    /// </summary>
    public class ViewerControl : RALVONOBufferedUserControl
    {
        #region Fields

        /// <summary>
        /// Image last loaded by SwitchCurrentImageTo; null when retrieval returned nothing, and
        /// most calculation methods then return an empty or zero result.
        /// </summary>
        protected DMImage m_CurrentImage;
        /// <summary>
        /// Clone of the previous image's description, compared with the next image to decide
        /// whether the slider positions can be kept; null when no image is loaded.
        /// </summary>
        private DMImageDescription m_PreviousImageDescr;
        private ViewerSubjectNode m_ViewerControlSubject;
        private IValidator m_ViewerControlValidator;
        /// <summary>
        /// When false, a collection element adds a single 0 entry to the sequence instead of its
        /// child images.
        /// </summary>
        private bool m_bAllowParsingOfCollections;
        /// <summary>
        /// Ordered element IDs whose horizontal frames are laid end to end on the horizontal
        /// slider; a 0 entry stands for an element that cannot be shown.
        /// </summary>
        private ArrayList m_ImageIDSequence = new ArrayList();
        /// <summary>
        /// Maps an element ID to that image's horizontal frame count (boxed int), used to turn a
        /// global horizontal index into an image and a local index.
        /// </summary>
        private Hashtable m_HorizontalFrameCountCache = new Hashtable();
        /// <summary>
        /// Watches the DataStatus entries of the current element and its child images, so a status
        /// change leads to the element being switched again.
        /// </summary>
        private SubjectEntryListHelper m_StatusImagesChangedHelper;
        /// <summary>
        /// DimIDs (not dimension indices) assigned to the vertical slider; other code looks
        /// dimensions up by DimID.
        /// </summary>
        private List<EDimIdentifier> m_verticalDims;
        /// <summary>
        /// DimIDs assigned to the horizontal slider, in the order that sets the mixed-radix
        /// encoding of the horizontal index.
        /// </summary>
        private List<EDimIdentifier> m_horizontalDims;
        #endregion

        #region Constructor, Destructor
        public ViewerControl(ViewerSubjectNode ViewerControlSubject)
        {
            BackColor = Color.Black;
            this.Name = "ViewerControl";

            m_verticalDims = new List<EDimIdentifier>();
            m_horizontalDims = new List<EDimIdentifier>();

            // create a validator
            m_ViewerControlSubject = ViewerControlSubject;
            // The handler is attached before any entry is registered, so the first change
            // notification already reaches OnUpdateValidator.
            m_ViewerControlValidator = SubjectManager.CreateValidator("ViewerControl");
            m_ViewerControlValidator.UpdateEvent += new ObserverUpdateHandler(OnUpdateValidator);

            // register to relevant subject entries
            m_ViewerControlValidator.Register(m_ViewerControlSubject.InputElementID);
            m_ViewerControlValidator.Register(m_ViewerControlSubject.HorizontalFrames.Index);
            m_ViewerControlValidator.Register(m_ViewerControlSubject.VerticalFrames.Index);
            m_ViewerControlValidator.Register(m_ViewerControlSubject.CurrentDimPositions);
            m_ViewerControlValidator.Register(m_ViewerControlSubject.CurrentImageFrameIndex);
            m_ViewerControlValidator.Register(m_ViewerControlSubject.SplitRGBChannels);
            m_ViewerControlValidator.Register(m_ViewerControlSubject.AllowSplitRGBChannels);

            // The helper registers its status entries through the same validator, so those changes
            // also arrive in OnUpdateValidator.
            m_StatusImagesChangedHelper = new SubjectEntryListHelper(m_ViewerControlValidator);

            // do what needs to be done for the initial remote elementID
            int initial = m_ViewerControlSubject.InputElementID.Value;
            // Builds the sequence and slider state for the element already set in the subject,
            // because otherwise nothing would happen until that entry changed.
            this.SwitchCurrentElementTo(initial);
        }

        protected override void Dispose(bool disposing)
        {
            // remove the validator
            if (m_ViewerControlValidator != null)
            {
                // Detaches the handler and disposes the validator so subject changes no longer
                // reach this control; the null check makes a second Dispose skip this block.
                m_ViewerControlValidator.UpdateEvent -= new ObserverUpdateHandler(this.OnUpdateValidator);
                m_ViewerControlValidator.Dispose();
                m_ViewerControlValidator = null;
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Read only inside SwitchCurrentElementTo, so a new value takes effect at the next element
        /// switch; the constructor has already switched once with the default false.
        /// </summary>
        public bool AllowParsingOfCollections
        {
            get
            {
                return m_bAllowParsingOfCollections;
            }
            set
            {
                m_bAllowParsingOfCollections = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the index of the only set bit, or -1 when no bit or more than one bit is set.
        /// For example, 0x4 gives 2; for 0x6 bit 1 is found first and bit 2 then returns -1; 0
        /// gives -1.
        /// </summary>
        public static int EvaluateBitMask(uint bitmask)
        {
            int activeChannel = -1;
            for (int i = 0; i < 32; i++)
            {
                if ((bitmask & (1 << i)) != 0)
                {
                    if (activeChannel > -1)
                        return -1;
                    activeChannel = i;
                }
            }
            return activeChannel;
        }

        /// <summary>
        /// Extracts all active bits (bit value == 1) from the passed bit vector
        /// and returns an index vector with the indices of the active bits.
        /// </summary>
        /// <param name="bitmask">input bit vector</param>
        /// <returns>index vector with indices of active bits</returns>
        public static int[] ExtractBits(uint bitmask)
        {
            // For example 0x5 yields {0, 2}, and 0 yields an empty array.
            ArrayList indexList = new ArrayList();
            for (int i = 0; i < 32; i++)
            {
                if ((bitmask & (1 << i)) != 0)
                {
                    indexList.Add(i);
                }
            }
            return (int[])indexList.ToArray(typeof(int));
        }


        /// <summary>
        /// Rebuilds the image sequence and frame count cache for an element, sets the horizontal
        /// slider count, keeps the horizontal index in range and lets CheckSliders choose the
        /// image. An ID of 0 or less only clears CurrentImageID.
        /// </summary>
        protected virtual void SwitchCurrentElementTo(int elementID)
        {
            if (elementID > 0)
            {
                DMObject element = null;
                try
                {
                    // A DMException from the lookup or from later steps is caught below and
                    // traced; the sequence and cache may then remain cleared.
                    element = DataManager.Instance.Factory.GetElement(elementID);
                    int defaultHorizontalIndex = -1;
                    ArrayList statusList = new ArrayList();
                    ExperimentManager manager = ExperimentManager.Instance;
                    // The node is fetched only for an existing element, and the code below uses
                    // node.DataStatus without a null check.
                    DCNode node = (element != null) ? manager.GetNode(element.ElementID) : null;

                    // reset members
                    this.m_ImageIDSequence.Clear();
                    // Both are cleared even when the element turns out to be null, so no stale IDs
                    // or counts from the previous element remain.
                    this.m_HorizontalFrameCountCache.Clear();

                    // process
                    if (element != null)
                    {
                        // The element's own status entry comes first, so the helper also watches
                        // the parent element and not just its children.
                        statusList.Add(node.DataStatus);
                        int newHorizontalCount = 0;

                        if (element is DMImage)
                        {
                            // An image with fewer than two dimensions has no plane to show and
                            // only adds a 0 placeholder.
                            if (((DMImage)element).GetImageDescription().NumberOfDimensions >= 2)
                            {
                                // Must come before CalculateHorizontalFrameCount, which reads the
                                // slider lists this call fills.
                                AssignDimensionsToSliders(((DMImage)element).GetImageDescription());

                                m_ImageIDSequence.Add(element.ElementID);
                                // A three-dimensional image whose third dimension is T has no
                                // horizontal dimension, so its count is 0; unlike the collection
                                // branch, a zero count is stored as it is.
                                long totalFrameCount = this.CalculateHorizontalFrameCount(((DMImage)element).GetImageDescription());
                                m_HorizontalFrameCountCache[element.ElementID] = (int)totalFrameCount;
                                newHorizontalCount = (int)totalFrameCount;
                            }
                            else
                            {
                                m_ImageIDSequence.Add(0);
                            }
                        }
                        else  //Collection
                        {
                            if (this.AllowParsingOfCollections)
                            {
                                // Image shown before the switch; if it is one of the children, its
                                // horizontal position is carried over.
                                int currentImageID = m_ViewerControlSubject.CurrentImageID.Value;

                                foreach (DCNode childNode in node.Children)
                                {
                                    // Only child images with a plane are taken; other children add
                                    // nothing to the sequence, the count or the status list.
                                    if (childNode.Type == typeof(DMImage) && childNode.ImageDescription.NumberOfDimensions >= 2)
                                    {
                                        this.m_ImageIDSequence.Add(childNode.ElementID);
                                        // Called once per child, so after the loop the slider
                                        // lists reflect the last child that passed the check.
                                        this.AssignDimensionsToSliders(childNode.ImageDescription);
                                        int horizontalFrameCount = (int)this.CalculateHorizontalFrameCount(childNode.ImageDescription);

                                        if (horizontalFrameCount == 0)
                                        {
                                            // Each child then takes at least one slot on the
                                            // horizontal slider, for example a child whose only
                                            // extra dimension is T.
                                            horizontalFrameCount = 1;
                                        }

                                        this.m_HorizontalFrameCountCache[childNode.ElementID] = horizontalFrameCount;
                                        // Running total with children laid end to end: child
                                        // counts 10 and 5 give a total of 15, and the second child
                                        // starts at global index 10.
                                        newHorizontalCount += horizontalFrameCount;
                                        statusList.Add(childNode.DataStatus);

                                        if (currentImageID == childNode.ElementID)
                                        {
                                            // At this point the sequence and cache hold this child
                                            // and all earlier ones, so CalculateHorizIndex can add
                                            // the right offset to the local position.
                                            int[] dimPositions = this.CalculateDimPositions(m_CurrentImage, m_ViewerControlSubject.CurrentImageFrameIndex.Value);
                                            int horzIndex = this.CalculateHorizIndex(m_CurrentImage, dimPositions);

                                            if (horzIndex < newHorizontalCount)
                                            {
                                                // Only accepted if the index falls within the frames
                                                // counted so far.
                                                defaultHorizontalIndex = horzIndex;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                m_ImageIDSequence.Add(0);

                            }
                        }

                        // only evaluate remaining stuff if not all images turned out to be empty
                        if (m_ImageIDSequence.Count > 0)
                        {
                            // The count is set before the index checks, so the range check below
                            // compares against the new total.
                            m_ViewerControlSubject.HorizontalFrames.Count.Set(newHorizontalCount);
                            if (defaultHorizontalIndex >= 0)
                            {
                                m_ViewerControlSubject.HorizontalFrames.Index.Value = defaultHorizontalIndex;
                            }
                            int oldHorizontalFrame = m_ViewerControlSubject.HorizontalFrames.Index.Value;
                            // An index beyond the new range falls back to 0; for example an old
                            // index of 12 with a new count of 10 becomes 0.
                            if (oldHorizontalFrame >= newHorizontalCount)
                            {
                                m_ViewerControlSubject.HorizontalFrames.Index.Set(0);
                            }
                            // Picks the image that the horizontal index falls into and updates
                            // dimension positions and the frame index.
                            this.CheckSliders();
                        }
                    }

                    // Runs also for a null element, in which case the status list is empty.
                    this.m_StatusImagesChangedHelper.UpdateEntryList(statusList);
                }
                catch (DMException e)
                {
                    // The exception is only traced and not rethrown, so the control stays in
                    // whatever state it reached.
                    DebugTracer tracer = new DebugTracer();
                    tracer.Write(e);
                    tracer.Trace();
                }
            }
            else
            {
                // No valid element: only the current image ID is cleared, and the sequence and
                // sliders are left unchanged.
                m_ViewerControlSubject.CurrentImageID.Set(0);
            }
        }


        protected virtual void SwitchCurrentImageTo(int imageID, int horizFrameIndex)
        {
            // Not part of a sequence walk, so an image with the same format keeps its slider
            // positions.
            this.SwitchCurrentImageTo(imageID, horizFrameIndex, false);
        }

        /// <summary>
        /// Loads an image and pushes slider counts, indices, labels, frame rates and channel
        /// settings into the subject. bIsInSequence is true when CheckSliders moves to another
        /// image of a collection.
        /// </summary>
        protected virtual void SwitchCurrentImageTo(int imageID, int horizFrameIndex, bool bIsInSequence)
        {
            const int kDefaultFrameRate = 5;
            // CurrentImageID is set even when retrieval gives null; the else branch at the end
            // then resets everything else.
            m_CurrentImage = DataManager.RetrieveImage(imageID);
            m_ViewerControlSubject.CurrentImageID.Set(imageID);
            if (m_CurrentImage != null)
            {
                FrameFilter frameFilter;
                ArrayList timeStampList;
                TimeSpan timeInterval;
                long frameCount;
                int channelCount, channelCountProp, visibleChannelCount;
                uint validChannelMask;
                int i;
                bool sameFormat = false;

                // check whether the new image has the same dimensions as the old one
                sameFormat = false;
                // The lists must match the new image before the counts and labels are computed.
                AssignDimensionsToSliders(m_CurrentImage.GetImageDescription());
                if (m_PreviousImageDescr != null)
                {
                    // Same format means the same number of dimensions and, from dimension 2 up,
                    // the same element count and DimID; plane sizes do not matter, so 512x512 with
                    // 10 T frames matches 256x256 with 10 T frames.
                    if (m_CurrentImage.GetImageDescription().NumberOfDimensions == m_PreviousImageDescr.NumberOfDimensions)
                    {
                        sameFormat = true;
                        for (i = 2; sameFormat && i < m_CurrentImage.GetImageDescription().NumberOfDimensions; i++)
                        {
                            {
                                sameFormat &= m_CurrentImage.GetImageDescription().GetDimDescription(i).NumberOfElements == m_PreviousImageDescr.GetDimDescription(i).NumberOfElements;
                                sameFormat &= m_CurrentImage.GetImageDescription().GetDimDescription(i).DimID == m_PreviousImageDescr.GetDimDescription(i).DimID;
                            }
                        }
                    }
                }
                // A clone is kept so the next comparison is made against this image's description.
                m_PreviousImageDescr = (DMImageDescription)m_CurrentImage.GetImageDescription().Clone();

                // compute slider values
                if (m_ViewerControlSubject.PreviousImageFrameIndex.Value == -1 || HWServerConnection.ServerStateNode_Root.Instance.
                    Acquire.ScanUpdate.PreventViewerFrameNumberControl.Value)
                {
                    // complete recalculation
                    m_ViewerControlSubject.VerticalFrames.Count.Set(this.CalculateVerticalFrameCount(m_CurrentImage.GetImageDescription()));
                    // Full recalculation, done when PreviousImageFrameIndex is -1 or the server's
                    // scan update flag is set: counts and labels come from the image, and slider
                    // indices come from the stored flat frame index.
                    m_ViewerControlSubject.HorizontalFrames.Count.Set((int)this.CalculateHorizontalFrameCount(m_CurrentImage.GetImageDescription()));
                    m_ViewerControlSubject.VerticalFrames.Label.Set(this.DetermineVerticalTrackbarLabel(m_CurrentImage));
                    m_ViewerControlSubject.HorizontalFrames.Label.Set(this.DetermineHorizontalTrackbarLabel(m_CurrentImage));

                    // Splits the current flat frame index into per-dimension positions, from which
                    // both slider indices are derived.
                    int[] dimPositions = this.CalculateDimPositions(this.m_CurrentImage, m_ViewerControlSubject.CurrentImageFrameIndex.Value);
                    m_ViewerControlSubject.CurrentDimPositions.Set(dimPositions);
                    m_ViewerControlSubject.VerticalFrames.Index.Set(this.CalculateVertIndex(this.m_CurrentImage, dimPositions));
                    m_ViewerControlSubject.HorizontalFrames.Index.Set(this.CalculateHorizIndex(this.m_CurrentImage, dimPositions));
                    // Setting 0 moves later calls into the else branch unless the server flag is
                    // set.
                    m_ViewerControlSubject.PreviousImageFrameIndex.Set(0);
                }
                else
                {
                    // Slider state is reset only when the format changed or the call comes from a
                    // sequence walk; for a same-format image outside a sequence, all positions
                    // stay as they were.
                    if (!sameFormat || bIsInSequence)
                    {
                        // use defaults for index and frame index
                        m_ViewerControlSubject.CurrentImageFrameIndex.Set(0);
                        // The horizontal count is not touched here, because for a collection it
                        // spans every child image.
                        m_ViewerControlSubject.VerticalFrames.Count.Set(this.CalculateVerticalFrameCount(m_CurrentImage.GetImageDescription()));
                        m_ViewerControlSubject.VerticalFrames.Index.Set(0);
                        m_ViewerControlSubject.VerticalFrames.Label.Set(this.DetermineVerticalTrackbarLabel(m_CurrentImage));
                        m_ViewerControlSubject.HorizontalFrames.Label.Set(this.DetermineHorizontalTrackbarLabel(m_CurrentImage));

                        // horizFrameIndex here is the local index inside this image, and the
                        // vertical position is the 0 set just above.
                        int[] vertA = this.CalculateDimPositions((IImage)m_CurrentImage, horizFrameIndex, (int)m_ViewerControlSubject.VerticalFrames.Index.Value);
                        m_ViewerControlSubject.CurrentDimPositions.Set(vertA);
                    }
                }

                // Defaults used when the image has fewer than two time stamps.
                int hightstFramePerSec = 5;
                int lowestFramePerSec = 5;

                frameFilter = new FrameFilter();

                frameFilter.InputImage = m_CurrentImage;
                frameCount = frameFilter.GetFrameCount();
                // At least 1, so an empty slider cannot make the divisor zero.
                int horizontalFrames = Math.Max(1, m_ViewerControlSubject.HorizontalFrames.Count.Value);
                int verticalFrames = Math.Max(1, m_ViewerControlSubject.VerticalFrames.Count.Value);

                timeStampList = m_CurrentImage.GetTimeStampList();

                // visualize the passed time in framesPerSecond for the case that the current acquisition was started in framRate mode!
                if (timeStampList.Count > 1)
                {
                    timeInterval = ((DateTime)timeStampList[timeStampList.Count - 1]).Subtract((DateTime)timeStampList[0]);
                    // The vertical rate divides by the horizontal count and the horizontal rate by
                    // the vertical count: 200 frames over 4 s with 10 horizontal and 5 vertical
                    // frames give 200/40 = 5 and 200/20 = 10.
                    hightstFramePerSec = (int)(frameCount / (timeInterval.TotalSeconds * horizontalFrames));
                    lowestFramePerSec = (int)(frameCount / (timeInterval.TotalSeconds * verticalFrames));
                }

                // Rates below 5 frames per second are raised to 5.
                m_ViewerControlSubject.VerticalFrames.FramesPerSecond.Set(Math.Max(kDefaultFrameRate, hightstFramePerSec));
                m_ViewerControlSubject.HorizontalFrames.FramesPerSecond.Set(Math.Max(kDefaultFrameRate, lowestFramePerSec));

                // get the number of available channels - adjusted for RGB images!
                channelCount = m_CurrentImage.GetImageDescription().NumberOfChannels;
                // Channel count from the subject, which may differ from the image's own count.
                channelCountProp = m_ViewerControlSubject.ChannelCount.Value;

                if (m_CurrentImage.GetImageDescription().IsRGBImage())
                {
                    // For RGB images, channels are counted per colour component; unless split,
                    // three components form one visible channel, so 6 channels become 2.
                    visibleChannelCount = channelCount;

                    if (!m_ViewerControlSubject.SplitRGBChannels.Value) { visibleChannelCount /= 3; }

                    m_ViewerControlSubject.IsRGBImage.Value = true;
                    m_ViewerControlSubject.ShowChannelButtons.Set(true);
                    // 2^n - 1 sets the lowest n bits: 2 visible channels give mask 3 (binary 11).
                    m_ViewerControlSubject.ActiveChannels.Set((uint)(Math.Pow(2, visibleChannelCount) - 1));
                    m_ViewerControlSubject.ChannelCount.Set(visibleChannelCount);
                }
                else
                {
                    m_ViewerControlSubject.IsRGBImage.Value = false;
                    // differs from the property number of channels in case of phys buffering
                    m_ViewerControlSubject.ShowChannelButtons.Set(true);

                    // The mask and count are rewritten only when the count changes, so the channel
                    // selection carries over between images with the same number of channels; 3
                    // channels give mask 7.
                    if (channelCount != channelCountProp)
                    {
                        validChannelMask = 0;
                        for (i = 0; i < channelCount; i++)
                        {
                            validChannelMask = (uint)(validChannelMask | (1 << i));
                        }
                        m_ViewerControlSubject.ActiveChannels.Set(validChannelMask);
                        m_ViewerControlSubject.ChannelCount.Set(channelCount);
                    }
                }
            }
            else
            {
                // reset to defaults
                m_PreviousImageDescr = null;
                // Since the previous description was cleared above, the next image loaded is never
                // treated as the same format; the horizontal count and index are left as they are.
                m_ViewerControlSubject.ShowChannelButtons.Set(false);
                m_ViewerControlSubject.CurrentImageID.Set(imageID);
                m_ViewerControlSubject.ActiveChannels.Set(0);
                m_ViewerControlSubject.ChannelCount.Set(0);
                m_ViewerControlSubject.CurrentImageFrameIndex.Set(0);
                m_ViewerControlSubject.VerticalFrames.Count.Set(0);
                m_ViewerControlSubject.VerticalFrames.Index.Set(0);
                m_ViewerControlSubject.VerticalFrames.Label.Set("");
                m_ViewerControlSubject.HorizontalFrames.Label.Set("");
                int[] dimPositions = new int[0];
                m_ViewerControlSubject.CurrentDimPositions.Set(dimPositions);
            }
        }

        /// <summary>
        /// Returns the node only if it has an image description with at least two dimensions,
        /// otherwise null.
        /// </summary>
        private CommonDataStructures.DCNode GetImageNode(int DCElementID)
        {
            CommonDataStructures.DCNode node = CommonDataStructures.ExperimentManager.Instance.GetNode(DCElementID);

            if (node == null)
                return null;

            if (node.ImageDescription == null)
                return null;

            if (node.ImageDescription.NumberOfDimensions < 2)
                return null;

            return node;
        }

        /// <summary>
        /// Product of element counts of the horizontal dimensions from index 2; 0 when there is
        /// none. With dimensions X, Y, T(10), Z(4), C(3), the horizontal dimensions are Z and C,
        /// which gives 12.
        /// </summary>
        public long CalculateHorizontalFrameCount(DMImageDescription Desc)
        {
            long nFrames = 0;

            for (int n = 2; n < Desc.NumberOfDimensions; n++)
                if (this.m_horizontalDims.Contains(Desc.GetDimDescription(n).DimID))
                    if (nFrames == 0)
                        nFrames = (long)Desc.GetDimDescription(n).NumberOfElements;
                    else
                        nFrames = nFrames * (long)Desc.GetDimDescription(n).NumberOfElements;

            return nFrames;
        }


        /// <summary>
        /// Same product over the vertical dimensions, narrowed to int; the X, Y, T(10), Z(4), C(3)
        /// example gives 10.
        /// </summary>
        public int CalculateVerticalFrameCount(DMImageDescription Desc)
        {
            long nFrames = 0;

            for (int n = 2; n < Desc.NumberOfDimensions; n++)
                if (this.m_verticalDims.Contains(Desc.GetDimDescription(n).DimID))
                    if (nFrames == 0)
                        nFrames = (long)Desc.GetDimDescription(n).NumberOfElements;
                    else
                        nFrames *= (long)Desc.GetDimDescription(n).NumberOfElements;

            return (int)nFrames;
        }

        /// <summary>
        /// DimensionTag values of the horizontal dimensions joined in order without a separator;
        /// empty when there are none.
        /// </summary>
        public string DetermineHorizontalTrackbarLabel(IImage image)
        {
            string Label = "";

            for (int n = 2; n < image.GetImageDescription().NumberOfDimensions; n++)
                if (this.m_horizontalDims.Contains(image.GetImageDescription().GetDimDescription(n).DimID))
                    Label += image.GetImageDescription().GetDimDescription(n).DimensionTag;

            return Label;
        }

        /// <summary>
        /// Same for the vertical dimensions.
        /// </summary>
        public string DetermineVerticalTrackbarLabel(IImage image)
        {
            string Label = "";


            for (int n = 2; n < image.GetImageDescription().NumberOfDimensions; n++)
                if (this.m_verticalDims.Contains(image.GetImageDescription().GetDimDescription(n).DimID))
                    Label += image.GetImageDescription().GetDimDescription(n).DimensionTag;

            return Label;
        }
        /// <summary>
        /// Fills the shared slider lists. With three dimensions, dimension 2 goes to vertical if it
        /// is T, otherwise to horizontal. With more than three, whichever of dimensions 2 and 3 is
        /// T goes to vertical and the other to horizontal (dimension 2 goes to vertical if neither
        /// is T), and every later dimension goes to horizontal. With fewer than three dimensions
        /// both lists stay empty.
        /// </summary>
        private void AssignDimensionsToSliders(DMImageDescription imageDescr)
        {
            int n;

            n = imageDescr.NumberOfDimensions;
            m_verticalDims.Clear();
            m_horizontalDims.Clear();

            if (n == 3)
            {
                EDimIdentifier d;

                d = imageDescr.GetDimDescription(2).DimID;
                if (d == TaldeVel.EDimIdentifier.DimIDT)
                {
                    m_verticalDims.Add(d);
                }
                else
                {
                    m_horizontalDims.Add(d);
                }
            }
            else if (n > 3)
            {
                EDimIdentifier d1, d2;

                d1 = imageDescr.GetDimDescription(2).DimID;
                d2 = imageDescr.GetDimDescription(3).DimID;
                if (d2 == EDimIdentifier.DimIDT)
                {
                    m_verticalDims.Add(d2);
                    m_horizontalDims.Add(d1);
                }
                else
                {
                    m_verticalDims.Add(d1);
                    m_horizontalDims.Add(d2);
                }

                for (int i = 4; i < n; ++i)
                {
                    m_horizontalDims.Add(imageDescr.GetDimDescription(i).DimID);
                }
            }

        }

        /// <summary>
        /// Vertical dimensions get vertIndex; the horizontal index is split as a mixed-radix number
        /// with the first horizontal dimension varying fastest. With T(10) vertical and Z(4), C(3)
        /// horizontal, index 7 gives Z = 7 % 4 = 3, then (7 - 3) / 4 = 1 and C = 1, so the result
        /// is [vertIndex, 3, 1].
        /// </summary>
        public int[] CalculateDimPositions(IImage image, int horizIndex, int vertIndex)
        {
            ArrayList result = new ArrayList();
            if (image != null)
            {
                DMImageDescription desc = image.GetImageDescription();

                AssignDimensionsToSliders(desc);

                int totalDims = desc.NumberOfDimensions;
                for (int n = 2; n < totalDims; ++n)
                {
                    if (m_verticalDims.Contains(desc.GetDimDescription(n).DimID))
                    {
                        result.Add(vertIndex);
                    }
                    else if (m_horizontalDims.Contains(desc.GetDimDescription(n).DimID))
                    {
                        int ord = horizIndex % (int)desc.GetDimDescription(n).NumberOfElements;
                        result.Add(ord);
                        horizIndex -= ord;
                        horizIndex /= (int)desc.GetDimDescription(n).NumberOfElements;
                    }
                    else
                    {
                        // Reached only for a dimension whose DimID is in neither list.
                        throw new Exception("something is wrong");
                    }
                }
            }
            return (int[])result.ToArray(typeof(int));
        }

        /// <summary>
        /// Splits a flat frame index into positions, with dimension 2 varying fastest, by working
        /// down from the highest dimension. With T(10), Z(4), C(3) and index 57: the divisor starts
        /// at 120, C = 57 / 40 = 1 leaving 17, Z = 17 / 10 = 1 leaving 7, T = 7; reversed this
        /// gives [7, 1, 1]. Returns an empty array for a null image.
        /// </summary>
        public int[] CalculateDimPositions(IImage image, int imageFrameIndex)
        {
            int[] positions = new int[0];

            if (image != null)
            {
                DMImageDescription desc = image.GetImageDescription();
                // Refreshes the slider lists for callers that read them next; the arithmetic below
                // does not use them.
                AssignDimensionsToSliders(desc);

                int n, dim;

                dim = 1;
                for (n = 2; n < desc.NumberOfDimensions; n++)
                    dim *= (int)desc.GetDimDescription(n).NumberOfElements;

                ArrayList pos = new ArrayList();
                int framesRemaining = imageFrameIndex;
                //order of the dimension positions is according to the DataContainer convention: XYTZ...
                //current implementation of the viewercontrol supports T, Z and arbitrary other dimensions
                for (int r = desc.NumberOfDimensions - 1; r >= 2; --r)
                {
                    //calculate current position in dimension
                    DMDimensionDescription currDimDescr = desc.GetDimDescription(r);
                    dim /= (int)currDimDescr.NumberOfElements;
                    int currPos = (int)(framesRemaining / dim);
                    pos.Add(currPos);
                    framesRemaining -= currPos * dim;
                }
                pos.Reverse();
                positions = (int[])pos.ToArray(typeof(int));
            }

            return positions;
        }

        /// <summary>
        /// Inverse of the two-argument CalculateDimPositions: [7, 1, 1] for T(10), Z(4), C(3) gives
        /// 7 + 10*1 + 40*1 = 57. Any exception, such as an array shorter than the dimension count,
        /// is traced and returns 0.
        /// </summary>
        public int CalculateImageFrameIndex(IImage image, int[] dimPositions)
        {
            int result = 0;
            int dim = 1;

            try
            {
                if (image != null)
                {
                    DMImageDescription desc = image.GetImageDescription();

                    for (int n = 2; n < desc.NumberOfDimensions; n++)
                    {
                        result = result + dim * dimPositions[n - 2];
                        dim = dim * (int)desc.GetDimDescription(n).NumberOfElements;
                    }
                }

                return result;
            }
            catch (Exception e)
            {
                DebugTracer tracer = new DebugTracer();
                tracer.Write(e);
                tracer.Trace();

                return 0;
            }
        }


        /// <summary>
        /// Position of the first dimension that is in the vertical list, or 0 when there is none or
        /// the image is null; the lists must already match this image.
        /// </summary>
        public int CalculateVertIndex(IImage image, int[] dimPositions)
        {
            if (image != null)
            {
                DMImageDescription desc = image.GetImageDescription();
                int totalDims = desc.NumberOfDimensions;
                for (int n = 2; n < totalDims; n++)
                {
                    if (m_verticalDims.Contains(desc.GetDimDescription(n).DimID))
                    {
                        return (dimPositions[n - 2]);
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Global horizontal index: the cached counts of all images before this one in the
        /// sequence, plus the local mixed-radix position in the same order used by
        /// CalculateDimPositions. With sequence counts [10, 5] and local position 3 in the second
        /// image, the result is 13.
        /// </summary>
        public int CalculateHorizIndex(DMImage image, int[] dimPositions)
        {
            int result = 0;

            if (image != null)
            {
                int ic, i, dim;
                DMImageDescription desc;

                // An image not in the sequence gives -1, so no offset is added.
                ic = this.m_ImageIDSequence.IndexOf(image.GetElementID());
                for (i = 0; i < ic; i++)
                {
                    result += (int)this.m_HorizontalFrameCountCache[this.m_ImageIDSequence[i]];
                }

                dim = 1;
                desc = image.GetImageDescription();
                for (int n = 2; n < desc.NumberOfDimensions && n - 2 < dimPositions.Length; n++)
                {
                    if (m_horizontalDims.Contains(desc.GetDimDescription(n).DimID))
                    {
                        result = result + dim * dimPositions[n - 2];
                        dim = dim * (int)desc.GetDimDescription(n).NumberOfElements;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// For a single-image sequence, sets the slider indices from the CurrentDimPositions entry:
        /// vertical from the vertical dimension's position, and horizontal built up as a
        /// mixed-radix value.
        /// </summary>
        private void UpdateSliders()
        {
            int imageID, i;

            imageID = m_ViewerControlSubject.CurrentImageID.Value;

            if (m_ImageIDSequence.Count == 1 && m_CurrentImage != null)
            {
                int[] dimPositions;
                DMImageDescription desc;
                int horizIndex, horizMultiplier;

                // The result serves here to refresh the dimension lists and to bound the loop; the
                // values themselves come from CurrentDimPositions.
                dimPositions = this.CalculateDimPositions((IImage)m_CurrentImage, m_ViewerControlSubject.HorizontalFrames.Index.Value, m_ViewerControlSubject.VerticalFrames.Index.Value);
                desc = m_CurrentImage.GetImageDescription();
                horizIndex = 0;
                horizMultiplier = 1;
                for (i = 0; i < dimPositions.Length && i < m_ViewerControlSubject.CurrentDimPositions.Value.Length; i++)
                {
                    if (m_verticalDims.Contains(desc.GetDimDescription(i + 2).DimID))
                    {
                        m_ViewerControlSubject.VerticalFrames.Index.Value = m_ViewerControlSubject.CurrentDimPositions.Value[i];
                    }
                    if (m_horizontalDims.Contains(desc.GetDimDescription(i + 2).DimID))
                    {
                        horizIndex += m_ViewerControlSubject.CurrentDimPositions.Value[i] * horizMultiplier;
                        horizMultiplier *= (int)desc.GetDimDescription(i + 2).NumberOfElements;
                        // Written after each horizontal dimension, so the last write holds the
                        // complete index.
                        m_ViewerControlSubject.HorizontalFrames.Index.Value = horizIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Makes the shown image and the dimension positions follow the slider indices.
        /// </summary>
        private void CheckSliders()
        {
            int cim;
            int[] positions;

            cim = m_ViewerControlSubject.CurrentImageID.Value;
            if (m_ImageIDSequence.Count == 1)
            {
                if (cim != (int)m_ImageIDSequence[0])
                {
                    // Loads the only image in the sequence if it is not already current.
                    this.SwitchCurrentImageTo((int)m_ImageIDSequence[0], 0, false);
                }

                positions = this.CalculateDimPositions(m_CurrentImage, m_ViewerControlSubject.HorizontalFrames.Index.Value, m_ViewerControlSubject.VerticalFrames.Index.Value);
                m_ViewerControlSubject.CurrentDimPositions.Set(positions);
                // Derives positions from both slider indices and stores the matching flat frame
                // index.
                m_ViewerControlSubject.CurrentImageFrameIndex.Set(CalculateImageFrameIndex(m_CurrentImage, positions));
            }
            else
            {
                int teilbilderMax, horizIndex, horzFrameCount;
                bool found;

                teilbilderMax = m_ViewerControlSubject.HorizontalFrames.Count.Value;
                horizIndex = m_ViewerControlSubject.HorizontalFrames.Index.Value;

                found = true;
                // Subtracts each image's horizontal count until the index falls inside one image:
                // with counts [10, 5], index 12 skips the first image and lands at local index 2
                // in the second. An index beyond the total matches no image and changes nothing.
                for (int n = 0; n < m_ImageIDSequence.Count && found != false; n++)
                {
                    horzFrameCount = (int)this.m_HorizontalFrameCountCache[this.m_ImageIDSequence[n]];
                    if (horizIndex >= horzFrameCount)
                    {
                        horizIndex -= horzFrameCount;
                    }
                    else
                    {
                        if (cim != (int)m_ImageIDSequence[n])
                        {
                            // A different image is loaded as part of a sequence, so its vertical
                            // position and frame index start from 0.
                            this.SwitchCurrentImageTo((int)m_ImageIDSequence[n], horizIndex, true);
                        }
                        else
                        {
                            // Same image: only the positions and the frame index are updated, for
                            // the local horizontal index.
                            positions = this.CalculateDimPositions(m_CurrentImage, horizIndex, m_ViewerControlSubject.VerticalFrames.Index.Value);
                            m_ViewerControlSubject.CurrentDimPositions.Set(positions);
                            m_ViewerControlSubject.CurrentImageFrameIndex.Set(CalculateImageFrameIndex(m_CurrentImage, positions));
                        }
                        found = false;
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes the two slider frame rates with the same formula as SwitchCurrentImageTo;
        /// with fewer than two time stamps or no image, the stored rates are left unchanged.
        /// </summary>
        private void CalculateFps()
        {
            const int kDefaultFrameRate = 5;
            int hightstFramePerSec = kDefaultFrameRate;
            int lowestFramePerSec = kDefaultFrameRate;

            if (m_CurrentImage == null)
            {
                return;
            }
            int horizontalFrames = Math.Max(1, m_ViewerControlSubject.HorizontalFrames.Count.Value);
            int verticalFrames = Math.Max(1, m_ViewerControlSubject.VerticalFrames.Count.Value);
            ArrayList timeStampList = m_CurrentImage.GetTimeStampList();

            if (timeStampList.Count > 1)
            {
                FrameFilter frameFilter = new FrameFilter();

                frameFilter.InputImage = m_CurrentImage;

                //get the actual number of frames in the image including all extra dimensions
                long frameCount = frameFilter.GetFrameCount();

                // visualize the passed time in framesPerSecond for the case that the current acquisition was started in framRate mode!
                TimeSpan timeInterval = ((DateTime)timeStampList[timeStampList.Count - 1]).Subtract((DateTime)timeStampList[0]);
                hightstFramePerSec = (int)(frameCount / (timeInterval.TotalSeconds * horizontalFrames));
                lowestFramePerSec = (int)(frameCount / (timeInterval.TotalSeconds * verticalFrames));
                m_ViewerControlSubject.VerticalFrames.FramesPerSecond.Set(Math.Max(kDefaultFrameRate, hightstFramePerSec));
                m_ViewerControlSubject.HorizontalFrames.FramesPerSecond.Set(Math.Max(kDefaultFrameRate, lowestFramePerSec));
            }
        }


        #endregion


        #region Events

        /// <summary>
        /// Handles each batch of changed entries in a fixed order: slider moves, then frame index,
        /// then element switch, then the RGB split, then dimension positions. Several of these
        /// steps write entries this validator watches.
        /// </summary>
        private void OnUpdateValidator(object sender, EventArgs e)
        {
            // proceed according to changed entries

            if (m_ViewerControlValidator.HasEntryChanged(m_ViewerControlSubject.HorizontalFrames.Index) ||
                m_ViewerControlValidator.HasEntryChanged(m_ViewerControlSubject.VerticalFrames.Index))
            {
                // A slider change wins over a frame index change in the same batch, because of the
                // else-if below.
                this.CheckSliders();
                // Counter raised on every slider move handled here, so anything watching it sees
                // each move as a new value.
                m_ViewerControlSubject.ManualFrameIndexChange.Value++;
            }
            else if (m_ViewerControlValidator.HasEntryChanged(m_ViewerControlSubject.CurrentImageFrameIndex))
            {
                // A changed frame index becomes positions and then both slider indices.
                int[] dimPositions = this.CalculateDimPositions((IImage)m_CurrentImage, m_ViewerControlSubject.CurrentImageFrameIndex.Value);

                m_ViewerControlSubject.CurrentDimPositions.Set(dimPositions);
                m_ViewerControlSubject.HorizontalFrames.Index.Set(CalculateHorizIndex(this.m_CurrentImage, dimPositions));
                m_ViewerControlSubject.VerticalFrames.Index.Set(CalculateVertIndex(this.m_CurrentImage, dimPositions));
            }

            bool checkSwitchElementID = false;

            if (m_ViewerControlValidator.HasEntryChanged(m_ViewerControlSubject.InputElementID))
            {
                checkSwitchElementID = true;
            }
            else
            {
                // Without a new element ID, a changed DataStatus of the element or one of its
                // images also triggers a rebuild.
                checkSwitchElementID = this.m_StatusImagesChangedHelper.HasOneEntryChanged();
            }

            if (checkSwitchElementID == true)
            {
                int newID = m_ViewerControlSubject.InputElementID.Value;
                this.SwitchCurrentElementTo(newID);
            }

            if (!m_ViewerControlSubject.AllowSplitRGBChannels.Value)
            {
                // Forces the split off whenever splitting is not allowed, before the split check
                // below.
                m_ViewerControlSubject.SplitRGBChannels.Value = false;
            }

            if (m_ViewerControlValidator.HasEntryChanged(m_ViewerControlSubject.SplitRGBChannels))
            {
                if (this.m_CurrentImage != null)
                {
                    int[] pos = m_ViewerControlSubject.CurrentDimPositions.Value;
                    // Reloads the current image so the RGB channel count and mask are computed
                    // again with the new split setting.
                    this.SwitchCurrentImageTo(m_CurrentImage.ElementID, this.CalculateImageFrameIndex(this.m_CurrentImage, pos));
                }
            }

            if (m_ViewerControlValidator.HasEntryChanged(m_ViewerControlSubject.CurrentDimPositions))
            {
                int[] positions;

                positions = m_ViewerControlSubject.CurrentDimPositions.Value;
                if (m_CurrentImage != null)
                    if (positions.Length == m_CurrentImage.GetImageDescription().NumberOfDimensions - 2)
                        m_ViewerControlSubject.CurrentImageFrameIndex.Set(CalculateImageFrameIndex(m_CurrentImage, positions));

                // Then moves the slider indices to match the new positions.
                UpdateSliders();
            }
        }

        #endregion
    }
}
