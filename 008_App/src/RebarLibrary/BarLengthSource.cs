using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Structural.Enums;
using Autodesk.Revit.Symbols;
using REX.Common;
using Workflow.Phases;
using Element = Autodesk.Revit.Element;
using Material = Autodesk.Revit.Elements.Material;

/// <summary>
/// Base of the bar generator: the CAD host document the bars go to, its bar and hook types read as
/// bar sizes and hooks, the elements made by a run and the findings of a run. Lengths handed in
/// and out are base units (metres); the document works in feet.
/// </summary>
internal abstract class BarLengthSource : REXExtensionObject
{
	private const double FeetToMetres = 0.3048;

	private const double Tolerance = 1E-06;

	protected List<Rebar> m_List_Elements_Rebar;

	protected List<AreaReinforcement> m_List_Elements_AreaReinforcement;

	protected List<Element> m_List_Elements_Aperture;

	protected List<Element> m_List_Elements_Mesh;

	protected List<Element> m_List_Elements_Dimension;

	protected List<Element> m_List_Elements_Other;

	protected List<ValidationItem> m_ValidationItems;

	private readonly Document document;

	private readonly List<RebarBarType> barTypes = new List<RebarBarType>();

	private readonly List<RebarHookType> hookTypes = new List<RebarHookType>();

	private SteelGrade selectedSteel;

	protected BarLengthSource(REXExtension Extension)
		: base(Extension)
	{
		ExternalCommandData commandData = Extension.Revit.CommandData();
		RevitApplication = commandData.Application;
		document = RevitApplication.ActiveDocument;
		m_List_Elements_Rebar = new List<Rebar>();
		m_List_Elements_AreaReinforcement = new List<AreaReinforcement>();
		m_List_Elements_Aperture = new List<Element>();
		m_List_Elements_Mesh = new List<Element>();
		m_List_Elements_Dimension = new List<Element>();
		m_List_Elements_Other = new List<Element>();
		m_ValidationItems = new List<ValidationItem>();
		LoadTypes();
	}

	public Autodesk.Revit.Application RevitApplication { get; private set; }

	protected Autodesk.Revit.Creation.Application CreationApp
	{
		get { return RevitApplication.Create; }
	}

	protected Autodesk.Revit.Creation.Document DocumentCreation
	{
		get { return document.Create; }
	}

	/// <summary>
	/// Forgets the elements made and the findings of the last run.
	/// </summary>
	public virtual void Clear()
	{
		m_List_Elements_Rebar.Clear();
		m_List_Elements_AreaReinforcement.Clear();
		m_List_Elements_Aperture.Clear();
		m_List_Elements_Mesh.Clear();
		m_List_Elements_Dimension.Clear();
		m_List_Elements_Other.Clear();
		m_ValidationItems.Clear();
	}

	#region Bar and hook types of the document

	/// <summary>
	/// True when the document offers bar types and standard hook types to make bars with; each
	/// missing kind is kept as a finding.
	/// </summary>
	public bool GetRebarLength()
	{
		LoadTypes();
		if (barTypes.Count == 0)
		{
			m_ValidationItems.Add(new ValidationItem(PhaseKind.Completed));
		}
		if (!hookTypes.Exists(h => GetRebarStyle(h) == RebarStyle.Standard))
		{
			m_ValidationItems.Add(new ValidationItem(PhaseKind.Failed));
		}
		return m_ValidationItems.Count == 0;
	}

	public ReadOnlyCollection<RebarBarType> GetBarTypes()
	{
		return new ReadOnlyCollection<RebarBarType>(barTypes);
	}

	public ReadOnlyCollection<RebarHookType> GetHookTypes()
	{
		return new ReadOnlyCollection<RebarHookType>(hookTypes);
	}

	/// <summary>
	/// The bar type of that name; null when the document has none.
	/// </summary>
	public RebarBarType GetBarType(string name)
	{
		return barTypes.Find(t => t.Name == name);
	}

	/// <summary>
	/// A hook type of the style whose angle is the hook's (within 0.001 rad); null when none is.
	/// </summary>
	public RebarHookType GetHookType(HookAngleOption hook, RebarStyle style)
	{
		if (hook == null)
		{
			return null;
		}
		return hookTypes.Find(h => GetRebarStyle(h) == style && Math.Abs(GetHookAngle(h) - hook.GetAngle()) < 0.001);
	}

	/// <summary>
	/// The style of bars with this hook; a bar without hook is standard.
	/// </summary>
	public RebarStyle GetRebarStyle(RebarHookType hookType)
	{
		return hookType != null ? hookType.Style : RebarStyle.Standard;
	}

	public double GetBarDiameter(RebarBarType barType)
	{
		return ParameterLength(barType, BuiltInParameter.REBAR_BAR_DIAMETER);
	}

	public double GetBendDiameter(RebarBarType barType)
	{
		return ParameterLength(barType, BuiltInParameter.REBAR_BAR_STIRRUP_DIAMETER);
	}

	/// <summary>
	/// The bend diameter of the bar type for the style: the tie bend diameter for stirrups.
	/// </summary>
	public double GetBendDiameter(RebarBarType barType, RebarStyle style)
	{
		return style == RebarStyle.StirrupTie ? ParameterLength(barType, BuiltInParameter.REBAR_BAR_TIE_DIAMETER) : GetBendDiameter(barType);
	}

	/// <summary>
	/// The bend diameter a bar size of this bar type is listed with.
	/// </summary>
	public double GetBarStrength(RebarBarType barType)
	{
		return GetBendDiameter(barType);
	}

	public double GetBarArea(RebarBarType barType)
	{
		double diameter = GetBarDiameter(barType);
		return Math.PI * diameter * diameter / 4.0;
	}

	/// <summary>
	/// The bend angle of the hook type in radians; 0 without a hook.
	/// </summary>
	public double GetHookAngle(RebarHookType hookType)
	{
		Parameter parameter = hookType != null ? hookType.get_Parameter(BuiltInParameter.REBAR_HOOK_FACTOR) : null;
		return parameter != null ? parameter.AsDouble() : 0.0;
	}

	/// <summary>
	/// The straight end of the hook in bar diameters.
	/// </summary>
	public double GetHookExtension(RebarHookType hookType)
	{
		Parameter parameter = hookType != null ? hookType.get_Parameter(BuiltInParameter.REBAR_HOOK_ORIENTATION) : null;
		return parameter != null ? parameter.AsDouble() : 0.0;
	}

	/// <summary>
	/// The hook length of the bar type for the hook type, in bar diameters.
	/// </summary>
	public double GetHookLengthFactor(RebarBarType barType, RebarHookType hookType)
	{
		double diameter = GetBarDiameter(barType);
		if (barType == null || hookType == null || diameter <= 0.0)
		{
			return 0.0;
		}
		return barType.get_HookLength(hookType) * FeetToMetres / diameter;
	}

	/// <summary>
	/// The name of the bar type's material; empty without one.
	/// </summary>
	public string GetSteelName(RebarBarType barType)
	{
		Material material = GetMaterial(barType);
		return material != null ? material.Name ?? "" : "";
	}

	/// <summary>
	/// The steel code of the bar type, as its material names it.
	/// </summary>
	public string GetSteelCode(RebarBarType barType)
	{
		return GetSteelName(barType);
	}

	/// <summary>
	/// The steel of the bar type, named as its material; null without a material. The host's
	/// steel materials carry no unit weight, so the steel's is zero.
	/// </summary>
	public SteelGrade GetSteelGrade(RebarBarType barType)
	{
		Material material = GetMaterial(barType);
		if (material == null)
		{
			return null;
		}
		return new SteelGrade(material.Name ?? "", 0.0);
	}

	public ReadOnlyCollection<Rebar> GetCreatedRebars()
	{
		return new ReadOnlyCollection<Rebar>(m_List_Elements_Rebar);
	}

	public List<ValidationItem> GetErrors()
	{
		return m_ValidationItems;
	}

	/// <summary>
	/// The length of one bar of the set (base units); 0 without a set.
	/// </summary>
	public double ix(Rebar rebar)
	{
		if (rebar == null)
		{
			return 0.0;
		}
		Parameter parameter = rebar.get_Parameter(BuiltInParameter.REBAR_ELEM_LENGTH);
		return parameter != null ? parameter.AsDouble() * FeetToMetres : 0.0;
	}

	/// <summary>
	/// Remembers the steel picked for the bars that follow.
	/// </summary>
	protected void SelectSteel(SteelGrade steel)
	{
		selectedSteel = steel;
	}

	#endregion

	#region Bar sizes and hooks of bar and hook types

	/// <summary>
	/// A bar size of the bar type: its name, diameter and its steel with the bend diameters.
	/// </summary>
	protected BarGroup ToBarGroup(RebarBarType barType)
	{
		if (barType == null)
		{
			return null;
		}
		return new BarGroup(barType.Name, GetBarDiameter(barType), ToBarEnd(barType));
	}

	protected BarEnd ToBarEnd(RebarBarType barType)
	{
		if (barType == null)
		{
			return null;
		}
		SteelGrade steel = GetSteelGrade(barType) ?? new SteelGrade();
		return new BarEnd(GetBendDiameter(barType), GetBendDiameter(barType), GetBendDiameter(barType, RebarStyle.StirrupTie), steel);
	}

	/// <summary>
	/// The hook of the hook type; without one, the straight end ("0", no angle), as the bar
	/// library lists it.
	/// </summary>
	protected HookAngleOption ToHookOption(RebarHookType hookType)
	{
		if (hookType == null)
		{
			return new HookAngleOption("0", 0, 0.0);
		}
		return new HookAngleOption(hookType.Name, GetHookAngle(hookType), GetHookExtension(hookType));
	}

	#endregion

	#region Coordinates

	/// <summary>
	/// Points in base units (metres) to the document's feet.
	/// </summary>
	protected XYZArray TransformPoints(XYZArray points)
	{
		XYZArray result = new XYZArray();
		if (points != null)
		{
			for (int i = 0; i < points.Size; i++)
			{
				result.Append(TransformPoint(points[i]));
			}
		}
		return result;
	}

	protected XYZ TransformPoint(XYZ point)
	{
		if (point == null)
		{
			return null;
		}
		return new XYZ(point.X / FeetToMetres, point.Y / FeetToMetres, point.Z / FeetToMetres);
	}

	protected bool ArePointsEqual(XYZ point1, XYZ point2)
	{
		return Math.Abs(point1.X - point2.X) < Tolerance && Math.Abs(point1.Y - point2.Y) < Tolerance && Math.Abs(point1.Z - point2.Z) < Tolerance;
	}

	/// <summary>
	/// The point moved by the offset along the normal.
	/// </summary>
	protected XYZ ProjectCurvePoint(XYZ normal, XYZ point, double offset)
	{
		XYZ unit = App.Geometry.GeometryMath.Normalize(normal);
		return new XYZ(point.X + unit.X * offset, point.Y + unit.Y * offset, point.Z + unit.Z * offset);
	}

	/// <summary>
	/// A bar whose path runs back to its start (both ends on one line, U and closed shapes) has
	/// its ends moved inward by hooks rather than outward.
	/// </summary>
	protected bool IsLeftRightRebar(XYZArray points)
	{
		if (points == null || points.Size < 3)
		{
			return false;
		}
		XYZ first = App.Geometry.GeometryMath.Subtract(points[1], points[0]);
		XYZ last = App.Geometry.GeometryMath.Subtract(points[points.Size - 1], points[points.Size - 2]);
		double dot = first.X * last.X + first.Y * last.Y + first.Z * last.Z;
		return dot < -Tolerance;
	}

	/// <summary>
	/// The angle an arc of the given length spans on the radius; 0 on a zero radius.
	/// </summary>
	protected double LengthToAngle(double length, double radius)
	{
		return radius != 0.0 ? length / radius : 0.0;
	}

	#endregion

	private void LoadTypes()
	{
		barTypes.Clear();
		hookTypes.Clear();
		foreach (RebarBarType barType in document.RebarBarTypes)
		{
			barTypes.Add(barType);
		}
		foreach (RebarHookType hookType in document.RebarHookTypes)
		{
			hookTypes.Add(hookType);
		}
	}

	private Material GetMaterial(RebarBarType barType)
	{
		Parameter parameter = barType != null ? barType.get_Parameter(BuiltInParameter.REBAR_BAR_MATERIAL) : null;
		if (parameter == null)
		{
			return null;
		}
		ElementId id = parameter.AsElementId();
		return document.get_Element(ref id) as Material;
	}

	private static double ParameterLength(Element element, BuiltInParameter id)
	{
		Parameter parameter = element != null ? element.get_Parameter(id) : null;
		return parameter != null ? parameter.AsDouble() * FeetToMetres : 0.0;
	}
}
