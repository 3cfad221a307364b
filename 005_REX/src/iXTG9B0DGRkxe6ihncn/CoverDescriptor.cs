namespace iXTG9B0DGRkxe6ihncn
{
    /// <summary>
    /// A cover type: its name and distance (metres). Shown in a list by its name, or by its
    /// distance when it has none.
    /// </summary>
    internal class CoverDescriptor
    {
        private string name;
        public double Distance;

        public CoverDescriptor(string name, double distance)
        {
            this.name = name ?? "";
            Distance = distance;
        }

        public string GetName()
        {
            return name;
        }

        public void s5SNkgusT(string value)
        {
            name = value ?? "";
        }

        public override string ToString()
        {
            return name != "" ? name : (Distance * 1000.0).ToString("0.#") + " mm";
        }
    }
}
