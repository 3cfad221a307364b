using Autodesk.Revit.Geometry;

/// <summary>
/// How a stored bar path is laid out as a set: its offset, spacing and number of bars along the
/// path normal, and for a set turned about a centre the centre, radius, angles and side.
/// </summary>
internal struct RebarPathParams
{
	public double Offset;

	public double Spacing;

	public int Count;

	public XYZ Origin;

	public double Radius;

	public double StartAngle;

	public double EndAngle;

	public ArcOrientation Orientation;
}

/// <summary>
/// The side of a curved host a set is laid on; Negative turns the other way round the centre.
/// </summary>
internal enum ArcOrientation
{
	Left,
	Right,
	Negative
}

/// <summary>
/// How a stored path is read: the default, a polyline, or an arc about its first point.
/// </summary>
internal enum HookOrientationKind
{
	Default,
	Straight,
	Arc
}

/// <summary>
/// Raised after a bar set was placed.
/// </summary>
internal delegate void RebarAddedHandler(Autodesk.Revit.Elements.Rebar rebar);
