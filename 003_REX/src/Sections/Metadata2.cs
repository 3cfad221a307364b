namespace Sections
{
    /// <summary>
    /// What a point stands for, kept beside its coordinates; a point compares by its
    /// coordinates only.
    /// </summary>
    internal class Metadata2
    {
    }
}
