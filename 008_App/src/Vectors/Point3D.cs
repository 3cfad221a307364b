/*
 * Holds three double coordinates and an integer mode as a mutable value type.
 */
namespace Vectors
{
	internal struct Point3D
	{
		public double X;

		public double Y;

		public double Z;

		public int Mode;
	}
}
