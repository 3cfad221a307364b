using System.Collections.Generic;
using App.Geometry;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Symbols;

namespace RebarCore
{
    /// <summary>
    /// The generator's calls that take the CAD host's bar and hook types: each reads the types as
    /// a bar size and hooks and stores or places the bars as the calls on bar sizes do.
    /// </summary>
    internal partial class RebarGenerator
    {
        /// <summary>
        /// Adds a path along the points (double[]) to the list of bar paths.
        /// </summary>
        public virtual int AddBarPaths(double[] ctLine, double[] axis, RebarBarType barType,
            RebarHookType startHook, RebarHookType endHook, HookEnd IsStart, HookEnd IsEnd)
        {
            return AddTypedPath(m_BarPaths, GeometryMath.ToXYZArray(ctLine), GeometryMath.ToXYZArray(axis)[0], barType, startHook, endHook, IsStart, IsEnd, true);
        }

        public virtual int AddBarPathsFromArray(XYZArray ctLine, XYZ axis, RebarBarType barType,
            RebarHookType startHook, RebarHookType endHook, HookEnd IsStart, HookEnd IsEnd)
        {
            return AddTypedPath(m_BarPaths, ctLine, axis, barType, startHook, endHook, IsStart, IsEnd, true);
        }

        /// <summary>
        /// Adds a path along the points (double[]) to the list of straight paths.
        /// </summary>
        public virtual int AddStraightPaths(double[] ctLine, double[] axis, RebarBarType barType,
            RebarHookType startHook, RebarHookType endHook, HookEnd IsStart, HookEnd IsEnd)
        {
            return AddTypedPath(m_StraightPaths, GeometryMath.ToXYZArray(ctLine), GeometryMath.ToXYZArray(axis)[0], barType, startHook, endHook, IsStart, IsEnd, false);
        }

        public virtual int AddStraightPathsFromArray(XYZArray ctLine, XYZ axis, RebarBarType barType,
            RebarHookType startHook, RebarHookType endHook, HookEnd IsStart, HookEnd IsEnd)
        {
            return AddTypedPath(m_StraightPaths, ctLine, axis, barType, startHook, endHook, IsStart, IsEnd, false);
        }

        /// <summary>
        /// Adds a path of bars turned about a centre (XYZ) to the list of bar paths.
        /// </summary>
        public virtual int cSqcW4SQOT(XYZ center, double startAngle, double endAngle, double radius, XYZ normal,
            RebarBarType barType, RebarHookType startHook, RebarHookType endHook, HookEnd IsStart, HookEnd IsEnd)
        {
            return AddArcBarPathsFromPoint(center, startAngle, endAngle, radius, normal, ToBarGroup(barType),
                ToHookOption(startHook), ToHookOption(endHook), IsStart, IsEnd, ToBarEnd(barType));
        }

        /// <summary>
        /// Places a bar along an arc about the centre (XYZ) in the host.
        /// </summary>
        public virtual bool __ne3419427e3fa8138c7a8598f(Autodesk.Revit.Element host, XYZ center, XYZ normal, double radius, double startAngle, double endAngle, ArcOrientation position,
            RebarBarType barType, RebarHookType startHook, RebarHookType endHook, HookEnd isStart_left, HookEnd isStart_right)
        {
            return CreateArcRebar(host, center, normal, radius, startAngle, endAngle, position, ToBarGroup(barType),
                ToHookOption(startHook), ToHookOption(endHook), isStart_left, isStart_right, ToBarEnd(barType));
        }

        /// <summary>
        /// Places a bar along the points (XYZArray) in the host.
        /// </summary>
        public virtual bool K6Hc3tKVad(Autodesk.Revit.Element host, XYZArray points, XYZ normal,
            RebarBarType barType, RebarHookType startHook, RebarHookType endHook, HookEnd isStart_left, HookEnd isStart_right)
        {
            return CreateFreeRebar(host, points, normal, ToBarGroup(barType), ToHookOption(startHook), ToHookOption(endHook),
                isStart_left, isStart_right, ToBarEnd(barType));
        }

        /// <summary>
        /// Places a round bar of the radius about the centre (XYZ) in the host.
        /// </summary>
        public virtual bool K6Hc3tKVad(Autodesk.Revit.Element host, XYZ center, double radius, XYZ normal,
            RebarBarType barType, RebarHookType startHook, RebarHookType endHook, HookEnd isStart_left, HookEnd isStart_right)
        {
            return CreateFreeRebar(host, center, radius, normal, ToBarGroup(barType), ToHookOption(startHook), ToHookOption(endHook),
                isStart_left, isStart_right, ToBarEnd(barType));
        }

        /// <summary>
        /// Places area reinforcement over the outline (XYZArray) in the host: layer 1 of the first
        /// bar type at offsetA, layer 2 of the second at offsetB, both again on the other face
        /// when countBars is 2.
        /// </summary>
        public virtual bool sftcO5cShX(Autodesk.Revit.Element host, XYZArray axis_A, XYZ axis_Slope, double offsetA, double offsetB,
            RebarBarType barType, RebarBarType barType2, RebarHookType start, RebarHookType end, int countBars)
        {
            RebarHooks2.RebarHookSet _info = new RebarHooks2.RebarHookSet();
            _info.HookOrientation = HookOrientationKind.Straight;
            _info.Normal = axis_Slope;
            _info.Points = TransformPoints(axis_A);
            _info.BarTypes = new RebarBarType[] { barType, barType2 };
            _info.HookTypes = new RebarHookType[] { start, end };
            _info.BarInfos = new HookAngleOption[] { ToHookOption(start), ToHookOption(end) };
            _info.Segments = new BarGroup[] { ToBarGroup(barType), ToBarGroup(barType2) };
            _info.Groups = new BarEnd[] { ToBarEnd(barType), ToBarEnd(barType2) };
            _info.HostElement = host;
            return PlaceAreaReinforcement(_info, ConversionHelper.ToInternalLength(ThisContext, offsetA), ConversionHelper.ToInternalLength(ThisContext, offsetB), countBars);
        }

        /// <summary>
        /// Places a stored bar path as a set laid from the offset against the path normal.
        /// </summary>
        public virtual bool gvkcdIt1sN(int index, Autodesk.Revit.Element host, double offset, double spacing, int count)
        {
            return CreateBarPathRebar(index, host, ReversedOffset(offset, spacing, count), spacing, count);
        }

        public virtual bool kMAcUMhZO3(int index, Autodesk.Revit.Element host, XYZ origin, double radius, double offset, double spacing, int count, ArcOrientation position)
        {
            return CreateBarPathRebarSet(index, host, origin, radius, ReversedOffset(offset, spacing, count), spacing, count, position);
        }

        /// <summary>
        /// Places a stored straight path as a set laid from the offset against the path normal.
        /// </summary>
        public virtual bool ZDhckj9GEU(int index, Autodesk.Revit.Element host, double offset, double spacing, int count)
        {
            return CreateStraightRebar(index, host, ReversedOffset(offset, spacing, count), spacing, count);
        }

        public virtual bool HrBcHYmMGv(int index, Autodesk.Revit.Element host, XYZ origin, double radius, double offset, double spacing, int count, ArcOrientation position)
        {
            return CreateStraightRebarSet(index, host, origin, radius, ReversedOffset(offset, spacing, count), spacing, count, position);
        }

        /// <summary>
        /// A set of count bars at spacing, laid back from offset, starts count - 1 spacings lower.
        /// For example offset 1.0, spacing 0.2 and 4 bars start at 0.4.
        /// </summary>
        private static double ReversedOffset(double offset, double spacing, int count)
        {
            return offset - spacing * (count - 1);
        }

        private int AddTypedPath(List<RebarHooks2.RebarHookSet> paths, XYZArray ctLine, XYZ axis, RebarBarType barType,
            RebarHookType startHook, RebarHookType endHook, HookEnd IsStart, HookEnd IsEnd, bool isEnabled)
        {
            RebarHooks2.RebarHookSet _item = new RebarHooks2.RebarHookSet();
            _item.HookOrientation = HookOrientationKind.Straight;
            _item.Normal = axis;
            _item.Points = TransformPoints(ctLine);
            _item.BarTypes = new RebarBarType[] { barType };
            _item.HookTypes = new RebarHookType[] { startHook, endHook };
            _item.HookFlags = new HookEnd[] { IsStart, IsEnd };
            _item.BarInfos = new HookAngleOption[] { ToHookOption(startHook), ToHookOption(endHook) };
            _item.HookTypes2 = new HookEnd[] { IsStart, IsEnd };
            _item.Segments = new BarGroup[] { ToBarGroup(barType) };
            _item.Groups = new BarEnd[] { ToBarEnd(barType) };
            _item.IsEnabled = isEnabled;
            paths.Add(_item);
            return paths.Count - 1;
        }
    }
}
