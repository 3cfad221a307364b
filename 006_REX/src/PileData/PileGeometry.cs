/*
 * Groups pile geometry values as public fields of a struct, with nothing here checking or linking
 * them.
 */
namespace PileData
{
	internal struct PileGeometry
	{
		/// <summary>
		/// Array fields are references, so copies of the struct share the same arrays.
		/// </summary>
		public double[] PointX;

		public int PointCount;

		public double[] PointY;

		public int SectionIndex;

		public string Title;

		public double Width;

		public int BarCount;

		public int RowCount;

		public double Diameter;

		public double Spacing;

		public double[] BarDiameters;

		public double[] BarPositionsX;

		public double[] BarPositionsY;

		public double[] StirrupLengths;

		public double Cover;

		public double Depth;

		public double Length;

		public double Thickness;

		public int Kind;
	}
}
