/*
 * Finds tissue sections in the image DCImageID and turns the largest one into a tracking offset.
 * The image is converted to a bitmap and binarised with an adaptive threshold of ThresholdValue.
 * It is then closed and opened with a 7x7 circle and split into image objects. The object with the
 * largest bounding box sets the shared MatrixRoi before any filtering. Small and boundary objects
 * are then optionally disabled, features are attached to every object, and the largest-area
 * object, if still enabled, yields Result as a packed X/Y offset adjusted by the matrix screener's
 * revert and flip settings. Errors are only traced and the command always returns true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using SoftwarePatterns;
using TaldeVel;
using ImageProcessing;
using WeldeRix;
using GUISubject.Interfaces;

namespace GUISubject.Commands
{
	public class Command_ObjectTracking : Command
	{
		/// <summary>
		/// Data-manager ID of the image to analyse; elements that are not DMImage are ignored.
		/// </summary>
		public int DCImageID;
		/// <summary>
		/// Packed offset with X in the upper 16 bits and Y in the lower 16; left unchanged when
		/// there is no image, no bitmap or no detected object.
		/// </summary>
		public int Result;
		/// <summary>
		/// Parameter handed to the adaptive threshold.
		/// </summary>
		public int ThresholdValue = 9;
        /// <summary>
        /// Pixel limit used when SmallObjectsDisabled is set: an object narrower or shorter than
        /// this is disabled.
        /// </summary>
        public int SmallObjectSize = 10;
        public bool SmallObjectsDisabled;
        public bool BoundaryObjectsDisabled;
	    /// <summary>
	    /// Supplies the axis revert and XY flip settings applied in GetTrackingOffset.
	    /// </summary>
	    private IMatrixScreener matrixScreener;

        public Command_ObjectTracking(IMatrixScreener matrixScreener)
	    {
	        this.matrixScreener = matrixScreener;
	    }

        protected override bool DoCommand()
		{
			try
			{
				DMObject element = DataManager.Instance.Factory.GetElement(DCImageID);
				if (element==null)
					throw new DMException(0);

                DMImage image = element as DMImage;
			    if (image != null)
			    {
			        DetectTissueSections(image);
			    }
			}
			catch (Exception e)
			{
				DebugTracer Trc = new DebugTracer();
				Trc.Write(e);
				Trc.Trace();
			}

			return true;
		}

        /// <summary>
        /// Returns the highlighted tree element as a DMImage, or null when nothing is highlighted,
        /// the lookup fails (traced) or the element is not an image.
        /// </summary>
        private DMImage GetExpTreeSelectedElement()
        {
            ExpTreeSubjectNode node = ExpTreeSubjectNode.Instance;
            int iElementID = (int)node.HighlightedElementID.Get();

            if (iElementID != 0)
            {
                DMObject dmObj = null;
                try
                {
                    dmObj = DataManager.Instance.Factory.GetElement(iElementID);
                }
                catch (DMException dmE)
                {
                    DebugTracer dmTracer = new DebugTracer();
                    dmTracer.Write(dmE);
                    dmTracer.Trace();
                }

                if (dmObj != null)
                {
                    return dmObj as DMImage;
                }
            }

            return null;
        }

		#region Disabling of Image Objects

				/// <summary>
				/// Either dimension below the limit disables the object. For example, with a limit
				/// of 10, a 12x8 object is disabled. Disabled objects stay in the array.
				/// </summary>
				private void DisableSmallObjects(ref ALRATO.IA.Measurement.ImageObject[] io, int SmallObjectSize)
		        {
					//remove the small objects
					for (int i = 0; i < io.Length; i++)
					{
						if (io[i].ImgObject.Width < SmallObjectSize || io[i].ImgObject.Height < SmallObjectSize)
							io[i].ImgEnabled = false;				
					}
		        }

        /// <summary>
        /// Writes a binary image only for objects still enabled after filtering.
        /// </summary>
        private void SaveSubImages(ref ALRATO.IA.Measurement.ImageObject[] io, string path, string prefix)
        {
            for (int i = 0; i < io.Length; i++)
            {
                if (io[i].ImgEnabled)
                    io[i].SaveBinImage(path, prefix);
            }            
        }

                /// <summary>
                /// Stores eight features on every object and returns the one with the largest Area
                /// feature. Because the comparison is strict, the first of equal areas wins, and
                /// index 0 is used if all areas are 0. A disabled largest object yields null rather
                /// than the next largest. The array must not be empty, which DetectTissueSections
                /// checks.
                /// </summary>
                private ALRATO.IA.Measurement.ImageObject GetTrackingObject(ref ALRATO.IA.Measurement.ImageObject[] io)
		        {
					//find index of object with largest size
                    ALRATO.IA.Feature.IFeature AreaFeatureObject = new ALRATO.IA.Feature.Area();
                    ALRATO.IA.Feature.IFeature XMin = new ALRATO.IA.Feature.XMin();
                    ALRATO.IA.Feature.IFeature XMax = new ALRATO.IA.Feature.XMax();
                    ALRATO.IA.Feature.IFeature YMin = new ALRATO.IA.Feature.YMin();
                    ALRATO.IA.Feature.IFeature YMax = new ALRATO.IA.Feature.YMax();
                    ALRATO.IA.Feature.IFeature Width = new ALRATO.IA.Feature.Width();
                    ALRATO.IA.Feature.IFeature Height = new ALRATO.IA.Feature.Height();
                    ALRATO.IA.Feature.IFeature FCPX = new ALRATO.IA.Feature.FCPX();

                    ArrayList objectFeatures = new ArrayList();
				    int iResult = 0;
				    double currentArea = 0;
				
				    for (int i = 0; i < io.Length; i++)
				    {
				        // collect features of the object
				        objectFeatures.Add(new ALRATO.IA.Feature.FeatureObject(ALRATO.IA.FSFEATURE.Area, AreaFeatureObject.Compute(ref io[i]).FeatureValue));
				        objectFeatures.Add(new ALRATO.IA.Feature.FeatureObject(ALRATO.IA.FSFEATURE.XMin, XMin.Compute(ref io[i]).FeatureValue));
				        objectFeatures.Add(new ALRATO.IA.Feature.FeatureObject(ALRATO.IA.FSFEATURE.XMax, XMax.Compute(ref io[i]).FeatureValue));
				        objectFeatures.Add(new ALRATO.IA.Feature.FeatureObject(ALRATO.IA.FSFEATURE.YMin, YMin.Compute(ref io[i]).FeatureValue));
				        objectFeatures.Add(new ALRATO.IA.Feature.FeatureObject(ALRATO.IA.FSFEATURE.YMax, YMax.Compute(ref io[i]).FeatureValue));
				        objectFeatures.Add(new ALRATO.IA.Feature.FeatureObject(ALRATO.IA.FSFEATURE.Width, Width.Compute(ref io[i]).FeatureValue));
				        objectFeatures.Add(new ALRATO.IA.Feature.FeatureObject(ALRATO.IA.FSFEATURE.Height, Height.Compute(ref io[i]).FeatureValue));
				        objectFeatures.Add(new ALRATO.IA.Feature.FeatureObject(ALRATO.IA.FSFEATURE.FCP, FCPX.Compute(ref io[i]).FeatureValue));

				        double ia = AreaFeatureObject.Compute(ref io[i]).FeatureValue;
				        if (currentArea < ia)
				        {
				            currentArea = ia;
				            iResult = i;
				        }

				        // A copy is stored because the same list is cleared and reused for the
				        // next object.
				        io[i].ImgFeatures = (ArrayList)objectFeatures.Clone();
                        objectFeatures.Clear();
				    }
				
					return io[iResult].ImgEnabled ? io[iResult] : null;
		        }

                /// <summary>
                /// Disables objects whose bounding box touches any image edge. For example, in a
                /// 512-pixel-wide image an object at X=500 with width 12 ends at 512 and is
                /// disabled.
                /// </summary>
                private void DisableBoundaryObjects(ref ALRATO.IA.Measurement.ImageObject[] io, Bitmap bm)
		        {
                    ALRATO.IA.ILUT lut = new ALRATO.IA.LUT.NewLUT(ALRATO.IA.BELVIREX.binLUT);
                    Bitmap bModified = lut.Set((Bitmap)bm.Clone());
                    for (int i = 0; i < io.Length; i++)
                    {
		                // test if object lies at the boundary of the image		
		                Point pLocMin = io[i].ImgLocation;
                        // Exclusive far corner, so touching the right or bottom edge makes it
                        // equal to the image width or height.
                        Point pLocMax = new Point(io[i].ImgLocation.X + io[i].ImgObject.Width, io[i].ImgLocation.Y + io[i].ImgObject.Height);
		                //check locantion max

		                if (pLocMin.X == 0 || pLocMin.Y == 0 || pLocMax.X == bModified.Width || pLocMax.Y == bModified.Height)
			                io[i].ImgEnabled = false;			
                    }
		        }

		#endregion

		#region Preprocessing of Image

		private Bitmap DMImageToBitmap(DMImage image)
		        {
                    ImageProcessing.BitmapFilter bitmapFilter = new ImageProcessing.BitmapFilter();
                    bitmapFilter.InputImage = image;
                    return bitmapFilter.GetBitmap();
		        }

		#endregion

		#region Calculation of Tracking Offset

                /// <summary>
                /// Offset of the object's top-left corner from the top-left it would have if
                /// centred in the bitmap. Example: in a 512x512 bitmap, a 100x60 object at (50,100)
                /// has centred position (206,226), giving offsets (-156,-126) before revert and
                /// flip. A null object returns 0, the same as a zero offset.
                /// </summary>
                private int GetTrackingOffset(ref ALRATO.IA.Measurement.ImageObject io, Bitmap bm)
		        {
					if (io!=null)
					{
                        Rectangle workingArea = new Rectangle(new Point(0, 0), new Size(bm.Width, bm.Height));
                        Rectangle curRect = new Rectangle(io.ImgLocation, io.ImgObject.Size);

                        Point feedBackP = io.ImgLocation;
                        Point workingCenterP = new Point((workingArea.Width - curRect.Width) / 2, (workingArea.Height - curRect.Height) / 2);

                        int offsetX = matrixScreener.TrackXRevert ? -(feedBackP.X - workingCenterP.X) : (feedBackP.X - workingCenterP.X);
                        int offsetY = matrixScreener.TrackYRevert ? -(feedBackP.Y - workingCenterP.Y) : (feedBackP.Y - workingCenterP.Y);

                        // The swap comes after any negation, so revert flags refer to the image
                        // axes and not the swapped ones.
                        if (matrixScreener.TrackXYFlipped)
                            WeldeRix.Swapper<int>.Swap(ref offsetX, ref offsetY);

                        // Shift binds tighter than & and |, so X fills the upper 16 bits and Y's
                        // low 16 bits (two's complement for negatives) fill the lower half.
                        return offsetX << 16 | offsetY & 0x0ffff;
					}
					else
					{
						return 0;
					}
		        }

		#endregion

        /// <summary>
        /// Sorts a copy by bounding-box area (width times height), largest first, and publishes the
        /// largest box as MatrixRoi. An empty array makes the [0] access throw, which the catch
        /// turns into Rectangle.Empty.
        /// </summary>
        private void UpdateTrackingRegion(ALRATO.IA.Measurement.ImageObject[] io)
		{
		    try
		    {
		        List<ALRATO.IA.Measurement.ImageObject> imgObjList = new List<ALRATO.IA.Measurement.ImageObject>();
		        imgObjList.AddRange(io);
		        imgObjList.Sort(delegate(ALRATO.IA.Measurement.ImageObject i1, ALRATO.IA.Measurement.ImageObject i2)
		                            {
		                                return (i2.ImgObject.Width*i2.ImgObject.Height).CompareTo(i1.ImgObject.Width*i1.ImgObject.Height);
		                            }
		            );
                GUISubjectNode.Instance.MatrixRoi.Value = new Rectangle(imgObjList[0].ImgLocation.X, imgObjList[0].ImgLocation.Y, imgObjList[0].ImgObject.Width, imgObjList[0].ImgObject.Height);	
		    }
		    catch (Exception e)
		    {
                DebugTracer Trc = new DebugTracer();
                Trc.Write(e);
                Trc.Trace();

		        GUISubjectNode.Instance.MatrixRoi.Value = Rectangle.Empty;
		    }
		}

		#region TissueSection

		private void DetectTissueSections(DMImage image)
		{
		    Bitmap bm = DMImageToBitmap(image);
		    if (bm != null)
		    {
                ALRATO.IA.Threshold.IThreshold threshold = new ALRATO.IA.Threshold.Adaptive(ThresholdValue);

		        Bitmap binaryMap = threshold.Apply(bm);

                // Closing then opening with the same 7x7 circle first fills small gaps inside
                // sections and then removes specks smaller than the element.
                ALRATO.IA.IMorphology closeR = new ALRATO.IA.Morphology.Close(new ALRATO.IA.SE.Circle7x7().Set());
                ALRATO.IA.IMorphology openR = new ALRATO.IA.Morphology.Open(new ALRATO.IA.SE.Circle7x7().Set());
		        Bitmap closedMap = closeR.Set(binaryMap);
		        Bitmap openedMap = openR.Set(closedMap);

                ALRATO.IA.Measurement.IImageObjectGenerator imgGen = new ALRATO.IA.Measurement.ExtractImageObjects();
                ALRATO.IA.Measurement.ImageObject[] iObjects = imgGen.Apply(openedMap);

                // Runs before filtering, so the region can come from an object that is disabled
                // afterwards.
                UpdateTrackingRegion(iObjects);
                if (iObjects.Length > 0)
                {
                    if (SmallObjectsDisabled)
                        DisableSmallObjects(ref iObjects, SmallObjectSize);
                    if (BoundaryObjectsDisabled)
                        DisableBoundaryObjects(ref iObjects, openedMap);
                    ALRATO.IA.Measurement.ImageObject trackingObject = GetTrackingObject(ref iObjects);
                    Result = GetTrackingOffset(ref trackingObject, bm);
                }
            }
		}

		#endregion
	}
}
