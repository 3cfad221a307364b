// Stand-in for the CAD host API (not the real program): namespace HostApi.Elements — the element
// kinds the parts read (instances, walls, floors, openings, footings, groups, materials) and the
// reinforcement they create.
using System;
using System.Collections.Generic;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Structural;
using Autodesk.Revit.Symbols;
using StructuralMaterial = Autodesk.Revit.Structural.Enums.Material;
using StructuralType = Autodesk.Revit.Structural.Enums.StructuralType;
using BIP = Autodesk.Revit.Parameters.BuiltInParameter;

namespace Autodesk.Revit.Elements
{
    /// <summary>Project information: carries the project-wide shared parameters.</summary>
    internal class ProjectInfo : Element { }

    public class Level : Element
    {
        internal Level() { }
        public double Elevation { get; internal set; }
    }

    /// <summary>A placed family: column, beam, footing, pile, pile cap.</summary>
    public class FamilyInstance : Element
    {
        private readonly ElementSet subComponents = new ElementSet();

        internal FamilyInstance() { }
        public FamilySymbol Symbol { get { return ObjectType as FamilySymbol; } internal set { ObjectType = value; } }
        public StructuralType StructuralType { get; internal set; }
        public StructuralMaterial Material { get; internal set; }
        public bool IsSlantedColumn { get { return false; } }
        public FamilyInstance SuperComponent { get; internal set; }
        /// <summary>The instances nested in this one; null when it has none (as the parts test it).</summary>
        public ElementSet SubComponents { get { return subComponents.Size == 0 ? null : subComponents; } }
        internal ElementSet SubComponentSet { get { return subComponents; } }
        public AnalyticalModel AnalyticalModel { get { return Shape == null ? null : Shape.Analytical(this); } }
    }

    public class FamilyBase : Element { internal FamilyBase() { } }

    /// <summary>A loaded family; its nested instances form its own document (EditFamily).</summary>
    public class Family : FamilyBase
    {
        internal readonly List<Element> NestedInstances = new List<Element>();
        internal Family() { }
    }

    public class Wall : Element
    {
        internal Wall() { }
        public WallType WallType { get { return ObjectType as WallType; } internal set { ObjectType = value; } }
        public AnalyticalModel AnalyticalModel { get { return Shape == null ? null : Shape.Analytical(this); } }
    }

    public class Floor : Element
    {
        internal Floor() { }
        public FloorType FloorType { get { return ObjectType as FloorType; } internal set { ObjectType = value; } }
        public AnalyticalModel AnalyticalModel { get { return Shape == null ? null : Shape.Analytical(this); } }
    }

    /// <summary>A continuous footing under a wall.</summary>
    public class ContFooting : Element
    {
        internal ContFooting() { }
        internal Element Wall { get; set; }
        public AnalyticalModel AnalyticalModel { get { return Shape == null ? null : Shape.Analytical(this); } }
    }

    /// <summary>An opening cut in a wall or floor.</summary>
    public class Opening : Element
    {
        private readonly CurveArray boundary = new CurveArray();
        internal Opening() { }
        public Element Host { get; internal set; }
        /// <summary>Two corners (bottom-left, top-right) of a rectangular opening; null for other outlines.</summary>
        public XYZArray BoundaryRect { get; internal set; }
        public CurveArray BoundaryCurves { get { return boundary; } }
    }

    /// <summary>A named set of elements.</summary>
    public class Group : Element
    {
        private readonly ElementSet members = new ElementSet();
        internal Group() { }
        public ElementSet Members { get { return members; } }
    }

    public class Sketch : Element
    {
        private readonly CurveArrArray profile = new CurveArrArray();
        internal Sketch() { }
        public CurveArrArray Profile { get { return profile; } }
    }

    public class View : Element { internal View() { } }

    public class Material : Element
    {
        internal Material() { }
        public Color Color { get; set; }
        public int Shininess { get; set; }
        public int Smoothness { get; set; }
        public int Transparency { get; set; }
    }

    public class MaterialConcrete : Material
    {
        internal MaterialConcrete() { }
        public Enums.MaterialBehaviourType Behavior { get; set; }
        public double PoissonModulusX { get; set; }
        public double ThermalExpansionCoefficientX { get; set; }
    }

    public class MaterialSteel : Material
    {
        internal MaterialSteel() { }
        public Enums.MaterialBehaviourType Behavior { get; set; }
        public double PoissonModulusX { get; set; }
        public double ReductionFactor { get; set; }
        public double ThermalExpansionCoefficientX { get; set; }
    }

    /// <summary>A rebar set: bar type, hooks at both ends, the bar's curves and its layout. The layout
    /// (rule, number of bars, spacing) lives in the set's parameters, as the parts write it.</summary>
    public class Rebar : Element
    {
        internal readonly List<Curve> curves = new List<Curve>();
        internal XYZ Normal = new XYZ(0, 0, 1);
        private double arrayLength;
        internal Rebar() { }

        public Element Host { get; internal set; }
        public RebarBarType BarType { get { return ObjectType as RebarBarType; } set { ObjectType = value; Changed(); } }
        public RebarShape RebarShape { get; internal set; }
        internal RebarHookType StartHook { get; set; }
        internal RebarHookType EndHook { get; set; }
        internal Structural.Enums.RebarHookOrientation StartHookOrientation { get; set; }
        internal Structural.Enums.RebarHookOrientation EndHookOrientation { get; set; }

        internal Structural.Enums.RebarLayoutRule LayoutRule { get { return (Structural.Enums.RebarLayoutRule)Int(BIP.REBAR_ELEM_LAYOUT_RULE); } }
        internal int NumberOfBars { get { return Math.Max(1, Int(BIP.REBAR_ELEM_QUANTITY_OF_BARS)); } }
        internal double Spacing { get { Parameter p = get_Parameter(BIP.REBAR_ELEM_BAR_SPACING); return p == null ? 0 : p.AsDouble(); } }
        private int Int(BIP id) { Parameter p = get_Parameter(id); return p == null ? 0 : p.AsInteger(); }

        /// <summary>Length of the set along its normal: with number and spacing given it is (n - 1) × spacing,
        /// signed as last set (a negative length lays the bars against the normal).</summary>
        public double ArrayLength
        {
            get
            {
                if (LayoutRule == Structural.Enums.RebarLayoutRule.NumberWithSpacing)
                    return (arrayLength < 0 ? -1 : 1) * (NumberOfBars - 1) * Spacing;
                return LayoutRule == Structural.Enums.RebarLayoutRule.Single ? 0 : arrayLength;
            }
            set { arrayLength = value; Changed(); }
        }

        /// <summary>The line along which the set is laid out: from the first bar's start, along the normal.</summary>
        public Curve DistributionPath
        {
            get
            {
                XYZ start = curves.Count > 0 ? curves[0].get_EndPoint(0) : new XYZ();
                return new Line(start, XYZ.Add(start, XYZ.Mul(Normal.Unit(), ArrayLength)));
            }
        }

        public void SetLayoutRuleWithoutExaminingHost(Structural.Enums.RebarLayoutRule rule)
        {
            get_Parameter(BIP.REBAR_ELEM_LAYOUT_RULE).Set((int)rule);
        }
    }

    /// <summary>Bars laid over an area of a wall or floor, in up to four layers.</summary>
    public class AreaReinforcement : Element
    {
        internal readonly List<Curve> boundary = new List<Curve>();
        internal AreaReinforcement() { }
        internal Element Host { get; set; }
        internal XYZ MajorDirection { get; set; }
    }
}
