/// <summary>
/// A run of equally spaced bars: where its first bar lies along the distribution, the spacing,
/// the length it covers and the number of bars.
/// </summary>
internal struct SpacingGroup
{
    public double Start;
    public double Spacing;
    public double Length;
    public int Count;

    /// <summary>
    /// A point of the plane of the run's first bar, for a distribution along the vertical: the
    /// first bar lies at the height Start.
    /// </summary>
    public double[] Points
    {
        get { return new double[] { 0.0, 0.0, Start }; }
    }
}
