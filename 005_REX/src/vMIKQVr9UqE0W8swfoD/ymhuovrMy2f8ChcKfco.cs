namespace vMIKQVr9UqE0W8swfoD
{
    /// <summary>
    /// Kind of element a selection collects; OlF3dF7gk: parapets (walls and wall-like family
    /// instances standing on a slab).
    /// </summary>
    internal enum ymhuovrMy2f8ChcKfco
    {
        OlF3dF7gk = 0
    }
}
