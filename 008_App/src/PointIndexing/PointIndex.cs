using Rcad.Common;

namespace PointIndexing
{
	/// <summary>
	/// The read section of a retaining wall: its outline points and the positions in that outline
	/// of the toe, heel, stem base and top corners, of the key under the base and of the shelf rows
	/// on the stem. The section analysis fills it; the bar router and the drawing read it.
	/// </summary>
	internal class PointIndex
	{
		public RCADPointArray Points;

		public bool IsCounterClockwise;

		public bool IsMirrored;

		public bool IsToeFlat;

		public bool IsHeelFlat;

		public bool UsesAlongSection;

		public bool IsArc;

		/// <summary>
		/// 1, or -1 when an along cut reads the outline reversed.
		/// </summary>
		public int Orientation;

		public int FrontToeIndex;

		public int FrontEdgeIndex;

		public int FrontBaseIndex;

		public int TopLeftIndex;

		public int TopRightIndex;

		public int BackBaseIndex;

		public int BackEdgeIndex;

		public int BackToeIndex;

		/// <summary>
		/// The four corners of the key under the base, -1 without a key.
		/// </summary>
		public int ShelfIndex1;

		public int ShelfIndex2;

		public int ShelfIndex3;

		public int ShelfIndex4;

		/// <summary>
		/// Four corners for each shelf row on the stem (up to three rows); a row not present is null.
		/// </summary>
		public int[][] KeyIndices;

		/// <summary>
		/// True when the stem's front face stands on the toe's end: the toe top has no length.
		/// </summary>
		public bool Corner3Merged
		{
			get { return Coincide(FrontEdgeIndex, FrontBaseIndex); }
		}

		/// <summary>
		/// True when the stem's back face stands on the heel's end: the heel top has no length.
		/// </summary>
		public bool Corner4Merged
		{
			get { return Coincide(BackBaseIndex, BackEdgeIndex); }
		}

		private bool Coincide(int first, int second)
		{
			if (first < 0 || second < 0 || first >= Points.Count || second >= Points.Count)
			{
				return false;
			}
			return new RCADVector(Points[first], Points[second]).Length < 1E-05;
		}

		public PointIndex()
		{
			Points = new RCADPointArray();
			Orientation = 1;
			FrontToeIndex = -1;
			FrontEdgeIndex = -1;
			FrontBaseIndex = -1;
			TopLeftIndex = -1;
			TopRightIndex = -1;
			BackBaseIndex = -1;
			BackEdgeIndex = -1;
			BackToeIndex = -1;
			ShelfIndex1 = -1;
			ShelfIndex2 = -1;
			ShelfIndex3 = -1;
			ShelfIndex4 = -1;
			KeyIndices = new int[3][];
		}
	}
}
