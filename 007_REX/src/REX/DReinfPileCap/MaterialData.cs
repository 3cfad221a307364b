namespace REX.DReinfPileCap
{
    /// <summary>
    /// A bar material as the bar catalogue lists it: only its name (the steel grade) is known.
    /// </summary>
    internal class MaterialData
    {
        private string name = "";

        public MaterialData()
        {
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
