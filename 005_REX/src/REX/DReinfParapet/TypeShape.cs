namespace REX.DReinfParapet
{
    /// <summary>
    /// Recognised shape of the parapet section. Null (zero, the default) means the section was
    /// not recognised.
    /// </summary>
    public enum TypeShape
    {
        Null = 0,
        Basic = 1,
        Cantilever = 2,
        Slanted = 3,
        Sharp = 4
    }
}
