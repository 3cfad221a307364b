namespace RobotReinforcementExtension
{
    /// <summary>
    /// Kind of element sent to the analysis program, which fixes the kind of its RC project. The
    /// selection resolves to the 1.0 names; the project and dialog code reads the same kinds under
    /// their plain names.
    /// </summary>
    internal enum ElementKind
    {
        None,
        Beam,
        Column,
        Foot,
        Footing = Foot,
        FootingSpread = Foot,
        Beam1_0 = Beam,
        Column1_0 = Column,
        SpreadFoot1_0 = Foot
    }
}
