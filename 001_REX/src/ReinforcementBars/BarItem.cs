namespace ReinforcementBars
{
    /// <summary>
    /// A named item: the material of a bar placement, or a bar diameter of a detailing database.
    /// </summary>
    internal class BarItem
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
