namespace dM1e3vLYhKV4dYvN6C0
{
    /// <summary>
    /// Kind of a material record: a plain material, a bar steel (diameter) or a section concrete.
    /// </summary>
    internal enum MaterialKind
    {
        Position = 0,
        Diameter = 1,
        Section = 2,
    }
}
