/// <summary>
/// One steel of a bar size: the bend diameters (standard, bar and stirrup) of the size in that
/// steel.
/// </summary>
internal class BarEnd
{
	private double standardBendDiameter;

	private double bendDiameter;

	private double stirrupBendDiameter;

	private SteelGrade steel;

	private Text.PrefixText size;

	public BarEnd(double standardBendDiameter, double bendDiameter, double stirrupBendDiameter, SteelGrade steel)
	{
		this.standardBendDiameter = standardBendDiameter;
		this.bendDiameter = bendDiameter;
		this.stirrupBendDiameter = stirrupBendDiameter;
		this.steel = steel ?? new SteelGrade();
		size = new Text.PrefixText();
	}

	public double GetStandardBendDiameter()
	{
		return standardBendDiameter;
	}

	public double GetBendDiameter()
	{
		return bendDiameter;
	}

	public double GetStirrupBendDiameter()
	{
		return stirrupBendDiameter;
	}

	public SteelGrade GetSteel()
	{
		return steel;
	}

	/// <summary>
	/// The size name of the bar this steel belongs to, set when the steel is added to a bar.
	/// </summary>
	public Text.PrefixText GetSize()
	{
		return size;
	}

	internal void SetSize(string name)
	{
		size.SetValue(name);
	}
}
