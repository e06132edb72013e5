/*
 * Exports an image, a collection or an experiment as image files, usually one per frame or per
 * channel, plus LUT legend bitmaps and an XML metadata file for each image. Save picks a per-frame
 * save routine and then dispatches on the source type. SaveExperiment and SaveCollection walk
 * their children recursively and change m_outputFolder and m_imageName before they descend, so
 * these fields act as shared state for the current position in the tree. SaveImage splits an image
 * into frames, names each file from the frame's position in the higher dimensions, and passes it
 * to the chosen routine, which draws ROI graphics and markers before encoding. The frame file
 * lists and child references are passed up to overridable XLIF hooks, and the cancel and overwrite
 * answers are kept in flags across calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Drawing;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;

using CommonDataStructures.LUTs;
using CommonDataStructures.Attachments;
using CommonDataStructures.ROIs;

using ImageConversion.GraphicsObjects;
using ImageConversion.Markers;
using ImageProcessing;
using VelmeTro.GUI;
using VelmeTro.Win32;
using TaldeVel;
using ResLibrary;
using SoftwarePatterns;



namespace ImageConversion
{
    /// <summary>
    /// Base class for exporting images, collections and experiments to image files.
    /// </summary>
    public class ImageExportFilter : ImageFilter, IDisposable
    {
        /// <summary>
        /// Appended after a dot to every frame file name by both save routines; nothing here
        /// assigns it beyond the empty default.
        /// </summary>
        protected String m_fileExtension = "";
        /// <summary>
        /// Current target folder; SaveExperiment and SaveCollection point it at child folders
        /// during recursion and put the previous value back afterwards.
        /// </summary>
        protected String m_outputFolder = "";
        /// <summary>
        /// Running name prefix for output files, built from parent names when directories are not
        /// used; Save clears it before every export.
        /// </summary>
        protected String m_imageName = "";
        protected bool m_overlayImages = true;
        /// <summary>
        /// When true, each collection or experiment gets its own subfolder; when false, its name is
        /// prepended to m_imageName instead.
        /// </summary>
        protected bool m_useDirectories = true;

        /// <summary>
        /// Converts an IImage into a GDI+ bitmap; it is reused for every frame and channel and
        /// disposed in Dispose.
        /// </summary>
        protected BitmapFilter m_bitmapConverter;
        /// <summary>
        /// Holds the bitmap currently being drawn and saved, which is the same object the using
        /// blocks dispose after saving.
        /// </summary>
        protected Bitmap m_bitmap;
        /// <summary>
        /// Per-dimension stride table for dimensions 2 and up, rebuilt by GetDimensionalInfo for
        /// each image and read by FileDimName.
        /// </summary>
        protected DimInfo[] m_dimInfo;
        /// <summary>
        /// One timestamp list per channel, filled by SaveImage and indexed by frame number when the
        /// save routines set the marker time.
        /// </summary>
        protected List<ArrayList> m_imageChannelTimes;

        protected DMObject m_imageSource;
        /// <summary>
        /// Codec and parameters passed to Bitmap.Save for every frame; only m_encoderParameters is
        /// released in Dispose.
        /// </summary>
        protected ImageCodecInfo m_imageCodecInfo;
        protected System.Drawing.Imaging.Encoder m_encoder;
        protected EncoderParameter m_encoderParameter;
        protected EncoderParameters m_encoderParameters;

        /// <summary>
        /// Progress fraction for the current image; it grows by m_ManagedProgressStep (one over the
        /// frame count) after each saved frame.
        /// </summary>
        protected double m_ManagedProgress = 0;
        protected double m_ManagedProgressStep = 1.0;
        protected ITSubjectEntry<double> m_progressDisplay;

        /// <summary>
        /// Frame save routine chosen by GetSaveImageHandler at the start of Save and called once
        /// per frame, or once per image for DICOM.
        /// </summary>
        protected SaveImageHandler m_ImageSaver;

        /// <summary>
        /// Callback that receives the image element ID, the output folder and a file name ending in
        /// "_Properties"; SaveImage calls it once per image and logs, rather than rethrows, any
        /// exception.
        /// </summary>
        public delegate void SaveImageProperties ( int imageID, String path, String imageName);
        protected SaveImageProperties m_PropertiesSaver = null;
        public SaveImageProperties PropertiesSaver
        {
            set { m_PropertiesSaver = value; }
        }

        /// <summary>
        /// Graphics objects built from ROIs by PrepareAnnotations; this class owns them and
        /// disposes them when the list is rebuilt and in Dispose.
        /// </summary>
        protected ArrayList m_roiGraphics = new ArrayList();
        protected ExportMarkers m_exportMarkerEntries;
        protected bool m_useStoredAnnotations = false;
        /// <summary>
        /// Once set, by a Cancel answer or by a failed frame, it stops every child and frame loop
        /// and makes CheckFileOverwrite refuse all further files.
        /// </summary>
        protected bool m_CancelPressed;
        /// <summary>
        /// Set by a Yes answer so later existing files are overwritten without asking; SaveImage
        /// clears it before each image's frames.
        /// </summary>
        protected bool m_OverrideFiles;
        /// <summary>
        /// No setter is shown, so markers are drawn unless a derived class changes this field.
        /// </summary>
        protected bool m_useShowMarkers = true;

        /// <summary>
        /// Extra ROIs drawn on every exported frame, in addition to any stored annotations.
        /// </summary>
        public CommonDataStructures.ROIs.ROISet ExportROISet = null;
        /// <summary>
        /// Each non-null FilterPlugin entry is run on every frame, and its output is saved with the
        /// plugin label appended to the frame file name.
        /// </summary>
        public ArrayList FilterPlugins = new ArrayList();


        /// <summary>
        /// Constructor
        /// </summary>
        public ImageExportFilter()
        {
            // Both helpers are created up front because the save routines and the marker property
            // setter use them without null checks.
            m_bitmapConverter = new BitmapFilter();
            m_exportMarkerEntries = new ExportMarkers();
        }

        /// <summary>
        /// Gets or sets the output path
        /// </summary>
        public String OutputFolder
        {
            get
            {
                return m_outputFolder;
            }
            set
            {
                m_outputFolder = value;
            }
        }

        public String ImageName
        {
            get
            {
                return m_imageName;
            }
            set
            {
                m_imageName = value;
            }
        }

        /// <summary>
        /// Gets or sets the image (or collection of images) to be saved
        /// </summary>
        public DMObject ImageSource
        {
            get
            {
                return m_imageSource;
            }
            set
            {
                m_imageSource = value;
            }
        }

        /// <summary>
        /// Gets or sets the overlay option (true means that ROIs are drawn on top of the image pixels)
        /// </summary>
        public bool UseOverlay
        {
            get
            {
                return m_overlayImages;
            }
            set
            {
                m_overlayImages = value;
            }
        }

        /// <summary>
        /// Gets or sets the directory option (true means that output will use directory structure)
        /// </summary>
        public bool UseDirectories
        {
            get
            {
                return m_useDirectories;
            }
            set
            {
                m_useDirectories = value;
            }
        }

        public ArrayList MarkerEntries
        {
            // Adds the given entries to the existing marker set instead of replacing it, so
            // repeated assignments accumulate.
            set { m_exportMarkerEntries.Add((ICollection)value); }
        }
        public bool UseStoredAnnotations
        {
            set { m_useStoredAnnotations = value; }
        }




        /// <summary>
        /// Returns the routine used to save a single frame.
        /// </summary>
        /// <returns>The overlayed or the discrete save routine.</returns>
        protected virtual SaveImageHandler GetSaveImageHandler()
        {
            // Overlay mode writes all channels into one bitmap per frame, while discrete mode
            // writes one file per channel per frame.
            if (m_overlayImages)
            {
                return new SaveImageHandler(SaveOverlayedImage);
            }
            else
            {
                return new SaveImageHandler(SaveDiscreteImage);
            }
        }

        /// <summary>
        /// saves the data
        /// </summary>
        public virtual void Save(ITSubjectEntry<double> progressDisplay)
        {
            // The handler is chosen here, so a change to UseOverlay takes effect only on the next
            // Save call.
            m_ImageSaver = GetSaveImageHandler();
            m_progressDisplay = progressDisplay;
            // Check existing path
            m_imageName = "";
            // Only the root folder is created here; subfolders for collections and experiments are
            // created while recursing.
            DirectoryInfo di = new DirectoryInfo(m_outputFolder);
            if (!di.Exists)
            {
                di.Create();
            }
            // The reference name returned for a top-level image or collection is not needed,
            // because only parents record references.
            String dummy = "";

            // The first matching type decides the save path; a source of any other type, or null,
            // writes nothing.
            if (m_imageSource is DMImage)
            {
                SaveImage((DMImage)m_imageSource, m_imageSource.Name, out dummy);
            }
            else if (m_imageSource is DMExperiment)
            {
                SaveExperiment((DMExperiment)m_imageSource);
            }
            else if (m_imageSource is DMCollection)
            {
                SaveCollection((DMCollection)m_imageSource, m_imageSource.Name, out dummy);
            }
        }

        //============================================================================================
        private ArrayList CreateDimPositions(DMImage Img, long frameNumber)
        {
            // Splits a linear frame number into positions along dimensions 2 and up, with
            // dimension 2 changing fastest. Example: Z with 5 elements and T with 3 elements give
            // dimFactor 15; frame 7 yields T = 7/5 = 1, remainder 2, then Z = 2, and after Reverse
            // the list is [2, 1], matching 7 = 2 + 5·1.
            DMImageDescription desc = Img.GetImageDescription();
            long dimFactor = 1;
            for (int i = 2; i < desc.NumberOfDimensions; i++)
            {
                dimFactor *= (long)(desc.GetDimDescription(i).NumberOfElements);
            }

            ArrayList pos = new ArrayList();
            long fn = frameNumber;
            // Walking from the outermost dimension inward divides by a shrinking stride, so each
            // quotient is that dimension's index and the remainder carries on inward.
            for (int i = desc.NumberOfDimensions - 1; i >= 2; i--)
            {
                DMDimensionDescription dim = desc.GetDimDescription(i);
                dimFactor /= (long)dim.NumberOfElements;

                long p = fn / dimFactor;
                pos.Add(p);
                fn -= p * dimFactor;
            }
            // The positions are collected outermost first, so Reverse puts the entry for dimension
            // 2 at index 0, which is the order CreateFrameDescription indexes with dim - 2.
            pos.Reverse();
            return pos;

        }

        protected bool CheckFileOverwrite(String FileName)
        {
            // An earlier Cancel refuses every later file without asking again.
            if (m_CancelPressed)
            {
                return false;
            }

            if (m_OverrideFiles)
            {
                return true;
            }

            if (File.Exists(FileName))
            {
                // Yes overwrites this file and all later ones, No skips only this file, and Cancel
                // skips this file and sets the flag that stops the export loops.
                DialogResult res = LMSMessageBox.Show(FileName + " " + ResObj.Instance.GetString("ID_AviExportFilter_MsgBox_FileExist"), "LAS AF", MessageBoxButtons.YesNoCancel);
                if (res == DialogResult.Yes)
                {
                    m_OverrideFiles = true;
                    return true;
                }
                else if (res == DialogResult.Cancel)
                {
                    m_CancelPressed = true;
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        protected String CreateFrameDescription(DMImage image, long exposureNumber)
        {
            // Builds the marker text for one frame, with one line per dimension from index 2 up,
            // each in the form " tag=value unit" and ended with a CRLF.
            String desc = "";
            try
            {
                DMImageDescription imgDesc = image.GetImageDescription();
                // Time offsets are measured from the first timestamp; with no timestamps,
                // startTime stays at DateTime.MinValue and the T branch falls back to the physical
                // coordinate.
                ArrayList timeStamps = image.GetTimeStampList(0, new Hashtable(), EDimIdentifier.DIM_ID_T);
                DateTime startTime = DateTime.MinValue;
                int TimeIndex = 1;
                if (timeStamps.Count > 0)
                {
                    startTime = (DateTime)timeStamps[0];
                }
                long frameNumber = exposureNumber;
                ArrayList dimPos = CreateDimPositions(image, frameNumber);

                for (int dim = 2; dim < imgDesc.NumberOfDimensions; dim++)
                {
                    string newTag = "";
                    DMDimensionDescription currentDim = imgDesc.GetDimDescription(dim);
                    long dimPosition = (long)(dimPos[dim - 2]);
                    // A dimension with several elements but zero physical length has no usable
                    // coordinate, so its 1-based index is printed instead; position 0 of such a
                    // dimension prints "pos=1".
                    if (currentDim.NumberOfElements > 1 && currentDim.Length == 0)
                    {
                        newTag = String.Format(" {1} pos={0}\r\n", (dimPosition + 1).ToString(), currentDim.DimensionTag);
                        desc += newTag;
                        continue;
                    }

                    double dimCoordinate = currentDim.GetPhysicalValueOfElement((ulong)dimPosition);
                    switch (currentDim.DimID)
                    {
                        case EDimIdentifier.DIM_ID_Z:   // Z-Position (height)
                            {
                                // The physical value is treated as metres and scaled to
                                // micrometres, so 2.5e-6 is printed as "2.5µm".
                                dimCoordinate *= 1000000.0;
                                newTag = String.Format(" {1}={0}µm\r\n", dimCoordinate.ToString("0.0"), currentDim.DimensionTag);
                                TimeIndex *= (int)currentDim.NumberOfElements;
                            }
                            break;

                        case EDimIdentifier.DIM_ID_L:   //Wavelength
                        case EDimIdentifier.DIM_ID_C:
                            {
                                // Wavelength in metres is scaled to nanometres and rounded to
                                // whole numbers, so 4.88e-7 is printed as "488nm".
                                dimCoordinate *= 1000000000.0;
                                newTag = String.Format(" {1}={0}nm\r\n", dimCoordinate.ToString("0"), currentDim.DimensionTag);
                                TimeIndex *= (int)currentDim.NumberOfElements;
                            }
                            break;

                        case EDimIdentifier.DIM_ID_T:   //Time
                            {
                                // The real timestamp is used only when the list covers this
                                // position and the whole dimension; otherwise the nominal
                                // coordinate is printed in seconds.
                                if (dimPosition < timeStamps.Count && (int)currentDim.NumberOfElements <= timeStamps.Count)
                                {
                                    DateTime d = (DateTime)(timeStamps[(int)dimPosition]);
                                    TimeSpan dt = d.Subtract(startTime);
                                    newTag = String.Format(" {1}={0}sec\r\n", dt.TotalSeconds.ToString("0.000"), currentDim.DimensionTag);
                                }
                                else
                                {
                                    newTag = String.Format(" {1}={0}sec\r\n", dimCoordinate.ToString("0.000"), currentDim.DimensionTag);
                                }
                            }
                            break;

                        case EDimIdentifier.DIM_ID_P:   // This is a technical dimension (z-stacks)
                            {
                                // The P dimension keeps its own unit string and is not rescaled.
                                newTag = String.Format(" {2}={0}{1}\r\n", dimCoordinate.ToString("0.0"), currentDim.Unit, currentDim.DimensionTag);
                                TimeIndex *= (int)currentDim.NumberOfElements;
                            }
                            break;

                    }
                    desc += newTag;
                }
            }
            catch (DMException dme)
            {
                DebugTracer dbg = new DebugTracer();
                dbg.Write(dme);
                dbg.Trace();

                // On a DMException the frame gets no text at all, not a partial description.
                desc = string.Empty;
            }

            return desc;
        }

        private String CheckName(String NewName, Hashtable ExistingNames)
        {
            // Makes a sibling name unique within one parent: the names "A", "A", "A" become "A",
            // "A_0" and "A_1". Each returned name is also stored, so it counts as taken for later
            // siblings.
            String newN = NewName;
            int index = 0;
            while (ExistingNames.Contains(newN))
            {
                newN = NewName + "_" + index.ToString();
                index++;
            }
            ExistingNames.Add(newN, newN);
            return newN;
        }

        protected void SaveExperiment(DMExperiment experiment)
        {
            List<String> referenceList = new List<String>();

            // The current folder is saved so it can be put back after the children have redirected
            // it.
            String origFolder = m_outputFolder;
            if (m_useDirectories)
            {
                // The experiment's subfolder uses its name without the file extension.
                m_outputFolder = Path.Combine(m_outputFolder, Path.GetFileNameWithoutExtension(experiment.Name));
                DirectoryInfo di = new DirectoryInfo(m_outputFolder);
                if (!di.Exists)
                {
                    di.Create();
                }
            }
            else
            {
                // Without directories, the experiment name becomes a prefix of every file name
                // below it.
                if (m_imageName.Length == 0)
                {
                    m_imageName = Path.GetFileNameWithoutExtension(experiment.Name);
                }
                else
                {
                    m_imageName = m_imageName + "_" + Path.GetFileNameWithoutExtension(experiment.Name);
                }

            }

            ArrayList children = experiment.GetChildrenInfo();
            Hashtable names = new Hashtable();

            foreach (DMObjectChildInfo childInfo in children)
            {
                if (m_CancelPressed)
                {
                    break;
                }

                // Each child is fetched from the data container by its element ID, and its name is
                // made unique among its siblings before it is used as a folder or file name.
                DMObject obj = DataContainerClient.Instance().GetFactory().GetElement(childInfo.ElementID);
                String filename = CheckName(childInfo.Name, names);
                String relFilename = "";
                if (obj is DMImage)
                {
                    SaveImage((DMImage)obj, filename, out relFilename);
                }
                else if (obj is DMCollection)
                {
                    SaveCollection((DMCollection)obj, filename, out relFilename);
                }
                // Only children that report a reference file are listed, each as a path relative
                // to this experiment's folder.
                if (relFilename.Length > 0)
                {
                    referenceList.Add(".\\" + relFilename);
                }
            }

            // The experiment file is written into the experiment's own folder before the original
            // folder is put back.
            GenerateXLIFExperimentFile(experiment, m_outputFolder,
                                        referenceList);
            m_outputFolder = origFolder;
        }




        protected void SaveCollection(DMCollection collection, String Name, out String Xlifname)
        {
            // Both the folder and the name prefix are saved so siblings at this level start from
            // the same state.
            String origFolder = m_outputFolder;
            String origFile = m_imageName;
            if (m_useDirectories)
            {
                m_outputFolder = Path.Combine(m_outputFolder, Name);
                DirectoryInfo di = new DirectoryInfo(m_outputFolder);
                if (!di.Exists)
                {
                    di.Create();
                }
            }
            else
            {
                if (m_imageName.Length == 0)
                {
                    m_imageName = Name;
                }
                else
                {
                    m_imageName = m_imageName + "_" + Name;
                }
            }

            ArrayList children = collection.GetChildrenInfo();
            Hashtable names = new Hashtable();
            List<String> referenceList = new List<String>();

            foreach (DMObjectChildInfo childInfo in children)
            {
                if (m_CancelPressed)
                {
                    break;
                }

                DMObject obj = DataContainerClient.Instance().GetFactory().GetElement(childInfo.ElementID);
                String filename = CheckName(childInfo.Name, names);
                String relFilename = "";
                if (obj is DMImage)
                {
                    SaveImage((DMImage)obj, filename, out relFilename);
                }
                else if (obj is DMCollection)
                {
                    SaveCollection((DMCollection)obj, filename, out relFilename);
                }
                if (relFilename.Length > 0)
                {
                    referenceList.Add(".\\" + relFilename);
                }
            }
            GenerateXLIFCollectionFile(collection, m_outputFolder,
                                       referenceList, out Xlifname);
            // The collection's folder name is prefixed so the reference reads correctly from the
            // parent folder; the parent then adds a leading ".\".
            Xlifname = Name + "\\" + Xlifname;
            m_outputFolder = origFolder;
            m_imageName = origFile;
        }



        protected void GetDimensionalInfo(DMImageDescription description)
        {
            // Builds the stride table behind the frame file names; the image must have at least
            // two dimensions, which SaveImage checks first. Example: Z with 5 elements then T with
            // 12 gives Z a stride of 1 and format "0", and T a stride of 5 and format "00".
            m_dimInfo = new DimInfo[description.NumberOfDimensions - 2];
            ulong length = 1;
            for (int i = 2; i < description.NumberOfDimensions; i++)
            {
                m_dimInfo[i - 2].accumulatedLength = length;
                m_dimInfo[i - 2].dimName = DMDimensionDescription.GetDimensionNameTagFor(description.GetDimDescription(i).DimID);
                m_dimInfo[i - 2].dimLength = description.GetDimDescription(i).NumberOfElements;
                m_dimInfo[i - 2].ToStringFormat = SuggestDimCountToStringFormat(m_dimInfo[i - 2].dimLength);
                length *= m_dimInfo[i - 2].dimLength;
            }
        }

        protected String SuggestDimCountToStringFormat(ulong NumberOfElements)
        {
            // Returns one "0" per decimal digit of the largest index, which is NumberOfElements -
            // 1: 10 elements give "0", 11 give "00", and 1 element gives "0". Zero elements give
            // an empty format string.
            String s = "";
            if (NumberOfElements > 1)
            {
                --NumberOfElements;
            }
            while (NumberOfElements > 0)
            {
                s += "0";
                NumberOfElements /= 10;
            }
            return s;
        }

        protected String FileDimName(long frameNumber)
        {
            String dimName = "";
            // A two-dimensional image has no higher dimensions, so its frames get no suffix.
            if (m_dimInfo.Length > 0)
            {
                // Walks from the outermost dimension inward, appending "_" plus the dimension tag
                // plus the zero-padded index. With Z of 5 elements and T of 3, frame 7 gets the T
                // part with index 1 first and then the Z part with index 2.
                for (int i = m_dimInfo.Length - 1; i >= 0; i--)
                {
                    long pos = (frameNumber / (long)m_dimInfo[i].accumulatedLength);
                    dimName = String.Format("{0}_{1}{2}", dimName, m_dimInfo[i].dimName, pos.ToString(m_dimInfo[i].ToStringFormat));
                    frameNumber -= (long)pos * (long)m_dimInfo[i].accumulatedLength;
                }
            }
            return dimName;

        }

        private String GenerateImageFileName(String OutputFolder, String ImageName, long index)
        {
            // The extension and any channel suffix are added later by the save routine.
            String filename = Path.Combine(OutputFolder, ImageName + FileDimName(index));
            return filename;
        }




        /// <summary>
        /// One row of the stride table: the dimension's name tag, its element count, the product of
        /// the counts of all lower dimensions, and the index padding format.
        /// </summary>
        protected struct DimInfo
        {
            public String dimName;
            public ulong dimLength;
            public ulong accumulatedLength;
            public String ToStringFormat;
        }

        /// <summary>
        /// Saves all frames of an image
        /// Manages progress display
        /// </summary>
        /// <param name="image">Image</param>
        protected void SaveImage(DMImage image, String FileName, out String XLifName)
        {
            // The finally block always reports progress as complete, even on an early return or an
            // exception.
            try
            {
                XLifName = "";
                if (image.GetImageDescription().NumberOfDimensions < 2)
                {
                    return;
                }
                // Marker state is reset for each image, so the start time, pixel size and text do
                // not carry over from the previous image.
                m_exportMarkerEntries.Reset();

                DMImageDescription imgDesc = image.GetImageDescription();

                m_imageChannelTimes = new List<ArrayList>();
                for (int i = 0; i < imgDesc.NumberOfChannels; i++)
                {
                    ArrayList ch = image.GetTimeStampList(i, new Hashtable(), EDimIdentifier.DIM_ID_UNKNOWN);
                    m_imageChannelTimes.Add(ch);
                }
                // Marker times are measured from the first timestamp of channel 0; this line
                // requires at least one channel.
                if (m_imageChannelTimes[0].Count > 0)
                {
                    DateTime startTime = (DateTime)m_imageChannelTimes[0][0];
                    m_exportMarkerEntries.StartTime = startTime;
                }


                // The prefix is saved so the next sibling is not named after this image.
                String oriName = m_imageName;
                if (m_imageName.Length == 0)
                {
                    m_imageName = FileName;
                }
                else
                {
                    m_imageName = m_imageName + "_" + FileName;
                }

                FrameFilter frameContainer = new FrameFilter();
                frameContainer.InputImage = image;

                GetDimensionalInfo(image.GetImageDescription());
                m_ManagedProgress = 0;
                // Each frame advances the progress value by one over the frame count, so 4 frames
                // advance it by 0.25 each.
                m_ManagedProgressStep = 1.0 / frameContainer.GetFrameCount();
                m_progressDisplay.Set(0);
                SubjectManager.Update();
                // Pumping paint events here lets the progress display redraw while this
                // long-running export continues.
                WindowsAPI.DoPaintEvents();

                if (imgDesc.HasDimension(EDimIdentifier.DIM_ID_X))
                {
                    DMDimensionDescription currentDim = imgDesc.GetDimDescription(EDimIdentifier.DIM_ID_X);
                    // The pixel size is the physical width divided by the pixel count, for example
                    // 1e-4 m over 1000 pixels gives 1e-7 m. The scale bar is hidden unless the
                    // unit is exactly "m".
                    m_exportMarkerEntries.PixelSize = currentDim.Length / currentDim.NumberOfElements;
                    m_exportMarkerEntries.ImageWidth = frameContainer.GetFrameSize().Width;
                    m_exportMarkerEntries.Hide = ((currentDim.Unit.CompareTo("m") != 0));

                }

                // When both spatial dimensions are present, this block runs after the X block and
                // its values replace the ones set there.
                if (imgDesc.HasDimension(EDimIdentifier.DIM_ID_SPATIAL_HORIZONTAL) &&
                   imgDesc.HasDimension(EDimIdentifier.DIM_ID_SPATIAL_VERTICAL))

                {
                    DMDimensionDescription currentDim = imgDesc.GetDimDescription(EDimIdentifier.DIM_ID_SPATIAL_HORIZONTAL);

                    m_exportMarkerEntries.PixelSize = currentDim.Length / currentDim.NumberOfElements;
                    m_exportMarkerEntries.ImageWidth = frameContainer.GetFrameSize().Width;
                    m_exportMarkerEntries.Hide = ((currentDim.Unit.CompareTo("m") != 0));
                }

                PrepareAnnotations(image);
                // ASCII export skips the LUT legends and the XML metadata.
                if (!(this is ASCIIExportFilter))
                {
                    for (int i = 0; i < imgDesc.NumberOfChannels; i++)
                    {
                        LUTSetting setting = new LUTSetting(imgDesc.GetChannelDescription(i));
                        LUT lut = LUTRepository.Instance.GetLUT(setting.ImageLUT);
                        // The legend is 200 by 500 pixels: the LUT strip fills the left 100
                        // pixels, and the range labels sit at the right, with the maximum at the
                        // top and the minimum at the bottom.
                        Bitmap lutBitmap = lut.GetBitmap(
                                new System.Drawing.Size(100, 500),
                                true);
                        Bitmap bmap = new Bitmap(200, 500);
                        Graphics g = Graphics.FromImage(bmap);
                        g.DrawImageUnscaled(lutBitmap, new Point(0, 0));
                        Font font = new Font("Arial", 12);
                        SolidBrush brush = new SolidBrush(Color.Black);

                        // Both range ends stay zero when the image has no active LUT setting for
                        // this channel, so both labels then read 0.
                        double[] scaling = new double[2];

                        LUTSetting[] active = LUTRepository.Instance.GetLUTSettings(image.ElementID);
                        if (active.Length > i)
                        {
                            scaling[0] = active[i].RangeBegin;
                            scaling[1] = active[i].RangeEnd;
                        }
                        // The labels map the fractional LUT range to raw intensities: at 8-bit
                        // resolution with a range of 0.2 to 0.8, (255·0.8) gives 204 and (255·0.2)
                        // gives 51.
                        int maxValue = (int)(((1 << (int)imgDesc.GetChannelDescription(i).Resolution) - 1) * scaling[1]);
                        int minValue = (int)(((1 << (int)imgDesc.GetChannelDescription(i).Resolution) - 1) * (scaling[0]));

                        g.DrawString(maxValue.ToString(), font, brush, new Point(100, 0));
                        g.DrawString(minValue.ToString(), font, brush, new Point(100, 480));


                        String filename = Path.Combine(m_outputFolder, String.Format("{0}ch{1}LUT.tif", m_imageName, i));
                        bmap.Save(filename);
                    }

                    // The metadata file consists of an XML declaration followed by the image's own
                    // XML.
                    String exporterInfo = "<?xml version=\"1.0\"?>\r\n";
                    exporterInfo += image.GetXMLAsString();

                    String finfopath = Path.Combine(m_outputFolder, m_imageName + ".xml");

                    FileStream fStreamInfo = new FileStream(finfopath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    StreamWriter swInfo = new StreamWriter(fStreamInfo);
                    swInfo.Write(exporterInfo);
                    swInfo.Flush();
                    fStreamInfo.Close();
                }
                if (m_PropertiesSaver != null)
                {
                    try
                    {
                        m_PropertiesSaver(image.ElementID, m_outputFolder, m_imageName + "_Properties");
                    }
                    catch (Exception e)
                    {
                        DebugTracer dbg = new DebugTracer();
                        dbg.Write(e);
                        dbg.Trace();
                    }
                }

                // The overwrite answer is cleared here, so each image asks again about existing
                // files.
                m_OverrideFiles = false;

                // DICOM export passes the whole image to the save routine in one call, with no
                // frame loop, plugins or XLIF file, and returns with the name prefix still
                // changed.
                if (this is DICOMExportFilter)
                {
                    m_ImageSaver(image, Path.Combine(m_outputFolder, m_imageName), (int)frameContainer.GetFrameCount(), new List<SFrameInfo>());
                    m_progressDisplay.Set(1.0);
                    SubjectManager.Update();
                    WindowsAPI.DoPaintEvents();
                    return;
                }
                else
                {
                    List<SFrameInfo> FrameInfoList = new List<SFrameInfo>();

                    for (long i = 0; i < frameContainer.GetFrameCount(); i++)
                    {
                        if (m_CancelPressed)
                        {
                            break;
                        }
                        try
                        {
                            // The frame text is set before the save routine runs, because that
                            // routine draws the markers.
                            m_exportMarkerEntries.Text = CreateFrameDescription(image, i);
                            IImage img = frameContainer.GetFrame(i);
                            String FileN = GenerateImageFileName(m_outputFolder, m_imageName, i);
                            List<SFrameInfo> frameInfo = new List<SFrameInfo>();
                            m_ImageSaver(img, FileN, (int)i, frameInfo);
                            foreach (SFrameInfo info in frameInfo)
                            {
                                String FName = info.FileName;
                                // Frame file names recorded in the list are rewritten relative to
                                // the output folder. This works because SFrameInfo is a class, so
                                // changing info inside the foreach changes the entries in the
                                // list.
                                if (FName.Contains(m_outputFolder))
                                {
                                    FName = FName.Replace(m_outputFolder, ".\\");
                                }
                                info.FileName = FName;
                            }

                            FrameInfoList.AddRange(frameInfo);

                            // Now call export plugins, i. e. classified image export
                            int no = 0;
                            foreach (FilterPlugin plugin in FilterPlugins)
                            {
                                if (plugin != null)
                                {
                                    no++;
                                    // The plugin's filter processes the current frame, and its
                                    // output is saved beside the frame with the plugin label as a
                                    // suffix; its frame info is not recorded.
                                    ImageFilter filter = (ImageFilter)plugin.Filter;
                                    filter.InputImage = img;
                                    plugin.Filter.GenerateOutputData();

                                    m_ImageSaver(plugin.Filter.OutputImage, FileN + plugin.Label, (int)i, new List<SFrameInfo>());
                                }
                            }

                            m_ManagedProgress += m_ManagedProgressStep;
                            // Progress is rounded to two decimals: after the first of 3 frames,
                            // 0.3333·100 + 0.5 = 33.83 is truncated to 33, giving 0.33.
                            m_progressDisplay.Set(((int)(m_ManagedProgress * 100 + 0.5)) / 100.0);
                            SubjectManager.Update();
                            WindowsAPI.DoPaintEvents();
                        }
                        catch (Exception e)
                        {
                            DebugSystem.Trace(e.ToString());
                            // A failure on any frame shows an error message once and sets the
                            // cancel flag, so the loop stops at the next frame and the remaining
                            // siblings are skipped.
                            m_CancelPressed = true;
                            LMSMessageBox.Show(ResObj.Instance.GetString("ID_Export_File_Error"), ResObj.Instance.GetString("ID_Export_File_Error_Title"),
                                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    // The XLIF hook gets the relative file name and byte offset of every saved
                    // frame channel.
                    GenerateXLIFImageFile(image, m_outputFolder,
                                          FrameInfoList, out XLifName);
                }
                m_imageName = oriName;
            }
            finally
            {
                m_progressDisplay.Set(1.0);
                SubjectManager.Update();
                WindowsAPI.DoPaintEvents();
            }
        }


        protected virtual void GenerateXLIFImageFile(DMImage image, String Folder, List<SFrameInfo> FrameInfoList, out String XLifName)
        {
            // These XLIF hooks do nothing here; the empty image name means a parent adds no
            // reference for an image.
            XLifName = "";
        }

        protected virtual void GenerateXLIFCollectionFile(DMCollection Col, String Folder, List<String> ReferenceList, out String XLifName)
        {
            XLifName = "";
        }

        protected virtual void GenerateXLIFExperimentFile(DMExperiment Exp, String Folder, List<String> ReferenceList)
        {
        }

        /// <summary>
        /// Clears the shared annotation set from the ROI repository and refills it with the ROIs
        /// stored in the image's annotation attachment, so any earlier contents of that set are
        /// lost.
        /// </summary>
        private CommonDataStructures.ROIs.ROISet LoadAnnotations(DMImage image)
        {
            // Load the annotation roi set and fill it with the annotations stored at the image
            CommonDataStructures.ROIs.ROISet storedAnnoSet =
                ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_Annotation);

            storedAnnoSet.Clear();

            AnnotationsAttachment annoAttachment = new AnnotationsAttachment();
            if (image != null)
            {
                image.GetAttachment(annoAttachment);
                if (annoAttachment.AnnotationArray != null && annoAttachment.AnnotationArray.Count > 0)
                {
                    String setName = storedAnnoSet.ID.ToString();
                    foreach (SingleROI roi in annoAttachment.AnnotationArray)
                    {
                        String name = roi.Name;
                        System.Drawing.Color c = roi.ROIColor;
                        // The name and color read before Add are assigned again afterwards, and
                        // then the name is cleared.
                        storedAnnoSet.Add(roi);
                        roi.Name = name;
                        roi.ROIColor = c;
                        float min = roi.Transformation.Translation.X;
                        float max = roi.Transformation.Translation.Y;

                        roi.Name = "";
                    }
                }
            }
            return storedAnnoSet;
        }


        private void PrepareAnnotations(DMImage image)
        {
            // With no stored annotations and no export set, the existing graphics list is left as
            // it is.
            if (!m_useStoredAnnotations && ExportROISet == null)
            {
                return;
            }
            DMImageDescription img = image.GetImageDescription();
            DMDimensionDescription dim = img.GetDimDescription(0);

            // The previous image's graphics are disposed before new ones are built, because this
            // class owns them.
            while (m_roiGraphics.Count > 0)
            {
                GraphicsObjectBase gob = (GraphicsObjectBase)m_roiGraphics[0];
                m_roiGraphics.RemoveAt(0);
                gob.Dispose();
            }

            bool validScaleBar = true;
            DMImageDescription desc = image.GetImageDescription();
            // For RGB images the scale bar is kept only when the horizontal unit is metres.
            if (desc.IsRGBImage())
            {
                validScaleBar &= (desc.GetDimDescription(0).Unit.CompareTo("m") == 0);
            }

            CommonDataStructures.ROIs.ROISet storedAnnoSet = null;
            CommonDataStructures.ROIs.ROISet storedScaleBarSet = null;

            if (m_useStoredAnnotations)
            {
                storedAnnoSet = LoadAnnotations(image);

                if (validScaleBar)
                {
                    storedScaleBarSet = ROIRepository.Instance.GetROISet(ROIRepository.ROISetIDScaleBar);
                }
            }


            // Maps physical coordinates onto the pixel grid: the world rectangle is derived from
            // each axis's origin and length, and the drawing area is the image size in pixels with
            // the origin at the top left.
            CommonDataStructures.ScaleTransform scale = new CommonDataStructures.ScaleTransform();
            DMDimensionDescription dimY = img.GetDimDescription(1);
            scale.WorldCoordinates = new RectangleF(
                (float)(-desc.GetDimDescription(0).Origin - desc.GetDimDescription(0).Length / 2.0),
                (float)(desc.GetDimDescription(1).Origin - desc.GetDimDescription(1).Length / 2.0),
                (float)desc.GetDimDescription(0).Length,
                (float)desc.GetDimDescription(1).Length);
            scale.YStart = CommonDataStructures.EnumYOrigin.TopLeft;
            scale.m_DrawingArea = new RectangleF(
                0, 0, (float)dim.NumberOfElements, (float)dimY.NumberOfElements);

            // Graphics are added as scale bar, stored annotations, then export ROIs. The save
            // routines draw the list in reverse, so the scale bar ends up on top.
            if (storedScaleBarSet != null && storedScaleBarSet.Count > 0)
            {
                foreach (CommonDataStructures.ROIs.ROI roi in storedScaleBarSet)
                {
                    GraphicsObjectBase gob = ROIGraphicsObjectConverter.ROIToGraphicsObject(roi);
                    gob.Transformation = scale;
                    m_roiGraphics.Add(gob);
                }
            }

            if (storedAnnoSet != null && storedAnnoSet.Count > 0)
            {
                foreach (CommonDataStructures.ROIs.ROI roi in storedAnnoSet)
                {
                    GraphicsObjectBase gob = ROIGraphicsObjectConverter.ROIToGraphicsObject(roi);
                    gob.Transformation = scale;
                    m_roiGraphics.Add(gob);
                }
            }


            if (ExportROISet != null && ExportROISet.Count > 0)
            {
                foreach (CommonDataStructures.ROIs.ROI roi in ExportROISet)
                {
                    GraphicsObjectBase gob = ROIGraphicsObjectConverter.ROIToGraphicsObject(roi);
                    gob.Transformation = scale;
                    m_roiGraphics.Add(gob);
                }
            }
        }

        /// <summary>
        /// Saves each channel of an image to a separate bitmap
        /// </summary>
        /// <param name="image">Image</param>
        /// <param name="fileName">The filename for the bitmap</param>
        protected void SaveDiscreteImage(
            IImage image, String fileName, int frameNumber, List<SFrameInfo> FrameInfoList)
        {
            String FileN = "";
            DMImageDescription desc = image.GetImageDescription();
            // For a sub-image, its memory offset is added to each channel's own offset in the
            // frame info.
            ulong subImageOffset = (ulong)(image is SubImage ? ((SubImage)image).GetMemoryOffset() : 0);
            m_bitmapConverter.InputImage = image;
            BitmapFilter.ParameterSet parameter = m_bitmapConverter.Parameters;
            int noChannels = desc.NumberOfChannels;
            // An RGB channel spans three components, so the channel count is divided by three.
            if (desc.IsRGBImage())
            {
                noChannels /= 3;
            }
            for (int i = 0; i < noChannels; i++)
            {
                FileN = String.Format("{0}_ch{1}.{2}", fileName, i.ToString("00"), m_fileExtension);
                if (CheckFileOverwrite(FileN))
                {
                    // The mask selects the components of one channel: for RGB, channel 1 gives 7
                    // << 3 = 56, which covers components 3 to 5; otherwise channel 2 gives 1 << 2
                    // = 4.
                    parameter.ChannelBitMask = (UInt32)(desc.IsRGBImage() ? (7 << i * 3) : 1 << i);
                    m_bitmapConverter.Parameters = parameter;
                    using (Bitmap bmap = m_bitmap = m_bitmapConverter.GetBitmapKillBuffer())
                    {
                        if (m_roiGraphics.Count > 0)
                        {
                            using (Graphics g = Graphics.FromImage(m_bitmap))
                            {
                                // Drawn in reverse insertion order, as in SaveOverlayedImage.
                                for (int j = (m_roiGraphics.Count - 1); j >= 0; j--)
                                {
                                    GraphicsObjectBase gob = (GraphicsObjectBase)m_roiGraphics[j];
                                    gob.Draw(g);
                                }
                            }
                        }
                        SFrameInfo info = new SFrameInfo();
                        info.FileName = FileN;
                        // The offset uses the channel's first component for RGB (index 3·i) and
                        // the channel itself otherwise.
                        info.Offset = subImageOffset + desc.GetChannelDescription(desc.IsRGBImage() ? 3 * i : i).MemoryOffset.BytesInc;
                        FrameInfoList.Add(info);

                        if (m_useShowMarkers)
                        {
                            try
                            {
                                // Each channel uses its own timestamp list; a frame beyond that
                                // list gets DateTime.MinValue as its marker time.
                                if (frameNumber < m_imageChannelTimes[i].Count)
                                {
                                    m_exportMarkerEntries.ImageTime = (DateTime)m_imageChannelTimes[i][frameNumber];
                                }
                                else
                                {
                                    m_exportMarkerEntries.ImageTime = DateTime.MinValue;
                                }

                                m_exportMarkerEntries.DrawToBitmap(m_bitmap);
                            }
                            catch (Exception ex)
                            {
                                DebugTracer dbg = new DebugTracer();
                                dbg.Write(ex);
                                dbg.Trace();
                            }
                        }

                        // The bitmap is saved after the graphics and markers are drawn, and before
                        // the using block disposes it.
                        bmap.Save(FileN, m_imageCodecInfo, m_encoderParameters);
                    }
                }
            }
        }

        /// <summary>
        /// Saves an image to bitmap
        /// </summary>
        /// <param name="image">Image</param>
        /// <param name="fileName">The filename for the bitmap</param>
        protected void SaveOverlayedImage(
            IImage image, String fileName, int frameNumber, List<SFrameInfo> FrameInfoList)
        {
            m_bitmapConverter.InputImage = image;
            // All channels go into one file named after the frame, with the extension added here
            // before the overwrite check.
            fileName = fileName + "." + m_fileExtension;
            if (!CheckFileOverwrite(fileName))
            {
                return;
            }
            using (Bitmap bmap = m_bitmap = m_bitmapConverter.GetBitmapKillBuffer())
            {

                // A null bitmap from the converter is reported to the user as an image too large
                // to export, and nothing is written for this frame.
                if (m_bitmap != null)
                {
                    if (m_roiGraphics.Count > 0)
                    {
                        using (Graphics g = Graphics.FromImage(m_bitmap))
                        {
                            for (int i = (m_roiGraphics.Count - 1); i >= 0; i--)
                            {
                                // A failure while drawing one graphic is logged, and the remaining
                                // graphics are still drawn.
                                try
                                {
                                    GraphicsObjectBase gob = (GraphicsObjectBase)m_roiGraphics[i];
                                    gob.Draw(g);
                                }
                                catch (Exception e)
                                {
                                    DebugTracer dbg = new DebugTracer();
                                    dbg.Write(e);
                                    dbg.Trace();
                                }
                            }
                        }
                    }
                    if (m_useShowMarkers)
                    {
                        try
                        {
                            int i = frameNumber;
                            // The overlay's marker time comes from channel 0's timestamps only.
                            if (i < m_imageChannelTimes[0].Count)
                            {
                                m_exportMarkerEntries.ImageTime = (DateTime)m_imageChannelTimes[0][i];
                            }
                            else
                            {
                                m_exportMarkerEntries.ImageTime = DateTime.MinValue;
                            }


                            m_exportMarkerEntries.DrawToBitmap(m_bitmap);
                        }
                        catch (Exception ex)
                        {
                            DebugTracer dbg = new DebugTracer();
                            dbg.Write(ex);
                            dbg.Trace();
                        }
                    }
                    m_bitmap.Save(fileName, m_imageCodecInfo, m_encoderParameters);
                }
                else
                {
                    LMSMessageBox.Show(ResObj.Instance.GetString("ID_ImageExportFilter_MsgBox_ToLarge"));
                }
            }
        }

        /// <summary>
        /// Gets the image encoder for a mime type
        /// </summary>
        /// <param name="mimeType">Mime type</param>
        /// <returns>The encoder, or null if none matches.</returns>
        public static ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            // Returns the first GDI+ encoder whose MIME type matches exactly (case-sensitive), for
            // example "image/tiff", or null if none matches.
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (int j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                {
                    return encoders[j];
                }
            }
            return null;
        }

        /// <summary>
        /// Describes one saved file for the XLIF hooks: its path, made relative after saving, and
        /// the byte offset of its channel data. It is a class so entries can be updated in place.
        /// </summary>
        protected class SFrameInfo
        {
            public string FileName;
            public ulong Offset;

            public SFrameInfo()
            {
            }
        }

        /// <summary>
        /// Signature shared by SaveOverlayedImage and SaveDiscreteImage; the routine adds the files
        /// it writes to FrameInfoList.
        /// </summary>
        protected delegate void SaveImageHandler(IImage image, string fileName, int frameNumber, List<SFrameInfo> FrameInfoList);

        public virtual void Dispose()
        {
            // Each field is set to null after disposal, so a second Dispose call skips it.
            if (m_encoderParameters != null)
            {
                m_encoderParameters.Dispose();
                m_encoderParameters = null;
            }

            if (m_bitmapConverter != null)
            {
                m_bitmapConverter.Dispose();
                m_bitmapConverter = null;
            }

            if (m_roiGraphics != null)
            {
                // Owned graphics are removed and disposed one at a time, which leaves the list
                // empty.
                while (m_roiGraphics.Count > 0)
                {
                    GraphicsObjectBase gob = (GraphicsObjectBase)m_roiGraphics[0];
                    m_roiGraphics.RemoveAt(0);
                    gob.Dispose();
                }
            }
        }

        protected void AddMarker(Bitmap bmap)
        {

        }

    }
}
