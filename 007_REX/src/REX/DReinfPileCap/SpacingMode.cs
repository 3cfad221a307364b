namespace REX.DReinfPileCap
{
    /// <summary>
    /// End shape of a bar group, stored as an integer in the data. The data layers, the section
    /// builder and the automation interface name the same three shapes each in their own words:
    /// a closed loop (Square), a straight bar with the hooks of its hook type (Uniform) and a bar
    /// bent up at both ends, whose hook is taken from the vertical hook list (Rectangular).
    /// </summary>
    internal enum SpacingMode
    {
        Square = 0,
        Closed = Square,
        Diagonal = Square,

        Uniform = 1,
        Straight = Uniform,
        Horizontal = Uniform,

        Rectangular = 2,
        Bent = Rectangular,
        Vertical = Rectangular,
        Staggered = Rectangular
    }
}
