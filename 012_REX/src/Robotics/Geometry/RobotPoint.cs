/*
 * Holds a 3D point of doubles with value-style operators. == and != compare coordinates within a
 * tolerance, + and - build new points component by component, and CompareTo orders points by X
 * alone. Equals goes through ==, so every equality check uses the same 0.001 tolerance and the
 * same null rules.
 */
using System;

namespace Robotics.Geometry
{
    class RobotPoint : IComparable
    {
        /*** NOTICES ***/
        protected double X;
        protected double Y;
        protected double Z;

        /*** METHODES ***/
        public RobotPoint()
        {
            X = 0.0;
            Y = 0.0;
            Z = 0.0;
        }

        public RobotPoint(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public RobotPoint(RobotPoint p)
        {
            X = p.GetX();
            Y = p.GetY();
            Z = p.GetZ();
        }

        /// <summary>
        /// Both operands must be non-null, and each coordinate must differ by less than 0.001. For
        /// example, (1.0, 2.0, 3.0) and (1.0005, 2.0, 3.0) are equal, but (1.002, 2.0, 3.0) is not.
        /// Null on either side, including both sides, gives false.
        /// </summary>
        public static bool operator ==(RobotPoint a, RobotPoint b)
        {
            double doubleProof = 0.001;

            if (!object.ReferenceEquals(a, null))
            {
                if (!object.ReferenceEquals(b, null))
                {
                    if (Math.Abs(b.GetX() - a.GetX()) < doubleProof)
                    {
                        if (Math.Abs(b.GetY() - a.GetY()) < doubleProof)
                        {
                            if (Math.Abs(b.GetZ() - a.GetZ()) < doubleProof)
                                return true;
                            return false;
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }

        public static bool operator !=(RobotPoint a, RobotPoint b)
        {
            // Null on either side gives true, which matches == returning false for any null.
            if (object.ReferenceEquals(a, null) || object.ReferenceEquals(b, null))
                return true;
            if (a == b)
                return false;
            return true;
        }

        public override bool Equals(Object a)
        {
            try
            {
                // we check for null with ==
                RobotPoint p = (RobotPoint)a;
                return this == p;
            }
            catch
            {
                // thrown exception => the objects are not equal
                return false;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Returns a new point and leaves both operands unchanged, as the minus operator below also
        /// does.
        /// </summary>
        public static RobotPoint operator +(RobotPoint a, RobotPoint b)
        {
            return new RobotPoint(
                a.GetX() + b.GetX(),
                a.GetY() + b.GetY(),
                a.GetZ() + b.GetZ());
        }

        public static RobotPoint operator -(RobotPoint a, RobotPoint b)
        {
            return new RobotPoint(
                a.GetX() - b.GetX(),
                a.GetY() - b.GetY(),
                a.GetZ() - b.GetZ());
        }

        public double GetX()
        {
            return X;
        }

        public void SetX(double a)
        {
            X = a;
        }

        public double GetY()
        {
            return Y;
        }

        public void SetY(double a)
        {
            Y = a;
        }

        public double GetZ()
        {
            return Z;
        }

        public void SetZ(double a)
        {
            Z = a;
        }

        /// <summary>
        /// Returns a fresh array in X, Y, Z order, so writing to the array does not change the
        /// point.
        /// </summary>
        public double[] ToArray()
        {
            double[] arr = new double[3];

            arr[0] = X;
            arr[1] = Y;
            arr[2] = Z;

            return arr;
        }

        #region Interfaces

        /// <summary>
        /// Only X decides the order, and it is compared exactly, without the 0.001 tolerance.
        /// Points with equal X but different Y or Z compare as 0 even though == reports them
        /// unequal. A null argument fails the is test and throws, like any other non-RobotPoint.
        /// </summary>
        public int CompareTo(Object a)
        {
            if (a is RobotPoint)
                return X.CompareTo(((RobotPoint)a).GetX());

            throw new ArgumentException("object is not a RobotPoint");
        }

        #endregion
    }
}
