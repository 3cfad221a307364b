namespace REX.DReinfPileCap
{
    /// <summary>
    /// Kind of host element a host set collects.
    /// </summary>
    internal enum HostCategory
    {
        PileCap
    }
}
