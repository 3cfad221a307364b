namespace REX.API.Reinforcement.FootingCont
{
    /// <summary>
    /// Geometry of a continuous footing along an arc.
    /// </summary>
    public class GeometryArc : Geometry
    {
        public double Radius { get; set; }
    }
}
