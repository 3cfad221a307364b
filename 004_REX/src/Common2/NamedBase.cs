namespace Common2
{
    /// <summary>
    /// Base of the named catalogue items (hooks, covers, bar sizes): a name that equality compares.
    /// </summary>
    internal class NamedBase
    {
        public string Name;

        public NamedBase()
        {
            Reset();
        }

        public virtual void Reset()
        {
            Name = "";
        }

        public string GetName()
        {
            return Name;
        }

        public void SetName(string name)
        {
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static bool operator ==(NamedBase a, NamedBase b)
        {
            if ((object)a == null || (object)b == null)
            {
                return (object)a == (object)b;
            }
            return a.Name == b.Name;
        }

        public static bool operator !=(NamedBase a, NamedBase b)
        {
            return !(a == b);
        }
    }
}
