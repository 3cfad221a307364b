/*
 * Holds a 3D coordinate with a robot-point kind and compares points by their coordinates within a
 * fixed tolerance. Equality ignores Kind, and the setters are internal, so only this assembly can
 * move a point.
 */
namespace Geometry4
{
    using System;

    internal struct Point3D
    {
        private double x;
        private double y;
        private double z;
        private LinkModels.RobotPoint kind;

        public static bool operator ==(Point3D first, Point3D second)
        {
            // Each axis must differ by strictly less than 0.001. Because the tolerance is applied
            // per axis, equality is not transitive: x values 0, 0.0006 and 0.0012 give A == B and
            // B == C but A != C.
            double num = 0.001;
            if ((((!object.ReferenceEquals(first, null) && !object.ReferenceEquals(second, null)) && ((Math.Abs((double) (second.X - first.X)) < num) && (Math.Abs((double) (second.Y - first.Y)) < num))) && (Math.Abs((double) (second.Z - first.Z)) < num)))
            {
                return true;
            }
            return false;
        }

        public static bool operator !=(Point3D first, Point3D second)
        {
            return (object.ReferenceEquals(first, null) || object.ReferenceEquals(second, null)) || !(first == second);
        }

        /// <summary>
        /// Any obj that is not a boxed Point3D, including null, fails the unboxing cast and yields
        /// false; otherwise the tolerant == decides.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                Point3D other = (Point3D) obj;
                return (this == other);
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

        public double X
        {
            get
            {
                return this.x;
            }
            internal set
            {
                this.x = value;
            }
        }

        public double Y
        {
            get
            {
                return this.y;
            }
            internal set
            {
                this.y = value;
            }
        }

        public double Z
        {
            get
            {
                return this.z;
            }
            internal set
            {
                this.z = value;
            }
        }

        /// <summary>
        /// Kind is carried along but is not compared, so points at the same place with different
        /// kinds are equal.
        /// </summary>
        public LinkModels.RobotPoint Kind
        {
            get
            {
                return this.kind;
            }
            internal set
            {
                this.kind = value;
            }
        }
    }
}
