/*
 * Represents a segment in polar form, keeping an angle and a length on top of what BaseSegment
 * holds. Constructors copy another PolarSegment, take an angle already in radians, or take whole
 * degrees and convert them, while the equality operators compare the base part and then both
 * values within a tolerance.
 */
using System;
using Core;
using Exceptions;

namespace Geometry2
{
    internal class PolarSegment : BaseSegment
    {
        private double angleValue;
        private double lengthValue;

        public PolarSegment()
        {
            Reset();
        }

        public PolarSegment(PolarSegment Hook)
        {
            lBHGpMA5b(Hook.no());
            angleValue = Hook.GetAngle();
            lengthValue = Hook.GetLength();
        }

        public PolarSegment(string name, double angle, double lenFactory)
        {
            lBHGpMA5b(name);
            angleValue = angle;
            lengthValue = lenFactory;
        }

        public PolarSegment(string name, int angle, double lenFactory)
        {
            lBHGpMA5b(name);
            // Converts whole degrees to radians, e.g. 90 gives 90·π/180 ≈ 1.5708, whereas the
            // double overload stores 90.0 unconverted.
            angleValue = ((double)angle) * Math.PI / 180;
            lengthValue = lenFactory;
        }

        public override void Reset()
        {
            base.Reset();
            angleValue = 0;
            lengthValue = 0;
        }

        #region Свойства и поля
        public double GetAngle()
        {
            return angleValue;
        }

        public void SetAngle(double a)
        {
            angleValue = a;
        }

        public double GetLength()
        {
            return lengthValue;
        }

        public void SetLength(double a)
        {
            lengthValue = a;
        }


        #endregion

        #region Операторы
        public static bool operator ==(PolarSegment a, PolarSegment b)
        {
            // Casting to object makes the null checks reference comparisons rather than recursive
            // calls to this operator, and the cast to BaseSegment resolves the base comparison at
            // that type.
            if (((object)a != null) && ((object)b != null))
            {
                if ((BaseSegment)a != (BaseSegment)b) return false;
                // Values within 1e-05 count as equal, e.g. 2.000003 and 2.000010 match.
                if (Math.Abs(a.angleValue - b.angleValue) > 1e-05) return false;
                if (Math.Abs(a.lengthValue - b.lengthValue) > 1e-05) return false;
            }
            
            if (((object)a == null) && ((object)b != null)) return false;
            if (((object)a != null) && ((object)b == null)) return false;
            // Reached when both are null or every check passed, so two nulls compare equal.
            return true;
        }
        public static bool operator !=(PolarSegment a, PolarSegment b)
        { return !(a == b); }
        #endregion

    }
}
