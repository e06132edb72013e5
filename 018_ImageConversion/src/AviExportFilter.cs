/*
 * Exports the images under a data-container object as AVI video. It walks the experiment tree
 * depth-first and writes every 2D frame of each image it finds as one video frame. Save writes
 * either one file with all channels shown together or one file per channel, and then, unless it
 * returned early, calls SaveFilter, which writes one more file for each filter plugin. Each export
 * opens an AviManager, creates the stream from a rendered first frame, and then recurses through a
 * Save…Images method. Those methods share the stream, the skip-first-frame flag, the target frame
 * size and the progress counters through fields and ref parameters. ImageSource must be set before
 * Save is called.
 */
namespace ImageConversion
{
	using System;
	using System.IO;
	using System.Collections;
	using System.Diagnostics;
	using System.Drawing;
	using System.Windows.Forms;
	using TaldeVel;
	using ImageProcessing;
    using ImageConversion.GraphicsObjects;
	using ImageConversion.AviFile;
	using SoftwarePatterns;
	using VelmeTro.GUI;

	/// <summary>
	/// Renders frames to bitmaps, draws the marker text and ROI graphics onto them, and appends
	/// them to AVI streams; it owns the bitmap converter and the ROI graphics objects, which
	/// Dispose releases.
	/// </summary>
	public class AviExportFilter : ImageFilter, IDisposable
	{
        /// <summary>
        /// Output path; the per-channel and per-plugin exports insert a suffix before its
        /// extension.
        /// </summary>
        private string m_imageName = "";
        private DMObject m_imageSource = null;
        /// <summary>
        /// Chooses the composite single-file path over the per-channel path in Save; Save
        /// overwrites it with its useOverlays argument.
        /// </summary>
        bool m_overlayImages = true;
		bool m_useDirectories = false;
		/// <summary>
		/// Pixel size of the first frame of the first image; frames of any other size are resized
		/// to it so that every frame in the stream has the same dimensions.
		/// </summary>
		Size m_frameSize;
		
		/// <summary>
		/// The open AVI writer, kept as a field so that the finally blocks can close it when an
		/// export stops partway through.
		/// </summary>
		AviManager m_aviManager = null;
		/// <summary>
		/// Fraction of the export done, from 0 to 1, raised by m_ManagedProgressStep for each frame
		/// written.
		/// </summary>
		private double   m_ManagedProgress = 0.0f;
		private double   m_ManagedProgressStep = 1.0f;
		private ITSubjectEntry<double> m_progressDisplay = null;
		/// <summary>
		/// Turns a frame into a Bitmap; its ChannelBitMask parameter selects which channels appear,
		/// and the per-channel export changes it.
		/// </summary>
		private BitmapFilter m_bitmapConverter = null;
		/// <summary>
		/// The stream being written, passed by ref through the recursive writers so that every
		/// image in the tree appends to the same file.
		/// </summary>
		private VideoStream m_aviStream = null;
		private ImageConversion.Markers.ExportMarkers	m_exportMarkerEntries = null;
        protected bool m_useStoredAnnotations = false;
        public CommonDataStructures.ROIs.ROISet ExportROISet = null;
        /// <summary>
        /// GraphicsObjectBase items built by PrepareAnnotations, in the order scale bar, stored
        /// annotations, ExportROISet; drawing loops walk it from the end, so the scale bar is drawn
        /// last and lies on top.
        /// </summary>
        protected ArrayList m_roiGraphics = new ArrayList();
        /// <summary>
        /// Expected to hold FilterPlugin items; SaveFilter writes one AVI for each non-null entry
        /// and skips null ones.
        /// </summary>
        public ArrayList FilterPlugins = new ArrayList();

        public bool UseStoredAnnotations
        {
            set { this.m_useStoredAnnotations = value; }
        }
        public DMObject ImageSource
        {
			get { return m_imageSource; }
            set { m_imageSource = value; }
		}
        public bool UseOverlay
        {
            get { return m_overlayImages; }
            set { m_overlayImages = value; }
        }
		public bool UseDirectories
		{
			get { return m_useDirectories; }
			set { m_useDirectories = value; }
		}
		/// <summary>
		/// Write-only: each assignment appends the given entries to the existing marker set instead
		/// of replacing it.
		/// </summary>
		public ArrayList MarkerEntries
		{
			set { m_exportMarkerEntries.Add((ICollection)value); }
		}

		/// <summary>
		/// Leaves m_imageName empty, so an output path can only come from the public constructor.
		/// </summary>
		AviExportFilter()
		{
			m_bitmapConverter = new BitmapFilter();
			m_exportMarkerEntries = new ImageConversion.Markers.ExportMarkers();
		}

		public AviExportFilter(string outputFilename)
		{
			m_imageName = outputFilename;
			m_bitmapConverter = new BitmapFilter();
			m_exportMarkerEntries = new ImageConversion.Markers.ExportMarkers();
		}

		/// <summary>
		/// Accepts only images with at least two dimensions, the minimum for one 2D frame; null
		/// descriptions are rejected too.
		/// </summary>
		private bool CheckImage(DMImageDescription Desc)
		{
			if (Desc == null)
				return false;
			if (Desc.NumberOfDimensions <= 1)
				return false;

			return true;
		}

		/// <summary>
		/// Resolves the object to its tree node and returns the first usable image under it; throws
		/// IndexOutOfRangeException when the subtree holds none, so callers get an image or an
		/// exception, never null.
		/// </summary>
		private DMImage GetFirstImage(DMObject source)
		{
			CommonDataStructures.DCNode image = null;

			CommonDataStructures.DCNode node = CommonDataStructures.ExperimentManager.Instance.GetNode(source.ElementID);
			image = GetFirstImage(node);

			if (image == null)
				throw new IndexOutOfRangeException("No image found in the series");

			return image.GetDataContainerElement() as DMImage;
		}

		/// <summary>
		/// Depth-first search that returns the node itself if it is a valid image, otherwise the
		/// first valid image among its descendants in child order. An image child that fails
		/// CheckImage is skipped and not searched further; only non-image children are recursed
		/// into. Returns null when nothing matches.
		/// </summary>
		private CommonDataStructures.DCNode GetFirstImage(CommonDataStructures.DCNode Source)
		{
			if(Source.Type == typeof (DMImage) && CheckImage(Source.ImageDescription))
				return Source;

			foreach (CommonDataStructures.DCNode node in Source.Children)
			{
				if (node.Type == typeof (DMImage))
				{
					if (CheckImage(node.ImageDescription))
						return node;
				}
				else
				{
					CommonDataStructures.DCNode retVal = GetFirstImage(node);
					if (retVal != null)
						return retVal;
				}
			}
			return null;
		}

		/// <summary>
		/// The size of frame 0 of the first image, which becomes m_frameSize, the target size for
		/// every later frame.
		/// </summary>
		private Size GetFirstFrameSize(DMObject source)
		{
			FrameFilter frameFilter = new FrameFilter();
			frameFilter.InputImage = GetFirstImage(source);
			return frameFilter.GetFrameSize();
		}

		/// <summary>
		/// Writes the main export and then the plugin exports. On failure inside the try block it
		/// traces the exception and shows its message. A "No" answer to an overwrite prompt returns
		/// at once, which skips both the error box and SaveFilter, although the finally block still
		/// resets progress and closes the writer. Exceptions from the steps before the try block
		/// reach the caller.
		/// </summary>
		public void Save(bool useOverlays, bool useCompression, double frameRate, ITSubjectEntry<double> progressDisplay)
		{
			m_overlayImages = useOverlays;
			bool saveSuccess = false;
			string errorDetails = "No Details";

			m_progressDisplay = progressDisplay;
			CommonDataStructures.DCNode ExportSource = CommonDataStructures.ExperimentManager.Instance.GetNode(m_imageSource.ElementID);

			FrameFilter frameFilter = new FrameFilter();
			DMImage source = GetFirstImage(m_imageSource);
			// Builds the ROI graphics for the first image before its first frame is rendered,
			// because that frame is drawn before the recursive writers run.
			PrepareAnnotations(source);
			frameFilter.InputImage = source;
			frameFilter.GetFrame(0);
			DMImageDescription Desc = frameFilter.GetFrame(0).GetImageDescription();
			// Channel count of the first frame; the per-channel branch divides it by three for RGB
			// images, treating each RGB triple as one output file.
			uint numChannels = (uint)Desc.NumberOfChannels;
			bool isRGB = Desc.IsRGBImage();
		
			try
			{
				m_exportMarkerEntries.Reset();
				m_ManagedProgress = 0.0f;
				m_progressDisplay.Set(m_ManagedProgress);
				SubjectManager.Update();
				VelmeTro.Win32.WindowsAPI.DoPaintEvents();

				DMImage image = GetFirstImage(m_imageSource);
				frameFilter.InputImage = image;

				// Timestamps of channel 0; when there are any, the first one becomes the start
				// time that the marker elapsed-time display is measured from.
				ArrayList timeStamps    = image.GetTimeStampList(0, new Hashtable(), EDimIdentifier.DimIDUndefined);
				if (timeStamps.Count > 0)
				{
					m_exportMarkerEntries.StartTime = (DateTime) timeStamps[0];
				}

				DMImageDescription description = image.GetImageDescription();
				DMDimensionDescription dimDescr=description.GetDimDescription((EDimIdentifier)EDimIdentifier.DimIDX);
				// Physical width of one pixel along X, for example a 100e-6 X length over 512
				// elements gives about 1.95e-7 per pixel; the marker overlay uses this together
				// with ImageWidth.
				m_exportMarkerEntries.PixelSize	= dimDescr.Length / dimDescr.NumberOfElements;
				m_exportMarkerEntries.ImageWidth = frameFilter.GetFrameSize().Width;

				m_exportMarkerEntries.Text		= CreateFrameDescription(image, 0, 0);
		
				if (useOverlays)
				{
					// One step per frame across the whole tree, for example 200 frames give 0.005.
					m_ManagedProgressStep = 1.0/ (float)CountFrames(ExportSource);

					if (timeStamps.Count > 0)
					{
						m_exportMarkerEntries.ImageTime = (DateTime) timeStamps[0];
					}
					
					m_bitmapConverter.InputImage = frameFilter.GetFrame(0);

					FileInfo fileInfo = new FileInfo(m_imageName);
					if (fileInfo.Exists)
					{
						DialogResult res = LMSMessageBox.Show(m_imageName + " " +
							ResLibrary.ResObj.Instance.GetString("ID_AviExportFilter_MsgBox_FileExist"),
							"LAS AF", 
							MessageBoxButtons.YesNo);

						if (res != DialogResult.Yes)
						{
							return;
						}
					}

					m_aviManager = new AviManager(m_imageName, false);
					// The rendered first frame is passed to AddVideoStream, so the recursive
					// writer is called with skipFirstFrame true and starts at frame 1 of the first
					// image.
					using (Bitmap bitmap = m_bitmapConverter.GetBitmap())
					{
						m_exportMarkerEntries.DrawToBitmap(bitmap);
					
						// ROI graphics are drawn after the markers, so they appear above the
						// marker text.
						if (m_roiGraphics.Count > 0)
						{
							using (Graphics g = Graphics.FromImage(bitmap))
							{
						 
								// Iterates from last to first, so the items added first in
								// PrepareAnnotations (the scale bar) are painted last.
								for (int k = m_roiGraphics.Count - 1; k >= 0; k--)
								{
									GraphicsObjectBase graphicsObject = (GraphicsObjectBase)m_roiGraphics[k];
									graphicsObject.Draw(g);
								}
							}
						}
						m_aviStream = m_aviManager.AddVideoStream (useCompression, frameRate, bitmap);
					}
					// A null stream means the video stream could not be created; the empty file is
					// closed and deleted, and saveSuccess is still set, so no error box follows.
					if (m_aviStream != null)
					{
						m_progressDisplay.Set(0.0);
						SubjectManager.Update();
						VelmeTro.Win32.WindowsAPI.DoPaintEvents();
						m_frameSize = GetFirstFrameSize(m_imageSource);
						bool skipFirstFrame = true;
						SaveOverlayedImages(m_imageSource, ref m_aviStream, ref skipFirstFrame);
					}
					else
					{
						m_aviManager.Close();
						m_aviManager = null;
						System.IO.File.Delete(m_imageName);
					}
					saveSuccess = true;
				}
				else
				{
					// The step is computed from the channel count before the RGB division below,
					// and m_ManagedProgress is reset only once, so progress carries on across all
					// channel files.
					m_ManagedProgressStep = 1.0/ (float)(CountFrames(ExportSource)*numChannels);

					// Filled from the first channel's stream and reused for every later channel,
					// so all channel files share one set of compression settings.
					Avi.AVICOMPRESSOPTIONS aviCompressOptions = new Avi.AVICOMPRESSOPTIONS();
					// Despite its name, false means no stream has been created yet; it turns true
					// after the first channel's stream exists.
					bool firstTime = false;
					bool skipFirstFrame = false;
					if (isRGB) numChannels/=3;
		
					// Save for each channel selected
					for (int channel=0; channel < numChannels; channel++)
					{
						frameFilter.InputImage = GetFirstImage(m_imageSource);
						m_bitmapConverter.InputImage = frameFilter.GetFrame(0);

						BitmapFilter.ParameterSet parameterSet = m_bitmapConverter.Parameters;
						// Selects the channel to render. For RGB, each output channel covers three
						// bits, for example channel 1 gives 7<<3 = 0x38; otherwise one bit, for
						// example channel 2 gives 1<<2 = 4.
						parameterSet.ChannelBitMask = (uint) (isRGB ? 7<<channel*3:1 << channel); 
						m_bitmapConverter.Parameters = parameterSet;

						// Inserts a two-digit channel suffix, for example "movie.avi" for channel
						// 2 becomes "movie_chan02.avi" in the same directory.
						string filename = Path.GetFileNameWithoutExtension (m_imageName) 
							+ channel.ToString("_chan00") + Path.GetExtension(m_imageName);
						filename = Path.Combine(Path.GetDirectoryName(m_imageName), filename);
				
						FileInfo fileInfo = new FileInfo(filename);
						if (fileInfo.Exists)
						{
							DialogResult res = LMSMessageBox.Show(filename + " " +
								ResLibrary.ResObj.Instance.GetString("ID_AviExportFilter_MsgBox_FileExist"),
								"LAS AF", 
								MessageBoxButtons.YesNo);

							if (res != DialogResult.Yes)
							{
								return;
							}
						}
				
						m_aviManager = new AviManager(filename, false);

						if (channel < timeStamps.Count)
						{
							m_exportMarkerEntries.ImageTime = (DateTime) timeStamps[0];
						}
						else
						{
							m_exportMarkerEntries.ImageTime = DateTime.MinValue;
						}

						using (Bitmap bitmap = m_bitmapConverter.GetBitmap())
						{
							m_exportMarkerEntries.DrawToBitmap(bitmap);
					
							if (m_roiGraphics.Count > 0)
							{
								using (Graphics g = Graphics.FromImage(bitmap))
								{
						 
									for (int k = m_roiGraphics.Count - 1; k >= 0; k--)
									{
										GraphicsObjectBase graphicsObject = (GraphicsObjectBase)m_roiGraphics[k];
										graphicsObject.Draw(g);
									}
								}
							}
							if (!firstTime)
							{
								m_aviStream = m_aviManager.AddVideoStream (useCompression, frameRate, bitmap);

								// If the first channel's stream cannot be created, its file is
								// deleted and the loop ends, so no channel is exported and no
								// error is reported.
								if (m_aviStream == null)
								{
									m_aviManager.Close();
									m_aviManager = null;
									saveSuccess = true;
									System.IO.File.Delete(filename);
									break;
								}
								aviCompressOptions = m_aviStream.CompressOptions; 
								firstTime = true;
								skipFirstFrame = true;
							}
							else
							{
								m_aviStream = m_aviManager.AddVideoStream (aviCompressOptions, frameRate, bitmap);
								skipFirstFrame = true;
							}
						}

						// Shows progress one step ahead before the frames of this channel are
						// written.
						m_progressDisplay.Set(m_ManagedProgress+m_ManagedProgressStep);
						SubjectManager.Update();
						VelmeTro.Win32.WindowsAPI.DoPaintEvents();
						// Recomputed for each channel, giving the same first-frame size that every
						// frame is resized to.
						m_frameSize = GetFirstFrameSize(m_imageSource);
						// skipFirstFrame is true here because the channel's frame 0 was already
						// written when the stream was created.
						SaveNonOverlayedImages(m_imageSource, ref m_aviStream, channel, ref skipFirstFrame);

						// LAS-13613
						saveSuccess = true;
						// Each channel has its own file, so the writer is closed before the next
						// channel opens a new one.
						m_aviManager.Close();
						m_aviManager = null;
					}
				}
			}
			catch (Exception e)
			{
				DebugTracer tracer = new DebugTracer();
				tracer.Write(e);
				tracer.Trace();
				errorDetails = e.Message;
			}
			finally
			{
				// Runs on success, failure and early return alike, so the progress display always
				// ends at 1.0 and an open writer is always closed.
				m_progressDisplay.Set(1.0);
				SubjectManager.Update();
				VelmeTro.Win32.WindowsAPI.DoPaintEvents();

				if (m_aviManager != null)
				{
					m_aviManager.Close();
					m_aviManager = null;
				}
			}

			if (!saveSuccess)
			{
				VelmeTro.GUI.LMSMessageBox.Show(ResLibrary.ResObj.Instance.GetString("ID_AviExportFilter_MsgBox_ExportError") + errorDetails,
					ResLibrary.ResObj.Instance.GetString("ID_AviExportFilter_MsgBox_ExportError_Caption"), 
					System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

            SaveFilter(useCompression, frameRate, progressDisplay);
		}

        /// <summary>
        /// Writes one extra AVI for each non-null entry in FilterPlugins, with every frame first
        /// passed through the plugin's filter. saveSuccess starts true, so an empty plugin list
        /// reports no error. A "No" answer to an overwrite prompt stops all remaining plugins.
        /// </summary>
        public void SaveFilter(bool useCompression, double frameRate, ITSubjectEntry<double> progressDisplay)
        {
            bool saveSuccess = true;
            string errorDetails = "No Details";
            m_progressDisplay = progressDisplay;

            FrameFilter frameFilter = new FrameFilter();
            DMImage source = GetFirstImage(m_imageSource);
            PrepareAnnotations(source);
            frameFilter.InputImage = source;
            frameFilter.GetFrame(0);
            DMImageDescription Desc = frameFilter.GetFrame(0).GetImageDescription();
            uint numChannels = (uint)Desc.NumberOfChannels;

            // Set back the original channel mask
            BitmapFilter.ParameterSet parameterSet = m_bitmapConverter.Parameters;
            // A mask with every bit set brings back all channels after the per-channel export
            // narrowed it.
            parameterSet.ChannelBitMask = uint.MaxValue;
            m_bitmapConverter.Parameters = parameterSet;

            try
            {
                foreach (FilterPlugin plugin in this.FilterPlugins)
                {
                    if (plugin != null)
                    {
                        // Cleared for each plugin, so an exception during a plugin leaves it false
                        // and the error box is shown.
                        saveSuccess = false;
                        m_exportMarkerEntries.Reset();
                        m_ManagedProgress = 0.0f;
                        m_progressDisplay.Set(m_ManagedProgress);
                        SubjectManager.Update();
                        VelmeTro.Win32.WindowsAPI.DoPaintEvents();

                        DMImage image = GetFirstImage(m_imageSource);
                        frameFilter.InputImage = image;

                        ArrayList timeStamps = image.GetTimeStampList(0, 
                            new Hashtable(), EDimIdentifier.DimIDUndefined);

                        if (timeStamps.Count > 0)
                        {
                            m_exportMarkerEntries.StartTime = (DateTime)timeStamps[0];
                        }

                        DMImageDescription description = image.GetImageDescription();
                        DMDimensionDescription dimDescr = description.GetDimDescription(
                            (EDimIdentifier)EDimIdentifier.DimIDX);
                        m_exportMarkerEntries.PixelSize = dimDescr.Length / dimDescr.NumberOfElements;
                        m_exportMarkerEntries.ImageWidth = frameFilter.GetFrameSize().Width;

                        m_exportMarkerEntries.Text = CreateFrameDescription(image, 0, 0);

                        // Progress restarts at 0 for each plugin and advances once per frame of
                        // the whole tree.
                        m_ManagedProgressStep = 1.0 / (float)CountFrames(m_imageSource.ElementID);

                        if (timeStamps.Count > 0)
                        {
                            m_exportMarkerEntries.ImageTime = (DateTime)timeStamps[0];
                        }

                        // The first frame goes through the plugin filter, and the filter's output
                        // becomes the bitmap source, so the frame used to create the stream is
                        // already filtered.
                        plugin.Filter.InputImage = frameFilter.GetFrame(0);
                        plugin.Filter.GenerateOutputData();
                        m_bitmapConverter.InputImage = plugin.Filter.OutputImage;

                        // The plugin label is appended to the base name, for example Label "_edge"
                        // turns "movie.avi" into "movie_edge.avi".
                        string filename = Path.GetFileNameWithoutExtension(m_imageName) + plugin.Label + Path.GetExtension(m_imageName);
                        filename = Path.Combine(Path.GetDirectoryName(m_imageName), filename);

                        FileInfo fileInfo = new FileInfo(filename);
                        if (fileInfo.Exists)
                        {
                            DialogResult res = LMSMessageBox.Show(filename + " " +
                                ResLibrary.ResObj.Instance.GetString("ID_AviExportFilter_MsgBox_FileExist"),
                                "LAS AF",
                                MessageBoxButtons.YesNo);

                            if (res != DialogResult.Yes)
                            {
                                return;
                            }
                        }

                        m_aviManager = new AviManager(filename, false);
                        using (Bitmap bitmap = m_bitmapConverter.GetBitmap())
                        {
                            m_exportMarkerEntries.DrawToBitmap(bitmap);

                            if (m_roiGraphics.Count > 0)
                            {
                                using (Graphics g = Graphics.FromImage(bitmap))
                                {

                                    for (int k = m_roiGraphics.Count - 1; k >= 0; k--)
                                    {
                                        GraphicsObjectBase graphicsObject = (GraphicsObjectBase)m_roiGraphics[k];
                                        graphicsObject.Draw(g);
                                    }
                                }
                            }
                            m_aviStream = m_aviManager.AddVideoStream(useCompression, frameRate, bitmap);
                        }
                        if (m_aviStream != null)
                        {
                            m_progressDisplay.Set(0.0);
                            SubjectManager.Update();
                            VelmeTro.Win32.WindowsAPI.DoPaintEvents();
                            m_frameSize = GetFirstFrameSize(m_imageSource);
                            bool skipFirstFrame = true;
                            SaveFilterImages(m_imageSource, plugin, ref m_aviStream, ref skipFirstFrame);
                        }
                        else
                        {
                            m_aviManager.Close();
                            m_aviManager = null;
                        }
                        saveSuccess = true;
                    }
                }
            }
            catch (Exception e)
            {
                DebugTracer tracer = new DebugTracer();
                tracer.Write(e);
                tracer.Trace();
                errorDetails = e.Message;
            }
            finally
            {
                m_progressDisplay.Set(1.0);
                SubjectManager.Update();
                VelmeTro.Win32.WindowsAPI.DoPaintEvents();

                if (m_aviManager != null)
                {
                    m_aviManager.Close();
                    m_aviManager = null;
                }
            }

            if (!saveSuccess)
            {
                VelmeTro.GUI.LMSMessageBox.Show(ResLibrary.ResObj.Instance.GetString("ID_AviExportFilter_MsgBox_ExportError") + errorDetails,
                    ResLibrary.ResObj.Instance.GetString("ID_AviExportFilter_MsgBox_ExportError_Caption"),
                    System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
			
		/// <summary>
		/// Fills the shared annotation ROI set from the repository with the annotations attached to
		/// the image, after clearing it, so the set ends up holding only this image's annotations.
		/// Names are blanked and line-like ROIs get the default annotation colour. Returns the
		/// cleared, empty set when the image is null or has no annotations.
		/// </summary>
		private CommonDataStructures.ROIs.ROISet LoadAnnotations(DMImage image)
		{
			CommonDataStructures.ROIs.ROISet annotations = 
				CommonDataStructures.ROIs.ROIRepository.Instance.GetROISet(CommonDataStructures.ROIs.ROIRepository.ROISetID_Annotation);

			// This set belongs to the repository, so clearing it affects every other user of the
			// annotation set.
			annotations.Clear();

			CommonDataStructures.Attachments.AnnotationsAttachment annotationsAttachment = new CommonDataStructures.Attachments.AnnotationsAttachment();
			if (image != null)
			{
				((DMObject)image).GetAttachment(annotationsAttachment);
				if (annotationsAttachment.AnnotationArray != null && annotationsAttachment.AnnotationArray.Count >0)
				{
					int maxUserROICounter = (int)annotations.ID;

					foreach (CommonDataStructures.ROIs.SingleROI singleAnnotation in annotationsAttachment.AnnotationArray)
					{
						// Temporarily restore Name and Color
						string roiName = singleAnnotation.Name;
						Color roiColor = singleAnnotation.ROIColor;
						// Name and colour are read before Add and assigned again afterwards, so
						// the values held before adding are the ones kept.
						annotations.Add(singleAnnotation);
						singleAnnotation.Name = roiName;
						singleAnnotation.ROIColor = roiColor;

						float x = singleAnnotation.Transformation.Translation.X;
						float y = singleAnnotation.Transformation.Translation.Y;

						// LAS-4207: Cut the Name here
						singleAnnotation.Name = "";

						// Line, polyline, freehand line and arrow annotations get the default
						// annotation colour; other types keep their own.
						switch (singleAnnotation.ROIType)
						{
							case TaldeVel.EROIType.eLineROI:
							case TaldeVel.EROIType.ePolyLineROI:
							case TaldeVel.EROIType.eFreeHandLineROI:
							case TaldeVel.EROIType.eArrowROI:
							{
								singleAnnotation.ROIColor = CommonDataStructures.ROIs.SingleROI.DefaultAnnotationColour;
							}
								break;
							default:
								break;
						}
					}
				}
			}

			return annotations;
		}

		/// <summary>
		/// Rebuilds m_roiGraphics for the given image from the scale bar set, the stored
		/// annotations and ExportROISet, and maps each item from physical coordinates to the
		/// image's pixel grid. Does nothing, and keeps the previous graphics, when neither stored
		/// annotations nor ExportROISet are in use.
		/// </summary>
		private void PrepareAnnotations(TaldeVel.DMImage image)
		{
			if (!m_useStoredAnnotations && ExportROISet == null)
				return;

			DMImageDescription Desc = image.GetImageDescription();
			DMDimensionDescription dimX = Desc.GetDimDescription(0);

            // The previous image's graphics are disposed before the new ones are built, because
            // the list owns them.
            while (m_roiGraphics.Count > 0)
            {
                GraphicsObjectBase graphicsObject = (GraphicsObjectBase)m_roiGraphics[0];
                m_roiGraphics.RemoveAt(0);
                graphicsObject.Dispose();
            }

			bool useScaleBar = true;
			DMImageDescription description = image.GetImageDescription();
			// For RGB images the scale bar is used only when the X unit is exactly "m"; for other
			// images it is always used.
			if (description.IsRGBImage())
			{
				useScaleBar &= (description.GetDimDescription(0).Unit.CompareTo("m") == 0);
			}

			CommonDataStructures.ROIs.ROISet annotations = null;
			CommonDataStructures.ROIs.ROISet scaleBarROIs = null;

			// The scale bar set is loaded only together with stored annotations, never for
			// ExportROISet alone.
			if (m_useStoredAnnotations)
			{
				annotations = LoadAnnotations(image);
				if(useScaleBar)
					scaleBarROIs = CommonDataStructures.ROIs.ROIRepository.Instance.GetROISet(CommonDataStructures.ROIs.ROIRepository.ROISetIDScaleBar);
			}


			CommonDataStructures.ScaleTransform scaleTransform = new CommonDataStructures.ScaleTransform();
			DMDimensionDescription dimY = Desc.GetDimDescription(1);
			// The world rectangle covers the physical extent of X and Y, centred on each
			// dimension's origin, and the drawing area is the frame in pixels, for example 512 by
			// 512, so ROIs map onto pixel coordinates.
			scaleTransform.WorldCoordinates=new RectangleF(
				(float)(-description.GetDimDescription(0).Origin-description.GetDimDescription(0).Length / 2),
				(float) (description.GetDimDescription(1).Origin-description.GetDimDescription(1).Length / 2),
				(float) description.GetDimDescription(0).Length,
				(float) description.GetDimDescription(1).Length);
			// Y is mapped from the bottom, so increasing physical Y moves upward in the bitmap.
			scaleTransform.YStart = CommonDataStructures.EnumYOrigin.BottomYScanOrigin;
			scaleTransform.m_DrawingArea = new RectangleF(0,0,
				dimX.NumberOfElements,dimY.NumberOfElements);

			if (scaleBarROIs != null && scaleBarROIs.Count > 0)
			{
				foreach (CommonDataStructures.ROIs.ROI roi in scaleBarROIs)
				{
					GraphicsObjectBase graphicsObject = ROIGraphicsObjectConverter.ROIToGraphicsObject(roi);
					graphicsObject.Transformation = scaleTransform;
					m_roiGraphics.Add(graphicsObject);
				}
			}
			if (annotations != null && annotations.Count > 0)
			{
				foreach (CommonDataStructures.ROIs.ROI roi in annotations)
				{
					GraphicsObjectBase graphicsObject = ROIGraphicsObjectConverter.ROIToGraphicsObject(roi);
					graphicsObject.Transformation = scaleTransform;
					m_roiGraphics.Add(graphicsObject);
				}
			}

			if (ExportROISet != null && ExportROISet.Count > 0)
			{
				foreach (CommonDataStructures.ROIs.ROI roi in ExportROISet)
				{
					GraphicsObjectBase graphicsObject = ROIGraphicsObjectConverter.ROIToGraphicsObject(roi);
					graphicsObject.Transformation = scaleTransform;
					m_roiGraphics.Add(graphicsObject);
				}
			}
		}
		
		/// <summary>
		/// Writes every frame of every valid image under source into one stream, with all channels
		/// shown together. Images are visited depth-first through collection and experiment nodes;
		/// other object types are ignored. skipFirstFrame applies only to the first image reached
		/// and is then cleared.
		/// </summary>
		void SaveOverlayedImages(DMObject source, ref VideoStream outputStream, ref bool skipFirstFrame)
		{
			if (source is DMImage)
			{
				if (!CheckImage(((DMImage) source).GetImageDescription()))
					return;

				FrameFilter frameFilter = new FrameFilter();
				frameFilter.InputImage = source as DMImage;

				DMImage image = source as DMImage;
				// Annotations are rebuilt for each image, because scale and stored annotations
				// differ from image to image.
				PrepareAnnotations(image);

				ArrayList timeStamps = image.GetTimeStampList(0,new Hashtable(), EDimIdentifier.DimIDUndefined);

				DMImageDescription description = image.GetImageDescription();
				DMDimensionDescription dimDescr=description.GetDimDescription((EDimIdentifier)EDimIdentifier.DimIDX);
				m_exportMarkerEntries.PixelSize	= dimDescr.Length / dimDescr.NumberOfElements;
				m_exportMarkerEntries.ImageWidth = frameFilter.GetFrameSize().Width;
				// The marker overlay is hidden unless the X unit is "m", since a pixel size in
				// other units gives no physical scale.
				m_exportMarkerEntries.Hide = dimDescr.Unit.CompareTo("m") != 0;

				// Frame 0 of the first image is already in the stream from AddVideoStream;
				// clearing the flag makes every later image start at frame 0.
				long startElement = (skipFirstFrame?1:0);
				skipFirstFrame = false;
				for (long i=startElement; i<frameFilter.GetFrameCount();++i)
				{
					m_exportMarkerEntries.Text = CreateFrameDescription(source as DMImage, i, 0);

					long timeStampIndex = i;
					// Frames beyond the timestamp list get DateTime.MinValue as their time.
					if (timeStampIndex < timeStamps.Count)
					{
						m_exportMarkerEntries.ImageTime = (DateTime) timeStamps[(int) timeStampIndex];
					}
					else
					{
						m_exportMarkerEntries.ImageTime = DateTime.MinValue;
					}

					Bitmap bitmap;
					// A frame whose size differs from the first frame is rendered, given its
					// markers at native size, and then scaled into a new 24-bit bitmap of
					// m_frameSize, so the markers are scaled with it.
					if (m_frameSize != frameFilter.GetFrameSize())
					{
						m_bitmapConverter.InputImage = frameFilter.GetFrame(i);

						bitmap = new Bitmap(m_frameSize.Width, m_frameSize.Height, 
							System.Drawing.Imaging.PixelFormat.Format24bppRgb);

						using (Bitmap frameBitmap = m_bitmapConverter.GetBitmap())
						{
							m_exportMarkerEntries.DrawToBitmap(frameBitmap);
							BitmapFilter.ResizeBitmap(frameBitmap, bitmap);
						}
					}
					else
					{
						m_bitmapConverter.InputImage = frameFilter.GetFrame(i);
						bitmap = m_bitmapConverter.GetBitmap();
						m_exportMarkerEntries.DrawToBitmap(bitmap);
					}
					
					if (m_roiGraphics.Count > 0)
					{
						using (Graphics g = Graphics.FromImage(bitmap))
						{
						 
							for (int k = m_roiGraphics.Count - 1; k >= 0; k--)
							{
								GraphicsObjectBase graphicsObject = (GraphicsObjectBase)m_roiGraphics[k];
								graphicsObject.Draw(g);
							}
						}
					}
					outputStream.AddFrame(bitmap);
					bitmap.Dispose();

					m_ManagedProgress += m_ManagedProgressStep;
					// Rounds the shown value to two decimals, for example 0.125 gives
					// (int)(12.5+0.5)/100 = 0.13.
					m_progressDisplay.Set( (int)( m_ManagedProgress*100.0 +0.5)/100.0);
					SubjectManager.Update();
					VelmeTro.Win32.WindowsAPI.DoPaintEvents();
				}
			}
			else if (source is DMCollection || source is DMExperiment)
			{
				CommonDataStructures.DCNode ExportSource = CommonDataStructures.ExperimentManager.Instance.GetNode(source.ElementID);
				foreach (CommonDataStructures.DCNode node in ExportSource.Children)
				{
					DMObject newSource = node.GetDataContainerElement();
					SaveOverlayedImages(newSource, ref outputStream, ref skipFirstFrame);
				}
			}
		}

        /// <summary>
        /// Same walk as SaveOverlayedImages, except that each frame is passed through the plugin's
        /// filter and the filter output is rendered instead of the raw frame.
        /// </summary>
        private void SaveFilterImages(DMObject source, FilterPlugin Plugin, 
            ref VideoStream outputStream, ref bool skipFirstFrame)
        {
            if (source is DMImage)
            {
                if (!CheckImage(((DMImage)source).GetImageDescription()))
                    return;

                FrameFilter frameFilter = new FrameFilter();
                frameFilter.InputImage = source as DMImage;

                DMImage image = source as DMImage;
                PrepareAnnotations(image);

                ArrayList timeStamps = image.GetTimeStampList(0, new Hashtable(), EDimIdentifier.DimIDUndefined);

                DMImageDescription description = image.GetImageDescription();
                DMDimensionDescription dimDescr = description.GetDimDescription((EDimIdentifier)EDimIdentifier.DimIDX);
                m_exportMarkerEntries.PixelSize = dimDescr.Length / dimDescr.NumberOfElements;
                m_exportMarkerEntries.ImageWidth = frameFilter.GetFrameSize().Width;
                m_exportMarkerEntries.Hide = dimDescr.Unit.CompareTo("m") != 0;

                long startElement = (skipFirstFrame ? 1 : 0);
                skipFirstFrame = false;
                for (long i = startElement; i < frameFilter.GetFrameCount(); ++i)
                {
                    m_exportMarkerEntries.Text = CreateFrameDescription(source as DMImage, i, 0);

                    long timeStampIndex = i;
                    if (timeStampIndex < timeStamps.Count)
                    {
                        m_exportMarkerEntries.ImageTime = (DateTime)timeStamps[(int)timeStampIndex];
                    }
                    else
                    {
                        m_exportMarkerEntries.ImageTime = DateTime.MinValue;
                    }

                    Bitmap bitmap;
                    // Frames of a different size are run through the plugin filter and then
                    // resized to the first frame's size.
                    if (m_frameSize != frameFilter.GetFrameSize())
                    {
                        Plugin.Filter.InputImage = frameFilter.GetFrame(i);
                        Plugin.Filter.GenerateOutputData();
                        m_bitmapConverter.InputImage = Plugin.Filter.OutputImage;

                        bitmap = new Bitmap(m_frameSize.Width, m_frameSize.Height,
                            System.Drawing.Imaging.PixelFormat.Format24bppRgb);

                        using (Bitmap frameBitmap = m_bitmapConverter.GetBitmap())
                        {
                            m_exportMarkerEntries.DrawToBitmap(frameBitmap);
                            BitmapFilter.ResizeBitmap(frameBitmap, bitmap);
                        }
                    }
                    else
                    {
                        Plugin.Filter.InputImage = frameFilter.GetFrame(i);
                        Plugin.Filter.GenerateOutputData();
                        m_bitmapConverter.InputImage = Plugin.Filter.OutputImage;

                        bitmap = m_bitmapConverter.GetBitmap();
                        m_exportMarkerEntries.DrawToBitmap(bitmap);
                    }

                    if (m_roiGraphics.Count > 0)
                    {
                        using (Graphics g = Graphics.FromImage(bitmap))
                        {

                            for (int k = m_roiGraphics.Count - 1; k >= 0; k--)
                            {
                                GraphicsObjectBase graphicsObject = (GraphicsObjectBase)m_roiGraphics[k];
                                graphicsObject.Draw(g);
                            }
                        }
                    }
                    outputStream.AddFrame(bitmap);
                    bitmap.Dispose();

                    m_ManagedProgress += m_ManagedProgressStep;
                    m_progressDisplay.Set((int)(m_ManagedProgress * 100.0 + 0.5) / 100.0);
                    SubjectManager.Update();
                    VelmeTro.Win32.WindowsAPI.DoPaintEvents();
                }
            }
            else if (source is DMCollection || source is DMExperiment)
            {
                CommonDataStructures.DCNode ExportSource = CommonDataStructures.ExperimentManager.Instance.GetNode(source.ElementID);
                foreach (CommonDataStructures.DCNode node in ExportSource.Children)
                {
                    DMObject newSource = node.GetDataContainerElement();
                    SaveFilterImages(newSource, Plugin, ref outputStream, ref skipFirstFrame);
                }
            }
        }
                
		/// <summary>
		/// Same walk as SaveOverlayedImages for one channel: channelNum selects the timestamps and
		/// the bit mask, and the markers are drawn after resizing, so they keep their size in
		/// resized frames.
		/// </summary>
		void SaveNonOverlayedImages(DMObject source, ref VideoStream outputStream, int channelNum, ref bool skipFirstFrame)
		{
			if (source is DMImage)
			{
				if (!CheckImage(((DMImage) source).GetImageDescription()))
					return;

				FrameFilter frameFilter = new FrameFilter();
				frameFilter.InputImage = source as DMImage;

				DMImage image = source as DMImage;
				PrepareAnnotations(image);

				// Timestamps are read for this channel instead of channel 0.
				ArrayList timeStamps = image.GetTimeStampList(channelNum,new Hashtable(), EDimIdentifier.DimIDUndefined);

				DMImageDescription description = image.GetImageDescription();
				DMDimensionDescription dimDescr=description.GetDimDescription((EDimIdentifier)EDimIdentifier.DimIDX);
				m_exportMarkerEntries.PixelSize	= dimDescr.Length / dimDescr.NumberOfElements;
				m_exportMarkerEntries.ImageWidth = frameFilter.GetFrameSize().Width;

				long startElement = (skipFirstFrame?1:0);
				skipFirstFrame = false;
				for (long i=startElement; i<frameFilter.GetFrameCount();++i)
				{
					m_bitmapConverter.InputImage = frameFilter.GetFrame(i);
					BitmapFilter.ParameterSet parameterSet = m_bitmapConverter.Parameters;
					// The mask is set again for every frame from that frame's own RGB flag, with
					// the same bit layout as in Save, for example channel 0 of an RGB frame gives
					// 7.
					parameterSet.ChannelBitMask = (uint) (m_bitmapConverter.InputImage.GetImageDescription().IsRGBImage() ?7<<channelNum*3:1 << channelNum); 
					m_bitmapConverter.Parameters = parameterSet;

					m_exportMarkerEntries.Text = CreateFrameDescription(source as DMImage, i, channelNum);

					int timeStampIndex = (int) i;
					if (timeStampIndex < timeStamps.Count)
					{
						m_exportMarkerEntries.ImageTime = (DateTime) timeStamps[timeStampIndex];
					}
					else
					{
						m_exportMarkerEntries.ImageTime = DateTime.MinValue;
					}

					Bitmap bitmap;
					if (m_frameSize != frameFilter.GetFrameSize())
					{
						bitmap = new Bitmap(m_frameSize.Width, m_frameSize.Height, 
							System.Drawing.Imaging.PixelFormat.Format24bppRgb);
						using (Bitmap frameBitmap = m_bitmapConverter.GetBitmap())
						{
							BitmapFilter.ResizeBitmap(frameBitmap, bitmap);
						}
					}
					else
					{
						bitmap = m_bitmapConverter.GetBitmap();
					}
					m_exportMarkerEntries.DrawToBitmap(bitmap);
					
					if (m_roiGraphics.Count > 0)
					{
						using (Graphics g = Graphics.FromImage(bitmap))
						{
						 
							for (int k = m_roiGraphics.Count - 1; k >= 0; k--)
							{
								GraphicsObjectBase graphicsObject = (GraphicsObjectBase)m_roiGraphics[k];
								graphicsObject.Draw(g);
							}
						}
					}
					outputStream.AddFrame(bitmap);
					bitmap.Dispose();

					m_ManagedProgress += m_ManagedProgressStep;
					m_progressDisplay.Set( (int)( m_ManagedProgress*100.0 +0.5)/100.0);
					SubjectManager.Update();
					VelmeTro.Win32.WindowsAPI.DoPaintEvents();
				}
			}
			else if (source is DMCollection || source is DMExperiment)
			{
				CommonDataStructures.DCNode ExportSource = CommonDataStructures.ExperimentManager.Instance.GetNode(source.ElementID);
				foreach (CommonDataStructures.DCNode node in ExportSource.Children)
				{
					DMObject newSource = node.GetDataContainerElement();
					SaveNonOverlayedImages(newSource, ref outputStream, channelNum, ref skipFirstFrame);
				}
			}
		}

		/// <summary>
		/// Looks up the tree node for the element ID and counts the frames beneath it.
		/// </summary>
		private long CountFrames(int SourceElementID)
		{
			CommonDataStructures.DCNode Source = CommonDataStructures.ExperimentManager.Instance.GetNode(SourceElementID);
			return CountFrames(Source);
		}

		/// <summary>
		/// Total frame count of the subtree, used to size progress steps. A null node or an image
		/// with fewer than two dimensions counts as 0. An image is counted by FrameFilter from its
		/// description and its first two dimension IDs, and any other node sums its children.
		/// </summary>
		private long CountFrames(CommonDataStructures.DCNode Source)
		{
			if (Source == null)
				return 0;

			if(Source.Type == typeof (DMImage))
			{
				if (!CheckImage(Source.ImageDescription))
					return 0;
				else
					return FrameFilter.CalculateFrameCount(Source.ImageDescription, Source.ImageDescription.GetDimDescription(0).DimID, Source.ImageDescription.GetDimDescription(1).DimID);
			}

			long SourceCount = 0;
			foreach (CommonDataStructures.DCNode node in Source.Children)
			{
				SourceCount += CountFrames(node);
			}
			return SourceCount;
		}

		/// <summary>
		/// Turns a linear frame index into one position for each dimension from 2 upward, with
		/// dimension 2 changing fastest. For example, with Z of 5 (dimension 2) and T of 4
		/// (dimension 3), frame 13 gives T = 13/5 = 2 with remainder 3, so Z = 3, and the list
		/// after reversing is [3, 2].
		/// </summary>
		private ArrayList CreateDimPositions(DMImage Img, long frameNumber)
		{	
			DMImageDescription Desc = Img.GetImageDescription();

			long dimFrames = 1;
			for (int i = 2; i < Desc.NumberOfDimensions; i++)
				dimFrames *= (long)Desc.GetDimDescription(i).NumberOfElements;

			ArrayList dimPos = new ArrayList();

			long frame = frameNumber;
			for (int a = Desc.NumberOfDimensions - 1; a >= 2; a--)
			{
				DMDimensionDescription Desc_Dim = Desc.GetDimDescription(a);
				dimFrames /= (long)Desc_Dim.NumberOfElements;
				long pos = frame / dimFrames;
				dimPos.Add(pos);
				frame -= pos * dimFrames;
			}
			// The loop collects from the highest dimension down, so reversing puts index 0 at
			// dimension 2, which matches positions[i - 2] in CreateFrameDescription.
			dimPos.Reverse();
			return dimPos;
		}

		/// <summary>
		/// Builds the marker text for one frame: one line for each dimension above X and Y, each
		/// starting with a space and ending with CRLF. Dimension types that are not handled add no
		/// line. On a DMException the text is empty; other exceptions reach the caller.
		/// </summary>
		protected string CreateFrameDescription(DMImage image, long exposureNumber, int Channel)
		{
			string rv = "";

			try
			{
				DMImageDescription description = image.GetImageDescription ();

				// Time stamps along T for the channel; the first one is the zero point for elapsed
				// times.
				ArrayList times = image.GetTimeStampList((int)Channel, new Hashtable(), EDimIdentifier.DimIDT);
				DateTime referenceTime = DateTime.MinValue;
				int dimInverter = 1;
				if(times.Count > 0)
				{
					referenceTime = (DateTime) times[0];
				}


				long positionInDim = exposureNumber;
				ArrayList positions = CreateDimPositions(image, positionInDim);

				for(int i = 2; i < description.NumberOfDimensions; i++)
				{
					string line = "";
					DMDimensionDescription desc = description.GetDimDescription(i);

					long pos = (long) positions[i - 2];

					//---No physical Data, eg. P---
					if (desc.NumberOfElements > 1 && desc.Length == 0)
					{
						line = string.Format(" {1} pos={0}\r\n",
							(pos+1).ToString(),	desc.DimensionTag);
						rv += line;
					}
					else
					{
						double physical = desc.GetPhysicalValueOfElement((uint) pos);

						switch((EDimIdentifier) desc.DimID)
						{
								// micrometer
							case EDimIdentifier.DimIDZ:
							case EDimIdentifier.DimIDZSTEP:
								// The physical value is taken as metres and shown in micrometres
								// with one decimal, for example 2.5e-6 gives "2.5µm".
								physical *= 1000000;
								line = string.Format(" {1}={0}µm\r\n",
									physical.ToString("0.0"),desc.DimensionTag);
								dimInverter *= ((int) desc.NumberOfElements);
								break;
								// nanometer
							case EDimIdentifier.DimIDLAMBDA:
							case EDimIdentifier.DimIDLAMBDAEX:
								// Shown in whole nanometres, for example 4.88e-7 gives "488nm".
								physical *= 1000000000;
								line = string.Format(" {1}={0}nm\r\n",
									physical.ToString("0"),desc.DimensionTag);
								dimInverter *= ((int) desc.NumberOfElements);
								break;

								// sec
							case EDimIdentifier.DimIDT: 
								// Elapsed seconds from the first timestamp are used only when this
								// position has a timestamp and the list covers every T element;
								// otherwise the dimension's physical value is shown.
								if (pos < times.Count && (int)desc.NumberOfElements <= times.Count)
								{
									DateTime stamp = (DateTime) times[(int) pos];
									TimeSpan elapsed = stamp.Subtract(referenceTime);
									line = string.Format(" {1}={0}sec\r\n",
										elapsed.TotalSeconds.ToString("0.000"), desc.DimensionTag);
								}
								else
								{
									line = string.Format(" {1}={0}sec\r\n",
										physical.ToString("0.000"),desc.DimensionTag);
								}
								break;
							case EDimIdentifier.DimIDC:
								// Channel values are shown with one decimal and the dimension's
								// own unit.
								line = string.Format(" {2}={0}{1}\r\n",
									physical.ToString("0.0"),desc.Unit, desc.DimensionTag);
								dimInverter *= ((int) desc.NumberOfElements);
								break;
						}
						rv+=line;
					}
				}
			}
			catch(DMException ex)
			{
				DebugTracer tracer5 = new DebugTracer();
				tracer5.Write(ex);
				tracer5.Trace();

				rv = String.Empty;
			}
			return rv;
		}

		/// <summary>
		/// Releases the bitmap converter and disposes every ROI graphics object; an open AVI writer
		/// is closed by Save and SaveFilter, not here.
		/// </summary>
		public void Dispose()
		{
			if (m_bitmapConverter != null)
			{
				m_bitmapConverter.Dispose();
				m_bitmapConverter = null;
			}
            if (m_roiGraphics != null)
            {
                while (m_roiGraphics.Count > 0)
                {
                    GraphicsObjectBase graphicsObject = (GraphicsObjectBase)m_roiGraphics[0];
                    m_roiGraphics.RemoveAt(0);
                    graphicsObject.Dispose();
                }
            }
		}
	}
}
