using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Symbols;
using CoverSpecs;
using REX.Common;
using REX.Common.Revit.Geometry;
using Workflow.Phases;
using Workflow.Stages;
using Element = Autodesk.Revit.Element;

/// <summary>
/// The host elements bars are placed in at once (footings of one section), each analysed into
/// its geometry in base units (metres), the walls standing on them, their cover types and the
/// findings of the check.
/// </summary>
internal class RebarElementList : REXExtensionObject
{
	private const double FeetToMetres = 0.3048;

	private const double Touch = 0.01;

	private readonly StageKind stage;

	private readonly Document document;

	private readonly REXAnalyseElement analyser;

	private readonly List<REXElement> entries = new List<REXElement>();

	private readonly List<ValidationItem> errors = new List<ValidationItem>();

	private readonly List<RebarCoverType> coverTypes = new List<RebarCoverType>();

	private AttachedElementSet attached;

	public RebarElementList(REXExtension extension, StageKind stage)
		: base(extension)
	{
		this.stage = stage;
		ExternalCommandData commandData = extension.Revit.CommandData();
		document = commandData.Application.ActiveDocument;
		analyser = new REXAnalyseElement(commandData, true);
	}

	/// <summary>
	/// Adds an element the analysis can read; anything else is refused.
	/// </summary>
	public bool Add(Element element)
	{
		REXElement geometry = element != null ? analyser.GetElem(element) : null;
		if (geometry == null)
		{
			errors.Add(new ValidationItem(PhaseKind.Running, element != null ? element.Name : ""));
			return false;
		}
		entries.Add(geometry);
		attached = null;
		return true;
	}

	public void Clear()
	{
		entries.Clear();
		errors.Clear();
		attached = null;
	}

	public int Count()
	{
		return entries.Count;
	}

	public Element GetElement(int index)
	{
		return index >= 0 && index < entries.Count ? entries[index].familyInst : null;
	}

	/// <summary>
	/// The analysed geometry of element index.
	/// </summary>
	public REXElement ZiL06eZQj(int index)
	{
		return entries[index];
	}

	public REXElement FirstElement()
	{
		return entries.Count > 0 ? entries[0] : null;
	}

	/// <summary>
	/// True when every element has a base and a width cut of the section of the first one and,
	/// with the concrete filter, a concrete material. Each element that fails is kept as a
	/// finding with its name.
	/// </summary>
	public bool CheckElements(bool collect, SectionFilter filter)
	{
		errors.Clear();
		LoadCoverTypes();
		for (int i = 0; i < entries.Count; i++)
		{
			REXElement entry = entries[i];
			if (entry.sectionBase == null || entry.sectionWidth == null)
			{
				errors.Add(new ValidationItem(PhaseKind.Running, entry.familyInst.Name));
			}
			else if (filter == SectionFilter.HOST_MATERIAL_CONCRETE && !IsConcrete(entry.familyInst))
			{
				errors.Add(new ValidationItem(PhaseKind.Running, entry.familyInst.Name));
			}
			else if (i > 0 && !SameSection(entries[0], entry))
			{
				errors.Add(new ValidationItem(PhaseKind.Running, entry.familyInst.Name));
			}
		}
		return errors.Count == 0;
	}

	public List<ValidationItem> GetErrors()
	{
		return errors;
	}

	/// <summary>
	/// The cut of the first element; null when it has none.
	/// </summary>
	public ParamSection GetSection(REXSectionTypeCut cut)
	{
		return SectionOf(FirstElement(), cut);
	}

	/// <summary>
	/// The walls standing on the elements, found once per element list.
	/// </summary>
	public object GetAttachedElements()
	{
		if (attached == null)
		{
			attached = new AttachedElementSet();
			foreach (REXElement entry in entries)
			{
				attached.Add(entry, FindWalls(entry.familyInst));
			}
		}
		return attached;
	}

	public bool HasAttachedElements()
	{
		return ((AttachedElementSet)GetAttachedElements()).Count() > 0;
	}

	public ReadOnlyCollection<RebarCoverType> GetCoverTypes()
	{
		if (coverTypes.Count == 0)
		{
			LoadCoverTypes();
		}
		return new ReadOnlyCollection<RebarCoverType>(coverTypes);
	}

	/// <summary>
	/// The name of the cover type set on a face of the element; empty when none is.
	/// </summary>
	public string GetCoverName(REXElement element, CoverFace face)
	{
		if (element == null)
		{
			return "";
		}
		Parameter parameter = element.familyInst.get_Parameter(CoverParameter(face));
		if (parameter == null)
		{
			return "";
		}
		ElementId id = parameter.AsElementId();
		RebarCoverType cover = document.get_Element(ref id) as RebarCoverType;
		return cover != null ? cover.Name : "";
	}

	/// <summary>
	/// Sets the covers of the top, bottom, other, exterior and interior faces of every element; a
	/// null cover leaves that face as it is.
	/// </summary>
	public void SetCovers(CoverSpec top, CoverSpec bottom, CoverSpec other, CoverSpec exterior, CoverSpec interior)
	{
		foreach (REXElement entry in entries)
		{
			SetElementCovers(entry.familyInst, top, bottom, other, exterior, interior);
		}
	}

	public void SetElementCovers(Element element, CoverSpec top, CoverSpec bottom, CoverSpec other, CoverSpec exterior, CoverSpec interior)
	{
		CoverSpec[] covers = new CoverSpec[] { top, bottom, other, exterior, interior };
		CoverFace[] faces = new CoverFace[] { CoverFace.Top, CoverFace.Bottom, CoverFace.Other, CoverFace.Exterior, CoverFace.Interior };
		for (int i = 0; i < covers.Length; i++)
		{
			RebarCoverType type = FindOrCreateCoverType(covers[i]);
			Parameter parameter = (type != null && element != null) ? element.get_Parameter(CoverParameter(faces[i])) : null;
			if (parameter != null)
			{
				ElementId id = type.Id;
				parameter.Set(ref id);
			}
		}
	}

	public string GetFamilyName()
	{
		Element element = GetElement(0);
		Parameter parameter = element != null && element.ObjectType != null ? element.ObjectType.get_Parameter(BuiltInParameter.SYMBOL_FAMILY_NAME_PARAM) : null;
		return parameter != null ? parameter.AsString() ?? "" : "";
	}

	public string GetTypeName()
	{
		Element element = GetElement(0);
		return element != null && element.ObjectType != null ? element.ObjectType.Name ?? "" : "";
	}

	/// <summary>
	/// The level the wall on the first element stands on (its base constraint); empty when no wall
	/// stands on it.
	/// </summary>
	public string GetLevelName()
	{
		List<REXElement> walls = ((AttachedElementSet)GetAttachedElements()).GetElements(1);
		Parameter parameter = walls.Count > 0 ? walls[0].familyInst.get_Parameter(BuiltInParameter.WALL_BASE_CONSTRAINT) : null;
		if (parameter == null)
		{
			return "";
		}
		ElementId id = parameter.AsElementId();
		Level level = document.get_Element(ref id) as Level;
		return level != null ? level.Name : "";
	}

	public string GetCategory()
	{
		Element element = GetElement(0);
		return element != null && element.Category != null ? element.Category.Name ?? "" : "";
	}

	/// <summary>
	/// The structural material of a family instance; other hosts name none.
	/// </summary>
	public string GetMaterialName()
	{
		FamilyInstance instance = GetElement(0) as FamilyInstance;
		return instance != null ? instance.Material.ToString() : "";
	}

	/// <summary>
	/// Length of the first element along its axis.
	/// </summary>
	public double GetLength()
	{
		return entries.Count > 0 ? oq(0) : 0.0;
	}

	/// <summary>
	/// Length of element index along its axis.
	/// </summary>
	public double oq(int index)
	{
		REXElement entry = entries[index];
		return entry.Length;
	}

	public double GetWidth()
	{
		ParamSection section = GetSection(REXSectionTypeCut.WIDTH);
		return section != null && section.Dimens != null ? section.Dimens.b : 0.0;
	}

	public double GetHeight()
	{
		ParamSection section = GetSection(REXSectionTypeCut.WIDTH);
		return section != null && section.Dimens != null ? section.Dimens.h : 0.0;
	}

	public List<int> GetElementIds()
	{
		List<int> ids = new List<int>();
		foreach (REXElement entry in entries)
		{
			ids.Add(entry.familyInst.Id.Value);
		}
		return ids;
	}

	internal static ParamSection SectionOf(REXElement element, REXSectionTypeCut cut)
	{
		if (element == null)
		{
			return null;
		}
		switch (cut)
		{
		case REXSectionTypeCut.BASE:
			return element.sectionBase;
		case REXSectionTypeCut.TOP:
			return element.sectionTop;
		case REXSectionTypeCut.ALONG:
			return element.sectionLong;
		case REXSectionTypeCut.WIDTH:
			return element.sectionWidth;
		default:
			return null;
		}
	}

	private bool IsConcrete(Element element)
	{
		FamilyInstance instance = element as FamilyInstance;
		return instance == null || instance.Material == Autodesk.Revit.Structural.Enums.Material.Concrete || instance.Material == Autodesk.Revit.Structural.Enums.Material.PrecastConcrete || instance.Material == Autodesk.Revit.Structural.Enums.Material.Other;
	}

	private static bool SameSection(REXElement a, REXElement b)
	{
		ParamSection sa = a.sectionWidth;
		ParamSection sb = b.sectionWidth;
		return sa.type == sb.type && Math.Abs(sa.Dimens.b - sb.Dimens.b) < 1E-05 && Math.Abs(sa.Dimens.h - sb.Dimens.h) < 1E-05;
	}

	private RebarCoverType FindOrCreateCoverType(CoverSpec cover)
	{
		if ((object)cover == null || (coverTypes.Count == 0 && LoadCoverTypes() == 0))
		{
			return null;
		}
		double distance = cover.Distance / FeetToMetres;
		foreach (RebarCoverType type in coverTypes)
		{
			if (Math.Abs(type.CoverDistance - distance) < 1E-05 && (cover.Value() == "" || type.Name == cover.Value()))
			{
				return type;
			}
		}
		string name = cover.Value() != "" ? cover.Value() : coverTypes[coverTypes.Count - 1].Name;
		for (int n = 1; coverTypes.Exists(t => t.Name == name); n++)
		{
			name = (cover.Value() != "" ? cover.Value() : "Cover") + "(" + n + ")";
		}
		RebarCoverType created = coverTypes[coverTypes.Count - 1].Duplicate(name) as RebarCoverType;
		if (created != null)
		{
			created.CoverDistance = distance;
			coverTypes.Add(created);
		}
		return created;
	}

	private int LoadCoverTypes()
	{
		coverTypes.Clear();
		foreach (RebarCoverType type in document.RebarCoverTypes)
		{
			coverTypes.Add(type);
		}
		return coverTypes.Count;
	}

	private static BuiltInParameter CoverParameter(CoverFace face)
	{
		switch (face)
		{
		case CoverFace.Bottom:
			return BuiltInParameter.CLEAR_COVER_BOTTOM;
		case CoverFace.Other:
			return BuiltInParameter.CLEAR_COVER_OTHER;
		case CoverFace.Exterior:
			return BuiltInParameter.CLEAR_COVER_EXTERIOR;
		case CoverFace.Interior:
			return BuiltInParameter.CLEAR_COVER_INTERIOR;
		default:
			return BuiltInParameter.CLEAR_COVER_TOP;
		}
	}

	/// <summary>
	/// The walls whose bottom lies on the element's top, within its plan.
	/// </summary>
	private List<REXElement> FindWalls(Element footing)
	{
		List<REXElement> walls = new List<REXElement>();
		double[] box = ModelBox(footing);
		if (box == null)
		{
			return walls;
		}
		ElementIterator iterator = document.get_Elements(typeof(Wall));
		while (iterator.MoveNext())
		{
			Element element = iterator.Current as Element;
			double[] w = ModelBox(element);
			if (w == null)
			{
				continue;
			}
			bool onTop = Math.Abs(w[2] - box[5]) < Touch;
			bool inside = w[0] < box[3] - Touch && w[3] > box[0] + Touch && w[1] < box[4] - Touch && w[4] > box[1] + Touch;
			if (onTop && inside)
			{
				REXElement wall = analyser.GetElem(element);
				if (wall != null)
				{
					walls.Add(wall);
				}
			}
		}
		return walls;
	}

	/// <summary>
	/// Box of the element's solids in model metres: min x, y, z then max x, y, z; null without
	/// geometry.
	/// </summary>
	private static double[] ModelBox(Element element)
	{
		Autodesk.Revit.Geometry.Element geometry = element != null ? element.get_Geometry(new Options()) : null;
		if (geometry == null)
		{
			return null;
		}
		double[] box = null;
		foreach (GeometryObject o in geometry.Objects)
		{
			AddToBox(o, null, ref box);
		}
		return box;
	}

	private static void AddToBox(GeometryObject o, Transform t, ref double[] box)
	{
		Instance instance = o as Instance;
		if (instance != null)
		{
			foreach (GeometryObject inner in instance.SymbolGeometry.Objects)
			{
				AddToBox(inner, instance.Transform, ref box);
			}
			return;
		}
		Solid solid = o as Solid;
		if (solid == null)
		{
			return;
		}
		foreach (Edge edge in solid.Edges)
		{
			foreach (XYZ p in edge.Tessellate())
			{
				XYZ q = t == null ? p : new XYZ(t.Origin.X + p.X * t.BasisX.X + p.Y * t.BasisY.X + p.Z * t.BasisZ.X, t.Origin.Y + p.X * t.BasisX.Y + p.Y * t.BasisY.Y + p.Z * t.BasisZ.Y, t.Origin.Z + p.X * t.BasisX.Z + p.Y * t.BasisY.Z + p.Z * t.BasisZ.Z);
				double[] m = new double[] { q.X * FeetToMetres, q.Y * FeetToMetres, q.Z * FeetToMetres };
				if (box == null)
				{
					box = new double[] { m[0], m[1], m[2], m[0], m[1], m[2] };
				}
				for (int k = 0; k < 3; k++)
				{
					box[k] = Math.Min(box[k], m[k]);
					box[k + 3] = Math.Max(box[k + 3], m[k]);
				}
			}
		}
	}
}

/// <summary>
/// The faces of a host whose cover types are set.
/// </summary>
internal enum CoverFace
{
	Top,
	Bottom,
	Other,
	Exterior,
	Interior
}

/// <summary>
/// What the element check asks of the hosts: their section at the start, end or side, or a
/// concrete material.
/// </summary>
internal enum SectionFilter
{
	Start,
	End,
	Side,
	HOST_MATERIAL_CONCRETE
}
