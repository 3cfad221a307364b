using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using App.Geometry;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Structural.Enums;
using Autodesk.Revit.Symbols;
using REX.Common;
using REX.Common.Revit.Geometry;
using REX.DReinfPileCap.Resources.Strings;
using Element = Autodesk.Revit.Element;

namespace REX.DReinfPileCap
{
    /// <summary>
    /// The CAD host's bar and hook types and the rebars made of them. Lengths cross this class in
    /// base units (metres) and are kept in the host in feet. Bars come laid out in the caps' own
    /// frame (all caps alike) and are made in every cap, placed by its frame; a set
    /// gets the layout of its distribution (number of bars and spacing along its normal).
    /// </summary>
    internal class RebarLibrary : RebarModelBase, IRebarQuery
    {
        public delegate void RebarCreatedHandler(Rebar rebar);

        public event RebarCreatedHandler RebarCreated;

        private const double FeetToMetres = 0.3048;
        private const double Tolerance = 1E-05;

        private readonly Document document;
        private readonly List<RebarBarType> barTypes = new List<RebarBarType>();
        private readonly List<RebarHookType> hookTypes = new List<RebarHookType>();
        private readonly List<Rebar> created = new List<Rebar>();
        private readonly List<RebarRecord> records = new List<RebarRecord>();
        private readonly List<BarSetTemplate> sets = new List<BarSetTemplate>();
        private PileHostSet hosts;
        private bool showProgress;

        private class BarSetTemplate
        {
            public RebarBarType BarType;
            public RebarHookType StartHook;
            public RebarHookType EndHook;
            public BarEndType StartEnd;
            public BarEndType EndEnd;
            public bool Stirrup;
        }

        public RebarLibrary(REXExtension extension)
            : base(extension)
        {
            document = extension.Revit.CommandData().Application.ActiveDocument;
        }

        public void SetHosts(PileHostSet hostSet)
        {
            hosts = hostSet;
        }

        /// <summary>
        /// Reads the types of the document again and forgets the bars made so far.
        /// </summary>
        public override bool Prepare()
        {
            Reset();
            return LoadTypes();
        }

        public void Reset()
        {
            created.Clear();
            sets.Clear();
        }

        public void EnableProgress(bool enable)
        {
            showProgress = enable;
        }

        /// <summary>
        /// Reads the bar and hook types of the document; false (with a record) when there is no bar
        /// type or no hook type of the standard style.
        /// </summary>
        public bool LoadTypes()
        {
            barTypes.Clear();
            hookTypes.Clear();
            records.Clear();
            int standardHooks = 0;
            foreach (RebarBarType barType in document.RebarBarTypes)
            {
                barTypes.Add(barType);
            }
            foreach (RebarHookType hookType in document.RebarHookTypes)
            {
                hookTypes.Add(hookType);
                if (hookType.Style == RebarStyle.Standard)
                {
                    standardHooks++;
                }
            }
            if (barTypes.Count == 0)
            {
                records.Add(new RebarRecord(Texts.ErrorTypeReinfShapeText(), true));
            }
            if (standardHooks == 0)
            {
                records.Add(new RebarRecord(Texts.ErrorTypeReinfHookText(), true));
            }
            return records.Count == 0;
        }

        public List<RebarRecord> GetErrors()
        {
            return records;
        }

        public ReadOnlyCollection<RebarBarType> GetBarTypes()
        {
            return new ReadOnlyCollection<RebarBarType>(barTypes);
        }

        public ReadOnlyCollection<RebarHookType> GetHookTypes()
        {
            return new ReadOnlyCollection<RebarHookType>(hookTypes);
        }

        public ReadOnlyCollection<Rebar> GetRebars()
        {
            return new ReadOnlyCollection<Rebar>(created);
        }

        public double GetDiameter(RebarBarType barType)
        {
            return barType != null ? barType.BarDiameter * FeetToMetres : 0.0;
        }

        /// <summary>Bend diameter of the bar type's standard bends.</summary>
        public double GetBendDiameter(RebarBarType barType)
        {
            return ParameterLength(barType, BuiltInParameter.REBAR_BAR_STIRRUP_DIAMETER);
        }

        /// <summary>Bend diameter for the style: the tie bend diameter for stirrups and ties.</summary>
        public double GetBendFormerDiameter(RebarBarType barType, RebarStyle style)
        {
            return style == RebarStyle.StirrupTie ? ParameterLength(barType, BuiltInParameter.REBAR_BAR_TIE_DIAMETER) : GetBendDiameter(barType);
        }

        /// <summary>Hook length of the bar type for the hook type, in bar diameters.</summary>
        public double GetHookLength(RebarBarType barType, RebarHookType hookType)
        {
            if (barType == null || hookType == null || barType.BarDiameter <= 0.0)
            {
                return 0.0;
            }
            return barType.get_HookLength(hookType) / barType.BarDiameter;
        }

        /// <summary>Straight extension of the hook type, in bar diameters.</summary>
        public double GetHookExtension(RebarHookType hookType)
        {
            Parameter parameter = hookType != null ? hookType.get_Parameter(BuiltInParameter.REBAR_HOOK_ORIENTATION) : null;
            return parameter != null ? parameter.AsDouble() : 0.0;
        }

        public double GetHookAngle(RebarHookType hookType)
        {
            return hookType != null ? hookType.HookAngle : 0.0;
        }

        public RebarStyle GetRebarStyle(RebarHookType hookType)
        {
            return hookType != null ? hookType.Style : RebarStyle.Standard;
        }

        /// <summary>Name of the bar type's material, empty without one.</summary>
        public string GetSteelName(RebarBarType barType)
        {
            Parameter parameter = barType != null ? barType.get_Parameter(BuiltInParameter.REBAR_BAR_MATERIAL) : null;
            if (parameter == null)
            {
                return "";
            }
            ElementId id = parameter.AsElementId();
            Element material = document.get_Element(ref id);
            return material != null ? material.Name ?? "" : "";
        }

        /// <summary>The standard a bar is made to: the name of its bar type.</summary>
        public string GetStandard(RebarBarType barType)
        {
            return barType != null ? barType.Name ?? "" : "";
        }

        public SteelMaterialData GetSteelGrade(RebarBarType barType)
        {
            SteelMaterialData steel = new SteelMaterialData();
            steel.SetName(GetSteelName(barType));
            return steel;
        }

        /// <summary>The bar type named by the entry, or null.</summary>
        public RebarBarType GetBarType(BarCatalogEntry entry)
        {
            if (entry == null)
            {
                return null;
            }
            return barTypes.Find(t => t.Name == entry.GetName());
        }

        /// <summary>The hook type named by the item, or null (no hook).</summary>
        public RebarHookType GetHookType(GeometryCatalogItem item, RebarStyle style)
        {
            if (item == null || item.GetName() == "")
            {
                return null;
            }
            return hookTypes.Find(t => t.Name == item.GetName());
        }

        /// <summary>The bar type named by the entry, or else the one of its diameter.</summary>
        public RebarBarType FindBarType(BarCatalogEntry entry)
        {
            RebarBarType found = GetBarType(entry);
            if (found == null && entry != null)
            {
                found = barTypes.Find(t => Math.Abs(GetDiameter(t) - entry.GetDiameter()) < Tolerance);
            }
            return found;
        }

        /// <summary>The hook type named by the item, or else one of its angle and the style; null for no hook.</summary>
        public RebarHookType FindHookType(GeometryCatalogItem item, RebarStyle style)
        {
            if (item == null)
            {
                return null;
            }
            RebarHookType found = GetHookType(item, style);
            if (found == null && item.GetAngle() != 0.0)
            {
                found = hookTypes.Find(t => t.Style == style && Math.Abs(t.HookAngle - item.GetAngle()) < Tolerance);
            }
            return found;
        }

        /// <summary>The entry of the bar type found for the entry; empty when there is none.</summary>
        public BarCatalogEntry ConvertBar(BarCatalogEntry entry)
        {
            RebarBarType barType = FindBarType(entry);
            if (barType == null)
            {
                return new BarCatalogEntry();
            }
            double bend = GetBendDiameter(barType);
            return new BarCatalogEntry(barType.Name, GetDiameter(barType), new BarBendingDefinition(bend, bend, bend, GetSteelGrade(barType)));
        }

        /// <summary>The item of the hook type found for the item; empty when there is none.</summary>
        public GeometryCatalogItem ConvertHook(GeometryCatalogItem item, RebarStyle style)
        {
            RebarHookType hookType = FindHookType(item, style);
            if (hookType == null)
            {
                return new GeometryCatalogItem();
            }
            return new GeometryCatalogItem(hookType.Name, hookType.HookAngle, GetHookExtension(hookType));
        }

        /// <summary>A set of open bars of the shape in every cap; its number for the bars added to it, or -1.</summary>
        public int CreateHookedSet(double[] points, double[] normal, DistributionZone[] distribution, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, BarEndType startEnd, BarEndType endEnd)
        {
            return CreateSet(points, normal, distribution, barType, startHook, endHook, startEnd, endEnd, false);
        }

        /// <summary>A set of loops or stirrups of the shape in every cap; its number, or -1.</summary>
        public int CreateStirrupSet(double[] points, double[] normal, DistributionZone[] distribution, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, BarEndType startEnd, BarEndType endEnd)
        {
            return CreateSet(points, normal, distribution, barType, startHook, endHook, startEnd, endEnd, true);
        }

        /// <summary>A single bar with the types of the set, turned by the angle about the direction.</summary>
        public bool AddHookedBar(int set, double[] points, double angle, double[] direction)
        {
            return AddBar(set, points, angle, direction);
        }

        public bool AddStirrupBar(int set, double[] points, double angle, double[] direction)
        {
            return AddBar(set, points, angle, direction);
        }

        /// <summary>A single bar in every cap, moved by offset along the normal.</summary>
        public bool CreateBar(double[] points, double[] normal, double offset, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, BarEndType startEnd, BarEndType endEnd)
        {
            double[] moved = Shift(points, normal, offset);
            bool result = true;
            for (int i = 0; i < HostCount(); i++)
            {
                if (Place(i, moved, normal, barType, startHook, endHook, startEnd, endEnd, IsClosed(moved)) == null)
                {
                    result = false;
                }
            }
            return result;
        }

        private int CreateSet(double[] points, double[] normal, DistributionZone[] distribution, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, BarEndType startEnd, BarEndType endEnd, bool stirrup)
        {
            if (points == null || barType == null || HostCount() == 0)
            {
                return -1;
            }
            BarSetTemplate template = new BarSetTemplate();
            template.BarType = barType;
            template.StartHook = startHook;
            template.EndHook = endHook;
            template.StartEnd = startEnd;
            template.EndEnd = endEnd;
            template.Stirrup = stirrup;
            sets.Add(template);
            bool ok = true;
            if (distribution == null || distribution.Length == 0)
            {
                distribution = new DistributionZone[] { new DistributionZone { Start = 0.0, Spacing = 0.0, Count = 1 } };
            }
            foreach (DistributionZone zone in distribution)
            {
                if (zone.Count < 1)
                {
                    continue;
                }
                double[] first = Shift(points, normal, zone.Start);
                for (int i = 0; i < HostCount(); i++)
                {
                    Rebar rebar = Place(i, first, normal, barType, startHook, endHook, startEnd, endEnd, stirrup || IsClosed(first));
                    if (rebar == null)
                    {
                        ok = false;
                        continue;
                    }
                    if (zone.Count > 1)
                    {
                        rebar.SetLayoutRuleWithoutExaminingHost(RebarLayoutRule.NumberWithSpacing);
                        SetParameter(rebar, BuiltInParameter.REBAR_ELEM_QUANTITY_OF_BARS, zone.Count);
                        SetParameter(rebar, BuiltInParameter.REBAR_ELEM_BAR_SPACING, zone.Spacing / FeetToMetres);
                        rebar.ArrayLength = (zone.Count - 1) * zone.Spacing / FeetToMetres;
                    }
                }
            }
            return ok ? sets.Count - 1 : -1;
        }

        private bool AddBar(int set, double[] points, double angle, double[] direction)
        {
            if (set < 0 || set >= sets.Count || points == null)
            {
                return false;
            }
            BarSetTemplate template = sets[set];
            double[] normal = direction ?? new double[] { 0.0, 0.0, 1.0 };
            bool result = true;
            for (int i = 0; i < HostCount(); i++)
            {
                if (Place(i, points, normal, template.BarType, template.StartHook, template.EndHook, template.StartEnd, template.EndEnd, template.Stirrup) == null)
                {
                    result = false;
                }
            }
            return result;
        }

        private int HostCount()
        {
            return hosts != null ? hosts.HostCount() : 0;
        }

        /// <summary>
        /// Makes the bar in cap i: the points (in the frame of the first cap) are placed by the
        /// frame of cap i and converted to feet.
        /// </summary>
        private Rebar Place(int i, double[] points, double[] normal, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, BarEndType startEnd, BarEndType endEnd, bool stirrup)
        {
            Element host = hosts.GetHost(i);
            if (host == null || barType == null || points == null || normal == null)
            {
                return null;
            }
            CurveArray curves = new CurveArray();
            XYZ previous = null;
            for (int k = 0; k + 2 < points.Length; k += 3)
            {
                XYZ current = ToHost(i, new double[] { points[k], points[k + 1], points[k + 2] });
                if (previous != null && previous.Distance(current) > 1E-06)
                {
                    curves.Append(document.Application.Create.NewLineBound(previous, current));
                }
                if (previous == null || previous.Distance(current) > 1E-06)
                {
                    previous = current;
                }
            }
            XYZ origin = ToHost(i, new double[3]);
            XYZ tip = ToHost(i, normal);
            XYZ direction = GeometryMath.Normalize(new XYZ(tip.X - origin.X, tip.Y - origin.Y, tip.Z - origin.Z));
            RebarStyle style = stirrup || GetRebarStyle(startHook) == RebarStyle.StirrupTie || GetRebarStyle(endHook) == RebarStyle.StirrupTie ? RebarStyle.StirrupTie : RebarStyle.Standard;
            Rebar rebar = null;
            if (curves.Size > 0)
            {
                rebar = document.Create.NewRebar(style, barType, startHook, endHook, host, direction, curves, Orientation(startEnd), Orientation(endEnd), true, true);
            }
            if (rebar != null)
            {
                created.Add(rebar);
                if (showProgress)
                {
                    ThisExtension.System.SystemBase.Tools.Prograss.Step();
                }
                if (RebarCreated != null)
                {
                    RebarCreated(rebar);
                }
            }
            return rebar;
        }

        /// <summary>A point of the caps' own frame placed in cap i, in the host's feet.</summary>
        private XYZ ToHost(int i, double[] point)
        {
            REXElement own = hosts.GetElement(i);
            XYZ p = new XYZ(point[0], point[1], point[2]);
            if (own != null && own.rvtTransform != null)
            {
                p = GeometryMath.TransformPoint(p, own.rvtTransform);
            }
            return new XYZ(p.X / FeetToMetres, p.Y / FeetToMetres, p.Z / FeetToMetres);
        }

        private static double[] Shift(double[] points, double[] normal, double distance)
        {
            if (points == null || normal == null || distance == 0.0)
            {
                return points;
            }
            double length = Math.Sqrt(normal[0] * normal[0] + normal[1] * normal[1] + normal[2] * normal[2]);
            double[] moved = (double[])points.Clone();
            if (length < 1E-12)
            {
                return moved;
            }
            for (int k = 0; k + 2 < moved.Length; k += 3)
            {
                for (int c = 0; c < 3; c++)
                {
                    moved[k + c] += normal[c] / length * distance;
                }
            }
            return moved;
        }

        private static bool IsClosed(double[] points)
        {
            int n = points.Length / 3;
            if (n < 3)
            {
                return false;
            }
            double dx = points[0] - points[3 * n - 3];
            double dy = points[1] - points[3 * n - 2];
            double dz = points[2] - points[3 * n - 1];
            return Math.Sqrt(dx * dx + dy * dy + dz * dz) < 1E-06;
        }

        private static RebarHookOrientation Orientation(BarEndType end)
        {
            return end == BarEndType.Stretch ? RebarHookOrientation.Right : RebarHookOrientation.Left;
        }

        private static double ParameterLength(Element element, BuiltInParameter id)
        {
            Parameter parameter = element != null ? element.get_Parameter(id) : null;
            return parameter != null ? parameter.AsDouble() * FeetToMetres : 0.0;
        }

        private static void SetParameter(Element element, BuiltInParameter id, double value)
        {
            Parameter parameter = element.get_Parameter(id);
            if (parameter != null)
            {
                parameter.Set(value);
            }
        }

        private static void SetParameter(Element element, BuiltInParameter id, int value)
        {
            Parameter parameter = element.get_Parameter(id);
            if (parameter != null)
            {
                parameter.Set(value);
            }
        }
    }
}
