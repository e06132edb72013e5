namespace EvvaTra.Properties
{
    /// <summary>
    /// Strongly typed access to the images of Resources.resx (blank placeholder images).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("EvvaTra.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap Calculator
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Calculator", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CircleCenter
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CircleCenter", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CirclePt1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CirclePt1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CirclePt2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CirclePt2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CirclePt3
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CirclePt3", resourceCulture); }
        }

        internal static System.Drawing.Bitmap MatrixRotate1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MatrixRotate1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap MoveMatrixScanFields
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MoveMatrixScanFields", resourceCulture); }
        }

        internal static System.Drawing.Bitmap PredictiveAF
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("PredictiveAF", resourceCulture); }
        }

        internal static System.Drawing.Bitmap PredictiveAFAssign
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("PredictiveAFAssign", resourceCulture); }
        }

        internal static System.Drawing.Bitmap PredictiveAFPos1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("PredictiveAFPos1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap PredictiveAFPos2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("PredictiveAFPos2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap PredictiveAFPos3
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("PredictiveAFPos3", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ReadCurrentPosition
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ReadCurrentPosition", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ReadOffsetPosition
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ReadOffsetPosition", resourceCulture); }
        }

        internal static System.Drawing.Bitmap RectangleCenter
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("RectangleCenter", resourceCulture); }
        }

        internal static System.Drawing.Bitmap RectanglePt1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("RectanglePt1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap RectanglePt2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("RectanglePt2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap SetOffsetPosition
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("SetOffsetPosition", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ShadingCorrection
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ShadingCorrection", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ShadingCorrectionBtn1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ShadingCorrectionBtn1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Stage
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Stage", resourceCulture); }
        }

        internal static System.Drawing.Bitmap StartPosForCircles
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("StartPosForCircles", resourceCulture); }
        }

        internal static System.Drawing.Bitmap StartPosForRectangles
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("StartPosForRectangles", resourceCulture); }
        }
    }
}
