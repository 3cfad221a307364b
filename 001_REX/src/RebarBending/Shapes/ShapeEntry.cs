/*
 * Pairs an integer index with an array of BarGroup values.
 */
using BarGroups;

namespace RebarBending.Shapes
{
	internal struct ShapeEntry
	{
		public int Index;

		public BarGroup[] Points;
	}
}
