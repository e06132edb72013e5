using System;

namespace Viewer
{
    /// <summary>
    /// Available buttons for image navigation..
    /// </summary>
    [Flags]
    public enum EAvailableButtons : uint
    {
        /// <summary>Show an overlay</summary>
        eOverlay = 0x0001,

        /// <summary>Show a gallery</summary>
        eGallery = 0x0002,

        /// <summary>Show a maximum projection</summary>
        eMaxProjection = 0x0004,

        /// <summary>Show an ortho sectioning</summary>
        eOrthoSectioning = 0x0008,

        /// <summary>Show the channel visibility buttons only</summary>
        eVisibility = 0x0010
    };

    /// <summary>
    /// Display Flags.
    /// </summary>
    [Flags]
    public enum EDisplayFlags : uint
    {
        /// <summary>
        /// Allow updates of the active channel.
        /// </summary>
        eAllowActiveChannelUpdates = 0x0001,

        /// <summary>
        /// Allow the QLUT.
        /// </summary>
        eAllowQLUT = 0x0002,

        /// <summary>
        /// Allow the scatterplot lookup.
        /// </summary>
        eAllowScatterplotLookup = 0x0004,

        /// <summary>
        /// Enable the zoom functionality.
        /// </summary>
        eZoomEnabled = 0x0008
    }

    /// <summary>
    /// ProcessViewer Flags.
    /// </summary>
    [Flags]
    public enum EProcessViewerFlags : int
    {
        /// <summary>
        /// No flag set.
        /// </summary>
        eNone = 0,

        /// <summary>
        /// Enable the scan button right of the image navigation.
        /// </summary>
        eScanEnabled = 0x0001,

        /// <summary>
        /// Enable the button for live preview images right of the image navigation.
        /// </summary>
        eLivePreview = 0x0002,

        /// <summary>
        /// Enable the image navigator on the right image.
        /// </summary>
        eFrameNavigatorRightImage = 0x0004,

        /// <summary>
        /// Enable the zoom functionality for all.
        /// </summary>
        eZoomEnabled = 0x0008
    }

    /// <summary>
    /// ViewerControlSingle Flags.
    /// </summary>
    [Flags]
    public enum EViewerControlSingleFlags : int
    {
        /// <summary>
        /// No flag set.
        /// </summary>
        eNone = 0,

        /// <summary>
        /// Enable the scan button right of the image navigation.
        /// </summary>
        eScanEnabled = 0x0001,

        /// <summary>
        /// Enable the zoom functionality.
        /// </summary>
        eZoomEnabled = 0x0002,

        /// <summary>
        /// Show ROI buttons.
        /// </summary>
        eShowROIButtons = 0x0004,

        /// <summary>
        /// Show ortho sectioning viewer
        /// </summary>
        eOrthoSectioning = 0x0008,

        /// <summary>
        /// Enable Intensity profile button
        /// </summary>
        eIntensityProfile = 0x0010,

        /// <summary>
        /// The single viewer with its zoom and ROI buttons.
        /// </summary>
        eDefault = eZoomEnabled | eShowROIButtons
    }

    /// <summary>
    /// Indicates how many viewers are shown side-by-side.
    /// </summary>
    public enum EViewMode
    {
        /// <summary>single channel representation</summary>
        eChannel = 0,

        /// <summary>single (eg merge) representation</summary>
        eSingle = 1
    };
}
