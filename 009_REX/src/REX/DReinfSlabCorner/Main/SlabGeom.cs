using System.Collections.Generic;
using REX.Common.Engine.Controls;
using SlabCornerAddIn;

namespace REX.DReinfSlabCorner.Main
{
    /// <summary>
    /// The plan of the selected slab, in metres: its outline (the main contour) and its holes as contours of nodes
    /// and edges. The main contour runs counter-clockwise; its corners that take the corner reinforcement are
    /// numbered 1, 2, ... in the contour's order.
    /// </summary>
    public class SlabGeom
    {
        internal ReinfExtension Extension;
        public int Marker;
        public List<SlabGeomNodes> NodesList = new List<SlabGeomNodes>();
        public List<SlabGeomEdges> EdgesList = new List<SlabGeomEdges>();
        public List<SlabGeomContour> ContourList = new List<SlabGeomContour>();

        internal SlabGeom(ReinfExtension extension, int marker)
        {
            Extension = extension;
            Marker = marker;
        }

        public void Clear()
        {
            NodesList.Clear();
            EdgesList.Clear();
            ContourList.Clear();
        }

        /// <summary>
        /// Adds a closed contour through the points (the last joins the first): the outline runs counter-clockwise,
        /// a hole clockwise; points on a straight run between their neighbours are dropped.
        /// </summary>
        public SlabGeomContour AddContour(List<XYdbl> points, EContourType type)
        {
            List<XYdbl> pts = new List<XYdbl>();
            for (int i = 0; i < points.Count; i++)
            {
                XYdbl prev = points[(i + points.Count - 1) % points.Count], p = points[i], next = points[(i + 1) % points.Count];
                double cross = (p.X - prev.X) * (next.Y - p.Y) - (p.Y - prev.Y) * (next.X - p.X);
                if (System.Math.Abs(cross) > 1e-9 && !App.Geometry.GeometryMath.IsZero(App.Geometry.GeometryMath.Distance(p.getDblArray(), prev.getDblArray())))
                    pts.Add(new XYdbl(p));
            }
            SlabGeomContour contour = new SlabGeomContour(this, type, ContourList.Count + 1);
            if (pts.Count < 3)
                return contour;
            if ((SlabGeomContour.SignedArea(pts) > 0) != (type != EContourType.Hole))
                pts.Reverse();
            foreach (XYdbl p in pts)
            {
                SlabGeomNodes node = new SlabGeomNodes(this, p, NodesList.Count + 1);
                node.ParentContourList.Add(contour);
                contour.NodesList.Add(node);
                contour.CharNodesList.Add(node);
                NodesList.Add(node);
            }
            for (int i = 0; i < pts.Count; i++)
            {
                SlabGeomEdges edge = new SlabGeomEdges(contour, contour.NodesList[i], contour.NodesList[(i + 1) % pts.Count], EdgesList.Count + 1);
                contour.EdgesList.Add(edge);
                EdgesList.Add(edge);
            }
            // A node's first edge comes into it, its second goes out of it.
            for (int i = 0; i < pts.Count; i++)
            {
                contour.NodesList[i].ParentEdgesList.Add(contour.EdgesList[(i + pts.Count - 1) % pts.Count]);
                contour.NodesList[i].ParentEdgesList.Add(contour.EdgesList[i]);
            }
            ContourList.Add(contour);
            return contour;
        }

        /// <summary>Finds the corners of the outline that take the reinforcement and numbers them.</summary>
        public void SetCorners()
        {
            SlabGeomContour main = GetMainContour();
            if (main == null)
                return;
            int number = 0;
            foreach (SlabGeomNodes node in main.NodesList)
            {
                node.SetIfCorner();
                node.CornerNumber = node.isCorner ? ++number : -1;
            }
        }

        public List<SlabGeomNodes> GetCorners()
        {
            return NodesList.FindAll(n => n.isCorner);
        }

        /// <summary>The corner of that number (1 is the first); null when there is none.</summary>
        public SlabGeomNodes GetCorner(int number)
        {
            return NodesList.Find(n => n.isCorner && n.CornerNumber == number);
        }

        public SlabGeomContour GetMainContour()
        {
            return ContourList.Find(c => c.ContourType == EContourType.Main);
        }
    }
}
