/// <summary>
/// What identifies the reinforced element: its name, number and quantity, whether it is hosted
/// or grouped, and the ids of the element, its host and its level.
/// </summary>
internal class ElementInfo
{
	public string Name = "";

	public string Number = "";

	public int Quantity;

	public bool IsHosted;

	public bool IsGrouped;

	public int ElementId;

	public int HostId;

	public int LevelId;
}
