// Stand-in for the CAD host API (not the real program): helpers of the stand-in itself (shapes, built-in
// parameter rules, categories, the model file). First version: declarations only.
using System;
using System.Collections.Generic;
using Autodesk.Revit.Parameters;

namespace Autodesk.Revit
{
    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_ProjectInformation = -2003101,
        OST_Walls = -2000011,
        OST_Floors = -2000032,
        OST_StructuralColumns = -2001330,
        OST_StructuralFraming = -2001320,
        OST_StructuralFoundation = -2001300,
        OST_Rebar = -2009000,
        OST_AreaRein = -2009011,
        OST_Materials = -2000700,
        OST_Levels = -2000240,
    }

    internal static class CategoryNames
    {
        internal static string Name(BuiltInCategory c) { return c.ToString().Replace("OST_", ""); }
        internal static BuiltInCategory Of(Element e)
        {
            if (e is Elements.Wall) return BuiltInCategory.OST_Walls;
            if (e is Elements.Floor) return BuiltInCategory.OST_Floors;
            if (e is Elements.ContFooting) return BuiltInCategory.OST_StructuralFoundation;
            if (e is Elements.Rebar || e is Symbols.RebarBarType || e is Symbols.RebarHookType || e is Symbols.RebarShape) return BuiltInCategory.OST_Rebar;
            if (e is Elements.AreaReinforcement) return BuiltInCategory.OST_AreaRein;
            if (e is Elements.ProjectInfo) return BuiltInCategory.OST_ProjectInformation;
            if (e is Elements.Material) return BuiltInCategory.OST_Materials;
            if (e is Elements.Level) return BuiltInCategory.OST_Levels;
            return BuiltInCategory.INVALID;
        }
    }

    internal class Shape
    {
        internal double Thickness;
        internal Geometry.Element Build(Element owner) { return new Geometry.Element(); }
        internal Structural.AnalyticalModel Analytical(Element owner) { return null; }
    }

    internal static class BuiltInParameters
    {
        internal static Parameter Derived(Element e, BuiltInParameter id) { return null; }
        internal static void Apply(Element e, BuiltInParameter id, Parameter p) { }
    }

    internal static class RebarParameters
    {
        internal static void Init(Element e) { }
    }

    internal static class ModelFile
    {
        internal static Document Read(string path) { Document d = new Document(); d.PathName = path; return d; }
        internal static void Write(Document d, string path) { }
        internal static void WriteReport(Document d, string path) { }
    }
}
