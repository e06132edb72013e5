using System;
using System.Drawing;

namespace ALRATO.IA
{

    /// <summary>
    /// Rectangle for boundary, AOI etc.
    /// </summary>
    public class Rect
    {
        private int xStart;                                                 // XStart
        private int yStart;                                                 // YStart
        /// <summary>
        /// The default is a 512x512 rectangle at the origin.
        /// </summary>
        private int xEnd = 512;                                             // XEnd
        private int yEnd = 512;                                             // YEnd
        private int width = 512;                                            // Width
        private int heigth = 512;                                           // Heigth

        /// <summary>
        /// This sets the same values as the field initializers.
        /// </summary>
        public Rect()                                                       // Constructor without parameter
        {                                                                   // initialize the Rect object with standard values
            xStart = 0;
            yStart = 0;
            xEnd = 512;
            yEnd = 512;
            width = 512;
            heigth = 512;
        }
        /// <summary>
        /// constructor with all parameters
        /// </summary>
        /// <param name="xStart">int value for X - position</param>
        /// <param name="yStart">int value for Y - position</param>
        /// <param name="xEnd">int value for X - position</param>
        /// <param name="yEnd">int value for Y  - position</param>
        /// <param name="width">int value for width</param>
        /// <param name="heigth">int value for heigth</param>
        public Rect(int xStart, int yStart, int xEnd, int yEnd, int width, int heigth)
        {
            // The values are stored as given. No check is made that xEnd - xStart equals width.
            this.xStart = xStart;                                           // Init this.xStart
            this.yStart = yStart;                                           // Init this.yStart
            this.xEnd = xEnd;                                               // Init this.xEnd
            this.yEnd = yEnd;                                               // Init this.yEnd
            this.width = width;                                             // Init this.width
            this.heigth = heigth;                                           // Init this.heigth
        }
        /// <summary>
        /// constructor with specified parameters, width and heigth calculated based on Ist and 2nd Point
        /// </summary>
        /// <param name="xStart">start X-Point for new rectangle</param>
        /// <param name="yStart">start Y-Point for new rectangle</param>
        /// <param name="xEnd">end X-Point for new rectangle</param>
        /// <param name="yEnd">end Y-Point for new rectangle</param>
        public Rect(int xStart, int yStart, int xEnd, int yEnd)
        {                                                                   
            this.xStart = xStart;                                           // Init this.xStart 
            this.yStart = yStart;                                           // Init this.yStart
            this.xEnd = xEnd;                                               // Init this.xEnd
            this.yEnd = yEnd;                                               // Init this.yEnd
            // End is exclusive here, so a rectangle from 2 to 5 has width 3.
            width = xEnd - xStart;                                          // calculate width
            heigth = yEnd - yStart;                                         // calculate heigth
        }
        /// <summary>
        /// constructor with specified parameters, YEnd and XEnd calculated
        /// </summary>
        /// <param name="startPoint">start Point for new rectangle</param>
        /// <param name="width">width for new rectangle</param>
        /// <param name="heigth">heigth new rectangle</param>
        public Rect(Point startPoint, int width, int heigth)
        {                                                                   
            xStart = startPoint.X;                                          // Init this.xStart
            yStart = startPoint.Y;                                          // Init this.yStart
            xEnd = xStart + width;                                          // Calculate this.xEdnd
            yEnd = yStart + heigth;                                         // Claculate this.yEnd
            this.width = width;                                             // Init this.width
            this.heigth = heigth;                                           // Init this.heigth
        }
        /// <summary>
        /// constructor with specified parameters, width and heigth calculated
        /// </summary>
        /// <param name="startPoint">start Point for new rectangle</param>
        /// <param name="endPoint">end Point for new rectangle</param>
        public Rect(Point startPoint, Point endPoint)
        {                                                                   
            xStart = startPoint.X;                                          // Init this.xStart
            yStart = startPoint.Y;                                          // Init this.yStart
            xEnd = endPoint.X;                                              // Init this.xEnd
            yEnd = endPoint.Y;                                              // Init this.yEnd
            width = xEnd - xStart;                                          // calculate width
            heigth = yEnd - yStart;                                         // calculate heigth
        }
        /// <summary>
        /// the xstart position
        /// </summary>
        public int XStart
        {															
            get                                                             // get value of this.xStart
            {
                return xStart;
            }
            set                                                             // set value of this.xStart
            {
                // Moving the start keeps the width and moves the end with it.
                xStart = value;                                             // set Value of xStart
                xEnd   = xStart + width;                                    // Calculate xEnd
            }
        }
        /// <summary>
        /// the xend position
        /// </summary>
        public int XEnd
        {
            get                                                             // get value of this.xEnd
            {
                return xEnd;
            }
            set                                                             // set value of this.xEnd
            {
                // Moving the end keeps the start and changes the width instead.
                xEnd = value;                                               // set value of xEnd
                width = xEnd - xStart;                                      // Calculcate width
            }
        }
        /// <summary>
        /// the ystart position
        /// </summary>
        public int YStart
        {
            get                                                             // get value of this.yStart
            {
                return yStart;
            }
            set                                                             // set value of this.yStart
            {
                yStart = value;                                             // set value of this.yStart
                yEnd   = yStart + heigth;                                   // calculatcy yEnd
            }
        }
        /// <summary>
        /// the yend position
        /// </summary>
        public int YEnd
        {
            get                                                             // get value of yEnd
            {
                return yEnd;
            }
            set                                                             // set value of yEnd
            {
                yEnd = value;                                               // set value of this.yEnd
                heigth = yEnd - yStart;                                     // calculate heigth
            }
        }
        /// <summary>
        /// the width of the rectangle
        /// </summary>
        public int Width
        {
            get                                                             // get value of width
            {
                return width;
            }
            set                                                             // set value of width
            {
                width = value;                                              // set this.width
                xEnd = xStart + width;                                      // Calculate xEnd
            }
        }
        /// <summary>
        /// the heigth of the rectangle
        /// </summary>
        public int Heigth
        {
            get                                                             // get value of heigth
            {
                return heigth;
            }
            set                                                             // set value of heigth
            {
                heigth = value;                                             // set this.heigth
                yEnd = yStart + heigth;                                     // Calculate yEnd
            }
        }
        /// <summary>
        /// area of the rectangle, height * width
        /// </summary>
        public int Area
        {
            get                                                             // get value of height*width
            {
                // The multiplication is unchecked, so very large sizes overflow. A reversed
                // rectangle gives a negative width and a negative area.
                int area = width * heigth;                                  // Calculate area
                return area;                                                // return area
            }
        }
        /// <summary>
        /// perimeter of the rectangle, 2 * width + 2 * height
        /// </summary>
        public int Perimeter
        {
            get
            {
                int perimeter = 2 * width + 2 * heigth;                     // Calculate perimeter
                return perimeter;                                           // return perimeter
            }
        }
        /// <summary>
        /// calculate and return the length of the diagonal.
        /// </summary>
        public double DiagonalLength
        {
            get
            {
                double diagonalLength = Math.Sqrt(Math.Pow(width, 2) + Math.Pow(heigth, 2));    // Pythagoras 
                return diagonalLength;                                                          // Return diagonal length
            }
        }
    }
}
