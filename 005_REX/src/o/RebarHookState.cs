namespace o
{
    /// <summary>
    /// Hook at one end of a bar: GnfqHt452 for none, otherwise the side the hook turns to, seen
    /// along the bar (the layout swaps 1 and 3 when it mirrors a section). None and f8xpRba30 give
    /// the host's left orientation, the others its right.
    /// </summary>
    internal enum RebarHookState
    {
        GnfqHt452 = -1,
        Right = 1,
        f8xpRba30 = 3
    }
}
