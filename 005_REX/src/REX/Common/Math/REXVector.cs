/*
 * Holds a fixed-length array of doubles with its own count and offers element-wise arithmetic, dot
 * product, Euclidean length and normalization. Construction always allocates a fresh array, and
 * every operator builds a new vector, leaving its operands untouched. The insert, remove and
 * resize methods replace the array and then update the count, so Count and the array length stay
 * equal. Vector-with-vector operations check that both counts match and raise REXVectorException
 * otherwise; the scalar operators have no such check.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace REX.Common.Math
{
    public class REXVector
    {
        #region PRIVATE MEMBERS
        /// <summary>
        /// Kept equal to tab.Length by every member here; loops use it rather than the array
        /// length.
        /// </summary>
        private int mCount;
        double[] tab;
        #endregion
        #region PROPERTIES
        public double this[int j]
        {
            get { return this.tab[j]; }
            set { this.tab[j] = value; }
        }
        /// <summary>
        /// Returns the live backing array, not a copy, so writes through it change this vector;
        /// after RemoveItem, RemoveItems, AddItem or Resize it is a different array object.
        /// </summary>
        public double[] Tab
        {
            get { return this.tab; }
        }
        
        public int Count
        {
            get { return this.mCount; }
        }
        #endregion
        #region CONSTRUCTOR
        public REXVector(int in_items) {
            this.mCount = in_items;
            this.tab = new double[this.mCount];
        }
        /// <summary>
        /// Copies the input, so later changes to in_vec do not reach this vector.
        /// </summary>
        public REXVector(double[] in_vec)
        {
            this.mCount = in_vec.GetLength(0);
            this.tab = new double[this.mCount];
            Array.Copy(in_vec, this.tab, this.mCount);
        }
        /// <summary>
        /// Chains to the array constructor on the source's backing array, which gives an
        /// independent copy.
        /// </summary>
        public REXVector(REXVector in_vec) : this(in_vec.tab) { }
        #endregion
        #region PUBLIC METHODS

        /// <summary>
        /// Builds an array one shorter, copying every element except the one at index; an index at
        /// or past Count leaves the vector unchanged. Example: [4,5,6] with index 1 becomes [4,6].
        /// </summary>
        public void RemoveItem(int index)
        {
            if (this.mCount > index)
            {
                double[] newtab = new double[this.mCount - 1];
                int j = 0;
                for (int i = 0; i < this.mCount; i++)
                {
                    if (i != index)
                    {
                        newtab[j] = this.tab[i];
                        j++;
                    }
                }
                this.tab = newtab;
                this.mCount--;
            }
        }

        /// <summary>
        /// Keeps each element whose position is not in index_list; the new length is Count minus
        /// the list size, so the listed indices must be distinct and within range for the copy to
        /// fill the array exactly. Example: [1,2,3,4] with {0,2} becomes [2,4].
        /// </summary>
        public void RemoveItems(List<int> index_list)
        {
            if (this.mCount >= index_list.Count)
            {
                double[] newtab = new double[this.mCount- index_list.Count];
                int j = 0;
                for (int i = 0; i < this.mCount; i++)
                {
                    if (!index_list.Contains(i))
                    {
                        newtab[j] = this.tab[i];
                        j++;
                    }
                }
                this.tab = newtab;
                this.mCount -= index_list.Count;
            }
        }

        /// <summary>
        /// Inserts val before the element now at index; an index equal to Count appends and a
        /// larger one is ignored. Example: [1,2,3] with index 1 and value 9 becomes [1,9,2,3].
        /// </summary>
        public void AddItem(int index,double val)
        {
            if (index <= this.mCount)
            {
                double[] newtab = new double[this.mCount+1];
                int j = 0;
                for (int i = 0; i <= this.mCount; i++)
                {
                    if (i == index)
                    {
                        newtab[i] =val;
                    }
                    else
                    {
                        newtab[i] = this.tab[j];
                        j++;
                    }
                }
                this.tab = newtab;
                this.mCount++;
            }
        }

        public void Fill(double in_val)
        {
            for (int i = 0; i < Count; i++)
            {
                tab[i] = in_val;
            }
        }
        /// <summary>
        /// Divides each element by getLength into a new vector; a zero vector yields NaN entries
        /// because 0/0 is NaN for doubles.
        /// </summary>
        public REXVector getNormalized()
        {
            double tmp_length = this.getLength();
            REXVector nVector = new REXVector(this.Count);
            for (int i = 0; i < this.Count; i++)
            {
                nVector[i] = this.tab[i] / tmp_length;
            }
            return nVector;
        }
        /// <summary>
        /// Euclidean norm, the square root of the sum of squares: (3,4) gives 5, and an empty
        /// vector gives 0.
        /// </summary>
        public double getLength() {
            double _norm = 0.0;
            for (int i = 0; i < this.Count; i++)
            {
                _norm += System.Math.Pow(this.tab[i], 2);
            }            
            return System.Math.Sqrt(_norm);
        }
        
        public REXVector getCopy() {
            return new REXVector(this);
        }

        /// <summary>
        /// Array.Resize keeps existing values up to the new size and zero-fills added slots; sizes
        /// of zero or less are ignored.
        /// </summary>
        public void Resize(int in_newSize)
        {
            if (in_newSize > 0)
            {
                Array.Resize(ref tab, in_newSize);
                mCount = in_newSize;
            }
        }
        #endregion
        #region STATIC METHODS

        /// <summary>
        /// Element-wise product, e.g. (1,2) and (3,4) give (3,8), unlike operator * between two
        /// vectors, which returns the dot product.
        /// </summary>
        public static REXVector MultiplyVectors(REXVector a, REXVector b)
        {
            if (a.Count != b.Count)
                throw new REXVectorException("Size doesn't fit");
            REXVector c = new REXVector(a.Count);
            for (int _i = 0; _i < c.Count; _i++)
                c[_i] = a[_i] * b[_i];
            return (c);
        }
        #endregion
        #region OPERATORS
        public static REXVector operator +(REXVector a, REXVector b)
        {
            if (a.mCount != b.mCount)
                throw new REXVectorException("Matrix size don't fit");
            REXVector returnVec = new REXVector(a.mCount);
            int n = 0;
            for (n = 0; n < a.mCount; n++) returnVec[n] = a[n] + b[n];
            return returnVec;
        }
        /// <summary>
        /// Dot product, the sum of pairwise products: (1,2) and (3,4) give 11.
        /// </summary>
        public static double operator *(REXVector a, REXVector b) 
        {
            if (b.mCount != a.mCount)
                throw new REXVectorException("Matrix size don't fit");
            double returnVal = 0;
            for (int i = 0; i < a.mCount; i++) {
                returnVal += (a[i] * b[i]);
            }
            return returnVal;

        }
        public static REXVector operator +(REXVector a,double b)
        {
            REXVector returnVec = new REXVector(a.mCount);
            for(int i=0;i < a.mCount;i++)
                returnVec.tab[i]=a[i]+b;
            return returnVec;
        }
       
        /// <summary>
        /// Scales b by -1 with the scalar operator and then adds, so it inherits the size check of
        /// vector addition.
        /// </summary>
        public static REXVector operator -(REXVector a,REXVector b)
        {
            /* just sum matrices */
            return a + -1 * b;
        }
        public static REXVector operator *(double a, REXVector b)
        {
            REXVector returnVec = new REXVector(b.mCount);
            for(int i=0;i < b.mCount;i++)
                returnVec[i]= a * b[i];
            return returnVec;
        }
        public static REXVector operator /(REXVector a, double b)
        {
            REXVector returnVec = new REXVector(a.mCount);
            for (int i = 0; i < a.mCount; i++)
                returnVec[i] = a[i]/b;
            return returnVec;
        }
        /// <summary>
        /// Divides the scalar by each element, e.g. 6 over (2,3) gives (3,2); zero elements give
        /// infinities or NaN under double rules.
        /// </summary>
        public static REXVector operator /(double a,REXVector b)
        {
            REXVector returnVec = new REXVector(b.mCount);
            for (int i = 0; i < b.mCount; i++)
                returnVec[i] = a/b[i];
            return returnVec;
        }
        /// <summary>
        /// Adds the negated scalar through the vector-plus-scalar operator.
        /// </summary>
        public static REXVector operator -(REXVector a,double b)
        {/* just sum matrices */
            return a + (b*-1);
        }
        
        /// <summary>
        /// Each element is followed by two spaces, the last included, so (1,2) gives "1  2  ".
        /// </summary>
        public override string ToString() {
            string _res = "";
            for (int i = 0; i < this.Count; i++) {
                _res += this.tab[i] + "  ";
            }
            return _res;
        }
        #endregion      

    }
    /// <summary>
    /// Raised by the vector-with-vector operations when the operand counts differ.
    /// </summary>
    public class REXVectorException : Exception
    {

        public REXVectorException(string in_msg) : base(in_msg) { 
        
        }
        public REXVectorException() { 
        
        }
    }
}
