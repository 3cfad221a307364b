namespace o
{
    /// <summary>
    /// Hook at one end of a bar: GnfqHt452 for none, otherwise the side the hook turns to, seen
    /// along the bar (the layout swaps 1 and 3 when it mirrors a section).
    /// </summary>
    internal enum RebarHookState
    {
        GnfqHt452 = -1,
        Right = 1,
        Left = 3
    }
}
