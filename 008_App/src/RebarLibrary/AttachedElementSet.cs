using System.Collections.Generic;
using REX.Common.Revit.Geometry;

/// <summary>
/// The elements standing on each host of an element list (the walls on the footings), by host
/// number counted from 1.
/// </summary>
internal class AttachedElementSet
{
	private readonly List<List<REXElement>> hosts = new List<List<REXElement>>();

	public void Add(List<REXElement> elements)
	{
		hosts.Add(elements ?? new List<REXElement>());
	}

	/// <summary>
	/// The number of elements standing on the hosts.
	/// </summary>
	public int Count()
	{
		int count = 0;
		foreach (List<REXElement> elements in hosts)
		{
			count += elements.Count;
		}
		return count;
	}

	/// <summary>
	/// The elements on host number (from 1); an empty list for a host not in the set.
	/// </summary>
	public List<REXElement> GetElements(int number)
	{
		return number >= 1 && number <= hosts.Count ? hosts[number - 1] : new List<REXElement>();
	}

	/// <summary>
	/// The first element on host number (from 1); null when it has none.
	/// </summary>
	public REXElement GetElement(int number)
	{
		List<REXElement> elements = GetElements(number);
		return elements.Count > 0 ? elements[0] : null;
	}

	/// <summary>
	/// The cut of the first element on host number; null when there is none.
	/// </summary>
	public ParamSection GetSection(int number, REXSectionTypeCut cut)
	{
		return RebarElementList.SectionOf(GetElement(number), cut);
	}
}
