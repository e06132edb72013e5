/*
 * Holds a mutable 3D vector of doubles, with operators that build new vectors for addition,
 * subtraction, integer scaling and the cross product, plus a dot product, a length and two-decimal
 * text forms. The operators leave their operands unchanged, and Copy gives an independent instance
 * because the class is a reference type.
 */
using System;

namespace EvvaTra.ScanningTemplate
{
    [System.Serializable]
    public class FSVector3D
    {
        double x;

        double y;

        double z;

        public FSVector3D()
        {
            x = 0.0f;
            y = 0.0f;
            z = 0.0f;
        }

        public FSVector3D(double X, double Y, double Z)
        {
            x = X;
            y = Y;
            z = Z;
        }

        /// <summary>
        /// Only integer scale factors are offered, and both operand orders give the same result.
        /// </summary>
        public static FSVector3D operator *(int n, FSVector3D a)
        {
            return new FSVector3D((double)(Convert.ToDouble(n) * a.x), (double)(Convert.ToDouble(n) * a.y), (double)(Convert.ToDouble(n) * a.z));
        }

        public static FSVector3D operator *(FSVector3D a, int n)
        {
            return new FSVector3D((double)(a.x * Convert.ToDouble(n)), (double)(a.y * Convert.ToDouble(n)), (double)(a.z * Convert.ToDouble(n)));
        }

        /// <summary>
        /// Vector times vector is the cross product, not a component-wise product: (1,0,0)*(0,1,0)
        /// gives (0,0,1), and swapping the operands flips the sign.
        /// </summary>
        public static FSVector3D operator *(FSVector3D a, FSVector3D b)
        {
            return new FSVector3D(
                (double)((a.y * b.z) - (a.z * b.y)),
                (double)((a.z * b.x) - (a.x * b.z)),
                (double)((a.x * b.y) - (a.y * b.x))
                );
        }

        public static FSVector3D operator +(FSVector3D a, FSVector3D b)
        {
            return new FSVector3D((double)(a.x + b.x), (double)(a.y + b.y), (double)(a.z + b.z));
        }

        public static FSVector3D operator -(FSVector3D a, FSVector3D b)
        {
            return new FSVector3D((double)(a.x - b.x), (double)(a.y - b.y), (double)(a.z - b.z));
        }

        /// <summary>
        /// Dot product of the two arguments; the instance it is called on is ignored.
        /// </summary>
        public double ScalarProduct(FSVector3D a, FSVector3D b)
        {
            double scalarProduct = (double)((a.x * b.x) + (a.y * b.y) + (a.z * b.z));
            return scalarProduct;
        }

        public double VectorLength()
        {
            // Euclidean length, so (3,4,0) gives 5.
            return (double)Math.Sqrt((x * x) + (y * y) + (z * z));
        }

        public string sX
        {
            // "#0.00" rounds to two decimals and keeps at least one integer digit, so 0.456
            // becomes "0.46", with the current culture's decimal separator.
            get { return x.ToString("#0.00"); }
        }
        public string sY
        {
            get { return y.ToString("#0.00"); }
        }

        public string sZ
        {
            get { return z.ToString("#0.00"); }
        }

        public double X
        {
            get { return x; }
            set { x = value; }
        }

        public double Y
        {
            get { return y; }
            set { y = value; }
        }

        public double Z
        {
            get { return z; }
            set { z = value; }
        }

        /// <summary>
        /// Assigning the vector shares one instance, so callers needing a separate value must copy
        /// it.
        /// </summary>
        public FSVector3D Copy()
        {
            return new FSVector3D(x, y, z);
        }
    }
}
