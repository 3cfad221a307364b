/*
 * A 3D point that also carries a kind. Points compare equal when every coordinate differs by less
 * than 1e-3, whatever their kinds. Coordinates and kind are readable publicly but set only from
 * within the assembly.
 */
using System;

namespace RcadGeometry
{
    struct Point3D
    {
        private double x;
        private double y;
        private double z;
        private PointKind kind;

        /// <summary>
        /// The comparison is strict, so (0,0,0) equals (0.0009,0,0) but not (0.001,0,0). It is also
        /// not transitive: 0.0006 matches 0 and 0.0012, but 0 does not match 0.0012.
        /// </summary>
        public static bool operator ==(Point3D a, Point3D b)
        {
            double Scale = 1.0E-3;
            if (Object.ReferenceEquals(a, null) || Object.ReferenceEquals(b, null))
            {
                return false;
            }
            if (Math.Abs(b.GetX() - a.GetX()) < Scale && Math.Abs(b.GetY() - a.GetY()) < Scale && Math.Abs(b.GetZ() - a.GetZ()) < Scale)
                return true;
            else
                return false;
        }

        public static bool operator !=(Point3D a, Point3D b)
        {
            if ((Object.ReferenceEquals(a, null) || Object.ReferenceEquals(b, null)) || !(a == b))
                return true;
            else return false;
        }
        /// <summary>
        /// A failed cast, including a null argument or any other type, is caught and returns false.
        /// </summary>
        public override bool Equals(Object obj)
        {
            try
            {
                Point3D a = (Point3D)obj;
                return (this == a);
            }
            catch
            {
                return false;
            }
        }
        public override int GetHashCode()
        {
            // Equality is tolerance-based and not transitive, so every point shares one hash code.
            return 0;
        }

        public double GetX()
        {
            return x;
        }

        internal void SetX(double value)
        {
            x = value;
        }

        public double GetY()
        {
            return y;
        }

        internal void SetY(double value)
        {
            y = value;
        }

        public double GetZ()
        {
            return z;
        }

        internal void SetZ(double value)
        {
            z = value;
        }

        public PointKind GetKind()
        {
            return kind;
        }

        internal void SetKind(PointKind value)
        {
            kind = value;
        }
    };
}
