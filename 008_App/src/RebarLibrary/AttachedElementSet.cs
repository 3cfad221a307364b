using System.Collections.Generic;
using App.Geometry;
using Autodesk.Revit.Geometry;
using REX.Common.Revit.Geometry;

/// <summary>
/// The elements standing on each host of an element list (the walls on the footings), by host
/// number counted from 1.
/// </summary>
internal class AttachedElementSet
{
	private readonly List<List<REXElement>> hosts = new List<List<REXElement>>();

	private readonly List<REXElement> hostElements = new List<REXElement>();

	public void Add(REXElement host, List<REXElement> elements)
	{
		hostElements.Add(host);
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
	/// The cut of the first element on host number, its contour given in the host's frame (the
	/// caller joins it to the host's own cut); null when there is none.
	/// </summary>
	public ParamSection GetSection(int number, REXSectionTypeCut cut)
	{
		REXElement element = GetElement(number);
		ParamSection section = RebarElementList.SectionOf(element, cut);
		if (section == null)
		{
			return null;
		}
		REXElement host = hostElements[number - 1];
		XYZArray contour = new XYZArray();
		foreach (XYZ p in section.rvtContourFaceCoord)
		{
			contour.Append(GeometryMath.InverseTransformPoint(GeometryMath.TransformPoint(p, element.rvtTransform), host.rvtTransform));
		}
		ParamSection inHost = new ParamSection(section);
		inHost.rvtContour = contour;
		return inHost;
	}
}
