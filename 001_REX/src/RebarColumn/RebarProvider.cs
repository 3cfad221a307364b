using System;
using System.Collections.Generic;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Element = Autodesk.Revit.Element;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Structural.Enums;
using Autodesk.Revit.Symbols;
using BarCountItems;
using BarLayers;
using ColumnEntries;
using ColumnStatus;
using REX.Common;

namespace RebarColumn
{
    /// <summary>
    /// Makes the module's rebars in the CAD host document: finds the bar and hook types the data
    /// names, creates single bars and stirrup sets on a column, and deletes the rebars of an
    /// earlier run. Each rebar made is reported through RebarCreated.
    /// </summary>
    internal class RebarProvider : FeatureGate
    {
        public delegate void RebarCreatedHandler(Rebar rebar);

        /// <summary>
        /// Raised for every rebar created.
        /// </summary>
        public event RebarCreatedHandler RebarCreated;

        private const double Tolerance = 1e-6;
        private readonly REXExtension extension;
        private readonly Document document;
        private readonly List<RebarBarType> barTypes = new List<RebarBarType>();
        private readonly List<RebarHookType> hookTypes = new List<RebarHookType>();
        private readonly List<RebarCoverType> coverTypes = new List<RebarCoverType>();
        private readonly List<ExtensionEntry> entries = new List<ExtensionEntry>();
        private readonly List<Rebar> created = new List<Rebar>();

        public RebarProvider(REXExtension extension, Document document)
        {
            this.extension = extension;
            this.document = document;
        }

        /// <summary>
        /// Reads the document's bar, hook and cover types. Without bar types, or without a
        /// standard hook type, a hook error is recorded and the host cannot take the rebars.
        /// </summary>
        public bool Initialize()
        {
            barTypes.Clear();
            hookTypes.Clear();
            coverTypes.Clear();
            entries.Clear();
            bool standardHook = false;
            foreach (RebarBarType t in document.RebarBarTypes)
                if (t != null)
                    barTypes.Add(t);
            foreach (RebarHookType t in document.RebarHookTypes)
            {
                if (t == null)
                    continue;
                hookTypes.Add(t);
                if (RebarCatalog.GetStyle(t) == RebarStyle.Standard)
                    standardHook = true;
            }
            foreach (RebarCoverType t in document.RebarCoverTypes)
                if (t != null)
                    coverTypes.Add(t);
            if (barTypes.Count == 0 || !standardHook)
                entries.Add(new ExtensionEntry(EntryStatus.HookTypeError, ""));
            return barTypes.Count > 0 && standardHook;
        }

        public override bool IsAvailable()
        {
            return Initialize();
        }

        public List<ExtensionEntry> GetEntries()
        {
            return new List<ExtensionEntry>(entries);
        }

        public IList<RebarBarType> BarTypes { get { return barTypes; } }

        public IList<RebarHookType> HookTypes { get { return hookTypes; } }

        public IList<RebarCoverType> CoverTypes { get { return coverTypes; } }

        /// <summary>
        /// The rebars made since the last Restore.
        /// </summary>
        public IList<Rebar> Created { get { return created; } }

        /// <summary>
        /// Bar type by name, else the first of the same diameter (metres); null when none.
        /// </summary>
        public RebarBarType FindBarType(LayerGroup barType)
        {
            if (barType == null)
                return null;
            if (barTypes.Count == 0)
                Initialize();
            foreach (RebarBarType t in barTypes)
                if (t.Name == barType.GetName())
                    return t;
            foreach (RebarBarType t in barTypes)
                if (Math.Abs(RebarCatalog.GetBarType(document, t).GetDiameter() - barType.GetDiameter()) < Tolerance)
                    return t;
            return null;
        }

        /// <summary>
        /// Hook type by name and style, else the first of that style with the same angle; null for
        /// no hook (angle 0) or when none fits.
        /// </summary>
        public RebarHookType FindHookType(BarItem hook, RebarStyle style)
        {
            if (hook == null)
                return null;
            if (hookTypes.Count == 0)
                Initialize();
            foreach (RebarHookType t in hookTypes)
                if (t.Name == hook.GetName() && RebarCatalog.GetStyle(t) == style)
                    return t;
            if (hook.GetAngle() <= Tolerance)
                return null;
            foreach (RebarHookType t in hookTypes)
                if (RebarCatalog.GetStyle(t) == style && Math.Abs(RebarCatalog.GetHook(t).GetAngle() - hook.GetAngle()) < 1e-4)
                    return t;
            return null;
        }

        /// <summary>
        /// A single bar along the points (feet) on the host, bent in the plane normal to normal.
        /// </summary>
        public Rebar CreateBar(Element host, RebarStyle style, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, XYZ normal, IList<XYZ> points, bool closed)
        {
            CurveArray curves = new CurveArray();
            Autodesk.Revit.Creation.Application create = extension.Revit.CommandData().Application.Create;
            int count = closed ? points.Count : points.Count - 1;
            for (int i = 0; i < count; i++)
            {
                XYZ a = points[i];
                XYZ b = points[(i + 1) % points.Count];
                if (Math.Abs(a.X - b.X) + Math.Abs(a.Y - b.Y) + Math.Abs(a.Z - b.Z) > Tolerance)
                    curves.Append(create.NewLineBound(a, b));
            }
            Rebar rebar = document.Create.NewRebar(style, barType, startHook, endHook, host, normal, curves,
                RebarHookOrientation.Left, RebarHookOrientation.Left, true, true);
            if (rebar != null)
            {
                created.Add(rebar);
                if (RebarCreated != null)
                    RebarCreated(rebar);
            }
            return rebar;
        }

        /// <summary>
        /// A set of count bars along the normal at the given spacing (feet).
        /// </summary>
        public Rebar CreateSet(Element host, RebarStyle style, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, XYZ normal, IList<XYZ> points, bool closed, int count, double spacing)
        {
            Rebar rebar = CreateBar(host, style, barType, startHook, endHook, normal, points, closed);
            if (rebar != null && count > 1)
            {
                rebar.SetLayoutRuleWithoutExaminingHost(RebarLayoutRule.NumberWithSpacing);
                rebar.get_Parameter(BuiltInParameter.REBAR_ELEM_QUANTITY_OF_BARS).Set(count);
                rebar.get_Parameter(BuiltInParameter.REBAR_ELEM_BAR_SPACING).Set(spacing);
            }
            return rebar;
        }

        /// <summary>
        /// Deletes the rebars with these ids that stand on one of the hosts; returns how many.
        /// </summary>
        public int Delete(IEnumerable<int> ids, ICollection<int> hostIds)
        {
            int count = 0;
            foreach (int value in ids)
            {
                ElementId id = new ElementId(value);
                Rebar rebar = document.get_Element(ref id) as Rebar;
                if (rebar == null || rebar.Host == null || !hostIds.Contains(rebar.Host.Id.Value))
                    continue;
                document.Delete(rebar);
                count++;
            }
            return count;
        }

        /// <summary>
        /// Forgets the rebars and entries of the last run, so the next run starts clean.
        /// </summary>
        public void Restore()
        {
            created.Clear();
            entries.Clear();
        }
    }
}
