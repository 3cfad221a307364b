namespace REX.DReinfPileCap
{
    /// <summary>
    /// Position of a bar group in the cap, which also picks the drawing view it is shown in: the
    /// bars distributed along Y lie in the front section, those distributed along X in the side
    /// section and the pile strips in the diagonal section.
    /// </summary>
    public enum BarSide
    {
        None = 0,
        TopY = 1,
        HRF_UP = TopY,
        BottomY = 2,
        HRF_DOWN = BottomY,
        SecondY = 3,
        HRF_UPDOWN = SecondY,
        TopX = 4,
        HRF_LEFT = TopX,
        BottomX = 5,
        HRF_RIGHT = BottomX,
        SecondX = 6,
        VRF_HOOK = SecondX,
        PileFirst = 7,
        VRF_LAT_LOW = PileFirst,
        PileLast = 8,
        VRF_LAT_UPP = PileLast
    }
}
