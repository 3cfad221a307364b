namespace Core
{
    /// <summary>
    /// The named part of the segment types (named distances, polar segments): a name, compared by value.
    /// </summary>
    internal class BaseSegment
    {
        private string name = "";

        public BaseSegment()
        {
        }

        /// <summary>The name.</summary>
        public string no()
        {
            return name;
        }

        /// <summary>Sets the name (null stands for no name).</summary>
        protected void lBHGpMA5b(string value)
        {
            name = value ?? "";
        }

        public virtual void Reset()
        {
            name = "";
        }

        public virtual void InitializeDefaults()
        {
            name = "";
        }

        /// <summary>Two nulls are equal; otherwise the names must match.</summary>
        public static bool operator ==(BaseSegment a, BaseSegment b)
        {
            if ((object)a == null || (object)b == null)
                return (object)a == (object)b;
            return a.name == b.name;
        }

        public static bool operator !=(BaseSegment a, BaseSegment b)
        {
            return !(a == b);
        }
    }
}
