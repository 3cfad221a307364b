namespace aLn5bj02syuq8A2Qb3J
{
    /// <summary>
    /// The steel a bar type is made of, known by its name.
    /// </summary>
    internal class SteelMaterialHandle
    {
        private string name = "";

        public string GetName()
        {
            return name;
        }

        public void SetName(string value)
        {
            name = value ?? "";
        }

        public override string ToString()
        {
            return name;
        }
    }
}
