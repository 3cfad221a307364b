namespace j
{
    /// <summary>
    /// Named cover: two covers compare equal when their names are equal (two nulls are equal).
    /// </summary>
    internal class CoverBase
    {
        private string name = "";

        public virtual void Reset()
        {
            name = "";
        }

        public string GetName()
        {
            return name;
        }

        public void SetName(string value)
        {
            name = value ?? "";
        }

        public static bool operator ==(CoverBase a, CoverBase b)
        {
            if ((object)a == null || (object)b == null)
            {
                return (object)a == (object)b;
            }
            return a.name == b.name;
        }

        public static bool operator !=(CoverBase a, CoverBase b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return this == obj as CoverBase;
        }

        public override int GetHashCode()
        {
            return name.GetHashCode();
        }
    }
}
