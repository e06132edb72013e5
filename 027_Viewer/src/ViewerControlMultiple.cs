/*
 * Hosts a grid of image partitions, one per active channel plus optional overlay, ortho-sectioning
 * and filter-plugin views, and rebuilds or re-lays them out when the shared multiple-viewer
 * subject node changes. A validator on that node drives the sequence RebuildPartitions, then
 * ArrangePartitions, then UpdateActivePartition. Each partition gets its own display subject node,
 * created through CreateNewDisplaySubject, whose values the validator keeps in step with the
 * master node. A second observer configures a shading-plus-ratio filter chain and adds or removes
 * it as a filter plugin. Snapshot stitches the per-partition bitmaps into one image, using the
 * grid size the last channel-mode layout chose.
 */
namespace Viewer
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Collections;
	using ImageProcessing;
	using CommonDataStructures;
	using CommonDataStructures.LUTs;
	using TaldeVel;
	using SoftwarePatterns;
	using Viewer.Decorator;
	using Viewer.Commands;
	using HWServerConnection;
	using ImageConversion;


	public class ViewerControlMultiple : Viewer.ViewerControl, IViewerDecoratable, IViewerSnapshootable
	{
		// ===============================================================
		#region Members
		private GUISubject.SubjectNodes.MultipleViewerSubjectNode	m_ViewerSubject			= GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance;

		/// <summary>
		/// Partitions in display order: channel partitions first, then overlay, ortho-sectioning
		/// and plugin partitions. ActivePartitionIndex and each DecoratorFocus index refer to
		/// positions in this list.
		/// </summary>
		private ArrayList					m_PartitionList			= new ArrayList();

		/// <summary>
		/// Grid size chosen by the last channel-mode ArrangePartitions. It stays 1x1 until then,
		/// and Snapshot lays out its bitmaps with these counts.
		/// </summary>
		int									m_ColumnCount			= 1;
		int									m_RowCount				= 1;

		//Decorator added for Mousewheel and Keys support
		private DecoratorPartitionSelector	m_Decorator;
		/// <summary>
		/// One instance is shared by every partition and display, registered for mouse events on
		/// each of them.
		/// </summary>
		private DecoratorSnapshot			m_DecoratorSnapshotAll;

		// Ratio scripting
		private IValidator					m_Validator;
		/// <summary>
		/// Watches RatioParams, CurrentImageID and RatioActive to configure and toggle the ratio
		/// pipeline.
		/// </summary>
		private IObserver					m_Observer;
		/// <summary>
		/// Both filters are fixed for the lifetime of the control, and only their parameters
		/// change. The chain built in the constructor runs shading correction first, then the ratio
		/// filter.
		/// </summary>
		private RatioFilter					m_RatioFilter			= new RatioFilter();
		private ShadingCorrectionFilter		m_ShadingFilter			= new ShadingCorrectionFilter();
		/// <summary>
		/// The plugin wraps this chain under the name "RATIO" and is what the ratio commands
		/// activate or add.
		/// </summary>
		private ImageToImageFilterChain		m_FilterChain;
		private FilterPlugin				m_filterPlugin;
		private ViewerEventProxy			m_EventProxy;
		/// <summary>
		/// True while ArrangePartitions runs, so RebuildPartitions returns without touching the
		/// partition list.
		/// </summary>
		private bool						m_bIsArranging;

		#endregion
		// ===============================================================
		#region Event stuff
		public event DecoratorPaintHandler DecoratorPaint
		{
			// Synchronized accessors serialize subscription changes on this instance. OnPaint
			// raises the event only when at least one handler is attached.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { decoratorPaint += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { decoratorPaint -= value; }
		}
		//Subscribers
		private DecoratorPaintHandler decoratorPaint;

		/// <summary>
		/// Created on first access, so the constructor's first registration creates it. Dispose
		/// releases it only if it was ever created.
		/// </summary>
		public ViewerEventProxy EventProxy
		{
			get
			{
				if ( m_EventProxy == null )
				{
					m_EventProxy = new ViewerEventProxy( this );
				}
				return m_EventProxy;
			}
		}
		#endregion
		// ===============================================================
		#region Constructor
		public ViewerControlMultiple():
			base( GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance )
		{
			// The partition-selector decorator is registered here on the control itself for mouse
			// events, and again on every partition and display as they are built.
			Name = this.ToString();
			BackColor = Color.Black;
			Name = "ViewerControlMultiple";

			m_Decorator			= new DecoratorPartitionSelector( this );
			m_DecoratorSnapshotAll	= new DecoratorSnapshot( this,"Snapshot All" );
			EventProxy.RegisterDecoratorWithEventSet( m_Decorator, 
						EDecoratorEventSet.eMouse );

			// The constructor sets up validation and the ratio observer before calling
			// RebuildPartitions, so the handlers are wired before any partition exists.
			m_ViewerSubject = GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance;

			#region Creation and registration of Validator and Updater
			// ----------------------------------------------
			// Validator condition
			// Subjects: ActivePartitionIndex, ViewMode, Overlay, OrthoSectioning,
			//			 CurrentImageID, FilterPlugins, ActiveChannels
			// Actions
			//		if ActivePartitionIndex changed
			//		{
			//			UpdateActivePartition();
			//		}
			//		if ViewMode changed
			//		{
			//			ArrangePartitions();
			//		}
			//		if Overlay, OrthoSectioning, CurrentImageID, FilterPlugins or ActiveChannels changed
			//		{
			//			RebuildPartitions();
			//		}
			//
			// This condition is used to rebuild the partition and update them with the 
			// Filter Plugins, when these changes.
			m_Validator = SubjectManager.CreateValidator( "ViewerControlMultiple" );
			m_Validator.UpdateEvent += new ObserverUpdateHandler(OnUpdateValidator);
			m_Validator.Register( m_ViewerSubject );
			// Validator priority is 500; how it ranks against other observers is decided by
			// SubjectManager.
			m_Validator.Priority = 500;

			// ----------------------------------------------
			// Create an updater to build and run the chain of filters
			m_Observer = SubjectManager.CreateObserver( "ViewerControlMultipleRatioFilter" );
			m_Observer.UpdateEvent += new ObserverUpdateHandler( OnUpdateRatioObserver );
			m_Observer.Register( m_ViewerSubject.RatioParams );
			m_Observer.Register( m_ViewerSubject.CurrentImageID );
			// CurrentImageID is also watched by the validator. Here it is used only to re-check
			// whether the ratio plugin can stay active for the new image.
			m_Observer.Register( m_ViewerSubject.RatioActive );

			// Pipeline
			m_FilterChain = new ImageProcessing.ImageToImageFilterChain( m_ShadingFilter );
			m_FilterChain.AddFilter( m_RatioFilter );
			m_filterPlugin = new FilterPlugin( m_FilterChain, true, "RATIO" );
			#endregion
			
			LUTRepository.Instance.GetLUT( "Green" );

			BitmapFilter BitmapFilter = new BitmapFilter();

			// RebuildPartitions does nothing while m_CurrentImage is null, so a freshly
			// constructed control may show no partitions until an image is switched in.
			RebuildPartitions();
		}
		#endregion
		// ===============================================================
		#region Dispose
		protected override void Dispose( bool disposing )
		{
			// Handlers are detached before the validator and observer are disposed, so a late
			// update cannot reach a half-disposed control.
			if ( m_Validator != null )
			{
				m_Validator.UpdateEvent -= new ObserverUpdateHandler( OnUpdateValidator );
				m_Validator.Dispose();
				m_Validator = null;
			}

			if ( m_Observer != null )
			{
				m_Observer.UpdateEvent -= new ObserverUpdateHandler( OnUpdateRatioObserver );
				m_Observer.Dispose();
				m_Observer = null;
			}

			if ( m_EventProxy != null )
			{
				m_EventProxy.Dispose();
				m_EventProxy = null;
			}

			m_Decorator.Dispose();

			// Each partition is removed from Controls before it is disposed, and the list is
			// cleared so no disposed partition stays referenced.
			foreach ( ViewerPartition partition in m_PartitionList )
			{
				Controls.Remove( partition );
				partition.Dispose();
			}
			m_PartitionList.Clear();
			base.Dispose( disposing );
		}
		#endregion
		// ===============================================================
		#region Create Images and Partitions

		private ArrayList CreateChannelDisplayPartitions( uint activeChannelMask )
		{
			// An RGB image is treated as packed three-plane channels unless the subject asks to
			// split RGB channels, in which case each plane is its own channel.
			bool isRGBimage = m_CurrentImage.GetImageDescription().IsRGBImage();
			isRGBimage &= !m_ViewerSubject.SplitRGBChannels.Value;

			int channelCount = m_ViewerSubject.ChannelCount.Value;
			ArrayList partitionList = new ArrayList();
			bool bFirst = true;
			for ( int c = 0; c < channelCount; c++ )
			{
				// Bit c of activeChannelMask selects channel c. For example, a mask of 0b101 with
				// three channels builds partitions for channels 0 and 2 only.
				if ( ( (int)activeChannelMask & (1 << c) ) != 0 )
				{
					// Packed RGB channel c covers three consecutive bits: channel 1 gives 7<<3 =
					// 0x38, bits 3 to 5. Otherwise channel 1 gives 1<<1 = 2. This mask is both the
					// display's channel mask and the partition's ChannelMask used for focus
					// matching.
					uint mask = isRGBimage ? (uint)(7 << (c * 3)) : (uint)(1 << c);
					GUISubject.SubjectNodes.ViewerDisplaySubjectNode newDisplaySubject = CreateNewDisplaySubject();

					EDisplayFlags displayFlags = EDisplayFlags.eAllowScatterplotLookup | EDisplayFlags.eZoomEnabled;
					// RGB data never go through the LUT change pipeline
					// because the LUT is static and only raster 8-bit data
					// makes references to this static LUT.
					// Allowing to set the static LUT trigger a pipeline exception.
					if ( !isRGBimage )
					{
						displayFlags |= EDisplayFlags.eAllowQLUT;
					}
						
					// Each display gets a fresh display subject node, so zoom, ROI and focus
					// changes are tracked per partition.
					ViewerDisplayScanEnabled singleDisplay = new ViewerDisplayScanEnabled( newDisplaySubject, displayFlags );
					singleDisplay.ChannelBitMask = mask;
					singleDisplay.Name = "ViewerDisplay Channel " + c;
					new DecoratorZoom( singleDisplay, m_ViewerSubject.Zoom );
					DecoratorROI roiDecorator = new DecoratorROI( 
						singleDisplay, 
						m_ViewerSubject, 
						newDisplaySubject,
						c);
					// The display disposes its ROI decorator with it, so a rebuilt viewer leaves no observers behind.
					singleDisplay.EventProxy.AssumeOwnershipOf( roiDecorator );

					// The ROI decorator receives mouse, keyboard and painting events from this
					// channel display.
					singleDisplay.EventProxy.RegisterDecoratorWithEventSet( roiDecorator, (EDecoratorEventSet)
						(EDecoratorEventSet.eMouse|
						EDecoratorEventSet.eKeyboard|
						EDecoratorEventSet.ePainting) );

					// Drawing of Y Selection line when more than one channel
					DecoratorYSelection decoratorYLine = new DecoratorYSelection( 
						singleDisplay, 
						m_ViewerSubject.CurrentImageID,
						ServerStateNode_Root.Instance.Confocal.YLineSelection.CurrentYLevel,
						m_ViewerSubject.YSelection,
						m_ViewerSubject.YSelectionVisible,
						ServerStateNode_Root.Instance.Confocal.YLineSelection.CanDo,
						m_ViewerSubject.CurrentROISetID,
						bFirst );

					// bFirst is true only for the first partition built, so that display alone is
					// told it is first by the Y-selection decorator.
					singleDisplay.EventProxy.RegisterDecoratorWithEventSet( decoratorYLine, 
						(EDecoratorEventSet.eMouse|
						EDecoratorEventSet.ePainting) );
				
					bFirst = false;

					// The partition wraps the display with a 6-pixel margin, which the focus
					// decorator reuses to draw its frame.
					ViewerPartitionZoom partition = new ViewerPartitionZoom( mask, singleDisplay, 
						m_ViewerSubject.Zoom );
					partition.PartitionMargin = 6;
					partition.TabStop = true;

					// partitionList is local and empty at the start, and RebuildPartitions inserts
					// it at index 0 of a cleared m_PartitionList. So partitionList.Count equals
					// the partition's final list index.
					DecoratorFocus focusDecorator = new DecoratorFocus( partition, partitionList.Count, m_ViewerSubject.ActivePartitionIndex );
					singleDisplay.EventProxy.RegisterDecoratorWithEventSet( focusDecorator,
						EDecoratorEventSet.eMouse|
						EDecoratorEventSet.eFocus );
					// The focus decorator is registered on both the inner display and the
					// partition, so a click on either one can select this partition.
					partition.EventProxy.RegisterDecoratorWithEventSet( focusDecorator, 
						(EDecoratorEventSet.eMouse|
						EDecoratorEventSet.eFocus|
						EDecoratorEventSet.ePainting) );
					focusDecorator.Margin = partition.PartitionMargin;

					DecoratorSnapshot snap = new DecoratorSnapshot( singleDisplay, "Snapshot" );
					singleDisplay.EventProxy.RegisterDecoratorWithEventSet( snap,
						EDecoratorEventSet.eMouse );

					DecoratorTargetCross targetDecorator = new DecoratorTargetCross( singleDisplay );
					singleDisplay.EventProxy.RegisterDecoratorWithEventSet( targetDecorator,
						EDecoratorEventSet.ePainting );

					DecoratorFRAPsmallTarget fRAPTargetDecorator = new DecoratorFRAPsmallTarget( singleDisplay );
					singleDisplay.EventProxy.RegisterDecoratorWithEventSet( fRAPTargetDecorator,
						EDecoratorEventSet.ePainting );

					DecoratorGISTRegion gISTDecorator = new DecoratorGISTRegion( singleDisplay );
					singleDisplay.EventProxy.RegisterDecoratorWithEventSet( gISTDecorator,EDecoratorEventSet.ePainting );

					DecoratorMosaic mosaicDecorator = new DecoratorMosaic( singleDisplay ,m_ViewerSubject.CurrentImageID);
					singleDisplay.EventProxy.RegisterDecoratorWithEventSet( mosaicDecorator, EDecoratorEventSet.eMouse | EDecoratorEventSet.eKeyboard | EDecoratorEventSet.ePainting);

					//Add Decorator for MouseWheel and Key
					singleDisplay.EventProxy.RegisterDecoratorWithEventSet( m_Decorator,
						EDecoratorEventSet.eMouse );
					// Sharing m_Decorator and m_DecoratorSnapshotAll across all partitions lets
					// mouse wheel, key and snapshot-all actions work from whichever partition has
					// the pointer.
					partition.EventProxy.RegisterDecoratorWithEventSet( m_Decorator,
						EDecoratorEventSet.eMouse );

					singleDisplay.EventProxy.RegisterDecoratorWithEventSet( m_DecoratorSnapshotAll,
						EDecoratorEventSet.eMouse );
					partition.EventProxy.RegisterDecoratorWithEventSet( m_DecoratorSnapshotAll,
						EDecoratorEventSet.eMouse );

					partitionList.Add( partition );
				}
			}
			return partitionList;
		}

		/// <summary>
		/// Builds a display with no display flags that shows the input filtered through the given
		/// event filter. RefilterInputImage runs once the filter is attached.
		/// </summary>
		private ViewerPartition CreateGISTEventPartition( GISTEventFilter eventFilter )
		{
			GUISubject.SubjectNodes.ViewerDisplaySubjectNode newDisplaySubject	= CreateNewDisplaySubject();
			ViewerDisplayScanEnabled gistDisplay		= new ViewerDisplayScanEnabled( newDisplaySubject, (EDisplayFlags)0 );
			gistDisplay.Name							= "ISTEventPartition";
			gistDisplay.ExternalFilter					= eventFilter;
			gistDisplay.RefilterInputImage();

			// The partition's channel mask is the raw ActiveChannels value, without the RGB
			// expansion used by channel and overlay partitions.
			uint defaultChannel							= (uint)m_ViewerSubject.ActiveChannels.Value;
			new DecoratorZoom( gistDisplay, m_ViewerSubject.Zoom );
			ViewerPartitionZoom partition				= new ViewerPartitionZoom( defaultChannel, gistDisplay, m_ViewerSubject.Zoom );
			partition.PartitionMargin					= 6;
			partition.TabStop							= true;

			// The caller appends this partition to m_PartitionList immediately, so the current
			// count is its future index.
			DecoratorFocus focus = new DecoratorFocus( partition, m_PartitionList.Count, m_ViewerSubject.ActivePartitionIndex );
			gistDisplay.EventProxy.RegisterDecoratorWithEventSet( focus, EDecoratorEventSet.eMouse | EDecoratorEventSet.eFocus );
			partition.EventProxy.RegisterDecoratorWithEventSet( focus, EDecoratorEventSet.eMouse | EDecoratorEventSet.eFocus | EDecoratorEventSet.ePainting );
			focus.Margin = partition.PartitionMargin;

			DecoratorSnapshot snap				= new DecoratorSnapshot( gistDisplay, "Snapshot" );
			gistDisplay.EventProxy.RegisterDecoratorWithEventSet( snap, EDecoratorEventSet.eMouse );

			DecoratorGISTEvents eventsDecorator		= new DecoratorGISTEvents( gistDisplay );
			gistDisplay.EventProxy.RegisterDecoratorWithEventSet( eventsDecorator, EDecoratorEventSet.ePainting );

			//Add Decorator for MouseWheel and Key
			gistDisplay.EventProxy.RegisterDecoratorWithEventSet( m_Decorator, EDecoratorEventSet.eMouse );
			partition.EventProxy.RegisterDecoratorWithEventSet( m_Decorator, EDecoratorEventSet.eMouse );

			gistDisplay.EventProxy.RegisterDecoratorWithEventSet( m_DecoratorSnapshotAll, EDecoratorEventSet.eMouse );
			partition.EventProxy.RegisterDecoratorWithEventSet( m_DecoratorSnapshotAll, EDecoratorEventSet.eMouse );
			return partition;
		}

		/// <summary>
		/// Wraps an observer-enabled display in a scatterplot view and an aspect-ratio partition.
		/// Focus and the shared decorators are registered on all three layers.
		/// </summary>
		private ViewerPartition CreateScatterplotPartition( ScatterplotFilter scatterplotFilter )
		{
			GUISubject.SubjectNodes.ViewerDisplaySubjectNode newDisplaySubject		= CreateNewDisplaySubject();
			ViewerDisplayObserverEnabled scatterDisplay		= new ViewerDisplayObserverEnabled( newDisplaySubject,
				EDisplayFlags.eAllowActiveChannelUpdates );
			scatterDisplay.RefilterInputImage();
			scatterDisplay.Name												= "ScatterplotDisplay";
			ViewerScatterplot scatterplot									= new ViewerScatterplot(
				newDisplaySubject,
				scatterDisplay,
				scatterplotFilter );
			uint defaultChannel												= (uint)m_ViewerSubject.ActiveChannels.Value;

			ViewerPartitionAspectRatio partition							= new ViewerPartitionAspectRatio( scatterplot, defaultChannel );
			partition.Name													= "ScatterplotPartition";
			partition.PartitionMargin										= 6;
			partition.TabStop												= true;

			// Channel index -1 together with the scatterplot ROI set id ties this ROI decorator to
			// the scatterplot's own ROI set rather than to a single channel.
			DecoratorROI roiDecorator = new DecoratorROI( 
				scatterDisplay, 
				m_ViewerSubject, 
				newDisplaySubject,
				-1,
				CommonDataStructures.ROIs.ROIRepository.ROISetID_Scatterplot);
			// The display disposes its ROI decorator with it, so a rebuilt viewer leaves no observers behind.
			scatterDisplay.EventProxy.AssumeOwnershipOf( roiDecorator );

			DecoratorFocus focus = new DecoratorFocus( partition, m_PartitionList.Count, m_ViewerSubject.ActivePartitionIndex );
			scatterDisplay.EventProxy.RegisterDecoratorWithEventSet( roiDecorator, EDecoratorEventSet.eMouse | EDecoratorEventSet.ePainting );
			scatterDisplay.EventProxy.RegisterDecoratorWithEventSet( focus, EDecoratorEventSet.eMouse | EDecoratorEventSet.eFocus );
			scatterplot.EventProxy.RegisterDecoratorWithEventSet( focus, EDecoratorEventSet.eMouse | EDecoratorEventSet.eFocus );
			partition.EventProxy.RegisterDecoratorWithEventSet( focus, EDecoratorEventSet.eMouse | EDecoratorEventSet.eFocus | EDecoratorEventSet.ePainting );
			focus.Margin = partition.PartitionMargin;

			DecoratorSnapshot snap											= new DecoratorSnapshot( scatterplot, "Snapshot" );
			scatterDisplay.EventProxy.RegisterDecoratorWithEventSet( snap, EDecoratorEventSet.eMouse );

			//Add Decorator for MouseWheel and Key
			scatterDisplay.EventProxy.RegisterDecoratorWithEventSet( m_Decorator, EDecoratorEventSet.eMouse );
			scatterplot.EventProxy.RegisterDecoratorWithEventSet( m_Decorator, EDecoratorEventSet.eMouse );
			partition.EventProxy.RegisterDecoratorWithEventSet( m_Decorator, EDecoratorEventSet.eMouse );

			//Add Decorator for complete snapshot
			scatterDisplay.EventProxy.RegisterDecoratorWithEventSet( m_DecoratorSnapshotAll, EDecoratorEventSet.eMouse );
			partition.EventProxy.RegisterDecoratorWithEventSet( m_DecoratorSnapshotAll, EDecoratorEventSet.eMouse );
			return partition;
		}
		/// <summary>
		/// Builds an ortho slicer around a scan display that follows active channels, QLUT and
		/// zoom. The slicer reads crosshair, dimension positions and ortho ratio from the master
		/// subject node.
		/// </summary>
		private ViewerPartition CreateOrthoSectioningPartition()
		{
			GUISubject.SubjectNodes.ViewerDisplaySubjectNode newDisplaySubject		= CreateNewDisplaySubject();
			ViewerDisplayScanEnabled orthoDisplay			= new ViewerDisplayScanEnabled(
				newDisplaySubject,
				EDisplayFlags.eAllowActiveChannelUpdates | EDisplayFlags.eAllowQLUT | EDisplayFlags.eZoomEnabled );
			orthoDisplay.RefilterInputImage();
			orthoDisplay.Name												= "OrthoSectioningDisplay";
			ViewerOrthoSlicer orthoSlicer									= new ViewerOrthoSlicer(
				newDisplaySubject,
				m_ViewerSubject.Zoom,
				orthoDisplay,
				m_ViewerSubject.CrosshairPosition,
				m_ViewerSubject.CurrentDimPositions,
				m_ViewerSubject.OrthoRatio);
			uint defaultChannel												= (uint)m_ViewerSubject.ActiveChannels.Value;
			ViewerPartition partition										= new ViewerPartition( orthoSlicer, defaultChannel );
			partition.Name													= "OrthoSectioningPartition";
			partition.PartitionMargin										= 6;
			partition.TabStop												= true;

			DecoratorFocus focus = new DecoratorFocus( partition, m_PartitionList.Count, m_ViewerSubject.ActivePartitionIndex );
			orthoDisplay.EventProxy.RegisterDecoratorWithEventSet( focus, EDecoratorEventSet.eMouse | EDecoratorEventSet.eFocus );
			orthoSlicer.EventProxy.RegisterDecoratorWithEventSet( focus, EDecoratorEventSet.eMouse | EDecoratorEventSet.eFocus );
			partition.EventProxy.RegisterDecoratorWithEventSet( focus, EDecoratorEventSet.eMouse | EDecoratorEventSet.eFocus | EDecoratorEventSet.ePainting );
			focus.Margin = partition.PartitionMargin;

			// The same snapshot decorator is registered on both the slicer and its inner display,
			// so a snapshot can be requested from either.
			DecoratorSnapshot snap											= new DecoratorSnapshot( orthoSlicer, "Snapshot" );
			orthoSlicer.EventProxy.RegisterDecoratorWithEventSet( snap, EDecoratorEventSet.eMouse );
			orthoDisplay.EventProxy.RegisterDecoratorWithEventSet( snap, EDecoratorEventSet.eMouse );

			// Aspect ratio slider
			DecoratorAspectRatio aspectRatio								= new DecoratorAspectRatio( orthoSlicer, m_ViewerSubject.OrthoRatio, "Aspect Ratio" );
			orthoDisplay.EventProxy.RegisterDecoratorWithEventSet( aspectRatio, EDecoratorEventSet.eMouse );
			
			//Add Decorator for MouseWheel and Key
			orthoDisplay.EventProxy.RegisterDecoratorWithEventSet( m_Decorator, EDecoratorEventSet.eMouse );
			orthoSlicer.EventProxy.RegisterDecoratorWithEventSet( m_Decorator, EDecoratorEventSet.eMouse );
			partition.EventProxy.RegisterDecoratorWithEventSet( m_Decorator, EDecoratorEventSet.eMouse );

			//Add Decorator for complete snapshot
			orthoDisplay.EventProxy.RegisterDecoratorWithEventSet( m_DecoratorSnapshotAll, EDecoratorEventSet.eMouse );
			partition.EventProxy.RegisterDecoratorWithEventSet( m_DecoratorSnapshotAll, EDecoratorEventSet.eMouse );
			return partition;
		}
		/// <summary>
		/// Builds one display that shows all active channels together. It is only requested when
		/// more than one channel is active.
		/// </summary>
		private ViewerPartition CreateOverlayDisplayPartition()
		{
			GUISubject.SubjectNodes.ViewerDisplaySubjectNode newDisplaySubject = CreateNewDisplaySubject();
			ViewerDisplayScanEnabled overlayDisplay = new ViewerDisplayScanEnabled( newDisplaySubject,
				EDisplayFlags.eAllowActiveChannelUpdates |
				EDisplayFlags.eAllowScatterplotLookup | 
				EDisplayFlags.eZoomEnabled );
			overlayDisplay.Name = "OverlayDisplay";
			uint channelMask = m_ViewerSubject.ActiveChannels.Value;
			// Packed RGB: each active channel bit is widened to its three-bit group. For example,
			// active mask 0b11 with two channels gives 7 | 7<<3 = 0x3F.
			if ( m_ViewerSubject.IsRGBImage.Value && !m_ViewerSubject.SplitRGBChannels.Value )
			{
				int channelCount = m_ViewerSubject.ChannelCount.Value;
				uint rgbChannelMask = 0;
				for ( int c = 0; c < channelCount; c++ )
				{
					if ( ( (int)channelMask & (1 << c) ) != 0 )
					{
						uint mask = (uint)(7 << (c * 3));
						rgbChannelMask |= (uint)mask;
					}
				}
				channelMask = rgbChannelMask;
			}
			overlayDisplay.ChannelBitMask = channelMask;

			new DecoratorZoom( overlayDisplay, m_ViewerSubject.Zoom );
			ViewerPartitionZoom partition = new ViewerPartitionZoom( channelMask, overlayDisplay, m_ViewerSubject.Zoom );
			partition.PartitionMargin = 6;
			partition.TabStop = true;
			
			DecoratorROI roiDecorator = new DecoratorROI( 
				overlayDisplay, 
				m_ViewerSubject, 
				newDisplaySubject,
				-1);
			// The display disposes its ROI decorator with it, so a rebuilt viewer leaves no observers behind.
			overlayDisplay.EventProxy.AssumeOwnershipOf( roiDecorator );

			// This ROI decorator is registered for keyboard and painting events.
			overlayDisplay.EventProxy.RegisterDecoratorWithEventSet( roiDecorator, 
				EDecoratorEventSet.eKeyboard |
				EDecoratorEventSet.ePainting );

			DecoratorFocus focus = new DecoratorFocus( partition, m_PartitionList.Count, m_ViewerSubject.ActivePartitionIndex );
			overlayDisplay.EventProxy.RegisterDecoratorWithEventSet( focus, EDecoratorEventSet.eMouse | EDecoratorEventSet.eFocus );
			partition.EventProxy.RegisterDecoratorWithEventSet( focus, EDecoratorEventSet.eMouse | EDecoratorEventSet.eFocus | EDecoratorEventSet.ePainting );
			focus.Margin = partition.PartitionMargin;

			DecoratorSnapshot snap = new DecoratorSnapshot( overlayDisplay, "Snapshot" );

			overlayDisplay.EventProxy.RegisterDecoratorWithEventSet( snap, EDecoratorEventSet.eMouse );

			//Add Decorator for MouseWheel and Key
			overlayDisplay.EventProxy.RegisterDecoratorWithEventSet( m_Decorator, EDecoratorEventSet.eMouse );
			partition.EventProxy.RegisterDecoratorWithEventSet( m_Decorator, EDecoratorEventSet.eMouse );

			overlayDisplay.EventProxy.RegisterDecoratorWithEventSet( m_DecoratorSnapshotAll, EDecoratorEventSet.eMouse );
			partition.EventProxy.RegisterDecoratorWithEventSet( m_DecoratorSnapshotAll, EDecoratorEventSet.eMouse );
			return partition;
		}

		/// <summary>
		/// The list passed in holds all plugins. Only those with bActive set produce a partition.
		/// </summary>
		private ArrayList CreateFilterPluginDisplayPartitions( ImageProcessing.FilterPlugin[] filterPluginList )
		{
			// Plugin partitions are appended to m_PartitionList as they are created, so each
			// focus index built from m_PartitionList.Count matches the partition's list position.
			ArrayList partitionList = m_PartitionList;
			for ( int i = 0; i < filterPluginList.Length; i++ )
			{
				if ( filterPluginList[i].bActive )
				{
					if ( filterPluginList[i].Filter is ScatterplotFilter )
					{
						// A scatterplot needs at least two non-RGB channels. Otherwise its plugin
						// is passed over and no partition is added.
						if ( m_CurrentImage.GetImageDescription().IsRGBImage() )
						{
							// Skip scatterplot for RGB images !
						}
						else if ( m_CurrentImage.GetImageDescription().NumberOfChannels <= 1 )
						{
							// Skip scatterplot for No channels or only one channel !
						}
						else
						{
							partitionList.Add( CreateScatterplotPartition(
								filterPluginList[i].Filter as ScatterplotFilter ) );
						}
					}
					else if ( filterPluginList[i].Filter is GISTEventFilter )
					{
						partitionList.Add( CreateGISTEventPartition(
							filterPluginList[i].Filter as GISTEventFilter ) );
					}
					else
					{
						GUISubject.SubjectNodes.ViewerDisplaySubjectNode newDisplaySubject = CreateNewDisplaySubject();
						ViewerDisplayScanEnabled filterDisplay = new ViewerDisplayScanEnabled( newDisplaySubject,
							(EDisplayFlags)0 );
						// The plugin's index in the array goes into the display name, so skipped
						// plugins leave gaps in the numbering.
						filterDisplay.Name = "ExternalFilterDisplay" + i.ToString();
						filterDisplay.ExternalFilter = filterPluginList[i].Filter;
						filterDisplay.RefilterInputImage();
						uint defaultChannel = (uint)m_ViewerSubject.ActiveChannels.Value;
						new DecoratorZoom( filterDisplay, m_ViewerSubject.Zoom );
						ViewerPartitionZoom partition = new ViewerPartitionZoom( defaultChannel, filterDisplay, m_ViewerSubject.Zoom );
						partition.PartitionMargin = 6;
						partition.TabStop = true;
						
						DecoratorROI roiDecorator = new DecoratorROI( 
							filterDisplay, 
							m_ViewerSubject, 
							newDisplaySubject);
						// The display disposes its ROI decorator with it, so a rebuilt viewer leaves no observers behind.
						filterDisplay.EventProxy.AssumeOwnershipOf( roiDecorator );

						filterDisplay.EventProxy.RegisterDecoratorWithEventSet( roiDecorator, (EDecoratorEventSet)
							(EDecoratorEventSet.eMouse|
							EDecoratorEventSet.eKeyboard|
							EDecoratorEventSet.ePainting) );

						// m_PartitionList.Count is the index this partition gets when it is
						// appended below, after all partitions created so far.
						DecoratorFocus focus = new DecoratorFocus( partition, m_PartitionList.Count, m_ViewerSubject.ActivePartitionIndex );
						filterDisplay.EventProxy.RegisterDecoratorWithEventSet( focus, EDecoratorEventSet.eMouse | EDecoratorEventSet.eFocus );
						partition.EventProxy.RegisterDecoratorWithEventSet( focus, EDecoratorEventSet.eMouse | EDecoratorEventSet.eFocus | EDecoratorEventSet.ePainting );
						focus.Margin = partition.PartitionMargin;

						DecoratorSnapshot snap = new DecoratorSnapshot( filterDisplay, "Snapshot" );
						filterDisplay.EventProxy.RegisterDecoratorWithEventSet( snap, EDecoratorEventSet.eMouse );

						//Add Decorator for MouseWheel and Key
						filterDisplay.EventProxy.RegisterDecoratorWithEventSet( m_Decorator, EDecoratorEventSet.eMouse );
						partition.EventProxy.RegisterDecoratorWithEventSet( m_Decorator, EDecoratorEventSet.eMouse );

						filterDisplay.EventProxy.RegisterDecoratorWithEventSet( m_DecoratorSnapshotAll, EDecoratorEventSet.eMouse );
						partition.EventProxy.RegisterDecoratorWithEventSet( m_DecoratorSnapshotAll, EDecoratorEventSet.eMouse );
						partitionList.Add( partition );
					}
				}
			}
			// Returns m_PartitionList itself, which already holds the appended plugin partitions.
			return partitionList;
		}

		/// <summary>
		/// Replaces every partition from the current master-subject values. Display subject nodes
		/// are cleared and rebuilt too, so old partitions lose their subjects. Layout is left to
		/// ArrangePartitions.
		/// </summary>
		private void RebuildPartitions()
		{
			if(m_bIsArranging)
			{
				// This method is partially called within the method ArrangePartitions.
				// This leads to a recursivly called method. To break this, this Variable is
				// used.
				return;
			}
			if ( m_CurrentImage != null )
			{
				foreach ( ViewerPartition partition in m_PartitionList)
				{
					partition.Dispose();
				}
				m_PartitionList.Clear();
				foreach ( ViewerPartition partition in this.Controls )
				{
					Controls.Remove( partition );
				}

				// Clear DisplaySubjectArray
				m_ViewerSubject.DisplayArray.Clear();

				uint activeChannelMask = m_ViewerSubject.ActiveChannels.Value;
				int channelCount = m_ViewerSubject.ChannelCount.Value;
				int imageChannelCount = m_CurrentImage.GetImageDescription().NumberOfChannels;
				// Packed RGB images store three planes per channel, so the image's channel count
				// is divided by three before comparing. For example, 9 planes become 3 channels.
				if ( m_CurrentImage.GetImageDescription().IsRGBImage() && !m_ViewerSubject.SplitRGBChannels.Value )
				{
					// RGB data
					imageChannelCount /= 3;
				}
				// If the subject's channel count disagrees with the image, the subject refers to
				// another image. Only channel 0 is shown, with mask 1.
				if ( channelCount != imageChannelCount )
				{
					// Force switch to channel 1
					activeChannelMask = (uint)1;
					channelCount = m_CurrentImage.GetImageDescription().NumberOfChannels;
				}
				
				int numOfActiveChannel = 0;
				for ( int i = 0; i < channelCount; i++ )
				{
					if ( ( (int)activeChannelMask & (1 << i) ) != 0 )
					{
						numOfActiveChannel++;
					}
				}

				bool showOverlay = m_ViewerSubject.Overlay.Value;
			
				// Channel partitions go first, from index 0. The overlay, ortho and plugin
				// partitions follow in that order, which fixes what each ActivePartitionIndex
				// value selects.
				m_PartitionList.InsertRange( 0,
					CreateChannelDisplayPartitions( activeChannelMask )
					);

				// An overlay of a single channel would repeat its channel partition, so it needs
				// at least two active channels.
				if ( showOverlay && numOfActiveChannel > 1 )
				{
					m_PartitionList.Add( CreateOverlayDisplayPartition() );
				}
				if ( m_ViewerSubject.OrthoSectioning.Value )
				{
					m_PartitionList.Add( CreateOrthoSectioningPartition() );
				}
				if ( m_ViewerSubject.FilterPlugins.Value.Length > 0 )
				{
					CreateFilterPluginDisplayPartitions( m_ViewerSubject.FilterPlugins.Value );
				}
				// Partitions are added to Controls with no size or position. ArrangePartitions
				// sets their bounds.
				foreach ( ViewerPartition partition in m_PartitionList )
				{
					Controls.Add( partition );
				}
			}
		}
		/// <summary>
		/// In channel mode it tiles every partition in the grid that gives each one the largest
		/// area. In any other mode it fills the client area with the active partition alone. The
		/// flag blocks rebuilds from subject changes made while laying out.
		/// </summary>
		private void ArrangePartitions()
		{
			m_bIsArranging = true;
			try
			{
				if ( m_PartitionList.Count > 0 )
				{
					GUISubject.Enums.EViewMode viewMode = m_ViewerSubject.ViewMode.Value;
					if ( viewMode == GUISubject.Enums.EViewMode.eChannel )
					{
						IViewerPositionable first = m_PartitionList[0] as IViewerPositionable;
						if ( first != null )
						{
							Size naturalSize = first.NaturalSize;
							// A zero-sized first partition gives no aspect ratio, so layout is
							// skipped and partitions keep their previous bounds.
							if ( naturalSize.Width != 0 && naturalSize.Height != 0 )
							{
								// The first partition's natural size stands in for all of them
								// when the grid is chosen.
								double baseAspectRatio = naturalSize.Width / (double) naturalSize.Height;
								double windowAspectRatio = this.ClientRectangle.Width / (double) this.ClientRectangle.Height;
								m_ColumnCount = m_PartitionList.Count;
								m_RowCount	  = 1;


								// Find best aspect ratio of all (column-row) combination

								// The partition size is the smaller of
								//    width = 1/col and height = 1/row
								// if the partition is wider than the window:
								//    the ratio for the whole window is window_ar / (ar * col)
								//    the ratio for the display alone is window_ar / (ar * col * col * row)
								// else:
								//    the ratio for the whole window is 1 / (ar * row)
								//    the ratio for the display alone is 1 / (ar * row * row * col)
								// The best combination is the one with the biggest display.
								double bestDisplayAspectRatio = 0.0;
								double displayAspectRatio = 0.0;
								int columns = m_ColumnCount;
								int rows = m_RowCount;
								// Tries every row count from 1 up to the number of partitions,
								// with columns = ceil(count/rows). Example: 3 square partitions
								// (ratio 1) in a 900x300 window (ratio 3) score 1 for 1x3, 0.25
								// for 2x2 and 1/9 for 3x1, so one row of three 300x300 cells wins.
								while ( rows <= m_PartitionList.Count )
								{
									// The partition is wider than its cell, so width limits the
									// display and the score falls with the column count. Otherwise
									// height limits it and the score falls with the row count.
									if ( baseAspectRatio > windowAspectRatio * rows / columns )
									{
										displayAspectRatio = windowAspectRatio * windowAspectRatio / (columns * columns * baseAspectRatio);
									}
									else
									{
										displayAspectRatio = baseAspectRatio / (rows * rows);
									}
									// Strictly greater keeps the earlier candidate on a tie, so
									// fewer rows win.
									if ( displayAspectRatio > bestDisplayAspectRatio )
									{
										bestDisplayAspectRatio = displayAspectRatio;
										m_ColumnCount = columns;
										m_RowCount = rows;
									}
									rows++;
									columns = (int)System.Math.Ceiling((double)m_PartitionList.Count / rows);
								}

								// Integer division: leftover pixels at the right and bottom edges
								// stay uncovered. For example, 1000 px across 3 columns gives
								// cells 333 px wide.
								int partitionWidth = this.ClientRectangle.Width / m_ColumnCount;
								int partitionHeight = this.ClientRectangle.Height / m_RowCount;

								for ( int j = 0; j < m_RowCount; j++ )
								{
									for ( int i = 0; i < m_ColumnCount; i++ )
									{
										// Row-major order: partition index = row * columns +
										// column, so the last row may be only partly filled.
										int index = j * m_ColumnCount + i;
										if ( index < m_PartitionList.Count )
										{
											ViewerPartition part = m_PartitionList[index] as ViewerPartition;
											if ( part != null )
											{
												part.Location = new Point(
													i * partitionWidth,
													j * partitionHeight);
												part.Size = new Size(
													partitionWidth,
													partitionHeight );
												if ( !this.Controls.Contains( part ) )
												{
													this.Controls.Add( part );
												}
											}
										}
									}
								}
							}
						}
					}
					else
					{
						// Non-channel mode shows just the partition at ActivePartitionIndex. The
						// others are removed from Controls but kept in the list for later.
						int partitionIndex = m_ViewerSubject.ActivePartitionIndex.Value;
						if ( partitionIndex < m_PartitionList.Count )
						{
							ViewerPartition activePartition = (ViewerPartition)m_PartitionList[partitionIndex];
							foreach ( ViewerPartition nonUsedPartition in m_PartitionList )
							{
								if ( nonUsedPartition == activePartition )
								{
									if ( !this.Controls.Contains( nonUsedPartition ) )
									{
										this.Controls.Add( nonUsedPartition );
									}
									nonUsedPartition.Size = this.ClientRectangle.Size;
									nonUsedPartition.Location = this.ClientRectangle.Location;
									nonUsedPartition.Refresh();
								}
								else
								{
									Controls.Remove( nonUsedPartition );
								}
							}
						}
						else
						{
							// Could be inconsistent if num of channel is lower than env's Activepartitionindex
							m_ViewerSubject.ActivePartitionIndex.Value = 0;
							m_ViewerSubject.Overlay.Value = false;
							m_ViewerSubject.ViewMode.Value = GUISubject.Enums.EViewMode.eChannel;
							ArrangePartitions();
						}	
					}
				}
			}
			catch ( Exception ex )
			{
				// Exceptions are traced and swallowed, so the flag below is cleared on both paths.
				DebugTracer tracer = new DebugTracer();
				tracer.Write( ex );
				tracer.Trace();
			}
			m_bIsArranging = false;
		}
		#endregion
		// ===============================================================
		#region Drawing
		protected override void OnResize( EventArgs e )
		{
			base.OnResize( e );
			// Every resize redoes the layout, so the grid choice follows the window's aspect
			// ratio.
			ArrangePartitions();
		}
		protected override void OnPaint( PaintEventArgs e )
		{
			// Decorator painting goes through the double buffer, sized to the control and cleared
			// to BackColor, and is then copied unscaled to the screen at the origin.
			base.OnPaint( e );
			if(decoratorPaint!=null)
			{
				Graphics gr = m_DoubleBuffer.GetBufferGraphicsDevice( BackColor, Size );
				decoratorPaint( this, gr );
				m_DoubleBuffer.PaintBufferUnscaled( e.Graphics, 0, 0 );
			}
		}
		#endregion
		// ===============================================================
		#region Command handling
		protected override void SwitchCurrentImageTo( int imageID, int horizFrameIndex )
		{
			// After the base switch, single-view mode checks that ActivePartitionIndex still
			// points inside the channels (plus one for the overlay) of the new image. If not, it
			// falls back to channel mode.
			try
			{
				base.SwitchCurrentImageTo( imageID, horizFrameIndex );

				if ( m_ViewerSubject == null )
				{
					m_ViewerSubject = GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance;
				}

				if ( m_ViewerSubject != null &&
					m_ViewerSubject.ViewMode.Value == GUISubject.Enums.EViewMode.eSingle )
				{
					int numberOfChannels = 0;
					// The image is fetched again by id and replaces m_CurrentImage. If it is null,
					// the channel count stays 0.
					m_CurrentImage = (DMImage) GUISubject.DataManager.RetrieveImage( imageID ); 
					if ( m_CurrentImage != null )
					{
						numberOfChannels = m_CurrentImage.GetImageDescription().NumberOfChannels;
					}
					if ( m_ViewerSubject.Overlay.Value )
					{
						numberOfChannels++; 
					}
					// For example, 3 channels with overlay give 4 valid indices, 0 to 3. Index 4
					// switches to channel mode, and the buttons are shown again when the validator
					// handles that ViewMode change.
					if ( m_ViewerSubject.ActivePartitionIndex.Value < numberOfChannels )
					{
						m_ViewerSubject.ShowChannelButtons.Value = false;
					}
					else
					{
						m_ViewerSubject.ViewMode.Value = GUISubject.Enums.EViewMode.eChannel;
					}
				  }
			}
			catch(System.Exception exc)
			{
				// Failures are only traced, so a bad image switch leaves the control as it was.
				DebugSystem.Trace(exc.ToString());
			}
		}

		#endregion
		// ===============================================================
		#region Validator and Updater
		private void OnUpdateValidator( object sender, EventArgs e )
		{
			// Handles the checks in a fixed order: active partition, view mode, structural
			// changes, QLUT, then the rebuild. The per-display broadcasts and the focused-channel
			// search run after the rebuild, so they reach the new display subjects.
			bool bRebuild	= false;
			if ( m_Validator.HasEntryChanged( m_ViewerSubject.ActivePartitionIndex ) )
			{
				UpdateActivePartition();
			}
			if ( m_Validator.HasEntryChanged( m_ViewerSubject.ViewMode ) )
			{
				// Channel buttons are shown only in channel mode, where every channel partition is
				// visible.
				GUISubject.Enums.EViewMode viewMode = m_ViewerSubject.ViewMode.Value;
				if ( viewMode == GUISubject.Enums.EViewMode.eChannel )
				{
					m_ViewerSubject.ShowChannelButtons.Value = true;
				}
				else
				{
					m_ViewerSubject.ShowChannelButtons.Value = false;
				}
				ArrangePartitions();
			}
			if ( m_Validator.HasEntryChanged( m_ViewerSubject.Overlay ) ||
				m_Validator.HasEntryChanged( m_ViewerSubject.OrthoSectioning ) ||
				m_Validator.HasEntryChanged( m_ViewerSubject.CurrentImageID ) ||
				m_Validator.HasEntryChanged( m_ViewerSubject.FilterPlugins ) ||
				m_Validator.HasEntryChanged( m_ViewerSubject.ActiveChannels ) )
			{
				bRebuild = true;
				// The index check uses the image's channel count plus one when the overlay is on.
				// An index past that forces channel mode before the rebuild.
				DMImage image = (DMImage) GUISubject.DataManager.RetrieveImage( m_ViewerSubject.CurrentImageID.Value );
				if ( image != null )
				{
					int numberOfChannels = image.GetImageDescription().NumberOfChannels;
					numberOfChannels = m_ViewerSubject.Overlay.Value ? numberOfChannels + 1 : numberOfChannels;
					if ( m_ViewerSubject.ActivePartitionIndex.Value >= numberOfChannels )
					{
						m_ViewerSubject.ViewMode.Value = GUISubject.Enums.EViewMode.eChannel;
						m_ViewerSubject.ShowChannelButtons.Value = true;
					}
					else if ( m_ViewerSubject.ViewMode.Value == GUISubject.Enums.EViewMode.eSingle )
					{
						m_ViewerSubject.ShowChannelButtons.Value = false;
					}
				}
			}
			if ( m_Validator.HasEntryChanged( m_ViewerSubject.CurrentQLUT ) )
			{
				string newCurrentQLUT = m_ViewerSubject.CurrentQLUT.Value;
				foreach ( GUISubject.SubjectNodes.ViewerDisplaySubjectNode subjectNode in m_ViewerSubject.DisplayArray )
				{
					subjectNode.QLUT.Value = newCurrentQLUT;
				}
			}
			if ( bRebuild )
			{
				// The order matters. Rebuild creates the partitions, Arrange places them, and
				// Update forces a paint. UpdateActivePartition then publishes the active
				// partition's channel mask, clamping the index if the new list is shorter.
				RebuildPartitions();
				ArrangePartitions();
				Update();		// Force paint
				UpdateActivePartition();
			}

			// ScatterMatrix
			if ( m_Validator.HasEntryChanged( m_ViewerSubject.ScatterplotMatrix ) )
			{
				byte[,] scatterplotMatrix = m_ViewerSubject.ScatterplotMatrix.Value;
				foreach ( GUISubject.SubjectNodes.ViewerDisplaySubjectNode subjectNode in m_ViewerSubject.DisplayArray )
				{
					subjectNode.ScatterplotMatrix.Value = scatterplotMatrix;
				}
			}

			// ColocalizationDisplayMode
			if ( m_Validator.HasEntryChanged( m_ViewerSubject.ColocDisplayMode ) )
			{
				EScatterplotLookupMode mode = m_ViewerSubject.ColocDisplayMode.Value;
				foreach ( GUISubject.SubjectNodes.ViewerDisplaySubjectNode subjectNode in m_ViewerSubject.DisplayArray )
				{
					subjectNode.ColocDisplayMode.Value = mode;
				}
			}

			// Current image frame index
			if( m_Validator.HasEntryChanged( m_ViewerSubject.CurrentImageFrameIndex ) )
			{
				int frameIndex = m_ViewerSubject.CurrentImageFrameIndex.Value;
				foreach ( GUISubject.SubjectNodes.ViewerDisplaySubjectNode subjectNode in m_ViewerSubject.DisplayArray )
				{
					subjectNode.FrameIndex.Value = frameIndex;
				}
			}

			// Manual frame index change
			if( m_Validator.HasEntryChanged( m_ViewerSubject.ManualFrameIndexChange ) )
			{
				foreach ( GUISubject.SubjectNodes.ViewerDisplaySubjectNode subjectNode in m_ViewerSubject.DisplayArray )
				{
					// Incremented rather than set, so each display sees a change even though the
					// value carries no meaning beyond the signal.
					subjectNode.ManualFrameIndexChange.Value += 1;
				}
			}

			// Current LUT settings
			if( m_Validator.HasEntryChanged( m_ViewerSubject.LUTSettingsStatus ) )
			{
				foreach ( GUISubject.SubjectNodes.ViewerDisplaySubjectNode subjectNode in m_ViewerSubject.DisplayArray )
				{
					subjectNode.LUTSettingsStatus.Value = m_ViewerSubject.LUTSettingsStatus.Value;
				}
			}

			// Focus Channel Masking for multiple
			if( m_Validator.HasEntryChanged( m_ViewerSubject.FocusedChannelMask ) )
			{
				bool Done = false;
				// The first partition whose ChannelMask equals the focused mask becomes active.
				// With packed RGB masks such as 0x38, a plain channel bit will not match.
				for(int i=0;i<m_PartitionList.Count;i++)
				{
					if(((ViewerPartition)m_PartitionList[i]).ChannelMask == m_ViewerSubject.FocusedChannelMask.Value)
					{
						m_ViewerSubject.ActivePartitionIndex.Value = i;
						Done = true;
						break;
					}
				}
				if(!Done && m_PartitionList.Count>0)
				{
					// Wenn kein passende Channelnummer, dann switch to next partition.
					int partitionIndex = (m_ViewerSubject.ActivePartitionIndex.Value + 1) % m_PartitionList.Count;
					m_ViewerSubject.ActivePartitionIndex.Value = partitionIndex;
					UpdateActivePartition();
				}
			}
		}

		/// <summary>
		/// Public so callers outside the validator can republish the active partition. It does
		/// nothing when no partitions exist.
		/// </summary>
		public void UpdateActivePartition()
		{
			int partitionIndex = m_ViewerSubject.ActivePartitionIndex.Value;
			if ( m_PartitionList.Count > 0 )
			{
				// A stale index past the end is reset to 0 both locally and in the subject before
				// the list is indexed.
				if ( partitionIndex >= m_PartitionList.Count )
				{
					partitionIndex = 0;
					m_ViewerSubject.ActivePartitionIndex.Value = 0;
				}
			
				ViewerPartition partition = (ViewerPartition)m_PartitionList[partitionIndex];
				// The active partition's channel mask is written to the hardware state's smart
				// channel mask and to FocusedChannelMask.
				ServerStateNode_Root.Instance.Confocal.PanelBox.SmartChannelMask.Value = partition.ChannelMask;
				m_ViewerSubject.FocusedChannelMask.Value = partition.ChannelMask;
			}
		}

		// Creates an new subject and initializes its default properties
		public GUISubject.SubjectNodes.ViewerDisplaySubjectNode CreateNewDisplaySubject()
		{
			// Prepare channel mask handling for RGB channels
			uint channelMask = m_ViewerSubject.ActiveChannels.Value;
			// The display subject gets the same RGB-widened mask as the overlay. For example, mask
			// 0b101 with three packed channels becomes 7 | 7<<6 = 455.
			if ( m_ViewerSubject.IsRGBImage.Value && !m_ViewerSubject.SplitRGBChannels.Value )
			{
				int channelCount = m_ViewerSubject.ChannelCount.Value;
				uint rgbChannelMask = 0;
				for ( int c = 0; c < channelCount; c++ )
				{
					if ( ( (int)channelMask & (1 << c) ) != 0 )
					{
						uint mask = (uint)(7 << (c * 3));
						rgbChannelMask |= (uint)mask;
					}
				}
				channelMask = rgbChannelMask;
			}
			// AddNode appends to DisplayArray. RebuildPartitions clears that array first, so the
			// array holds only the current displays' subjects.
			GUISubject.SubjectNodes.ViewerDisplaySubjectNode newDisplaySubject = m_ViewerSubject.DisplayArray.AddNode();
			newDisplaySubject.ActiveChannels.Value = channelMask;
			newDisplaySubject.QLUT.Value = m_ViewerSubject.CurrentQLUT.Value;
			newDisplaySubject.LUTSettingsStatus.Value = (int)m_ViewerSubject.LUTSettingsStatus.Value;
			newDisplaySubject.FrameIndex.Value = (int)m_ViewerSubject.CurrentImageFrameIndex.Value;
			newDisplaySubject.InputImageID.Value = (int)m_ViewerSubject.CurrentImageID.Value;
			newDisplaySubject.ScatterplotMatrix.Value = m_ViewerSubject.ScatterplotMatrix.Value;
			newDisplaySubject.ColocDisplayMode.Value = m_ViewerSubject.ColocDisplayMode.Value;
			return newDisplaySubject;
		}

		/// <summary>
		/// Turning the ratio off removes the plugin and returns at once. Turning it on converts
		/// RatioParams into a RatioFilter parameter set and activates the plugin. An image change
		/// alone re-checks whether the current ratio channels fit the new image.
		/// </summary>
		private void OnUpdateRatioObserver( object sender, EventArgs e )
		{
			if ( m_Observer.HasEntryChanged( m_ViewerSubject.RatioParams ) ||
				m_Observer.HasEntryChanged( m_ViewerSubject.RatioActive ) )
			{
				Quantification.ParamsImageRatioCalculator parameters = m_ViewerSubject.RatioParams.Value;
				Command ratioCommand = null;
				if ( !m_ViewerSubject.RatioActive.Value )
				{
					ratioCommand = new CommandRemoveFilterPlugin( m_FilterChain );
					ratioCommand.Do();

					return;// early return
				}

				RatioFilter.ParameterSet ratioParameters = new RatioFilter.ParameterSet();

				string sChannel1 = "0";
				string sChannel2 = "0";

				ratioParameters.ScaleMin = parameters.ImageScalingMin;
				ratioParameters.ScaleMax = parameters.ImageScalingMax;
				
				// A null numerator map sets channel1 to -1. A map without a "Channels" key leaves
				// channel1 at the value ParameterSet starts with.
				if ( parameters.NumeratorGraphMap != null )
				{
					if ( parameters.NumeratorGraphMap.Contains("Channels") )
					{
						sChannel1 = (string) parameters.NumeratorGraphMap["Channels"];
						if ( sChannel1.IndexOf("Channel") >= 0 )
						{
							// TrimStart strips any leading characters from the set C,h,a,n,e,l
							// rather than the word. For example, "Channel 2" becomes " 2", which
							// parses to 2 and gives zero-based channel 1.
							ratioParameters.channel1 = (int)double.Parse( sChannel1.TrimStart("Channel".ToCharArray()) ) - 1;
						}
						else
						{
							ratioParameters.channel1 = 0;
						}
					}
				}
				else
				{
					ratioParameters.channel1 = -1;
				}

				if ( parameters.NominatorGraphMap != null )
				{
					if ( parameters.NominatorGraphMap.Contains("Channels") )
					{
						sChannel2 = (string)parameters.NominatorGraphMap["Channels"];
						if ( sChannel2.IndexOf("Channel") >= 0 )
						{
							ratioParameters.channel2 = (int)double.Parse( sChannel2.TrimStart("Channel".ToCharArray()) ) - 1;
						}
						else
						{
							ratioParameters.channel2 = 0;
						}
					}
				}
				else
				{
					ratioParameters.channel2 = -1;
				}
				
				

				ratioParameters.ChannelBackgroundIntensities[0] = parameters.NumeratorBackground;
				ratioParameters.ChannelBackgroundIntensities[1] = parameters.NominatorBackground;
				// In Grynkiewicz mode, Kd, Rmin, Rmax and F0/Fs are copied, and Fo is divided by
				// Fs here.
				if ( parameters.bCalculateAfterGrynkiewiz )
				{
					ratioParameters.Method = RatioMethod.Grynkiewicz1985;
					ratioParameters.Kd = parameters.KD;
					ratioParameters.Rmax = parameters.Rmax;
					ratioParameters.Rmin = parameters.Rmin;
					ratioParameters.F0overFs = parameters.Fo / parameters.Fs;
					ratioParameters.rescale = true;
				}
				else
				{
					ratioParameters.Method = RatioMethod.None;
				}
				// rescale is decided by AutoScale alone, whatever the Grynkiewicz branch set.
				if ( parameters.AutoScale )
				{
					ratioParameters.rescale = true;
				}
				else
				{
					ratioParameters.rescale = false;
				}
				// AutoScale acts once. It is cleared before the parameters are written back, so
				// the next update does not rescale again.
				parameters.AutoScale = false;
				m_RatioFilter.Parameters = ratioParameters;

				// The scale range is read back from the filter's parameters, so the subject shows
				// the range the filter holds after the assignment above.
				parameters.ImageScalingMin = m_RatioFilter.Parameters.ScaleMin;
				parameters.ImageScalingMax = m_RatioFilter.Parameters.ScaleMax;

				// The updated parameters are written back to RatioParams before
				// SubjectManager.Update runs for this observer. The ratio plugin is then
				// activated.
				m_ViewerSubject.RatioParams.Value = parameters;
				SubjectManager.Update( m_Observer );
				ratioCommand = new CommandActivateOrAddFilterPlugin( m_filterPlugin );
				ratioCommand.Do();
			}
			if(m_Observer.HasEntryChanged( m_ViewerSubject.CurrentImageID ))
			{
				Command ratioCommand	= null;
				// Copies the current filter settings but turns rescale off, so switching images
				// keeps the scale range instead of recomputing it.
				RatioFilter.ParameterSet ratioParameters=new RatioFilter.ParameterSet();
				ratioParameters.channel1			= m_RatioFilter.Parameters.channel1;
				ratioParameters.channel2			= m_RatioFilter.Parameters.channel2;
				ratioParameters.ChannelBackgroundIntensities[0] = m_RatioFilter.Parameters.ChannelBackgroundIntensities[0];
				ratioParameters.ChannelBackgroundIntensities[1] = m_RatioFilter.Parameters.ChannelBackgroundIntensities[1];
				ratioParameters.Method				= m_RatioFilter.Parameters.Method;
				ratioParameters.Kd					= m_RatioFilter.Parameters.Kd;
				ratioParameters.Rmin				= m_RatioFilter.Parameters.Rmin;
				ratioParameters.Rmax				= m_RatioFilter.Parameters.Rmax;
				ratioParameters.F0overFs			= m_RatioFilter.Parameters.F0overFs;
				ratioParameters.ScaleMax			= m_RatioFilter.Parameters.ScaleMax;
				ratioParameters.ScaleMin			= m_RatioFilter.Parameters.ScaleMin;
				ratioParameters.rescale				= false;
				m_RatioFilter.Parameters			= ratioParameters;

				int imageID							= (int)GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.CurrentImageID.Value;
				DMImage CurrentImage				= GUISubject.DataManager.RetrieveImage(imageID);
				
				if ( m_ViewerSubject.RatioActive.Value )
				{
					// The plugin stays on only if the new image exists, is not RGB, and has more
					// channels than both ratio channel indices. For example, channels 0 and 1 need
					// at least 2 image channels.
					if(CurrentImage!=null && CurrentImage.GetImageDescription().NumberOfChannels>ratioParameters.channel1
						&& CurrentImage.GetImageDescription().NumberOfChannels>ratioParameters.channel2
						&& !CurrentImage.GetImageDescription().IsRGBImage())
					{
						ratioCommand = new CommandActivateOrAddFilterPlugin( m_filterPlugin );
						ratioCommand.Do();
						return;	// early return
					}
					else
					{
						ratioCommand = new CommandRemoveFilterPlugin( m_FilterChain );
						ratioCommand.Do();
					}
				}
			}
		}

		#endregion
		// ===============================================================
		#region Snapshot
		public Bitmap Snapshot()
		{
			// Two passes. The first snapshots each partition in row-major order and sums widths
			// and heights per row. The second draws them with 10-pixel gaps. Example: one row with
			// 200x150 and 200x100 snapshots gives a 410x150 bitmap, and the second is drawn at x =
			// 210.
			int wid = 0;
			int wid_max = 0;
			int hei = 0;
			int hei_max = 0;
			Bitmap[,] partitions = new Bitmap[m_RowCount,m_ColumnCount];
			int numpartition = 0;

			for(int j=0;j<m_RowCount;j++)
			{
				wid = 0;
				hei = 0;
				// numpartition stops at the list length, so cells in a short last row stay null
				// and are skipped when drawing.
				for(int i=0;i<m_ColumnCount && numpartition< m_PartitionList.Count;i++,numpartition++)
				{
					Bitmap p_snap = (m_PartitionList[numpartition] as ViewerPartition).Snapshot();
					partitions[j,i] = p_snap;
					if(p_snap!=null)
					{
						wid+=p_snap.Width;
						hei= Math.Max(p_snap.Height,hei);
					}
				}
				wid_max = Math.Max(wid,wid_max);
				hei_max+= hei;
			}
			
			// Gaps are added for every column and row boundary, even where a row has fewer
			// snapshots.
			Bitmap bmp_return = new Bitmap(wid_max + (m_ColumnCount-1)*10,hei_max + (m_RowCount-1)*10);
			Graphics gr = Graphics.FromImage(bmp_return);
            
			Point wid_hei = new Point(0,0);

			for(int j=0;j<m_RowCount;j++)
			{
				wid_hei.X = 0;
				hei = 0;
				for(int i=0;i<m_ColumnCount;i++)
				{
					Bitmap p_snap = partitions[j,i];
					if(p_snap!=null)
					{
						gr.DrawImageUnscaled(p_snap,wid_hei);
						hei= Math.Max(p_snap.Height,hei);
						// Each drawn snapshot moves the next one right by its own width plus the
						// 10-pixel gap, so cells in a row may have different widths.
						wid_hei.X+=p_snap.Width+10;
					}
				}
				wid_hei.Y+=hei+10;
			}

			return bmp_return;
		}
		#endregion

	}
}
