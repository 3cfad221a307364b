namespace REX.DReinfWallCorner
{
    /// <summary>
    /// Layout of the horizontal bars at the joint, one per picture of the layout list (the corner
    /// offers TYPE_1 to TYPE_4, the T TYPE_1 to TYPE_3, the cross TYPE_1).
    /// </summary>
    public enum TypeReinf
    {
        TYPE_1 = 0,
        TYPE_2 = 1,
        TYPE_3 = 2,
        TYPE_4 = 3
    }
}
