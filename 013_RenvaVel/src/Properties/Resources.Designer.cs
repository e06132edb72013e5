namespace RenvaVel.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("RenvaVel.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap AFType11
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("AFType11", resourceCulture); }
        }

        internal static System.Drawing.Bitmap AFType12
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("AFType12", resourceCulture); }
        }

        internal static System.Drawing.Bitmap AFType13_1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("AFType13_1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap AFType14
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("AFType14", resourceCulture); }
        }

        internal static System.Drawing.Bitmap AFType20
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("AFType20", resourceCulture); }
        }

        internal static System.Drawing.Bitmap AutoFocusMapOff
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("AutoFocusMapOff", resourceCulture); }
        }

        internal static System.Drawing.Bitmap AutoFocusMapOn
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("AutoFocusMapOn", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CircleCenter
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CircleCenter", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Diskete
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Diskete", resourceCulture); }
        }

        internal static System.Drawing.Bitmap IsCircle
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("IsCircle", resourceCulture); }
        }

        internal static System.Drawing.Bitmap IsRectangle
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("IsRectangle", resourceCulture); }
        }

        internal static System.Drawing.Bitmap LabTEK1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("LabTEK1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap LabTEK2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("LabTEK2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap LabTEK4
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("LabTEK4", resourceCulture); }
        }

        internal static System.Drawing.Bitmap LabTEK8
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("LabTEK8", resourceCulture); }
        }

        internal static System.Drawing.Bitmap MosaicFieldRotation3
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MosaicFieldRotation3", resourceCulture); }
        }

        internal static System.Drawing.Bitmap MosaicFieldSize
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MosaicFieldSize", resourceCulture); }
        }

        internal static System.Drawing.Bitmap MosaicFlipImage
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MosaicFlipImage", resourceCulture); }
        }

        internal static System.Drawing.Bitmap MosaicLeftLimit
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MosaicLeftLimit", resourceCulture); }
        }

        internal static System.Drawing.Bitmap MosaicLeftLimit2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MosaicLeftLimit2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap MosaicLowerLimit
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MosaicLowerLimit", resourceCulture); }
        }

        internal static System.Drawing.Bitmap MosaicLowerLimit2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MosaicLowerLimit2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap MosaicOverlap
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MosaicOverlap", resourceCulture); }
        }

        internal static System.Drawing.Bitmap MosaicRightLimit
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MosaicRightLimit", resourceCulture); }
        }

        internal static System.Drawing.Bitmap MosaicRightLimit2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MosaicRightLimit2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap MosaicSchema
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MosaicSchema", resourceCulture); }
        }

        internal static System.Drawing.Bitmap MosaicUpperLimit
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MosaicUpperLimit", resourceCulture); }
        }

        internal static System.Drawing.Bitmap MosaicUpperLimit2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MosaicUpperLimit2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap MosaicUpperlLeftPoint3
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MosaicUpperlLeftPoint3", resourceCulture); }
        }

        internal static System.Drawing.Bitmap MosaicUpperlLeftPoint5
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MosaicUpperlLeftPoint5", resourceCulture); }
        }

        internal static System.Drawing.Bitmap MosaicUpperlRighttPoint34
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MosaicUpperlRighttPoint34", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Pause21
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Pause21", resourceCulture); }
        }

        internal static System.Drawing.Bitmap PauseActive
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("PauseActive", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Play21
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Play21", resourceCulture); }
        }

        internal static System.Drawing.Bitmap PlayActive
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("PlayActive", resourceCulture); }
        }

        internal static System.Drawing.Bitmap RenvaVel_17
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("RenvaVel_17", resourceCulture); }
        }

        internal static System.Drawing.Bitmap RenvaVel_18
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("RenvaVel_18", resourceCulture); }
        }

        internal static System.Drawing.Bitmap RenvaVel_19
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("RenvaVel_19", resourceCulture); }
        }

        internal static System.Drawing.Bitmap RenvaVel_22AFOff
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("RenvaVel_22AFOff", resourceCulture); }
        }

        internal static System.Drawing.Bitmap RenvaVel_22AFOn
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("RenvaVel_22AFOn", resourceCulture); }
        }

        internal static System.Drawing.Bitmap SelectRange
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("SelectRange", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Stage
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Stage", resourceCulture); }
        }

        internal static System.Drawing.Bitmap StepCenterX
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("StepCenterX", resourceCulture); }
        }

        internal static System.Drawing.Bitmap StepCenterX2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("StepCenterX2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap StepCenterX5
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("StepCenterX5", resourceCulture); }
        }

        internal static System.Drawing.Bitmap StepCenterX8
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("StepCenterX8", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Stop2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Stop2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap StopActive
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("StopActive", resourceCulture); }
        }

        internal static System.Drawing.Bitmap TextOrientation
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("TextOrientation", resourceCulture); }
        }

        internal static System.Drawing.Bitmap TextOrientation2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("TextOrientation2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Wellplate1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Wellplate1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Wellplate1536
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Wellplate1536", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Wellplate24
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Wellplate24", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Wellplate384
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Wellplate384", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Wellplate96
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Wellplate96", resourceCulture); }
        }

        internal static System.Drawing.Bitmap _253_Tube_Camera_BG2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_253_Tube_Camera_BG2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap RectangleCenter
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("RectangleCenter", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ResXResourceReader
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ResXResourceReader", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ResXResourceWriter
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ResXResourceWriter", resourceCulture); }
        }

        internal static System.Drawing.Bitmap resx
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("resx", resourceCulture); }
        }
    }
}
