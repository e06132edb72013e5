using System;
using SoftwarePatterns;

namespace GUISubject.SubjectNodes
{
    /// <summary>
    /// Summary description for ViewerSubjectNode.
    /// </summary>
    public class ViewerSubjectNode : SubjectNode
    {
        //------------------------------------------------------------------------------
        #region Variables

        #region RW

        /// <summary>
        /// the datacontainer id of the selected image
        /// ExperimentTreeSelectionChangeObserver changes this value,
        /// SpecificViewer has to observe this change
        /// </summary>
        public ITSubjectEntry<int> InputElementID;

        /// <summary>
        /// Holds the element ID shown before InputElementID last changed.
        /// </summary>
        public ITSubjectEntry<int> PreviousInputElementID;

        /// <summary>
        /// representing the display status of image channels
        /// the datacontainer id of the image which is shown in this viewer
        /// </summary>
        public ITSubjectEntry<int> CurrentImageID;

        /// <summary>
        /// the frame number of the currently shown frame. only valid for dimension that is being displayed horizontally (fastest changing - 1st
        /// dimension)
        /// </summary>
        public ITSubjectEntry<int> CurrentImageFrameIndex;

        /// <summary>
        /// subscribe/notify/get value. holds the previous value.
        /// </summary>
        public ITSubjectEntry<int> PreviousImageFrameIndex;

        /// <summary>
        /// the positions in all of the dimension. used to keep track of position and pixel ruler readouts
        /// </summary>        
        public ITSubjectEntry<int[]> CurrentDimPositions;

        /// <summary>
        /// the roiset given by its datacontainer id. SpecificViewer has to observe this
        /// and explictly trigger the generation of data for the viewer
        /// </summary>        
        public ITSubjectEntry<UInt64> CurrentROISetID;

        /// <summary>
        /// status of the current roiset
        /// </summary>
        public ITSubjectEntry<UInt64> CurrentROISetStatus;

        /// <summary>
        /// datacontainer id of background roiset
        /// </summary>
        public ITSubjectEntry<UInt64> CurrentBGROISetID;

        // subscribe     
        public ITSubjectEntry<Double> ROIZoomFactorLiveScan;

        /// <summary>
        /// Starts as an empty array rather than null.
        /// </summary>
        public ITSubjectEntry<ActiveROISetInfo[]> ActiveROISets;

        /// <summary>
        ///  Bit icon for all active channels.
        /// </summary>
        public ITSubjectEntry<uint> ActiveChannels;

        /// <summary>
        /// Channel count.
        /// </summary>
        public ITSubjectEntry<int> ChannelCount;

        /// <summary>
        /// display the split channels? only valid for RGB images
        /// </summary>
        public ITSubjectEntry<bool> SplitRGBChannels;

        /// <summary>
        /// does this app allow splitting an RGB image into R,G and B channels? 
        /// certain app may not like this ... particularly the multi station application
        /// </summary>
        public ITSubjectEntry<bool> AllowSplitRGBChannels;

        /// <summary>
        /// Is this a RGB image? if this is false, no split filter generated at all
        /// and memory is saved a bit
        /// </summary>
        public ITSubjectEntry<bool> IsRGBImage;

        // subscribe     
        public ITSubjectEntry<bool> Overlay;

        /// <summary>
        /// These flags all start false except ShowChannelButtons, which starts true.
        /// </summary>
        public ITSubjectEntry<bool> MaxProjection;
        public ITSubjectEntry<bool> MaxProjectionButtonEnabled;
        public ITSubjectEntry<bool> OrthoSectioning;
        public ITSubjectEntry<bool> ShowChannelButtons;
        // this is an integer range from 1 to 99
        public ITSubjectEntry<int> MeasurementArea;
        /// <summary>
        /// Starts at (0,0) in image coordinates.
        /// </summary>
        public ITSubjectEntry<System.Drawing.Point> CrosshairPosition;
        public ITSubjectEntry<Double> OrthoRatio;
        // this is done on top of existing offset drilled by databinding.
        public ITSubjectEntry<uint> LiveAcquisitionChannelOffset;

        // RW flag for ROI on XY client
        // If false, then no ROI will be shown and ROIZoomFactorLiveScan can be ignored
        public ITSubjectEntry<bool> ShowRangeRoiOnXY;

        /// <summary>
        /// Starts at 0; set when the user moves frames by hand.
        /// </summary>
        public ITSubjectEntry<int> ManualFrameIndexChange;

        #endregion
        #region R


        /// <summary>
        /// Each viewer owns its own navigators, so horizontal and vertical frame state never mixes
        /// between viewers.
        /// </summary>
        public ViewerFrameNavigatorSubjectNode HorizontalFrames   = new ViewerFrameNavigatorSubjectNode();
        public ViewerFrameNavigatorSubjectNode VerticalFrames     = new ViewerFrameNavigatorSubjectNode();
        public ViewerButtonsROISubjectNode     RoiButtons      = new ViewerButtonsROISubjectNode();
        public ViewerButtonsZoomSubjectNode    Zoom            = new ViewerButtonsZoomSubjectNode();

        #endregion
        #endregion
        //------------------------------------------------------------------------------
        #region Constructors

        public ViewerSubjectNode() : base("ViewerSubjectNode")
        {
            InitializeEntries();
        }

        /// <summary>
        /// The name separates subject nodes of several viewers; the default constructor uses
        /// "ViewerSubjectNode".
        /// </summary>
        public ViewerSubjectNode(string Name) : base(Name)
        {
            InitializeEntries();
        }

        #endregion

        #region Private Members


        /*****************************************************************************
         * Name: 		InitializeEntries	
         * Description: Initialize the entries of viewer
         * Parameters:  none
         * Return:		none
        ******************************************************************************/
        private void InitializeEntries()
        {
            // These IDs are created with log file tracing, so every change is recorded in the log.
            InputElementID                  = m_Subject.CreateEntryWithLogFileTrace<int>        ("InputElementID"                   , 0);
            PreviousInputElementID          = m_Subject.CreateEntry<int>                        ("PreviousInputElementID"           , 0);            
            CurrentImageID                  = m_Subject.CreateEntryWithLogFileTrace<int>        ("CurrentImageID"                   , 0);            
            CurrentImageFrameIndex          = m_Subject.CreateEntry<int>                        ("CurrentImageFrameIndex"           , 0);            
            PreviousImageFrameIndex         = m_Subject.CreateEntry<int>                        ("PreviousImageFrameIndex"          , 0);            
            // One position slot to start with; it grows to the image's dimension count when set.
            CurrentDimPositions             = m_Subject.CreateEntry<int[]>                      ("CurrentDimPositions"              , new int[1]);
            CurrentROISetID                 = m_Subject.CreateEntry<UInt64>                     ("CurrentROISetID"                  , 0);
            CurrentROISetStatus             = m_Subject.CreateEntry<UInt64>                     ("CurrentROISetStatus"              , 0);
            CurrentBGROISetID               = m_Subject.CreateEntry<UInt64>                     ("CurrentBGROISetID"                , 0);
            // 1.0 means no zoom.
            ROIZoomFactorLiveScan           = m_Subject.CreateEntry<Double>                     ("ROIZoomFactorLiveScan"            , 1.0);            
            ActiveROISets                   = m_Subject.CreateEntry<ActiveROISetInfo[]>        ("ActiveROISets"                    , new ActiveROISetInfo[] {});
            ActiveChannels                  = m_Subject.CreateEntry<uint>                       ("ActiveChannels"                   , 0);            
            ChannelCount                    = m_Subject.CreateEntry<int>                        ("ChannelCount"                     , 0);               
            SplitRGBChannels                = m_Subject.CreateEntry<bool>                       ("SplitRGBChannels"                 , false);       
            AllowSplitRGBChannels           = m_Subject.CreateEntry<bool>                       ("AllowSplitRGBChannels"            , true);       
            IsRGBImage                      = m_Subject.CreateEntry<bool>                       ("IsRGBImage"                       , false);       
            Overlay                         = m_Subject.CreateEntryWithLogFileTrace<bool>       ("Overlay"                          , false);       
            OrthoSectioning                 = m_Subject.CreateEntry<bool>                       ("OrthoSectioning"                  , false);       
            MaxProjection                   = m_Subject.CreateEntry<bool>                       ("MaxProjection"                    , false);       
            MaxProjectionButtonEnabled      = m_Subject.CreateEntry<bool>                       ("MaxProjectionButtonEnabled"       , false);       
            ShowChannelButtons              = m_Subject.CreateEntry<bool>                       ("ShowChannelButtons"               , true);       
            // Starts at 10, inside the 1 to 99 range stated on the field.
            MeasurementArea                 = m_Subject.CreateEntry<int>                        ("MeasurementArea"                  , 10);            
            CrosshairPosition               = m_Subject.CreateEntry<System.Drawing.Point>       ("CrosshairPosition"                , new System.Drawing.Point(0,0));
            OrthoRatio                      = m_Subject.CreateEntry<double>                     ("OrthoRatio"                       , 1.0);            
            LiveAcquisitionChannelOffset    = m_Subject.CreateEntry<uint>                       ("LiveAcquisitionChannelOffset"     , 0);                  
            ShowRangeRoiOnXY                = m_Subject.CreateEntry<bool>                       ("ShowRangeRoiOnXY"                 , true);
            ManualFrameIndexChange          = m_Subject.CreateEntry<int>                        ("ManualFrameIndexChange"           , 0);            
        }

        #endregion
    }
}
