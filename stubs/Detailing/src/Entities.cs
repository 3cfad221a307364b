// Stand-in for the detailing program (not the real program): the CAD entities the parts draw in
// model space (polylines, circles, texts, aligned dimensions, hatches). Each keeps its geometry,
// layer, colour and line type so that the drawing can be written out.
using System;
using System.Collections.Generic;
using System.Linq;
using DrasaRex;

namespace Detailing.Stub
{
    /// <summary>What every entity has: identity, layer, colour, line type, and moving it.</summary>
    public abstract class AcadEntity : DrawingObject
    {
        protected AcadEntity()
        {
            Layer = "0";
            Linetype = "ByLayer";
            Color = ESelrozoAcadColor.selrozo_acByLayer;
            LinetypeScale = 1.0;
        }

        public abstract string ObjectName { get; }
        public string Layer { get; set; }
        public string Linetype { get; set; }
        public ESelrozoAcadColor Color { get; set; }
        public double LinetypeScale { get; set; }

        /// <summary>The points that fix the entity; moving the entity moves them.</summary>
        internal abstract IEnumerable<double[]> Points { get; }

        /// <summary>Replaces every point by f(point).</summary>
        internal abstract void Transform(Func<double[], double[]> f);

        /// <summary>The entity's own part of its line in the written drawing.</summary>
        internal abstract string Geometry();

        /// <summary>The entity is already in the drawing; there is nothing to redraw here.</summary>
        public void Update()
        {
        }

        public void Delete()
        {
            Drawing.Remove(this);
        }

        public void Move(object fromPoint, object toPoint)
        {
            double[] a = Drawing.ToPoint(fromPoint), b = Drawing.ToPoint(toPoint);
            double[] d = { b[0] - a[0], b[1] - a[1], b[2] - a[2] };
            Transform(p => Drawing.Translate(p, d));
        }

        public void Rotate(object basePoint, double rotationAngle)
        {
            double[] c = Drawing.ToPoint(basePoint);
            Transform(p => Drawing.RotateZ(p, c, rotationAngle));
        }

        public virtual void GetBoundingBox(out object pMinPoint, out object pMaxPoint)
        {
            List<double[]> pts = Points.ToList();
            if (pts.Count == 0) pts.Add(new double[3]);
            pMinPoint = new double[] { pts.Min(p => p[0]), pts.Min(p => p[1]), pts.Min(p => p[2]) };
            pMaxPoint = new double[] { pts.Max(p => p[0]), pts.Max(p => p[1]), pts.Max(p => p[2]) };
        }

        internal override string Describe()
        {
            return ObjectName + " id=" + ObjectID + " layer=" + Drawing.Quote(Layer) + " color=" + Drawing.ColorName((int)Color)
                + " linetype=" + Linetype + " " + Geometry();
        }

        // Entity members that no part calls; the interfaces require them.
        public ISelrozoAcadAcCmColor TrueColor
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }
        public object IntersectWith(ISelrozoAcadObject pObj, ESelrozoAcExtendOption option) { throw new NotImplementedException(); }
        public void Highlight(int highlightFlag) { throw new NotImplementedException(); }
        public ISelrozoAcadObject Copy() { throw new NotImplementedException(); }
        public void Rotate3D(object point1, object point2, double rotationAngle) { throw new NotImplementedException(); }
        public ISelrozoAcadObject Mirror(object point1, object point2) { throw new NotImplementedException(); }
        public ISelrozoAcadObject Mirror3D(object point1, object point2, object point3) { throw new NotImplementedException(); }
        public void ScaleEntity(object basePoint, double scaleFactor) { throw new NotImplementedException(); }
        public void TransformBy(object transformationMatrix) { throw new NotImplementedException(); }
        public object ArrayRectangular(int NumberOfRows, int NumberOfColumns, int NumberOfLevels, double DistBetweenRows, double DistBetweenCols, double DistBetweenLevels) { throw new NotImplementedException(); }
    }

    public partial class PolylineEntity : AcadEntity, ISelrozoAcadPolyline
    {
        internal readonly List<double[]> Vertices;

        internal PolylineEntity(object vertices)
        {
            Vertices = Drawing.ToPoints(vertices, 3);
        }

        public override string ObjectName { get { return "AcDbPolyline"; } }
        internal override IEnumerable<double[]> Points { get { return Vertices; } }

        internal override void Transform(Func<double[], double[]> f)
        {
            for (int i = 0; i < Vertices.Count; i++) Vertices[i] = f(Vertices[i]);
        }

        internal override string Geometry()
        {
            return "points=" + string.Join(" ", Vertices.Select(Drawing.Pt));
        }
    }

    public partial class CircleEntity : AcadEntity, ISelrozoAcadCircle
    {
        double[] center;
        readonly double radius;

        internal CircleEntity(object center, double radius)
        {
            this.center = Drawing.ToPoint(center);
            this.radius = radius;
        }

        public override string ObjectName { get { return "AcDbCircle"; } }

        internal override IEnumerable<double[]> Points
        {
            get
            {
                yield return new double[] { center[0] - radius, center[1] - radius, center[2] };
                yield return new double[] { center[0] + radius, center[1] + radius, center[2] };
            }
        }

        internal override void Transform(Func<double[], double[]> f)
        {
            center = f(center);
        }

        internal override string Geometry()
        {
            return "center=" + Drawing.Pt(center) + " radius=" + Drawing.Num(radius);
        }
    }

    public partial class TextEntity : AcadEntity, ISelrozoAcadText
    {
        readonly string text;
        double[] insertion;
        double[] alignmentPoint;
        readonly double height;

        internal TextEntity(string text, object insertionPoint, double height)
        {
            this.text = text ?? "";
            insertion = Drawing.ToPoint(insertionPoint);
            this.height = height;
            Alignment = ESelrozoAcAlignment.selrozo_acAlignmentLeft;
        }

        public override string ObjectName { get { return "AcDbText"; } }
        public ESelrozoAcAlignment Alignment { get; set; }
        public string StyleName { get; set; }

        /// <summary>The point the text is aligned on when its alignment is not left.</summary>
        public object TextAlignmentPoint
        {
            get { return (alignmentPoint ?? insertion).Clone(); }
            set { alignmentPoint = Drawing.ToPoint(value); }
        }

        double[] Anchor
        {
            get { return Alignment == ESelrozoAcAlignment.selrozo_acAlignmentLeft || alignmentPoint == null ? insertion : alignmentPoint; }
        }

        /// <summary>The text box, with characters taken as 0.8 of the height wide.</summary>
        internal override IEnumerable<double[]> Points
        {
            get
            {
                double w = 0.8 * height * text.Length;
                double[] a = Anchor;
                yield return new double[] { a[0] - w / 2, a[1], a[2] };
                yield return new double[] { a[0] + w / 2, a[1] + height, a[2] };
            }
        }

        internal override void Transform(Func<double[], double[]> f)
        {
            insertion = f(insertion);
            if (alignmentPoint != null) alignmentPoint = f(alignmentPoint);
        }

        internal override string Geometry()
        {
            string align = Drawing.EnumName(Alignment).Replace("selrozo_acAlignment", "");
            return "position=" + Drawing.Pt(Anchor) + " height=" + Drawing.Num(height) + " align=" + align + " text=" + Drawing.Quote(text);
        }
    }

    public partial class AlignedDimension : AcadEntity, ISelrozoAcadDimAligned
    {
        double[] p1, p2, textPosition;

        internal AlignedDimension(object extLine1Point, object extLine2Point, object textPosition)
        {
            p1 = Drawing.ToPoint(extLine1Point);
            p2 = Drawing.ToPoint(extLine2Point);
            this.textPosition = Drawing.ToPoint(textPosition);
            TextMovement = ESelrozoAcDimTextMovement.selrozo_acDimLineWithText;
        }

        public override string ObjectName { get { return "AcDbAlignedDimension"; } }
        public ESelrozoAcDimTextMovement TextMovement { get; set; }

        /// <summary>The measured length, which is the dimension's text.</summary>
        internal double Measurement
        {
            get { return Math.Sqrt(Math.Pow(p2[0] - p1[0], 2) + Math.Pow(p2[1] - p1[1], 2) + Math.Pow(p2[2] - p1[2], 2)); }
        }

        internal override IEnumerable<double[]> Points { get { return new[] { p1, p2, textPosition }; } }

        internal override void Transform(Func<double[], double[]> f)
        {
            p1 = f(p1);
            p2 = f(p2);
            textPosition = f(textPosition);
        }

        internal override string Geometry()
        {
            return "from=" + Drawing.Pt(p1) + " to=" + Drawing.Pt(p2) + " line=" + Drawing.Pt(textPosition)
                + " text=" + Drawing.Quote(Drawing.Num(Measurement));
        }
    }

    public partial class HatchEntity : AcadEntity, ISelrozoAcadHatch
    {
        readonly string pattern;
        readonly List<List<double[]>> loops = new List<List<double[]>>();

        internal HatchEntity(string patternName)
        {
            pattern = patternName;
            PatternScale = 1.0;
        }

        public override string ObjectName { get { return "AcDbHatch"; } }
        public double PatternScale { get; set; }
        public double PatternAngle { get; set; }

        /// <summary>Takes a copy of the boundary, so the boundary entities may be deleted after.</summary>
        public void AppendOuterLoop(object objectArray)
        {
            List<double[]> loop = new List<double[]>();
            foreach (object o in (System.Collections.IEnumerable)objectArray)
                loop.AddRange(((AcadEntity)o).Points.Select(p => (double[])p.Clone()));
            loops.Add(loop);
        }

        /// <summary>The pattern is laid out when the drawing is read; nothing to compute here.</summary>
        public void Evaluate()
        {
        }

        internal override IEnumerable<double[]> Points { get { return loops.SelectMany(l => l); } }

        internal override void Transform(Func<double[], double[]> f)
        {
            foreach (List<double[]> loop in loops)
                for (int i = 0; i < loop.Count; i++) loop[i] = f(loop[i]);
        }

        internal override string Geometry()
        {
            return "pattern=" + pattern + " scale=" + Drawing.Num(PatternScale) + " angle=" + Drawing.Num(PatternAngle * 180 / Math.PI)
                + string.Concat(loops.Select(l => " loop=" + string.Join(" ", l.Select(Drawing.Pt))));
        }
    }
}
