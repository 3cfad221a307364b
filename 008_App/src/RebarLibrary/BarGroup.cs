using System.Collections.Generic;

/// <summary>
/// A bar size (for example "16M" or a CAD host bar type): its name, its diameter and the steels
/// it comes in, each with its bend diameters.
/// </summary>
internal class BarGroup
{
	private string name;

	private double diameter;

	private List<BarEnd> ends;

	public BarGroup()
		: this("", 0.0)
	{
	}

	public BarGroup(string name, double diameter)
	{
		this.name = name ?? "";
		this.diameter = diameter;
		ends = new List<BarEnd>();
	}

	public BarGroup(string name, double diameter, BarEnd end)
		: this(name, diameter)
	{
		AddEnd(end);
	}

	public BarGroup(string name, double diameter, double standardBendDiameter, double bendDiameter, double stirrupBendDiameter, SteelGrade steel)
		: this(name, diameter, new BarEnd(standardBendDiameter, bendDiameter, stirrupBendDiameter, steel))
	{
	}

	public string GetName()
	{
		return name;
	}

	/// <summary>
	/// The size name the bar family of the content generator knows the bar by.
	/// </summary>
	public string GetBarSize()
	{
		return name;
	}

	public double GetDiameter()
	{
		return diameter;
	}

	public void AddEnd(BarEnd end)
	{
		if (end != null)
		{
			end.SetSize(name);
			ends.Add(end);
		}
	}

	public int GetBarCount()
	{
		return ends.Count;
	}

	/// <summary>
	/// A size without steels answers a steel without name and bend diameters.
	/// </summary>
	public BarEnd GetEnd(int index)
	{
		if (index >= 0 && index < ends.Count)
		{
			return ends[index];
		}
		return new BarEnd(0.0, 0.0, 0.0, new SteelGrade());
	}
}
