namespace REX.API.Reinforcement.FootingSpread
{
    /// <summary>
    /// Section of the column on the footing.
    /// </summary>
    public enum ColumnType
    {
        RECTANGULAR,
        CIRCULAR,
        OTHER
    }
}
