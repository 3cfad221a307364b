/*
 * Holds three coordinates and an attached ag.Point3D value; coordinates are readable anywhere but
 * settable only within the assembly. Equality compares each axis against a 0.001 tolerance, and
 * Equals and != both reuse that one test.
 */
using System;

namespace Geometry
{
    internal struct Point3D
    {
        private double x;

        private double y;

        private double z;

        /// <summary>
        /// Stored and returned as is; equality ignores it.
        /// </summary>
        private ag.Point3D metadata;

        public static bool operator ==(Point3D a, Point3D b)
        {
            // Each axis difference must stay strictly below this, so (1, 2, 3) equals (1.0005, 2,
            // 3) but not (1.002, 2, 3).
            double tolerance = 1E-3;
            if (!object.ReferenceEquals(a, null) && !object.ReferenceEquals(b, null) && !(Math.Abs(b.GetX() - a.GetX()) >= tolerance) && !(Math.Abs(b.GetY() - a.GetY()) >= tolerance) && !(Math.Abs(b.GetZ() - a.GetZ()) >= tolerance))
            {
                return true;
            }
            return false;
        }

        public static bool operator !=(Point3D a, Point3D b)
        {
            if (!object.ReferenceEquals(a, null) && !object.ReferenceEquals(b, null))
            {
                // Negates the tolerance test, so near points are not unequal.
                return !(a == b);
            }
            return true;
        }

        public override bool Equals(object a)
        {
            try
            {
                // A null or non-Point3D argument makes the cast throw, which the catch turns into
                // false.
                return (this == (Point3D)a) ? true : false;
            }
            catch
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Equality allows a tolerance, so any points that compare equal must share one hash.
            return 0;
        }

        public double GetX()
        {
            return x;
        }

        internal void SetX(double a)
        {
            x = a;
        }

        public double GetY()
        {
            return y;
        }

        internal void SetY(double a)
        {
            y = a;
        }

        public double GetZ()
        {
            return z;
        }

        internal void SetZ(double a)
        {
            z = a;
        }

        public ag.Point3D GetMetadata()
        {
            return metadata;
        }

        internal void SetMetadata(ag.Point3D a)
        {
            metadata = a;
        }
    }
}
