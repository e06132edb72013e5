using System;

namespace ALRATO.IA.Matrix
{
    /// <summary>
    /// Erzeugt Daten Matrizen mit verschiedenen Formen.
    /// </summary>
    public class MatrixGenerator:IMatrix
    {
       
        private int   width     = 1  ;
        private int   heigth    = 1  ;
        private float grayValue = 128;

        /// <summary>
        /// Instanz wird mit mit den Standardwerten Width = 1, Heigth = 1 und Grauwert = 128 erzeugt.
        /// </summary>
        public MatrixGenerator()
        {
            width     = 1   ;
            heigth    = 1   ;
            grayValue = 128 ;
        }
        /// <summary>
        /// Instanz wird mit den angegebene Parameter width und heigth erstellt. Als Grauwert wird 128 als logischer Wert angenommen.
        /// </summary>
        public MatrixGenerator(int width,int heigth)
        {
            this.width  = width  ;
            this.heigth = heigth ;
            grayValue   = 128;
        }
        /// <summary>
        /// Instanz wird mit den angegebene Parameter width heigth und garyValue erstellt.
        /// </summary>
        public MatrixGenerator(int width,int heigth, float grayValue)
        {
            this.width     = width     ;
            this.heigth    = heigth    ;
            this.grayValue = grayValue ;
        }
        /// <summary>
        /// Liefert eine Matrix mit den angegebenen Größen und Grauwert gefüllt.
        /// </summary>
        public float[,] BuldStandardMatrix(int width,int heigth,float grayValue)
        {
            // The first index is x (width), the second y (height), throughout this class.
            float[,] d = new float[width, heigth];
            for (int i = 0; i < heigth; ++i)
                for (int j = 0; j < width; ++j)
                    d[j, i] = grayValue;
            return d;
        }
        public float[,] BuldGradientXYMatrix(int width,int heigth)
        {
            float[,] d = new float[width, heigth];
            for (int i = 0; i < heigth; ++i)
                for (int j = 0; j < width; ++j)
                    d[j, i] = (j * (255f / (float)width));
            return d;
        }
        public float[,] BuldGradientYXMatrix(int width,int heigth)
        {
            float[,] d = new float[width, heigth];
            for (int i = 0; i < heigth; ++i)
                for (int j = 0; j < width; ++j)
                    d[j, i] = (i * (255f / (float)heigth));
            return d;
        }
        /// <summary>
        /// Generiert eine Gaußverteilung in eine Matrix mit den angegebenen Werten.
        /// </summary>
        /// <param name="width">Matrixbreite</param>
        /// <param name="heigth">Matrixhöhe</param>
        /// <param name="dx">Position der Gaußmitte in X-Richtung</param>
        /// <param name="dy">Position der Gaußmitte in Y-Richtung</param>
        /// <param name="RangeMin">Wertebereich unten</param>
        /// <param name="RangeMax">Wertebereich oben</param>
        /// <param name="a">Steigurg der Ausbreitungskurve</param>
        /// <returns>Matrix</returns>
        private float[,] BuildGaussDistribution(int width,int heigth,int dx,int dy,float RangeMin,float RangeMax,float a)
        {
            float range = RangeMax - RangeMin;
            float[,] matrix = new float[width,heigth];
            for (int y = 0; y < heigth; y++)
                {  
                    for (int x = 0; x < width; x++)
                    {
                        // The range scales the Gauss value and RangeMin is subtracted afterwards
                        // rather than added.
                        matrix[x,y] = range * FSMath.Gauss3D(x - dx, y - dy, a) - RangeMin;
                    }
                } 
            return matrix;
        }
        /// <summary>
        /// Dreht die Matrix im 90 Grad nach rechs.
        /// </summary>
        private void Rotate90DegreeRight(ref float[,] srcMatrix)
        {
            int width  = srcMatrix.GetUpperBound(0) + 1;
            int heigth = srcMatrix.GetUpperBound(1) + 1;
            //*********************//
            // transponieren
            //*********************//
            float[,] destMatrix = new float[heigth,width];
            for ( int y = 0; y < heigth; y++)
                {  
                    for (int x = 0; x < width; x++)
                    {
                        // Clockwise rotation: element (x,y) moves to (heigth-1-y,x), so the dimensions
                        // swap.
                        destMatrix[heigth - 1 - y,x] = srcMatrix[x,y];
                    }
                }
            srcMatrix = destMatrix;
        }
        /// <summary>
        /// Normalisiert die Daten in eine Matrix auf min bzw. max Werte.
        /// </summary>
        private void Normalize(ref float[,] srcMatrix)
        {
            int width  = srcMatrix.GetUpperBound(0) + 1;
            int heigth = srcMatrix.GetUpperBound(1) + 1;
            // Search starts from 0 and 255, so values all above 0 or all below 255 still use these
            // as bounds.
            float max = 0  ;
            float min = 255;
            //Min/ max Werte suchen
            for (int y = 0; y < heigth; y++)
                {  
                    for (int x = 0; x < width; x++)
                    {
                        if (srcMatrix[x,y] > max) { max = srcMatrix[x,y]; }
                        if (srcMatrix[x,y] < min) { min = srcMatrix[x,y]; }
                    }
                }
            //normalisieren
            for (int y = 0; y < heigth; y++)
                {  
                    for (int x = 0; x < width; x++)
                    {
                        // Maps to 0..1; e.g. min 10, max 110 turns 60 into 0.5. Equal min and max
                        // maps every value to 0.
                        float norm = (max == min) ? 0f : (srcMatrix[x,y] - min) / Math.Abs(max - min);
                        srcMatrix[x,y] = norm;
                    }
                }
        }
        /// <summary>
        /// Wendet verschiedene operationen auf eine Matrix an.
        /// </summary>
        /// <param name="srcMatrix"></param>
        /// <param name="matrixOP"></param>
        public void Apply(ref float[,] srcMatrix,FSMatrixOperation matrixOP)
        {
            // Both checks run independently; an unknown operation leaves the matrix unchanged.
            if (matrixOP == FSMatrixOperation.Rotate90DegreeRight) { this.Rotate90DegreeRight(ref srcMatrix); }
            if (matrixOP == FSMatrixOperation.Normalize)           { this.Normalize(ref srcMatrix);          }
        }
        /// <summary>
        /// Gibt die erzeugte Matrix zurück
        /// </summary>
        public float[,] Generate(FSMatrix matrixForm)
        {
            float[,] destMatrix = new float[width,heigth];
            if (matrixForm == FSMatrix.Gauss3D)     
            { 
                // Peak centred at the middle of the matrix over a 0..255 range with a very shallow
                // spread.
                return this.BuildGaussDistribution(width,heigth,width/2,heigth/2,0,255,0.00005f);  
            }
            if (matrixForm == FSMatrix.GradientXY ) { return this.BuldGradientXYMatrix(width,heigth); }
             
            if (matrixForm == FSMatrix.GradientYX ) { return this.BuldGradientYXMatrix(width,heigth); }
                         
            if (matrixForm == FSMatrix.Standard   ) { return this.BuldStandardMatrix(width,heigth,grayValue);}
            
            // Unknown forms return an all-zero matrix of the configured size.
            return destMatrix;
        }
    }
}
