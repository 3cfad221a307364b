/*
 * A mutable value type holding three double coordinates behind get/set methods; a default instance
 * sits at the origin.
 */
namespace Geometry2 {
	internal struct Point3D {
		private double mX;
		private double mY;
		private double mZ;
		public double GetX() { return mX; }
		public void SetX(double value) { mX = value; }
		public double GetY() { return mY; }
		public void SetY(double value) { mY = value; }
		public double GetZ() { return mZ; }
		public void SetZ(double value) { mZ = value; }
	}
}
