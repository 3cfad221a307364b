/// <summary>
/// One bar as the joint layout gives it: the polyline of its axis (x, y, z triples, metres, in the
/// frame of the joint's geometry data), the normal of its plane, its hooks and the index of its
/// bar record in the run's catalog (the same index in the detailing program's bar base).
/// Copying the struct shares the arrays.
/// </summary>
internal struct BarPath
{
    public double[] Points;
    /// <summary>A copy of the points kept when Points is moved to another frame.</summary>
    public double[] SecondaryPoints;
    /// <summary>Normal of the bar's plane (for a straight bar, the side its hooks and marks go to).</summary>
    public double[] Normal;
    public double[] StartHookDirection;
    public double[] EndHookDirection;
    public int CatalogIndex;
    /// <summary>The CAD host's shape of the bar, when one was made for it.</summary>
    public object Shape;
    public string MaterialName;
    public double Diameter;
    public double BendDiameter;
    /// <summary>Hook angles in whole degrees (0: no hook).</summary>
    public int StartHookAngle;
    public int EndHookAngle;
    public double StartHookLength;
    public double EndHookLength;
    /// <summary>Length of the bar along its axis.</summary>
    public double Length;
}
