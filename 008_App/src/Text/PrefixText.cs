/*
 * Wraps a string and compares instances by prefix: two are equal when the shorter value starts the
 * longer one, and two null references are equal. The relation is not transitive: "a" equals both
 * "ab" and "ac", yet those two differ.
 */
namespace Text
{
    internal class PrefixText
    {
        #region Variables
        private string value;
        #endregion
        #region Constructor
        public PrefixText()
        {
            value = "";
        }

        /// <summary>
        /// Copies the other instance's value; a null argument throws NullReferenceException.
        /// </summary>
        public PrefixText(PrefixText Family)
        {
            value = Family.Value();
        }
        #endregion 

        #region Public procedures
        public string Value()
        {
            return value;
        }
        public void SetValue(string a)
        {
            value = a;
        }
        #endregion

        #region Public procedures
        public virtual void Clear()
        {
            value = "";
        }
        #endregion

        #region Operator 
        public static bool operator ==(PrefixText a, PrefixText b)
        {
            // For example "ab" and "abc" are equal, "abc" and "abd" are not, and an empty value
            // matches every value.
            if (!ReferenceEquals(a, null) && !ReferenceEquals(b, null) && !IsPrefixMatch(a.Value(), b.Value()))
                return false;
            if (ReferenceEquals(a, null) && !ReferenceEquals(b, null))
                return false;
            if (!ReferenceEquals(a, null) && ReferenceEquals(b, null))
                return false;
            return true;
        }

        public static bool operator !=(PrefixText a, PrefixText b)
        {
            if (a == b)
                return false;
            else
                return true;
        }
        #endregion

        #region Private functions
        private static bool IsPrefixMatch(string a, string b)
        {
            int c = a.Length;
            int d = b.Length;

            // Cuts the longer string to the shorter one's length and compares, so equal lengths
            // reduce to plain string equality.
            if (c <= d)
            {
                string e = b.Substring(0, c);
                return e == a;
            }
            else if (c > d)
            {
                string h = a.Substring(0, d);
                return h == b;
            }

            return false;
        }
        #endregion
    }
}
