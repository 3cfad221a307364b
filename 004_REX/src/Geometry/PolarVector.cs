/*
 * Stores a named vector as an angle in radians and a length, on top of the naming that
 * Common2.NamedBase supplies. Equality first applies the base-type comparison, then checks angle
 * and length within a 1e-05 tolerance.
 */
using System;

namespace Geometry
{
    class PolarVector : Common2.NamedBase
    {
        public PolarVector()
        {
            Reset();
        }

        /// <summary>
        /// Copies through the getters, so a null Hook throws NullReferenceException.
        /// </summary>
        public PolarVector(PolarVector Hook)
        {
            SetName(Hook.GetName());
            mAngle = Hook.GetAngle();
            mLenFactor = Hook.GetLength();
        }

        public PolarVector(string name, double angle, double lenFactory)
        {
            SetName(name);
            mAngle = angle;
            mLenFactor = lenFactory;
        }

        /// <summary>
        /// Takes the angle in degrees and converts it to radians, so 180 becomes π; an integer
        /// literal argument selects this overload rather than the double one.
        /// </summary>
        public PolarVector(string name, int angle, double lenFactory)
        {
            SetName(name);
            mAngle = angle * Math.PI / 180;
            mLenFactor = lenFactory;
        }

        public override void Reset()
        {
            base.Reset();
            mAngle = 0;
            mLenFactor = 0;
        }

        public double GetAngle()
        {
            return mAngle;
        }
        public void SetAngle(double a)
        {
            mAngle = a;
        }
        public double GetLength()
        {
            return mLenFactor;
        }
        public void SetLength(double a)
        {
            mLenFactor = a;
        }


        /// <summary>
        /// Two nulls compare equal. Angles 1.0 and 1.000005 are also equal, since their difference
        /// stays within 1e-05.
        /// </summary>
        public static bool operator == (PolarVector a, PolarVector b)
        {
            if (((object)a != null) && ((object)b != null))
            {
                // The casts make this call the base-type operator instead of recursing into this
                // one.
                if ((Common2.NamedBase)a != (Common2.NamedBase)b) return false;
                if (Math.Abs(a.mAngle - b.mAngle) > 1e-05) return false;
                if (Math.Abs(a.mLenFactor - b.mLenFactor) > 1e-05) return false;
            }
            if (((object)a == null) && ((object)b != null)) return false;
            if (((object)a != null) && ((object)b == null)) return false;
            return true;
        }
        public static bool operator != (PolarVector a, PolarVector b)
        {
            // Defined as the negation of ==, so the null and tolerance rules carry over unchanged.
            if (a == b) return false;
            return true;
        }

        private double mAngle;
        private double mLenFactor;
    }
}
