/*
 * Holds a cover distance as a family name, inherited from FamilyName, plus a numeric Distance.
 * Objects can be built from a name and value, copied from another cover, or reset to zero.
 * Equality first compares distances within a tolerance and then the family names; two nulls count
 * as equal and a single null as unequal.
 */
using System;
using FamilyNaming;

namespace CoverDistances
{
    internal class CoverDistance : FamilyName
    {
        public double Distance;

        public CoverDistance(CoverDistance cover) : base()
        {
            this.SetFamilyName(cover.GetFamilyName());
            this.Distance = cover.Distance;
        }

        public CoverDistance(string name, double distance) : base()
        {
            this.SetFamilyName(name);
            this.Distance = distance;
        }

        public CoverDistance() : base()
        {
            this.Reset();
        }

        public override void Reset()
        {
            base.Reset();
            this.Distance = 0;
        }


        public static bool operator == (CoverDistance a, CoverDistance b)
        {
            if (null != (object)a && null != (object)b)
            {
                // Math.Max(1E-12, 0.00001) is always 0.00001, so for example 2.0 and 2.000004 pass
                // this check while 2.0 and 2.00002 do not.
                if (System.Math.Abs(a.Distance - b.Distance) > System.Math.Max(1E-12, 0.00001))
                {
                    return false;
                }
                // The casts make this call FamilyName's own comparison, so this operator does not
                // call itself.
                if ((FamilyName)a != (FamilyName)b)
                {
                    return false;
                }
            }
            if (null == (object)a && null != (object)b)
            {
                return false;
            }
            if (null != (object)a && null == (object)b)
            {
                return false;
            }
            return true;
        }
        public static bool operator != (CoverDistance a, CoverDistance b)
        {
            // Defined as the exact negation of ==, so both operators share its tolerance and null
            // rules.
            if (a == b)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
