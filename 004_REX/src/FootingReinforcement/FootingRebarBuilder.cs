using System;
using System.Collections.Generic;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Element = Autodesk.Revit.Element;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Structural.Enums;
using Autodesk.Revit.Symbols;
using REX.Common;

namespace FootingReinforcement
{
    /// <summary>
    /// Makes the footing's rebars in the host document: finds the host bar and hook types for the
    /// catalogue items, creates single bars and bar sets, and reports each rebar it makes through
    /// RebarProcessed. Points and lengths are in feet, as the host takes them.
    /// </summary>
    internal class FootingRebarBuilder : IOperationGuard
    {
        public delegate void RebarProcessedHandler(Rebar rebar);

        public event RebarProcessedHandler RebarProcessed;

        private const double Tolerance = 1E-06;

        private REXExtension extension;

        private Document document;

        private List<ExtensionRecord> records = new List<ExtensionRecord>();

        public FootingRebarBuilder(REXExtension extension, Document document)
        {
            this.extension = extension;
            this.document = document;
        }

        /// <summary>
        /// The host takes bars only when it has bar types.
        /// </summary>
        public bool CanProceed()
        {
            foreach (RebarBarType type in document.RebarBarTypes)
            {
                if (type != null)
                {
                    return true;
                }
            }
            records.Add(new ExtensionRecord(ValidationCode.InvalidShapeType, ""));
            return false;
        }

        /// <summary>
        /// The host bar type of the catalogue bar: by name, else the first of the same diameter;
        /// null when none fits.
        /// </summary>
        public RebarBarType MatchBar(RebarShapes.BarSize bar)
        {
            if (bar == null)
            {
                return null;
            }
            foreach (RebarBarType type in document.RebarBarTypes)
            {
                if (type.Name == bar.GetName())
                {
                    return type;
                }
            }
            foreach (RebarBarType type in document.RebarBarTypes)
            {
                if (Math.Abs(type.BarDiameter * FootingModel.FeetToMeters - bar.GetDiameter()) < Tolerance)
                {
                    return type;
                }
            }
            return null;
        }

        /// <summary>
        /// The host hook type of the catalogue hook for the bar style: by name, else the first with
        /// the same angle; null for no hook (angle 0) or when none fits.
        /// </summary>
        public RebarHookType MatchHook(Geometry.PolarVector hook, RebarStyle style)
        {
            if (hook == null)
            {
                return null;
            }
            foreach (RebarHookType type in document.RebarHookTypes)
            {
                if (type.Name == hook.GetName() && type.Style == style)
                {
                    return type;
                }
            }
            if (hook.GetAngle() <= Tolerance)
            {
                return null;
            }
            foreach (RebarHookType type in document.RebarHookTypes)
            {
                if (type.Style == style && Math.Abs(type.HookAngle - hook.GetAngle()) < 1E-04)
                {
                    return type;
                }
            }
            records.Add(new ExtensionRecord(ValidationCode.UnsupportedHookType, hook.GetName()));
            return null;
        }

        /// <summary>
        /// count bars along the points, laid out along normal at spacing; one bar when count is 1.
        /// A bar the host refuses is recorded and null is returned.
        /// </summary>
        public Rebar CreateSet(Element host, RebarStyle style, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, XYZ normal, IList<XYZ> points, bool closed, int count, double spacing)
        {
            CurveArray curves = new CurveArray();
            Autodesk.Revit.Creation.Application create = extension.Revit.CommandData().Application.Create;
            int segments = closed ? points.Count : points.Count - 1;
            for (int i = 0; i < segments; i++)
            {
                XYZ a = points[i];
                XYZ b = points[(i + 1) % points.Count];
                if (Math.Abs(a.X - b.X) + Math.Abs(a.Y - b.Y) + Math.Abs(a.Z - b.Z) > Tolerance)
                {
                    curves.Append(create.NewLineBound(a, b));
                }
            }
            Rebar rebar = document.Create.NewRebar(style, barType, startHook, endHook, host, normal, curves, RebarHookOrientation.Left, RebarHookOrientation.Left, true, true);
            if (rebar == null)
            {
                records.Add(new ExtensionRecord(ValidationCode.InvalidShapeType, barType == null ? "" : barType.Name));
                return null;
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
                    step.Set(spacing);
                }
                rebar.ArrayLength = (count - 1) * spacing;
            }
            if (RebarProcessed != null)
            {
                RebarProcessed(rebar);
            }
            return rebar;
        }

        public List<ExtensionRecord> GetRecords()
        {
            return records;
        }

        /// <summary>
        /// Forgets the records of the last run.
        /// </summary>
        public void Reset()
        {
            records.Clear();
        }
    }
}
