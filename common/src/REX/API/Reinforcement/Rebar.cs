using REX.API;

namespace REX.API.Reinforcement
{
    /// <summary>
    /// A bar type: name, diameter, bend diameter and material.
    /// </summary>
    public class Rebar
    {
        public string Name { get; set; }
        public double Diameter { get; set; }
        public double BendDiameter { get; set; }
        public Material MaterialBar { get; set; }
    }
}
