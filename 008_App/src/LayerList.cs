/// <summary>
/// The bar layers of one generation: every distinct bar (diameter, bend diameters, hook angles and
/// steel) the routed bars use. A routed bar names its layer by index into Entries.
/// </summary>
internal class LayerList
{
	public BarEntry[] Entries;
}

/// <summary>
/// One bar layer: the CAD host bar and hook types it came from and the sizes the router and the
/// drawing need. Hook angles are whole degrees.
/// </summary>
internal struct BarEntry
{
	public double Diameter;

	public double BendDiameter;

	public double HookBendDiameter;

	public string SteelName;

	public object BarType;

	public object StartHook;

	public object EndHook;

	public int StartHookAngle;

	public int EndHookAngle;
}
