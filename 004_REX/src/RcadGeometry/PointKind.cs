namespace RcadGeometry
{
    /// <summary>
    /// Kind of a drawing point; no kind is named by the code yet, so every point keeps the default.
    /// </summary>
    internal enum PointKind
    {
    }
}
