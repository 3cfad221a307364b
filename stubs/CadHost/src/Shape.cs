// Stand-in for the CAD host API (not the real program): how the stand-in turns an element's shape from the
// model file into the geometry the parts read — a prism (outline loops in a frame's XY plane, holes
// included, extruded along the frame's Z) or a cylinder, plus the element's location curve, and the
// analytical model derived from the same data.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Structural;

namespace Autodesk.Revit
{
    internal enum AnalyticalKind { None, Frame, Wall, Floor, Footing3D, Location }

    internal class Shape
    {
        /// <summary>Local frame of the shape (local to world).</summary>
        internal Transform Frame = new Transform();
        /// <summary>Outline loops in the frame's XY plane: the first is the outside, the others are holes.</summary>
        internal List<List<XYZ>> Loops = new List<List<XYZ>>();
        /// <summary>Extrusion length along the frame's Z.</summary>
        internal double Depth;
        /// <summary>When above zero the outline is a circle of this radius about the frame's origin.</summary>
        internal double Radius;
        /// <summary>The element's axis or location curve (world), given with the geometry; may be null.</summary>
        internal Curve Axis;
        /// <summary>Family instances: the solid is given as an instance (symbol geometry in the frame).</summary>
        internal bool AsInstance;
        internal AnalyticalKind Analytic;
        /// <summary>Point of an isolated footing's analytical model.</summary>
        internal XYZ AnalyticalPoint;

        internal Geometry.Element Build(Element owner)
        {
            Geometry.Element g = new Geometry.Element();
            if (Axis != null) g.Objects.Append(Axis);
            Solid local = Radius > 0 ? Cylinder(Radius, Depth) : Prism(Loops, Depth);
            if (AsInstance)
            {
                Geometry.Element symbol = new Geometry.Element();
                symbol.Objects.Append(local);
                g.Objects.Append(new Instance(symbol, new Transform(new XYZ(Frame.Origin), new XYZ(Frame.BasisX), new XYZ(Frame.BasisY), new XYZ(Frame.BasisZ))));
            }
            else g.Objects.Append(local.Transformed(Frame));
            return g;
        }

        internal AnalyticalModel Analytical(Element owner)
        {
            switch (Analytic)
            {
                case AnalyticalKind.Frame:
                    Profile profile = new Profile();
                    foreach (Curve c in OutlineCurves(0, 0)) profile.Curves.Append(c);
                    return new AnalyticalModelFrame(new AnalyticalModelProfile(Axis, profile));
                case AnalyticalKind.Wall:
                    return new AnalyticalModelWall();
                case AnalyticalKind.Floor:
                    {
                        AnalyticalModelFloor f = new AnalyticalModelFloor();
                        for (int i = 0; i < Loops.Count; i++) foreach (Curve c in WorldCurves(i, Depth)) f.Curves.Append(c);
                        return f;
                    }
                case AnalyticalKind.Footing3D:
                    return new AnalyticalModel3D();
                case AnalyticalKind.Location:
                    return new AnalyticalModelLocation(new XYZ(AnalyticalPoint ?? Frame.Origin));
            }
            return null;
        }

        /// <summary>A loop's curves in world coordinates, lifted by z along the frame's Z.</summary>
        private List<Curve> WorldCurves(int loop, double z)
        {
            List<Curve> list = new List<Curve>();
            foreach (Curve c in OutlineCurves(loop, z)) list.Add((Curve)c.Transformed(Frame));
            return list;
        }

        /// <summary>A loop's curves in the frame (the circle as two half arcs).</summary>
        private List<Curve> OutlineCurves(int loop, double z)
        {
            List<Curve> list = new List<Curve>();
            XYZ lift = new XYZ(0, 0, z);
            if (Radius > 0)
            {
                list.Add(new Arc(lift, Radius, 0, Math.PI, new XYZ(1, 0, 0), new XYZ(0, 1, 0)));
                list.Add(new Arc(lift, Radius, Math.PI, 2 * Math.PI, new XYZ(1, 0, 0), new XYZ(0, 1, 0)));
                return list;
            }
            if (loop >= Loops.Count) return list;
            List<XYZ> pts = Loops[loop];
            for (int i = 0; i < pts.Count; i++) list.Add(new Line(XYZ.Add(pts[i], lift), XYZ.Add(pts[(i + 1) % pts.Count], lift)));
            return list;
        }

        // --- solids, in the frame ---

        private static double SignedArea(List<XYZ> loop)
        {
            double a = 0;
            for (int i = 0; i < loop.Count; i++)
            {
                XYZ p = loop[i], q = loop[(i + 1) % loop.Count];
                a += p.X * q.Y - q.X * p.Y;
            }
            return a / 2;
        }

        /// <summary>The outline with the wanted winding: outside counter-clockwise, holes clockwise.</summary>
        private static List<XYZ> Oriented(List<XYZ> loop, bool outside)
        {
            List<XYZ> l = new List<XYZ>(loop);
            if ((SignedArea(l) > 0) != outside) l.Reverse();
            return l;
        }

        private static Solid Prism(List<List<XYZ>> loops, double depth)
        {
            Solid s = new Solid();
            if (loops.Count == 0 || depth <= 0) return s;
            XYZ up = new XYZ(0, 0, depth);
            List<List<XYZ>> oriented = new List<List<XYZ>>();
            for (int i = 0; i < loops.Count; i++) oriented.Add(Oriented(loops[i], i == 0));

            PlanarFace bottom = new PlanarFace(new XYZ(), new XYZ(0, 0, -1));
            PlanarFace top = new PlanarFace(up, new XYZ(0, 0, 1));
            double area = 0;
            foreach (List<XYZ> loop in oriented)
            {
                area += SignedArea(loop);
                EdgeArray b = new EdgeArray(), t = new EdgeArray();
                for (int i = 0; i < loop.Count; i++)
                {
                    XYZ p = loop[i], q = loop[(i + 1) % loop.Count];
                    XYZ pu = XYZ.Add(p, up), qu = XYZ.Add(q, up);
                    Edge eb = new Edge(new Line(p, q)), et = new Edge(new Line(pu, qu));
                    b.Append(eb); t.Append(et);
                    s.Edges.Append(eb); s.Edges.Append(et); s.Edges.Append(new Edge(new Line(p, pu)));

                    // side face: outward normal is the edge direction turned clockwise
                    XYZ d = XYZ.Sub(q, p).Unit();
                    PlanarFace side = new PlanarFace(p, new XYZ(d.Y, -d.X, 0));
                    EdgeArray sl = new EdgeArray();
                    sl.Append(new Edge(new Line(p, q)));
                    sl.Append(new Edge(new Line(q, qu)));
                    sl.Append(new Edge(new Line(qu, pu)));
                    sl.Append(new Edge(new Line(pu, p)));
                    side.EdgeLoops.Append(sl);
                    s.Faces.Append(side);
                }
                bottom.EdgeLoops.Append(b);
                top.EdgeLoops.Append(t);
            }
            s.Faces.Append(bottom);
            s.Faces.Append(top);
            s.volume = area * depth;
            return s;
        }

        private static Solid Cylinder(double r, double depth)
        {
            Solid s = new Solid();
            XYZ x = new XYZ(1, 0, 0), y = new XYZ(0, 1, 0), up = new XYZ(0, 0, depth);
            Arc b1 = new Arc(new XYZ(), r, 0, Math.PI, x, y), b2 = new Arc(new XYZ(), r, Math.PI, 2 * Math.PI, x, y);
            Arc t1 = new Arc(up, r, 0, Math.PI, x, y), t2 = new Arc(up, r, Math.PI, 2 * Math.PI, x, y);
            Edge[] edges = { new Edge(b1), new Edge(b2), new Edge(t1), new Edge(t2), new Edge(new Line(new XYZ(r, 0, 0), new XYZ(r, 0, depth))) };
            foreach (Edge e in edges) s.Edges.Append(e);

            PlanarFace bottom = new PlanarFace(new XYZ(), new XYZ(0, 0, -1));
            EdgeArray bl = new EdgeArray(); bl.Append(edges[0]); bl.Append(edges[1]); bottom.EdgeLoops.Append(bl);
            PlanarFace top = new PlanarFace(up, new XYZ(0, 0, 1));
            EdgeArray tl = new EdgeArray(); tl.Append(edges[2]); tl.Append(edges[3]); top.EdgeLoops.Append(tl);
            CylindricalFace side = new CylindricalFace(new XYZ(), new XYZ(0, 0, 1), r);
            side.EdgeLoops.Append(bl); side.EdgeLoops.Append(tl);
            s.Faces.Append(side);
            s.Faces.Append(bottom);
            s.Faces.Append(top);
            s.volume = Math.PI * r * r * depth;
            return s;
        }

        // --- the shapes of the element kinds ---

        internal static List<XYZ> Rect(double x0, double y0, double x1, double y1)
        {
            return new List<XYZ> { new XYZ(x0, y0, 0), new XYZ(x1, y0, 0), new XYZ(x1, y1, 0), new XYZ(x0, y1, 0) };
        }

        /// <summary>A frame at origin with X at the given plan angle (radians) and Z up.</summary>
        internal static Transform PlanFrame(XYZ origin, double angle)
        {
            return new Transform(origin, new XYZ(Math.Cos(angle), Math.Sin(angle), 0), new XYZ(-Math.Sin(angle), Math.Cos(angle), 0), new XYZ(0, 0, 1));
        }

        /// <summary>A vertical member (column, pile): section (rectangle b×h or circle of diameter d) from base up by height.</summary>
        internal static Shape Member(XYZ basePoint, double height, double angle, double b, double h, double d)
        {
            Shape s = new Shape { Frame = PlanFrame(basePoint, angle), Depth = height, AsInstance = true, Analytic = AnalyticalKind.Frame };
            if (d > 0) s.Radius = d / 2;
            else s.Loops.Add(Rect(-b / 2, -h / 2, b / 2, h / 2));
            s.Axis = new Line(basePoint, XYZ.Add(basePoint, new XYZ(0, 0, height)));
            return s;
        }

        /// <summary>A beam: section b×h hanging below its top axis start→end, extruded along the axis.</summary>
        internal static Shape Beam(XYZ start, XYZ end, double b, double h)
        {
            XYZ dir = XYZ.Sub(end, start).Unit();
            XYZ across = new XYZ(-dir.Y, dir.X, 0);
            Shape s = new Shape
            {
                Frame = new Transform(start, across, dir.Cross(across), dir),
                Depth = start.Distance(end), AsInstance = true, Analytic = AnalyticalKind.Frame, Axis = new Line(start, end)
            };
            s.Loops.Add(Rect(-b / 2, -h, b / 2, 0));
            return s;
        }

        /// <summary>A vertical member of the given section outline (in the member's frame) from base up by height.</summary>
        internal static Shape Profiled(XYZ basePoint, double height, double angle, List<XYZ> outline)
        {
            Shape s = new Shape { Frame = PlanFrame(basePoint, angle), Depth = height, AsInstance = true, Analytic = AnalyticalKind.Frame };
            s.Loops.Add(outline);
            s.Axis = new Line(basePoint, XYZ.Add(basePoint, new XYZ(0, 0, height)));
            return s;
        }

        /// <summary>
        /// An L section (l2 = 0: a leg of width l1 standing h1 above a flange of b × (h − h1)) or a T
        /// section (a flange b × (h − h1) on top of a web between l1 and b − l2, h1 high), centred on its box.
        /// </summary>
        internal static List<XYZ> LOrT(double b, double h, double h1, double l1, double l2)
        {
            double x = b / 2, y = h / 2;
            if (l2 <= 0)
                return new List<XYZ> { new XYZ(-x, -y, 0), new XYZ(-x, y, 0), new XYZ(l1 - x, y, 0), new XYZ(l1 - x, h - h1 - y, 0), new XYZ(x, h - h1 - y, 0), new XYZ(x, -y, 0) };
            return new List<XYZ> { new XYZ(-x, y, 0), new XYZ(x, y, 0), new XYZ(x, h1 - y, 0), new XYZ(b - l2 - x, h1 - y, 0), new XYZ(b - l2 - x, -y, 0), new XYZ(l1 - x, -y, 0), new XYZ(l1 - x, h1 - y, 0), new XYZ(-x, h1 - y, 0) };
        }

        /// <summary>An isolated footing or pile cap: a plan outline (centred) from top down by thickness.</summary>
        internal static Shape Pad(XYZ topCentre, double angle, List<XYZ> outline, double thickness)
        {
            Shape s = new Shape { Frame = PlanFrame(XYZ.Sub(topCentre, new XYZ(0, 0, thickness)), angle), Depth = thickness, AsInstance = true, Analytic = AnalyticalKind.Location };
            s.Loops.Add(outline);
            s.AnalyticalPoint = topCentre;
            return s;
        }

        /// <summary>A wall: base line start→end, height, width; openings are rectangles (along, sill, width, height) in its elevation.</summary>
        internal static Shape Wall(XYZ start, XYZ end, double height, double width, List<double[]> openings)
        {
            XYZ dir = XYZ.Sub(end, start).Unit();
            XYZ normal = new XYZ(-dir.Y, dir.X, 0);
            double length = start.Distance(end);
            // frame: X along the wall, Y up, Z across the width (extrusion)
            Shape s = new Shape
            {
                Frame = new Transform(XYZ.Sub(start, XYZ.Mul(normal, width / 2)), dir, new XYZ(0, 0, 1), normal),
                Depth = width, Analytic = AnalyticalKind.Wall, Axis = new Line(start, end)
            };
            // An opening standing on the base (a door, sill 0) cuts the base: the outline goes around it as a
            // notch, left to right along the base; the other openings are holes.
            List<XYZ> outline = new List<XYZ> { new XYZ(0, 0, 0) };
            foreach (double[] o in openings.FindAll(o => o[1] <= 0).OrderBy(o => o[0]))
                outline.AddRange(new[] { new XYZ(o[0], 0, 0), new XYZ(o[0], o[1] + o[3], 0), new XYZ(o[0] + o[2], o[1] + o[3], 0), new XYZ(o[0] + o[2], 0, 0) });
            outline.AddRange(new[] { new XYZ(length, 0, 0), new XYZ(length, height, 0), new XYZ(0, height, 0) });
            s.Loops.Add(outline);
            foreach (double[] o in openings) if (o[1] > 0) s.Loops.Add(Rect(o[0], o[1], o[0] + o[2], o[1] + o[3]));
            return s;
        }

        /// <summary>A wall of a given cross-section along its base line start→end: the profile points are
        /// across the line (to its left) and up from its base.</summary>
        internal static Shape ProfiledWall(XYZ start, XYZ end, List<XYZ> profile)
        {
            XYZ dir = XYZ.Sub(end, start).Unit();
            XYZ normal = new XYZ(-dir.Y, dir.X, 0);
            // frame: X across, Y up, Z along the wall (extrusion)
            Shape s = new Shape
            {
                Frame = new Transform(start, normal, new XYZ(0, 0, 1), dir),
                Depth = start.Distance(end), Analytic = AnalyticalKind.Wall, Axis = new Line(start, end)
            };
            s.Loops.Add(profile);
            return s;
        }

        /// <summary>A floor: plan outline and holes at the bottom elevation, up by thickness.</summary>
        internal static Shape Slab(List<List<XYZ>> loops, double bottom, double thickness)
        {
            Shape s = new Shape { Frame = new Transform(new XYZ(0, 0, bottom), new XYZ(1, 0, 0), new XYZ(0, 1, 0), new XYZ(0, 0, 1)), Depth = thickness, Analytic = AnalyticalKind.Floor };
            s.Loops.AddRange(loops);
            return s;
        }

        /// <summary>A continuous footing under a wall's base line: width across, thickness down from the line.</summary>
        internal static Shape Strip(XYZ start, XYZ end, double width, double thickness)
        {
            XYZ dir = XYZ.Sub(end, start).Unit();
            XYZ normal = new XYZ(-dir.Y, dir.X, 0);
            Shape s = new Shape
            {
                Frame = new Transform(XYZ.Sub(start, new XYZ(0, 0, thickness)), dir, normal, new XYZ(0, 0, 1)),
                Depth = thickness, Analytic = AnalyticalKind.Footing3D, Axis = new Line(start, end)
            };
            s.Loops.Add(Rect(0, -width / 2, start.Distance(end), width / 2));
            return s;
        }
    }
}
