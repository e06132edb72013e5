namespace SharedObjects
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Class that encapsulates content of ScanMode data request and response
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName = "ScanMode", IsNullable = false)]
    public class ScanMode
    {
        /// <summary>
        /// ESCANMODE
        /// </summary>
        public enum ESCANMODE
        {
            /// <summary>X(Y)ZT scan mode</summary>
            eScanXYZ = 0,

            /// <summary>XZ(Y)T scan mode</summary>
            eScanXZY = 1,

            /// <summary>XT scan mode</summary>
            eScanXT = 2,

            /// <summary>XYT scan mode</summary>
            eScanXYT = 3,

            /// <summary>XZT scan mode, same as XZ(Y)T</summary>
            eScanXZT = 4,

            /// <summary>XY(Z)T scan mode, same as X(Y)ZT</summary>
            eScanXYZT = 5,
          
            /// <summary>XZY(T) scan mode,same as XZ(Y)T</summary>
            eScanXZYT = 6,

            /// <summary>XYλ scan mode</summary>
            eScanXYL = 7,

            /// <summary>XZλ scan mode</summary>
            eScanXZL = 8,

            /// <summary>XYλT scan mode</summary>
            eScanXYLT = 9,

            /// <summary>XZλT scan mode</summary>
            eScanXZLT = 10,

            /// <summary>XYλZ scan mode, same at XYλ</summary>
            eScanXYLZ = 11,

            /// <summary>XYZλT scan mode, same at eXYZLT</summary>
            eScanXYZLT = 12,   
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScanMode"/> class.
        /// </summary>
        public ScanMode()
        {
            // The default is XYZ, which is also what any unknown text falls back to.
            this.Status = ESCANMODE.eScanXYZ;
        }

        /// <summary>
        /// SetScanMode
        /// </summary>
        /// <param name="sScanMode">a string containing a scan mode. Valid are: xt / xyl / xylt / xylz / xyt / xyz / xyzlt / xyzt / xzl / xzlt / xzt / xzy / xzyt </param>
        private void SetScanMode(string sScanMode)
        {
            // Resetting to XYZ first makes any string not listed, including an empty one, end up
            // as XYZ. The matches are case sensitive, so "XT" also gives XYZ.
            this.Status = ESCANMODE.eScanXYZ;
            if (sScanMode == "xt")
            {
                this.Status = ESCANMODE.eScanXT;
            }
            if (sScanMode == "xyl")
            {
                this.Status = ESCANMODE.eScanXYL;
            }
            if (sScanMode == "xylt")
            {
                this.Status = ESCANMODE.eScanXYLT;
            }
            if (sScanMode == "xylz")
            {
                this.Status = ESCANMODE.eScanXYLZ;
            }
            if (sScanMode == "xyt")
            {
                this.Status = ESCANMODE.eScanXYT;
            }
            if (sScanMode == "xyz")
            {
                this.Status = ESCANMODE.eScanXYZ;
            }
            if (sScanMode == "xyzlt")
            {
                this.Status = ESCANMODE.eScanXYZLT;
            }
            if (sScanMode == "xyzt")
            {
                this.Status = ESCANMODE.eScanXYZT;
            }
            if (sScanMode == "xzl")
            {
                this.Status = ESCANMODE.eScanXZL;
            }
            if (sScanMode == "xzlt")
            {
                this.Status = ESCANMODE.eScanXZLT;
            }
            if (sScanMode == "xzt")
            {
                this.Status = ESCANMODE.eScanXZT;
            }
            if (sScanMode == "xzy")
            {
                this.Status = ESCANMODE.eScanXZY;
            }
            if (sScanMode == "xzyt")
            {
                this.Status = ESCANMODE.eScanXZYT;
            }
        }    
        
        private string text;
        
        /// <summary>
        /// Gets or sets Status
        /// </summary>
        public ESCANMODE Status { get; set; }

        public string Text 
        {
            get
            {
                // Every "l" is turned back into "λ" for display, so stored "xylt" reads as "xyλt".
                // Any other "l" in the stored text would change too.
                return text == null ? null : text.Replace("l", "λ");
            }
            set
            {
                // A null value throws here. "λ" is stored as "l" so that both "xyλ" and "xyl" map
                // to eScanXYL.
                text = value.Replace("λ", "l");
                // Setting Text also sets Status, so whichever of the two is set last decides what
                // is sent.
                SetScanMode(text);
            }
        }

    }
}
