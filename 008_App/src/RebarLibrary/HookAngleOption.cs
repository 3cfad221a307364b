/// <summary>
/// A hook: its name, its bend angle and the length of its straight end in bar diameters.
/// </summary>
internal class HookAngleOption
{
	private string name;

	private double angle;

	private double lengthFactor;

	public HookAngleOption()
		: this("", 0.0, 0.0)
	{
	}

	/// <summary>
	/// The angle in radians.
	/// </summary>
	public HookAngleOption(string name, double angle, double lengthFactor)
	{
		this.name = name ?? "";
		this.angle = angle;
		this.lengthFactor = lengthFactor;
	}

	/// <summary>
	/// The angle in whole degrees, for example 135.
	/// </summary>
	public HookAngleOption(string name, int degrees, double lengthFactor)
		: this(name, degrees * System.Math.PI / 180.0, lengthFactor)
	{
	}

	public string GetName()
	{
		return name;
	}

	/// <summary>
	/// The bend angle in radians.
	/// </summary>
	public double GetAngle()
	{
		return angle;
	}

	public double GetLengthFactor()
	{
		return lengthFactor;
	}
}
