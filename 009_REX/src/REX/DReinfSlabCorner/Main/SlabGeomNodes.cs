/*
 * A slab node: a plan point linked to the edges and contours that use it, which also decides
 * whether it is a reinforced corner and draws that corner. SetIfCorner takes the two edges meeting
 * at the node and checks their lengths, that their bisector points into the contour, and that the
 * angle lies within about 45 to 135 degrees. It then stores the edge directions in VerX and VerY
 * and calls CalculateReinfArea, which searches for the largest zone that avoids holes and the main
 * contour's outline. DrawMe later obtains bars and region from the extension's layout through
 * shared slab data and caches them in region and rebar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using REX.Common.Engine.Controls;

namespace REX.DReinfSlabCorner.Main
{
    public class SlabGeomNodes : SlabGeomElement
    {
        public XYdbl Coords;
        /// <summary>
        /// SetIfCorner and GetResultantUnitVector read only the first two entries of this list.
        /// </summary>
        public List<SlabGeomEdges> ParentEdgesList;
        public List<SlabGeomContour> ParentContourList;
        public bool isCorner;
        public bool Special;
        public int CornerNumber;
        /// <summary>
        /// Corner angle in degrees between the two edge directions, set only when the node passes
        /// the angle check.
        /// </summary>
        public double Angle;
        /// <summary>
        /// VerX and VerY are unit directions along the node's two edges, swapped relative to
        /// ParentEdgesList: VerX follows the second edge and VerY the first. CalculateReinfArea and
        /// the bar layout span the zone along them.
        /// </summary>
        public XYdbl VerX;
        public XYdbl VerY;
        /// <summary>
        /// Largest zone side tried by CalculateReinfArea. On success it is overwritten with the
        /// side found, so a later call starts its search from that value.
        /// </summary>
        public double Lmax0 = 2.0;
        /// <summary>
        /// Smallest zone side. Together with CornerOffset it is also the length each edge must
        /// exceed, 0.6 with the defaults.
        /// </summary>
        public double Lmin0 = 0.5;
        public double CornerOffset = 0.1;
        /// <summary>
        /// Step between tried sides: with the defaults, (2.0-0.5)/0.05 gives 31 sizes.
        /// </summary>
        public double LengthStep = 0.05;
        public double Xmax;
        public double Ymax;
        /// <summary>
        /// Region and bars cached by DrawMe between refreshes; they are filled only when DrawMe is
        /// called with refreshList true.
        /// </summary>
        List<XYdbl> region;
        List<RebarElem> rebar;

        public SlabGeomNodes(SlabGeom argSlabGeom, XYdbl argPoint, int argMarker)
            : base(argSlabGeom, true, argMarker)
        {
            Coords = argPoint;
            ParentEdgesList = new List<SlabGeomEdges>();
            ParentContourList = new List<SlabGeomContour>();
            isCorner = false;
            ElType = EElementType.node;
            Special = false;
            CornerNumber = -1;
        }

        public SlabGeomNodes(SlabGeom argSlabGeom, XYdbl argPoint, int argMarker, bool argVisible)
            : base(argSlabGeom, true, argMarker)
        {
            Coords = argPoint;
            ParentEdgesList = new List<SlabGeomEdges>();
            ParentContourList = new List<SlabGeomContour>();
            isCorner = false;
            ElType = EElementType.node;
            Special = false;
            CornerNumber = -1;
        }

        /// <summary>
        /// Leaves Coords unset, so the caller must assign it before any geometric use.
        /// </summary>
        public SlabGeomNodes(SlabGeom argSlabGeom) : base(argSlabGeom) 
        {
            ParentEdgesList = new List<SlabGeomEdges>();
            ParentContourList = new List<SlabGeomContour>();
            ElType = EElementType.node;
            CornerNumber = -1;
        }

        /// <summary>
        /// A node counts as disabled when any contour it belongs to is disabled; only a node with
        /// no contours falls back to its own Enable flag.
        /// </summary>
        public bool GetMyEnable()
        {
            bool test = true;
            if(ParentContourList.Count > 0)
            {
                foreach(SlabGeomContour cont in ParentContourList) 
                {
                    if(cont.Enable == false)
                    {
                        test = false;
                    }
                }
            }
            else
            {
                test = Enable;
            }
            return test;

        }

        public override SlabGeomElement GetParent()
        {
            return this;
        }

        /// <summary>
        /// Adds the unit vectors pointing from the node along its first two edges and negates the
        /// sum, giving the unit direction opposite their bisector. A node with fewer than two edges
        /// throws on the list index.
        /// </summary>
        public XYdbl GetResultantUnitVector()
        {
            XYdbl vud1;
            XYdbl vud2;
            XYdbl vudres;
            
            vud1 = ParentEdgesList[0].GetVersor(this);
            vud2 = ParentEdgesList[1].GetVersor(this);
            vudres = new XYdbl((-(vud2.X + vud1.X)), -(vud2.Y + vud1.Y));
            double[] res = App.Geometry.GeometryMath.Normalize(vudres.getDblArray());
            return new XYdbl(res[0], res[1]);
        }

        /// <summary>
        /// Clears isCorner and sets it again only when every check passes for some parent contour.
        /// The node must be in that contour's CharNodesList, the contour must be of type contour,
        /// and the node must have exactly one contour and exactly two edges of two nodes each.
        /// </summary>
        public void SetIfCorner()
        {
            double d1, d2;
            XYdbl vX, vY, testPT;
            double[] ver;
            double[] ver0;
            bool isInside;
            double ang, anggiro;

            isCorner = false;
            foreach (SlabGeomContour contour in this.ParentContourList)
            {
                if (contour.CharNodesList.Contains(this) && contour.ElType == EElementType.contour && (this.ParentEdgesList.Count == 2 && this.ParentContourList.Count == 1 && ParentEdgesList[0].NodesList.Count==2 && ParentEdgesList[1].NodesList.Count==2))
                {
                        d1 = ParentEdgesList[0].GetLength();
                        d2 = ParentEdgesList[1].GetLength();
                        // Both edges must be longer than CornerOffset + Lmin0 (0.6 with the
                        // defaults), which is the smallest zone side CalculateReinfArea can place.
                        if(d1 > CornerOffset + Lmin0 && d2 > CornerOffset + Lmin0)
                        {
                            vX = ParentEdgesList[0].GetVersor(this);
                            vY = ParentEdgesList[1].GetVersor(this);

                            double[] ver0ver = GetResultant(vX, vY).getDblArray();
                            ver = App.Geometry.GeometryMath.Normalize(ver0ver);
                            ver0 = App.Geometry.GeometryMath.Scale(ver, 1.0);
                            // Test point one unit along the bisector of the two edge directions; a
                            // corner whose bisector leads out of the contour is rejected.
                            testPT = new XYdbl(Coords.X + ver0[0], Coords.Y + ver0[1]);
                            isInside = ParentContourList[0].IsPointInsideMe(testPT);

                            if (isInside)
                            {
                                ang = App.Geometry.GeometryMath.AngleBetween(vX.getDblArray(), vY.getDblArray());
                                anggiro = GeometryHelpers.GeometryUtils.ToDegrees(ang);
                                ParentContourList[0].GetOrient();

                                // The margins around 45 and 135 let angles at the limits pass
                                // despite rounding; for example, a 90-degree corner passes and a
                                // 150-degree one does not.
                                if (anggiro >= 44.99 && anggiro <= 135.01)
                                {
                                    Angle = anggiro;

                                    VerX = vY;
                                    VerY = vX;
                                    // Lmax0 is passed by reference, so a successful search also
                                    // stores the found zone side in it.
                                    if (CalculateReinfArea(ref Lmax0))
                                    {
                                        isCorner = true;
                                    }
                                }
                            }
                        }
                }
            }
        }

        /// <summary>
        /// Looks for the largest zone, stepping from Lmax0 down to Lmin0 by LengthStep. With the
        /// defaults m is 30, and the sides tried run from 0.1+0.5+30*0.05=2.1 down to 0.6. The
        /// first size that fits wins, and Ls0 receives L-CornerOffset rounded to LengthStep, for
        /// example 2.1-0.1=2.0. A false result means even the smallest size does not fit, and Ls0
        /// is left unchanged.
        /// </summary>
        public bool CalculateReinfArea(ref double Ls0)
        {
            int m = (int)GeometryHelpers.GeometryUtils.RoundToPitch((Lmax0 - Lmin0) / LengthStep, 1, RoundingModes.ZoomLevel.Actual);
            double d0 = App.Geometry.GeometryMath.Tolerance * 10;
            XYdbl pt0 = this.Coords;
            // The zone starts a small tolerance-based step in from the corner along both
            // directions.
            XYdbl pt1 = XYmove(pt0, VerX, d0);
            pt1 = XYmove(pt1, VerY, d0);
            
            for (int j = m; j >= 0; j--)
            {
                // Zone side for this step. The points pt1, A, B and C form a square when VerX and
                // VerY are perpendicular, and a parallelogram otherwise.
                double L = CornerOffset + Lmin0 + j * LengthStep;
                XYdbl ptA = XYmove(pt1, VerX, L);
                XYdbl ptB = XYmove(ptA, VerY, L);
                XYdbl ptC = XYmove(pt1, VerY, L);


                XYdblArray ptSL = new XYdblArray();
                ptSL.Append(pt1);
                ptSL.Append(ptA);
                ptSL.Append(ptB);
                ptSL.Append(ptC);
                bool LineCrossInside = false;

                //stage 1 check holes
                foreach (SlabGeomContour cont in ParentSlab.ContourList)
                {
                    // A side crossing through any hole rejects this size.
                    if (cont.ElType == EElementType.hole)
                    {
                        for (int i = 0; i < ptSL.Count; i++)
                        {
                            int i1 = i == ptSL.Count - 1 ? 0 : (i + 1);
                            if (cont.IsLineCrossThroughMe(ptSL[i], ptSL[i1]))
                            {
                                LineCrossInside = true;
                            }
                            if (LineCrossInside) break;
                        }
                    }
                    if (LineCrossInside)
                    {
                        break;
                    }
                }
                
                //stage 2 check in plan
                if(LineCrossInside == false)
                {
                    // The whole zone must lie inside the slab's main contour.
                    if (ParentSlab.GetMainContour().IsContourInsideMe(ptSL.list) == false)
                    {
                        ParentSlab.GetMainContour().GetXYZArray();
                        LineCrossInside = true;
                    }
                }

                //stage 3 check in edges
                if(LineCrossInside == false)
                {
                    // Even when the zone lies inside, a side passing through a main contour edge
                    // rejects the size; touching an edge with a side's end point does not, per
                    // SlabGeomEdges.IsLineCrossThroughMe.
                    foreach (SlabGeomEdges edge in ParentSlab.GetMainContour().EdgesList)
                    {
                        for (int i = 0; i < ptSL.Count; i++)
                        {
                            int i1 = i == ptSL.Count - 1 ? 0 : (i + 1);
                            if (edge.IsLineCrossThroughMe(ptSL[i], ptSL[i1]))
                            {
                                LineCrossInside = true;
                                // This break leaves only the side loop; the remaining edges are
                                // still visited, but the flag stays set.
                                break;
                            }
                        }
                    }

                }
                if (LineCrossInside == false)
                {
                    Ls0 = GeometryHelpers.GeometryUtils.RoundToPitch(L - CornerOffset, LengthStep, RoundingModes.ZoomLevel.Actual);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Component-wise sum, not normalised.
        /// </summary>
        public XYdbl GetResultant(XYdbl vect1, XYdbl vect2)
        {
            XYdbl result = new XYdbl();
            result.X = vect1.X + vect2.X;
            result.Y = vect1.Y + vect2.Y;

            return result;
        }

        /// <summary>
        /// Moves the point by d times ver. Since ver is not normalised, d is a true distance only
        /// for unit vectors.
        /// </summary>
        public XYdbl XYmove(XYdbl pt0, XYdbl ver, double d)
        {
            XYdbl temp = new XYdbl();
            temp.X = pt0.X + ver.X * d;
            temp.Y = pt0.Y + ver.Y * d;

            return temp;
        }

        /// <summary>
        /// Clears only the edge links; contour links and Coords stay.
        /// </summary>
        public void Reset()
        {
            ParentEdgesList.Clear();
        }


        /// <summary>
        /// Draws nothing for an Unknown placement or for a node that is not a corner. A corner
        /// without bars is shown as a point. With bars, each bar is drawn as a non-selectable line,
        /// and the filled region polygon, tagged with this node, is added only when argAddReference
        /// is set.
        /// </summary>
        public void DrawMe(REXDrawingControl2D argDrawCont, string argLayer, Brush argBrush, Pen argPen, int argHeight, bool argAnalyseSelect, bool argTransform, bool argAddReference, int argShadow, RnfPlacement reinf, bool refreshList)
        {
            if(reinf== RnfPlacement.Unknown) return;
            else
            {
                // The layout is recomputed only on refresh; otherwise the bars and region cached
                // by the last refresh are redrawn. Before any refresh rebar is null, so a corner
                // shows as a point.
                if (refreshList)
                {
                    region = new List<XYdbl>();
                    rebar = GetReinforcementAndRegion(reinf, region);
                }

                if (isCorner)
                {
                    if (rebar==null || rebar.Count==0)
                    {
                        DrawPoint PtAdded = argDrawCont.AddPoint(Coords.X, Coords.Y, argHeight, argBrush, argLayer, argTransform, argAnalyseSelect, argShadow);
                        if(argAddReference) { PtAdded.Tag = this; }
                    }
                    else
                    {
                        foreach(var rbr in rebar)
                        {
                            argDrawCont.AddLine(rbr.Start.X, rbr.Start.Y, rbr.End.X, rbr.End.Y, argPen, argLayer, argTransform, false, argShadow);
                        }
                        if (argAddReference) 
                        {
                            DrawElement AddedPolyg = argDrawCont.AddPolyg(region, argPen, argBrush, true, argLayer, argTransform, argAnalyseSelect, argShadow, true);
                            AddedPolyg.Tag = this; 
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears pts, then has the extension's Structure lay out this node's bars for the
        /// placement. SetLayout writes into the slab data's ListRebarCoords and ListRegionCoords,
        /// which are read straight back here, so those shared lists hold only the latest node's
        /// layout. Non-corners and switched-off reinforcement come back empty.
        /// </summary>
        List<RebarElem> GetReinforcementAndRegion(RnfPlacement reinf, List<XYdbl> pts)
        {
            pts.Clear();

            if(reinf== RnfPlacement.Unknown)return null;
            List<RebarElem> rb = new List<RebarElem>();
            ParentSlab.Extension.Structure.SetLayout(RebarEnums.SyncMode.Manual, ParentSlab.Extension.ThisApplication.Context2.Control.Language, reinf, this);
            foreach (var c in ParentSlab.Extension.GetSlabData().ListRebarCoords)
            {
                RebarElem r = new RebarElem(c.x1, c.y1, c.x2, c.y2);
                rb.Add(r);
            }

            XYdbl p;
            foreach (var c in ParentSlab.Extension.GetSlabData().ListRegionCoords)
            {
                p = new XYdbl(c.x0, c.y0);
                pts.Add(p);
            }

            return rb;
        }

        /// <summary>
        /// Returns the first parent contour that consists of a single node, or null.
        /// </summary>
        public SlabGeomContour CheckIfAlonePointInContour()
        {
            foreach (var c in this.ParentContourList)
            {
                if (c.NodesList.Count == 1)
                {
                    return c;
                }
            }
            return null;
        }

        /// <summary>
        /// True when the point's distance to Coords is zero within GeometryMath's IsZero tolerance.
        /// </summary>
        public bool CompareWithMe(XYdbl argPt)
        {
            return App.Geometry.GeometryMath.IsZero(App.Geometry.GeometryMath.Distance(argPt.getDblArray(), Coords.getDblArray()));
        }
    }
}
