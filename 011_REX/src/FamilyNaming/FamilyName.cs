/*
 * Stores one name string and compares instances by prefix: two names are equal when the shorter
 * one is the start of the longer, so an empty name equals any name. Two null references compare
 * equal, and null against non-null does not. The copy constructor and Reset duplicate or clear the
 * stored name.
 */
using System.Windows.Forms;

namespace FamilyNaming
{
    internal class FamilyName
    {
        string familyName;

        public FamilyName() { familyName = ""; }

        public FamilyName(FamilyName Family) { familyName = Family.GetFamilyName(); }

        public string GetFamilyName() { return familyName; }

        public void SetFamilyName(string name) { familyName = name; }

        public virtual void Reset()
        {
            familyName = "";
        }

        /// <summary>
        /// Prefix equality is not transitive: "AB" equals both "A" and "AC"... no, "A" equals both
        /// "AB" and "AC", yet "AB" and "AC" differ.
        /// </summary>
        public static bool operator ==(FamilyName a, FamilyName b)
        {
            if (!ReferenceEquals(a, null) && !ReferenceEquals(b, null))
                if (!MatchesPrefix(a.GetFamilyName(), b.GetFamilyName())) return false;

            if (ReferenceEquals(a, null) && !ReferenceEquals(b, null)) return false;
            else if (!ReferenceEquals(a, null) && ReferenceEquals(b, null)) return false;

            return true;
        }

        public static bool operator !=(FamilyName a, FamilyName b)
        {
            if (a == b) return false;
            return true;
        }

        /// <summary>
        /// Cuts the longer string to the shorter one's length and compares the two exactly; for
        /// example, "Wall" against "WallType" compares "Wall" with "Wall" and gives true.
        /// </summary>
        static bool MatchesPrefix(string a, string b)
        {
            int count_a = a.Length;
            int count_b = b.Length;
            
            if (count_a <= count_b)
            {
                var s = b.Substring(0, count_a);
                return s == a;                
            }
            else if (count_a > count_b)
            {
                var s = a.Substring(0, count_b);
                return s == b;
            }

            return false;
        }
    }
}
