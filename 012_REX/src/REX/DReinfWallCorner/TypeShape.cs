namespace REX.DReinfWallCorner
{
    /// <summary>
    /// Kind of wall joint: an L corner of two wall ends, a T where one wall ends on a wall running
    /// through, a cross of two walls running through. NULL (zero, the default) means no joint was
    /// recognised. The value is written as an int in the data files.
    /// </summary>
    public enum TypeShape
    {
        NULL = 0,
        CORNER = 1,
        T_SHAPE = 2,
        CROSS = 3
    }
}
