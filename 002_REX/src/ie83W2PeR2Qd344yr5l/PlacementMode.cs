namespace ie83W2PeR2Qd344yr5l
{
    /// <summary>Placement of the bars a rebar processor checks: beam, column (longitudinal), footing.</summary>
    internal enum PlacementMode
    {
        Default,
        LONG,
        WpGcOaDLW
    }
}
