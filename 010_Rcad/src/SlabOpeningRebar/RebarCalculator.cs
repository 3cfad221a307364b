using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Structural.Enums;
using Autodesk.Revit.Symbols;
using App.Geometry;
using Priorities;
using Ranks;
using REX.Common;
using REX.DReinfSlabOpening;
using REX.DReinfSlabOpening.Resources.Strings;
using Element = Autodesk.Revit.Element;
using Material = Autodesk.Revit.Elements.Material;

namespace SlabOpeningRebar
{
    /// <summary>
    /// Creates the bars around the openings in the CAD host document and answers what the tool asks
    /// about the document's bar, hook and cover types. Points, lengths and diameters go in and out
    /// in base units (metres); the document keeps its own units. Straight bars are made at once;
    /// a bent bar (stirrup) is kept as a shape until its set is laid out in a host.
    /// </summary>
    internal class RebarCalculator : REXExtensionObject
    {
        /// <summary>A bent bar waiting for its set: its points, normal, bar and hook types and hook sides.</summary>
        private class ShapeResult
        {
            public XYZArray Points;
            public XYZ Normal;
            public RebarBarType BarType;
            public RebarHookType StartHook;
            public RebarHookType EndHook;
            public Rank StartRank;
            public Rank EndRank;
        }

        private readonly List<ShapeResult> shapes = new List<ShapeResult>();

        private readonly List<Rebar> created = new List<Rebar>();

        private readonly List<IssueRecord> issues = new List<IssueRecord>();

        public RebarCalculator(REXExtension Extension)
            : base(Extension)
        {
        }

        private Document Document
        {
            get { return ThisExtension.Revit.CommandData().Application.ActiveDocument; }
        }

        /// <summary>
        /// True when the document offers bar types to make bars of; otherwise an issue is recorded
        /// (LoadResults) and false is returned.
        /// </summary>
        public bool IsEnabled()
        {
            issues.Clear();
            if (GetBarTypes().Count == 0)
            {
                issues.Add(new IssueRecord(Texts.ModuleDescription(), Priority.High));
                return false;
            }
            return true;
        }

        /// <summary>The issues recorded by the last IsEnabled and by bars that could not be made.</summary>
        public List<IssueRecord> LoadResults()
        {
            return new List<IssueRecord>(issues);
        }

        public ReadOnlyCollection<RebarBarType> GetBarTypes()
        {
            List<RebarBarType> list = new List<RebarBarType>();
            foreach (RebarBarType barType in Document.RebarBarTypes)
            {
                list.Add(barType);
            }
            return list.AsReadOnly();
        }

        public ReadOnlyCollection<RebarHookType> GetHookTypes()
        {
            List<RebarHookType> list = new List<RebarHookType>();
            foreach (RebarHookType hookType in Document.RebarHookTypes)
            {
                list.Add(hookType);
            }
            return list.AsReadOnly();
        }

        /// <summary>Bend angle of the hook in radians; 0 without a hook.</summary>
        public double GetHookAngle(RebarHookType hookType)
        {
            return hookType == null ? 0.0 : hookType.HookAngle;
        }

        /// <summary>Length of the hook's straight end, in bar diameters; 0 without a hook.</summary>
        public double GetHookLength(RebarHookType hookType)
        {
            if (hookType == null)
            {
                return 0.0;
            }
            Parameter parameter = hookType.get_Parameter(BuiltInParameter.REBAR_HOOK_ORIENTATION);
            return parameter == null ? 0.0 : parameter.AsDouble();
        }

        public RebarStyle GetHookStyle(RebarHookType hookType)
        {
            return hookType == null ? RebarStyle.Standard : hookType.Style;
        }

        /// <summary>
        /// The style a bar type is meant for, from its bar style (the rebar category's id for
        /// standard bars, any other for stirrups and ties); a type without one makes standard bars.
        /// </summary>
        public RebarStyle GetBarStyle(RebarBarType barType)
        {
            Parameter parameter = barType == null ? null : barType.get_Parameter(BuiltInParameter.REBAR_SHAPE);
            if (parameter == null || parameter.AsElementId().Value == (int)BuiltInCategory.OST_Rebar)
            {
                return RebarStyle.Standard;
            }
            return RebarStyle.StirrupTie;
        }

        /// <summary>Bar diameter in base units; 0 without a bar type.</summary>
        public double GetBarDiameter(RebarBarType barType)
        {
            return barType == null ? 0.0 : ToBase(barType.BarDiameter);
        }

        /// <summary>Bend (former) diameter of the bar type in base units.</summary>
        public double GetBendDiameter(RebarBarType barType)
        {
            if (barType == null)
            {
                return 0.0;
            }
            Parameter parameter = barType.get_Parameter(BuiltInParameter.REBAR_BAR_STIRRUP_DIAMETER);
            return parameter == null ? 0.0 : ToBase(parameter.AsDouble());
        }

        /// <summary>The bar type's material, or null.</summary>
        public Material GetMaterial(RebarBarType barType)
        {
            if (barType == null)
            {
                return null;
            }
            Parameter parameter = barType.get_Parameter(BuiltInParameter.REBAR_BAR_MATERIAL);
            if (parameter == null)
            {
                return null;
            }
            ElementId id = parameter.AsElementId();
            return Document.get_Element(ref id) as Material;
        }

        /// <summary>The material data of the bar type's material, or null without a material.</summary>
        public ConcreteParams GetMaterialParams(RebarBarType barType)
        {
            Material material = GetMaterial(barType);
            return material == null ? null : RevitValueHelper.ReadConcreteParams(material) as ConcreteParams;
        }

        /// <summary>Name of the bar type's steel: its material's name, or the "no steel" text.</summary>
        public string GetSteelName(RebarBarType barType)
        {
            Material material = GetMaterial(barType);
            if (material == null || string.IsNullOrEmpty(material.Name))
            {
                return Texts.NoSteelName();
            }
            return material.Name;
        }

        public string GetBarTypeName(RebarBarType barType)
        {
            return barType == null ? "" : barType.Name;
        }

        /// <summary>
        /// Makes one straight or bent bar through the points in the host. The bar lies in the plane
        /// normal to normal; the ranks give the sides its hooks turn to. False (with an issue) when
        /// the host refuses it.
        /// </summary>
        public bool CreateRebar(Element host, XYZArray points, XYZ normal, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, Rank startRank, Rank endRank)
        {
            return MakeRebar(host, points, normal, barType, startHook, endHook, startRank, endRank, RebarStyle.Standard) != null;
        }

        /// <summary>
        /// Keeps a bent bar (stirrup) through the points until CreateShapeSet lays it out in a host;
        /// returns its index.
        /// </summary>
        public int AddShapeResult(XYZArray points, XYZ normal, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, Rank startRank, Rank endRank)
        {
            ShapeResult shape = new ShapeResult();
            shape.Points = points;
            shape.Normal = normal;
            shape.BarType = barType;
            shape.StartHook = startHook;
            shape.EndHook = endHook;
            shape.StartRank = startRank;
            shape.EndRank = endRank;
            shapes.Add(shape);
            return shapes.Count - 1;
        }

        /// <summary>
        /// Makes the kept shape with that index in the host as a set of count bars spacing apart,
        /// the first one offset along the shape's normal.
        /// </summary>
        public bool CreateShapeSet(int index, Element host, double offset, double spacing, int count)
        {
            if (index < 0 || index >= shapes.Count)
            {
                return false;
            }
            ShapeResult shape = shapes[index];
            XYZArray points = shape.Points;
            if (offset != 0.0)
            {
                points = new XYZArray();
                XYZ shift = GeometryMath.Scale(GeometryMath.Normalize(shape.Normal), offset);
                foreach (XYZ point in shape.Points)
                {
                    points.Append(GeometryMath.Add(point, shift));
                }
            }
            Rebar rebar = MakeRebar(host, points, shape.Normal, shape.BarType, shape.StartHook, shape.EndHook, shape.StartRank, shape.EndRank, RebarStyle.StirrupTie);
            if (rebar == null)
            {
                return false;
            }
            if (count > 1)
            {
                rebar.SetLayoutRuleWithoutExaminingHost(RebarLayoutRule.NumberWithSpacing);
                Parameter quantity = rebar.get_Parameter(BuiltInParameter.REBAR_ELEM_QUANTITY_OF_BARS);
                if (quantity != null)
                {
                    quantity.Set(count);
                }
                Parameter step = rebar.get_Parameter(BuiltInParameter.REBAR_ELEM_BAR_SPACING);
                if (step != null)
                {
                    step.Set(ToInternal(spacing));
                }
                rebar.ArrayLength = ToInternal((count - 1) * spacing);
            }
            return true;
        }

        /// <summary>The bars made since the last ClearResults.</summary>
        public ReadOnlyCollection<Rebar> GetCreatedRebars()
        {
            return created.AsReadOnly();
        }

        /// <summary>Forgets the kept shapes; the bars made stay listed.</summary>
        public void ClearShapeResults()
        {
            shapes.Clear();
        }

        /// <summary>Forgets the kept shapes and the bars made.</summary>
        public void ClearResults()
        {
            shapes.Clear();
            created.Clear();
        }

        private Rebar MakeRebar(Element host, XYZArray points, XYZ normal, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, Rank startRank, Rank endRank, RebarStyle style)
        {
            if (host == null || points == null || points.Size < 2 || barType == null)
            {
                issues.Add(new IssueRecord(host == null ? "" : host.Name, Priority.Normal));
                return null;
            }
            CurveArray curves = new CurveArray();
            Autodesk.Revit.Creation.Application creator = ThisExtension.Revit.CommandData().Application.Create;
            XYZ previous = ToInternal(points[0]);
            for (int i = 1; i < points.Size; i++)
            {
                XYZ next = ToInternal(points[i]);
                // Coinciding points (a closed stirrup repeats its first one) add no segment.
                if (!GeometryMath.PointsEqual(previous, next))
                {
                    curves.Append(creator.NewLineBound(previous, next));
                    previous = next;
                }
            }
            Rebar rebar = Document.Create.NewRebar(style, barType, startHook, endHook, host, normal, curves, ToOrientation(startRank), ToOrientation(endRank), true, true);
            if (rebar == null)
            {
                issues.Add(new IssueRecord(host.Name, Priority.Normal));
                return null;
            }
            created.Add(rebar);
            return rebar;
        }

        /// <summary>The first and fourth rank turn a hook to the left, the other two to the right.</summary>
        private static RebarHookOrientation ToOrientation(Rank rank)
        {
            return rank == Rank.First || rank == Rank.Fourth ? RebarHookOrientation.Left : RebarHookOrientation.Right;
        }

        private double ToBase(double value)
        {
            return ThisContext.Engine.Preferences.Units().Base(value, "UC_SectionDim", 1.0, REXInterfaceType.Internal);
        }

        private double ToInternal(double value)
        {
            return ThisContext.Engine.Preferences.Units().Interface(value, "UC_SectionDim", 1.0, REXInterfaceType.Internal);
        }

        private XYZ ToInternal(XYZ point)
        {
            return new XYZ(ToInternal(point.X), ToInternal(point.Y), ToInternal(point.Z));
        }
    }
}
