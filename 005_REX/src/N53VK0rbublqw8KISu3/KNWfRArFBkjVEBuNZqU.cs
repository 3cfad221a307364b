using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Element = Autodesk.Revit.Element;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Structural.Enums;
using Autodesk.Revit.Symbols;
using Extension;
using REX.Common;
using REX.Common.Revit.Geometry;
using ah;
using fXBqIT07KBOimlD6rCo;

namespace N53VK0rbublqw8KISu3
{
    /// <summary>
    /// Rebar types and bars of the CAD host document. Lengths cross the boundary in base units
    /// (metres) and are kept in the host in feet; hook angles are in radians. Bars are given in the
    /// frame of the first element of the selection (X along it, Y across, Z up) and are made in
    /// every selected element through its own frame; a bar hosted in given elements (the slabs) is
    /// made in the one of each selected element.
    /// </summary>
    internal class KNWfRArFBkjVEBuNZqU : REXExtensionObject, t.LicenseChecker
    {
        private const double FeetToMetres = 0.3048;

        public event RebarProcessedHandler RebarCreated;

        private readonly Document document;
        private readonly List<RebarBarType> barTypes = new List<RebarBarType>();
        private readonly List<RebarHookType> hookTypes = new List<RebarHookType>();
        private readonly List<Rebar> created = new List<Rebar>();
        private readonly List<ResultItem> results = new List<ResultItem>();
        private readonly List<RebarTemplate> shapes = new List<RebarTemplate>();
        private u3ZrVUrWOFbLxmNgREw.bg1AxcrQNVPh4RPv8E0 selection;

        private class RebarTemplate
        {
            public XYZArray Points;
            public XYZ Normal;
            public RebarBarType BarType;
            public RebarHookType StartHook;
            public RebarHookType EndHook;
            public o.RebarHookState StartState;
            public o.RebarHookState EndState;
        }

        public KNWfRArFBkjVEBuNZqU(REXExtension extension)
            : base(extension)
        {
            document = extension.Revit.CommandData().Application.ActiveDocument;
            foreach (RebarBarType barType in document.RebarBarTypes)
                barTypes.Add(barType);
            foreach (RebarHookType hookType in document.RebarHookTypes)
                hookTypes.Add(hookType);
            if (barTypes.Count == 0 || hookTypes.Count == 0)
                results.Add(new ResultItem(ValidationIssueKind.f8xpRba30, ""));
        }

        /// <summary>The selection whose elements get the bars.</summary>
        public void mz(u3ZrVUrWOFbLxmNgREw.bg1AxcrQNVPh4RPv8E0 elements)
        {
            selection = elements;
        }

        /// <summary>True when the framework grants the extension a licence level.</summary>
        public bool IsLicensed()
        {
            return ThisExtension.System.Level != REXLevel.Cood;
        }

        public List<ResultItem> GetResults()
        {
            return results;
        }

        public ReadOnlyCollection<RebarBarType> N2JqyD785a()
        {
            return barTypes.AsReadOnly();
        }

        public ReadOnlyCollection<RebarHookType> IQCqeJhWU1()
        {
            return hookTypes.AsReadOnly();
        }

        public ReadOnlyCollection<Rebar> cWZqpKKSsV()
        {
            return created.AsReadOnly();
        }

        /// <summary>Ends a run: the kept bar shapes are dropped.</summary>
        public void EndCreation()
        {
            shapes.Clear();
        }

        // ---- bar and hook types

        /// <summary>Bar diameter (metres).</summary>
        public double OlF3dF7gk(RebarBarType barType)
        {
            return Length(barType, BuiltInParameter.REBAR_BAR_DIAMETER);
        }

        /// <summary>Bend diameter of a bar (metres).</summary>
        public double WpEmbbZPN(RebarBarType barType)
        {
            return Length(barType, BuiltInParameter.REBAR_BAR_STIRRUP_DIAMETER);
        }

        /// <summary>Bend diameter for the style: the tie diameter for stirrups (metres).</summary>
        public double vnR7tpLTm(RebarBarType barType, RebarStyle style)
        {
            return style == RebarStyle.StirrupTie ? Length(barType, BuiltInParameter.REBAR_BAR_TIE_DIAMETER) : WpEmbbZPN(barType);
        }

        /// <summary>Hook angle (radians).</summary>
        public double ACRI8SsJp(RebarHookType hookType)
        {
            Parameter parameter = hookType != null ? hookType.get_Parameter(BuiltInParameter.REBAR_HOOK_FACTOR) : null;
            return parameter != null ? parameter.AsDouble() : 0.0;
        }

        /// <summary>Straight extension of the hook, in bar diameters.</summary>
        public double aYZD6haFD(RebarHookType hookType)
        {
            Parameter parameter = hookType != null ? hookType.get_Parameter(BuiltInParameter.REBAR_HOOK_ORIENTATION) : null;
            return parameter != null ? parameter.AsDouble() : 0.0;
        }

        /// <summary>Hook length of the bar type with the hook type, in bar diameters.</summary>
        public double w65YLZdaM(RebarBarType barType, RebarHookType hookType)
        {
            Parameter diameter = barType != null ? barType.get_Parameter(BuiltInParameter.REBAR_BAR_DIAMETER) : null;
            if (hookType == null || diameter == null || diameter.AsDouble() <= 0.0)
                return 0.0;
            return barType.get_HookLength(hookType) / diameter.AsDouble();
        }

        public RebarStyle eDfdGg8d9(RebarHookType hookType)
        {
            Parameter parameter = hookType != null ? hookType.get_Parameter(BuiltInParameter.REBAR_HOOK_ORIENTATION_VARIABLE) : null;
            return parameter != null && parameter.AsInteger() == 1 ? RebarStyle.StirrupTie : RebarStyle.Standard;
        }

        /// <summary>Name of the bar type's steel, empty without one.</summary>
        public string Wg18i2gxJ(RebarBarType barType)
        {
            Element material = Material(barType);
            return material != null ? material.Name ?? "" : "";
        }

        /// <summary>Name of the bar type's steel, or the default steel name.</summary>
        public string wPFvBOwIN(RebarBarType barType)
        {
            string name = Wg18i2gxJ(barType);
            return name != "" ? name : REX.DReinfParapet.Resources.Strings.Texts.DefaultMaterialName();
        }

        /// <summary>The bar type's steel with the properties the host gives; null without one.</summary>
        public ag.SteelMaterialDescriptor f8xpRba30(RebarBarType barType)
        {
            Element material = Material(barType);
            if (material == null)
                return null;
            ag.SteelMaterialDescriptor steel = new ag.SteelMaterialDescriptor();
            steel.SetName(material.Name);
            MaterialSteel host = material as MaterialSteel;
            if (host != null)
            {
                steel.SetPoissonRatio(host.PoissonModulusX);
                steel.ReductionFactor = host.ReductionFactor;
                steel.SetThermalExpansionCoeff(host.ThermalExpansionCoefficientX);
            }
            return steel;
        }

        /// <summary>The document's bar type of the descriptor: by name, else the nearest diameter.</summary>
        public RebarBarType ConvertBar(RebarDescriptor bar)
        {
            if (bar == null)
                return null;
            RebarBarType best = null;
            foreach (RebarBarType barType in barTypes)
            {
                if (barType.Name == bar.GetName())
                    return barType;
                if (best == null || Math.Abs(OlF3dF7gk(barType) - bar.GetDiameter()) < Math.Abs(OlF3dF7gk(best) - bar.GetDiameter()))
                    best = barType;
            }
            return best;
        }

        /// <summary>The document's hook type of the descriptor (by name, else by angle, of the
        /// style); null for the no-hook choice or when there is none.</summary>
        public RebarHookType ConvertHook(HookDescriptor hook, RebarStyle style)
        {
            if (hook == null)
                return null;
            foreach (RebarHookType hookType in hookTypes)
            {
                if (hookType.Name == hook.GetName())
                    return hookType;
            }
            if (hook.GetAngle() <= 0.0)
                return null;
            foreach (RebarHookType hookType in hookTypes)
            {
                if (eDfdGg8d9(hookType) == style && Math.Abs(ACRI8SsJp(hookType) - hook.GetAngle()) < 1e-05)
                    return hookType;
            }
            return null;
        }

        // ---- bars

        /// <summary>One bar along the points, in each selected element.</summary>
        public void vnR7tpLTm(XYZArray points, XYZ normal, double offset, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, o.RebarHookState startState, o.RebarHookState endState)
        {
            ACRI8SsJp(points, normal, offset, barType, startHook, endHook, startState, endState, null);
        }

        /// <summary>One bar along the points, in each selected element, hosted by the given
        /// element of that one (its slab) when there is one.</summary>
        public void ACRI8SsJp(XYZArray points, XYZ normal, double offset, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, o.RebarHookState startState, o.RebarHookState endState, List<Element> hosts)
        {
            XYZArray moved = new XYZArray();
            foreach (XYZ point in points)
                moved.Append(new XYZ(point.X + normal.X * offset, point.Y + normal.Y * offset, point.Z + normal.Z * offset));
            for (int i = 0; i < Count(); i++)
                Place(i, moved, normal, barType, startHook, endHook, startState, endState, hosts);
        }

        /// <summary>Keeps a bar shape for distributions and returns its number.</summary>
        public int dkcYQqCSbx(XYZArray points, XYZ normal, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, o.RebarHookState startState, o.RebarHookState endState)
        {
            RebarTemplate template = new RebarTemplate();
            template.Points = points;
            template.Normal = normal;
            template.BarType = barType;
            template.StartHook = startHook;
            template.EndHook = endHook;
            template.StartState = startState;
            template.EndState = endState;
            shapes.Add(template);
            return shapes.Count - 1;
        }

        /// <summary>count bars of the shape, the first moved by start along its normal, the next
        /// spacing apart, in each selected element.</summary>
        public void s5SNkgusT(int shape, double start, double spacing, int count)
        {
            LIAUkmJUR(shape, start, spacing, count, null);
        }

        /// <summary>As s5SNkgusT, hosted by the given element of each selected one.</summary>
        public void LIAUkmJUR(int shape, double start, double spacing, int count, List<Element> hosts)
        {
            if (shape < 0 || shape >= shapes.Count || count < 1)
                return;
            RebarTemplate template = shapes[shape];
            XYZ normal = template.Normal;
            XYZArray points = new XYZArray();
            foreach (XYZ point in template.Points)
                points.Append(new XYZ(point.X + normal.X * start, point.Y + normal.Y * start, point.Z + normal.Z * start));
            for (int i = 0; i < Count(); i++)
            {
                Rebar rebar = Place(i, points, normal, template.BarType, template.StartHook, template.EndHook, template.StartState, template.EndState, hosts);
                if (rebar == null || count < 2)
                    continue;
                rebar.SetLayoutRuleWithoutExaminingHost(RebarLayoutRule.NumberWithSpacing);
                SetParameter(rebar, BuiltInParameter.REBAR_ELEM_QUANTITY_OF_BARS, count);
                SetParameter(rebar, BuiltInParameter.REBAR_ELEM_BAR_SPACING, spacing / FeetToMetres);
                rebar.ArrayLength = (count - 1) * spacing / FeetToMetres;
            }
        }

        private int Count()
        {
            return selection != null ? selection.GetCount() : 0;
        }

        /// <summary>
        /// Makes the bar in selected element i: the points are taken from the frame of the first
        /// element to world through the frame of element i, and to feet.
        /// </summary>
        private Rebar Place(int i, XYZArray points, XYZ normal, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, o.RebarHookState startState, o.RebarHookState endState, List<Element> hosts)
        {
            Element host = hosts != null && i < hosts.Count && hosts[i] != null ? hosts[i] : selection.GetElement(i);
            TransformRvt frame = selection.GetRexElement(i).rvtTransform;
            CurveArray curves = new CurveArray();
            XYZ previous = null;
            foreach (XYZ point in points)
            {
                XYZ current = App.Geometry.GeometryMath.Scale(App.Geometry.GeometryMath.TransformPoint(point, frame), 1.0 / FeetToMetres);
                if (previous != null && App.Geometry.GeometryMath.Distance(previous, current) > 1e-06)
                    curves.Append(document.Application.Create.NewLineBound(previous, current));
                if (previous == null || App.Geometry.GeometryMath.Distance(previous, current) > 1e-06)
                    previous = current;
            }
            if (curves.Size == 0 || barType == null)
                return null;
            XYZ direction = App.Geometry.GeometryMath.Normalize(App.Geometry.GeometryMath.TransformVector(normal, frame));
            RebarStyle style = eDfdGg8d9(startHook) == RebarStyle.StirrupTie || eDfdGg8d9(endHook) == RebarStyle.StirrupTie ? RebarStyle.StirrupTie : RebarStyle.Standard;
            Rebar rebar = document.Create.NewRebar(style, barType, startState == o.RebarHookState.GnfqHt452 ? null : startHook, endState == o.RebarHookState.GnfqHt452 ? null : endHook,
                host, direction, curves, Orientation(startState), Orientation(endState), true, true);
            if (rebar != null)
            {
                created.Add(rebar);
                if (RebarCreated != null)
                    RebarCreated(rebar);
            }
            return rebar;
        }

        private static RebarHookOrientation Orientation(o.RebarHookState state)
        {
            return state == o.RebarHookState.GnfqHt452 || state == o.RebarHookState.f8xpRba30 ? RebarHookOrientation.Left : RebarHookOrientation.Right;
        }

        private Element Material(RebarBarType barType)
        {
            Parameter parameter = barType != null ? barType.get_Parameter(BuiltInParameter.REBAR_BAR_MATERIAL) : null;
            if (parameter == null)
                return null;
            ElementId id = parameter.AsElementId();
            return document.get_Element(ref id);
        }

        private static double Length(Element element, BuiltInParameter id)
        {
            Parameter parameter = element != null ? element.get_Parameter(id) : null;
            return parameter != null ? parameter.AsDouble() * FeetToMetres : 0.0;
        }

        private static void SetParameter(Element element, BuiltInParameter id, double value)
        {
            Parameter parameter = element.get_Parameter(id);
            if (parameter != null)
                parameter.Set(value);
        }

        private static void SetParameter(Element element, BuiltInParameter id, int value)
        {
            Parameter parameter = element.get_Parameter(id);
            if (parameter != null)
                parameter.Set(value);
        }
    }
}
