namespace Telemetry
{
    /// <summary>
    /// How the dowels are laid out: one bar at each position with its foot turned inward, pairs of
    /// bars with their feet turned outward, or U-shaped loops joining two positions.
    /// </summary>
    internal enum DowelLayoutKind
    {
        HookedInward,
        HookedOutward,
        UShaped
    }
}
