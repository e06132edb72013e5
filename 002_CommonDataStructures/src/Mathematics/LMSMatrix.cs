using System;

namespace CommonDataStructures.Mathematics
{
    /// <summary>
    /// A mathematical matrix class which can calculate with simple operations
    /// the matrix will be treated as rows x columns
    /// e.g.  a 3x4 matrix is 
    /// a11 a12 a13 a14
    /// a21 a22 a23 a24
    /// a31 a32 a33 a34
    /// 
    /// </summary>
    public class LMSMatrix : System.ICloneable
    {
        /// <summary>
        /// Storage is column-major: element (row, col) lives at col * m_nRows + row, e.g. in a 3x4
        /// matrix (1,2) is at 2*3+1 = 7.
        /// </summary>
        private int m_nRows;
        private int m_nColumns;
        private int m_Size;

        private double[] m_MatrixArray;

        /// <summary>
        /// constructs a region less matrix
        /// call SetSize() or use the other
        /// constructor to initialize the size of the matrix
        /// </summary>
        public LMSMatrix()
        {
            // No array is allocated here; methods that index m_MatrixArray throw until SetSize is
            // called.
            m_nRows = 0;
            m_nColumns = 0;
            m_Size = 0;
        }
        /// <summary>
        /// constructs a matrix with given number of rows and columns
        /// </summary>
        /// <param name="nRows">the number of rows</param>
        /// <param name="nColumns">the number of columns</param>
        public LMSMatrix(int nRows, int nColumns)
        {
            SetSize(nRows, nColumns);
        }

        /// <summary>
        /// sizes/resizes a matrix to nRows and nColumns
        /// its data be new (not cleared)
        /// </summary>
        /// <param name="nRows">the number of rows</param>
        /// <param name="nColumns">the number of columns</param>
        /// <returns></returns>
        public bool SetSize(int nRows, int nColumns)
        {
            // Always allocates a new zero-filled array, so existing content is lost even when the
            // size is unchanged.
            m_nRows = nRows;
            m_nColumns = nColumns;
            m_Size = nRows * nColumns;
            m_MatrixArray = new Double[m_Size];

            // new never returns null, so this always returns true.
            if (m_MatrixArray != null)
                return true;
            else
                return false;

        }

        /// <summary>
        /// sets the matrix to zero
        /// </summary>
        public void SetZero()
        {
            if (m_MatrixArray != null)
                for (int i = 0; i < m_Size; i++)
                {
                    m_MatrixArray[i] = 0;
                }

        }

        /// <summary>
        /// sets the value at Row nRow and column nCol of the matrix
        /// </summary>
        /// <param name="nRow">the row (zero based)</param>
        /// <param name="nCol">the column (zero based)</param>
        /// <param name="value">the new value</param>
        public void SetAt(int nRow, int nCol, Double value)
        {
            m_MatrixArray[nCol * m_nRows + nRow] = value;
        }
        /// <summary>
        /// returns the value at Row nRow and column nCol of the matrix
        /// </summary>
        /// <param name="nRow">the row (zero based)</param>
        /// <param name="nCol">the column (zero based)</param>
        /// <returns>the value</returns>
        public double GetAt(int nRow, int nCol)
        {
            return m_MatrixArray[nCol * m_nRows + nRow];
        }
        /// <summary>
        /// transposes the matrix
        /// </summary>
        public void Transpose()
        {
            // A copy of the original is needed because SetSize below discards the data.
            LMSMatrix tmp = (LMSMatrix)this.Clone();
            if (m_nColumns != m_nRows)
                SetSize(m_nColumns, m_nRows);


            int row, col;
            int ncol = tmp.m_nColumns;
            int nrow = tmp.m_nRows;
            int ntrow = m_nRows;
            // Reads the source column-major and writes with row * ntrow + col, which is
            // column-major placement of element (col, row) in the new matrix.
            for (col = 0; col < ncol; col++)
                for (row = 0; row < nrow; row++)
                    m_MatrixArray[row * ntrow + col] = tmp.m_MatrixArray[col * nrow + row];


        }

        /// <summary>
        /// is used to create the LMSMatrix product of 'this * TheOther'
        /// </summary>
        /// <param name="TheOther">the right operand</param>
        /// <returns>the product, a matrix of size nRows_M1 by nCols_M2</returns>
        public LMSMatrix Multiply(LMSMatrix TheOther)
        {
            // The column count of this matrix must equal the row count of TheOther; this is not
            // checked.
            int nRows_M1 = m_nRows;
            int nCols_M2 = TheOther.m_nColumns;
            int nCols_M1 = m_nColumns;
            LMSMatrix Product = new LMSMatrix(nRows_M1, nCols_M2);
            Product.SetZero();
            for (int iRow_M1 = 0; iRow_M1 < nRows_M1; iRow_M1++)
            {
                for (int iCol_M2 = 0; iCol_M2 < nCols_M2; iCol_M2++)
                {
                    for (int iCol_M1 = 0; iCol_M1 < nCols_M1; iCol_M1++)
                    {
                        // Indices follow the column-major layout: this(r,k) at k*rows + r,
                        // other(k,c) at c*nCols_M1 + k.
                        Product.m_MatrixArray[iCol_M2 * nRows_M1 + iRow_M1] +=
                            m_MatrixArray[iCol_M1 * nRows_M1 + iRow_M1] * TheOther.m_MatrixArray[iCol_M2 * nCols_M1 + iCol_M1];
                    }
                }
            }
            return Product;
        }

        /// <summary>
        /// resultVector must already have at least nRows entries; it is filled in place.
        /// </summary>
        public void MultVector(Double[] vector, ref Double[] resultVector)
        {
            if (m_MatrixArray == null)
                return;
            int nCols = this.m_nColumns;
            int nRows = this.m_nRows;
            for (int iCol = 0; iCol < nRows; iCol++)
            {
                resultVector[iCol] = 0;
                for (int i = 0; i < nCols; i++)
                {
                    // Indexes with i * nRows + iCol, which reads element (iCol, i) under the
                    // column-major layout.
                    resultVector[iCol] += m_MatrixArray[i * nRows + iCol] * vector[i];
                }
            }


        }
        /// <summary>
        /// operator ==
        /// </summary>
        /// <param name="Ma">first operand</param>
        /// <param name="Mb">other  operand</param>
        /// <returns>equal or not</returns>
        public static bool operator ==(LMSMatrix Ma, LMSMatrix Mb)
        {

            // A null operand is equal only to another null.
            if (ReferenceEquals(Ma, Mb))
                return true;
            if (ReferenceEquals(Ma, null) || ReferenceEquals(Mb, null))
                return false;
            bool bEqual;

            // Only total element count is compared, so a 2x3 and a 3x2 with the same data compare
            // equal.
            bEqual = Ma.m_Size == Mb.m_Size;

            if (bEqual)
            {
                for (int i = 0; i < Ma.m_Size; i++)
                {
                    bEqual &= Ma.m_MatrixArray[i] == Mb.m_MatrixArray[i];
                }
            }

            return bEqual;
        }

        /// <summary>
        /// operator !=
        /// </summary>
        /// <param name="Ma"></param>
        /// <param name="Mb"></param>
        /// <returns></returns>
        public static bool operator !=(LMSMatrix Ma, LMSMatrix Mb)
        {
            if (ReferenceEquals(Ma, Mb))
                return false;
            if (ReferenceEquals(Ma, null) || ReferenceEquals(Mb, null))
                return true;
            bool bEqual;

            bEqual = Ma.m_Size == Mb.m_Size;

            if (bEqual)
            {
                for (int i = 0; i < Ma.m_Size; i++)
                {
                    bEqual &= Ma.m_MatrixArray[i] == Mb.m_MatrixArray[i];
                }
            }
            return !bEqual;
        }
        /// <summary>
        /// operator +
        /// </summary>
        /// <param name="Ma">the first operand</param>
        /// <param name="Mb">the other operand</param>
        /// <returns></returns>
        public static LMSMatrix operator +(LMSMatrix Ma, LMSMatrix Mb)
        {
            // The result takes Ma's shape; if the sizes differ, the result stays all zero.
            LMSMatrix Ret = new LMSMatrix(Ma.m_nRows, Ma.m_nColumns);

            if (Ma.m_Size == Mb.m_Size)
            {
                for (int i = 0; i < Ma.m_Size; i++)
                {
                    Ret.m_MatrixArray[i] = Ma.m_MatrixArray[i] + Mb.m_MatrixArray[i];
                }
            }
            return Ret;
        }
        /// <summary>
        /// operator -
        /// </summary>
        /// <param name="Ma">the first operand</param>
        /// <param name="Mb">the other operand</param>
        /// <returns></returns>
        public static LMSMatrix operator -(LMSMatrix Ma, LMSMatrix Mb)
        {
            LMSMatrix Ret = new LMSMatrix(Ma.m_nRows, Ma.m_nColumns);

            if (Ma.m_Size == Mb.m_Size)
            {
                for (int i = 0; i < Ma.m_Size; i++)
                {
                    Ret.m_MatrixArray[i] = Ma.m_MatrixArray[i] - Mb.m_MatrixArray[i];
                }
            }
            return Ret;
        }
        /// <summary>
        /// operator *
        /// </summary>
        /// <param name="Ma">the first operand</param>
        /// <param name="Mb">the other operand</param>
        /// <returns>the product</returns>
        public static LMSMatrix operator *(LMSMatrix Ma, LMSMatrix Mb)
        {
            return Ma.Multiply(Mb);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is LMSMatrix))
                return false;

            return this == (LMSMatrix)obj;
        }

        /// <summary>
        /// Uses reference identity, so equal matrices may hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// returns the number of columns
        /// </summary>
        /// <returns>the number of columns</returns>
        public int GetColums()
        {
            return m_nColumns;
        }
        /// <summary>
        /// returns the number of rows
        /// </summary>
        /// <returns>the number of rows</returns>
        public int GetRows()
        {
            return m_nRows;
        }
        /// <summary>
        /// copies the matrix into the given array
        /// </summary>
        /// <param name="array">the destination array</param>
        public void CopyTo(Double[] array)
        {
            // The destination must have at least as many entries as the matrix; values are copied
            // in column-major order.
            for (int i = 0; i < this.m_Size; i++)
            {
                array[i] = m_MatrixArray[i];
            }
        }

        /// <summary>
        /// fills the matrix instance with the given array
        /// </summary>
        /// <param name="array">the source array</param>
        public void FillWith(Double[] array)
        {
            // The source is read in column-major order and must hold at least rows x columns
            // values.
            for (int i = 0; i < this.m_Size; i++)
            {
                m_MatrixArray[i] = array[i];
            }

        }
        /// <summary>
        /// writes the content of the matrix into stdout
        /// uesful for debugging
        /// </summary>
        public void Dump()
        {
            for (int i = 0; i < m_nRows; i++)
            {
                for (int j = 0; j < m_nColumns; j++)
                    Console.Write("{0}\t", GetAt(i, j));

                Console.WriteLine("\n");
            }
        }

        /// <summary>
        /// Deep copy: a new array is allocated and every element copied.
        /// </summary>
        public object Clone()
        {
            LMSMatrix m = new LMSMatrix();

            m.SetSize(m_nRows, m_nColumns);

            for (int i = 0; i < m_Size; i++)
                m.m_MatrixArray[i] = m_MatrixArray[i];


            return m;
        }
    }
}
