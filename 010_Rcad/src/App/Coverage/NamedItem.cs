namespace App.Coverage
{
    /// <summary>
    /// An item of the dialog's lists known by its name (covers and other named values).
    /// </summary>
    internal class NamedItem
    {
        private string name;

        public NamedItem()
        {
            Reset();
        }

        public virtual void Reset()
        {
            name = "";
        }

        public string GetName()
        {
            return name;
        }

        public void SetName(string name)
        {
            this.name = name ?? "";
        }

        /// <summary>
        /// Items are equal when their names are; two nulls are equal.
        /// </summary>
        public static bool operator ==(NamedItem a, NamedItem b)
        {
            if ((object)a == null || (object)b == null)
            {
                return (object)a == (object)b;
            }
            return a.name == b.name;
        }

        public static bool operator !=(NamedItem a, NamedItem b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return this == obj as NamedItem;
        }

        public override int GetHashCode()
        {
            return name.GetHashCode();
        }
    }
}
