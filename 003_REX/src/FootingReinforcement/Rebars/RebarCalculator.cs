using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Structural.Enums;
using Autodesk.Revit.Symbols;
using Element = Autodesk.Revit.Element;
using REX.Common;

namespace FootingReinforcement
{
    internal delegate void RebarCreatedHandler(Rebar rebar);

    /// <summary>
    /// Reads the document's bar and hook types and creates the bars in every selected footing.
    /// Bar points come in the footing's own frame (X along the footing, Y across it, Z up) in
    /// metres; each footing places them with its own position. A bar given by CreateRebar or
    /// CreateWallRebar waits until its array call says where the set starts, how far its bars
    /// are apart and how many there are.
    /// </summary>
    internal class RebarCalculator : REXExtensionObject
    {
        private class PendingBar
        {
            public double[] Points;
            public double[] Normal;
            public RebarBarType BarType;
            public RebarHookType StartHook;
            public RebarHookType EndHook;
            public BarEndType StartEnd;
            public BarEndType EndEnd;
            public bool Closed;
        }

        private readonly Document document;
        private readonly Autodesk.Revit.Creation.Application creator;
        private FootingData footings;
        private readonly List<RebarBarType> barTypes = new List<RebarBarType>();
        private readonly List<RebarHookType> hookTypes = new List<RebarHookType>();
        private readonly List<Rebar> created = new List<Rebar>();
        private readonly List<PendingBar> pending = new List<PendingBar>();
        private readonly List<ErrorRecord> errors = new List<ErrorRecord>();

        public event RebarCreatedHandler RebarCreated;

        public RebarCalculator(REXExtension Extension)
            : base(Extension)
        {
            document = Extension.Revit.CommandData().Application.ActiveDocument;
            creator = Extension.Revit.CommandData().Application.Create;
        }

        public void SetFootingData(FootingData data)
        {
            footings = data;
        }

        /// <summary>Reads the bar and hook types anew; false (with an error) when the document has no bar type.</summary>
        public bool LoadBarTypes()
        {
            barTypes.Clear();
            hookTypes.Clear();
            errors.Clear();
            foreach (RebarBarType t in document.RebarBarTypes)
                barTypes.Add(t);
            foreach (RebarHookType h in document.RebarHookTypes)
                hookTypes.Add(h);
            if (barTypes.Count == 0)
                errors.Add(new ErrorRecord(ErrorCode.NoBarTypes, ""));
            return barTypes.Count > 0;
        }

        public ReadOnlyCollection<RebarBarType> GetBarTypes() { return barTypes.AsReadOnly(); }

        public ReadOnlyCollection<RebarHookType> GetHookTypes() { return hookTypes.AsReadOnly(); }

        public List<ErrorRecord> GetErrors() { return errors; }

        public ReadOnlyCollection<Rebar> GetAllRebars() { return created.AsReadOnly(); }

        public double GetBarDiameter(RebarBarType type) { return RebarLibrary.BarDiameter(type); }

        public double GetBendDiameter(RebarBarType type) { return RebarLibrary.BendDiameter(type, false); }

        /// <summary>Bend diameter for bars of the given style: stirrups and ties bend tighter.</summary>
        public double GetBendLength(RebarBarType type, RebarStyle style)
        {
            return RebarLibrary.BendDiameter(type, style == RebarStyle.StirrupTie);
        }

        public SteelMaterial GetSteel(RebarBarType type) { return RebarLibrary.Steel(document, type); }

        public string GetSteelName(RebarBarType type)
        {
            SteelMaterial steel = GetSteel(type);
            return steel == null ? "" : steel.GetName();
        }

        /// <summary>The code shown for a bar: its steel, or its type name when it has none.</summary>
        public string GetBarCode(RebarBarType type)
        {
            string steel = GetSteelName(type);
            return steel != "" ? steel : (type == null ? "" : type.Name);
        }

        public double GetHookAngle(RebarHookType hook) { return RebarLibrary.HookAngle(hook); }

        public double GetHookLengthFactor(RebarHookType hook) { return RebarLibrary.HookLengthFactor(hook); }

        /// <summary>Hook length of the bar type with that hook, in bar diameters.</summary>
        public double GetHookLengthRatio(RebarBarType type, RebarHookType hook)
        {
            double diameter = GetBarDiameter(type);
            if (diameter == 0)
                return 0.0;
            return type.get_HookLength(hook) * UnitConverter.MetresPerFoot / diameter;
        }

        public RebarStyle GetRebarStyle(RebarHookType hook)
        {
            return RebarLibrary.HookStyle(hook);
        }

        /// <summary>The bar type of that name, or else the one of that diameter; null when none fits.</summary>
        public RebarBarType GetBarType(BarDiameterItem item)
        {
            if (item == null)
                return null;
            foreach (RebarBarType t in barTypes)
                if (t.Name == item.GetName())
                    return t;
            foreach (RebarBarType t in barTypes)
                if (System.Math.Abs(GetBarDiameter(t) - item.GetDiameter()) < 0.000001)
                    return t;
            return null;
        }

        /// <summary>
        /// The hook type of that name, or else one of that angle and style. An angle of 0 (the
        /// "no hook" entry) gives null.
        /// </summary>
        public RebarHookType GetHookType(Angle angle, RebarStyle style)
        {
            if (angle == null || angle.GetAngle() == 0.0)
                return null;
            foreach (RebarHookType h in hookTypes)
                if (h.Name == angle.GetName())
                    return h;
            foreach (RebarHookType h in hookTypes)
                if (System.Math.Abs(GetHookAngle(h) - angle.GetAngle()) < 0.00001 && GetRebarStyle(h) == style)
                    return h;
            return null;
        }

        /// <summary>Starts a creation: the bars of an earlier one are forgotten.</summary>
        public void BeginCreation(bool showProgress)
        {
            created.Clear();
            pending.Clear();
        }

        public void Finish()
        {
            pending.Clear();
        }

        /// <summary>An open bar along the points; its normal is the direction the set is laid out in.</summary>
        public int CreateRebar(double[] points, double[] normal, RebarBarType barType, RebarHookType startHook, RebarHookType endHook,
            BarEndType startEnd, BarEndType endEnd)
        {
            return AddPending(points, normal, barType, startHook, endHook, startEnd, endEnd, false);
        }

        /// <summary>A closed bar (stirrup) round the points.</summary>
        public int CreateWallRebar(double[] points, double[] normal, RebarBarType barType, RebarHookType startHook, RebarHookType endHook,
            BarEndType startEnd, BarEndType endEnd)
        {
            return AddPending(points, normal, barType, startHook, endHook, startEnd, endEnd, true);
        }

        public bool CreateRebarArray(int index, double start, double spacing, int number)
        {
            return CreateSet(index, start, spacing, number);
        }

        public bool CreateWallRebarArray(int index, double start, double spacing, int number)
        {
            return CreateSet(index, start, spacing, number);
        }

        /// <summary>A single bar in every footing, its plane normal to normal, moved by offset along it.</summary>
        public bool CreateStirrup(double[] points, double[] normal, double offset, RebarBarType barType, RebarHookType startHook,
            RebarHookType endHook, BarEndType startEnd, BarEndType endEnd)
        {
            int index = AddPending(points, normal, barType, startHook, endHook, startEnd, endEnd, false);
            return CreateSet(index, offset, 0.0, 1);
        }

        /// <summary>Length of the bar along its points plus its hooks, in metres.</summary>
        public double MeasureRebar(double[] points, RebarBarType barType, RebarHookType startHook, RebarHookType endHook)
        {
            double length = 0.0;
            for (int i = 3; i + 2 < points.Length; i += 3)
            {
                double dx = points[i] - points[i - 3];
                double dy = points[i + 1] - points[i - 2];
                double dz = points[i + 2] - points[i - 1];
                length += System.Math.Sqrt(dx * dx + dy * dy + dz * dz);
            }
            if (barType != null)
            {
                if (startHook != null)
                    length += barType.get_HookLength(startHook) * UnitConverter.MetresPerFoot;
                if (endHook != null)
                    length += barType.get_HookLength(endHook) * UnitConverter.MetresPerFoot;
            }
            return length;
        }

        private int AddPending(double[] points, double[] normal, RebarBarType barType, RebarHookType startHook, RebarHookType endHook,
            BarEndType startEnd, BarEndType endEnd, bool closed)
        {
            PendingBar bar = new PendingBar();
            bar.Points = (double[])points.Clone();
            bar.Normal = (double[])normal.Clone();
            bar.BarType = barType;
            bar.StartHook = startHook;
            bar.EndHook = endHook;
            bar.StartEnd = startEnd;
            bar.EndEnd = endEnd;
            bar.Closed = closed;
            pending.Add(bar);
            return pending.Count - 1;
        }

        /// <summary>
        /// Creates the waiting bar in every footing: its first bar start along the normal, then
        /// number bars spacing apart. False when the bar cannot be made in some footing.
        /// </summary>
        private bool CreateSet(int index, double start, double spacing, int number)
        {
            if (index < 0 || index >= pending.Count || footings == null || number < 1)
                return false;
            PendingBar bar = pending[index];
            if (bar.BarType == null)
            {
                errors.Add(new ErrorRecord(ErrorCode.NoBarTypes, ""));
                return false;
            }
            double[] unit = App.Geometry.GeometryMath.Normalize(bar.Normal);
            bool ok = true;
            for (int f = 0; f < footings.FootingCount(); f++)
            {
                Element host = footings.GetFooting(f);
                REX.Common.Revit.Geometry.TransformDbl frame = footings.GetFootingFrame(f);
                if (frame == null)
                {
                    ok = false;
                    continue;
                }
                CurveArray curves = new CurveArray();
                int count = bar.Points.Length / 3;
                int segments = bar.Closed ? count : count - 1;
                for (int i = 0; i < segments; i++)
                {
                    XYZ a = ToModel(bar.Points, i, unit, start, frame);
                    XYZ b = ToModel(bar.Points, (i + 1) % count, unit, start, frame);
                    if (a.Distance(b) > 1e-9)
                        curves.Append(creator.NewLineBound(a, b));
                }
                double[] n = App.Geometry.GeometryMath.TransformVector(unit, frame);
                RebarStyle style = bar.Closed ? RebarStyle.StirrupTie : GetRebarStyle(bar.StartHook ?? bar.EndHook);
                Rebar rebar = document.Create.NewRebar(style, bar.BarType, bar.StartHook, bar.EndHook, host, new XYZ(n[0], n[1], n[2]),
                    curves, Orientation(bar.StartEnd), Orientation(bar.EndEnd), true, true);
                if (rebar == null)
                {
                    errors.Add(new ErrorRecord(ErrorCode.RebarNotCreated, host.Name));
                    ok = false;
                    continue;
                }
                if (number > 1)
                {
                    App.Geometry.GeometryMath.SetParameterValue(rebar, BuiltInParameter.REBAR_SHAPE_DRIVER, (int)RebarLayoutRule.NumberWithSpacing);
                    App.Geometry.GeometryMath.SetParameterValue(rebar, BuiltInParameter.REBAR_ARRAY_SPACING, UnitConverter.ToHostLength(spacing));
                    App.Geometry.GeometryMath.SetParameterValue(rebar, BuiltInParameter.REBAR_ARRAY_QUANTITY, number);
                }
                created.Add(rebar);
                if (RebarCreated != null)
                    RebarCreated(rebar);
            }
            return ok;
        }

        /// <summary>Point i of the bar, moved by start along the unit normal, in model feet.</summary>
        private static XYZ ToModel(double[] points, int i, double[] unit, double start, REX.Common.Revit.Geometry.TransformDbl frame)
        {
            double[] p = new double[] { points[3 * i] + unit[0] * start, points[3 * i + 1] + unit[1] * start, points[3 * i + 2] + unit[2] * start };
            double[] m = App.Geometry.GeometryMath.TransformPoint(p, frame);
            return new XYZ(UnitConverter.ToHostLength(m[0]), UnitConverter.ToHostLength(m[1]), UnitConverter.ToHostLength(m[2]));
        }

        private static RebarHookOrientation Orientation(BarEndType end)
        {
            return end == BarEndType.Right || end == BarEndType.Outer ? RebarHookOrientation.Right : RebarHookOrientation.Left;
        }
    }
}
