namespace REX.DReinfPileCap
{
    /// <summary>
    /// Side to which a hook at a bar end is turned, seen along the bar in its plane.
    /// </summary>
    internal enum BarEndType
    {
        None = 0,
        Srez = 1,
        Stretch = 2
    }
}
