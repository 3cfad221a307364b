/*
 * Holds a family name string and defines equality as a prefix match. Two names are equal when the
 * shorter one is the leading part of the longer one, so an empty name equals every name. Two null
 * references are equal, and a null and a non-null are not.
 */
namespace FamilyNameModel
{
    /// <summary>
    /// Keeps passed family name, allows comparisons by common prefix
    /// </summary>
    class FamilyName
    {
        /// <summary>
        /// Stores passed family name
        /// </summary>
        private string text;

        public FamilyName()
        {
            text = "";
        }

        public FamilyName(FamilyName Family)
        {
            text = Family.Text;
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public virtual void Clear()
        {
            text = "";
        }

        /// <summary>
        /// Checks if family is equal the other one
        /// </summary>
        public static bool operator ==(FamilyName left, FamilyName right)
        {
            // Example: "Beam" == "Beam-300" is true, and "Beam" == "Column" is false. The relation
            // is not transitive: "" equals both "A" and "B", yet "A" != "B".
            if (!ReferenceEquals(left, null) && !ReferenceEquals(right, null) && !IsPrefixMatch(left.Text, right.Text))
                return false;
            else if (ReferenceEquals(left, null) && !ReferenceEquals(right, null))
                return false;
            else if (!ReferenceEquals(left, null) && ReferenceEquals(right, null))
                return false;

            return true;
        }

        public static bool operator !=(FamilyName left, FamilyName right)
        {
            return left == right ? false : true;
        }

        /// <summary>
        /// Cuts the longer string to the shorter one's length and compares the two with ordinary
        /// string equality, which is case-sensitive.
        /// </summary>
        static bool IsPrefixMatch(string first, string second)
        {
            int firstLength = first.Length;
            int secondLength = second.Length;

            if (firstLength <= secondLength)
            {
                string prefix = second.Substring(0, firstLength);
                return prefix == first;
            }
            if (firstLength > secondLength) {
                string prefix = first.Substring(0, secondLength);
                return prefix == second;
            }

            return false;
        }
}
}
