namespace Categories
{
    /// <summary>
    /// Values run from 0 to 14 in order, with General as the default.
    /// </summary>
    internal enum Category
    {
        General = 0,
        Structural = 1,
        Mechanical = 2,
        Electrical = 3,
        Plumbing = 4,
        Architectural = 5,
        Civil = 6,
        Landscape = 7,
        Interior = 8,
        Exterior = 9,
        Temporary = 10,
        Survey = 11,
        Other = 12,
        Telecom = 13,
        FireProtection = 14,
    }
}
