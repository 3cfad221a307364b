namespace REX.DReinfDesign.Main
{
    /// <summary>
    /// A reinforcement module the design link can run: its name (lower case), the lowest version
    /// of its assembly the link works with, and its description.
    /// </summary>
    public class DReinfDesignModule
    {
        public string Name = "";
        public string Version = "";
        public string Description = "";
    }
}
