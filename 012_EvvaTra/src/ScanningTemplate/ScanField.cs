/*
 * Holds the settings and placement of one field in a scanning template as a mutable data object.
 * Most members are plain auto-properties. The autofocus, pump and drift values and the score are
 * backed by private fields whose setters raise negative input to zero, and the score is also
 * capped at one. Position raises each coordinate to at least one. A field is built either empty or
 * from the six flags and enums of the full constructor. Clone makes a new instance by passing
 * those six through that constructor and then copying a fixed set of further properties through
 * their setters.
 */
namespace EvvaTra.ScanningTemplate
{
    using EvvaTra;
    using EvvaTra.Common;
    using System;
    using System.Drawing;

    public class ScanField : ICloneable
    {
        /// <summary>
        /// These backing fields start at zero and are written only through their setters, which
        /// never let a negative number through.
        /// </summary>
        private int afSliceCount;
        private double afScanRange;
        private double afScore;
        private int pumpDelay;
        private int pumpTime;
        private int driftSliceCount;
        private double driftScanRange;
        /// <summary>
        /// Starts at the origin, below the minimum of one that the Position setter enforces. A
        /// field whose Position was never assigned therefore reports (0, 0), while any assigned
        /// position reports at least (1, 1).
        /// </summary>
        private Point position = new Point(0, 0);

        /// <summary>
        /// Leaves every auto-property at its type default: flags false, numbers zero, strings null
        /// and the enum properties at their zero value.
        /// </summary>
        [Common.Author("Jan Becker", Version = 1, Date = "24.02.2009"), Common.IsTested]
        public ScanField()
        {
        }

        /// <summary>
        /// Constructor of the ScanField class.
        /// </summary>
        /// <param name="selected">Flag that indicates if the field is selected for scanning.</param>
        /// <param name="enabled">Flag that indicates if the field is enabled for scanning.</param>
        /// <param name="mosaicCalField">Flag that indicates if the field is a mosaic calibration field or not.</param>
        /// <param name="state">Scanning state of the field.</param>
        /// <param name="shape">Shape of the fields.</param>
        /// <param name="indicator">Identification of the field.</param>
        [Common.Author("Jan Becker", Version = 3, Date = "23.06.2009"), Common.IsTested]
        public ScanField(bool selected, bool enabled, bool mosaicCalField, ScanFieldState state, ScanFieldShape shape, ScanFieldIndicator indicator)
        {
            // Each argument goes straight to its auto-property with no checks, so the order of
            // these assignments does not matter.
            this.IsMosaicCalibrationField = mosaicCalField;
            this.Indicator = indicator;
            this.Selected = selected;
            this.Enabled = enabled;
            this.State = state;
            this.Shape = shape;
        }

        /// <summary>
        /// The copy is built in two steps: the full constructor takes the six constructor values,
        /// then the object initializer sets the listed properties. Rectangle and Point are structs
        /// and strings are immutable, so the copy shares no mutable state with the original. The
        /// result is typed object, so callers cast it back to ScanField.
        /// </summary>
        public object Clone()
        {
            // Position is assigned through its setter, so an original still at (0, 0) yields a
            // copy at (1, 1). Properties missing from this initializer keep their defaults in the
            // copy, for example the autofocus, pump, drift, tracking and visibility members,
            // MatrixPattern and Item.
            var mycpy = new ScanField(Selected, Enabled, IsMosaicCalibrationField, State, Shape, Indicator)
                            {
                                ScanFieldRectAngle = ScanFieldRectAngle,
                                Position = Position,
                                JobAssigned = JobAssigned,
                                Description = Description,
                                JobName = JobName,
                                LabelX = LabelX,
                                LabelY = LabelY,
                                JobId = JobId,
                                SlideNo = SlideNo,
                                FieldX = FieldX,
                                FieldY = FieldY,
                                WellX = WellX,
                                WellY = WellY,
                                FieldXCoordinate = FieldXCoordinate,
                                FieldYCoordinate = FieldYCoordinate,
                                FieldZCoordinate = FieldZCoordinate,
                                FieldScanSlices = FieldScanSlices,
                                FieldScanRange = FieldScanRange,
                                FieldRotation = FieldRotation
                            };
            return mycpy;
        }

        [IsTested, Author("Jan Becker", Version = 1, Date = "24.02.2009")]
        public System.Drawing.Rectangle ScanFieldRectAngle { get; set; }

        [IsTested, Author("Jan Becker", Version = 1, Date = "18.08.2009")]
        public bool IsIndividualAutofocusScanField { get; set; }

        [Common.Author("Jan Becker", Version = 1, Date = "06.03.2009"), IsTested]
        public bool IsAutofocusScanField { get; set; }

        [Author("Jan Becker", Version = 1, Date = "11.03.2009"), IsTested]
        public int AFSliceCount
        {
            get
            {
                return this.afSliceCount;
            }
            set
            {
                // Negative counts are raised to zero rather than rejected, so setting -3 stores 0;
                // zero and any positive count are kept.
                if (value < 0)
                {
                    value = 0;
                }
                this.afSliceCount = value;
            }
        }

        [Author("Jan Becker", Version = 1, Date = "11.03.2009"), IsTested]
        public double AFScanRange
        {
            get
            {
                return this.afScanRange;
            }
            set
            {
                // -0.5 becomes 0.0, and there is no upper bound. A NaN fails the comparison and is
                // stored as given.
                if (value < 0.0)
                {
                    value = 0.0;
                }
                this.afScanRange = value;
            }
        }

        [Common.Author("Jan Becker", Version = 1, Date = "06.03.2009"), IsTested]
        public bool IsVisible { get; set; }

        [Author("Jan Becker", Version = 1, Date = "10.03.2009"), IsTested]
        public double AFScore
        {
            get
            {
                return this.afScore;
            }
            set
            {
                // Clamps into the closed range 0 to 1 with two separate checks: 1.4 becomes 1.0,
                // -0.2 becomes 0.0 and 0.73 passes unchanged.
                if (value < 0.0)
                {
                    value = 0.0;
                }
                if (value > 1.0)
                {
                    value = 1.0;
                }
                this.afScore = value;
            }
        }

        /// <summary>
        /// Separate from JobId. Clone does not copy it, so a cloned field reports zero here.
        /// </summary>
        [IsTested, Author("Jan Becker", Version = 1, Date = "11.03.2009")]
        public int AFJobId { get; set; }

        [IsTested, Author("Jan Becker", Version = 1, Date = "25.08.2009")]
        public bool IsPumpScanField { get; set; }

        [IsTested, Author("Jan Becker", Version = 1, Date = "25.08.2009")]
        public int PumpDelay
        {
            get
            {
                return this.pumpDelay;
            }
            set
            {
                // A negative delay such as -50 is stored as 0. Larger values pass with no upper
                // limit.
                if (value < 0)
                {
                    value = 0;
                }
                this.pumpDelay = value;
            }
        }

        [Author("Jan Becker", Version = 1, Date = "25.08.2009"), IsTested]
        public int PumpTime
        {
            get
            {
                return this.pumpTime;
            }
            set
            {
                // Same floor as the pump delay: negative input becomes 0.
                if (value < 0)
                {
                    value = 0;
                }
                this.pumpTime = value;
            }
        }

        [Author("Jan Becker", Version = 1, Date = "21.07.2009"), IsTested]
        public bool IsDriftCompensationField { get; set; }

        [IsTested, Author("Jan Becker", Version = 1, Date = "18.08.2009")]
        public int DriftSliceCount
        {
            get
            {
                return this.driftSliceCount;
            }
            set
            {
                // The drift slice count and drift scan range use the same zero floor as their
                // autofocus counterparts, and neither is copied by Clone.
                if (value < 0)
                {
                    value = 0;
                }
                this.driftSliceCount = value;
            }
        }

        [IsTested, Author("Jan Becker", Version = 1, Date = "18.08.2009")]
        public double DriftScanRange
        {
            get
            {
                return this.driftScanRange;
            }
            set
            {
                if (value < 0.0)
                {
                    value = 0.0;
                }
                this.driftScanRange = value;
            }
        }

        /// <summary>
        /// Filled from the mosaicCalField constructor argument, which Clone passes on, so unlike
        /// the other special-field flags it survives a copy.
        /// </summary>
        [Common.Author("Jan Becker", Version = 1, Date = "18.06.2009"), IsTested]
        public bool IsMosaicCalibrationField { get; set; }

        [IsTested, Author("Jan Becker", Version = 1, Date = "21.07.2009")]
        public bool IsTrackingField { get; set; }

        [Common.Author("Jan Becker", Version = 1, Date = "24.02.2009"), IsTested]
        public ScanFieldIndicator Indicator { get; set; }

        [Author("Jan Becker", Version = 1, Date = "24.02.2009"), IsTested]
        public Point Position
        {
            get
            {
                return this.position;
            }
            set
            {
                // The incoming Point is copied into the field first, and then its X and Y are
                // corrected in place, leaving the caller's value untouched. Each axis is raised
                // separately: (0, 5) becomes (1, 5) and (-2, -7) becomes (1, 1).
                this.position = value;
                if (this.position.X < 1)
                {
                    this.position.X = 1;
                }
                if (this.position.Y < 1)
                {
                    this.position.Y = 1;
                }
            }
        }

        [Author("Jan Becker", Version = 1, Date = "24.02.2009"), IsTested]
        public bool Selected { get; set; }

        /// <summary>
        /// Property of the ScanField class that returns if the field is enabled (i.e. existing) or not.
        /// </summary>
        [IsTested, Author("Jan Becker", Version = 1, Date = "18.06.2009")]
        public bool Enabled { get; set; }

        /// <summary>
        /// Set from the constructor or directly, with no check on which enum value is stored.
        /// </summary>
        [IsTested, Author("Jan Becker", Version = 1, Date = "24.02.2009")]
        public ScanFieldState State { get; set; }

        [Author("Jan Becker", Version = 1, Date = "24.02.2009"), IsTested]
        public ScanFieldShape Shape { get; set; }

        /// <summary>
        /// Clone does not copy this, so a cloned field starts with a null pattern.
        /// </summary>
        [IsTested, Author("Jan Becker", Version = 1, Date = "02.03.2009")]
        public string MatrixPattern { get; set; }

        [IsTested, Author("Jan Becker", Version = 1, Date = "24.02.2009")]
        public bool JobAssigned { get; set; }

        [IsTested, Author("Jan Becker", Version = 1, Date = "24.02.2009")]
        public string Description { get; set; }

        [IsTested, Author("Jan Becker", Version = 1, Date = "24.02.2009")]
        public string JobName { get; set; }

        [IsTested, Author("Jan Becker", Version = 1, Date = "24.02.2009")]
        public string LabelX { get; set; }

        [IsTested, Author("Jan Becker", Version = 1, Date = "24.02.2009")]
        public string LabelY { get; set; }

        [IsTested, Author("Jan Becker", Version = 1, Date = "24.02.2009")]
        public int JobId { get; set; }

        [Author("Jan Becker", Version = 1, Date = "24.02.2009"), IsTested]
        public int SlideNo { get; set; }

        /// <summary>
        /// FieldX, FieldY, WellX and WellY are plain integers with no range checks, unlike
        /// Position.
        /// </summary>
        [IsTested, Author("Jan Becker", Version = 1, Date = "24.02.2009")]
        public int FieldX { get; set; }

        [Author("Jan Becker", Version = 1, Date = "24.02.2009"), IsTested]
        public int FieldY { get; set; }

        [Author("Jan Becker", Version = 1, Date = "24.02.2009"), IsTested]
        public int WellX { get; set; }

        [IsTested, Author("Jan Becker", Version = 1, Date = "24.02.2009")]
        public int WellY { get; set; }

        /// <summary>
        /// These coordinates take any double, including negative values, without the clamping that
        /// the autofocus and drift ranges apply.
        /// </summary>
        [Author("Jan Becker", Version = 1, Date = "24.02.2009"), IsTested]
        public double FieldXCoordinate { get; set; }

        [IsTested, Author("Jan Becker", Version = 1, Date = "24.02.2009")]
        public double FieldYCoordinate { get; set; }

        [IsTested, Author("Jan Becker", Version = 1, Date = "24.02.2009")]
        public double FieldZCoordinate { get; set; }

        /// <summary>
        /// No floor is applied here, unlike AFSliceCount and DriftSliceCount, so a negative slice
        /// count is stored as given.
        /// </summary>
        [Author("Jan Becker", Version = 1, Date = "24.02.2009"), IsTested]
        public int FieldScanSlices { get; set; }

        [Author("Jan Becker", Version = 1, Date = "24.02.2009"), IsTested]
        public double FieldScanRange { get; set; }

        [IsTested, Author("Jan Becker", Version = 1, Date = "24.02.2009")]
        public double FieldRotation { get; set; }

        /// <summary>
        /// Clone leaves this out, so a cloned field has Item zero.
        /// </summary>
        [IsTested, Author("Jan Becker", Version = 1, Date = "26.08.2009")]
        public int Item { get; set; }
    }
}
