namespace REX.DReinfSlabOpening
{
    /// <summary>
    /// Corners of the current opening where no diagonal bars are made, because a side next to them
    /// lies outside the floor. Set for each opening before its bars are built.
    /// </summary>
    internal static class VoidCorners
    {
        public static bool DownLeft;
        public static bool DownRight;
        public static bool UpLeft;
        public static bool UpRight;
    }
}
