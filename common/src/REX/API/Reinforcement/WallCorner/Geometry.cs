namespace REX.API.Reinforcement.WallCorner
{
    /// <summary>
    /// Dimensions of the walls meeting at the joint.
    /// </summary>
    public class Geometry
    {
        public double HeightFirstWall { get; set; }
        public double HeightSecondWall { get; set; }
        public double ThicknessFirstWall { get; set; }
        public double ThicknessSecondWall { get; set; }
        public JointType Type { get; set; }
    }
}
