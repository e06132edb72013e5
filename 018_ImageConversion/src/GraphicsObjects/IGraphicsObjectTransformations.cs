/*
 * Declares two enums: the kinds of transform a graphics object can undergo, such as moving,
 * rotating and scaling from an edge or corner, and the ways cells of a grid can be selected.
 */
using System;

namespace ImageConversion.GraphicsObjects
{
    /// <summary>
    /// Enum signifying the type of transform
    /// </summary>
    public enum EnumTransformType
    {
        Translation,
        Rotate,
        ScaleLeftX,
        ScaleRightX,
        ScaleTopY,
        ScaleBottomY,
        ScaleTopLeftXY,
        ScaleTopRightXY,
        ScaleBottomLeftXY,
        ScaleBottomRightXY,
        TranslateDataPoints,
        FixToPoint,
        None
    }

    public enum EGridSelectionMode
    {
        MultiSelect,
        None,
        SingleSelect,
        FullRowSelect,
        FullColumnSelect
    }
}
