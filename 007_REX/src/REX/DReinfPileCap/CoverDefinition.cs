namespace REX.DReinfPileCap
{
    /// <summary>
    /// A concrete cover: the name of the CAD host's cover type and its distance (base units).
    /// </summary>
    internal class CoverDefinition
    {
        private string name;

        public double Cover;

        public CoverDefinition()
        {
            name = "";
        }

        public CoverDefinition(string name, double cover)
        {
            this.name = name ?? "";
            Cover = cover;
        }

        public string GetName()
        {
            return name;
        }

        public void SetName(string value)
        {
            name = value ?? "";
        }
    }
}
