/*
 * Represents an edge of a slab contour as an ordered chain of nodes. Two nodes give a straight
 * segment, which becomes an arc once Radius is set and radius_ok is true; more nodes give a
 * polyline. Every geometric query walks consecutive node pairs and passes their coordinates as
 * arrays to GeometryMath. The DrawMe overloads put the edge onto a 2D drawing control and can tag
 * the drawn element so a pick leads back to a model object. SlabGeomNodes relies on GetVersor and
 * GetLength from here when it decides whether a node is a reinforced corner.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using REX.Common.Engine.Controls;

namespace REX.DReinfSlabCorner.Main
{
    public class SlabGeomEdges : SlabGeomElement
    {
        /// <summary>
        /// Ordered chain: NodeStart is the first entry and NodeEnd the last. Every segment query
        /// walks consecutive pairs, so a list with fewer than two nodes has no segments, and those
        /// queries return false, zero or an empty list.
        /// </summary>
        public List<SlabGeomNodes> NodesList;
        public SlabGeomContour ParentContour;
        public List<int> ModelMarkerList;
        public bool IsOk;
        public bool radius_ok;
        public bool Verified;
        /// <summary>
        /// A non-zero value marks a two-node edge as an arc, and its sign picks the side used by
        /// GetRadiusOrient. DrawMe draws the straight line only while this is zero or radius_ok is
        /// false.
        /// </summary>
        public double Radius = 0; 
        public XYdbl arc_Center;
        public double arc_AngleStart;
        public double arc_angleSweep;

        /// <summary>
        /// Builds a straight two-node edge. The slab and the Enable flag are taken from the
        /// contour, so the edge starts enabled or disabled together with it.
        /// </summary>
        public SlabGeomEdges(SlabGeomContour argContour, SlabGeomNodes argN1, SlabGeomNodes argN2, int argMarker):base(argContour.ParentSlab, argContour.Enable, argMarker)
        {
            ParentContour = argContour;
            NodesList = new List<SlabGeomNodes>();
            NodesList.Add(argN1);
            NodesList.Add(argN2);
            ElType = EElementType.edge;
            ModelMarkerList = new List<int>();
            radius_ok = false;
        }
        
        /// <summary>
        /// Leaves NodesList empty, so NodeStart and NodeEnd throw until nodes are added.
        /// </summary>
        public SlabGeomEdges(SlabGeomContour argContour, int argMarker) : base(argContour.ParentSlab, argContour.Enable, argMarker)
        {
            ParentContour = argContour;
            NodesList = new List<SlabGeomNodes>();
            ElType = EElementType.edge;
            radius_ok = false;
            ModelMarkerList = new List<int>();
        }

        /// <summary>
        /// NodesList is filled with the nodes of the passed list.
        /// </summary>
        public SlabGeomEdges(SlabGeomContour argContour, int argMarker,List<SlabGeomNodes> argNodesList): base(argContour.ParentSlab, argContour.Enable, argMarker)
        {
            ParentContour = argContour;
            // A new list holding the same node objects, so later adding or removing nodes in the
            // argument list does not change this edge.
            NodesList = new List<SlabGeomNodes>(argNodesList);
            ElType = EElementType.edge;
            radius_ok = false;
            ModelMarkerList = new List<int>();
        }
        
        /// <summary>
        /// ParentContour stays null here and must be set before CheckIfCrossOtherParentEdges or
        /// CheckIfMyParContOk is called.
        /// </summary>
        public SlabGeomEdges(SlabGeom argSlab):base(argSlab) 
        {
            NodesList = new List<SlabGeomNodes>();
            ModelMarkerList = new List<int>();
            ElType = EElementType.edge;
            radius_ok = false;
        }
        
        public SlabGeomNodes NodeStart
        {
            get { return NodesList[0]; }
        }
        
        public SlabGeomNodes NodeEnd
        {
            get { return NodesList[NodesList.Count - 1]; }
        }
        
        /// <summary>
        /// True when the point lies on any segment of the chain, as decided by
        /// GeometryMath.IsPointOnSegment with its own tolerance.
        /// </summary>
        public bool IsPointOnEdge(XYdbl pt)
        {
            int i;
            for (i = 0; i < NodesList.Count - 1; i++)
            {
                if (App.Geometry.GeometryMath.IsPointOnSegment(NodesList[i].Coords.getDblArray(), NodesList[i + 1].Coords.getDblArray(), pt.getDblArray()))
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Reports only the first segment, in node order, that the line from argPt1 to argPt2
        /// meets. CrossPoint gets the intersection's X and Y, or a default XYdbl when nothing is
        /// hit.
        /// </summary>
        public bool IsLineCrossingMe(XYdbl argPt1, XYdbl argPt2, out XYdbl CrossPoint)
        {
            double[] PtMatch = new double[3];
            for (int i = 0; i < NodesList.Count - 1; i++)
            {
                if (App.Geometry.GeometryMath.IntersectLines2D(NodesList[i].Coords.getDblArray(), NodesList[i + 1].Coords.getDblArray(), argPt1.getDblArray(),argPt2.getDblArray(), true, out PtMatch)) 
                {
                    CrossPoint = new XYdbl(PtMatch[0], PtMatch[1]);
                    return true;
                }
            }
            CrossPoint = new XYdbl();
            return false;
        }

        /// <summary>
        /// Unlike the out overload, this keeps every hit: one InterSectXYZ per crossed segment,
        /// carrying the crossing point and copies of that segment's two end coordinates. A zigzag
        /// polyline can therefore yield several entries.
        /// </summary>
        public List<InterSectXYZ> IsLineCrossingMe(XYdbl argPt1, XYdbl argPt2)
        {
            double[] Pt = new double[3];
            List<InterSectXYZ> lst = new List<InterSectXYZ>();
            for (int i = 0; i < NodesList.Count - 1; i++)
            {
                if (App.Geometry.GeometryMath.IntersectLines2D(NodesList[i].Coords.getDblArray(), NodesList[i + 1].Coords.getDblArray(), argPt1.getDblArray(), argPt2.getDblArray(), true, out Pt))
                {
                    XYdbl xy = new XYdbl(Pt[0], Pt[1]);
                    XYdbl xy0 = NodesList[i].Coords.getMyCopy();
                    XYdbl xy1 = NodesList[i+1].Coords.getMyCopy();
                    InterSectXYZ ip = new InterSectXYZ(xy, xy0, xy1);

                    lst.Add(ip);
                }
            }
            return lst;
        }

        /// <summary>
        /// A line that only touches the edge with either of its end points does not count; those
        /// cases return false before any intersection test, so a line leaving from a point on this
        /// edge is not reported as crossing it.
        /// </summary>
        public bool IsLineCrossThroughMe(XYdbl argPt1, XYdbl argPt2)
        {
            int i;
            double[] PtMatch = new double[3];
            if (IsPointOnEdge(argPt1))
            {
                return false;
            }
            else if (IsPointOnEdge(argPt2))
            {
                return false;
            }
            else
            {
                for (i = 0; i < NodesList.Count - 1; i++)
                {
                    if (App.Geometry.GeometryMath.IntersectLines2D(NodesList[i].Coords.getDblArray(), NodesList[i + 1].Coords.getDblArray(), argPt1.getDblArray(),argPt2.getDblArray(), true, out PtMatch)) 
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// Unit direction from the first node to the last, ignoring intermediate nodes; for start
        /// (0,0) and end (3,4) it returns (0.6,0.8).
        /// </summary>
        public XYdbl GetVersor()
        {
            XYdbl xy = new XYdbl(NodeEnd.Coords.X - NodeStart.Coords.X, NodeEnd.Coords.Y - NodeStart.Coords.Y);
            double[] ver = App.Geometry.GeometryMath.Normalize(xy.getDblArray());
            return new XYdbl(ver[0], ver[1]);
        }

        /// <summary>
        /// Unit direction pointing away from the given node. Any node other than NodeStart is
        /// treated as the end, so the vector then runs from end to start. SlabGeomNodes uses this
        /// to get both edge directions leaving a corner node.
        /// </summary>
        public XYdbl GetVersor(SlabGeomNodes nodStart)
        {
            XYdbl xy;
            if (nodStart == NodeStart)
            {
                xy = new XYdbl(NodeEnd.Coords.X - NodeStart.Coords.X, NodeEnd.Coords.Y - NodeStart.Coords.Y);
            }
            else
            {
                 xy = new XYdbl(NodeStart.Coords.X - NodeEnd.Coords.X, NodeStart.Coords.Y - NodeEnd.Coords.Y);
            }
            double[] ver = App.Geometry.GeometryMath.Normalize(xy.getDblArray());
            return new XYdbl(ver[0], ver[1]);
        }
        /// <summary>
        /// Segment contours skip the test. For other contour types each segment of this edge is
        /// passed to the parent contour's IsLineCrossThroughMe, and the first positive answer
        /// returns true.
        /// </summary>
        public bool CheckIfCrossOtherParentEdges()
        {
            int i;
            if (ParentContour.ContourType == EContourType.Segment)
            {
                return false;
            }
            else
            {
                for (i = 0; i < (NodesList.Count - 1); i++)
                    {
                        if (ParentContour.IsLineCrossThroughMe(NodesList[i].Coords, NodesList[i + 1].Coords))
                        {
                            return true;
                        }
                    }
            }
            return false;
        }
        
        /// <summary>
        /// Order-insensitive match: the counts must agree and every node must coincide with some
        /// point by CompareWithMe. Points are not used up, so nodes A,A checked against points A,B
        /// still return true.
        /// </summary>
        public bool CheckIfMyNodes(List<XYdbl> argPtList)
        {
            bool test;

            if (argPtList.Count != NodesList.Count)
            {
                return false;
            }
            else
            {
                foreach (SlabGeomNodes nod in NodesList)
                {
                    test = false;
                    foreach (XYdbl pt in argPtList)
                    {
                        if (nod.CompareWithMe(pt))
                        {
                            test = true; break;
                        }
                    }
                    if (test == false) { return false; }
                }
            }
            return true;
        }
        
        public bool CheckIfMyParContOk()
        {
            return ParentContour.IsOk;
        }
        
        /// <summary>
        /// Detaches the edge from its contour only; the nodes stay in NodesList.
        /// </summary>
        public void Reset()
        {
            ParentContour = null;
        }

        /// <summary>
        /// For an arc-marked two-node edge, returns a point one unit from NodeEnd, perpendicular to
        /// the chord, and a negative Radius flips it. With start (0,0) and end (2,0) the unit
        /// normal is (0,±1), so the result is (2,1) or (2,-1), with the sign of Radius choosing
        /// between them. Straight or multi-node edges just get NodeEnd's coordinates.
        /// </summary>
        public XYdbl GetRadiusOrient()
        {
            if (NodesList.Count == 2 && Radius != 0)
            {
                double[] ver1 = (new XYdbl(NodeEnd.Coords.X - NodeStart.Coords.X, NodeEnd.Coords.Y - NodeStart.Coords.Y)).getDblArray();
                double[] ver2 = new double[3];

                ver2 = App.Geometry.GeometryMath.RotateZ(ver1, Math.PI / 2);
                ver2 = App.Geometry.GeometryMath.Normalize(ver2);
                if (Radius < 0)
                {
                    ver2 = App.Geometry.GeometryMath.Scale(ver2, -1);
                }
                return new XYdbl(NodeEnd.Coords.X + ver2[0], NodeEnd.Coords.Y + ver2[1]);
            }
            else
            {
                return new XYdbl(NodeEnd.Coords.X, NodeEnd.Coords.Y);
            }
        }

        /// <summary>
        /// Sum of segment lengths along the chain, so a polyline's length follows its intermediate
        /// nodes; one node or none gives 0.
        /// </summary>
        public double GetLength()
        {
            double result = 0;
            for (int i = 0; i < NodesList.Count - 1; i++)
            {
                result = result + App.Geometry.GeometryMath.Distance(NodesList[i].Coords.getDblArray(), NodesList[i+1].Coords.getDblArray());
            }

            return result;
        }

        /// <summary>
        /// Midpoint of the middle segment, chosen at index Count/2-1. Two or three nodes use
        /// segment 0-1, and four nodes use segment 1-2. Returns null with fewer than two nodes,
        /// which callers must check.
        /// </summary>
        public XYdbl GetMyCenter()
        {
            if( NodesList.Count > 1 )
            {
                int i = NodesList.Count / 2;
                i--;
                XYdbl pnt = new XYdbl( (NodesList[i].Coords.X + NodesList[i+1].Coords.X ) / 2, (NodesList[i].Coords.Y + NodesList[i+1].Coords.Y) / 2);
                return pnt;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Smallest DistancePointToLine over all segments. Because dist starts at 0, the i==0 test
        /// seeds the minimum with the first segment. With fewer than two nodes the loop does not
        /// run and 0 is returned.
        /// </summary>
        public double GetDistanceFromPoint(XYdbl argPt)
        {
            double disttemp, dist = 0;
            int i;

            for (i = 0; i < NodesList.Count - 1; i++)
            {
                disttemp = App.Geometry.GeometryMath.DistancePointToLine(NodesList[i].Coords.getDblArray(), NodesList[i + 1].Coords.getDblArray(), argPt.getDblArray());
                if (disttemp < dist || i == 0)
                {
                    dist = disttemp;
                }
            }
            return dist;
        }

        /// <summary>
        /// A two-node edge becomes one line, drawn only when it is not an arc (Radius zero or
        /// radius_ok false); otherwise this method adds nothing for it. Any other node count goes
        /// through AddPolyg as an open, unfilled polyline. With argAddReference the drawn element's
        /// Tag holds this edge, so a picked drawing element leads back to it.
        /// </summary>
        public void DrawMe(REXDrawingControl2D argDrawCont, string argLayer, Pen argPen, bool argAnalyseSelect, bool argTransform, bool argAddReference)
        {
            // Built on every call but used only by the polyline branch.
            List<XYdbl> lpt = new List<XYdbl>();
            foreach (SlabGeomNodes nod in NodesList)
            {
                lpt.Add(new XYdbl(nod.Coords));
            }

            if (NodesList.Count == 2)
            {
                if (Radius == 0 || radius_ok == false)
                {
                    DrawElement AddedElement = argDrawCont.AddLine(NodeStart.Coords.X, NodeStart.Coords.Y, NodeEnd.Coords.X, NodeEnd.Coords.Y, argPen, argLayer, argTransform, argAnalyseSelect);
                    if (argAddReference)
                    {
                        AddedElement.Tag = this;
                    }
                }
            }
            else
            {
                DrawElement AddedPolyg = argDrawCont.AddPolyg(lpt, argPen, null, false, argLayer, argTransform, argAnalyseSelect);
                if (argAddReference)
                {
                    AddedPolyg.Tag = this;
                }
            }
        }

        /// <summary>
        /// Same as the first overload, forwarding argShadow to the drawing control.
        /// </summary>
        public void DrawMe(REXDrawingControl2D argDrawCont, string argLayer, Pen argPen, bool argAnalyseSelect, bool argTransform, bool argAddReference, int argShadow)
        {
            List<XYdbl> lpt = new List<XYdbl>();
            foreach (SlabGeomNodes nod in NodesList)
            {
                lpt.Add(new XYdbl(nod.Coords));
            }

            if (NodesList.Count == 2)
            {
                if (Radius == 0 || radius_ok == false)
                {
                    DrawElement AddedElement = argDrawCont.AddLine(NodeStart.Coords.X, NodeStart.Coords.Y, NodeEnd.Coords.X, NodeEnd.Coords.Y, argPen, argLayer, argTransform, argAnalyseSelect, argShadow);
                    if (argAddReference)
                    {
                        AddedElement.Tag = this;
                    }
                }
            }
            else
            {
                DrawElement AddedPolyg = argDrawCont.AddPolyg(lpt, argPen, null, false, argLayer, argTransform, argAnalyseSelect, argShadow);
                if (argAddReference)
                {
                    AddedPolyg.Tag = this;
                }
            }
        }

        /// <summary>
        /// Same drawing, but the Tag holds argCont instead of the edge, so a pick resolves to the
        /// given element, such as an owning contour.
        /// </summary>
        public void DrawMe(REXDrawingControl2D argDrawCont, string argLayer, Pen argPen, bool argAnalyseSelect, bool argTransform, bool argAddReference, SlabGeomElement argCont)
        {
            List<XYdbl> lpt = new List<XYdbl>();
            foreach (SlabGeomNodes nod in NodesList)
            {
                lpt.Add(new XYdbl(nod.Coords));
            }

            if (NodesList.Count == 2)
            {
                if (Radius == 0 || radius_ok == false)
                {
                    DrawElement AddedElement = argDrawCont.AddLine(NodeStart.Coords.X, NodeStart.Coords.Y, NodeEnd.Coords.X, NodeEnd.Coords.Y, argPen, argLayer, argTransform, argAnalyseSelect);
                    if (argAddReference)
                    {
                        AddedElement.Tag = argCont;
                    }
                }
            }
            else
            {
                DrawElement AddedPolyg = argDrawCont.AddPolyg(lpt, argPen, null, false, argLayer, argTransform, argAnalyseSelect);
                if (argAddReference)
                {
                    AddedPolyg.Tag = argCont;
                }
            }
        }

        /// <summary>
        /// Combines the argCont tagging and the argShadow forwarding of the two previous overloads.
        /// </summary>
        public void DrawMe(REXDrawingControl2D argDrawCont, string argLayer, Pen argPen, bool argAnalyseSelect, bool argTransform, bool argAddReference, SlabGeomElement argCont, int argShadow)
        {
            List<XYdbl> lpt = new List<XYdbl>();
            foreach (SlabGeomNodes nod in NodesList)
            {
                lpt.Add(new XYdbl(nod.Coords));
            }

            if (NodesList.Count == 2)
            {
                if (Radius == 0 || radius_ok == false)
                {
                    DrawElement AddedElement = argDrawCont.AddLine(NodeStart.Coords.X, NodeStart.Coords.Y, NodeEnd.Coords.X, NodeEnd.Coords.Y, argPen, argLayer, argTransform, argAnalyseSelect, argShadow);
                    if (argAddReference)
                    {
                        AddedElement.Tag = argCont;
                    }
                }
            }
            else
            {
                DrawElement AddedPolyg = argDrawCont.AddPolyg(lpt, argPen, null, false, argLayer, argTransform, argAnalyseSelect, argShadow);
                if (argAddReference)
                {
                    AddedPolyg.Tag = argCont;
                }
            }
        }

    }
}
