// Stand-in for the CAD host API (not the real program): namespace HostApi.Symbols — types the
// document offers: family types, wall and floor types, rebar bar, hook, cover and shape types.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Structural.Enums;

namespace Autodesk.Revit.Symbols
{
    public class FamilySymbol : Symbol
    {
        internal FamilySymbol() { }
        public Family Family { get; internal set; }
    }

    public class WallType : Symbol
    {
        internal WallType() { }
        public CompoundStructure CompoundStructure { get; internal set; }
    }

    public class FloorType : Symbol
    {
        internal FloorType() { }
        public CompoundStructure CompoundStructure { get; internal set; }
    }

    internal class ContFootingType : Symbol { }

    /// <summary>A bar type: diameter (feet), and per hook type whether it may be used and its length.</summary>
    public class RebarBarType : Symbol
    {
        private readonly Dictionary<int, double> hookLengths = new Dictionary<int, double>();
        private readonly Dictionary<int, bool> hookPermissions = new Dictionary<int, bool>();
        internal RebarBarType() { }

        public double BarDiameter
        {
            get { Parameter p = get_Parameter(Autodesk.Revit.Parameters.BuiltInParameter.REBAR_BAR_DIAMETER); return p == null ? 0 : p.AsDouble(); }
        }

        /// <summary>The hook length set for the hook type; without one, 12 bar diameters.</summary>
        public double get_HookLength(RebarHookType hook)
        {
            double l;
            return hook != null && hookLengths.TryGetValue(hook.Id.Value, out l) ? l : 12 * BarDiameter;
        }
        public void set_HookLength(RebarHookType hook, double length) { hookLengths[hook.Id.Value] = length; Changed(); }
        public void set_HookPermission(RebarHookType hook, bool allowed) { hookPermissions[hook.Id.Value] = allowed; Changed(); }
    }

    /// <summary>A hook type: bend angle (radians), style and the extension multiplier (in bar diameters).</summary>
    public class RebarHookType : Symbol
    {
        internal RebarHookType() { }
        public double HookAngle
        {
            get { Parameter p = get_Parameter(Autodesk.Revit.Parameters.BuiltInParameter.REBAR_HOOK_FACTOR); return p == null ? 0 : p.AsDouble(); }
        }
        public RebarStyle Style { get; internal set; }
    }

    /// <summary>A cover type: a named cover distance (feet).</summary>
    public class RebarCoverType : Symbol
    {
        internal RebarCoverType() { }
        public double CoverDistance { get; set; }
    }

    /// <summary>A rebar shape: its style (standard or stirrup/tie).</summary>
    public class RebarShape : Symbol
    {
        internal RebarShape() { }
        public RebarStyle RebarStyle { get; internal set; }
    }

    /// <summary>Base of the typed symbol sets the document offers.</summary>
    public class SymbolSet<T> : IEnumerable where T : Symbol
    {
        private readonly List<T> items;
        internal SymbolSet(IEnumerable<T> items) { this.items = new List<T>(items); }
        public int Size { get { return items.Count; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class RebarBarTypeSet : SymbolSet<RebarBarType> { internal RebarBarTypeSet(IEnumerable<RebarBarType> i) : base(i) { } }
    public class RebarHookTypeSet : SymbolSet<RebarHookType> { internal RebarHookTypeSet(IEnumerable<RebarHookType> i) : base(i) { } }
    public class RebarCoverTypeSet : SymbolSet<RebarCoverType> { internal RebarCoverTypeSet(IEnumerable<RebarCoverType> i) : base(i) { } }
    public class RebarShapeSet : SymbolSet<RebarShape> { internal RebarShapeSet(IEnumerable<RebarShape> i) : base(i) { } }
}

namespace Autodesk.Revit
{
    /// <summary>The layers of a wall or floor type.</summary>
    public class CompoundStructure
    {
        private readonly CompoundStructureLayerArray layers = new CompoundStructureLayerArray();
        internal CompoundStructure() { }
        public CompoundStructureLayerArray Layers { get { return layers; } }
    }

    public class CompoundStructureLayerArray : IEnumerable
    {
        private readonly List<CompoundStructureLayer> items = new List<CompoundStructureLayer>();
        public int Size { get { return items.Count; } }
        internal CompoundStructureLayerArray() { }
        public CompoundStructureLayer this[int index] { get { return items[index]; } }
        internal void Append(CompoundStructureLayer layer) { items.Add(layer); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class CompoundStructureLayer
    {
        internal CompoundStructureLayer() { }
        public CompoundStructureLayerFunction Function { get; internal set; }
        public double Thickness { get; internal set; }
    }

    public enum CompoundStructureLayerFunction { Structure }
}
