using System;

namespace VectorArrays
{
	/// <summary>
	/// Support of operations on arrays of vectors spatial applications REX
	/// </summary>

	public class VectorArrayMath
	{
		public VectorArrayMath() {

		}
		static VectorArrayMath() { }
		/// <summary>
		/// Return max of x,y
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns> max value </returns>

		public double Larger(
			double x
			, double y
		) {

			return y > x ? y : x;
		}

		/// <summary>
		/// Return min of x,y
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns> min value </returns>

		public double Smaller(
			double x
			, double y
		) {

			return y < x ? y : x;
		}
		/// <summary>
		/// Sets the vector at the given index
		/// </summary>
		/// <param name="Vecs"></param>
		/// <param name="index"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="z"></param>

		public void SetPoint(
			double[] Vecs
			, int index
			, double x
			, double y
			, double z
		) {

			// The array is a flat list of xyz triples addressed by 1-based point index. Point 2
			// occupies elements 3 to 5.
			Vecs[3 * (index - 1)] = x;
			Vecs[3 * (index - 1) + 1] = y;
			Vecs[3 * (index - 1) + 2] = z;
		}

		/// <summary>
		/// Copies a vector from another array
		/// </summary>
		/// <param name="Vecs"></param>
		/// <param name="index"></param>
		/// <param name="vec"></param>
		/// <param name="vecIndex"></param>

		public void CopyPoint(
			double[] Vecs
			, int index
			, double[] vec
			, int vecIndex
		) {

			for ( int k = 0; k < 3; k++ ) {
				Vecs[3 * (index - 1) + k] = vec[3 * (vecIndex - 1) + k];
			}
		}

		/// <summary>
		/// Set of representation : if vec=(x y z) return value is x
		/// </summary>
		/// <param name="Vecs"></param>
		/// <param name="index"></param>
		/// <returns></returns>

		public double GetPointX(
			double[] Vecs
			, int index
		) {

			return Vecs[3 * (index - 1)];
		}
		/// <summary>
		/// Set of representation : if vec=(x y z) return value is y
		/// </summary>
		/// <param name="Vecs"></param>
		/// <param name="index"></param>
		/// <returns></returns>

		public double GetPointY(
			double[] Vecs
			, int index
		) {

			return Vecs[3 * (index - 1) + 1];
		}
		/// <summary>
		/// Set of representation : if vec=(x y z) return value is z
		/// </summary>
		/// <param name="Vecs"></param>
		/// <param name="index"></param>
		/// <returns></returns>

		public double GetPointZ(
			double[] Vecs
			, int index
		) {

			return Vecs[3 * (index - 1) + 2];
		}

		/// <summary>
		/// Returns the vector at the given index as a separate array
		/// </summary>
		/// <param name="Vecs"></param>
		/// <param name="index"></param>
		/// <returns></returns>

		public double[] GetPoint(
			double[] Vecs
			, int index
		) {

			double[] point = new double[3];

			for ( int i = 0; i < 3; i++ ) {
				point[i] = Vecs[3 * (index - 1) + i];
			}
			return point;
		}

		/// <summary>
		/// Adapts vectors from i to j indexes into the new array as 1 to j-i+1
		/// </summary>
		/// <param name="Vecs"></param>
		/// <param name="i"></param>
		/// <param name="j"></param>
		/// <returns></returns>

		public double[] GetPointRange(
			double[] Vecs
			, int i
			, int j
		) {

			// This copies points i to j inclusive. For example, i=2 and j=4 gives 9 values, taken
			// from element 3 up to element 11.
			double[] range = new double[3 * (j - i + 1)];

			for ( int k = 0; k < 3 * (j - i + 1); k++ ) {
				range[k] = Vecs[3 * (i - 1) + k];
			}

			return range;
		}

		/// <summary>
		/// Adaptation as : 1 to n
		/// </summary>
		/// <param name="Vecs"></param>
		/// <param name="n"></param>
		/// <returns></returns>

		public double[] ClonePoints(
			double[] Vecs
			, int n
		) {

			double[] result = new double[3 * n];

			for ( int i = 0; i < n; i++ ) {
				CopyPoint(result, i + 1, Vecs, i + 1);
			}
			return result;
		}

		/// <summary>
		/// Reversal of integer vector
		/// </summary>
		/// <param name="Vec"></param>

		public void ReverseArray(
			ref int[] Vec
		) {

			int[] reversed = new int[Vec.Length];

			for ( int i = 0; i < Vec.Length; i++ ) {
				reversed[i] = Vec[Vec.Length - 1 - i];
			}

			reversed.CopyTo(Vec, 0);
		}

		/// <summary>
		/// swops j-th vector with i-ths
		/// </summary>
		/// <param name="Vecs"></param>
		/// <param name="i"></param>
		/// <param name="j"></param>

		public void SwapPoints(
			double[] Vecs
			, int i
			, int j
		) {

			double[] saved = GetPoint(Vecs, i);
			CopyPoint(Vecs, i, Vecs, j);
			// The saved copy is a one-point array, so it is read as point 1.
			CopyPoint(Vecs, j, saved, 1);
		}

		/// <summary>
		/// Reversal of sequence vectors
		/// </summary>
		/// <param name="Vecs"></param>

		public void ReversePoints(
			double[] Vecs
		) {

			int count = Vecs.Length / 3;

			if (count < 2) {
				return;
			}

			SwapPoints(Vecs
				, 1
				, count);
			// Point 1 is swapped with the last point before the loop. The loop then swaps the
			// inner pairs up to the middle. With count 5 it swaps 1 with 5 and 2 with 4, and point
			// 3 stays in place.
			for ( int i = 2; i < count / 2 + 1; i++ ) {
				SwapPoints(Vecs
					, i
					, count - (i - 1));
			}
		}

		/// <summary>
		/// Rotation of L numbers sequence
		/// </summary>
		/// <param name="Vecs"></param>
		/// <param name="L"></param>

		public void RotatePoints(
			double[] Vecs
			, int L
		) {

			int count = Vecs.Length / 3;

			double[] copy = new double[3 * count];
			Vecs.CopyTo(copy, 0);

			if (L > count) {
				// This wraps L into the range 0 to count only when it is larger than count. L
				// equal to count stays count, which wraps in the loop to a full rotation with no
				// change. The method divides by zero when the array holds no points.
				L -= (L / count) * count;
			}

			for ( int i = 1; i <= count; i++ ) {

				// Each point is taken from L places later. With count 4 and L 1, the result is
				// points 2, 3, 4, 1.
				int source = i + L;
				if (source > count) {
					source -= count;
				}
				CopyPoint(Vecs, i, copy, source);
			}
		}
		/// <summary>
		/// Concatenation  of vector sequences
		/// </summary>
		/// <param name="Vecs1"></param>
		/// <param name="Vecs2"></param>
		/// <returns></returns>

		public double[] ConcatPoints(
			double[] Vecs1
			, double[] Vecs2
		) {

			// A null input is treated as empty, so the other array is copied alone.
			int length1 = Vecs1 == null ? 0 : Vecs1.Length;
			int length2 = Vecs2 == null ? 0 : Vecs2.Length;

			double[] result = new double[length1 + length2];

			if (length1 > 0) {
				Vecs1.CopyTo(result, 0);
			}

			if (length2 > 0) {
				for ( int i = length1; i < result.Length; i++ ) {
					result[i] = Vecs2[i - length1];
				}
			}

			return result;
		}
		/// <summary>
		/// Produce maximal x
		/// </summary>
		/// <param name="Vecs"></param>
		/// <returns></returns>

		public double MaxX(
			double[] Vecs
		) {

			if (Vecs == null) {
				// The tangent of -π/2 returns a huge negative value rather than infinity, so a
				// null array gives a maximum below any real coordinate.
				return Math.Tan(-Math.PI / 2);
			}

			double max = GetPointX(Vecs, 1);

			// The first point seeds the maximum. An array with fewer than three elements throws on
			// that read.
			for ( int i = 1; i < Vecs.Length / 3; i++ ) {
				max = Math.Max(max, GetPointX(Vecs, i + 1));
			}

			return max;
		}

		/// <summary>
		/// Produce maximal y
		/// </summary>
		/// <param name="Vecs"></param>
		/// <returns></returns>

		public double MaxY(
			double[] Vecs
		) {

			if (Vecs == null) {
				return Math.Tan(-Math.PI / 2);

			}

			double max = GetPointY(Vecs, 1);

			for ( int i = 1; i < Vecs.Length / 3; i++ ) {
				max = Math.Max(max, GetPointY(Vecs, i + 1));
			}

			return max;
		}
		/// <summary>
		/// Produce maximal z
		/// </summary>
		/// <param name="Vecs"></param>
		/// <returns></returns>

		public double MaxZ(
			double[] Vecs
		) {

			if (Vecs == null) {
				return Math.Tan(-Math.PI / 2);
			}

			double max = GetPointZ(Vecs, 1);

			for ( int i = 1; i < Vecs.Length / 3; i++ ) {
				max = Math.Max(max, GetPointZ(Vecs, i + 1));
			}

			return max;
		}
		/// <summary>
		/// Produce minimal x
		/// </summary>
		/// <param name="Vecs"></param>
		/// <returns></returns>

		public double MinX(
			double[] Vecs
		) {

			if (Vecs == null) {
				// The tangent of π/2 returns a huge positive value, so a null array gives a
				// minimum above any real coordinate.
				return Math.Tan(Math.PI / 2);
			}

			double min = GetPointX(Vecs, 1);

			for ( int i = 1; i < Vecs.Length / 3; i++ ) {
				min = Math.Min(min, GetPointX(Vecs, i + 1));
			}

			return min;
		}

		/// <summary>
		/// Produce minimal y
		/// </summary>
		/// <param name="Vecs"></param>
		/// <returns></returns>

		public double MinY(
			double[] Vecs
		) {

			if (Vecs == null) {
				return Math.Tan(Math.PI / 2);
			}

			double min = GetPointY(Vecs, 1);

			for ( int i = 1; i < Vecs.Length / 3; i++ ) {
				min = Math.Min(min, GetPointY(Vecs, i + 1));
			}

			return min;
		}

		/// <summary>
		/// Produce minimal z
		/// </summary>
		/// <param name="Vecs"></param>
		/// <returns></returns>

		public double MinZ(
			double[] Vecs
		) {

			if (Vecs == null) {
				return Math.Tan(Math.PI / 2);
			}

			double min = GetPointZ(Vecs, 1);

			for ( int i = 1; i < Vecs.Length / 3; i++ ) {
				min = Math.Min(min, GetPointZ(Vecs, i + 1));
			}

			return min;

		}
	}
}
