// Stand-in for the CAD host API (not the real program): namespace Autodesk.Revit.Elements — the element
// kinds the parts read (instances, walls, floors, openings, footings, groups, materials) and the
// reinforcement they create.
using System;
using System.Collections.Generic;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Structural;
using Autodesk.Revit.Symbols;
using StructuralMaterial = Autodesk.Revit.Structural.Enums.Material;
using StructuralType = Autodesk.Revit.Structural.Enums.StructuralType;

namespace Autodesk.Revit.Elements
{
    /// <summary>Project information: carries the project-wide shared parameters.</summary>
    public class ProjectInfo : Element { }

    public class Level : Element
    {
        public double Elevation { get; set; }
    }

    /// <summary>A placed family: column, beam, footing, pile, pile cap.</summary>
    public class FamilyInstance : Element
    {
        private readonly ElementSet subComponents = new ElementSet();

        public FamilySymbol Symbol { get { return ObjectType as FamilySymbol; } set { ObjectType = value; } }
        public StructuralType StructuralType { get; set; }
        public StructuralMaterial Material { get; set; }
        public bool IsSlantedColumn { get; set; }
        public Element Host { get; set; }
        public FamilyInstance SuperComponent { get; set; }
        public ElementSet SubComponents { get { return subComponents; } }
        public AnalyticalModel AnalyticalModel { get { return Shape == null ? null : Shape.Analytical(this); } }
    }

    public class FamilyBase : Element { }

    /// <summary>A loaded family; its nested instances form its own document (EditFamily).</summary>
    public class Family : FamilyBase
    {
        internal readonly List<Element> NestedInstances = new List<Element>();
    }

    public class Wall : Element
    {
        public WallType WallType { get { return ObjectType as WallType; } set { ObjectType = value; } }
        public double Width { get { return Shape == null ? 0 : Shape.Thickness; } }
        public bool Flipped { get; set; }
        public AnalyticalModel AnalyticalModel { get { return Shape == null ? null : Shape.Analytical(this); } }
    }

    public class Floor : Element
    {
        public FloorType FloorType { get { return ObjectType as FloorType; } set { ObjectType = value; } }
        public AnalyticalModel AnalyticalModel { get { return Shape == null ? null : Shape.Analytical(this); } }
    }

    /// <summary>A continuous footing under a wall.</summary>
    public class ContFooting : Element
    {
        public ContFootingType FootingType { get { return ObjectType as ContFootingType; } set { ObjectType = value; } }
        public Element Wall { get; set; }
        public AnalyticalModel AnalyticalModel { get { return Shape == null ? null : Shape.Analytical(this); } }
    }

    /// <summary>An opening cut in a wall or floor.</summary>
    public class Opening : Element
    {
        private readonly CurveArray boundary = new CurveArray();
        public Element Host { get; set; }
        public bool IsRectBoundary { get; set; }
        /// <summary>Two corners (bottom-left, top-right) of a rectangular opening.</summary>
        public XYZArray BoundaryRect { get; set; }
        public CurveArray BoundaryCurves { get { return boundary; } }
    }

    /// <summary>A named set of elements.</summary>
    public class Group : Element
    {
        private readonly ElementSet members = new ElementSet();
        public ElementSet Members { get { return members; } }
    }

    public class Sketch : Element
    {
        private readonly CurveArrArray profile = new CurveArrArray();
        public CurveArrArray Profile { get { return profile; } }
    }

    public class View : Element { }

    public class Material : Element
    {
        public Color Color { get; set; }
        public int Shininess { get; set; }
        public int Smoothness { get; set; }
        public int Transparency { get; set; }
    }

    public class MaterialConcrete : Material
    {
        public Enums.MaterialBehaviourType Behavior { get; set; }
        public double PoissonModulusX { get; set; }
        public double ThermalExpansionCoefficientX { get; set; }
        public double YoungModulusX { get; set; }
        public double ConcreteCompression { get; set; }
    }

    public class MaterialSteel : Material
    {
        public Enums.MaterialBehaviourType Behavior { get; set; }
        public double DampingRatio { get; set; }
        public double MinimumTensilStress { get; set; }
        public double MinimumYieldStress { get; set; }
        public double PoissonModulusX { get; set; }
        public double PoissonRatio { get; set; }
        public double ReductionFactor { get; set; }
        public double ShearModulus { get; set; }
        public double ThermalExpansionCoeff { get; set; }
        public double ThermalExpansionCoefficientX { get; set; }
        public double UnitWeight { get; set; }
        public double YoungModulus { get; set; }
    }

    /// <summary>A rebar set: bar type, hooks at both ends, the bar's curves and its layout.</summary>
    public class Rebar : Element
    {
        internal readonly List<Curve> curves = new List<Curve>();
        internal XYZ Normal = new XYZ(0, 0, 1);

        public Element Host { get; internal set; }
        public RebarBarType BarType { get { return ObjectType as RebarBarType; } set { ObjectType = value; Changed(); } }
        public RebarShape RebarShape { get; internal set; }
        public RebarHookType StartHook { get; internal set; }
        public RebarHookType EndHook { get; internal set; }
        public Structural.Enums.RebarHookOrientation StartHookOrientation { get; internal set; }
        public Structural.Enums.RebarHookOrientation EndHookOrientation { get; internal set; }
        public Structural.Enums.RebarLayoutRule LayoutRule { get; internal set; }
        public int NumberOfBars { get; internal set; }
        public double Spacing { get; internal set; }
        public double ArrayLength { get; set; }

        /// <summary>The line along which the set is laid out: from the first bar's start, along the normal, ArrayLength long.</summary>
        public Curve DistributionPath
        {
            get
            {
                XYZ start = curves.Count > 0 ? curves[0].get_EndPoint(0) : new XYZ();
                return new Line(start, start + Normal.Normalized * ArrayLength);
            }
        }

        public void SetLayoutRuleWithoutExaminingHost(Structural.Enums.RebarLayoutRule rule)
        {
            LayoutRule = rule;
            Changed();
        }
    }

    /// <summary>Bars laid over an area of a wall or floor, in up to four layers.</summary>
    public class AreaReinforcement : Element
    {
        internal readonly List<Curve> boundary = new List<Curve>();
        public Element Host { get; internal set; }
        public XYZ MajorDirection { get; internal set; }
    }
}
