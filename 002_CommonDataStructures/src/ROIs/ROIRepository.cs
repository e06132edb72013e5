/*
 * Keeps one process-wide table that maps ROI set IDs to ROISet objects, and exposes a fixed set of
 * named set IDs for UI features. Each static ID property creates its set on first read through
 * CreateROISet or CreateChannelROISet, which registers the set in the table. The property then
 * stores the set's ID in its own private field and returns that ID on every later read. Callers
 * pass these IDs to GetROISet on the shared Instance to reach the set itself, and sets made
 * through the public factory methods go into the same table.
 */
using System;
using System.Collections;
using TaldeVel;

namespace CommonDataStructures.ROIs
{
	/// <summary>
	/// The private constructor leaves the static Instance as the only repository object, so the ID
	/// properties and GetROISet always work on one shared table.
	/// </summary>
	public class ROIRepository
	{
		#region Singleton

		/// <summary>
		/// Private Singleton instance.
		/// </summary>
		private static readonly ROIRepository m_Instance = new ROIRepository();

		/// <summary>
		/// Private constructor.
		/// </summary>
		private ROIRepository()
		{
		}

		/// <summary>
		/// Global instance of the ROI repository.
		/// </summary>
		public static ROIRepository Instance { get { return m_Instance; } }

		#endregion

		#region UI-Relevant ROISet IDs

		/// <summary>
		/// Campera Calibration: Exactly one ROI,  the LL corrected quad.
		/// </summary>
		public static ulong ROISetID_Camera_Calibration
		{
			// A stored value of 0 means the set has not been made yet, so the first read creates
			// and registers it and later reads return the cached ID without creating another set;
			// every ID property below follows this pattern.
			get
			{
				if (Instance.m_ROISetID_Camera_Calibration == 0)
				{
					// The four-argument overload registers the new set in the table before .ID is
					// read, so the cached ID can be resolved through GetROISet at once.
					Instance.m_ROISetID_Camera_Calibration =
						Instance.CreateROISet(EROIType.Polygon, EROIAction.All, EROITransformationType.CameraPixel, EROISetType.Single).ID;
				}
				return Instance.m_ROISetID_Camera_Calibration;
			}
		}

		/// <summary>
		/// Quantification: Multiple ROIs.
		/// </summary>
		public static ulong ROISetID_Quantification
		{
			get
			{
				if (Instance.m_ROISetID_Quantification == 0)
				{
					// The ROI type is a bitwise OR of six flags, so this one multiple-ROI set
					// accepts any of those shapes; the action flags are combined the same way.
					Instance.m_ROISetID_Quantification =
						Instance.CreateROISet(EROIType.SignalROI | EROIType.MeasROI | EROIType.Scanfield | EROIType.GridLine | EROIType.Polygon | EROIType.Ellipse, EROIAction.MoveResize | EROIAction.Edit | EROIAction.Delete, EROITransformationType.All, EROISetType.Multiple).ID;
				}
				return Instance.m_ROISetID_Quantification;
			}
		}

		/// <summary>
		/// ContourPlot: Multiple ROIs.
		/// </summary>
		public static ulong ROISetID_ContourPlot
		{
			get
			{
				if (Instance.m_ROISetID_ContourPlot == 0)
				{
					// Takes the same actions and transform as the quantification set but fewer ROI
					// types, and gets its own separate set and ID.
					Instance.m_ROISetID_ContourPlot =
						Instance.CreateROISet(EROIType.MeasROI | EROIType.SignalROI | EROIType.GridLine, EROIAction.MoveResize | EROIAction.Edit | EROIAction.Delete, EROITransformationType.All, EROISetType.Multiple).ID;
				}
				return Instance.m_ROISetID_ContourPlot;
			}
		}

		/// <summary>
		/// DataLogging: Exactly one ROI.
		/// </summary>
		public static ulong ROISetID_Camera
		{
			get
			{
				if (Instance.m_ROISetID_Camera == 0)
				{
					Instance.m_ROISetID_Camera =
						Instance.CreateROISet(EROIType.MeasROI, EROIAction.All, EROITransformationType.CameraPixel, EROISetType.Single).ID;
				}
				return Instance.m_ROISetID_Camera;
			}
		}

		/// <summary>
		/// Scalebar: Multiple ROIs.
		/// </summary>
		public static ulong ROISetIDScaleBar
		{
			get
			{
				if (Instance.m_ROISetID_ScaleBar == 0)
				{
					// One of the sets that combine AddMoveResize with the camera-pixel transform;
					// the confocal zoom-in set is the other.
					Instance.m_ROISetID_ScaleBar =
						Instance.CreateROISet(EROIType.GridLine, EROIAction.AddMoveResize, EROITransformationType.CameraPixel, EROISetType.Multiple).ID;
				}
				return Instance.m_ROISetID_ScaleBar;
			}
		}

		/// <summary>
		/// Crop
		///		/// Exactly one ROI.
		/// </summary>
		public static ulong ROISetID_Crop
		{
			get
			{
				if (Instance.m_ROISetID_Crop == 0)
				{
					// Crop, background, ratio background and camera all pass identical arguments,
					// yet each gets a distinct set because each property caches into its own
					// field.
					Instance.m_ROISetID_Crop =
						Instance.CreateROISet(EROIType.MeasROI, EROIAction.All, EROITransformationType.CameraPixel, EROISetType.Single).ID;
				}
				return Instance.m_ROISetID_Crop;
			}
		}

		/// <summary>
		/// Background
		///		/// Exactly one ROI.
		/// </summary>
		public static ulong ROISetID_Background
		{
			get
			{
				if (Instance.m_ROISetID_Background == 0)
				{
					Instance.m_ROISetID_Background =
						Instance.CreateROISet(EROIType.MeasROI, EROIAction.All, EROITransformationType.CameraPixel, EROISetType.Single).ID;
				}
				return Instance.m_ROISetID_Background;
			}
		}

		/// <summary>
		/// No doc comment here: a single MeasROI set in camera pixels, built the same way as the
		/// background set but kept apart from it.
		/// </summary>
		public static ulong ROISetID_RatioBackground
		{
			get
			{
				if (Instance.m_ROISetID_RatioBackground == 0)
				{
					Instance.m_ROISetID_RatioBackground =
						Instance.CreateROISet(EROIType.MeasROI, EROIAction.All, EROITransformationType.CameraPixel, EROISetType.Single).ID;
				}
				return Instance.m_ROISetID_RatioBackground;
			}
		}

		/// <summary>
		/// ROI Scaling
		///		/// Exactly one ROI.
		/// </summary>
		public static ulong ROISetID_ROIScaling
		{
			get
			{
				if (Instance.m_ROISetID_ROIScaling == 0)
				{
					// The only property that uses CreateChannelROISet, so the set stored under
					// this ID is a ChannelROISet even though it is returned as ROISet.
					Instance.m_ROISetID_ROIScaling =
						Instance.CreateChannelROISet(EROIType.MeasROI, EROIAction.All, EROITransformationType.All, EROISetType.Single).ID;
				}
				return Instance.m_ROISetID_ROIScaling;
			}
		}

		/// <summary>
		/// The four FRET calculation sets below take identical arguments; donor and acceptor
		/// background and signal are still separate sets with separate IDs.
		/// </summary>
		public static ulong ROISetID_FRETCalc_DonorBG
		{
			get
			{
				if (Instance.m_ROISetID_FRETCalc_DonorBG == 0)
				{
					Instance.m_ROISetID_FRETCalc_DonorBG =
						Instance.CreateROISet(EROIType.MeasROI | EROIType.SignalROI, EROIAction.All, EROITransformationType.All, EROISetType.Single).ID;
				}
				return Instance.m_ROISetID_FRETCalc_DonorBG;
			}
		}

		public static ulong ROISetID_FRETCalc_DonorSignal
		{
			get
			{
				if (Instance.m_ROISetID_FRETCalc_DonorSignal == 0)
				{
					Instance.m_ROISetID_FRETCalc_DonorSignal =
						Instance.CreateROISet(EROIType.MeasROI | EROIType.SignalROI, EROIAction.All, EROITransformationType.All, EROISetType.Single).ID;
				}
				return Instance.m_ROISetID_FRETCalc_DonorSignal;
			}
		}

		public static ulong ROISetID_FRETCalc_AcceptorBG
		{
			get
			{
				if (Instance.m_ROISetID_FRETCalc_AcceptorBG == 0)
				{
					Instance.m_ROISetID_FRETCalc_AcceptorBG =
						Instance.CreateROISet(EROIType.MeasROI | EROIType.SignalROI, EROIAction.All, EROITransformationType.All, EROISetType.Single).ID;
				}
				return Instance.m_ROISetID_FRETCalc_AcceptorBG;
			}
		}

		public static ulong ROISetID_FRETCalc_AcceptorSignal
		{
			get
			{
				if (Instance.m_ROISetID_FRETCalc_AcceptorSignal == 0)
				{
					Instance.m_ROISetID_FRETCalc_AcceptorSignal =
						Instance.CreateROISet(EROIType.MeasROI | EROIType.SignalROI, EROIAction.All, EROITransformationType.All, EROISetType.Single).ID;
				}
				return Instance.m_ROISetID_FRETCalc_AcceptorSignal;
			}
		}

		public static ulong ROISetID_FRETApp_Background
		{
			get
			{
				if (Instance.m_ROISetID_FRETApp_Background == 0)
				{
					Instance.m_ROISetID_FRETApp_Background =
						Instance.CreateROISet(EROIType.MeasROI | EROIType.SignalROI, EROIAction.All, EROITransformationType.All, EROISetType.Single).ID;
				}
				return Instance.m_ROISetID_FRETApp_Background;
			}
		}

		public static ulong ROISetID_Crosshair
		{
			get
			{
				if (Instance.m_ROISetID_Crosshair == 0)
				{
					// Uses None for both actions and transformation, which differs from the other
					// signal-ROI sets, all of which take a non-None action and transform.
					Instance.m_ROISetID_Crosshair =
						Instance.CreateROISet(EROIType.SignalROI, EROIAction.None, EROITransformationType.None, EROISetType.Single).ID;
				}
				return Instance.m_ROISetID_Crosshair;
			}
		}

		public static ulong ROISetID_Colocalization
		{
			get
			{
				if (Instance.m_ROISetID_Colocalization == 0)
				{
					Instance.m_ROISetID_Colocalization =
						Instance.CreateROISet(EROIType.MeasROI | EROIType.SignalROI, EROIAction.All, EROITransformationType.All, EROISetType.Single).ID;
				}
				return Instance.m_ROISetID_Colocalization;
			}
		}

		public static ulong ROISetID_Scatterplot
		{
			get
			{
				if (Instance.m_ROISetID_Scatterplot == 0)
				{
					Instance.m_ROISetID_Scatterplot =
						Instance.CreateROISet(EROIType.MeasROI | EROIType.SignalROI, EROIAction.All, EROITransformationType.All, EROISetType.Single).ID;
				}
				return Instance.m_ROISetID_Scatterplot;
			}
		}

		/// <summary>
		/// Rectangle ROIs for use in the confocal scan mode.
		/// </summary>
		public static ulong ROISetID_ConfocalROIScan
		{
			get
			{
				if (Instance.m_ROISetID_ConfocalROIScan == 0)
				{
					Instance.m_ROISetID_ConfocalROIScan =
						Instance.CreateROISet(EROIType.MeasROI | EROIType.SignalROI | EROIType.Scanfield, EROIAction.MoveResize | EROIAction.Edit | EROIAction.Delete, EROITransformationType.All, EROISetType.Multiple).ID;
				}
				return Instance.m_ROISetID_ConfocalROIScan;
			}
		}

		/// <summary>
		/// Zoom In for use in the Galvo scan mode.
		/// </summary>
		public static ulong ROISetID_ConfocalZoomIn
		{
			get
			{
				if (Instance.m_ROISetID_ConfocalZoomIn == 0)
				{
					// The only property that passes false for the real-world transform flag; all
					// others go through overloads that pass true.
					Instance.m_ROISetID_ConfocalZoomIn =
						Instance.CreateROISet(EROIType.MeasROI, EROIAction.AddMoveResize, EROITransformationType.CameraPixel, EROISetType.Single, false).ID;
				}
				return Instance.m_ROISetID_ConfocalZoomIn;
			}
		}

		public static ulong ROISetID_FCSBeamparkROIScan
		{
			get
			{
				if (Instance.m_ROISetID_FCSBeamparkROIScan == 0)
				{
					// Combines no ROI types and no actions with the beampark transform, unlike the
					// point-based beampark set below.
					Instance.m_ROISetID_FCSBeamparkROIScan =
						Instance.CreateROISet(EROIType.None, EROIAction.None, EROITransformationType.Beampark, EROISetType.Multiple).ID;
				}
				return Instance.m_ROISetID_FCSBeamparkROIScan;
			}
		}

		public static ulong ROISetID_BeamparkROIScan
		{
			get
			{
				if (Instance.m_ROISetID_BeamparkROIScan == 0)
				{
					Instance.m_ROISetID_BeamparkROIScan =
						Instance.CreateROISet(EROIType.Point, EROIAction.All, EROITransformationType.Beampark, EROISetType.Multiple).ID;
				}
				return Instance.m_ROISetID_BeamparkROIScan;
			}
		}

		public static ulong ROISetID_CellManipulationROI
		{
			get
			{
				if (Instance.m_ROISetID_CellManipulationROI == 0)
				{
					// EROIType.All admits every ROI type into this multiple-ROI beampark set.
					Instance.m_ROISetID_CellManipulationROI =
						Instance.CreateROISet(EROIType.All, EROIAction.AddMoveResize, EROITransformationType.Beampark, EROISetType.Multiple).ID;
				}
				return Instance.m_ROISetID_CellManipulationROI;
			}
		}

		public static ulong ROISetID_SingleSquareROI
		{
			get
			{
				if (Instance.m_ROISetID_SingleSquareROI == 0)
				{
					// Restricts the set to a single TimingSquareROI with the beampark transform.
					Instance.m_ROISetID_SingleSquareROI =
						Instance.CreateROISet(EROIType.TimingSquareROI, EROIAction.AddMoveResize, EROITransformationType.Beampark, EROISetType.Single).ID;
				}
				return Instance.m_ROISetID_SingleSquareROI;
			}
		}

		public static ulong ROISetID_LiveDataMode
		{
			get
			{
				if (Instance.m_ROISetID_LiveDataMode == 0)
				{
					Instance.m_ROISetID_LiveDataMode =
						Instance.CreateROISet(EROIType.MeasROI | EROIType.SignalROI, EROIAction.AddMoveResize, EROITransformationType.All, EROISetType.Multiple).ID;
				}
				return Instance.m_ROISetID_LiveDataMode;
			}
		}

		public static ulong ROISetID_FRET_AB
		{
			get
			{
				if (Instance.m_ROISetID_FRET_AB == 0)
				{
					Instance.m_ROISetID_FRET_AB =
						Instance.CreateROISet(EROIType.MeasROI | EROIType.SignalROI, EROIAction.AddMoveResize, EROITransformationType.All, EROISetType.Multiple).ID;
				}
				return Instance.m_ROISetID_FRET_AB;
			}
		}

		public static ulong ROISetID_NoROI
		{
			get
			{
				if (Instance.m_ROISetID_NoROI == 0)
				{
					// Every option is None, so this set is only meant to exist and carry an ID.
					Instance.m_ROISetID_NoROI =
						Instance.CreateROISet(EROIType.None, EROIAction.None, EROITransformationType.None, EROISetType.Single).ID;
				}
				return Instance.m_ROISetID_NoROI;
			}
		}

		public static ulong ROISetID_Annotation
		{
			get
			{
				if (Instance.m_ROISetID_Annotation == 0)
				{
					// The only set built on the Text ROI type.
					Instance.m_ROISetID_Annotation =
						Instance.CreateROISet(EROIType.Text, EROIAction.AddMoveResize, EROITransformationType.All, EROISetType.Multiple).ID;
				}
				return Instance.m_ROISetID_Annotation;
			}
		}

		/// <summary>
		/// RectangleMeas Bead for use in the PSF bead measurement.
		/// </summary>
		public static ulong ROISetID_RectangleBeadMeas
		{
			get
			{
				if (Instance.m_ROISetID_RectangleBeadMeas == 0)
				{
					Instance.m_ROISetID_RectangleBeadMeas =
						Instance.CreateROISet(EROIType.MeasROI, EROIAction.AddMoveResize, EROITransformationType.All, EROISetType.Single).ID;
				}
				return Instance.m_ROISetID_RectangleBeadMeas;
			}
		}
		#endregion

		#region ROISet Management Methods

		/// <summary>
		/// Creates a new ROISet and registers it in the repository internal managing
		/// instances.
		/// </summary>
		/// <returns>A new ROI set.</returns>
		public ROISet CreateROISet()
		{
			// The set is registered under its own ID before it is returned, so GetROISet finds it
			// right away; Hashtable.Add throws ArgumentException if that ID is already in the
			// table.
			ROISet newSet = new ROISet();
			this.m_ROISetMap.Add(newSet.ID, newSet);
			return newSet;
		}

		public ROISet CreateROISet(EROIType eRoiType, EROIAction eRoiAction, EROITransformationType eRoiTransform, EROISetType eROISetType)
		{
			// This overload always passes true for the real-world transform flag; use the
			// five-argument overload to choose false.
			ROISet newSet = new ROISet(eRoiType, eRoiAction, eRoiTransform, eROISetType, true);
			this.m_ROISetMap.Add(newSet.ID, newSet);
			return newSet;
		}

		public ROISet CreateChannelROISet(EROIType eRoiType, EROIAction eRoiAction, EROITransformationType eRoiTransform, EROISetType eROISetType)
		{
			// The ChannelROISet is stored in the same table and returned as its base type, so a
			// caller that needs ChannelROISet members must cast this result or the result of
			// GetROISet.
			ChannelROISet newSet = new ChannelROISet(eRoiType, eRoiAction, eRoiTransform, eROISetType, true);
			this.m_ROISetMap.Add(newSet.ID, newSet);
			return newSet;
		}

		public ROISet CreateROISet(EROIType eRoiType, EROIAction eRoiAction, EROITransformationType eRoiTransform, EROISetType eROISetType, bool bTransformToRealWorld)
		{
			// Same registration as the other overloads, but the caller decides whether the set
			// transforms to real-world coordinates.
			ROISet newSet = new ROISet(eRoiType, eRoiAction, eRoiTransform, eROISetType, bTransformToRealWorld);
			this.m_ROISetMap.Add(newSet.ID, newSet);
			return newSet;
		}

		/// <summary>
		/// Returns a ROISet specified by ID or null if ID doesn't exist.
		/// </summary>
		/// <param name="ID">ID of ROI set.</param>
		/// <returns>The searched ROI set or null.</returns>
		public ROISet GetROISet(ulong ID)
		{
			// The Hashtable indexer yields null for an unknown ID, and the as cast yields null for
			// a value that is not a ROISet, so neither case throws.
			return this.m_ROISetMap[ID] as ROISet;
		}

		#endregion

		#region Private Members

		/// <summary>
		/// Private hashtable for management.
		/// </summary>
		private Hashtable m_ROISetMap = new Hashtable();

		/// <summary>
		/// Each cached ID field below starts at 0 and is read and written only by its matching
		/// static property.
		/// </summary>
		private ulong m_ROISetID_Quantification = 0;

		private ulong m_ROISetID_Crop = 0;

		private ulong m_ROISetID_Camera = 0;

		private ulong m_ROISetID_Camera_Calibration = 0;

		private ulong m_ROISetID_FRETCalc_DonorBG = 0;

		private ulong m_ROISetID_FRETCalc_DonorSignal = 0;

		private ulong m_ROISetID_FRETCalc_AcceptorBG = 0;

		private ulong m_ROISetID_FRETCalc_AcceptorSignal = 0;

		private ulong m_ROISetID_FRETApp_Background = 0;

		private ulong m_ROISetID_Crosshair = 0;

		private ulong m_ROISetID_ScaleBar = 0;

		private ulong m_ROISetID_LiveDataMode = 0;

		private ulong m_ROISetID_FRET_AB = 0;

		private ulong m_ROISetID_NoROI = 0;

		private ulong m_ROISetID_Colocalization = 0;

		private ulong m_ROISetID_Scatterplot = 0;

		private ulong m_ROISetID_Annotation = 0;

		private ulong m_ROISetID_Background = 0;

		private ulong m_ROISetID_RatioBackground = 0;

		private ulong m_ROISetID_ROIScaling = 0;

		private ulong m_ROISetID_RectangleBeadMeas = 0;

		private ulong m_ROISetID_ConfocalROIScan = 0;

		private ulong m_ROISetID_BeamparkROIScan = 0;

		private ulong m_ROISetID_FCSBeamparkROIScan = 0;
		
		private ulong m_ROISetID_ConfocalZoomIn = 0;

		private ulong m_ROISetID_CellManipulationROI = 0;

		private ulong m_ROISetID_SingleSquareROI = 0;

		private ulong m_ROISetID_ContourPlot = 0;

		#endregion
	}
}
