namespace FootingReinforcement
{
    /// <summary>
    /// Side a bar end (its hook) turns to, seen along the bar: toward or away from the centre of
    /// a curved bar, or to the left or right of a straight one.
    /// </summary>
    internal enum BarEndType
    {
        Inner = 0,
        Left = 1,
        Outer = 2,
        Right = 3
    }
}
