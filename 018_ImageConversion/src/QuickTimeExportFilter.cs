/*
 * Writes a DM image series to QuickTime movie files, composing each frame into a bitmap with
 * marker text and ROI graphics before appending it to a CQuickTimeExportFilter. Save finds the
 * first image with at least two dimensions in the series tree and writes its first frame itself,
 * which sets up the exporter. It then hands the exporter to a recursive walker that appends the
 * remaining frames of every image in the tree, skipping the frame already written:
 * SaveOverlayedImages builds one combined movie, and SaveNonOverlayedImages runs once per channel
 * to build one movie per channel. PrepareAnnotations must run before frames are drawn; it rebuilds
 * m_roiGraphics from the scale bar, the stored annotations and the caller's ROIs, and the walkers
 * rebuild it for each image. Progress is kept as a fraction of the total frames and pushed to the
 * display, with forced repaints, after each frame. Save ends by calling SaveFilter, which runs
 * each FilterPlugin over the first frame.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using TaldeVel;
using ResLibrary;
using ImageProcessing;
using VelmeTro.GUI;
using VelmeTro.Win32;
using SoftwarePatterns;
using ImageConversion.GraphicsObjects;
using ImageConversion.Markers;
using CommonDataStructures;
using CommonDataStructures.ROIs;
using CommonDataStructures.Attachments;

namespace ImageConversion
{
	/// <summary>
	/// Owns a BitmapFilter and the graphics objects in m_roiGraphics, so Dispose should be called
	/// when the export is done; the QuickTime exporter objects are created and disposed inside
	/// Save.
	/// </summary>
	public class QuickTimeExportFilter : ImageFilter, IDisposable
	{
		/// <summary>
		/// Root of the series to export; it may be an image, a collection or an experiment, and it
		/// is resolved to a tree node through its ElementID.
		/// </summary>
		private DMObject m_imageSource;
		/// <summary>
		/// Full output path; the per-channel and per-plugin file names are built from its
		/// directory, base name and extension.
		/// </summary>
		private string m_imageName        = "";
		private bool   m_overlayImages    = true;
		private	bool   m_useDirectories   = false;
		/// <summary>
		/// Target size of every movie frame, read from the first image just before the walkers run;
		/// frames of any other size are resized to it.
		/// </summary>
		private Size   m_frameSize;
		/// <summary>
		/// Fraction of the export already done, from 0 to 1, advanced by m_ManagedProgressStep for
		/// each appended frame.
		/// </summary>
		private double m_ManagedProgress;
		private double m_ManagedProgressStep = 1.0;
		private ITSubjectEntry<double> m_progressDisplay;
		private BitmapFilter m_bitmapConverter;
		/// <summary>
		/// Scale and time markers drawn onto each frame; they are Reset at the start of each export
		/// and refreshed for each image and each frame.
		/// </summary>
		private ExportMarkers m_exportMarkerEntries;


		/// <summary>
		/// FilterPlugin items processed by SaveFilter; null entries are skipped.
		/// </summary>
		public      ArrayList     FilterPlugins          = new ArrayList();
		/// <summary>
		/// Graphics objects built by PrepareAnnotations and owned and disposed by this class. They
		/// are drawn from the end of the list back to the start, so items added first end up on
		/// top.
		/// </summary>
		protected   ArrayList     m_roiGraphics          = new ArrayList();
		protected   bool          m_useStoredAnnotations = false;
		public  bool UseStoredAnnotations
		{
			set
			{
				m_useStoredAnnotations = value;
			}
		}
		/// <summary>
		/// ROIs supplied by the caller. When set, they are drawn on every frame, and they are
		/// enough on their own to make PrepareAnnotations build graphics.
		/// </summary>
		public  ROISet ExportROISet                      = null;


		public DMObject ImageSource
		{
			set
			{
				m_imageSource = value;
      }
			get
			{
				return m_imageSource;
      }
		}

		public bool UseOverlay
		{
			set
			{
				m_overlayImages = value;
			}
			get
			{
				return m_overlayImages;
      }
		}

		public bool UseDirectories
		{
			set
			{
				m_useDirectories = value;
      }
			get
			{
				return m_useDirectories;
      }
		}

		/// <summary>
		/// Write-only; each assignment adds the given list to the marker entries rather than
		/// replacing them.
		/// </summary>
		public ArrayList MarkerEntries
		{
		  set
		  {
        m_exportMarkerEntries.Add(value);
		  }
		}

		/// <summary>
		/// Leaves m_imageName as an empty string, so no output path is set.
		/// </summary>
		private QuickTimeExportFilter()
		{
			m_bitmapConverter	  = new BitmapFilter();
			m_exportMarkerEntries = new ExportMarkers();
		}

		public QuickTimeExportFilter(string outputFilename)
		{
			m_imageName			  = outputFilename;
			m_bitmapConverter	  = new BitmapFilter();
			m_exportMarkerEntries = new ExportMarkers();
		}

		/// <summary>
		/// Returns false when the native check throws, so callers can query availability without
		/// handling exceptions.
		/// </summary>
		static public bool isQuickTimeAvailable()
		{
			bool result = false;
			try
			{
				result = ImageProcessing.CQuickTimeExportFilter.IsQuickTimeAvailable();
      }
			catch (Exception)
			{}
			return result;
    }

		/// <summary>
		/// With useOverlays true, all channels go into one movie at m_imageName; otherwise one
		/// movie is written per channel, with a _chanNN suffix. Ends by calling SaveFilter with the
		/// same settings.
		/// </summary>
		public void Save(bool			  useOverlays,
			             bool			  useCompression,
			             double           frameRate,
			             ITSubjectEntry<double> progressDisplay)
		{
      ImageProcessing.CQuickTimeExportFilter QTExporter = null;
      m_overlayImages = useOverlays;
			bool exportSucceeded = false;
			string details		 = "No Details";

			m_progressDisplay = progressDisplay;
			DCNode sourceNode = ExperimentManager.Instance.GetNode(m_imageSource.ElementID);
			FrameFilter tempFilter = new FrameFilter();

			// These calls run outside the try, so a series with no image of two or more dimensions
			// throws IndexOutOfRangeException to the caller and no error box is shown.
			DMImage source = GetFirstImage(m_imageSource);
			PrepareAnnotations(source);
			tempFilter.InputImage = source;
			tempFilter.GetFrame(0);
			DMImageDescription desc = tempFilter.GetFrame(0).GetImageDescription();
			uint       channelCount = (uint)desc.NumberOfChannels;
			bool           isRGB    = desc.IsRGBImage();

			try
			{
				m_exportMarkerEntries.Reset();

				// Update progress bar, don't wait for paint event
				m_ManagedProgress = 0.0;
				m_progressDisplay.Set(m_ManagedProgress);
				SubjectManager.Update();
				WindowsAPI.DoPaintEvents();

				DMImage firstImage = GetFirstImage(m_imageSource);
				tempFilter.InputImage = firstImage;

				// Timestamps of channel 0 along the frame dimension; the first one becomes the
				// marker start time when the list is not empty.
				ArrayList arrayOfTimestamps = firstImage.GetTimeStampList(0, new System.Collections.Hashtable(), EDimIdentifier.DimID_Frame);
				if (arrayOfTimestamps.Count > 0)
				{
					m_exportMarkerEntries.StartTime = (DateTime)arrayOfTimestamps[0];
				}

				DMImageDescription imageDescription = firstImage.GetImageDescription();
				DMDimensionDescription dimDesc = imageDescription.GetDimDescription(EDimIdentifier.DimID_X);
				// Physical width of one pixel, the X extent divided by the pixel count; for
				// example, 100e-6 m over 512 pixels gives about 1.95e-7.
				m_exportMarkerEntries.PixelSize = dimDesc.Length / dimDesc.NumberOfElements;
				m_exportMarkerEntries.ImageWidth = tempFilter.GetFrameSize().Width;
				m_exportMarkerEntries.Text = CreateFrameDescription(firstImage, 0, 0);

        if(useOverlays)
        {
				  // CountFrames returns a long, and the division is done in double, so a count of
				  // zero gives positive infinity instead of throwing.
				  m_ManagedProgressStep = 1.0 / CountFrames(sourceNode);

				  if (arrayOfTimestamps.Count > 0)
				  {
					  m_exportMarkerEntries.ImageTime = (DateTime)arrayOfTimestamps[0];
				  }

				  m_bitmapConverter.InputImage = tempFilter.GetFrame(0);

				  // Declining the overwrite prompt returns from inside the try. The finally block
				  // still sets progress to 1, but no error box is shown and SaveFilter is not
				  // called.
				  if (File.Exists(m_imageName))
				  {
					  DialogResult result = LMSMessageBox.Show(m_imageName + " " + ResObj.Instance.GetString("ID_AviExportFilter_MsgBox_FileExist"),
						  "LAS AF", MessageBoxButtons.YesNo);
					  if (result != DialogResult.Yes)
						  return;
				  }

				  bool bSucceeded = false;
				  QTExporter = new CQuickTimeExportFilter(m_imageName, frameRate, useCompression);
				  // The first frame is composed and appended here, and InitGraphicsWorld gets this
				  // bitmap, so the exporter is set up from the first frame before the walker
				  // appends anything.
				  using (Bitmap bitmap = m_bitmapConverter.GetBitmap())
				  {
					  m_exportMarkerEntries.DrawToBitmap(bitmap);

					  if (m_roiGraphics.Count > 0)
					  {
						  using (Graphics g = System.Drawing.Graphics.FromImage(bitmap))
						  {
							  // Walking in reverse draws the last-added graphics first, so the
							  // scale bar objects, which PrepareAnnotations adds first, are
							  // painted on top.
							  for (int i = m_roiGraphics.Count - 1; i >= 0; i--)
							  {
								  GraphicsObjectBase graphicsObject = (GraphicsObjectBase)m_roiGraphics[i];
								  graphicsObject.Draw(g);
							  }
						  }
					  }

					  QTExporter.InitGraphicsWorld(bitmap);
					  QTExporter.AppendFrame(bitmap);
					  // Passed to SaveOverlayedImages as skipFirstFrame, so the frame just
					  // appended is not written a second time.
					  bSucceeded = true;
				  }

				  m_progressDisplay.Set(0.0);
					SubjectManager.Update();
					WindowsAPI.DoPaintEvents();

					// Set before walking, so every later image is scaled to the first image's
					// frame size.
					m_frameSize = GetFirstFrameSize(m_imageSource);
					SaveOverlayedImages(m_imageSource, ref QTExporter, ref bSucceeded);
					exportSucceeded = true;
				}
				else
				{ // Check if image contains multiple channels
					// Divides by the frame count times the raw channel count; for RGB images that
					// count is divided by 3 only afterwards.
					m_ManagedProgressStep = 1.0 / (CountFrames(sourceNode) * (uint)channelCount);
					bool frameExported = false;

          if (isRGB)
          {
            // An RGB image holds three channels per exported colour image, so the loop runs once
            // per triple; for example, 6 channels give 2 movies.
            channelCount = channelCount / 3;
          }
					for (int currentChannel = 0; currentChannel < (int)channelCount; currentChannel++)
					{
						tempFilter.InputImage = GetFirstImage(m_imageSource);
						m_bitmapConverter.InputImage = tempFilter.GetFrame(0);

						BitmapFilter.ParameterSet tempFilterParameters = m_bitmapConverter.Parameters;
            // Selects the bits for this channel: one bit per channel for grey images and three
            // consecutive bits per RGB triple. For example, channel 1 gives 1<<1 = 0x2 for grey
            // and 7<<3 = 0x38 for RGB.
            tempFilterParameters.ChannelBitMask = (uint)(isRGB ? 7 << (currentChannel*3) :  1 << currentChannel);
						m_bitmapConverter.Parameters = tempFilterParameters;

						string channelFileName = Path.GetFileNameWithoutExtension(m_imageName);
						// The custom format string keeps the letters and zero-pads the index, so
						// channel 1 of movie.mov becomes movie_chan01.mov in the same folder.
						channelFileName = channelFileName + currentChannel.ToString("_chan00") + Path.GetExtension(m_imageName);
						channelFileName = Path.Combine(Path.GetDirectoryName(m_imageName), channelFileName);
						if (File.Exists(channelFileName))
						{
							DialogResult result = LMSMessageBox.Show(channelFileName + " " + ResObj.Instance.GetString("ID_AviExportFilter_MsgBox_FileExist"),
								"LAS AF", MessageBoxButtons.YesNo);
							if (result != DialogResult.Yes)
								return;
						}

						// A new exporter for each channel; it is disposed at the end of the
						// iteration, so each movie is finished before the next one starts.
						QTExporter = new CQuickTimeExportFilter(channelFileName, frameRate, useCompression);

            if (currentChannel < arrayOfTimestamps.Count)
            {
              m_exportMarkerEntries.ImageTime = (DateTime)arrayOfTimestamps[0];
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
								using (Graphics g = System.Drawing.Graphics.FromImage(bitmap))
								{
									for (int i = m_roiGraphics.Count - 1; i >= 0; i--)
									{
										GraphicsObjectBase graphicsObject = (GraphicsObjectBase)m_roiGraphics[i];
										graphicsObject.Draw(g);
									}
								}
							}
							QTExporter.InitGraphicsWorld(bitmap);
							QTExporter.AppendFrame(bitmap);
							frameExported = true;
						}
						// Shows one step of progress for the frame written here; m_ManagedProgress
						// itself is advanced only inside SaveNonOverlayedImages.
						m_progressDisplay.Set(m_ManagedProgress + m_ManagedProgressStep);
						SubjectManager.Update();
						WindowsAPI.DoPaintEvents();

						m_frameSize = GetFirstFrameSize(m_imageSource);
						// frameExported is true here, so the walker skips frame 0 of the first
						// image and clears the flag for all later images.
						SaveNonOverlayedImages(m_imageSource, ref QTExporter, currentChannel, ref frameExported);
						exportSucceeded = true;
						QTExporter.Dispose();
						QTExporter = null;
					}
				}
			}
			catch (Exception ex)
			{
				// The failure is traced, its message is kept for the error box, and any open
				// exporter is disposed before leaving.
				DebugTracer tracer = new DebugTracer();
				tracer.Write(ex);
				tracer.Trace();
				details = ex.Message;
				if (QTExporter != null)
				{
					QTExporter.Dispose();
					QTExporter = null;
				}
			}
			finally
			{
				m_progressDisplay.Set(1.0);
				SubjectManager.Update();
				WindowsAPI.DoPaintEvents();
        // In the overlay path, this is where the single movie's exporter is disposed once all
        // frames have been appended.
        if (QTExporter != null)
        {
          QTExporter.Dispose();
          QTExporter = null;
        }
			}

			// Still false when an exception was thrown before either path set it.
			if (!exportSucceeded)
			{
				LMSMessageBox.Show(ResObj.Instance.GetString("ID_Export_File_Error")
					+ "\r\nDetails: " + details, ResObj.Instance.GetString("ID_Export_File_Error_Title"),
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}

			// Runs even when the export above failed.
			SaveFilter(useCompression, frameRate, progressDisplay);
		}


		/// <summary>
		/// Runs each non-null plugin on frame 0 of the first image and composes the result with
		/// markers and ROI graphics. exportSucceeded starts true, so an empty plugin list counts as
		/// success; it is set false at the start of each plugin and back to true only when that
		/// plugin completes.
		/// </summary>
		public void SaveFilter(bool			  useCompression,
                           double	      frameRate,
			                     ITSubjectEntry<double>  progressDisplay)
		{
			bool exportSucceeded = true;
			string details		 = "No Details";

			m_progressDisplay = progressDisplay;
			FrameFilter tempFilter = new FrameFilter();
			DMImage firstImage = GetFirstImage(m_imageSource);
			PrepareAnnotations(firstImage);
			tempFilter.InputImage = firstImage;
			tempFilter.GetFrame(0);
			uint channelCount = (uint)tempFilter.GetFrame(0).GetImageDescription().NumberOfChannels;

			BitmapFilter.ParameterSet tempFilterParameters = m_bitmapConverter.Parameters;
      // Sets all bits so every channel is included, replacing the single-channel mask that Save
      // may have left on the shared converter.
      tempFilterParameters.ChannelBitMask = uint.MaxValue;
			m_bitmapConverter.Parameters = tempFilterParameters;

			try
			{
				foreach (FilterPlugin filterPlugin in FilterPlugins)
				{
					if (filterPlugin != null)
					{
						exportSucceeded = false;
						m_exportMarkerEntries.Reset();

						// Update progress bar, don't wait for paint event
						m_ManagedProgress = 0.0;
						m_progressDisplay.Set(m_ManagedProgress);
						SubjectManager.Update();
						WindowsAPI.DoPaintEvents();

						DMImage source = GetFirstImage(m_imageSource);
						tempFilter.InputImage = source;
						ArrayList arrayOfTimestamps = source.GetTimeStampList(0, new System.Collections.Hashtable(), EDimIdentifier.DimID_Frame);
						if (arrayOfTimestamps.Count > 0)
						{
							m_exportMarkerEntries.StartTime = (DateTime)arrayOfTimestamps[0];
						}

						DMImageDescription imageDescription = source.GetImageDescription();
						DMDimensionDescription dimDesc = imageDescription.GetDimDescription(EDimIdentifier.DimID_X);
						m_exportMarkerEntries.PixelSize = dimDesc.Length / dimDesc.NumberOfElements;
						m_exportMarkerEntries.ImageWidth = tempFilter.GetFrameSize().Width;
						m_exportMarkerEntries.Text = CreateFrameDescription(source, 0, 0);

						m_ManagedProgressStep = 1.0 / CountFrames(m_imageSource.ElementID);

						if (arrayOfTimestamps.Count > 0)
						{
							m_exportMarkerEntries.ImageTime = (DateTime)arrayOfTimestamps[0];
						}

						// The plugin's output, not the raw frame, becomes the converter input.
						filterPlugin.Filter.InputImage = tempFilter.GetFrame(0);
						filterPlugin.Filter.GenerateOutputData();
						m_bitmapConverter.InputImage = filterPlugin.Filter.OutputImage;

						string filterFileName = Path.GetFileNameWithoutExtension(m_imageName);
						// The plugin label is appended to the base name; for example, movie.mov
						// with the label X becomes movieX.mov.
						filterFileName = filterFileName + filterPlugin.Label + Path.GetExtension(m_imageName);
						filterFileName = Path.Combine(Path.GetDirectoryName(m_imageName), filterFileName);
						if (File.Exists(filterFileName))
						{
							// As in Save, declining returns at once; finally still runs but no
							// error box is shown.
							DialogResult result = LMSMessageBox.Show(filterFileName + " " + ResObj.Instance.GetString("ID_AviExportFilter_MsgBox_FileExist"),
								"LAS AF", MessageBoxButtons.YesNo);
							if (result != DialogResult.Yes)
								return;
						}
						using (Bitmap bitmap = m_bitmapConverter.GetBitmap())
						{
							m_exportMarkerEntries.DrawToBitmap(bitmap);

							if (m_roiGraphics.Count > 0)
							{
								using (Graphics g = System.Drawing.Graphics.FromImage(bitmap))
								{
									for (int i = m_roiGraphics.Count - 1; i >= 0; i--)
									{
										GraphicsObjectBase graphicsObject = (GraphicsObjectBase)m_roiGraphics[i];
										graphicsObject.Draw(g);
									}
								}
							}
						}

            exportSucceeded = true;
					}
				}
			}
			catch (Exception e)
			{
				DebugTracer tracer = new DebugTracer();
				tracer.Write(e);
				tracer.Trace();
				details = e.Message;
			}
			finally
			{
				m_progressDisplay.Set(1.0);
				SubjectManager.Update();
				WindowsAPI.DoPaintEvents();
			}

			if (!exportSucceeded)
			{
				LMSMessageBox.Show(ResObj.Instance.GetString("ID_AviExportFilter_MsgBox_ExportError")
					+ details, ResObj.Instance.GetString("ID_AviExportFilter_MsgBox_ExportError_Caption"),
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Accepts only descriptions with at least two dimensions, and null counts as invalid.
		/// Every walker uses it to skip nodes that cannot form a frame.
		/// </summary>
		private bool CheckImage(DMImageDescription Desc)
		{
			if (Desc == null)
			{
				return false;
			}

			return Desc.NumberOfDimensions > 1;
		}

		/// <summary>
		/// Returns the first valid image under the object's tree node. It throws
		/// IndexOutOfRangeException when there is none, so callers get an image or an exception,
		/// never null.
		/// </summary>
		private DMImage GetFirstImage(DMObject source)
		{
			DCNode node = ExperimentManager.Instance.GetNode(source.ElementID);
			node = GetFirstImage(node);
			if (node == null)
			{
				throw new IndexOutOfRangeException("No image found in the series");
			}
			return (DMImage)node.GetDataContainerElement();
		}

		/// <summary>
		/// Depth-first, with children in order. The node itself is returned if it is a valid image;
		/// image children that fail CheckImage are skipped without searching beneath them, and
		/// other children are searched recursively. Returns null when nothing matches.
		/// </summary>
		private DCNode GetFirstImage(DCNode Source)
		{
			if (Source.Type == typeof(DMImage) && CheckImage(Source.ImageDescription))
			{
				return Source;
			}

			foreach (DCNode node in Source.Children)
			{
				if (node.Type == typeof(DMImage))
				{
					if (!CheckImage(node.ImageDescription))
					{
						continue;
					}
					return node;
				}
				else
				{
					DCNode subNode = GetFirstImage(node);
					if (subNode != null)
					{
						return subNode;
					}
				}
			}
			return null;
		}

		private Size GetFirstFrameSize(DMObject source)
		{
			FrameFilter firstFilter = new FrameFilter();
			firstFilter.InputImage = GetFirstImage(source);
			return firstFilter.GetFrameSize();
		}

		/// <summary>
		/// Overload that resolves an element ID to its tree node first.
		/// </summary>
		private long CountFrames(int SourceElementID)
		{
			DCNode Source = ExperimentManager.Instance.GetNode(SourceElementID);
			return CountFrames(Source);
		}

		/// <summary>
		/// Sums frames over the whole subtree; null nodes and invalid images count as 0. For each
		/// image, the ids of dimensions 0 and 1 are passed to CalculateFrameCount.
		/// </summary>
		private long CountFrames(DCNode Source)
		{
			if (Source == null)
			{
				return 0;
			}

			if (Source.Type == typeof(DMImage))
			{
				if (!CheckImage(Source.ImageDescription))
				{
					return 0;
				}
				return FrameFilter.CalculateFrameCount(Source.ImageDescription, Source.ImageDescription.GetDimDescription(0).DimID, Source.ImageDescription.GetDimDescription(1).DimID);
			}
			else
			{
				long nrOfFrames = 0;
				foreach (DCNode node in Source.Children)
				{
					nrOfFrames += CountFrames(node);
				}
				return nrOfFrames;
			}
		}
		
		/// <summary>
		/// Load all annotations from a linked annotation data channel in the stack..
		/// </summary>
		/// <param name="image">DMImage data source, usually but not necessary an LSM image.</param>
		private ROISet LoadAnnotations(DMImage image)
		{
			// This is a shared repository set: it is cleared and refilled on every call, so its
			// earlier contents are lost.
			ROISet roiSet1 = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_Annotation);
			roiSet1.Clear();

			AnnotationsAttachment annotationsAttach = new AnnotationsAttachment();

			if (image != null)
			{
				// First try it with the new annotation data channel..
				image.GetAttachment(annotationsAttach);

				if (annotationsAttach.AnnotationArray != null && annotationsAttach.AnnotationArray.Count > 0)
				{
					foreach (SingleROI roi in annotationsAttach.AnnotationArray)
					{
						string name = roi.Name;
						System.Drawing.Color col = roi.ROIColor;

						// The name and colour are read before Add and written back after it.
						roiSet1.Add(roi);

						roi.Name = name;
						roi.ROIColor = col;
						PointF pTemp = roi.Transformation.Translation;
						float fTransX = pTemp.X;
						float fTransY = pTemp.Y;

						// Names are cleared. Text, clip region text, rectangle and ellipse ROIs
						// get the default annotation colour; other types keep their colour.
						roi.Name = "";

						switch (roi.ROIType)
						{
							case EROIType.eClipRegionTextROI:
							case EROIType.eTextROI:

							case EROIType.eRectROI:
							case EROIType.eEllipseROI:
								// Text ROIs
								roi.ROIColor = SingleROI.DefaultAnnotationColour;
								break;
						}
					}
				}
			}
			return roiSet1;
		}

		/// <summary>
		/// Convert the loaded array of ROIs into graphics objects listed in m_roiGraphics..
		/// </summary>
		/// <param name="image">IImage template.</param>
		private void PrepareAnnotations(DMImage image)
		{
			// if we neither have stored annotations roi object to be converted, return..
			//
			if (!m_useStoredAnnotations &&
				this.ExportROISet == null)
				return;

			DMImageDescription imageDescription = image.GetImageDescription();
			DMDimensionDescription descDim0 = imageDescription.GetDimDescription(0);

			//	Delete previous graphic objects..
			while (m_roiGraphics.Count > 0)
			{
				GraphicsObjectBase graphicsObject = (GraphicsObjectBase)m_roiGraphics[0];
				m_roiGraphics.RemoveAt(0);
				graphicsObject.Dispose();
			}

			//	Is a scale bar requested?
			//	Not if the image has no real world units.
			bool bScaleBar = true;
			DMImageDescription iDescription = image.GetImageDescription();
			if (iDescription.IsRGBImage())
			{
				// bScaleBar turns false only for RGB images whose first dimension unit is not
				// metres; non-RGB images always keep it true.
				bScaleBar &= iDescription.GetDimDescription(0).Unit.CompareTo("m") == 0;
			}

			ROISet roiSet0 = null;
			ROISet roiSet1 = null;

			//	Load the scale bar ROIs if the image has real world dimensions..
			if (m_useStoredAnnotations)
			{
				// Stored annotations and the scale bar set are used only when
				// m_useStoredAnnotations is set; otherwise only ExportROISet is drawn.
				roiSet1 = LoadAnnotations(image);
				if (bScaleBar)
				{
					roiSet0 = ROIRepository.Instance.GetROISet(ROIRepository.ROISetIDScaleBar);
				}
			}

			ScaleTransform scaleTransform = new ScaleTransform();
			DMDimensionDescription dimYDescription = imageDescription.GetDimDescription(1);

			// World rectangle centred on the image: X starts at -origin - length/2 and Y at origin
			// - length/2. For example, an X origin of 0 and a length of 100e-6 give x = -50e-6 and
			// width 100e-6.
			scaleTransform.WorldCoordinates = new RectangleF(
				(float)(-iDescription.GetDimDescription(0).Origin - iDescription.GetDimDescription(0).Length / 2),
				(float)(iDescription.GetDimDescription(1).Origin - iDescription.GetDimDescription(1).Length / 2),
				(float)iDescription.GetDimDescription(0).Length,
				(float)iDescription.GetDimDescription(1).Length);
			scaleTransform.YStart = EnumYOrigin.YOriginTop;
			// The drawing area is in pixels, so graphics are mapped from physical units onto the
			// image's pixel grid.
			scaleTransform.m_DrawingArea = new RectangleF(
				0,
				0,
				descDim0.NumberOfElements,
				dimYDescription.NumberOfElements);

			//	Convert the scale bar ROIs to graphics objects..
			if (roiSet0 != null &&
				roiSet0.Count > 0)
			{	
				// Added first, so the reverse drawing loops paint these over everything else.
				foreach (ROI roi in roiSet0)
				{
					GraphicsObjectBase graphicsObject = ROIGraphicsObjectConverter.ROIToGraphicsObject(roi);
					graphicsObject.Transformation = scaleTransform;
					m_roiGraphics.Add(graphicsObject);
				}
			}

			//	Convert the annotation ROIs from the file to graphics objects..
			if (roiSet1 != null &&
				roiSet1.Count > 0)
			{
				foreach (ROI roi in roiSet1)
				{
					GraphicsObjectBase graphicsObject = ROIGraphicsObjectConverter.ROIToGraphicsObject(roi);
					graphicsObject.Transformation = scaleTransform;
					m_roiGraphics.Add(graphicsObject);
				}
			}

			//	Convert the ROIs that were passed in by object to graphics objects..
			if (this.ExportROISet != null &&
				this.ExportROISet.Count > 0)
			{
				foreach (ROI roi in this.ExportROISet)
				{
					GraphicsObjectBase graphicsObject = ROIGraphicsObjectConverter.ROIToGraphicsObject(roi);
					graphicsObject.Transformation = scaleTransform;
					m_roiGraphics.Add(graphicsObject);
				}
			}
		}


		/// <summary>
		/// Recursive walker. Images append their valid frames to the shared exporter, collections
		/// and experiments recurse into their children in order, and other object types are
		/// ignored. skipFirstFrame applies only to the first valid image reached and is cleared
		/// there.
		/// </summary>
		private void SaveOverlayedImages(DMObject source, ref ImageProcessing.CQuickTimeExportFilter QTExporter, ref bool skipFirstFrame)
		{
			if (source is DMImage)
			{
				if (!CheckImage(((DMImage)source).GetImageDescription()))
				{
					return;
				}

				FrameFilter filter = new FrameFilter();
				filter.InputImage = (DMImage)source;
				// The image memory is locked for the frame loop and released after it.
				MemoryLock memLock = filter.InputImage.LockMemory(false);

				{
					DMImage image = (source as DMImage);
					// Graphics are rebuilt for each image, so ROI scaling follows that image's
					// dimensions.
					PrepareAnnotations(image);

					// Layer order:
					// 1 images
					// 2 normal annotations
					// 3 measurements

					ArrayList arrayOfTimestamps = image.GetTimeStampList(0, new System.Collections.Hashtable(), EDimIdentifier.DimID_Frame);
					DMImageDescription imageDescription = image.GetImageDescription();
					DMDimensionDescription dimDesc = imageDescription.GetDimDescription(EDimIdentifier.DimID_X);
					m_exportMarkerEntries.PixelSize = dimDesc.Length / dimDesc.NumberOfElements;
					m_exportMarkerEntries.ImageWidth = filter.GetFrameSize().Width;

					// Markers are hidden when the X unit is not metres.
					m_exportMarkerEntries.Hide = (dimDesc.Unit.CompareTo("m") != 0);

					long firstFrame = skipFirstFrame ? 1 : 0;
					skipFirstFrame = false;
					for (long frameCounter = firstFrame; frameCounter < filter.GetFrameCount(); frameCounter++)
					{
						m_exportMarkerEntries.Text = CreateFrameDescription((DMImage)source, frameCounter, 0);
						int position = (int)frameCounter;
						if (position < arrayOfTimestamps.Count)
						{
							// Each frame takes the timestamp at its index; frames beyond the list
							// get DateTime.MinValue.
							m_exportMarkerEntries.ImageTime = (DateTime)arrayOfTimestamps[position];
						}
						else
						{
							m_exportMarkerEntries.ImageTime = DateTime.MinValue;
						}

						Bitmap bitmap;
						// Let windows xp do the drawing..
						// Resize image if user made a filter preview
						if (m_frameSize != filter.GetFrameSize())
						{
							m_bitmapConverter.InputImage = filter.GetFrame(frameCounter);
							// The target is a 24-bit RGB bitmap at m_frameSize. Markers go on the
							// source before resizing, and ROI graphics go on the resized result.
							bitmap = new Bitmap(m_frameSize.Width, m_frameSize.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
							using (Bitmap sourceBitmap = m_bitmapConverter.GetBitmap())
							{
								m_exportMarkerEntries.DrawToBitmap(sourceBitmap);
								BitmapFilter.ResizeBitmap(sourceBitmap, bitmap);
							}
						}
						// This step copies the image multiple times..
						else
						{
							m_bitmapConverter.InputImage = filter.GetFrame(frameCounter);
							bitmap = m_bitmapConverter.GetBitmap();
							m_exportMarkerEntries.DrawToBitmap(bitmap);
						}

						if (m_roiGraphics.Count > 0)
						{
							using (Graphics g = System.Drawing.Graphics.FromImage(bitmap))
							{
								for (int i = m_roiGraphics.Count - 1; i >= 0; i--)
								{
									GraphicsObjectBase graphicsObject = (GraphicsObjectBase)m_roiGraphics[i];
									graphicsObject.Draw(g);
								}
							}
						}

						QTExporter.AppendFrame(bitmap);
						// The composed bitmap is disposed right after it is appended.
						bitmap.Dispose();

						m_ManagedProgress += m_ManagedProgressStep;
						// Rounds progress to two decimals; for example, 0.12345 gives (int)12.845
						// = 12, shown as 0.12.
						m_progressDisplay.Set((int)(m_ManagedProgress * 100.0 + 0.5) / 100.0);
						SubjectManager.Update();
						WindowsAPI.DoPaintEvents();
					}
					memLock.Dispose();
				}
      }
			else if ((source is DMCollection) || (source is DMExperiment))
			{
				DCNode node = ExperimentManager.Instance.GetNode(source.ElementID);
				foreach (DCNode child in node.Children)
				{
					DMObject dataSource = child.GetDataContainerElement();
					SaveOverlayedImages(dataSource, ref QTExporter, ref skipFirstFrame);
				}
			}
		}

		/// <summary>
		/// This is the plugin counterpart of SaveOverlayedImages. In the resize branch, the frame
		/// is run through the plugin filter too and then resized.
		/// </summary>
		private void SaveFilterImages(DMObject source, FilterPlugin Plugin, ref ImageProcessing.CQuickTimeExportFilter QTExporter, ref bool skipFirstFrame)
		{
			// Unlike SaveOverlayedImages, no memory lock is held around the frame loop.
			if (source is DMImage)
			{
				if (!CheckImage(((DMImage)source).GetImageDescription()))
				{
					return;
				}

				FrameFilter filter = new FrameFilter();
				filter.InputImage = (DMImage)source;

				DMImage image = (source as DMImage);
				PrepareAnnotations(image);

				// Layer order:
				// 1 images
				// 2 normal annotations
				// 3 measurements

				ArrayList arrayOfTimestamps = image.GetTimeStampList(0, new System.Collections.Hashtable(), EDimIdentifier.DimID_Frame);
				DMImageDescription imageDescription = image.GetImageDescription();
				DMDimensionDescription dimDesc = imageDescription.GetDimDescription(EDimIdentifier.DimID_X);
				m_exportMarkerEntries.PixelSize = dimDesc.Length / dimDesc.NumberOfElements;
				m_exportMarkerEntries.ImageWidth = filter.GetFrameSize().Width;
				m_exportMarkerEntries.Hide = (dimDesc.Unit.CompareTo("m") != 0);

				long firstFrame = skipFirstFrame ? 1 : 0;
				skipFirstFrame = false;
				{
					for (long frameCounter = firstFrame; frameCounter < filter.GetFrameCount(); frameCounter++)
					{
						m_exportMarkerEntries.Text = CreateFrameDescription((DMImage)source, frameCounter, 0);
						int position = (int)frameCounter;
						if (position < arrayOfTimestamps.Count)
						{
							m_exportMarkerEntries.ImageTime = (DateTime)arrayOfTimestamps[position];
						}
						else
						{
							m_exportMarkerEntries.ImageTime = DateTime.MinValue;
						}

						Bitmap bitmap;
						// Let windows xp do the drawing..
						// Resize image if user made a filter preview
						if (m_frameSize != filter.GetFrameSize())
						{
							// In both branches, each frame runs through Plugin.Filter before
							// conversion.
							Plugin.Filter.InputImage = filter.GetFrame(frameCounter);
							Plugin.Filter.GenerateOutputData();
							m_bitmapConverter.InputImage = Plugin.Filter.OutputImage;
							bitmap = new Bitmap(m_frameSize.Width, m_frameSize.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
							using (Bitmap sourceBitmap = m_bitmapConverter.GetBitmap())
							{
								m_exportMarkerEntries.DrawToBitmap(sourceBitmap);
								BitmapFilter.ResizeBitmap(sourceBitmap, bitmap);
							}
						}
						// This step copies the image multiple times..
						else
						{
							Plugin.Filter.InputImage = filter.GetFrame(frameCounter);
							Plugin.Filter.GenerateOutputData();
							m_bitmapConverter.InputImage = Plugin.Filter.OutputImage;
							bitmap = m_bitmapConverter.GetBitmap();
							m_exportMarkerEntries.DrawToBitmap(bitmap);
						}

						if (m_roiGraphics.Count > 0)
						{
							using (Graphics g = System.Drawing.Graphics.FromImage(bitmap))
							{
								for (int i = m_roiGraphics.Count - 1; i >= 0; i--)
								{
									GraphicsObjectBase graphicsObject = (GraphicsObjectBase)m_roiGraphics[i];
									graphicsObject.Draw(g);
								}
							}
						}

						QTExporter.AppendFrame(bitmap);
            bitmap.Dispose();

						m_ManagedProgress += m_ManagedProgressStep;
						m_progressDisplay.Set((int)(m_ManagedProgress * 100.0 + 0.5) / 100.0);
						SubjectManager.Update();
						WindowsAPI.DoPaintEvents();
					}
				}
      }
			else if ((source is DMCollection) || (source is DMExperiment))
			{
				DCNode node = ExperimentManager.Instance.GetNode(source.ElementID);
				foreach (DCNode child in node.Children)
				{
					DMObject dataSource = child.GetDataContainerElement();
					SaveFilterImages(dataSource, Plugin, ref QTExporter, ref skipFirstFrame);
				}
			}
		}

		/// <summary>
		/// Per-channel walker with the same traversal and skip-first-frame rule as
		/// SaveOverlayedImages; channelNum selects the channel mask, the timestamp list and the
		/// frame description.
		/// </summary>
		private void SaveNonOverlayedImages(DMObject source, ref ImageProcessing.CQuickTimeExportFilter QTExporter, int channelNum, ref bool skipFirstFrame)
		{
			if (source is DMImage)
			{
				if (!CheckImage(((DMImage)source).GetImageDescription()))
				{
					return;
				}

				FrameFilter filter = new FrameFilter();
				filter.InputImage = (DMImage)source;
				MemoryLock memLock = filter.InputImage.LockMemory(false);

				{
					DMImage image = (source as DMImage);
					PrepareAnnotations(image);

					// Layer order:
					// 1 images
					// 2 normal annotations
					// 3 measurements

					ArrayList arrayOfTimestamps = image.GetTimeStampList(channelNum, new System.Collections.Hashtable(), EDimIdentifier.DimID_Frame);
					DMImageDescription imageDescription = image.GetImageDescription();
					DMDimensionDescription dimDesc = imageDescription.GetDimDescription(EDimIdentifier.DimID_X);
					m_exportMarkerEntries.PixelSize = dimDesc.Length / dimDesc.NumberOfElements;
					m_exportMarkerEntries.ImageWidth = filter.GetFrameSize().Width;

					long firstFrame = skipFirstFrame ? 1 : 0;
					skipFirstFrame = false;
					for (long frameCounter = firstFrame; frameCounter < filter.GetFrameCount(); frameCounter++)
					{
						m_bitmapConverter.InputImage = filter.GetFrame(frameCounter);
						BitmapFilter.ParameterSet tempFilterParameters = m_bitmapConverter.Parameters;
            // The mask is recomputed for each frame from that frame's RGB flag, with the same bit
            // layout as in Save.
            tempFilterParameters.ChannelBitMask = (uint)(m_bitmapConverter.InputImage.GetImageDescription().IsRGBImage() ? 7 << (channelNum*3) :  1 << channelNum);
						m_bitmapConverter.Parameters = tempFilterParameters;

						m_exportMarkerEntries.Text = CreateFrameDescription((DMImage)source, frameCounter, channelNum);
						int position = (int)frameCounter;
						if (position < arrayOfTimestamps.Count)
						{
							m_exportMarkerEntries.ImageTime = (DateTime)arrayOfTimestamps[position];
						}
						else
						{
							m_exportMarkerEntries.ImageTime = DateTime.MinValue;
						}

						Bitmap bitmap;
						// Let windows xp do the drawing..
						// Resize image if user made a filter preview
						if (m_frameSize != filter.GetFrameSize())
						{
							bitmap = new Bitmap(m_frameSize.Width, m_frameSize.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
							using (Bitmap sourceBitmap = m_bitmapConverter.GetBitmap())
							{
								BitmapFilter.ResizeBitmap(sourceBitmap, bitmap);
							}
						}
						// This step copies the image multiple times..
						else
						{
							bitmap = m_bitmapConverter.GetBitmap();
						}
						// Here markers are drawn after any resize, so they are at the target frame
						// size.
						m_exportMarkerEntries.DrawToBitmap(bitmap);

						if (m_roiGraphics.Count > 0)
						{
							using (Graphics g = System.Drawing.Graphics.FromImage(bitmap))
							{
								for (int i = m_roiGraphics.Count - 1; i >= 0; i--)
								{
									GraphicsObjectBase graphicsObject = (GraphicsObjectBase)m_roiGraphics[i];
									graphicsObject.Draw(g);
								}
							}
						}
						QTExporter.AppendFrame(bitmap);
						bitmap.Dispose();

						m_ManagedProgress += m_ManagedProgressStep;
						m_progressDisplay.Set((int)(m_ManagedProgress * 100.0 + 0.5) / 100.0);
						SubjectManager.Update();
						WindowsAPI.DoPaintEvents();
					}
					memLock.Dispose();
				}
      }
			else if ((source is DMCollection) || (source is DMExperiment))
			{
				DCNode node = ExperimentManager.Instance.GetNode(source.ElementID);
				foreach (DCNode child in node.Children)
				{
					DMObject dataSource = child.GetDataContainerElement();
					SaveNonOverlayedImages(dataSource, ref QTExporter, channelNum, ref skipFirstFrame);
				}
			}
		}

		/// <summary>
		/// Splits a frame number into per-dimension indices for dimension 2 upward, with dimension
		/// 2 varying fastest. For example, with dimension 2 of 3 elements, dimension 3 of 4 and
		/// frame 7: dimension 3 gets 7/3 = 2, leaving 1, and dimension 2 gets 1. After Reverse the
		/// list is [1, 2], with index 0 for dimension 2. Two-dimensional images give an empty list.
		/// </summary>
		private ArrayList CreateDimPositions(DMImage Img, long frameNumber)
		{
			DMImageDescription ImgDesc = Img.GetImageDescription();
			long frameModulo = 1;
			// Product of the sizes of all dimensions above the frame plane.
			for (int iDim = 2; iDim < ImgDesc.NumberOfDimensions; iDim++)
			{
				frameModulo *= (long)ImgDesc.GetDimDescription(iDim).NumberOfElements;
			}
			long framePos = frameNumber;
			ArrayList pos = new ArrayList();
			for (int iDim = ImgDesc.NumberOfDimensions - 1; iDim >= 2; iDim--)
			{
				DMDimensionDescription DimDesc = ImgDesc.GetDimDescription(iDim);
				frameModulo /= (long)DimDesc.NumberOfElements;
				long d = framePos / frameModulo;
				pos.Add(d);
				framePos -= d * frameModulo;
			}
			pos.Reverse();
			return pos;
		}

		/// <summary>
		/// Builds one line for each dimension from 2 upward, describing where the frame sits; each
		/// line starts with a space and ends in CRLF. A DMException yields an empty string, and
		/// other exceptions reach the caller.
		/// </summary>
		protected string CreateFrameDescription(DMImage image, long exposureNumber, int ChannelNumber)
		{
			try
			{
				string usertext = "";
				DMImageDescription imageDesc = image.GetImageDescription();
				// Timestamps of the given channel along the T dimension; the first one is the
				// reference for elapsed time.
				ArrayList listOfTimestamps = image.GetTimeStampList(ChannelNumber, new System.Collections.Hashtable(), EDimIdentifier.DimID_T);

				DateTime firstTimeStamp = DateTime.MinValue;
				int nrOfElementsPerFrame = 1;
				if (listOfTimestamps.Count > 0)
				{
					firstTimeStamp = (DateTime)listOfTimestamps[0];
				}

				long localExposureNumber = exposureNumber;
				ArrayList dimPositions = CreateDimPositions(image, localExposureNumber);
				for (int iDim = 2; iDim < imageDesc.NumberOfDimensions; iDim++)
				{
					string stringValue = "";
					DMDimensionDescription DimDesc = imageDesc.GetDimDescription(iDim);
					long currentPos = (long)dimPositions[iDim - 2];
					// Dimensions with several elements but no physical length are shown as a
					// 1-based position; for example, index 0 gives pos=1.
					if (DimDesc.NumberOfElements > 1 && DimDesc.Length == 0)
					{
						stringValue = " " + DimDesc.DimensionTag
							+ " pos=" + (currentPos + 1).ToString()
							+ "\r\n";
						usertext += stringValue;
					}
					else
					{
						double value = DimDesc.GetPhysicalValueOfElement((uint)currentPos);
						switch (DimDesc.DimID)
						{
							case EDimIdentifier.DimID_Y:
							case EDimIdentifier.DimID_Z:
								// Metres to micrometres; for example, 2.5e-6 shows as 2.5µm.
								value *= 1e6;
								stringValue = " " + DimDesc.DimensionTag + "=" + value.ToString("0.0") + "µm\r\n";
								nrOfElementsPerFrame *= (int)DimDesc.NumberOfElements;
								break;
							case EDimIdentifier.DimID_Lambda:
							case EDimIdentifier.DimID_LambdaEx:
								// Metres to nanometres; for example, 5.5e-7 shows as 550nm.
								value *= 1e9;
								stringValue = " " + DimDesc.DimensionTag + "=" + value.ToString("0") + "nm\r\n";
								nrOfElementsPerFrame *= (int)DimDesc.NumberOfElements;
								break;
							case EDimIdentifier.DimID_T:
							{
								// Real timestamps are used only when there is exactly one per
								// element of the T dimension; the text is then seconds since the
								// first, so 1.5 s later gives 1.500sec. Otherwise the physical
								// value is printed as seconds.
								if (currentPos < listOfTimestamps.Count
									&& (int)DimDesc.NumberOfElements == listOfTimestamps.Count)
								{
									DateTime temp = (DateTime)listOfTimestamps[(int)currentPos];
									TimeSpan ts = temp.Subtract(firstTimeStamp);
									stringValue = " " + DimDesc.DimensionTag + "=" + ts.TotalSeconds.ToString("0.000") + "sec\r\n";
								}
								else
								{
									stringValue = " " + DimDesc.DimensionTag + "=" + value.ToString("0.000") + "sec\r\n";
								}
							} break;
							case EDimIdentifier.DimID_NotchFilter:
								stringValue = " " + DimDesc.DimensionTag + "=" + value.ToString("0.0") + DimDesc.Unit + "\r\n";
								nrOfElementsPerFrame *= (int)DimDesc.NumberOfElements;
								break;
						}
						// Dimensions not handled by the switch add an empty string.
						usertext += stringValue;
					}
				}
				return usertext;
			}
			catch (DMException e)
			{
				DebugTracer tracer = new DebugTracer();
				tracer.Write(e);
				tracer.Trace();
				return String.Empty;
			}
		}

		#region IDisposable Members

		/// <summary>
		/// Frees the converter and every graphics object; the null check and the emptied list make
		/// a second call do nothing.
		/// </summary>
		public void Dispose()
		{
			if (m_bitmapConverter != null)
			{
				m_bitmapConverter.Dispose();
				m_bitmapConverter = null;
			}
			// Delete pending graphic objects..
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

		#endregion
	}
}
