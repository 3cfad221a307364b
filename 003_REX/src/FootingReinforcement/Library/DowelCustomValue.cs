namespace FootingReinforcement
{
    /// <summary>
    /// A named length offered in a list, such as a cover type and its distance.
    /// </summary>
    internal class DowelCustomValue
    {
        private string name = "";

        public double Value;

        public DowelCustomValue() { }

        public DowelCustomValue(string name, double value)
        {
            this.name = name ?? "";
            Value = value;
        }

        public string GetName() { return name; }

        public void SetName(string value) { name = value ?? ""; }

        public override string ToString() { return name; }
    }
}
