// Stand-in for the CAD host API (not the real program): namespace HostApi.Geometry.
// Points and vectors, curves and plain solids (prisms and cylinders) built from the model file's shapes.
// Lengths are in feet, as the parts' code expects of the CAD host.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.Geometry
{
    public class XYZ
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public XYZ() { }
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }
        public XYZ(XYZ source) { X = source.X; Y = source.Y; Z = source.Z; }

        public double Distance(XYZ other) { return Sub(this, other).Length; }

        // vector math the stand-in itself uses
        internal double Length { get { return Math.Sqrt(X * X + Y * Y + Z * Z); } }
        internal double Dot(XYZ v) { return X * v.X + Y * v.Y + Z * v.Z; }
        internal XYZ Cross(XYZ v) { return new XYZ(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X); }
        internal XYZ Unit() { double l = Length; return l < 1e-12 ? new XYZ(this) : new XYZ(X / l, Y / l, Z / l); }
        internal static XYZ Add(XYZ a, XYZ b) { return new XYZ(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        internal static XYZ Sub(XYZ a, XYZ b) { return new XYZ(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        internal static XYZ Mul(XYZ a, double k) { return new XYZ(a.X * k, a.Y * k, a.Z * k); }

        public static XYZ operator *(XYZ a, double k) { return Mul(a, k); }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.####}, {1:0.####}, {2:0.####})", X, Y, Z);
        }
    }

    public class XYZArray : IEnumerable<XYZ>, IDisposable
    {
        private readonly List<XYZ> items = new List<XYZ>();

        public XYZArray() { }
        internal XYZArray(IEnumerable<XYZ> points) { items.AddRange(points); }

        public int Size { get { return items.Count; } }
        public XYZ this[int index] { get { return items[index]; } set { items[index] = value; } }
        public void Append(XYZ point) { items.Add(point); }
        public void Clear() { items.Clear(); }
        public void Dispose() { items.Clear(); }
        public IEnumerator<XYZ> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public abstract class GeometryObject
    {
        internal abstract GeometryObject Transformed(Transform t);
    }

    public class GeometryObjectArray : IEnumerable
    {
        private readonly List<GeometryObject> items = new List<GeometryObject>();
        internal GeometryObjectArray() { }
        public int Size { get { return items.Count; } }
        internal void Append(GeometryObject item) { items.Add(item); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>The geometry of one element: curves, solids and instances.</summary>
    public class Element
    {
        internal Element() { }
        private readonly GeometryObjectArray objects = new GeometryObjectArray();
        public GeometryObjectArray Objects { get { return objects; } }
    }

    public class Transform
    {
        public XYZ BasisX { get; set; }
        public XYZ BasisY { get; set; }
        public XYZ BasisZ { get; set; }
        public XYZ Origin { get; set; }

        internal Transform()
        {
            BasisX = new XYZ(1, 0, 0); BasisY = new XYZ(0, 1, 0); BasisZ = new XYZ(0, 0, 1); Origin = new XYZ();
        }
        internal Transform(XYZ origin, XYZ basisX, XYZ basisY, XYZ basisZ)
        {
            Origin = origin; BasisX = basisX; BasisY = basisY; BasisZ = basisZ;
        }

        internal XYZ OfVector(XYZ v) { return XYZ.Add(XYZ.Add(XYZ.Mul(BasisX, v.X), XYZ.Mul(BasisY, v.Y)), XYZ.Mul(BasisZ, v.Z)); }
        internal XYZ OfPoint(XYZ p) { return XYZ.Add(Origin, OfVector(p)); }
    }

    /// <summary>A curve; a bare Curve() is an empty placeholder the parts overwrite.</summary>
    public class Curve : GeometryObject
    {
        public virtual XYZ get_EndPoint(int index) { return new XYZ(); }
        public virtual XYZArray Tessellate() { return new XYZArray(); }
        public virtual double Length { get { return 0; } }
        internal override GeometryObject Transformed(Transform t) { return this; }
    }

    /// <summary>A spline; the model file makes none, the parts only test for it.</summary>
    public class NurbSpline : Curve
    {
        internal NurbSpline() { }
    }

    public class Line : Curve
    {
        private readonly XYZ start, end;
        internal Line(XYZ start, XYZ end) { this.start = new XYZ(start); this.end = new XYZ(end); }
        public override XYZ get_EndPoint(int index) { return new XYZ(index == 0 ? start : end); }
        public override XYZArray Tessellate() { return new XYZArray(new[] { new XYZ(start), new XYZ(end) }); }
        public override double Length { get { return start.Distance(end); } }
        internal override GeometryObject Transformed(Transform t) { return new Line(t.OfPoint(start), t.OfPoint(end)); }
    }

    /// <summary>Circular arc: centre, radius, the plane's X and Y directions, start and end angle (radians, counter-clockwise about X×Y).</summary>
    public class Arc : Curve
    {
        private readonly XYZ center, xDir, yDir;
        private readonly double radius, startAngle, endAngle;

        public Arc() : this(new XYZ(), 0, 0, 0, new XYZ(1, 0, 0), new XYZ(0, 1, 0)) { }

        internal Arc(XYZ center, double radius, double startAngle, double endAngle, XYZ xAxis, XYZ yAxis)
        {
            this.center = new XYZ(center); this.radius = radius;
            this.startAngle = startAngle; this.endAngle = endAngle;
            xDir = xAxis.Unit(); yDir = yAxis.Unit();
        }

        public XYZ Center { get { return new XYZ(center); } }
        public double Radius { get { return radius; } }
        internal XYZ XDirection { get { return new XYZ(xDir); } }
        internal XYZ YDirection { get { return new XYZ(yDir); } }
        internal double StartAngle { get { return startAngle; } }
        internal double EndAngle { get { return endAngle; } }
        public override double Length { get { return radius * Math.Abs(endAngle - startAngle); } }

        internal XYZ PointAt(double angle) { return XYZ.Add(center, XYZ.Add(XYZ.Mul(xDir, radius * Math.Cos(angle)), XYZ.Mul(yDir, radius * Math.Sin(angle)))); }
        public override XYZ get_EndPoint(int index) { return PointAt(index == 0 ? startAngle : endAngle); }

        /// <summary>Points along the arc, about one every 10 degrees, ends included.</summary>
        public override XYZArray Tessellate()
        {
            int n = Math.Max(2, (int)Math.Ceiling(Math.Abs(endAngle - startAngle) / (Math.PI / 18)));
            XYZArray points = new XYZArray();
            for (int i = 0; i <= n; i++) points.Append(PointAt(startAngle + (endAngle - startAngle) * i / n));
            return points;
        }

        internal override GeometryObject Transformed(Transform t)
        {
            return new Arc(t.OfPoint(center), radius, startAngle, endAngle, t.OfVector(xDir), t.OfVector(yDir));
        }
    }

    public class CurveArray : IEnumerable
    {
        private readonly List<Curve> items = new List<Curve>();
        public int Size { get { return items.Count; } }
        public Curve this[int index] { get { return items[index]; } }
        public void Append(Curve curve) { items.Add(curve); }
        public void Clear() { items.Clear(); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class CurveArrArray
    {
        private readonly List<CurveArray> items = new List<CurveArray>();
        public int Size { get { return items.Count; } }
        public CurveArray this[int index] { get { return items[index]; } }
    }

    public class Plane
    {
        internal Plane(XYZ normal, XYZ origin) { Normal = normal.Unit(); Origin = origin; Frame(); }
        public XYZ Normal { get; private set; }
        public XYZ Origin { get; private set; }
        public XYZ XVec { get; private set; }
        public XYZ YVec { get; private set; }

        private void Frame()
        {
            XYZ helper = Math.Abs(Normal.Z) < 0.9 ? new XYZ(0, 0, 1) : new XYZ(1, 0, 0);
            XVec = helper.Cross(Normal).Unit();
            YVec = Normal.Cross(XVec);
        }
    }

    public class Profile
    {
        private readonly CurveArray curves = new CurveArray();
        public CurveArray Curves { get { return curves; } }
    }

    public class Options
    {
        public enum DetailLevels { Fine }
        public bool ComputeReferences { get; set; }
        public DetailLevels DetailLevel { get; set; }
    }

    public class Mesh
    {
        private readonly XYZArray vertices;
        internal Mesh(XYZArray vertices) { this.vertices = vertices; }
        /// <summary>The face's points: the outer loop in order, then the points of any inner loop.</summary>
        public XYZArray Vertices { get { return vertices; } }
    }

    public class Edge : GeometryObject
    {
        private readonly Curve curve;
        internal Edge(Curve curve) { this.curve = curve; }
        public XYZArray Tessellate() { return curve.Tessellate(); }
        internal override GeometryObject Transformed(Transform t) { return new Edge((Curve)curve.Transformed(t)); }
    }

    public class EdgeArray : IEnumerable
    {
        private readonly List<Edge> items = new List<Edge>();
        internal EdgeArray() { }
        public int Size { get { return items.Count; } }
        internal void Append(Edge edge) { items.Add(edge); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class EdgeArrayArray : IEnumerable
    {
        private readonly List<EdgeArray> items = new List<EdgeArray>();
        internal EdgeArrayArray() { }
        internal void Append(EdgeArray loop) { items.Add(loop); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public abstract class Face : GeometryObject
    {
        private readonly EdgeArrayArray loops = new EdgeArrayArray();
        public EdgeArrayArray EdgeLoops { get { return loops; } }

        /// <summary>The face as points: each loop's tessellated edges, outer loop first.</summary>
        public virtual Mesh Triangulate()
        {
            XYZArray points = new XYZArray();
            foreach (EdgeArray loop in loops)
                foreach (Edge e in loop)
                {
                    XYZArray t = e.Tessellate();
                    for (int i = 0; i < t.Size - 1; i++) points.Append(t[i]);
                }
            return new Mesh(points);
        }

        internal void CopyLoops(Face source, Transform t)
        {
            foreach (EdgeArray loop in source.loops)
            {
                EdgeArray copy = new EdgeArray();
                foreach (Edge e in loop) copy.Append((Edge)e.Transformed(t));
                loops.Append(copy);
            }
        }
    }

    public class PlanarFace : Face
    {
        internal PlanarFace(XYZ origin, XYZ normal) { Origin = origin; Normal = normal.Unit(); }
        public XYZ Normal { get; private set; }
        internal XYZ Origin { get; private set; }
        internal override GeometryObject Transformed(Transform t)
        {
            PlanarFace f = new PlanarFace(t.OfPoint(Origin), t.OfVector(Normal));
            f.CopyLoops(this, t);
            return f;
        }
    }

    public class CylindricalFace : Face
    {
        internal CylindricalFace(XYZ origin, XYZ axis, double radius) { Origin = origin; Axis = axis.Unit(); Radius = radius; }
        internal XYZ Origin { get; private set; }
        public XYZ Axis { get; private set; }
        internal double Radius { get; private set; }
        internal override GeometryObject Transformed(Transform t)
        {
            CylindricalFace f = new CylindricalFace(t.OfPoint(Origin), t.OfVector(Axis), Radius);
            f.CopyLoops(this, t);
            return f;
        }
    }

    public class FaceArray : IEnumerable
    {
        private readonly List<Face> items = new List<Face>();
        public int Size { get { return items.Count; } }
        public Face this[int index] { get { return items[index]; } }
        public void Append(Face face) { items.Add(face); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class Solid : GeometryObject
    {
        private readonly FaceArray faces = new FaceArray();
        private readonly EdgeArray edges = new EdgeArray();
        internal double volume;
        internal Solid() { }

        public FaceArray Faces { get { return faces; } }
        public EdgeArray Edges { get { return edges; } }
        public double Volume { get { return volume; } }

        internal override GeometryObject Transformed(Transform t)
        {
            Solid s = new Solid();
            s.volume = volume;
            foreach (Face f in faces) s.faces.Append((Face)f.Transformed(t));
            foreach (Edge e in edges) s.edges.Append((Edge)e.Transformed(t));
            return s;
        }
    }

    /// <summary>A family instance's geometry: the symbol's geometry in its own frame, and the frame.</summary>
    public class Instance : GeometryObject
    {
        internal Instance(Element symbolGeometry, Transform transform) { SymbolGeometry = symbolGeometry; Transform = transform; }
        public Element SymbolGeometry { get; private set; }
        public Transform Transform { get; private set; }
        internal override GeometryObject Transformed(Transform t) { return this; }
    }
}
