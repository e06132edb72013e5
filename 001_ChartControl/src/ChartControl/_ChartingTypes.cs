using System;

namespace ChartControl
{
	/// <summary>
	/// Specifies the chart tool.
	/// </summary>
	[Flags]
	public enum EChartTools
	{
		/// <summary>
		/// Specify no tool.
		/// </summary>
		eNone	  = 0x00,

		/// <summary>
		/// Specify the range tool to handle the definition of maximum and minimum values.
		/// </summary>
		eRange = 0x01,

		/// <summary>
		/// Specify the zoom tool.
		/// </summary>
		eZoom = 0x02,

		/// <summary>
		/// Specify the cross tool.
		/// </summary>
		eCross = 0x04,
	}

	/// <summary>
	/// Specifies the mouse action.
	/// </summary>
	public enum EMouseAction
	{
		/// <summary>
		/// Activate by mouse down event.
		/// </summary>
		eMouseDown   = 0x00,

		/// <summary>
		/// Activate by mouse move event.
		/// </summary>
		eMouseMove   = 0x01,

		/// <summary>
		/// Activate by mouse up event.
		/// </summary>
		eMouseUp    = 0x02,
	}

	/// <summary>
	/// The zoom tool specifier.
	/// </summary>
	[Flags] 
	public enum EChartZoom
	{
		/// <summary>
		/// Specify the off-status.
		/// </summary>
		eNone	  = 0x00,

		/// <summary>
		/// Specify the zoom at x-axis.
		/// </summary>
		eZoom_x = 0x01,

		/// <summary>
		/// Specify the zoom at y-axis.
		/// </summary>
		eZoom_y = 0x02,

		/// <summary>
		/// Specify the zoom at z-axis.
		/// </summary>
		eZoom_z = 0x04,

		/// <summary>
		/// Specify the zoom of all axis.
		/// </summary>
		eZoomAll = eZoom_x + eZoom_y + eZoom_z, 
	}

	/// <summary>
	/// Exposes the scaling type of each of the three axes of a line graph.
	/// </summary>
	public interface ILineGraph
	{
		/// <summary>
		/// Specifies a property of this interface.
		/// </summary>
		CommonDataStructures.EScalingType XScaling
		{
			get; set;
		}

		/// <summary>
		/// Specifies a property of this interface.
		/// </summary>
		CommonDataStructures.EScalingType YScaling
		{
			get; set;
		}

		/// <summary>
		/// Specifies a property of this interface.
		/// </summary>
		CommonDataStructures.EScalingType ZScaling
		{
			get; set;
		}

	}
}
