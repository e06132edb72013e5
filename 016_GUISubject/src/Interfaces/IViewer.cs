/*
 * Declares a viewer that displays a DMImage and exposes its ROI set, channels, frame index and
 * crosshair position.
 */
using System;
using System.Drawing;

using CommonDataStructures.ROIs;

using GUISubject.Enums;

using ImageProcessing;
using TaldeVel;

namespace GUISubject.Interfaces
{
	public interface IViewer
	{
        /// <summary>
        /// Each of these four events matches one of the state properties below, which are
        /// CurrentRoiSet, ActiveChannels, FrameIndex and CrosshairPosition.
        /// </summary>
        event EventHandler CurrentRoiSetChanged;
        event EventHandler ActiveChannelsChanged;
        event EventHandler FrameIndexChanged;
        event EventHandler CrosshairPositionChanged;

        void DisplayImage(DMImage dmImage);
		FilterPlugin[] FilterPlugins { get; }
        ROISet CurrentRoiSet { get; set; }
	    bool IsRgbImage { get; }
	    bool SplitRgbChannels { get;}
	    uint ActiveChannels { get; set; }
	    int ChannelCount { get; }
	    /// <summary>
	    /// GlobalFrameIndex is a single int, while FrameIndex reads and writes the index of each
	    /// dimension through IDimensionFrameIndex.
	    /// </summary>
	    int GlobalFrameIndex { get;}
        IDimensionFrameIndex FrameIndex { get; }
		Point CrosshairPosition { get; set; }
        int ActivePartitionIndex { get;}
		int CurrentImageId
		{
			get;
		}

		void ClearRois();
	}
}
