using System.Collections.Generic;
using System.Drawing;
using Autodesk.Revit.Geometry;
using REX.Common.Engine.Controls;

namespace REX.DReinfSlabCorner.Main
{
    /// <summary>
    /// A closed contour of the slab's plan: the outline (Main), a hole, or another contour, through its nodes in
    /// order and the edges between them.
    /// </summary>
    public class SlabGeomContour : SlabGeomElement
    {
        public List<SlabGeomNodes> NodesList = new List<SlabGeomNodes>();
        /// <summary>The nodes where the contour turns (those that can be corners).</summary>
        public List<SlabGeomNodes> CharNodesList = new List<SlabGeomNodes>();
        public List<SlabGeomEdges> EdgesList = new List<SlabGeomEdges>();
        public EContourType ContourType;
        public bool Special;
        public bool IsOk;

        public SlabGeomContour(SlabGeom argSlab, EContourType type, int argMarker)
            : base(argSlab, true, argMarker)
        {
            ContourType = type;
            ElType = type == EContourType.Hole ? EElementType.hole : type == EContourType.Segment ? EElementType.segment : EElementType.contour;
            IsOk = true;
        }

        public override SlabGeomElement GetParent()
        {
            return this;
        }

        public List<XYdbl> GetPoints()
        {
            return NodesList.ConvertAll(n => n.Coords);
        }

        /// <summary>The area enclosed, positive for a counter-clockwise run.</summary>
        internal static double SignedArea(List<XYdbl> points)
        {
            double a = 0;
            for (int i = 0; i < points.Count; i++)
            {
                XYdbl p = points[i], q = points[(i + 1) % points.Count];
                a += p.X * q.Y - q.X * p.Y;
            }
            return a / 2;
        }

        /// <summary>1 when the contour runs counter-clockwise, -1 when clockwise.</summary>
        public int GetOrient()
        {
            return SignedArea(GetPoints()) >= 0 ? 1 : -1;
        }

        /// <summary>The contour's points (z = 0).</summary>
        public XYZArray GetXYZArray()
        {
            XYZArray array = new XYZArray();
            foreach (SlabGeomNodes n in NodesList)
                array.Append(new XYZ(n.Coords.X, n.Coords.Y, 0));
            return array;
        }

        /// <summary>True for a point inside the contour or on its edges.</summary>
        public bool IsPointInsideMe(XYdbl pt)
        {
            foreach (SlabGeomEdges e in EdgesList)
                if (e.IsPointOnEdge(pt))
                    return true;
            bool inside = false;
            for (int i = 0, j = NodesList.Count - 1; i < NodesList.Count; j = i++)
            {
                XYdbl a = NodesList[i].Coords, b = NodesList[j].Coords;
                if ((a.Y > pt.Y) != (b.Y > pt.Y) && pt.X < (b.X - a.X) * (pt.Y - a.Y) / (b.Y - a.Y) + a.X)
                    inside = !inside;
            }
            return inside;
        }

        /// <summary>True when the segment crosses one of the contour's edges (touching it at an end does not count).</summary>
        public bool IsLineCrossThroughMe(XYdbl argPt1, XYdbl argPt2)
        {
            foreach (SlabGeomEdges e in EdgesList)
                if (e.IsLineCrossThroughMe(argPt1, argPt2))
                    return true;
            return false;
        }

        /// <summary>True when every point lies inside the contour or on it.</summary>
        public bool IsContourInsideMe(List<XYdbl> points)
        {
            foreach (XYdbl p in points)
                if (!IsPointInsideMe(p))
                    return false;
            return true;
        }

        public bool IsContourInsideMe(SlabGeomContour contour)
        {
            return IsContourInsideMe(contour.GetPoints());
        }

        public void DrawMe(REXDrawingControl2D argDrawCont, string argLayer, Pen argPen, Brush argBrush, bool argAnalyseSelect, bool argTransform, bool argAddReference)
        {
            DrawElement added = argDrawCont.AddPolyg(GetPoints(), argPen, argBrush, true, argLayer, argTransform, argAnalyseSelect);
            if (argAddReference)
                added.Tag = this;
        }
    }
}
