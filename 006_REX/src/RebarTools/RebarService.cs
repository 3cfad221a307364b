using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autodesk.Revit;
using Element = Autodesk.Revit.Element;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Structural.Enums;
using Autodesk.Revit.Symbols;
using Execution;
using GeometryOps;
using HostTools;
using MassTools;
using Phases;
using REX.Common;
using REX.Common.Revit.Geometry;
using REX.DReinfPile.Resources.Strings;
using Stages;
using wcgp7j709H3hcm8NJyV;

namespace RebarTools
{
    /// <summary>
    /// Rebar types and creation in the host document. Lengths cross the boundary in base units
    /// (metres) and are stored in the host in feet. Bars are laid out in the local frame of the
    /// analysed hosts (all alike) and placed in every host of the host collector by its frame.
    /// IsFree reads the bar and hook types of the document and is false (with messages) when
    /// there is no bar type or no hook type of the standard style.
    /// </summary>
    internal class RebarService : REXExtensionObject, IExecutionGate
    {
        public delegate void RebarCreatedHandler(Rebar rebar);

        public event RebarCreatedHandler OnCreateRebarFinished;

        private const double FeetToMetres = 0.3048;

        private readonly Document document;
        private readonly Autodesk.Revit.Creation.Application creation;
        private readonly List<RebarBarType> barTypes = new List<RebarBarType>();
        private readonly List<RebarHookType> hookTypes = new List<RebarHookType>();
        private readonly List<Rebar> created = new List<Rebar>();
        private readonly List<ValidationMessage> messages = new List<ValidationMessage>();
        private readonly List<RebarTemplate> shapes = new List<RebarTemplate>();
        private HostCollector hosts;

        private class RebarTemplate
        {
            public XYZArray Points;
            public XYZ Normal;
            public RebarBarType BarType;
            public RebarHookType StartHook;
            public RebarHookType EndHook;
            public StageKind StartStage;
            public StageKind EndStage;
        }

        public RebarService(REXExtension extension)
            : base(extension)
        {
            document = extension.Revit.CommandData().Application.ActiveDocument;
            creation = extension.Revit.CommandData().Application.Create;
            LoadTypes();
        }

        public void SetHosts(HostCollector collector)
        {
            hosts = collector;
        }

        public HostCollector GetHosts()
        {
            return hosts;
        }

        /// <summary>
        /// Reads the types of the document again; false when there is no bar type or no hook type
        /// of the standard style.
        /// </summary>
        public bool IsFree()
        {
            return LoadTypes();
        }

        public List<ValidationMessage> GetErrors()
        {
            return messages;
        }

        public ReadOnlyCollection<RebarBarType> GetBarTypes()
        {
            return new ReadOnlyCollection<RebarBarType>(barTypes);
        }

        public ReadOnlyCollection<RebarHookType> GetHookTypes()
        {
            return new ReadOnlyCollection<RebarHookType>(hookTypes);
        }

        public double GetDiameter(RebarBarType barType)
        {
            return ParameterLength(barType, BuiltInParameter.REBAR_BAR_DIAMETER);
        }

        /// <summary>
        /// Bend (former) diameter of the bar type; the tie bend diameter for the stirrup style.
        /// </summary>
        public double GetBendDiameter(RebarBarType barType)
        {
            return ParameterLength(barType, BuiltInParameter.REBAR_BAR_STIRRUP_DIAMETER);
        }

        public double GetBendFactor(RebarBarType barType, RebarStyle style)
        {
            double diameter = GetDiameter(barType);
            double bend = style == RebarStyle.StirrupTie ? ParameterLength(barType, BuiltInParameter.REBAR_BAR_TIE_DIAMETER) : GetBendDiameter(barType);
            return diameter > 0 ? bend / diameter : 0.0;
        }

        public double GetHookAngle(RebarHookType hookType)
        {
            Parameter parameter = hookType != null ? hookType.get_Parameter(BuiltInParameter.REBAR_HOOK_FACTOR) : null;
            return parameter != null ? parameter.AsDouble() : 0.0;
        }

        /// <summary>
        /// Straight extension of the hook, in bar diameters.
        /// </summary>
        public double GetHookOffset(RebarHookType hookType)
        {
            if (hookType == null)
            {
                return 0.0;
            }
            Parameter parameter = hookType.get_Parameter(BuiltInParameter.REBAR_HOOK_ORIENTATION);
            return parameter != null ? parameter.AsDouble() : 0.0;
        }

        /// <summary>
        /// Hook length of the bar type for the hook type, in bar diameters.
        /// </summary>
        public double GetHookFactor(RebarBarType barType, RebarHookType hookType)
        {
            double diameter = GetDiameter(barType);
            if (hookType == null || diameter <= 0)
            {
                return 0.0;
            }
            return barType.get_HookLength(hookType) * FeetToMetres / diameter;
        }

        public RebarStyle GetHookStyle(RebarHookType hookType)
        {
            Parameter parameter = hookType != null ? hookType.get_Parameter(BuiltInParameter.REBAR_HOOK_ORIENTATION_VARIABLE) : null;
            return parameter != null && parameter.AsInteger() == 1 ? RebarStyle.StirrupTie : RebarStyle.Standard;
        }

        public Element GetMaterialId(RebarBarType barType)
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
            return document.get_Element(ref id);
        }

        public string GetMaterialName(RebarBarType barType)
        {
            Element material = GetMaterialId(barType);
            return material != null ? material.Name ?? "" : "";
        }

        /// <summary>
        /// The bar material's name, or the "no material" text.
        /// </summary>
        public string GetGradeName(RebarBarType barType)
        {
            string name = GetMaterialName(barType);
            return name != "" ? name : Texts.FormTypeMaterialNull();
        }

        /// <summary>
        /// Density of the bar's steel; the host's steel materials carry none, so there is no unit
        /// mass to give (null) and the drawing's bar masses stay zero.
        /// </summary>
        public UnitMass GetUnitMass(RebarBarType barType)
        {
            return null;
        }

        /// <summary>
        /// One bar along the points (base units) in every host; false when one could not be made.
        /// </summary>
        public bool CreateRebar(XYZArray points, XYZ normal, double offset, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, StageKind startStage, StageKind endStage, List<Element> hostElements)
        {
            if (offset != 0.0)
            {
                XYZArray moved = new XYZArray();
                foreach (XYZ point in points)
                {
                    moved.Append(PointMath.Add(point, PointMath.Multiply(normal, offset)));
                }
                points = moved;
            }
            bool result = true;
            for (int i = 0; i < HostCount(); i++)
            {
                Rebar rebar = Place(i, points, normal, barType, startHook, endHook, startStage, endStage, hostElements);
                if (rebar == null)
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Keeps a bar shape for later distributions and returns its number.
        /// </summary>
        public int CreateShape(XYZArray points, XYZ normal, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, StageKind startStage, StageKind endStage)
        {
            RebarTemplate template = new RebarTemplate();
            template.Points = points;
            template.Normal = normal;
            template.BarType = barType;
            template.StartHook = startHook;
            template.EndHook = endHook;
            template.StartStage = startStage;
            template.EndStage = endStage;
            shapes.Add(template);
            return shapes.Count - 1;
        }

        /// <summary>
        /// A set of count bars of the shape, the first moved by start along the shape's normal,
        /// the next ones spacing apart, in every host.
        /// </summary>
        public bool CreateDistribution(int shapeId, double start, double spacing, int count, List<Element> hostElements)
        {
            if (shapeId < 0 || shapeId >= shapes.Count || count < 1)
            {
                return false;
            }
            RebarTemplate template = shapes[shapeId];
            XYZ step = PointMath.Multiply(PointMath.Normalize(template.Normal), start);
            XYZArray points = new XYZArray();
            foreach (XYZ point in template.Points)
            {
                points.Append(PointMath.Add(point, step));
            }
            bool result = true;
            for (int i = 0; i < HostCount(); i++)
            {
                Rebar rebar = Place(i, points, template.Normal, template.BarType, template.StartHook, template.EndHook, template.StartStage, template.EndStage, hostElements);
                if (rebar == null)
                {
                    result = false;
                    continue;
                }
                rebar.SetLayoutRuleWithoutExaminingHost(RebarLayoutRule.NumberWithSpacing);
                SetParameter(rebar, BuiltInParameter.REBAR_ELEM_QUANTITY_OF_BARS, count);
                SetParameter(rebar, BuiltInParameter.REBAR_ELEM_BAR_SPACING, spacing / FeetToMetres);
                rebar.ArrayLength = (count - 1) * spacing / FeetToMetres;
            }
            return result;
        }

        public ReadOnlyCollection<Rebar> GetCreatedRebars()
        {
            return new ReadOnlyCollection<Rebar>(created);
        }

        public void HideShowProgress()
        {
            ThisExtension.System.SystemBase.Tools.Prograss.Hide();
        }

        private bool LoadTypes()
        {
            barTypes.Clear();
            hookTypes.Clear();
            messages.Clear();
            int standardHooks = 0;
            foreach (RebarBarType barType in document.RebarBarTypes)
            {
                barTypes.Add(barType);
            }
            foreach (RebarHookType hookType in document.RebarHookTypes)
            {
                hookTypes.Add(hookType);
                if (GetHookStyle(hookType) == RebarStyle.Standard)
                {
                    standardHooks++;
                }
            }
            if (barTypes.Count == 0)
            {
                messages.Add(new ValidationMessage((PhaseKind)4, ""));
            }
            if (hookTypes.Count == 0 || standardHooks == 0)
            {
                messages.Add(new ValidationMessage(PhaseKind.Member5, ""));
            }
            return messages.Count == 0;
        }

        private int HostCount()
        {
            return hosts != null ? hosts.GetCount() : 0;
        }

        /// <summary>
        /// Makes the bar in host i: the points (in the hosts' local frame) are placed by the frame
        /// of host i and converted to feet.
        /// </summary>
        private Rebar Place(int i, XYZArray points, XYZ normal, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, StageKind startStage, StageKind endStage, List<Element> hostElements)
        {
            Element host = hostElements != null && i < hostElements.Count && hostElements[i] != null ? hostElements[i] : hosts.GetElement(i);
            TransformRvt own = hosts.GetRexElement(i).rvtTransform;
            CurveArray curves = new CurveArray();
            XYZ previous = null;
            foreach (XYZ point in points)
            {
                XYZ current = ToFeet(PointMath.ToGlobal(point, own));
                if (previous != null && PointMath.Distance(previous, current) > 1e-06)
                {
                    curves.Append(creation.NewLineBound(previous, current));
                }
                if (previous == null || PointMath.Distance(previous, current) > 1e-06)
                {
                    previous = current;
                }
            }
            XYZ origin = PointMath.ToGlobal(new XYZ(0, 0, 0), own);
            XYZ tip = PointMath.ToGlobal(normal, own);
            XYZ direction = PointMath.Normalize(PointMath.Subtract(tip, origin));
            RebarStyle style = GetHookStyle(startHook) == RebarStyle.StirrupTie || GetHookStyle(endHook) == RebarStyle.StirrupTie || IsClosed(points) ? RebarStyle.StirrupTie : RebarStyle.Standard;
            Rebar rebar = null;
            if (curves.Size > 0)
            {
                rebar = document.Create.NewRebar(style, barType, startHook, endHook, host, direction, curves, Orientation(startStage), Orientation(endStage), true, true);
            }
            if (rebar != null)
            {
                created.Add(rebar);
                if (OnCreateRebarFinished != null)
                {
                    OnCreateRebarFinished(rebar);
                }
            }
            return rebar;
        }

        private static RebarHookOrientation Orientation(StageKind stage)
        {
            return stage == StageKind.Member2 || stage == StageKind.Member3 ? RebarHookOrientation.Right : RebarHookOrientation.Left;
        }

        private static bool IsClosed(XYZArray points)
        {
            return points.Size > 2 && PointMath.Distance(points[0], points[points.Size - 1]) < 1e-06;
        }

        private static XYZ ToFeet(XYZ point)
        {
            return PointMath.Multiply(point, 1.0 / FeetToMetres);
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
