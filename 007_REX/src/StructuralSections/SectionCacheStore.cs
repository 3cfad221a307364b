namespace StructuralSections
{
    /// <summary>
    /// Store the section builder keeps for its intermediate sections; the builder creates it at
    /// the start of each build and reads nothing back from it.
    /// </summary>
    internal class SectionCacheStore
    {
    }
}
