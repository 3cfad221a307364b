// Stand-in for the CAD host API (not the real program): namespace HostApi.Creation — factories for
// geometry, options and bindings (Application) and for elements kept in a document (Document).
using System;
using System.Collections.Generic;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Structural.Enums;
using Autodesk.Revit.Symbols;

namespace Autodesk.Revit.Creation
{
    public class Application
    {
        internal Application() { }

        public Arc NewArc(XYZ center, double radius, double startAngle, double endAngle, XYZ xAxis, XYZ yAxis)
        {
            return new Arc(center, radius, startAngle, endAngle, xAxis, yAxis);
        }

        public Line NewLineBound(XYZ start, XYZ end) { return new Line(start, end); }

        public Options NewGeometryOptions() { return new Options(); }

        public CategorySet NewCategorySet() { return new CategorySet(); }

        public InstanceBinding NewInstanceBinding(CategorySet categories) { return new InstanceBinding(categories); }
    }

    public class Document
    {
        private readonly Autodesk.Revit.Document document;
        internal Document(Autodesk.Revit.Document document) { this.document = document; }

        /// <summary>A single rebar along the curves (in the plane normal to norm), kept in the document.
        /// Null when there is no host, bar type or curve, or the curves do not join.</summary>
        public Rebar NewRebar(RebarStyle style, RebarBarType barType, RebarHookType startHook, RebarHookType endHook,
            Autodesk.Revit.Element host, XYZ norm, CurveArray curves, RebarHookOrientation startHookOrient,
            RebarHookOrientation endHookOrient, bool useExistingShapeIfPossible, bool createNewShape)
        {
            if (host == null || barType == null || curves == null || curves.Size == 0) return null;
            for (int i = 1; i < curves.Size; i++)
                if (curves[i - 1].get_EndPoint(1).Distance(curves[i].get_EndPoint(0)) > 1e-4) return null;
            Rebar r = new Rebar
            {
                Host = host, ObjectType = barType, StartHook = startHook, EndHook = endHook,
                StartHookOrientation = startHookOrient, EndHookOrientation = endHookOrient, Normal = norm
            };
            foreach (Curve c in curves) r.curves.Add(c);
            r.RebarShape = ShapeFor(style, r.curves);
            document.Add(r);
            RebarParameters.Init(r);
            r.Changed();
            return r;
        }

        /// <summary>Area reinforcement over the closed outline on the host, bars of the major layer along majorDirection.</summary>
        public AreaReinforcement NewAreaReinforcement(Autodesk.Revit.Element host, CurveArray curves, XYZ majorDirection)
        {
            if (host == null || curves == null || curves.Size < 3) return null;
            AreaReinforcement a = new AreaReinforcement { Host = host, MajorDirection = majorDirection };
            foreach (Curve c in curves) a.boundary.Add(c);
            document.Add(a);
            RebarParameters.Init(a);
            a.Changed();
            return a;
        }

        /// <summary>Finds the document's shape of that style and number of segments, or adds one.</summary>
        internal RebarShape ShapeFor(RebarStyle style, List<Curve> curves)
        {
            string name = (style == RebarStyle.StirrupTie ? "T" : "S") + curves.Count.ToString("00");
            RebarShape shape = document.OfType<RebarShape>().Find(s => s.Name == name);
            return shape ?? document.Add(new RebarShape { Name = name, RebarStyle = style });
        }
    }
}
