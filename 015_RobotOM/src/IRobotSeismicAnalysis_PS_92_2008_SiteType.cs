namespace RobotOM
{
    /// <summary>
    /// Enumeration named in signatures only; no file uses one of its values.
    /// </summary>
    public enum IRobotSeismicAnalysis_PS_92_2008_SiteType
    {
    }
}
