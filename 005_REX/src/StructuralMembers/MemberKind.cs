namespace StructuralMembers
{
    /// <summary>
    /// How a framing member stands: a beam lies along its X axis, a column along Z; a brace (and
    /// any other member) is taken along Y.
    /// </summary>
    internal enum MemberKind
    {
        Beam = 0,
        Column = 1,
        Brace = 2
    }
}
