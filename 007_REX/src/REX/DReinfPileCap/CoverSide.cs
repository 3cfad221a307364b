namespace REX.DReinfPileCap
{
    /// <summary>
    /// Faces of a host whose cover type is read: its sides (Current), its top (Opposite) and its
    /// soffit (Bottom).
    /// </summary>
    internal enum CoverSide
    {
        Current,
        Opposite,
        Bottom
    }
}
