/// <summary>
/// A bar steel: its name and its unit weight (kN/m3 in base units).
/// </summary>
internal class SteelGrade
{
	private string name;

	private double unitWeight;

	public SteelGrade()
	{
		name = "";
		unitWeight = 0.0;
	}

	public SteelGrade(string name, double unitWeight)
	{
		this.name = name ?? "";
		this.unitWeight = unitWeight;
	}

	public string GetName()
	{
		return name;
	}

	public void SetName(string value)
	{
		name = value ?? "";
	}

	public double UnitWeight()
	{
		return unitWeight;
	}

	/// <summary>
	/// Steels are the same when their names are.
	/// </summary>
	public override bool Equals(object obj)
	{
		SteelGrade other = obj as SteelGrade;
		return other != null && other.name == name;
	}

	public override int GetHashCode()
	{
		return name.GetHashCode();
	}
}
