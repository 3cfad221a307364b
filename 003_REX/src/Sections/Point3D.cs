/*
 * Three-coordinate point value with tolerant equality. == and Equals treat two points as equal
 * when X, Y and Z each differ by less than 0.001, and != returns the opposite. Coordinates and
 * metadata can be set only from inside the assembly.
 */
using System;

namespace Sections
{
    struct Point3D
    {
        public static bool operator ==(Point3D first, Point3D second)
        {
            // Example: (1, 2, 3) and (1.0005, 2, 3) compare equal, while (1, 2, 3) and (1.002, 2,
            // 3) do not.
            const double epsilon = 1e-3;
            if (!object.ReferenceEquals(first, null)
                && !object.ReferenceEquals(second, null)
                && Math.Abs(second.X - first.X) < epsilon
                && Math.Abs(second.Y - first.Y) < epsilon
                && Math.Abs(second.Z - first.Z) < epsilon)
            {
                return true;
            }
            return false;
        }

        public static bool operator !=(Point3D first, Point3D second)
        {
            return object.ReferenceEquals(first, null) || object.ReferenceEquals(second, null) || !(first == second);
        }

        public override bool Equals(object obj)
        {
            try
            {
                // Casting a null or non-Point3D object throws, and the catch turns that into
                // false.
                Point3D other = (Point3D)obj;
                return this == other;
            }
            catch
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public double X { get { return x; } internal set { x = value; } }
        double x;

        public double Y { get { return y; } internal set { y = value; } }
        double y;

        public double Z { get { return z; } internal set { z = value; } }
        double z;

        public Metadata2 Meta { get { return meta; } internal set { meta = value; } }
        Metadata2 meta;
    }
}
