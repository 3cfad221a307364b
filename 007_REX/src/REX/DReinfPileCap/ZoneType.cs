namespace REX.DReinfPileCap
{
    /// <summary>
    /// Whether all bars of a group have the same shape (one bar set in the CAD host, a constant
    /// distribution in the drawing) or each bar its own (single bars, a variable distribution).
    /// </summary>
    public enum ZoneType
    {
        Simple = 0,
        Uniform = Simple,
        CONSTANT = Simple,
        Complex = 1,
        Variable = Complex,
        VARIABLE = Complex
    }
}
