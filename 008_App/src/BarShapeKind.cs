/// <summary>
/// The shape of a bar: straight, bent, or closed round on itself.
/// </summary>
internal enum BarShapeKind
{
	None,
	Straight,
	Bent,
	Closed
}
