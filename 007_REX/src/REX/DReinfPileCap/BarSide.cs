namespace REX.DReinfPileCap
{
    /// <summary>
    /// Position of a bar group in the cap, which also picks the drawing view it is shown in
    /// (bars distributed along X in the front section, along Y in the side section, the pile
    /// strips in the diagonal section).
    /// </summary>
    public enum BarSide
    {
        None = 0,
        TopX = 1,
        HRF_UP = TopX,
        BottomX = 2,
        HRF_DOWN = BottomX,
        SecondX = 3,
        HRF_UPDOWN = SecondX,
        TopY = 4,
        HRF_LEFT = TopY,
        BottomY = 5,
        HRF_RIGHT = BottomY,
        SecondY = 6,
        VRF_HOOK = SecondY,
        PileFirst = 7,
        VRF_LAT_LOW = PileFirst,
        PileLast = 8,
        VRF_LAT_UPP = PileLast
    }
}
