using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autodesk.Revit;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Structural.Enums;
using Autodesk.Revit.Symbols;
using App.Geometry;
using Measurements;
using REX.Common;
using REX.Common.Revit.Geometry;
using REX.DReinfWallCorner;
using REX.DReinfWallCorner.Resources.Strings;
using WallCornerReinforcement;
using Element = Autodesk.Revit.Element;
using Rebar = Autodesk.Revit.Elements.Rebar;

namespace WallCornerReinforcement3
{
    /// <summary>
    /// Makes the bars in the CAD host document and answers about its bar, hook and cover types.
    /// Bar points come in metres in the frame of the joint's geometry data, which is the reference
    /// element's frame applied to the model; they are taken back to the model (feet) through that
    /// element's transform, and the bars are hosted by it.
    /// </summary>
    internal class RebarBuilder : ExtensionBase
    {
        /// <summary>A bar shape waiting for its runs of copies (AddSpacing).</summary>
        private class RebarSet
        {
            public double[] Points;
            public double[] Normal;
            public RebarBarType BarType;
            public RebarHookType StartHook;
            public RebarHookType EndHook;
        }

        private const double Tolerance = 1e-6;

        private readonly Document document;
        private readonly Autodesk.Revit.Creation.Application creation;
        private readonly List<Rebar> rebars = new List<Rebar>();
        private readonly List<RebarSet> sets = new List<RebarSet>();
        private ElementLayout reference;
        private bool showProgress;

        public RebarBuilder(REXExtension Extension)
            : base(Extension)
        {
            ExternalCommandData data = Extension.Revit.CommandData();
            document = data.Application.ActiveDocument;
            creation = data.Application.Create;
        }

        /// <summary>The document must offer bar types; otherwise an error is noted.</summary>
        public bool CheckDocument()
        {
            ClearErrors();
            if (document.RebarBarTypes.Size == 0)
            {
                AddError(ErrorKind.FatalError, Texts.ErrorCheckReinf());
                return false;
            }
            return true;
        }

        /// <summary>The builder itself keeps the problems met.</summary>
        public ExtensionBase GetValidator()
        {
            return this;
        }

        public void Clear()
        {
            rebars.Clear();
            sets.Clear();
        }

        public void SetReferenceElement(ElementLayout element)
        {
            reference = element;
        }

        public void SetShowProgress(bool value)
        {
            showProgress = value;
        }

        public ReadOnlyCollection<Rebar> GetRebars()
        {
            return new ReadOnlyCollection<Rebar>(rebars);
        }

        public ReadOnlyCollection<RebarBarType> GetBarTypes()
        {
            List<RebarBarType> list = new List<RebarBarType>();
            foreach (RebarBarType type in document.RebarBarTypes)
                list.Add(type);
            return new ReadOnlyCollection<RebarBarType>(list);
        }

        /// <summary>The hook types of the standard style (bars, not stirrups).</summary>
        public ReadOnlyCollection<RebarHookType> GetHookTypes()
        {
            List<RebarHookType> list = new List<RebarHookType>();
            foreach (RebarHookType type in document.RebarHookTypes)
                if (type.Style == RebarStyle.Standard)
                    list.Add(type);
            return new ReadOnlyCollection<RebarHookType>(list);
        }

        /// <summary>Bar diameter in metres (0 for no bar type).</summary>
        public double GetBarDiameter(RebarBarType barType)
        {
            return barType == null ? 0.0 : UnitConverter.FromRevit(ThisContext, barType.BarDiameter);
        }

        /// <summary>Bend diameter of the bar type's standard bends (metres).</summary>
        public double GetStandardBendDiameter(RebarBarType barType)
        {
            return GetBendDiameter(barType, RebarStyle.Standard);
        }

        /// <summary>Bend diameter of the bar type for the style (metres).</summary>
        public double GetBendDiameter(RebarBarType barType, RebarStyle style)
        {
            if (barType == null)
                return 0.0;
            Parameter p = barType.get_Parameter(style == RebarStyle.StirrupTie ? BuiltInParameter.REBAR_BAR_TIE_DIAMETER : BuiltInParameter.REBAR_BAR_STIRRUP_DIAMETER);
            return p == null ? 0.0 : UnitConverter.FromRevit(ThisContext, p.AsDouble());
        }

        /// <summary>Hook angle in radians (0 for no hook).</summary>
        public double GetHookAngle(RebarHookType hookType)
        {
            return hookType == null ? 0.0 : hookType.HookAngle;
        }

        /// <summary>Straight extension of the hook in bar diameters.</summary>
        public double GetHookExtension(RebarHookType hookType)
        {
            Parameter p = hookType == null ? null : hookType.get_Parameter(BuiltInParameter.REBAR_HOOK_ORIENTATION);
            return p == null ? 0.0 : p.AsDouble();
        }

        /// <summary>Length of the hook on the bar type, in bar diameters.</summary>
        public double GetHookLengthFactor(RebarBarType barType, RebarHookType hookType)
        {
            if (barType == null || hookType == null || barType.BarDiameter <= 0.0)
                return 0.0;
            return barType.get_HookLength(hookType) / barType.BarDiameter;
        }

        public RebarStyle GetStyle(RebarHookType hookType)
        {
            return hookType == null ? RebarStyle.Standard : hookType.Style;
        }

        /// <summary>The material of the bar type and its steel values; null when it has none.</summary>
        public BarTypeInfo GetBarTypeInfo(RebarBarType barType)
        {
            Autodesk.Revit.Elements.Material material = GetMaterial(barType);
            if (material == null)
                return null;
            BarTypeInfo info = new BarTypeInfo();
            info.SetName(material.Name);
            Autodesk.Revit.Elements.MaterialSteel steel = material as Autodesk.Revit.Elements.MaterialSteel;
            if (steel != null)
            {
                info.SetPoissonRatio(steel.PoissonModulusX);
                info.ReductionFactor = steel.ReductionFactor;
                info.SetThermalExpansionCoeff(steel.ThermalExpansionCoefficientX);
            }
            return info;
        }

        public string GetMaterialName(RebarBarType barType)
        {
            Autodesk.Revit.Elements.Material material = GetMaterial(barType);
            return material == null ? "" : material.Name;
        }

        /// <summary>The bar type as a line of the list of other bars: its material.</summary>
        public string GetBarDescription(RebarBarType barType)
        {
            return GetMaterialName(barType);
        }

        /// <summary>The document's bar type of the entry's name, else of its diameter; null for none.</summary>
        public RebarBarType FindBarType(BarEntry entry)
        {
            if (entry == null)
                return null;
            RebarBarType byDiameter = null;
            foreach (RebarBarType type in document.RebarBarTypes)
            {
                if (type.Name == entry.GetName())
                    return type;
                if (byDiameter == null && Math.Abs(GetBarDiameter(type) - entry.GetDiameter()) < Tolerance)
                    byDiameter = type;
            }
            return byDiameter;
        }

        /// <summary>The entry's bar type; when the document has none, a copy of its first bar type made to the entry.</summary>
        public RebarBarType GetOrCreateBarType(BarEntry entry)
        {
            RebarBarType type = FindBarType(entry);
            if (type != null || entry == null || entry.GetDiameter() <= 0.0)
                return type;
            foreach (RebarBarType first in document.RebarBarTypes)
            {
                RebarBarType made = (RebarBarType)first.Duplicate(entry.GetName());
                double diameter = UnitConverter.ToRevit(entry.GetDiameter());
                made.get_Parameter(BuiltInParameter.REBAR_BAR_DIAMETER).Set(diameter);
                BarGeometry geometry = entry.GetGeometry(0);
                if (geometry != null && geometry.GetBendDiameter() > 0.0)
                {
                    made.get_Parameter(BuiltInParameter.REBAR_BAR_STIRRUP_DIAMETER).Set(UnitConverter.ToRevit(geometry.GetBendDiameter()));
                    made.get_Parameter(BuiltInParameter.REBAR_BAR_TIE_DIAMETER).Set(UnitConverter.ToRevit(geometry.GetBendDiameter()));
                }
                return made;
            }
            return null;
        }

        /// <summary>
        /// The hook type of the option's angle and style (by name first); when the document has
        /// none, a copy of one of its hook types made to the option. Null for no option or a zero
        /// angle (no hook).
        /// </summary>
        public RebarHookType GetOrCreateHookType(CoverOption option, RebarStyle style)
        {
            if (option == null || option.GetAngle() == 0.0)
                return null;
            RebarHookType byAngle = null, any = null;
            foreach (RebarHookType type in document.RebarHookTypes)
            {
                any = any ?? type;
                if (type.Style != style)
                    continue;
                if (type.Name == option.GetName())
                    return type;
                if (byAngle == null && Math.Abs(type.HookAngle - option.GetAngle()) < 1e-5)
                    byAngle = type;
            }
            if (byAngle != null || any == null)
                return byAngle;
            RebarHookType made = (RebarHookType)any.Duplicate(option.GetName());
            made.get_Parameter(BuiltInParameter.REBAR_HOOK_FACTOR).Set(option.GetAngle());
            Parameter extension = made.get_Parameter(BuiltInParameter.REBAR_HOOK_ORIENTATION);
            if (extension != null)
                extension.Set(option.GetLengthFactor());
            return made;
        }

        /// <summary>The document's shape a bar of these points would take (standard style, one per number of segments).</summary>
        public RebarShape CreateShape(double[] points, RebarBarType barType, RebarHookType startHook, RebarHookType endHook)
        {
            int segments = Math.Max(1, points.Length / 3 - 1);
            string name = "S" + segments.ToString("00");
            RebarShape standard = null;
            foreach (RebarShape shape in document.RebarShapes)
            {
                if (shape.Name == name)
                    return shape;
                if (standard == null && shape.RebarStyle == RebarStyle.Standard)
                    standard = shape;
            }
            return standard;
        }

        /// <summary>Keeps a bar shape for runs of copies along the normal; returns the id AddSpacing takes.</summary>
        public int CreateRebarSet(double[] points, double[] normal, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, HookEnd startEnd, HookEnd endEnd)
        {
            sets.Add(new RebarSet
            {
                Points = points,
                Normal = normal,
                BarType = barType,
                StartHook = Hook(startEnd, startHook, endHook),
                EndHook = Hook(endEnd, startHook, endHook)
            });
            return sets.Count - 1;
        }

        /// <summary>
        /// One rebar set of the kept shape: its first bar moved along the shape's normal onto the
        /// plane through points (x, y, z) normal to it, then count bars at the spacing along the
        /// normal.
        /// </summary>
        public bool AddSpacing(int setId, double[] points, double spacing, int count)
        {
            if (setId < 0 || setId >= sets.Count || points == null || points.Length < 3 || count < 1)
                return false;
            RebarSet set = sets[setId];
            double shift = 0.0;
            for (int i = 0; i < 3; i++)
                shift += (points[i] - set.Points[i]) * set.Normal[i];
            double[] moved = new double[set.Points.Length];
            for (int i = 0; i < moved.Length; i++)
                moved[i] = set.Points[i] + shift * set.Normal[i % 3];
            Rebar rebar = MakeRebar(moved, set.Normal, set.BarType, set.StartHook, set.EndHook);
            if (rebar == null)
                return false;
            if (count > 1)
            {
                rebar.SetLayoutRuleWithoutExaminingHost(RebarLayoutRule.NumberWithSpacing);
                rebar.get_Parameter(BuiltInParameter.REBAR_ELEM_QUANTITY_OF_BARS).Set(count);
                rebar.get_Parameter(BuiltInParameter.REBAR_ELEM_BAR_SPACING).Set(UnitConverter.ToRevit(spacing));
                rebar.ArrayLength = UnitConverter.ToRevit((count - 1) * spacing);
            }
            Step();
            return true;
        }

        /// <summary>One bar along the points; offset moves it along the normal first.</summary>
        public bool CreateRebar(double[] points, double[] normal, double offset, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, HookEnd startEnd, HookEnd endEnd)
        {
            double[] moved = points;
            if (offset != 0.0 && normal != null)
            {
                moved = new double[points.Length];
                for (int i = 0; i < points.Length; i++)
                    moved[i] = points[i] + offset * normal[i % 3];
            }
            Rebar rebar = MakeRebar(moved, normal, barType, Hook(startEnd, startHook, endHook), Hook(endEnd, startHook, endHook));
            Step();
            return rebar != null;
        }

        private static RebarHookType Hook(HookEnd end, RebarHookType startHook, RebarHookType endHook)
        {
            return end == HookEnd.Start ? startHook : end == HookEnd.End ? endHook : null;
        }

        private Rebar MakeRebar(double[] points, double[] normal, RebarBarType barType, RebarHookType startHook, RebarHookType endHook)
        {
            Element host = reference == null ? null : reference.GetRevitElement();
            if (host == null || barType == null || points == null || points.Length < 6 || normal == null)
                return null;
            TransformDbl frame = Frame();
            CurveArray curves = new CurveArray();
            XYZ previous = ToModel(points, 0, frame);
            for (int i = 3; i + 2 < points.Length; i += 3)
            {
                XYZ next = ToModel(points, i, frame);
                if (previous.Distance(next) > Tolerance)
                {
                    curves.Append(creation.NewLineBound(previous, next));
                    previous = next;
                }
            }
            double[] n = frame == null ? normal : GeometryMath.TransformVectorInverse(normal, frame);
            Rebar rebar = document.Create.NewRebar(RebarStyle.Standard, barType, startHook, endHook, host, new XYZ(n[0], n[1], n[2]), curves,
                RebarHookOrientation.Left, RebarHookOrientation.Left, true, true);
            if (rebar == null)
                AddError(ErrorKind.ShapeError, Texts.ErrorTypeReinfShape());
            else
                rebars.Add(rebar);
            return rebar;
        }

        /// <summary>The reference element's frame (metres), which the joint data is given in.</summary>
        private TransformDbl Frame()
        {
            REXElement element = reference == null ? null : reference.GetRexElement();
            return element == null ? null : element.dblTransform;
        }

        private XYZ ToModel(double[] points, int index, TransformDbl frame)
        {
            double[] p = new double[] { points[index], points[index + 1], points[index + 2] };
            if (frame != null)
                p = GeometryMath.InverseTransformPoint(p, frame);
            return new XYZ(UnitConverter.ToRevit(p[0]), UnitConverter.ToRevit(p[1]), UnitConverter.ToRevit(p[2]));
        }

        private void Step()
        {
            if (showProgress)
                ThisExtension.System.SystemBase.Tools.Prograss.Step();
        }

        private Autodesk.Revit.Elements.Material GetMaterial(RebarBarType barType)
        {
            if (barType == null)
                return null;
            ElementId id = GeometryMath.GetParameterElementId(barType, BuiltInParameter.REBAR_BAR_MATERIAL);
            return document.get_Element(ref id) as Autodesk.Revit.Elements.Material;
        }
    }
}
