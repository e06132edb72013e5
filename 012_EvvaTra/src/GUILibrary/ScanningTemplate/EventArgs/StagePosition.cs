namespace EvvaTra.GUILibrary.ScanningTemplate.EventArgs
{
    /// <summary>
    /// One stage position: x, y and z and the rotation angle a.
    /// </summary>
    public class StagePosition
    {
        public StagePosition()
        {
        }

        public StagePosition(double xPosition, double yPosition, double zPosition, double aPosition)
        {
            XPosition = xPosition;
            YPosition = yPosition;
            ZPosition = zPosition;
            APosition = aPosition;
        }

        public double XPosition { get; set; }

        public double YPosition { get; set; }

        public double ZPosition { get; set; }

        public double APosition { get; set; }
    }
}
