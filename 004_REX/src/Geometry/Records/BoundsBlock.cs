namespace Geometry.Records
{
    /// <summary>
    /// Extra information kept with a point record; nothing is stored in it yet.
    /// </summary>
    internal struct BoundsBlock
    {
    }
}
