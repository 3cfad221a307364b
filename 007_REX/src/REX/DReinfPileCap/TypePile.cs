namespace REX.DReinfPileCap
{
    /// <summary>
    /// Section of the piles under a cap, as read from the model (DataGeometry.PileType).
    /// </summary>
    public enum TypePile
    {
        Null,
        Circle,
        Rectangle
    }
}
