namespace RobotOM
{
    /// <summary>
    /// Enumeration named in signatures only; no file uses one of its values.
    /// </summary>
    public enum IRConcrBeamCrackingType
    {
    }
}
