/*
 * Holds a scan template as two linked jagged matrices: ScanWell objects indexed
 * [slide][wellX][wellY] and ScanField objects indexed [slide][wellX][wellY][fieldX][fieldY]. A
 * second set of matrices saves those settings and puts them back. InitDataMatrix, called by the
 * constructor, builds a uniform matrix in which every well has the same field counts, while
 * InitDataMatrixIndividual rebuilds the fields using the per-well counts already stored in the
 * well matrix. CacheIndividualXYZData copies the current well and field settings into cacheWell2
 * and cacheData, and RestoreIndividualXYZData copies them back into the wells that lie inside both
 * the requested range and the cached range. CacheZCoordinate separately stores the first field's Z
 * coordinate of each well in the CacheWell matrix. The build, compare, cache and restore methods
 * catch exceptions thrown in their loops and log them through RenviRio.Logger, and those returning
 * bool report false.
 */
using System;
using EvvaTra.Service;
using System.Drawing;
using System.Globalization;
using EvvaTra.Common;
using EvvaTra.Common.Service;

namespace EvvaTra.ScanningTemplate
{
    /// <summary>
    /// Array indices are zero-based, but the SlideNo, WellX, WellY, FieldX and FieldY values
    /// written into wells and fields are one-based, so the object stored at data[0][1][2][0][3]
    /// carries SlideNo 1, WellX 2, WellY 3, FieldX 1 and FieldY 4.
    /// </summary>
    public class ScanMatrixData
    {
        /// <summary>
        /// Scale factor applied to the default mosaic values below: 1 * 1e-06 gives 0.000001 and 0
        /// * 1e-06 stays 0.
        /// </summary>
        private readonly double MicronsToMeter = 1e-06;

        /// <summary>
        /// Current field matrix, indexed [slide][wellX][wellY][fieldX][fieldY]. The initial value
        /// has one null slide slot, which the constructor replaces through InitDataMatrix before
        /// any other member can be used.
        /// </summary>
        private ScanField[][][][][] data = new ScanField[1][][][][];
        /// <summary>
        /// Field snapshot written by CacheIndividualXYZData and read by RestoreIndividualXYZData.
        /// Until the first caching call its single slide slot is null, so a restore before that
        /// throws inside its try block and is only logged.
        /// </summary>
        private ScanField[][][][][] cacheData = new ScanField[1][][][][];

        /// <summary>
        /// Well snapshot paired with cacheData. CacheIndividualXYZData fills both for the same
        /// range, and RestoreIndividualXYZData reads wells from here while taking its bounds from
        /// cacheData, so the two must cover the same slides and wells.
        /// </summary>
        private ScanWell[][][] cacheWell2 = new ScanWell[1][][];
        /// <summary>
        /// Matrix filled by CacheZCoordinate, in which each well carries the Z coordinate of its
        /// first field. It is exposed through CacheWell and is not touched by
        /// CacheIndividualXYZData, whose local variable of the same name hides it.
        /// </summary>
        private ScanWell[][][] cacheWell = new ScanWell[1][][];
        /// <summary>
        /// Current well matrix, indexed [slide][wellX][wellY]. Its XCountOfFields and
        /// YCountOfFields decide the field dimensions that InitDataMatrixIndividual and
        /// CacheIndividualXYZData allocate for each well.
        /// </summary>
        private ScanWell[][][] well = new ScanWell[1][][];

        /// <summary>
        /// Returns and replaces the array itself rather than a copy, so changes a caller makes
        /// through it are seen by this object and the other way round.
        /// </summary>
        [IsTested]
        [Author("Jane Doe", Version = 1, Date = "06.09.2009")]
        public ScanWell[][][] CacheWell
        {
            get
            {
                return cacheWell;
            }
            set
            {
                cacheWell = value;
            }
        }

        /// <summary>
        /// Gives direct access to the field snapshot. A matrix assigned here changes what
        /// RestoreIndividualXYZData copies back, and its shape sets which wells get restored.
        /// </summary>
        [IsTested]
        [Author("Jane Doe", Version = 3, Date = "22.09.2009")]
        public ScanField[][][][][] CacheData
        {
            get
            {
                return cacheData;
            }
            set
            {
                cacheData = value;
            }
        }

        /// <summary>
        /// Exposes the live field matrix without copying. For every well in a restored range, a
        /// matrix assigned here needs at least one field column, because RestoreIndividualXYZData
        /// reads data[s][x][y][0] to get the row count.
        /// </summary>
        [IsTested]
        [Author("Jane Doe", Version = 3, Date = "21.02.2009")]
        public ScanField[][][][][] Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }

        /// <summary>
        /// Exposes the live well matrix. InitDataMatrixIndividual and CacheIndividualXYZData read
        /// each well's field counts from here, so a matrix assigned here must cover every slide and
        /// well those calls ask for.
        /// </summary>
        [IsTested]
        [Author("Jane Doe", Version = 1, Date = "29.06.2009")]
        public ScanWell[][][] Well
        {
            get
            {
                return well;
            }
            set
            {
                well = value;
            }
        }

        /// <summary>
        /// Counts below 1 are raised to 1, so new ScanMatrixData(0, 0, 0, 0, 0, shape) still
        /// produces one slide holding one well with one field. The parameter named slideNo is a
        /// count of slides here, not an index.
        /// </summary>
        [IsTested]
        [Author("Jane Doe", Version = 1, Date = "23.02.2009")]
        public ScanMatrixData(int slideNo, int xCountOfWells,int yCountOfWells, int xCountOfFields,int yCountOfFields, ScanFieldShape fieldShape)
        {
            // Clamping happens before the call, so InitDataMatrix never gets a zero or negative
            // count from this path and its array allocations cannot fail on a negative size.
            if (slideNo < 1)
            {
                slideNo = 1;
            }
            if (xCountOfWells < 1)
            {
                xCountOfWells = 1;
            }
            if (yCountOfWells < 1)
            {
                yCountOfWells = 1;
            }
            if (xCountOfFields < 1)
            {
                xCountOfFields = 1;
            }
            if (yCountOfFields < 1)
            {
                yCountOfFields = 1;
            }

            InitDataMatrix(slideNo, xCountOfWells, yCountOfWells, xCountOfFields, yCountOfFields, fieldShape);
        }


        /// <summary>
        /// Rebuilds the field matrix for slideNo slides of xCountOfWells by yCountOfWells wells,
        /// taking each well's field counts from the existing well matrix instead of from
        /// parameters. Every field gets default values, so all previous field settings are dropped.
        /// The existing wells are replaced by default wells only for a mosaic template whose well
        /// range differs. Returns true when all steps finish and false after logging any exception.
        /// </summary>
        [IsTested]
        [Author("Jane Doe", Version = 2, Date = "29.06.2009")]
        public bool InitDataMatrixIndividual(int slideNo, int xCountOfWells, int yCountOfWells, ScanFieldShape fieldShape, ESCANTYPE scanType)
        {
            // data is replaced before the try block, so if a later step throws, data stays partly
            // built and the method returns false. well2 is a local build area that reaches the
            // well field only in the mosaic branch below.
            data = new ScanField[slideNo][][][][];
            ScanWell[][][] well2 = new ScanWell[slideNo][][];

            try
            {
                // Allocation proceeds level by level, one full pass per array depth, so an
                // exception at any depth leaves the deeper levels of data null.
                for (int s = 0; s < slideNo; s++)
                {
                    data[s] = new ScanField[xCountOfWells][][][];
                    well2[s] = new ScanWell[xCountOfWells][];
                }

                for (int s = 0; s < slideNo; s++)
                {
                    for (int x = 0; x < xCountOfWells; x++)
                    {
                        data[s][x] = new ScanField[yCountOfWells][][];
                        well2[s][x] = new ScanWell[yCountOfWells];
                    }
                }

                for (int s = 0; s < slideNo; s++)
                {
                    for (int x = 0; x < xCountOfWells; x++)
                    {
                        for (int y = 0; y < yCountOfWells; y++)
                        {
                            // The first field dimension comes from the old well entry, so the well
                            // matrix must already hold at least slideNo slides and the requested
                            // wells. A smaller well matrix throws IndexOutOfRangeException here,
                            // which is caught and logged.
                            data[s][x][y] = new ScanField[well[s][x][y].XCountOfFields][];
                        }
                    }
                }

                for (int s = 0; s < slideNo; s++)
                {
                    for (int x = 0; x < xCountOfWells; x++)
                    {
                        for (int y = 0; y < yCountOfWells; y++)
                        {
                            // Wells may differ in shape: a well with XCountOfFields 3 and
                            // YCountOfFields 2 gets three columns of two fields, while its
                            // neighbour may get another layout.
                            for (int xf = 0; xf < well[s][x][y].XCountOfFields; xf++)
                            {
                                data[s][x][y][xf] = new ScanField[well[s][x][y].YCountOfFields];
                            }
                        }
                    }
                }

                for (int s = 0; s < slideNo; s++)
                {
                    for (int x = 0; x < xCountOfWells; x++)
                    {
                        for (int y = 0; y < yCountOfWells; y++)
                        {
                            // The new well keeps only the field counts of the old one. Mosaic
                            // geometry, offsets and start coordinates go back to their defaults.
                            ScanWell singleWell = new ScanWell();
                            singleWell.MosaicImageEndX = 1 * MicronsToMeter;
                            singleWell.MosaicImageEndY = 1 * MicronsToMeter;
                            singleWell.MosaicImageHeight = 1 * MicronsToMeter;
                            singleWell.MosaicImageStartX = 0 * MicronsToMeter;
                            singleWell.MosaicImageStartY = 0 * MicronsToMeter;
                            singleWell.MosaicImageWidth = 1 * MicronsToMeter;
                            singleWell.MosaicScanImageRotation = 0 * MicronsToMeter;
                            singleWell.MosaicSingleImageHeight = 1 * MicronsToMeter;
                            singleWell.MosaicSingleImageWidth = 1 * MicronsToMeter;
                            singleWell.MosaicTileImageOverlapX = 0 * MicronsToMeter;
                            singleWell.MosaicTileImageOverlapY = 0 * MicronsToMeter;
                            singleWell.SlideNo = s + 1;
                            singleWell.WellX = x + 1;
                            singleWell.WellY = y + 1;
                            singleWell.MosaicFlipImage = false;
                            singleWell.ScanWellRectAngle = new Rectangle(0, 0, 1, 1);
                            singleWell.Selected = false;
                            singleWell.FieldXStartCoordinate = 0;
                            singleWell.FieldYStartCoordinate = 0;
                            singleWell.WellXOffset = 0;
                            singleWell.WellYOffset = 0;
                            singleWell.XCountOfFields = well[s][x][y].XCountOfFields;
                            singleWell.YCountOfFields = well[s][x][y].YCountOfFields;

                            well2[s][x][y] = singleWell;

                            for (int xf = 0; xf < well[s][x][y].XCountOfFields; xf++)
                            {
                                for (int yf = 0; yf < well[s][x][y].YCountOfFields; yf++)
                                {
                                    // Flags, state, shape and indicator passed to the constructor
                                    // are the same for every field. Only the one-based slide, well
                                    // and field numbers differ between fields.
                                    ScanField singleField = new ScanField(false, true, false, ScanFieldState.IsActive,
                                                                          fieldShape,
                                                                          ScanFieldIndicator.IsStandardScanField);
                                    singleField.Description = "MatrixScreener";
                                    singleField.LabelX = "A";
                                    singleField.LabelY = "1";
                                    singleField.JobAssigned = false;
                                    singleField.MatrixPattern = string.Empty;
                                    singleField.AFScore = 0;
                                    singleField.JobName = "Dummy Job";
                                    singleField.JobId = 0;
                                    singleField.SlideNo = s + 1;
                                    singleField.WellX = x + 1;
                                    singleField.WellY = y + 1;
                                    singleField.FieldX = xf + 1;
                                    singleField.FieldY = yf + 1;
                                    singleField.FieldXCoordinate = 0;
                                    singleField.FieldYCoordinate = 0;
                                    singleField.FieldZCoordinate = 0;
                                    singleField.FieldScanSlices = 0;
                                    singleField.FieldScanRange = 0;
                                    singleField.FieldRotation = 0;
                                    singleField.IsDriftCompensationField = false;
                                    singleField.IsTrackingField = false;
                                    singleField.IsIndividualAutofocusScanField = false;
                                    singleField.IsVisible = true;
                                    singleField.IsPumpScanField = false;
                                    singleField.PumpTime = 1000;
                                    singleField.PumpDelay = 1000;

                                    data[s][x][y][xf][yf] = singleField;

                                }
                            }
                        }
                    }
                }

                // The check gets slideNo - 1, the index of the last slide, and compares only that
                // slide's shape. The loops above already read well[s][x][y] for every requested
                // index, so reaching this line means the old matrix is at least as large as
                // requested, and a mismatch here means that slide has more wells. The comparison
                // runs before the scan type test and may log on its own: with slideNo 0 the index
                // is -1, which throws inside it, and it reports false.
                if (!IsRangOfWellMatrixEqual(slideNo - 1, xCountOfWells,yCountOfWells) && scanType == ESCANTYPE.eIsMosaicTemplate)
                {
                    // Only this branch replaces the well matrix, trimming it to the requested size
                    // and filling it with the default wells from well2. For example, an old matrix
                    // of 1 slide with 4 by 3 wells and a call for 1 slide with 2 by 3 wells fails
                    // on 4 ≠ 2, so a mosaic template gets a 2 by 3 matrix. In every other case the
                    // existing wells keep their own mosaic settings even though data was rebuilt.
                    well = new ScanWell[slideNo][][];

                    for (int s = 0; s < slideNo; s++)
                    {
                        well[s] = new ScanWell[xCountOfWells][];
                    }

                    for (int s = 0; s < slideNo; s++)
                    {
                        for (int x = 0; x < xCountOfWells; x++)
                        {
                            well[s][x] = new ScanWell[yCountOfWells];
                        }
                    }

                    for (int s = 0; s < slideNo; s++)
                    {
                        for (int x = 0; x < xCountOfWells; x++)
                        {
                            for (int y = 0; y < yCountOfWells; y++)
                            {
                                well[s][x][y] = well2[s][x][y];
                            }
                        }
                    }
                }

                return true; // all good
            }
            catch (Exception ex)
            {
                RenviRio.Logger.Error(string.Format(CultureInfo.InvariantCulture,"The Data Matrix could not initialized! Error: {0}", ex));
                return false;
            }
        }


        /// <summary>
        /// Checks whether one slide of the well matrix has exactly xCountOfWells columns, each
        /// holding exactly yCountOfWells wells. Here slideNo is a zero-based index, unlike the
        /// counts taken by the other methods. With well[0] holding 3 columns of 4 wells, (0, 3, 4)
        /// returns true, (0, 2, 4) returns false on the column count, and (0, 3, 5) returns false
        /// on the first column. An out-of-range index or a null slot throws inside the try, is
        /// logged and yields false, so false can mean a different shape or a failed check.
        /// </summary>
        [IsTested]
        [Author("Jane Doe", Version = 2, Date = "10.08.2009")]
        public bool IsRangOfWellMatrixEqual(int slideNo, int xCountOfWells, int yCountOfWells)
        {
            try
            {
                if (well[slideNo].Length != xCountOfWells)
                {
                    return false;
                }

                // This loop is reached only when the slide has exactly xCountOfWells columns, so
                // it checks each of them.
                for (int x = 0; x < xCountOfWells; x++)
                {
                    if (well[slideNo][x].Length != yCountOfWells)
                    {
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                RenviRio.Logger.Error(string.Format(CultureInfo.InvariantCulture,"CompareRangOfWellMatrix failed! Error: {0}", ex));
                return false;
            }
        }

        /// <summary>
        /// Builds a uniform matrix from scratch and replaces both data and well: slideNo slides of
        /// xCountOfWells by yCountOfWells wells, each with xCountOfFields by yCountOfFields default
        /// fields. For 1 slide, 2 by 3 wells and 4 by 5 fields this creates 6 wells and 6 × 20 =
        /// 120 fields. Returns true when every element is set and false after logging an exception.
        /// </summary>
        [IsTested]
        [Author("Jane Doe", Version = 2, Date = "29.06.2009")]
        public bool InitDataMatrix(int slideNo, int xCountOfWells,int yCountOfWells, int xCountOfFields, int yCountOfFields, ScanFieldShape fieldShape)
        {
            // Both top-level arrays are allocated before the try, so a negative slideNo throws
            // straight to the caller instead of being logged. The constructor clamps its counts
            // first, so this does not happen from there.
            data = new ScanField[slideNo][][][][];
            well = new ScanWell[slideNo][][];

            try
            {
                for (int s = 0; s < slideNo; s++)
                {
                    data[s] = new ScanField[xCountOfWells][][][];
                    well[s] = new ScanWell[xCountOfWells][];
                }

                for (int s = 0; s < slideNo; s++)
                {
                    for (int x = 0; x < xCountOfWells; x++)
                    {
                        data[s][x] = new ScanField[yCountOfWells][][];
                        well[s][x] = new ScanWell[yCountOfWells];
                    }
                }



                // Zero field counts are accepted here and produce wells with no fields. Only the
                // constructor raises counts to at least 1.
                for (int s = 0; s < slideNo; s++)
                {
                    for (int x = 0; x < xCountOfWells; x++)
                    {
                        for (int y = 0; y < yCountOfWells; y++)
                        {
                            data[s][x][y] = new ScanField[xCountOfFields][];
                        }
                    }
                }

                

                for (int s = 0; s < slideNo; s++)
                {
                    for (int x = 0; x < xCountOfWells; x++)
                    {
                        for (int y = 0; y < yCountOfWells; y++)
                        {

                            for (int xf = 0; xf < xCountOfFields; xf++)
                            {
                                data[s][x][y][xf] = new ScanField[yCountOfFields];
                            } 
                        }
                    }
                }

                for (int s = 0; s < slideNo; s++)
                {
                    for (int x = 0; x < xCountOfWells; x++)
                    {
                        for (int y = 0; y < yCountOfWells; y++)
                        {
                            ScanWell singleWell = new ScanWell();
                            singleWell.MosaicImageEndX = 1 * MicronsToMeter;
                            singleWell.MosaicImageEndY = 1 * MicronsToMeter;
                            singleWell.MosaicImageHeight = 1 * MicronsToMeter;
                            singleWell.MosaicImageStartX = 0 * MicronsToMeter;
                            singleWell.MosaicImageStartY = 0 * MicronsToMeter;
                            singleWell.MosaicImageWidth = 1 * MicronsToMeter;
                            singleWell.MosaicScanImageRotation = 0 * MicronsToMeter;
                            singleWell.MosaicSingleImageHeight = 1 * MicronsToMeter;
                            singleWell.MosaicSingleImageWidth = 1 * MicronsToMeter;
                            singleWell.MosaicTileImageOverlapX = 0 * MicronsToMeter;
                            singleWell.MosaicTileImageOverlapY = 0 * MicronsToMeter;
                            singleWell.SlideNo = s + 1;
                            singleWell.WellX = x + 1;
                            singleWell.WellY = y + 1;
                            singleWell.MosaicFlipImage = false;
                            singleWell.ScanWellRectAngle = new Rectangle(0, 0, 1, 1);
                            singleWell.Selected = false;
                            singleWell.FieldXStartCoordinate = 0;
                            singleWell.FieldYStartCoordinate = 0;
                            singleWell.WellXOffset = 0;
                            singleWell.WellYOffset = 0;
                            // The field loops below take their bounds from the well, so these
                            // counts must be set before them. Here they equal the parameters.
                            singleWell.XCountOfFields = xCountOfFields;
                            singleWell.YCountOfFields = yCountOfFields;

                            well[s][x][y] = singleWell;

                            for (int xf = 0; xf < well[s][x][y].XCountOfFields; xf++)
                            {
                                for (int yf = 0; yf < well[s][x][y].YCountOfFields; yf++)
                                {
                                    ScanField singleField = new ScanField(false, true, false, ScanFieldState.IsActive,
                                                                          fieldShape,
                                                                          ScanFieldIndicator.IsStandardScanField);
                                    singleField.Description = "MatrixScreener";
                                    singleField.LabelX = "A";
                                    singleField.LabelY = "1";
                                    singleField.JobAssigned = false;
                                    singleField.MatrixPattern = string.Empty;
                                    singleField.AFScore = 0;
                                    singleField.JobName = "Dummy Job";
                                    singleField.JobId = 0;
                                    singleField.SlideNo = s + 1;
                                    singleField.WellX = x + 1;
                                    singleField.WellY = y + 1;
                                    singleField.FieldX = xf + 1;
                                    singleField.FieldY = yf + 1;
                                    singleField.FieldXCoordinate = 0;
                                    singleField.FieldYCoordinate = 0;
                                    singleField.FieldZCoordinate = 0;
                                    singleField.FieldScanSlices = 0;
                                    singleField.FieldScanRange = 0;
                                    singleField.FieldRotation = 0;
                                    singleField.IsDriftCompensationField = false;
                                    singleField.IsTrackingField = false;
                                    singleField.IsIndividualAutofocusScanField = false;
                                    singleField.IsVisible = true;
                                    singleField.IsPumpScanField = false;
                                    singleField.PumpTime = 1000;
                                    singleField.PumpDelay = 1000;

                                    data[s][x][y][xf][yf] = singleField;

                                }
                            }
                        }
                    }
                }

                return true; // all good
            }
            catch (Exception ex)
            {
                RenviRio.Logger.Error(string.Format(CultureInfo.InvariantCulture,"The Data Matrix could not initialized! Error: {0}",ex));
                return false;
            }
        }

        /// <summary>
        /// Copies the cached well and field settings back into the existing ScanWell and ScanField
        /// objects of well and data. This covers every well inside both the requested range and the
        /// range of cacheData, and wells outside the cache keep their current values. The objects
        /// themselves are not replaced, so references held elsewhere see the restored values. An
        /// exception is logged and ends the restore where it occurs, and wells already handled stay
        /// restored.
        /// </summary>
        [IsTested]
        [Author("Jane Doe", Version = 1, Date = "22.09.2009")]
        public void RestoreIndividualXYZData(int slideNo, int xCountOfWells, int yCountOfWells)
        {
            try
            {
                for (int s = 0; s < slideNo; s++)
                {
                    for (int x = 0; x < xCountOfWells; x++)
                    {
                        for (int y = 0; y < yCountOfWells; y++)
                        {
                            // Cache bounds are read from cacheData at each step, so a cache with
                            // fewer slides or wells than requested skips the wells it lacks. A
                            // cache of 1 slide with 2 by 2 wells and a request for 1 slide with 3
                            // by 2 wells restores four wells: for x = 2 the column count is 0, so
                            // both wells in that column are skipped.
                            int cacheSlideNo = cacheData.Length;
                            int cacheXCountOfWells = s < cacheSlideNo ? cacheData[s].Length : 0;
                            int cacheYCountOfWells = x < cacheXCountOfWells ? cacheData[s][x].Length : 0;


                            // Field counts come from the current data, not from the cache, and the
                            // row count is read from the first column only, so every column is
                            // taken to have the same length. A well with no field columns throws
                            // here even when it lies outside the cache.
                            int dataXCountOfFields = data[s][x][y].Length;
                            int dataYCountOfFields = data[s][x][y][0].Length;

                            if (s < cacheSlideNo && x < cacheXCountOfWells && y < cacheYCountOfWells)
                            {
                                // Well settings come from cacheWell2, while the bounds were
                                // checked against cacheData. This holds because
                                // CacheIndividualXYZData fills both for the same range.
                                // ScanWellRectAngle and Selected are not in this list and keep
                                // their current values.
                                well[s][x][y].SlideNo = cacheWell2[s][x][y].SlideNo;
                                well[s][x][y].WellX = cacheWell2[s][x][y].WellX;
                                well[s][x][y].WellY = cacheWell2[s][x][y].WellY;
                                well[s][x][y].MosaicImageEndX = cacheWell2[s][x][y].MosaicImageEndX;
                                well[s][x][y].MosaicImageEndY = cacheWell2[s][x][y].MosaicImageEndY;
                                well[s][x][y].MosaicImageHeight = cacheWell2[s][x][y].MosaicImageHeight;
                                well[s][x][y].MosaicImageStartX = cacheWell2[s][x][y].MosaicImageStartX;
                                well[s][x][y].MosaicImageStartY = cacheWell2[s][x][y].MosaicImageStartY;
                                well[s][x][y].MosaicImageWidth = cacheWell2[s][x][y].MosaicImageWidth;
                                well[s][x][y].MosaicScanImageRotation = cacheWell2[s][x][y].MosaicScanImageRotation;
                                well[s][x][y].MosaicSingleImageHeight = cacheWell2[s][x][y].MosaicSingleImageHeight;
                                well[s][x][y].MosaicSingleImageWidth = cacheWell2[s][x][y].MosaicSingleImageWidth;
                                well[s][x][y].MosaicTileImageOverlapX = cacheWell2[s][x][y].MosaicTileImageOverlapX;
                                well[s][x][y].MosaicTileImageOverlapY = cacheWell2[s][x][y].MosaicTileImageOverlapY;
                                well[s][x][y].MosaicFlipImage = cacheWell2[s][x][y].MosaicFlipImage;
                                well[s][x][y].FieldXStartCoordinate = cacheWell2[s][x][y].FieldXStartCoordinate;
                                well[s][x][y].FieldYStartCoordinate = cacheWell2[s][x][y].FieldYStartCoordinate;
                                well[s][x][y].WellXOffset = cacheWell2[s][x][y].WellXOffset;
                                well[s][x][y].WellYOffset = cacheWell2[s][x][y].WellYOffset;
                                // Field counts are set from data rather than from the cache, so
                                // the well keeps describing the field matrix that is actually in
                                // place.
                                well[s][x][y].XCountOfFields = dataXCountOfFields;
                                well[s][x][y].YCountOfFields = dataYCountOfFields;
                                well[s][x][y].ScanFieldDiameter = cacheWell2[s][x][y].ScanFieldDiameter;
                                well[s][x][y].Indicator = cacheWell2[s][x][y].Indicator;

                                // The field loop indexes cacheData with the data's field counts,
                                // so the cached well must have at least as many fields. If it has
                                // fewer, the exception stops the restore at this well.
                                for (int xf = 0; xf < dataXCountOfFields; xf++)
                                {
                                    for (int yf = 0; yf < dataYCountOfFields; yf++)
                                    {
                                        // Each cached property is copied individually.
                                        // MatrixPattern, AFScore and IsVisible are not in this
                                        // list and keep their current values.
                                        data[s][x][y][xf][yf].SlideNo = cacheData[s][x][y][xf][yf].SlideNo;
                                        data[s][x][y][xf][yf].FieldX = cacheData[s][x][y][xf][yf].FieldX;
                                        data[s][x][y][xf][yf].FieldY = cacheData[s][x][y][xf][yf].FieldY;
                                        data[s][x][y][xf][yf].WellX = cacheData[s][x][y][xf][yf].WellX;
                                        data[s][x][y][xf][yf].WellY = cacheData[s][x][y][xf][yf].WellY;
                                        data[s][x][y][xf][yf].IsMosaicCalibrationField = cacheData[s][x][y][xf][yf].IsMosaicCalibrationField;
                                        data[s][x][y][xf][yf].IsDriftCompensationField = cacheData[s][x][y][xf][yf].IsDriftCompensationField;
                                        data[s][x][y][xf][yf].IsIndividualAutofocusScanField = cacheData[s][x][y][xf][yf].IsIndividualAutofocusScanField;
                                        data[s][x][y][xf][yf].IsTrackingField = cacheData[s][x][y][xf][yf].IsTrackingField;
                                        data[s][x][y][xf][yf].IsPumpScanField = cacheData[s][x][y][xf][yf].IsPumpScanField;
                                        data[s][x][y][xf][yf].PumpDelay = cacheData[s][x][y][xf][yf].PumpDelay;
                                        data[s][x][y][xf][yf].PumpTime = cacheData[s][x][y][xf][yf].PumpTime;
                                        data[s][x][y][xf][yf].JobId = cacheData[s][x][y][xf][yf].JobId;
                                        data[s][x][y][xf][yf].JobName = cacheData[s][x][y][xf][yf].JobName;
                                        data[s][x][y][xf][yf].Description = cacheData[s][x][y][xf][yf].Description;
                                        data[s][x][y][xf][yf].Indicator = cacheData[s][x][y][xf][yf].Indicator;
                                        data[s][x][y][xf][yf].AFScanRange = cacheData[s][x][y][xf][yf].AFScanRange;
                                        data[s][x][y][xf][yf].AFSliceCount = cacheData[s][x][y][xf][yf].AFSliceCount;
                                        data[s][x][y][xf][yf].DriftScanRange = cacheData[s][x][y][xf][yf].DriftScanRange;
                                        data[s][x][y][xf][yf].DriftSliceCount = cacheData[s][x][y][xf][yf].DriftSliceCount;
                                        data[s][x][y][xf][yf].Selected = cacheData[s][x][y][xf][yf].Selected;
                                        data[s][x][y][xf][yf].Enabled = cacheData[s][x][y][xf][yf].Enabled;
                                        data[s][x][y][xf][yf].State = cacheData[s][x][y][xf][yf].State;
                                        data[s][x][y][xf][yf].Shape = cacheData[s][x][y][xf][yf].Shape;
                                        data[s][x][y][xf][yf].JobAssigned = cacheData[s][x][y][xf][yf].JobAssigned;
                                        data[s][x][y][xf][yf].LabelX = cacheData[s][x][y][xf][yf].LabelX;
                                        data[s][x][y][xf][yf].LabelY = cacheData[s][x][y][xf][yf].LabelY;
                                        data[s][x][y][xf][yf].FieldXCoordinate = cacheData[s][x][y][xf][yf].FieldXCoordinate;
                                        data[s][x][y][xf][yf].FieldYCoordinate = cacheData[s][x][y][xf][yf].FieldYCoordinate;
                                        data[s][x][y][xf][yf].FieldZCoordinate = cacheData[s][x][y][xf][yf].FieldZCoordinate;
                                        data[s][x][y][xf][yf].FieldScanSlices = cacheData[s][x][y][xf][yf].FieldScanSlices;
                                        data[s][x][y][xf][yf].FieldScanRange = cacheData[s][x][y][xf][yf].FieldScanRange;
                                        data[s][x][y][xf][yf].FieldRotation = cacheData[s][x][y][xf][yf].FieldRotation;
                                       
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                RenviRio.Logger.Error(string.Format(CultureInfo.InvariantCulture, "RestoreIndividualXYZData: Unable to restore the matrix data from cache. Error: {0}", ex));
            }
        }

        /// <summary>
        /// Snapshots the current well and field settings into cacheWell2 and cacheData for slideNo
        /// slides of xCountOfWells by yCountOfWells wells, using each well's own field counts. The
        /// snapshot consists of new ScanWell and ScanField objects whose properties are assigned
        /// from the live ones, so later property assignments on the live objects do not change it.
        /// Returns true when done and false after logging an exception.
        /// </summary>
        [IsTested]
        [Author("Jane Doe", Version = 1, Date = "21.09.2009")]
        public bool CacheIndividualXYZData(int slideNo,int xCountOfWells,int yCountOfWells, ScanFieldShape fieldShape, ESCANTYPE scanType)
        {
            // cacheData is replaced before the try, while cacheWell2 is replaced only after all
            // cache fields exist. A failure between those points leaves a new, default-filled
            // cacheData paired with the previous cacheWell2.
            cacheData = new ScanField[slideNo][][][][];
            // This local hides the cacheWell field, so the matrix behind CacheWell, filled by
            // CacheZCoordinate, is left as it was.
            ScanWell[][][] cacheWell = new ScanWell[slideNo][][];

            try
            {
                for (int s = 0; s < slideNo; s++)
                {
                    cacheData[s] = new ScanField[xCountOfWells][][][];
                    cacheWell[s] = new ScanWell[xCountOfWells][];
                }

                for (int s = 0; s < slideNo; s++)
                {
                    for (int x = 0; x < xCountOfWells; x++)
                    {
                        cacheData[s][x] = new ScanField[yCountOfWells][][];
                        cacheWell[s][x] = new ScanWell[yCountOfWells];
                    }
                }

                for (int s = 0; s < slideNo; s++)
                {
                    for (int x = 0; x < xCountOfWells; x++)
                    {
                        for (int y = 0; y < yCountOfWells; y++)
                        {
                            // The cache takes its field shape from the well matrix, so well must
                            // cover every requested slide and well. The copy loop later reads data
                            // with the same counts, so data needs at least that many fields per
                            // well.
                            cacheData[s][x][y] = new ScanField[well[s][x][y].XCountOfFields][];
                        }
                    }
                }

                for (int s = 0; s < slideNo; s++)
                {
                    for (int x = 0; x < xCountOfWells; x++)
                    {
                        for (int y = 0; y < yCountOfWells; y++)
                        {
                            for (int xf = 0; xf < well[s][x][y].XCountOfFields; xf++)
                            {
                                cacheData[s][x][y][xf] = new ScanField[well[s][x][y].YCountOfFields];
                            }
                        }
                    }
                }

                for (int s = 0; s < slideNo; s++)
                {
                    for (int x = 0; x < xCountOfWells; x++)
                    {
                        for (int y = 0; y < yCountOfWells; y++)
                        {
                            // The copy step below overwrites each default written here for every
                            // property in its list. The rest, such as ScanWellRectAngle and
                            // Selected, keep these defaults in the cache.
                            ScanWell singleWell = new ScanWell();
                            singleWell.MosaicImageEndX = 1 * MicronsToMeter;
                            singleWell.MosaicImageEndY = 1 * MicronsToMeter;
                            singleWell.MosaicImageHeight = 1 * MicronsToMeter;
                            singleWell.MosaicImageStartX = 0 * MicronsToMeter;
                            singleWell.MosaicImageStartY = 0 * MicronsToMeter;
                            singleWell.MosaicImageWidth = 1 * MicronsToMeter;
                            singleWell.MosaicScanImageRotation = 0 * MicronsToMeter;
                            singleWell.MosaicSingleImageHeight = 1 * MicronsToMeter;
                            singleWell.MosaicSingleImageWidth = 1 * MicronsToMeter;
                            singleWell.MosaicTileImageOverlapX = 0 * MicronsToMeter;
                            singleWell.MosaicTileImageOverlapY = 0 * MicronsToMeter;
                            singleWell.SlideNo = s + 1;
                            singleWell.WellX = x + 1;
                            singleWell.WellY = y + 1;
                            singleWell.MosaicFlipImage = false;
                            singleWell.ScanWellRectAngle = new Rectangle(0, 0, 1, 1);
                            singleWell.Selected = false;
                            singleWell.FieldXStartCoordinate = 0;
                            singleWell.FieldYStartCoordinate = 0;
                            singleWell.WellXOffset = 0;
                            singleWell.WellYOffset = 0;
                            singleWell.XCountOfFields = well[s][x][y].XCountOfFields;
                            singleWell.YCountOfFields = well[s][x][y].YCountOfFields;

                            cacheWell[s][x][y] = singleWell;

                            for (int xf = 0; xf < well[s][x][y].XCountOfFields; xf++)
                            {
                                for (int yf = 0; yf < well[s][x][y].YCountOfFields; yf++)
                                {
                                    ScanField singleField = new ScanField(false, true, false, ScanFieldState.IsActive,
                                                                          fieldShape,
                                                                          ScanFieldIndicator.IsStandardScanField);
                                    singleField.Description = "MatrixScreener";
                                    singleField.LabelX = "A";
                                    singleField.LabelY = "1";
                                    singleField.JobAssigned = false;
                                    singleField.MatrixPattern = string.Empty;
                                    singleField.AFScore = 0;
                                    singleField.JobName = "Dummy Job";
                                    singleField.JobId = 0;
                                    singleField.SlideNo = s + 1;
                                    singleField.WellX = x + 1;
                                    singleField.WellY = y + 1;
                                    singleField.FieldX = xf + 1;
                                    singleField.FieldY = yf + 1;
                                    singleField.FieldXCoordinate = 0;
                                    singleField.FieldYCoordinate = 0;
                                    singleField.FieldZCoordinate = 0;
                                    singleField.FieldScanSlices = 0;
                                    singleField.FieldScanRange = 0;
                                    singleField.FieldRotation = 0;
                                    singleField.IsDriftCompensationField = false;
                                    singleField.IsTrackingField = false;
                                    singleField.IsIndividualAutofocusScanField = false;
                                    singleField.IsVisible = true;
                                    singleField.IsPumpScanField = false;
                                    singleField.PumpTime = 1000;
                                    singleField.PumpDelay = 1000;

                                    cacheData[s][x][y][xf][yf] = singleField;

                                }
                            }
                        }
                    }
                }

                // cacheWell2 gets a new outer structure, but its elements are the ScanWell objects
                // just built in the local matrix, not further copies.
                cacheWell2 = new ScanWell[slideNo][][];

                for (int s = 0; s < slideNo; s++)
                {
                    cacheWell2[s] = new ScanWell[xCountOfWells][];
                }

                for (int s = 0; s < slideNo; s++)
                {
                    for (int x = 0; x < xCountOfWells; x++)
                    {
                        cacheWell2[s][x] = new ScanWell[yCountOfWells];
                    }
                }

                for (int s = 0; s < slideNo; s++)
                {
                    for (int x = 0; x < xCountOfWells; x++)
                    {
                        for (int y = 0; y < yCountOfWells; y++)
                        {
                            cacheWell2[s][x][y] = cacheWell[s][x][y];
                        }
                    }
                }


                //#############################
                // caching well settings
                //#############################

                for (int s = 0; s < slideNo; s++)
                {
                    for (int x = 0; x < xCountOfWells; x++)
                    {
                        for (int y = 0; y < yCountOfWells; y++)
                        {
                            // This copy runs after the default fill, so defaults survive only for
                            // properties not listed here.
                            cacheWell2[s][x][y].SlideNo = well[s][x][y].SlideNo;
                            cacheWell2[s][x][y].WellX = well[s][x][y].WellX;
                            cacheWell2[s][x][y].WellY = well[s][x][y].WellY;
                            cacheWell2[s][x][y].MosaicImageEndX = well[s][x][y].MosaicImageEndX;
                            cacheWell2[s][x][y].MosaicImageEndY = well[s][x][y].MosaicImageEndY;
                            cacheWell2[s][x][y].MosaicImageHeight = well[s][x][y].MosaicImageHeight;
                            cacheWell2[s][x][y].MosaicImageStartX = well[s][x][y].MosaicImageStartX;
                            cacheWell2[s][x][y].MosaicImageStartY = well[s][x][y].MosaicImageStartY;
                            cacheWell2[s][x][y].MosaicImageWidth = well[s][x][y].MosaicImageWidth;
                            cacheWell2[s][x][y].MosaicScanImageRotation = well[s][x][y].MosaicScanImageRotation;
                            cacheWell2[s][x][y].MosaicSingleImageHeight = well[s][x][y].MosaicSingleImageHeight;
                            cacheWell2[s][x][y].MosaicSingleImageWidth = well[s][x][y].MosaicSingleImageWidth;
                            cacheWell2[s][x][y].MosaicTileImageOverlapX = well[s][x][y].MosaicTileImageOverlapX;
                            cacheWell2[s][x][y].MosaicTileImageOverlapY = well[s][x][y].MosaicTileImageOverlapY;
                            cacheWell2[s][x][y].MosaicFlipImage = well[s][x][y].MosaicFlipImage;
                            cacheWell2[s][x][y].FieldXStartCoordinate = well[s][x][y].FieldXStartCoordinate;
                            cacheWell2[s][x][y].FieldYStartCoordinate = well[s][x][y].FieldYStartCoordinate;
                            cacheWell2[s][x][y].WellXOffset = well[s][x][y].WellXOffset;
                            cacheWell2[s][x][y].WellYOffset = well[s][x][y].WellYOffset;
                            cacheWell2[s][x][y].XCountOfFields = well[s][x][y].XCountOfFields;
                            cacheWell2[s][x][y].YCountOfFields = well[s][x][y].YCountOfFields;
                            cacheWell2[s][x][y].ScanFieldDiameter = well[s][x][y].ScanFieldDiameter;
                            cacheWell2[s][x][y].Indicator = well[s][x][y].Indicator;

                            //#############################
                            // caching field settings
                            //#############################
                            for (int xf = 0; xf < cacheWell2[s][x][y].XCountOfFields; xf++)
                            {
                                for (int yf = 0; yf < cacheWell2[s][x][y].YCountOfFields; yf++)
                                {
                                    // Field settings are copied property by property into the new
                                    // cache objects. MatrixPattern, AFScore and IsVisible are not
                                    // copied and keep their defaults in the cache.
                                    cacheData[s][x][y][xf][yf].SlideNo = data[s][x][y][xf][yf].SlideNo;
                                    cacheData[s][x][y][xf][yf].FieldX = data[s][x][y][xf][yf].FieldX;
                                    cacheData[s][x][y][xf][yf].FieldY = data[s][x][y][xf][yf].FieldY;
                                    cacheData[s][x][y][xf][yf].WellX = data[s][x][y][xf][yf].WellX;
                                    cacheData[s][x][y][xf][yf].WellY = data[s][x][y][xf][yf].WellY;
                                    cacheData[s][x][y][xf][yf].IsMosaicCalibrationField = data[s][x][y][xf][yf].IsMosaicCalibrationField;
                                    cacheData[s][x][y][xf][yf].IsDriftCompensationField = data[s][x][y][xf][yf].IsDriftCompensationField;
                                    cacheData[s][x][y][xf][yf].IsIndividualAutofocusScanField = data[s][x][y][xf][yf].IsIndividualAutofocusScanField;
                                    cacheData[s][x][y][xf][yf].IsTrackingField = data[s][x][y][xf][yf].IsTrackingField;
                                    cacheData[s][x][y][xf][yf].IsPumpScanField = data[s][x][y][xf][yf].IsPumpScanField;
                                    cacheData[s][x][y][xf][yf].PumpDelay = data[s][x][y][xf][yf].PumpDelay;
                                    cacheData[s][x][y][xf][yf].PumpTime = data[s][x][y][xf][yf].PumpTime;
                                    cacheData[s][x][y][xf][yf].JobId = data[s][x][y][xf][yf].JobId;
                                    cacheData[s][x][y][xf][yf].JobName = data[s][x][y][xf][yf].JobName;
                                    cacheData[s][x][y][xf][yf].Description = data[s][x][y][xf][yf].Description;
                                    cacheData[s][x][y][xf][yf].Indicator = data[s][x][y][xf][yf].Indicator;
                                    cacheData[s][x][y][xf][yf].AFScanRange = data[s][x][y][xf][yf].AFScanRange;
                                    cacheData[s][x][y][xf][yf].AFSliceCount = data[s][x][y][xf][yf].AFSliceCount;
                                    cacheData[s][x][y][xf][yf].DriftScanRange = data[s][x][y][xf][yf].DriftScanRange;
                                    cacheData[s][x][y][xf][yf].DriftSliceCount = data[s][x][y][xf][yf].DriftSliceCount;
                                    cacheData[s][x][y][xf][yf].Selected = data[s][x][y][xf][yf].Selected;
                                    cacheData[s][x][y][xf][yf].Enabled = data[s][x][y][xf][yf].Enabled;
                                    cacheData[s][x][y][xf][yf].State = data[s][x][y][xf][yf].State;
                                    cacheData[s][x][y][xf][yf].Shape = data[s][x][y][xf][yf].Shape;
                                    cacheData[s][x][y][xf][yf].JobAssigned = data[s][x][y][xf][yf].JobAssigned;
                                    cacheData[s][x][y][xf][yf].LabelX = data[s][x][y][xf][yf].LabelX;
                                    cacheData[s][x][y][xf][yf].LabelY = data[s][x][y][xf][yf].LabelY;
                                    cacheData[s][x][y][xf][yf].FieldXCoordinate = data[s][x][y][xf][yf].FieldXCoordinate;
                                    cacheData[s][x][y][xf][yf].FieldYCoordinate = data[s][x][y][xf][yf].FieldYCoordinate;
                                    cacheData[s][x][y][xf][yf].FieldZCoordinate = data[s][x][y][xf][yf].FieldZCoordinate;
                                    cacheData[s][x][y][xf][yf].FieldScanSlices = data[s][x][y][xf][yf].FieldScanSlices;
                                    cacheData[s][x][y][xf][yf].FieldScanRange = data[s][x][y][xf][yf].FieldScanRange;
                                    cacheData[s][x][y][xf][yf].FieldRotation = data[s][x][y][xf][yf].FieldRotation;
                                }
                            }
                        }
                    }
                }

                return true; // all good
            }
            catch (Exception ex)
            {
                RenviRio.Logger.Error(string.Format(CultureInfo.InvariantCulture,"CacheIndividualXYZData: Unable to cache the matrix data. Error: {0}", ex));
                return false;
            }
        }


        /// <summary>
        /// Rebuilds the CacheWell matrix with default wells marked as 1 by 1 fields and records in
        /// each well the FieldZCoordinate of the first field of the matching well in data, or 0
        /// when data has no such well. With data of 1 slide and 2 by 1 wells, a call for 1 slide
        /// with 3 by 1 wells stores the Z of data[0][0][0][0][0] and data[0][1][0][0][0] and 0 for
        /// the third well. Only one Z value per well is kept. Exceptions are logged, and no result
        /// is returned.
        /// </summary>
        [IsTested]
        [Author("Jane Doe", Version = 1, Date = "06.09.2009")]
        public void CacheZCoordinate(int slideNo, int xCountOfWells, int yCountOfWells)
        {
            // The field is replaced before the try, so an exception later leaves CacheWell holding
            // a partly filled matrix.
            cacheWell = new ScanWell[slideNo][][];

            try
            {
                for (int s = 0; s < slideNo; s++)
                {
                    cacheWell[s] = new ScanWell[xCountOfWells][];
                }

                for (int s = 0; s < slideNo; s++)
                {
                    for (int x = 0; x < xCountOfWells; x++)
                    {
                        cacheWell[s][x] = new ScanWell[yCountOfWells];
                    }
                }

                for (int s = 0; s < slideNo; s++)
                {
                    for (int x = 0; x < xCountOfWells; x++)
                    {
                        for (int y = 0; y < yCountOfWells; y++)
                        {
                            ScanWell singleWell = new ScanWell();
                            singleWell.MosaicImageEndX = 1 * MicronsToMeter;
                            singleWell.MosaicImageEndY = 1 * MicronsToMeter;
                            singleWell.MosaicImageHeight = 1 * MicronsToMeter;
                            singleWell.MosaicImageStartX = 0 * MicronsToMeter;
                            singleWell.MosaicImageStartY = 0 * MicronsToMeter;
                            singleWell.MosaicImageWidth = 1 * MicronsToMeter;
                            singleWell.MosaicScanImageRotation = 0 * MicronsToMeter;
                            singleWell.MosaicSingleImageHeight = 1 * MicronsToMeter;
                            singleWell.MosaicSingleImageWidth = 1 * MicronsToMeter;
                            singleWell.MosaicTileImageOverlapX = 0 * MicronsToMeter;
                            singleWell.MosaicTileImageOverlapY = 0 * MicronsToMeter;
                            singleWell.SlideNo = s + 1;
                            singleWell.WellX = x + 1;
                            singleWell.WellY = y + 1;
                            singleWell.MosaicFlipImage = false;
                            singleWell.ScanWellRectAngle = new Rectangle(0, 0, 1, 1);
                            singleWell.Selected = false;
                            singleWell.FieldXStartCoordinate = 0;
                            singleWell.FieldYStartCoordinate = 0;
                            singleWell.WellXOffset = 0;
                            singleWell.WellYOffset = 0;
                            // Counts are fixed at 1 by 1 whatever the well's real field layout in
                            // data is.
                            singleWell.XCountOfFields = 1;
                            singleWell.YCountOfFields = 1;

                            cacheWell[s][x][y] = singleWell;
                        }
                    }
                }

                for (int s = 0; s < slideNo; s++)
                {
                    for (int x = 0; x < xCountOfWells; x++)
                    {
                        for (int y = 0; y < yCountOfWells; y++)
                        {
                            // Bounds come from data, not from well, so a request larger than data
                            // takes the else branch instead of throwing.
                            int dataSlideNo = data.Length;
                            int dataXCountOfWells = s < dataSlideNo ? data[s].Length : 0;
                            int dataYCountOfWells = x < dataXCountOfWells ? data[s][x].Length : 0;

                            if (s < dataSlideNo && x < dataXCountOfWells && y < dataYCountOfWells)
                            {
                                // Only field [0][0] is read. A matching well with no fields throws
                                // here, and the exception ends the loop, so the remaining wells
                                // never get this assignment.
                                cacheWell[s][x][y].FieldZCoordinate = data[s][x][y][0][0].FieldZCoordinate;
                            }
                            else
                            {
                                cacheWell[s][x][y].FieldZCoordinate = 0;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                RenviRio.Logger.Error(string.Format(CultureInfo.InvariantCulture,"Problem while caching matrix z position! Error: {0}",ex));
            }
        }
    }
}
