using System;
using System.Collections.Generic;

namespace REX.Common.Math
{
    /// <summary>
    /// REXMatrix - simple, generic matrix class implementation
    /// </summary>
    public class REXMatrix
    {
        private int m_rows;
        private int m_columns;
        private double[,] m_matrix;

        /// <summary>
        /// REXMatrix constructor with given rows and columns
        /// </summary>
        public REXMatrix(int in_row, int in_columns)
        {
            m_rows = in_row;
            m_columns = in_columns;

            m_matrix = new double[m_rows, m_columns];
        }

        /// <summary>
        /// REXMatrix constructor with given table (double[,] type)
        /// </summary>
        public REXMatrix(double[,] in_mat)
        {
            m_rows = in_mat.GetLength(0);
            m_columns = in_mat.GetLength(1);

            m_matrix = new double[m_rows, m_columns];
            // Array.Copy on a two-dimensional array copies in row-major order, so in_mat.Length
            // elements fill the new table in the same layout. The caller's array is not shared
            // afterwards.
            Array.Copy(in_mat, m_matrix, in_mat.Length);
        }

        /// <summary>
        /// REXMatrix copy constructor 
        /// </summary>
        public REXMatrix(REXMatrix in_mat) : this(in_mat.Tab)
        {
        }

        /// <summary>
        /// Indexer for getting an element at row i and column j
        /// </summary>
        public double this[int i, int j]
        {
            get { return m_matrix[i, j]; }
            set { m_matrix[i, j] = value; }
        }

        /// <summary>
        /// Returns a table of real type with values of elements (used for direct access)
        /// </summary>
        public double[,] Tab
        {
            // This returns the live internal array rather than a copy, so writes through it change
            // the matrix. RemoveRow and RemoveColumn replace the array, so a reference taken
            // earlier goes stale.
            get { return m_matrix; }
        }

        /// <summary>
        /// Returns number of rows in matrix
        /// </summary>
        public int RowsCount
        {
            get { return m_rows; }
        }

        /// <summary>
        /// Returns number of columns in matrix
        /// </summary>
        public int ColumnsCount
        {
            get { return m_columns; }
        }

        /// <summary>
        /// Epsilon value used to assume that 0 is on diagonal
        /// </summary>
        public static double Epsilon = 1e-7;

        #region Fillers

        /// <summary>
        /// Fills the matrix with single value
        /// </summary>
        /// <param name="in_val">value</param>
        public void Fill(double in_val)
        {
            for (int r = 0; r < m_rows; r++)
            {
                for (int c = 0; c < m_columns; c++)
                {
                    m_matrix[r, c] = in_val;
                }
            }
        }

        /// <summary>
        /// Fills the matrix with vector of values. Useful e.g. for initialize non-square matrix.
        /// </summary>
        /// <param name="in_tab">1-row vector with values</param>
        public void Fill(double[] in_tab)
        {
            int size = in_tab.Length;

            for (int i = 0; i < size; i++)
            {
                // Values are laid out row by row. For example, with 3 columns, i = 4 goes to r =
                // 1, c = 1. Extra values past the last row are ignored.
                int r = i / m_columns;
                int c = i - r * m_columns;

                if (r > (m_rows - 1) || c > (m_columns - 1))
                {
                    return;
                }

                m_matrix[r, c] = in_tab[i];
            }
        }

        /// <summary>
        /// Fills a selected row with value in_val.
        /// </summary>
        /// <param name="in_row">row to be filled</param>
        /// <param name="in_val">value</param>
        public void FillRow(int in_row, double in_val)
        {
            if (in_row < m_rows)
            {
                for (int i = 0; i < m_columns; i++)
                {
                    m_matrix[in_row, i] = in_val;
                }
            }
        }

        /// <summary>
        /// Fills a selected column with value in_val.
        /// </summary>
        /// <param name="in_col">column to be filled</param>
        /// <param name="in_val">value</param>
        public void FillColumn(int in_col, double in_val)
        {
            if (in_col < m_columns)
            {
                for (int i = 0; i < m_rows; i++)
                {
                    m_matrix[i, in_col] = in_val;
                }
            }
        }

        /// <summary>
        /// Fills selected diagonal in matrix with value in_val.
        /// </summary>
        /// <param name="in_val">value</param>
        public void FillDiagonal(double in_val)
        {
            if (m_rows == m_columns)
            {
                for (int i = 0; i < m_rows; i++)
                {
                    m_matrix[i, i] = in_val;
                }
            }
            else
            {
                throw new REXMatrixException("Size don't fit");
            }
        }
        #endregion

        #region Remove methods

        /// <summary>
        /// Used to remove row.
        /// </summary>
        /// <param name="index">index of row to be removed</param>
        public void RemoveRow(int index)
        {
            // A negative index, or an index at or beyond the row count, does nothing silently. For
            // a negative index, the allocation and copy still run and the last row is lost.
            if (m_rows > index)
            {
                double[,] tab = new double[m_rows - 1, m_columns];

                int curr_row = 0;

                for (int row = 0; row < m_rows; row++)
                {
                    if (row != index)
                    {
                        for (int col = 0; col < m_columns; col++)
                        {
                            tab[curr_row, col] = m_matrix[row, col];
                        }

                        curr_row++;
                    }
                }

                m_matrix = tab;
                m_rows--;
            }
        }

        /// <summary>
        /// Used to remove rows from given index_list
        /// </summary>
        public void RemoveRows(List<int> index_list)
        {
            // index_list is assumed to hold distinct, in-range indices. The new size subtracts
            // Count, so a duplicate or out-of-range index leaves trailing rows unfilled or throws
            // on the copy.
            if (m_rows >= index_list.Count)
            {
                double[,] tab = new double[m_rows - index_list.Count, m_columns];

                int curr_row = 0;

                for (int row = 0; row < m_rows; row++)
                {
                    if (!index_list.Contains(row))
                    {
                        for (int col = 0; col < m_columns; col++)
                        {
                            tab[curr_row, col] = m_matrix[row, col];
                        }

                        curr_row++;
                    }
                }

                m_matrix = tab;
                m_rows -= index_list.Count;
            }
        }

        /// <summary>
        /// Used to remove column.
        /// </summary>
        public void RemoveColumn(int index)
        {
            if (m_columns > index)
            {
                double[,] tab = new double[m_rows, m_columns - 1];

                int curr_col = 0;

                for (int col = 0; col < m_columns; col++)
                {
                    if (col != index)
                    {
                        for (int row = 0; row < m_rows; row++)
                        {
                            tab[row, curr_col] = m_matrix[row, col];
                        }

                        curr_col++;
                    }
                }

                m_matrix = tab;
                m_columns--;
            }
        }

        /// <summary>
        /// Used to remove columns from given index_list.
        /// </summary>
        public void RemoveColumns(List<int> index_list)
        {
            // The same rule as RemoveRows applies to columns. The column count shrinks by
            // index_list.Count no matter which entries actually match.
            if (m_columns >= index_list.Count)
            {
                double[,] tab = new double[m_rows, m_columns - index_list.Count];

                int curr_col = 0;

                for (int col = 0; col < m_columns; col++)
                {
                    if (!index_list.Contains(col))
                    {
                        for (int row = 0; row < m_rows; row++)
                        {
                            tab[row, curr_col] = m_matrix[row, col];
                        }
                        curr_col++;
                    }
                }

                m_matrix = tab;
                m_columns -= index_list.Count;
            }
        }
        #endregion

        /// <summary>
        /// Getter to get transposed matrix.
        /// </summary>
        /// <returns>Transposed matrix.</returns>
        public REXMatrix getTransposed()
        {
            REXMatrix transposed = new REXMatrix(m_columns, m_rows);

            for (int r = 0; r < m_rows; r++)
            {
                for (int c = 0; c < m_columns; c++)
                {
                    transposed[c, r] = m_matrix[r, c];
                }
            }
            return transposed;
        }

        /// <summary>
        /// Builds a symmetric matrix by mirroring one triangular part of the matrix.
        /// </summary>
        /// <param name="in_up_pattern">false for transposing lower part to upper</param>
        /// <returns>Symetric matrix.</returns>
        public REXMatrix getSymetric(bool in_up_pattern)
        {
            // The copy keeps the source untouched. Only the mirrored triangle is written.
            REXMatrix result = new REXMatrix(this);
            if (in_up_pattern)
            {
                for (int i = 0; i < m_rows; i++)
                {
                    for (int k = 0; k < m_columns; k++)
                    {
                        // Row i's upper part (k >= i) is mirrored into column i. The lower
                        // triangle is overwritten and the diagonal stays the same.
                        if (k >= i)
                        {
                            result[k, i] = m_matrix[i, k];
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < m_rows; i++)
                {
                    for (int k = 0; k < m_columns; k++)
                    {
                        if (k <= i)
                        {
                            result[k, i] = m_matrix[i, k];
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Getting a copy of matrix.
        /// </summary>
        public REXMatrix getCopy()
        {
            return new REXMatrix(this);
        }

        /// <summary>
        /// Getting the diagonal of a matrix.
        /// </summary>
        /// <returns>Diagonal of a matrix.</returns>
        public double[] getDiagonal()
        {
            double[] diagonal = new double[m_rows];
            for (int i = 0; i < m_rows; i++)
            {
                diagonal[i] = m_matrix[i, i];
            }
            return diagonal;
        }

        /// <summary>
        ///  Create a matrix by removing one row and column.
        /// </summary>
        /// <param name="in_Row">Row index to be removed</param>
        /// <param name="in_Col">Column index to be removed</param>
        /// <returns>minor of a matrix</returns>
        public REXMatrix getMinor(int in_Row, int in_Col)
        {
            // Every element except row in_Row and column in_Col is copied, keeping their order,
            // into a matrix one smaller in each dimension.
            REXMatrix minorMat = new REXMatrix(m_rows - 1, m_columns - 1);
            int new_r = 0, new_c = 0;

            for (int r = 0; r < m_rows; r++)
            {
                if (r != in_Row)
                {
                    new_c = 0;
                    for (int c = 0; c < m_columns; c++)
                    {
                        if (c != in_Col)
                        {
                            minorMat[new_r, new_c] = m_matrix[r, c];
                            new_c = new_c + 1;
                        }
                    }
                    new_r = new_r + 1;
                }
            }
            return minorMat;
        }

        /// <summary>
        /// Calculating the determinant of a matrix in a recursive function.
        /// </summary>
        /// <returns>Determinant</returns>
        public double getDeterminent()
        {
            double det = 0;

            if (m_rows != m_columns)
            {
                throw new REXMatrixException("Determinent of a non-square matrix doesn't exist");
            }

            if (m_rows == 1)
            {
                return m_matrix[0, 0];
            }

            for (int i = 0; i < m_columns; i++)
            {
                REXMatrix current = this.getMinor(0, i);
                // Cofactor expansion along the first row costs O(n!) through recursive minors. It
                // is only practical for small matrices.
                det = det + m_matrix[0, i] * current.getDeterminent() * (int)System.Math.Pow(-1, i);
            }
            return det;
        }

        /// <summary>
        /// Calculating the determinant of a matrix using the Gauss method.
        /// </summary>
        /// <returns>Determinant</returns>
        public double getDetGauss()
        {
            if (m_columns != m_rows)
            {
                throw new REXMatrixException("Determinent of a non-square matrix doesn't exist");
            }

            REXMatrix Mat = this.getCopy();
            double m;
            double sign = 1;

            for (int i = 0; i < Mat.m_rows - 1; i++)
            {
                int p = i;
                for (int r = i + 1; r < Mat.m_rows; r++)
                {
                    if (System.Math.Abs(Mat[r, i]) > System.Math.Abs(Mat[p, i]))
                    {
                        p = r;
                    }
                }
                if (Mat[p, i] == 0)
                {
                    return 0;
                }
                if (p != i)
                {
                    Mat.InterchangeRow(i, p);
                    sign = -sign;
                }
                for (int j = i + 1; j < Mat.m_rows; j++)
                {
                    // Partial pivoting above keeps the diagonal nonzero. Each row swap flips the
                    // sign of the result.
                    m = Mat[j, i] / Mat[i, i];
                    for (int k = 0; k < Mat.m_rows; k++)
                    {
                        Mat[j, k] = Mat[j, k] - m * Mat[i, k];
                    }
                }
            }
            double det = sign;
            for (int i = 0; i < Mat.m_rows; i++)
            {
                det *= Mat[i, i];
            }
            return det;
        }

        /// <summary>
        /// Getter to calculate the inverse of a matrix.
        /// </summary>
        /// <returns>Inversed matrix.</returns>
        public REXMatrix getInversed()
        {
            // The determinant is computed twice here and once more for each minor in getAdjoint.
            // With cofactor expansion the total cost grows factorially with size.
            if (this.getDeterminent() == 0)
            {
                throw new REXMatrixException("Inverse of a singular matrix is not possible");
            }

            // Inverse = adjugate / det. For example, [[a,b],[c,d]] gives [[d,-b],[-c,a]] / (ad -
            // bc).
            return getAdjoint() / this.getDeterminent();
        }

        /// <summary>
        /// Getter to calculate the adjoint of a square matrix.
        /// </summary>
        /// <returns>Adjoint.</returns>
        public REXMatrix getAdjoint()
        {
            if (m_rows != m_columns)
            {
                throw new REXMatrixException("Adjoint of a non-square matrix does not exists");
            }

            REXMatrix coFactor = new REXMatrix(this.m_rows, this.m_columns);

            for (int i = 0; i < m_rows; i++)
            {
                for (int k = 0; k < m_columns; k++)
                {
                    REXMatrix valued = this.getMinor(i, k);
                    // Sign (-1)^(i+k), so a checkerboard of + and -. The cofactor matrix is
                    // transposed afterwards to give the adjoint.
                    coFactor[i, k] = System.Math.Pow(-1, i + k) * valued.getDeterminent();

                }
            }
            coFactor = coFactor.getTransposed();
            return coFactor;
        }

        /// <summary>
        /// Queries a matrix to check if it is a symmetric matrix.
        /// </summary>
        public bool isSymetric()
        {
            for (int i = 0; i < this.m_rows; i++)
            {
                for (int j = 0; j < this.m_columns; j++)
                {
                    // For a non-square matrix, m_matrix[j, i] goes out of range for j >= m_rows.
                    // Exact equality is used, with no tolerance.
                    if (m_matrix[j, i] != m_matrix[i, j])
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #region Row methods

        /// <summary>
        /// Method used to multiply a whole row in a matrix by real number in_val.
        /// </summary>
        public void MultiplyRow(int in_Row, double in_val)
        {
            for (int k = 0; k < this.m_columns; k++)
            {
                this[in_Row, k] *= in_val;
            }
        }

        /// <summary>
        /// Method used to multiply row in_SecondRow by in_Multiple adding it to row in_TargetRow
        /// </summary>
        public void AddRow(int in_TargetRow, int in_SecondRow, double in_Multiple)
        {
            for (int k = 0; k < this.m_columns; k++)
            {
                this[in_TargetRow, k] += this[in_SecondRow, k] * in_Multiple;
            }
        }

        /// <summary>
        /// Used to interchange rows in a matrix.
        /// </summary>
        public void InterchangeRow(int iRow1, int iRow2)
        {
            for (int k = 0; k < m_columns; k++)
            {
                double mValue = this[iRow1, k];
                this[iRow1, k] = this[iRow2, k];
                this[iRow2, k] = mValue;
            }
        }
        #endregion

        /// <summary>
        /// Solving Equation using the Gauss method.
        /// </summary>
        /// <param name="in_a">Matrix</param>
        /// <param name="in_b">Vector</param>
        /// <param name="in_overwrite">True to overwrite data in in_a and in_b</param>
        /// <returns>Result X</returns>
        public static REXVector SolveEquationGauss(REXMatrix in_a, REXVector in_b, bool in_overwrite, bool in_1onDiagIf0)
        {
            if (in_a.m_columns != in_a.m_rows)
            {
                throw new REXMatrixException("Size of in_a don't fit");
            }
            if (in_a.m_columns != in_b.Count)
            {
                throw new REXMatrixException("Size of in_a and in_b don't fit");
            }

            double m;
            REXMatrix mNew;
            REXVector bNew;

            if (in_overwrite)
            {
                mNew = in_a;
                bNew = in_b;
            }
            else
            {
                mNew = in_a.getCopy();
                bNew = in_b.getCopy();
            }

            REXVector X = new REXVector(mNew.m_rows);

            for (int i = 0; i < mNew.m_rows; i++)
            {
                // This compares the magnitude, so only a near-zero diagonal is rejected or
                // replaced by 1.0. No row interchange is done.
                if (System.Math.Abs(mNew[i, i]) < Epsilon)
                {
                    if (in_1onDiagIf0)
                    {
                        mNew[i, i] = 1.0;
                    }
                    else
                    {
                        throw new REXMatrixException("0 on diagonal detected");
                    }
                }
            }

            // Turning matrix into Upper Triangular
            for (int i = 0; i < mNew.m_rows - 1; i++)
            {
                for (int j = i + 1; j < mNew.m_rows; j++)
                {
                    // This is checked again inside the loop, because eliminating earlier rows can
                    // drive row i's pivot near zero after the first pass.
                    if (System.Math.Abs(mNew[i, i]) < Epsilon)
                    {
                        if (in_1onDiagIf0)
                        {
                            mNew[i, i] = 1.0;
                        }
                        else
                        {
                            throw new REXMatrixException("0 on diagonal detected");
                        }
                    }
                    m = mNew[j, i] / mNew[i, i];
                    for (int k = 0; k < mNew.m_rows; k++)
                    {
                        mNew[j, k] = mNew[j, k] - m * mNew[i, k];
                    }
                    bNew[j] = bNew[j] - m * bNew[i];
                }
            }

            // The last pivot is never rechecked inside the elimination loop, so the whole diagonal
            // is checked once more before back substitution divides by it.
            for (int i = 0; i < mNew.m_rows; i++)
            {
                if (System.Math.Abs(mNew[i, i]) < Epsilon)
                {
                    if (in_1onDiagIf0)
                    {
                        mNew[i, i] = 1.0;
                    }
                    else
                    {
                        throw new REXMatrixException("0 on diagonal detected");
                    }
                }
            }

            // Back substitution on the upper-triangular system, from the last row upward. X[j] for
            // j > i is already known when row i is solved.
            for (int i = mNew.m_rows - 1; i >= 0; i--)
            {
                m = 0.0;
                for (int j = i + 1; j < mNew.m_rows; j++)
                {
                    m += mNew[i, j] * X[j];
                }
                X[i] = (bNew[i] - m) / mNew[i, i];
            }
            return X;
        }

        /// <summary>
        /// Solving Equation using the Gauss method.
        /// </summary>
        /// <param name="in_a">Matrix</param>
        /// <param name="in_b">Vector</param>
        /// <param name="in_overwrite">True to overwrite data in in_a and in_b</param>
        /// <returns>Result X</returns>
        public static REXVector SolveEquationGauss(REXMatrix in_a, REXVector in_b, bool in_overwrite)
        {
            return SolveEquationGauss(in_a, in_b, in_overwrite, false);
        }

        /// <summary>
        /// Solving sparse equation using the Gauss method.
        /// </summary>
        /// <param name="in_a">List of vectors, representing sparse matrix</param>
        /// <param name="in_b">Vector</param>
        /// <param name="in_overwrite">True to overwrite data in in_a and in_b</param>
        /// <returns>Result X</returns>
        public static REXVector SolveEquationGauss_sparse(List<REXVector> in_a, REXVector in_b, bool in_overwrite, bool in_1onDiagIf0)
        {
            if (in_a.Count != in_b.Count)
            {
                throw new REXVectorException("Size of in_a don't fit");
            }

            double m;
            List<REXVector> mNew;
            REXVector bNew;

            if (in_overwrite)
            {
                mNew = in_a;
                bNew = in_b;
            }
            else
            {
                mNew = new List<REXVector>();

                foreach (REXVector vec in in_a)
                {
                    mNew.Add(vec.getCopy());
                }

                bNew = in_b.getCopy();
            }

            REXVector X = new REXVector(mNew.Count);

            int i, j, k;
            for (i = 0; i < mNew.Count; i++)
            {
                // The check here uses the absolute value. The checks later in this method do the
                // same.
                if (System.Math.Abs(mNew[i][0]) < Epsilon)
                {
                    if (in_1onDiagIf0)
                    {
                        mNew[i][0] = 1.0;
                    }
                    else
                    {
                        throw new REXMatrixException("0 on diagonal detected");
                    }
                }
            }

            // Eliminating row i-1 writes into row i up to the width of row i-1 minus one. Row i is
            // therefore widened first, so that fill-in values have a slot to land in.
            for (i = 1; i < mNew.Count; i++)
            {
                if (mNew[i - 1].Count - 1 > mNew[i].Count)
                {
                    mNew[i].Resize(mNew[i - 1].Count - 1);
                }
            }

            // Turning matrix into Upper Triangular
            for (i = 0; i < mNew.Count - 1; i++)
            {
                for (j = i + 1; j < mNew.Count; j++)
                {
                    // Band offset of column j within row i. When it runs past the stored band, the
                    // element is zero and row j needs no elimination from row i.
                    int index = j - i;

                    if (index >= mNew[i].Count)
                    {
                        continue;
                    }

                    // In band storage, row i holds the diagonal at offset 0 and the element at
                    // column j at offset j - i. So for j = i + 2, m is mNew[i][2].
                    m = mNew[i][index];

                    if (System.Math.Abs(mNew[i][0]) < Epsilon)
                    {
                        if (in_1onDiagIf0)
                        {
                            mNew[i][0] = 1.0;
                        }
                        else
                        {
                            throw new REXMatrixException("0 on diagonal detected");
                        }
                    }

                    double d = mNew[i][0];

                    double mul = m / d;

                    for (k = 0; k < mNew[j].Count; k++)
                    {
                        // Row j's offset k corresponds to column j + k, which sits at offset k +
                        // (j - i) in row i. For example, with i = 0, j = 1 and k = 0, row j's
                        // diagonal uses row i's offset 1.
                        int kIndex = k + (j - i);
                        if (kIndex >= mNew[i].Count)
                        {
                            continue;
                        }
                        mNew[j][k] = mNew[j][k] - mul * mNew[i][kIndex];
                    }

                    bNew[j] = bNew[j] - mul * bNew[i];
                }
            }

            for (i = 0; i < mNew.Count; i++)
            {
                if (System.Math.Abs(mNew[i][0]) < Epsilon)
                {
                    if (in_1onDiagIf0)
                    {
                        mNew[i][0] = 1.0;
                    }
                    else
                    {
                        throw new REXMatrixException("0 on diagonal detected");
                    }
                }
            }

            for (i = mNew.Count - 1; i >= 0; i--)
            {
                m = 0.0;
                for (j = i + 1; j < mNew.Count; j++)
                {
                    int index = j - i;
                    if (index < mNew[i].Count && index >= 0)
                    {
                        m += mNew[i][index] * X[j];
                    }
                }
                // mNew[i][0] is the diagonal of row i. It was checked against Epsilon just above,
                // so this division does not use a near-zero pivot unless the 1.0 substitution
                // replaced it.
                X[i] = (bNew[i] - m) / mNew[i][0];
            }
            return X;
        }

        /// <summary>
        /// Solving sparse equation using the Gauss method.
        /// </summary>
        /// <param name="in_a">List of vectors, representing sparse matrix</param>
        /// <param name="in_b">Vector</param>
        /// <param name="in_overwrite">True to overwrite data in in_a and in_b</param>
        /// <returns>Result X</returns>
        public static REXVector SolveEquationGauss_sparse(List<REXVector> in_a, REXVector in_b, bool in_overwrite)
        {
            return SolveEquationGauss_sparse(in_a, in_b, in_overwrite, false);
        }

        /// <summary>
        /// LU decomposition (Crout's method) with partial pivoting, done in place.
        /// </summary>
        /// <param name="a">matrix to be decomposed</param>
        /// <param name="b">array receiving the row permutation</param>
        private static bool LUDecompose(REXMatrix a, int[] b)
        {
            int size = a.m_rows;
            double[] c = new double[size];

            // indx is declared outside the column loop. If every scaled candidate is 0, the ">="
            // test still assigns the last row examined, so indx always refers to a row of the
            // current column.
            int indx = 0;

            // Extract the scale vector and store implicity

            for (int row = 0; row < size; row++)
            {
                double temp = 0.0;

                for (int col = 0; col < size; col++)
                {
                    double tmp = System.Math.Abs(a[row, col]);

                    if (tmp > temp)
                    {
                        temp = tmp;
                    }
                }
                // A row whose largest magnitude is below Epsilon gets scale 0. All its pivot
                // candidates then score 0 and it is picked only by the ">=" tie rule.
                if (System.Math.Abs(temp) < Epsilon)
                {
                    c[row] = 0.0;
                }
                else
                {
                    c[row] = 1.0 / temp;
                }
            }

            // Loop over columns for Crout's Method:

            for (int col = 0; col < size; col++)
            {
                // Part 1, computer U:

                for (int row = 0; row <= col - 1; row++)
                {
                    double sum;
                    sum = a[row, col];
                    for (int index = 0; index <= row - 1; index++)
                    {
                        sum -= a[row, index] * a[index, col];
                    }

                    a[row, col] = sum;
                }

                double l = 0.0;

                // Part 1, computer L (save largest).  Start with diagonal:

                for (int row = col; row < size; row++)
                {
                    double sum;
                    sum = a[row, col];
                    for (int index = 0; index <= col - 1L; index++)
                    {
                        sum -= a[row, index] * a[index, col];
                    }
                    a[row, col] = sum;
                    // The implicit-scaling pivot rule: the candidate magnitude is weighted by 1 /
                    // (largest magnitude in its original row). The row with the largest relative
                    // value wins.
                    double temp = c[row] * System.Math.Abs(sum);
                    if (temp >= l)
                    {
                        l = temp;
                        indx = row;
                    }
                }

                // Rows interchange (if needed):
                if (col != indx)
                {
                    for (int index = 0; index < size; index++)
                    {
                        double temp = a[indx, index];
                        a[indx, index] = a[col, index];
                        a[col, index] = temp;
                    }

                    // The scale factor follows the swapped row. c[col] does not need to keep the
                    // old value, because row col's scale is never read again.
                    c[indx] = c[col];
                }
                // Store interchanges:
                b[col] = indx;

                // Divide by the pivot:
                if (a[col, col] == 0.0)
                {
                    // A zero pivot is replaced by a tiny one, so the multipliers below stay finite.
                    a[col, col] = Epsilon;
                }

                // col is always less than size inside the loop, so this branch always runs.
                if (col != size)
                {
                    double temp = 1.0 / a[col, col];
                    for (int row = col + 1; row < size; row++)
                    {
                        a[row, col] = a[row, col] * temp;
                    }
                }
            } // End main column loop for Crout's.

            return true;
        }

        /// <summary>
        /// Forward and back substitution on an LU decomposed matrix, done in place on the vector.
        /// </summary>
        /// <param name="a">LU decomposed matrix</param>
        /// <param name="b">right-hand side, replaced by the solution</param>
        /// <param name="c">row permutation from the decomposition</param>
        private static bool LUBackSubstitute(REXMatrix a, REXVector b, int[] c)
        {
            int size = a.m_rows;
            int l;
            // ii marks the first nonzero entry of the permuted right-hand side. Forward
            // substitution skips the leading zero terms before it. -1 means none has been seen
            // yet.
            int ii = -1;

            for (int r = 0; r < size; r++)
            {
                int ip = c[r];
                double sum = b[ip];
                // Applies the recorded row swap to b while the forward pass runs. The value at ip
                // is taken as this row's sum and b[r] is moved into ip.
                b[ip] = b[r];
                if (ii != -1)
                {
                    for (l = ii; l <= r - 1; l++)
                    {
                        sum = sum - a[r, l] * b[l];
                    }
                }
                else if (sum != 0.0)
                {
                    ii = r;
                }
                b[r] = sum;
            }
            for (int r = size - 1; r >= 0; r--)
            {
                double sum = b[r];
                for (l = r + 1; l < size; l++)
                {
                    sum = sum - a[r, l] * b[l];
                }

                // When the diagonal entry is below Epsilon, b[r] keeps its forward-substitution
                // value instead of being divided. A singular system therefore returns a value
                // rather than throwing.
                if (System.Math.Abs(a[r, r]) > Epsilon)
                {
                    b[r] = sum / a[r, r];
                }
            }
            return true;
        }

        /// <summary>
        /// Solving Equation using LU decomposition.
        /// </summary>
        /// <param name="in_a">Matrix</param>
        /// <param name="in_b">Vector</param>
        /// <param name="in_overwrite">True to overwrite data in in_a and in_b</param>
        /// <returns>Result X</returns>
        public static REXVector SolveEquation(REXMatrix in_a, REXVector in_b, bool in_overwrite)
        {
            REXMatrix mat;
            REXVector rhs;
            // Making a copy of a Matrix and Vector

            if (in_overwrite)
            {
                mat = in_a;
                rhs = in_b;
            }
            else
            {
                mat = in_a.getCopy();
                rhs = in_b.getCopy();
            }


            // Making usable array to record scale permutation
            int[] permut = new int[mat.m_rows];

            // Decomposing A in LU
            LUDecompose(mat, permut);

            // Solving
            LUBackSubstitute(mat, rhs, permut);

            // The result is a new vector built from rhs. With in_overwrite, in_b itself also holds
            // the solution.
            return new REXVector(rhs);
        }

        /// <summary>
        /// Cholesky decomposition of real, symetric and positive-definite matrix.
        /// </summary>
        /// <param name="a">positive-definite matrix</param>
        private static REXMatrix CholeskyDecompose(REXMatrix a)
        {
            REXMatrix L = new REXMatrix(a.m_rows, a.m_columns);

            for (int col = 0; col < a.m_rows; col++)
            {
                // Column-by-column Cholesky (A = L * L^T). For each column the diagonal entry must
                // come first, because the off-diagonal entries below it divide by it.
                for (int row = col; row < a.m_rows; row++)
                {
                    if (row == col)
                    {
                        double sum = 0.0;
                        for (int j = 0; j <= col - 1; j++)
                        {
                            sum = sum + L[col, j] * L[col, j];
                        }
                        // Sqrt of a negative number yields NaN when the matrix is not positive
                        // definite. No exception is raised here, and a NaN diagonal also passes
                        // the Epsilon test below.
                        L[col, col] = System.Math.Sqrt(a[col, col] - sum);
                    }
                    else
                    {
                        double sum = 0.0;
                        for (int j = 0; j <= col - 1; j++)
                        {
                            sum = sum + L[row, j] * L[col, j];
                        }
                        if (System.Math.Abs(L[col, col]) < Epsilon)
                        {
                            throw new REXMatrixException("0 on diagonal during decomposition");
                        }
                        L[row, col] = (a[row, col] - sum) / L[col, col];
                    }
                }
            }
            return L;
        }

        /// <summary>
        /// Solve Equation using Cholesky method. Works for real, symetric and positive-definite matrices
        /// </summary>
        /// <param name="in_a">matrix</param>
        /// <param name="in_b">values vector</param>
        public static REXVector SolveEquationCholesky(REXMatrix in_a, REXVector in_b)
        {
            if (in_a.m_columns != in_a.m_rows)
            {
                throw new REXMatrixException("Size of in_a don't fit");
            }
            if (in_a.m_columns != in_b.Count)
            {
                throw new REXMatrixException("Size of in_a and in_b don't fit");
            }

            REXMatrix L = CholeskyDecompose(in_a);
            // L^T is the upper factor. The second pass solves L^T x = y by back substitution.
            REXMatrix Transposed = L.getTransposed();

            REXVector Y = new REXVector(in_a.m_rows);
            REXVector X = new REXVector(in_a.m_rows);

            int index = 0;

            // forward substitution to solve Ly = b
            do
            {
                double sum = .0;
                for (int k = 0; k < index; k++)
                {
                    sum = sum + L[index, k] * Y[k];
                }
                if (System.Math.Abs(L[index, index]) < Epsilon)
                {
                    throw new REXMatrixException("0 on diagonal");
                }
                Y[index] = (in_b[index] - sum) / L[index, index];
                index++;
            }
            while (index < Y.Count);

            index = in_a.m_rows - 1;
            // back substitution to  solve Ltx = y
            do
            {
                double sum = .0;
                for (int j = index + 1; j < in_a.m_rows; j++)
                {
                    sum = sum + Transposed[index, j] * X[j];
                }
                if (System.Math.Abs(Transposed[index, index]) < Epsilon)
                {
                    throw new REXMatrixException("0 on diagonal");
                }
                X[index] = (Y[index] - sum) / Transposed[index, index];
                index--;
            }
            while (index >= 0);

            return X;
        }

        /// <summary>
        /// Solve Equation using CG method. Works only for real, symetric and positive-definite matrices
        /// </summary>
        /// <param name="in_a">matrix</param>
        /// <param name="in_b">values vector</param>
        public static REXVector SolveEquationCG(REXMatrix in_a, REXVector in_b)
        {
            REXVector X = new REXVector(in_b.Count);

            // The start vector is all zeros, so r equals in_b. A right-hand side whose length is
            // below Epsilon returns the zero vector immediately.
            REXVector r = in_b - in_a * X;
            if (r.getLength() < Epsilon)
            {
                return X;
            }

            // d = -r and the step uses alpha = (r·d)/(d·Ad) = -(r·r)/(d·Ad). The negative alpha
            // and the negated direction cancel, so X moves along +r.
            REXVector d = -1.0 * r;
            REXVector delta = in_a * d;
            double mul = d * delta;
            double alpfa;
            // d·Ad is zero when d is zero or A is not positive definite along d. The current
            // estimate is returned instead of dividing by zero.
            if (mul != 0)
            {
                alpfa = (r * d) / (mul);
            }
            else {
                return X;
            }
            X = X + alpfa * d;

            double beta = .0;

            // At most n more steps are made, where n is the row count. Exact conjugate gradients
            // converge in n steps, but with rounding the result may stop short of the tolerance.
            for (int i = 0; i < in_a.m_rows; i++)
            {
                r = r - alpfa * delta;
                if (r.getLength() < Epsilon)
                {
                    break;
                }

                // beta = (r·Ad)/(d·Ad) makes the new direction A-conjugate to the previous one.
                // This is equivalent to the usual r·r ratio only in exact arithmetic.
                beta = (r * delta) / (d * delta);
                d = -1.0 * r + beta * d;

                delta = in_a * d;
                mul = d * delta;

                if (mul != 0)
                {
                    alpfa = (r * d) / (mul);
                }
                else {
                    return X;
                }
                X = X + alpfa * d;
            }
            return X;
        }

        /// <summary>
        /// Solve Equation using CG method for sparse matrix. 
        /// Works only for real, symetric and positive-definite matrices.
        /// It is possible that matrix will not have all elements from it's diagonal
        /// </summary>
        /// <param name="in_a">matrix</param>
        /// <param name="in_b">values vector</param>
        public static REXVector SolveEquationCG_sparse(List<REXVector> in_a, REXVector in_b)
        {
            REXVector X = new REXVector(in_b.Count);

            // in_a uses the band layout described for MultiplySparse: upper band only, with
            // symmetry assumed.
            REXVector r = in_b - MultiplySparse(in_a, X);
            if (r.getLength() < Epsilon)
            {
                return X;
            }

            REXVector d = -1.0 * r;
            REXVector delta = MultiplySparse(in_a, d);
            double mul = d * delta;
            double alpfa;
            if (mul != 0)
            {
                alpfa = (r * d) / (mul);
            }
            else {
                return X;
            }
            X = X + alpfa * d;

            double beta = .0;

            for (int i = 0; i < in_a.Count; i++)
            {
                r = r - alpfa * delta;
                if (r.getLength() < Epsilon)
                {
                    break;
                }

                beta = (r * delta) / (d * delta);
                d = -1.0 * r + beta * d;

                delta = MultiplySparse(in_a, d);
                mul = d * delta;

                if (mul != 0)
                {
                    alpfa = (r * d) / (mul);
                }
                else {
                    return X;
                }

                X = X + alpfa * d;
            }
            return X;
        }

        /// <summary>
        /// Multiply matrix and vector - help function for CG method for sparse matrix
        /// </summary>
        private static REXVector MultiplySparse(List<REXVector> a, REXVector b)
        {
            if (b.Count != a.Count)
            {
                throw new REXMatrixException("Matrix size don't fit");
            }

            REXVector Out = new REXVector(a.Count);

            double tmpX;
            for (int i = 0; i < a.Count; i++)
            {
                tmpX = 0.0;
                // Each output element sums every column j. This is O(n^2) even for a narrow band,
                // because out-of-band offsets are only skipped, not avoided.
                for (int j = 0; j < a.Count; j++)
                {
                    // The sparse input stores only the upper band of each row (offset = column -
                    // row). Elements below the diagonal are read from the mirrored row j at offset
                    // i - j, which means the matrix is treated as symmetric.
                    int index = j - i;
                    if (index >= 0)
                    {
                        if (index < a[i].Count)
                        {
                            tmpX += a[i][index] * b[j];
                        }
                    }
                    else
                    {
                        int negative_index = i - j;
                        if (negative_index < a[j].Count)
                        {
                            tmpX += a[j][negative_index] * b[j];
                        }
                    }
                }
                Out[i] = tmpX;
            }

            return Out;
        }
        #region Operators

        /// <summary>
        /// Defining addition operator
        /// </summary>
        public static REXMatrix operator +(REXMatrix a, REXMatrix b)
        {
            if (a.m_rows != b.m_rows || a.m_columns != b.m_columns)
            {
                throw new REXMatrixException("Matrix size don't fit");
            }

            REXMatrix Out = new REXMatrix(a.m_rows, a.m_columns);
            int r = 0;
            for (r = 0; r < a.m_rows; r++)
            {
                for (int c = 0; c < a.m_columns; c++)
                {
                    Out[r, c] = a[r, c] + b[r, c];
                }
            }
            return Out;
        }

        /// <summary>
        /// Defining multiplication operator matrix * matrix
        /// </summary>
        public static REXMatrix operator *(REXMatrix a, REXMatrix b)
        {

            if (b.m_rows != a.m_columns)
            {
                throw new REXMatrixException("Matrix size don't fit");
            }

            REXMatrix Out = new REXMatrix(a.m_rows, b.m_columns);

            double tmpX;
            for (int r = 0; r < a.m_rows; r++)
            {
                for (int oc = 0; oc < b.m_columns; oc++)
                {
                    tmpX = 0.0;
                    for (int ic = 0; ic < a.m_columns; ic++)
                    {
                        tmpX += a[r, ic] * b[ic, oc];
                    }
                    Out[r, oc] = tmpX;
                }
            }
            return Out;
        }

        /// <summary>
        /// Defining multiplication operator matrix * vector
        /// </summary>
        public static REXVector operator *(REXMatrix a, REXVector b)
        {

            if (b.Count != a.m_columns)
            {
                throw new REXMatrixException("Matrix size don't fit");
            }

            REXVector Out = new REXVector(a.m_rows);

            double tmpX;
            for (int ir = 0; ir < a.m_rows; ir++)
            {
                tmpX = 0.0;
                for (int ic = 0; ic < a.m_columns; ic++)
                {
                    tmpX += a[ir, ic] * b[ic];
                }
                Out[ir] = tmpX;
            }
            return Out;
        }

        /// <summary>
        /// Defining addition operator matrix + value (every element get added in_val)
        /// </summary>
        public static REXMatrix operator +(REXMatrix a, double b)
        {
            REXMatrix Out = new REXMatrix(a.m_rows, a.m_columns);
            for (int ir = 0; ir < a.m_rows; ir++)
            {
                for (int ic = 0; ic < a.m_columns; ic++)
                {
                    Out.m_matrix[ir, ic] = a[ir, ic] + b;
                }
            }
            return Out;
        }

        /// <summary>
        /// Defining subtraction operator
        /// </summary>    
        public static REXMatrix operator -(REXMatrix a, REXMatrix b)
        {
            // Subtraction is built as a + (-1 * b), which allocates an extra temporary matrix.
            return a + -1.0 * b;
        }

        /// <summary>
        /// Defining multiplication operator value * matrix (every element get multiplied by in_val)
        /// </summary>
        public static REXMatrix operator *(double a, REXMatrix b)
        {
            REXMatrix Out = new REXMatrix(b.m_rows, b.m_columns);
            for (int ir = 0; ir < b.m_rows; ir++)
            {
                for (int ic = 0; ic < b.m_columns; ic++)
                {
                    Out[ir, ic] = a * b[ir, ic];
                }
            }
            return Out;
        }

        /// <summary>
        /// Defining divide operator matrix/value (every element get divided by in_val)
        /// </summary>
        public static REXMatrix operator /(REXMatrix a, double b)
        {
            REXMatrix Out = new REXMatrix(a.m_rows, a.m_columns);
            for (int ir = 0; ir < a.m_rows; ir++)
            {
                for (int ic = 0; ic < a.m_columns; ic++)
                {
                    Out[ir, ic] = a[ir, ic] / b;
                }
            }
            return Out;
        }

        /// <summary>
        /// Defining divide operator value/matrix (every element get replaced by in_val/element)
        /// </summary>
        public static REXMatrix operator /(double a, REXMatrix b)
        {
            REXMatrix Out = new REXMatrix(b.m_rows, b.m_columns);
            for (int ir = 0; ir < b.m_rows; ir++)
            {
                for (int ic = 0; ic < b.m_columns; ic++)
                {
                    Out[ir, ic] = a / b[ir, ic];
                }
            }
            return Out;
        }

        /// <summary>
        /// Defining subtraction operator matrix - value (every element get subtracted in_val)
        /// </summary>
        public static REXMatrix operator -(REXMatrix a, double b)
        {
            // The double is negated and added to every element, so a - 2 subtracts 2 from each
            // element.
            return a + (b * -1.0);
        }
        #endregion

        /// <summary>
        /// Output all matrix
        /// </summary>
        public override string ToString()
        {
            string stringToReturn = "";

            for (int i = 0; i < m_rows; i++)
            {
                for (int j = 0; j < m_columns; j++)
                {
                    // The numbers use the current culture's formatting. Elements are separated by
                    // two spaces and rows end with "\n".
                    stringToReturn = stringToReturn + m_matrix[i, j] + "  ";
                }
                stringToReturn = stringToReturn + "\n";
            }
            return stringToReturn;
        }
    }

    /// <summary>
    /// REXMatrixException class derived from principal Exception
    /// </summary>
    public class REXMatrixException : Exception
    {
        public REXMatrixException(string in_msg) : base(in_msg) { }
        public REXMatrixException() { }
    }
}
