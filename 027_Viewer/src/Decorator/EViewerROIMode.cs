using System;

namespace Viewer.Decorator
{
    /// <summary>
    /// ROI Model enum to support Support for interactive creation of ROIS
    /// </summary>
    public enum EViewerROIMode
    {
        /// <summary>standard object edit mode</summary>
        eEdit,
        /// <summary>select all objects in a rectangle</summary>
        eSelectAll,
        /// <summary>Create a rectangle</summary>
        eCreateRectangle,
        /// <summary>Create an area ellipse</summary>
        eCreateEllipse,
        /// <summary>Create polygons</summary>
        eCreatePolygon,
        /// <summary>Create polylines</summary>
        eCreatePolyline,
        /// <summary>Create lines</summary>
        eCreateLine,
        /// <summary>Create points</summary>
        eCreatePoint,
        /// <summary>Draw a scale bar</summary>
        eCreateScaleBar,
        /// <summary>Create crosshair</summary>
        eCreateCrossHair,
        /// <summary>Insert front-end time</summary>
        eCreateDate,
        /// <summary>Create user-defined Text</summary>
        eCreateText,
        /// <summary>Create user Arrow</summary>
        eCreateArrow,
        /// <summary>Create Distance Line</summary>
        eCreateDistanceLine,
        /// <summary>Create Simple Count Element</summary>
        eCreateCount,
        /// <summary>Create Range Indicator</summary>
        eCreateRange,
        /// <summary>Create Scaling Rectangle</summary>
        eCreateScalingRectangle,
        /// <summary>Create Square</summary>
        eCreateSquare,
        /// <summary>No Action</summary>
        eNone,
    }
}
