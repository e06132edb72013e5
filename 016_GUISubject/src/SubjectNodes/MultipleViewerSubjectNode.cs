using System;
using SoftwarePatterns;
using CommonDataStructures.ROIs;

namespace GUISubject.SubjectNodes
{
    /// <summary>
    /// The shared viewer node; derived from ViewerSubjectNode, so it also has all base entries.
    /// </summary>
    public class MultipleViewerSubjectNode : ViewerSubjectNode
    {
        #region Variables
        /// <summary>
        /// the observer also has to set the child subjects
        /// </summary>
        public ViewerDisplaySubjectNodeArray DisplayArray = new ViewerDisplaySubjectNodeArray();


        /// <summary>
        /// indicated if this thing is connected to a hardware. this is true for online viewers (which could be 1 up to N)
        /// and for "simulated" offline live viewer which uses image stored in the datacontainer as the source image. this is 
        /// an R/W variable.. 
        /// 
        /// viewers are wired to listen to this variable and start live acquisition (which includes loading saved setting to the hardware
        /// to run the experiment) and offline simulator. as soon as this is set to true (meaning connected), the Store Hardware setting
        /// to the current image in the datacontainer is triggered. that is this variable links the hardware setting in datacontainer and in hardware
        /// and the image displayed in the viewer
        /// 
        /// a hardware must have this set to true in order for the user triggered ui action like change W1, B/C point etc ... will
        /// start generating data for the viewer
        /// </summary>
        public ITSubjectEntry<bool> ConnectedToHardware;

        /// <summary>
        /// image display mode
        /// </summary>
        public ITSubjectEntry<GUISubject.Enums.EViewMode> ViewMode;

        /// <summary>
        /// Starts in multiple mode.
        /// </summary>
        public ITSubjectEntry<GUISubject.Enums.EViewerMode> ViewerMode;

        /// <summary>
        /// Focused partition index.
        /// </summary>
        public ITSubjectEntry<int> ActivePartitionIndex;

        /// <summary>
        /// focused channel mask meaning which channel is being display with enhanced border. this is a R/W variable.
        /// valid when view mode is overlay
        /// </summary>
        public ITSubjectEntry<uint> FocusedChannelMask;

        
        /// <summary>
        /// the display part observe this and do all the calculation based on this value to compute new LUT
        /// to display the image.
        /// it is the name of the Q lut which usually is the name, if we have a filter wheel or LUT of a color.
        /// </summary>
        public ITSubjectEntry<string> CurrentQLUT;

        /// <summary>
        /// tells if there is a chNW/colocalization legal LUT for the currently displayed channel present.
        /// </summary>
        public ITSubjectEntry<int> LUTSettingsStatus;

        /// <summary>
        /// Use background LUTs for colocalization images.
        /// </summary>
        public ITSubjectEntry<bool> UseBackgroundLUT;

        /// <summary>
        /// statistics about colocs from an experiment
        /// </summary>
        public ITSubjectEntry<byte[,]> ScatterplotMatrix;

        // RW
        public ITSubjectEntry<ImageProcessing.EScatterplotLookupMode> ColocDisplayMode;

        // R
        public ITSubjectEntry<ImageProcessing.FilterPlugin[]>   FilterPlugins;         

        // RW
        public ITSubjectEntry<bool> GalleryEnabled;
        /// <summary>
        /// Gallery and histogram both start disabled.
        /// </summary>
        public ITSubjectEntry<bool> HistogramEnabled;

        /// <summary>
        /// Auto scaling state.
        /// </summary>
        public ITSubjectEntry<int>  AutoScalingState;

        /// <summary>
        /// Auto ROI scaling enabled.
        /// </summary>
        public ITSubjectEntry<bool> ROIScalingEnabled;

        /// <summary>
        /// used in marker
        /// 
        /// this is a specific value
        /// </summary>
        public ITSubjectEntry<UInt32> AnnotationCountValue;
        /// <summary>
        /// Annotations start green, with red as the final colour.
        /// </summary>
        public ITSubjectEntry<System.Drawing.Color> AnnotationColour;
        public ITSubjectEntry<System.Drawing.Color> AnnotationFinalColour;
        public ITSubjectEntry<System.Drawing.Font> AnnotationFont;
        public ITSubjectEntry<int> AnnotationWidth;
        public ITSubjectEntry<int> AnnotationHeight;

        /// <summary>
        /// a variable representing the state of the display when marker camera is turned on or off
        /// the status is stored according the bits defined in MultipleViewer::ViewerStatusBits
        /// </summary>
        public ITSubjectEntry<UInt64> AnnotationStatus;

        /// <summary>
        /// The position on the axis.
        /// </summary>
        public ITSubjectEntry<double> YSelection;
        /// <summary>
        /// Selection line starts hidden at 0.
        /// </summary>
        public ITSubjectEntry<bool> YSelectionVisible;

        /// <summary>
        /// Ratio

        /// Parameter for ratio calculation.
        /// </summary>
        public ITSubjectEntry<Quantification.ParamsImageRatioCalculator> RatioParams;
        /// <summary>
        /// Ratio display starts off with default parameters.
        /// </summary>
        public ITSubjectEntry<bool> RatioActive;

        /// <summary>
        /// Crosshair and FRAP target both start inactive.
        /// </summary>
        public ITSubjectEntry<bool> IsCrosshairActive;
        public ITSubjectEntry<bool> IsFRAPtargetActive;

        #region GIST
        /// <summary>
        /// event at that timepoint in the GIST recording
        /// </summary>
        public ITSubjectEntry<double[]> GISTEvents;        
        #endregion
        
        #endregion
        //------------------------------------------------------------------------------
        #region Constructors, destructors and singleton

        public MultipleViewerSubjectNode() 
        {
            // The base constructor creates the base entries first, then this adds the derived
            // ones.
            InitializeEntries();
        }

        /// <summary>
        /// Returns the singleton of this class.
        /// </summary>
        public static MultipleViewerSubjectNode Instance
        {
            get{
                // The static readonly field creates the instance on first use of the class and
                // shares it everywhere.
                return m_Instance;
            }
        }

        /// <summary>
        /// The constructor is public, so other instances can still be created besides this shared
        /// one.
        /// </summary>
        private static readonly MultipleViewerSubjectNode m_Instance = new MultipleViewerSubjectNode();

        #endregion

        #region Private Members


        /*****************************************************************************
        * Name: 		InitializeEntries	
        * Description: This function is called in construtor and is used to 
        *  Initialize all the subject entries of this subject node.
        * Parameters:  None
        * Return:		
        ******************************************************************************/
        private void InitializeEntries()
        {
            // Starts true, so viewers treat themselves as connected from startup.
            ConnectedToHardware             = m_Subject.CreateEntry<bool>("ConnectedToHardware", true);
            ViewMode                        = m_Subject.CreateEntry<GUISubject.Enums.EViewMode>("ViewMode", GUISubject.Enums.EViewMode.eChannel);
            ViewerMode                      = m_Subject.CreateEntry<GUISubject.Enums.EViewerMode>("ViewerMode", GUISubject.Enums.EViewerMode.eMultiple);
            ActivePartitionIndex            = m_Subject.CreateEntry<int>("ActivePartitionIndex", 0);
            FocusedChannelMask              = m_Subject.CreateEntry<uint>("FocusedChannelMask", 0);
            // Empty until a LUT name is chosen.
            CurrentQLUT                     = m_Subject.CreateEntry<string>("CurrentQLUT", "");
            LUTSettingsStatus               = m_Subject.CreateEntry<int>("LUTSettingsStatus", 0);
            UseBackgroundLUT                = m_Subject.CreateEntry<bool>("UseBackgroundLUT", false);
            // A 0 by 0 matrix stands for no scatterplot statistics yet.
            ScatterplotMatrix               = m_Subject.CreateEntry<byte[,]>("ScatterplotMatrix", new byte[0, 0]);
            ColocDisplayMode                = m_Subject.CreateEntry<ImageProcessing.EScatterplotLookupMode>("ColocDisplayMode", ImageProcessing.EScatterplotLookupMode.eAdd);
            FilterPlugins                   = m_Subject.CreateEntry<ImageProcessing.FilterPlugin[]>("FilterPlugins", new ImageProcessing.FilterPlugin[0]);
            GalleryEnabled                  = m_Subject.CreateEntry<bool>("GalleryEnabled", false);
            HistogramEnabled                = m_Subject.CreateEntry<bool>("HistogramEnabled", false);
            AutoScalingState                = m_Subject.CreateEntry<int>("AutoScalingEnabled", 0);
            ROIScalingEnabled               = m_Subject.CreateEntry<bool>("ROIScalingEnabled", false);
            AnnotationCountValue            = m_Subject.CreateEntry<UInt32>("AnnotationCountValue", 1);
            AnnotationColour                = m_Subject.CreateEntry<System.Drawing.Color>("AnnotationColour", System.Drawing.Color.Green);
            AnnotationFinalColour           = m_Subject.CreateEntry<System.Drawing.Color>("AnnotationFinalColour", System.Drawing.Color.Red);
            // This Font instance is the shared default value of the entry.
            AnnotationFont                  = m_Subject.CreateEntry<System.Drawing.Font>("AnnotationFont", new System.Drawing.Font("Arial", 10));
            AnnotationWidth                 = m_Subject.CreateEntry<int>("AnnotationWidth", 100);
            AnnotationHeight                = m_Subject.CreateEntry<int>("AnnotationHeight", 20);
            AnnotationStatus                = m_Subject.CreateEntry<UInt64>("AnnotationStatus", 0);
            YSelection                      = m_Subject.CreateEntry<double>("YSelection"        , 0      );
            YSelectionVisible               = m_Subject.CreateEntry<bool>("YSelectionVisible"   , false  );
            RatioParams                     = m_Subject.CreateEntry<Quantification.ParamsImageRatioCalculator>("RatioParams", new Quantification.ParamsImageRatioCalculator());
            RatioActive                     = m_Subject.CreateEntry<bool>("RatioActive", false);
            IsCrosshairActive               = m_Subject.CreateEntry<bool>("IsCrosshairActive", false);
            IsFRAPtargetActive              = m_Subject.CreateEntry<bool>("IsFRAPtargetActive" , false);
            GISTEvents                      = m_Subject.CreateEntry<System.Double[]>("GISTEvents"     , new Double[0]);
        }

        #endregion
    }
}
