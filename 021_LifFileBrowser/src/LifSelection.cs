/*
 * Holds the user's filter settings for browsing LIF file contents as named subject entries and
 * decides, element by element, whether an experiment, collection or image passes them.
 * CheckElement is the core: it applies the date range to every element, then size and name tests
 * to experiments, a name test to collections, and the remaining image tests to everything else. It
 * returns whether the element passes and, through KeepAsParent, whether it should stay in the tree
 * as a container. CheckParentCollections and CheckElement call each other so that a collection
 * name match on an ancestor counts for its descendants, and Reset and IsFilterSet both work
 * against the defaults set in Reset.
 */
using System;

using SoftwarePatterns;

using LifFileReader;
using TaldeVel;

namespace LifFileBrowser
{
    /// <summary>
    /// Each public field is created in the constructor through m_Subject.CreateEntry with a name
    /// and a start value, and the filter code reads and writes only its Value.
    /// </summary>
    internal class LifSelection : SubjectNode
    {
        /// <summary>
        /// Prefix that an experiment's file name must start with, compared ignoring case in
        /// CheckExperiment; the empty default lets every file through.
        /// </summary>
        public ITSubjectEntry<string> SubFolder;

        /// <summary>
        /// The date bounds only take effect while their Use flag is true; CheckElement compares
        /// them with each element's own time stamps.
        /// </summary>
        public ITSubjectEntry<bool> UseDateAfter;
        public ITSubjectEntry<DateTime> DateAfter;

        public ITSubjectEntry<bool> UseDateBefore;
        public ITSubjectEntry<DateTime> DateBefore;

        /// <summary>
        /// SearchNameCheckOption picks which text FullTextNameSearch is matched against; the other
        /// three options switch their size or voxel test off while set to eNone.
        /// </summary>
        public ITSubjectEntry<ESearchNameCheck> SearchNameCheckOption;
        public ITSubjectEntry<ELifFileSizeCheck> FileSizeCheckOption;
        public ITSubjectEntry<EImageSizeCheck> ImageSizeCheckOption;
        public ITSubjectEntry<ELifVoxelTypeCheck> VoxelTypeOption;

        /// <summary>
        /// Byte thresholds for the size options: FileSize is compared with an experiment's
        /// WholeMemorySize, ImageSize with an element's MemorySize.
        /// </summary>
        public ITSubjectEntry<UInt64> FileSize;
        public ITSubjectEntry<UInt64> ImageSize;

        public ITSubjectEntry<string> FullTextNameSearch;
        /// <summary>
        /// Dimensions an image must have, exactly as many and each one present; an empty array
        /// disables the test.
        /// </summary>
        public ITSubjectEntry<EDimIdentifier[]> DimensionsSearch;

        public ITSubjectEntry<bool> XZonly;
        public ITSubjectEntry<bool> ZthanLambdaOnly;

        /// <summary>
        /// Zero disables each test; otherwise BitResolution must equal the first channel's
        /// resolution and NumberOfChannels the channel count, with RGB counted as one per three
        /// channels.
        /// </summary>
        public ITSubjectEntry<UInt32> BitResolution;
        public ITSubjectEntry<UInt32> NumberOfChannels;






        public LifSelection() : base("LifSelection")
        {
            SubFolder = m_Subject.CreateEntry<string>("SubFolder", "");

            UseDateAfter = m_Subject.CreateEntry<bool>("UseDateAfter", false);
            // Dates start at today's date with no time part, but stay unused until UseDateAfter or
            // UseDateBefore is set.
            DateAfter = m_Subject.CreateEntry<DateTime>("DateAfter", DateTime.Now.Date );

            UseDateBefore = m_Subject.CreateEntry<bool>("UseDateBefore", false);
            DateBefore = m_Subject.CreateEntry<DateTime>("DateBefore", DateTime.Now.Date);

            SearchNameCheckOption = m_Subject.CreateEntry<ESearchNameCheck>("SearchNameCheckOption", ESearchNameCheck.eLifFileName);
            FileSizeCheckOption = m_Subject.CreateEntry<ELifFileSizeCheck>("FileSizeCheckOption",   ELifFileSizeCheck.eNone);
            ImageSizeCheckOption = m_Subject.CreateEntry<EImageSizeCheck>("ImageSizeCheckOption",  EImageSizeCheck.eNone);
            VoxelTypeOption = m_Subject.CreateEntry<ELifVoxelTypeCheck>("VoxelTypeOption",  ELifVoxelTypeCheck.eNone);



            // 10*1024*1000 gives 10,240,000 bytes and 1*1024*1000 gives 1,024,000; Reset restores
            // the same values.
            FileSize = m_Subject.CreateEntry<UInt64>("FileSize", 10*1024*1000);
            ImageSize = m_Subject.CreateEntry<UInt64>("ImageSize", 1 * 1024 * 1000);

            FullTextNameSearch = m_Subject.CreateEntry<string>("FullTextNameSearch", "");
            // An empty array rather than null, so the Length reads in IsFilterSet and CheckElement
            // see zero.
            DimensionsSearch = m_Subject.CreateEntry<EDimIdentifier[]>("DimensionsSearch", new EDimIdentifier [0]);
            XZonly = m_Subject.CreateEntry<bool>("XZonly", false);
            ZthanLambdaOnly = m_Subject.CreateEntry<bool>("ZtanLambdaOnly", false);

            BitResolution = m_Subject.CreateEntry<UInt32>("BitResolution", 0);
            NumberOfChannels = m_Subject.CreateEntry<UInt32>("NumberOfChannels", 0);
        }


        /// <summary>
        /// Restores the filter values to the constructor's defaults; DateAfter and DateBefore keep
        /// their values and only their Use flags are cleared.
        /// </summary>
        public void Reset()
        {
            // Clear all filter entries
            SubFolder.Value = "";

            UseDateBefore.Value = false;
            UseDateAfter.Value = false;

            SearchNameCheckOption.Value = ESearchNameCheck.eLifFileName;
            FileSizeCheckOption.Value = ELifFileSizeCheck.eNone;
            ImageSizeCheckOption.Value = EImageSizeCheck.eNone;
            
            FileSize.Value = 10 * 1024 * 1000;  //10 MByte
            ImageSize.Value = 1 * 1024 * 1000;  //1000 KByte

            FullTextNameSearch.Value = "";
            // A new empty array each time, so an array a caller obtained earlier is not changed by
            // the reset.
            DimensionsSearch.Value = new EDimIdentifier[0];

            VoxelTypeOption.Value = ELifVoxelTypeCheck.eNone;

            XZonly.Value = false;
            ZthanLambdaOnly.Value = false;

            BitResolution.Value = 0;
            NumberOfChannels.Value = 0;
        }


        /// <summary>
        /// Builds a default selection, resets it and reports true if any compared entry differs
        /// from it, so a fresh or reset selection gives false. SubFolder, the date values and the
        /// two size thresholds are not among the compared entries; a size threshold counts only
        /// through its check option, and DimensionsSearch only through its length.
        /// </summary>
        public bool IsFilterSet()
        {
            LifSelection defaultSelection = new LifSelection();
            defaultSelection.Reset();

            bool isSet  = false;
            isSet |= (UseDateBefore.Value != defaultSelection.UseDateBefore.Value);
            isSet |= (UseDateAfter.Value != defaultSelection.UseDateAfter.Value);
            isSet |= (SearchNameCheckOption.Value != defaultSelection.SearchNameCheckOption.Value);
            isSet |= (FileSizeCheckOption.Value != defaultSelection.FileSizeCheckOption.Value);
            isSet |= (ImageSizeCheckOption.Value != defaultSelection.ImageSizeCheckOption.Value);
            isSet |= (FullTextNameSearch.Value != defaultSelection.FullTextNameSearch.Value);
            isSet |= (DimensionsSearch.Value.Length != defaultSelection.DimensionsSearch.Value.Length);
            isSet |= (VoxelTypeOption.Value != defaultSelection.VoxelTypeOption.Value);
            isSet |= (XZonly.Value != defaultSelection.XZonly.Value);
            isSet |= (ZthanLambdaOnly.Value != defaultSelection.ZthanLambdaOnly.Value);
            isSet |= (BitResolution.Value != defaultSelection.BitResolution.Value);
            isSet |= (NumberOfChannels.Value != defaultSelection.NumberOfChannels.Value);
            
            
            return isSet;
        }

        /// <summary>
        /// True only for a non-null element whose TypeName is exactly "Experiment"; IsCollection
        /// does the same for "Collection".
        /// </summary>
        public bool IsExperiment(DCElement Element)
        {
            if (Element == null)
                return false;
            if (Element.TypeName != "Experiment")
                return false;
            
            return true;
        }

        public bool IsCollection(DCElement Element )
        {
            if (Element == null)
                return false;
            if (Element.TypeName != "Collection" )
                return false;

            return true;
        }

        /// <summary>
        /// An element counts as an image when it has an ImageDescription, whatever its TypeName.
        /// </summary>
        public bool IsImage(DCElement Element)
        {
            if (Element == null)
                return false;

            DMImageDescription img = Element.ImageDescription;
            if(img == null)
                return false;

            return true;
        }


        /// <summary>
        /// IndexOf must return 0, so the lower-cased file name has to begin with the lower-cased
        /// SubFolder: "data\run1.lif" passes with SubFolder "DATA" but "old\data\run1.lif" does
        /// not. An empty SubFolder matches at 0 and passes every file.
        /// </summary>
        public bool CheckExperiment(ExperimentInfo Info)
        {
            if (Info.FileName.ToLower().IndexOf(SubFolder.Value.ToLower()) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Walks up from the element's parent while each ancestor is a collection, running
        /// CheckElement on it without the child scan, and stops at the first one that leaves
        /// keepAsParent true. Returns false when the parent is not a collection or no ancestor in
        /// that unbroken chain sets the flag. Because CheckElement calls back here for a collection
        /// whose name does not match, a name match on any ancestor is enough.
        /// </summary>
        private bool CheckParentCollections(DCElement Element)
        {
            DCElement walkElement = Element.Parent;
            bool keepAsParent = false;
            while (IsCollection(walkElement))
            {
                CheckElement(walkElement, false, ref keepAsParent);
                if (keepAsParent == true)
                    break;
                walkElement = walkElement.Parent;
            }

            return keepAsParent;
        }


        /// <summary>
        /// Entry used while building the tree: it always allows the child scan for collections
        /// whose name does not match.
        /// </summary>
        public bool CheckElement(DCElement Element, ref bool KeepAsParent)
        {
            return CheckElement(Element, true, ref KeepAsParent);
        }
        /// <param name="KeepAsParent">if false img or exp must not be created. \n
        ///                             if true child must be created</param>
        public bool CheckElement(DCElement Element, bool DoCollectionRecursion, ref bool KeepAsParent)
        {
            // The return value says whether the element itself passes; KeepAsParent is cleared
            // first, then set true for every non-image element that gets past the null test, and
            // lowered again only by the experiment and collection branches below.
            KeepAsParent = false;
            bool isImage = false;
            bool isExp = IsExperiment(Element);
            bool isColl = IsCollection(Element);

            bool dateSet = false;
            bool dateOk = false;



            // A null element returns false with KeepAsParent left false.
            if (Element == null)
                return false;

            DMImageDescription img = Element.ImageDescription;
            if (img != null)
                isImage = true;

            KeepAsParent = isImage ? false : true;


            // The date test runs for every kind of element when either bound is active; the
            // element's time span must reach into the range. With UseDateAfter it is rejected when
            // its end stamp is earlier than DateAfter, with UseDateBefore when its start stamp is
            // later than DateBefore: a span from day 3 to day 5 passes a DateAfter of day 4 but
            // fails one of day 6. These rejections keep KeepAsParent as already set, and an
            // element without time stamps is rejected.
            bool doDateCheck = (this.UseDateBefore.Value || this.UseDateAfter.Value);

            if (doDateCheck)
            {
                // dateSet and dateOk become true only here, so the experiment and collection
                // branches below pass an element only when a date bound is active and met.
                dateSet = true;
                dateOk = true;

                DateTime timeStampStart = DateTime.MinValue;
                DateTime timeStampEnd = DateTime.MinValue;

                if (!Element.GetTimeStamps(ref timeStampStart, ref timeStampEnd))
                    return false;

                if (UseDateAfter.Value && this.DateAfter.Value > timeStampEnd)
                    return false;

                if (UseDateBefore.Value && this.DateBefore.Value < timeStampStart)
                    return false;
            }


            // Experiments are tested against the file size and, when SearchNameCheckOption is
            // eLifFileName, against the name, and then return; the image filters below never reach
            // them.
            if (isExp == true)
            {
                // eSmallerAs rejects an experiment whose WholeMemorySize exceeds FileSize and
                // eBiggerAs one that falls below it; with the default 10,240,000, an experiment of
                // 12,000,000 bytes fails eSmallerAs and passes eBiggerAs, and equal sizes pass
                // both.
                if (FileSizeCheckOption.Value == ELifFileSizeCheck.eSmallerAs )
                {
                    if (isExp == true && FileSize.Value < Element.WholeMemorySize)
                    {
                        KeepAsParent = false;
                        return false;
                    }
                }
                else if (FileSizeCheckOption.Value == ELifFileSizeCheck.eBiggerAs)
                {
                    if (isExp == true && FileSize.Value > Element.WholeMemorySize)
                    {
                        KeepAsParent = false;
                        return false;
                    }
                }
                // Case-insensitive substring test on the element's Name; an empty search text
                // skips it.
                if (SearchNameCheckOption.Value == ESearchNameCheck.eLifFileName && FullTextNameSearch.Value.Length > 0 )
                    if (Element.Name.ToLower().IndexOf(FullTextNameSearch.Value.ToLower()) < 0)
                    {
                        KeepAsParent = false;
                        return false;
                    }

                // With no date bound active this is false while KeepAsParent stays true, so the
                // experiment is not accepted by itself but is kept as a container.
                return dateSet;     // Check only for date and forget all other options



            }
            // Collections are tested only against their own name here and leave the other filters
            // to their children; when the name test passes or is off, the result is true only with
            // an active, met date bound, and KeepAsParent stays true.
            if (isColl == true)
            {
                if (SearchNameCheckOption.Value == ESearchNameCheck.eCollectionName && FullTextNameSearch.Value.Length > 0)
                {
                    // On a mismatch the collection itself is rejected, and KeepAsParent alone
                    // decides whether it stays as a container.
                    if (Element.Name.ToLower().IndexOf(FullTextNameSearch.Value.ToLower()) < 0)
                    {
                        KeepAsParent = false;

  


                        bool checkNextCollection=false;

                        // In the tree-building call the children are scanned for a further
                        // collection; if one exists the collection is kept so deeper collections
                        // can still match, otherwise the answer comes from the ancestors.
                        if (DoCollectionRecursion)
                        {
                            // search deeper only if a collection is found in collection  
                            // needed while building the tree
                            foreach (DCElement child in Element.Children)
                            {
                                if (IsCollection(child))
                                {
                                    checkNextCollection = true;
                                    break;  
                                }
                            }
                        }

                        if (checkNextCollection == true)
                            KeepAsParent = true;    // Search deeper so avoid image nodes
                        else
                            KeepAsParent = CheckParentCollections(Element);    // Do not search collections deeper return what the parent collections say

                        // HINT: Exp must be handled by date selection filter


                        return false;
                    }

                }
                // CollName and USerName is not known during treebuild phase so dont use them
                // until expansion

                return dateOk;
            }


            // Applies to elements that are neither experiments nor collections: with a
            // collection-name search they pass only when their direct parent is a collection and
            // an ancestor collection in the chain matches, as found by CheckParentCollections.
            if (SearchNameCheckOption.Value == ESearchNameCheck.eCollectionName && FullTextNameSearch.Value.Length > 0)
            {
                DCElement parentElement = Element.Parent;
                if (IsCollection(parentElement) == false)
                    return false;
                bool parentsKeepAsParent = CheckParentCollections(Element);  // Logical AND because image node is checked whether need to be expanded or not
                if (parentsKeepAsParent == false)
                    return false;
            }

            // An image-name search rejects every element that is not an image and every image
            // whose Name lacks the text.
            if (SearchNameCheckOption.Value == ESearchNameCheck.eImageName && FullTextNameSearch.Value.Length > 0)
            {
                if (isImage && Element.Name.ToLower().IndexOf(FullTextNameSearch.Value.ToLower()) < 0)
                {
                    return false;
                }
                else if( ! isImage)
                    return false;

            }
            // Matched against UserComment the same case-insensitive way, for images and other
            // elements alike.
            if (SearchNameCheckOption.Value == ESearchNameCheck.eUserComment && FullTextNameSearch.Value.Length > 0)
            {

                if (Element.UserComment.ToLower().IndexOf(FullTextNameSearch.Value.ToLower()) < 0)
                    return false;

                // HINT: ELEMENT MUST BE CHECKED BY DATE SELECTION but kept as parent

            }
            if (DimensionsSearch.Value.Length > 0)
            {
                /// if there are Dimensions to search for
                //  then only images are allowed (no collections or experiments)
                if (isImage == false)
                    return false;
                /// first compare if images has the same number of dimensions. This is faster
                /// than comparing dimensions because if not equal there is no need to compare
                /// dimension IDs one by one
                EDimIdentifier[] imgDims = DimensionsSearch.Value;

                // Two searched dimensions against a three-dimension image fail here at once; with
                // equal counts each searched identifier must be found by HasDimension, so their
                // order does not matter.
                if (imgDims.Length != img.NumberOfDimensions)
                    return false;

                bool noMatch = false;

                for (int indexDim = 0; indexDim <  imgDims.Length ; indexDim++)
                {

                    if (!img.HasDimension(imgDims[indexDim]))
                    {
                        noMatch = true;
                        break;
                    }

                }
                if (noMatch)
                    return false;
                // HINT: ELEMENT MUST BE CHECKED BY DATE SELECTION but kept as parent


            }
            // eSmallerAs rejects images whose MemorySize exceeds ImageSize and eBiggerAs those
            // below it; either active option rejects every non-image.
            if (ImageSizeCheckOption.Value == EImageSizeCheck.eSmallerAs)
            {
                if (isImage && ImageSize.Value < Element.MemorySize)
                    return false;
                else if( ! isImage)
                    return false;
                // HINT: ELEMENT MUST BE CHECKED BY DATE SELECTION but kept as parent
            }
            else if (ImageSizeCheckOption.Value == EImageSizeCheck.eBiggerAs)
            {
                if (isImage && ImageSize.Value > Element.MemorySize)
                    return false;
                else if( ! isImage)
                    return false;
                // HINT: ELEMENT MUST BE CHECKED BY DATE SELECTION but kept as parent
            }
            // An RGB image must be asked for with eRGB and any other image with eRaw.
            if (VoxelTypeOption.Value != ELifVoxelTypeCheck.eNone)
            {
                // HINT: ELEMENT MUST BE CHECKED BY DATE SELECTION but kept as parent
                if (!isImage)
                    return false;
                if (img.IsRGBImage())
                {
                    if (VoxelTypeOption.Value != ELifVoxelTypeCheck.eRGB)
                        return false;
                }
                else
                {
                    if (VoxelTypeOption.Value != ELifVoxelTypeCheck.eRaw)
                        return false;
                }


            }

            // Requires at least two dimensions with Z as the second one, at index 1.
            if (XZonly.Value == true)
            {
                if (!isImage)
                    return false;
                // HINT: ELEMENT MUST BE CHECKED BY DATE SELECTION but kept as parent
                if (img.NumberOfDimensions < 2)
                    return false;
                /// second dim is always the stride
                if (img.GetDimDescription(1).DimID != EDimIdentifier.DimID_Z)
                    return false;
            }

            // Requires at least three dimensions, more channels than the base count, Z as the
            // third dimension, and a Z byte step no larger than the byte offset of the first
            // channel past the base ones.
            if (ZthanLambdaOnly.Value == true)
            {
                if (!isImage)
                    return false;
                // HINT: ELEMENT MUST BE CHECKED BY DATE SELECTION but kept as parent
                if (img.NumberOfDimensions < 3)
                    return false;

                // need to have more channels than basic channels (1 after rgb info was removed)
                int minChannels = 1;
                // An RGB image with exactly 3 channels has minChannels 3 and is rejected; one with
                // 6 passes this step, and its channel 3 supplies the offset compared below.
                if (img.IsRGBImage())
                    minChannels = 3;
                if (img.NumberOfChannels <= minChannels)
                    return false;

                if (img.GetDimDescription(2).DimID != EDimIdentifier.DimID_Z)
                    return false;

                if (img.GetDimDescription(2).MemoryIncrement.BytesInc > img.GetChannelDescription(minChannels).MemoryOffset.BytesInc)
                    return false;
            }
            if (BitResolution.Value > 0)
            {
                if (!isImage)
                    return false;
                // HINT: ELEMENT MUST BE CHECKED BY DATE SELECTION but kept as parent
                if (img.GetChannelDescription(0).Resolution != BitResolution.Value)
                    return false;
            }
            if (NumberOfChannels.Value > 0)
            {
                if (!isImage)
                    return false;
                // HINT: ELEMENT MUST BE CHECKED BY DATE SELECTION but kept as parent
                int channels = (int)img.NumberOfChannels;
                
                // RGB channel counts are divided by three, so an RGB image with 6 channels counts
                // as 2 and matches NumberOfChannels 2.
                if ( img.IsRGBImage())
                    channels /= 3;

                if(channels != NumberOfChannels.Value)
                    return false;
            }            

            // Reached only by elements that are neither experiments nor collections and that
            // passed every active filter; with no filters set, every image passes.
            return true;
        }


    }
}
