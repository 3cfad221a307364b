namespace Telemetry
{
    /// <summary>
    /// Footing body in the design model: a slab with a stepped pier on it, or sides sloping up to
    /// the pier.
    /// </summary>
    internal enum ExtrusionKind
    {
        Stepped,
        Sloped
    }
}
