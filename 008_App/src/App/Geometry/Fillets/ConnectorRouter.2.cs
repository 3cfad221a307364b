using Rcad.Common;
using Drawing.Styles;
using Dsp;
using Geometry.Routing;

namespace App.Geometry.Fillets
{
	internal partial class ConnectorRouter
	{
#region Private methods

		/// <summary>
		/// Builds the top connector polylines, one for each configured row
		/// </summary>
		/// <param name="re">distance kept from both ends</param>
		/// <param name="yw">width of the top leg, used when positive</param>
		///
		private void BuildTopSection( double re, double yw )
		{
			WallData.ConnectorStyle objWall = model.K6HftKVad;
			WallData.WallParameters objDir = model.sftV5cShX;
			ParameterSet objSchema = model.K6HftKVad.ta;
			WallData.FlangeSection objConfig = model.gvk3It1sN;
			if( objSchema.Mode > 0 )
			{
				double h = objDir.sw;
				PointIndexing.PointIndex dT = pointIndex;
				double z = points[dT.cSqs4SQOT].Z;
				double[] p = new double[2];
				double[] d = new double[1] { objConfig.uW2lIfgoS };
				double wm = model.kMAtMhZO3.RcbeOF4cI(objConfig.to).cSqs4SQOT();
				// The top bar is offset to its centreline: cover sw plus half the bar size wm,
				// e.g. cover 40 and bar 16 give h = 48.
				h = objDir.sw + 0.5 * wm;
				// The distribution range starts cover plus half bar plus re above the base level
				// and ends the same distance below the top, so p[0] < p[1] only while twice (h +
				// re) is less than the full length.
				p[0] = z + h + re;
				p[1] = z + objWall.BYvCZposx.wjPWQiKxr - h - re;
				HatchData.CurveSource observer = new HatchData.CurveSource();
				observer.BYvCZposx = new double[3];
				// Each curve source gets its own copy of the three layer offsets, so later changes
				// to layerOffsets do not alter curves already recorded.
				layerOffsets.CopyTo(observer.BYvCZposx, 0);
				CurveMath.SplineBuilder sB = new CurveMath.SplineBuilder(p, d);
				observer.ctPoIEi4v = sB.UBaltatDT();
				HatchData.CurveSource grid = new HatchData.CurveSource();
				grid.setValue = observer;
				RCADPointArray polyPoints = new RCADPointArray();
				//##############Line Geometry############
				edgeVectors[1] = new RCADVector(points[dT.ub[0][1]], points[dT.ub[0][0]]);
				edgeVectors[2] = new RCADVector(points[dT.MvRMmyEeH], points[dT.uW2lIfgoS]);
				// With more than one leg the polyline gains an extra leading point from the third
				// index of the row, offset by h on one line and by the bare cover sw on the other.
				if( objConfig.BYvCZposx > 1 )
				{
					cornerPoints[10] = this.IntersectAsymmetricOffsets( points[dT.ub[0][2]], points[dT.ub[0][1]],
						points[dT.ub[0][3]], h, objDir.sw );
					polyPoints.Add(cornerPoints[10]);
					cornerPoints[0] = this.IntersectOffsetLines( points[dT.ub[0][1]], points[dT.ub[0][0]], points[dT.ub[0][2]], h);
				}
				else
					cornerPoints[0] = this.IntersectAsymmetricOffsets( points[dT.ub[0][1]], points[dT.ub[0][0]], points[dT.ub[0][2]], h, objDir.sw );
				polyPoints.Add(cornerPoints[0]);
				// The corner where the row edge meets the second edge is found on the unoffset
				// lines first, then offset below, so the offset corner follows the real wall
				// geometry.
				cornerPoints[1] = RCADGeom.Intersection(edgeVectors[1], edgeVectors[2]);
				// When yw is positive the leg runs cover plus yw less one bar size from the edge;
				// otherwise it uses the same centreline offset h as the other side.
				cornerPoints[2] = this.IntersectAsymmetricOffsets( cornerPoints[1], points[dT.uW2lIfgoS], points[dT.ub[0][1]], ((yw > 0) ? (objDir.sw + yw - wm) : h), h);
				polyPoints.Add(cornerPoints[2]);
				if( objConfig.BYvCZposx > 1 )
				{
					edgeVectors[5] = new RCADVector(edgeVectors[2]);
					// The closing leg length is 49.5 bar sizes along the second edge direction,
					// e.g. 792 for a 16 bar; edgeVectors[5] is set only when there is more than
					// one leg and is reused by the second and third rows.
					edgeVectors[5] = edgeVectors[5].Unitary * (49.5 * wm);
					cornerPoints[12] = cornerPoints[2] + edgeVectors[5];
					polyPoints.Add(cornerPoints[12]);
				}
				//##############Link Points#######################
				AddOffsetSegment(grid, layers.Length, polyPoints.ToArray());
				// Every curve added here is paired with an entry in output.ahp, so both lists must
				// stay in step; the top rows record false.
				output.ahn.Add((RouteData)grid);
				output.ahp.Add(false);
				// Mode counts the rows: 1 builds only the first, 2 adds the second, 3 adds the
				// third, each from its own entry of dT.ub, while all share the range p and spacing
				// d of the first.
				if( objSchema.Mode > 1 )
				{
					observer = new HatchData.CurveSource();
					observer.BYvCZposx = new double[3];
					layerOffsets.CopyTo(observer.BYvCZposx, 0);
					sB = new CurveMath.SplineBuilder(p, d);
					observer.ctPoIEi4v = sB.UBaltatDT();
					grid = new HatchData.CurveSource();
					grid.setValue = observer;
					polyPoints = new RCADPointArray();
					//##############Link Points#######################
					if( objConfig.BYvCZposx > 1 )
					{
						cornerPoints[13] = this.IntersectAsymmetricOffsets( points[dT.ub[1][2]], points[dT.ub[1][1]],
							points[dT.ub[1][3]], h, objDir.sw );
						polyPoints.Add(cornerPoints[13]);
						cornerPoints[3] = this.IntersectOffsetLines( points[dT.ub[1][1]], points[dT.ub[1][0]], points[dT.ub[1][2]], h);
					}
					else
						cornerPoints[3] = this.IntersectAsymmetricOffsets( points[dT.ub[1][1]], points[dT.ub[1][0]], points[dT.ub[1][2]], h, objDir.sw );
					polyPoints.Add(cornerPoints[3]);
					// The second row meets the same second edge as the first, so only its own row
					// edge vector is rebuilt.
					edgeVectors[3] = new RCADVector(points[dT.ub[1][1]], points[dT.ub[1][0]]);
					cornerPoints[4] = RCADGeom.Intersection(edgeVectors[3], edgeVectors[2]);
					cornerPoints[5] = this.IntersectAsymmetricOffsets( cornerPoints[4], points[dT.uW2lIfgoS], points[dT.ub[1][1]], ((yw > 0) ? (objDir.sw + yw - wm) : h), h);
					polyPoints.Add(cornerPoints[5]);
					if( objConfig.BYvCZposx > 1 )
					{
						cornerPoints[15] = cornerPoints[5] + edgeVectors[5];
						polyPoints.Add(cornerPoints[15]);
					}
					AddOffsetSegment(grid, layers.Length, polyPoints.ToArray());
					output.ahn.Add((RouteData)grid);
					output.ahp.Add(false);
				}
				if( objSchema.Mode > 2 )
				{
					observer = new HatchData.CurveSource();
					observer.BYvCZposx = new double[3];
					layerOffsets.CopyTo(observer.BYvCZposx, 0);
					sB = new CurveMath.SplineBuilder(p, d);
					observer.ctPoIEi4v = sB.UBaltatDT();
					grid = new HatchData.CurveSource();
					grid.setValue = observer;
					polyPoints = new RCADPointArray();
					//############## Link Points#######################
					if( objConfig.BYvCZposx > 1 )
					{
						cornerPoints[16] = this.IntersectAsymmetricOffsets( points[dT.ub[2][2]], points[dT.ub[2][1]],
							points[dT.ub[2][3]], h, objDir.sw );
						polyPoints.Add(cornerPoints[16]);
						cornerPoints[6] = this.IntersectOffsetLines( points[dT.ub[2][1]], points[dT.ub[2][0]], points[dT.ub[2][2]], h);
					}
					else
						cornerPoints[6] = this.IntersectAsymmetricOffsets( points[dT.ub[2][1]], points[dT.ub[2][0]], points[dT.ub[2][2]], h, objDir.sw );
					polyPoints.Add(cornerPoints[6]);
					edgeVectors[4] = new RCADVector(points[dT.ub[2][1]], points[dT.ub[2][0]]);
					cornerPoints[7] = RCADGeom.Intersection(edgeVectors[4], edgeVectors[2]);
					cornerPoints[8] = this.IntersectAsymmetricOffsets( cornerPoints[7], points[dT.uW2lIfgoS], points[dT.ub[2][1]], ((yw > 0) ? (objDir.sw + yw - wm) : h), h);
					polyPoints.Add(cornerPoints[8]);
					if( objConfig.BYvCZposx > 1 )
					{
						cornerPoints[18] = cornerPoints[8] + edgeVectors[5];
						polyPoints.Add(cornerPoints[18]);
					}
					AddOffsetSegment(grid, layers.Length, polyPoints.ToArray());
					output.ahn.Add((RouteData)grid);
					output.ahp.Add(false);
				}
			}
		}
		/// <summary>
		/// Builds the bottom connector polyline
		/// </summary>
		/// <param name="re">distance kept from both ends</param>
		///
		private void BuildBottomSection( double re )
		{
			WallData.ConnectorStyle objWall = model.K6HftKVad;
			WallData.WallParameters objDir = model.sftV5cShX;
			WallData.FlangeSection objConfig = model.gvk3It1sN;
			if (objWall.BYvCZposx.b8DXWjXJc)
			{
				// h1 is the offset on the side that meets the other bars; it stays equal to the
				// plain cover when the mode value is outside 1 to 3.
				double h = objDir.sw, h1 = h;
				if(objDir.uW2lIfgoS)
				{
					switch(objDir.cSqs4SQOT)
					{
						case 1:
							h1 = objDir.sw + model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.ZDhOj9GEU).cSqs4SQOT();
							break;
						case 2:
							h1 = objDir.sw + model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.ZDhOj9GEU).cSqs4SQOT();
							break;
						case 3:
							h1 = objDir.sw + model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.ZDhOj9GEU).cSqs4SQOT();
							break;
						default:
							break;
					}
				}
				else
				{
					switch(objDir.cSqs4SQOT)
					{
						case 1:
							h1 = objDir.sw + model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.ZDhOj9GEU).cSqs4SQOT();
							break;
						case 2:
							h1 = objDir.sw + model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.ZDhOj9GEU).cSqs4SQOT();
							break;
						case 3:
							// Only in this branch does mode 3 use the larger of two bar sizes, so
							// the bottom bar clears whichever of them is thicker.
							h1 = objDir.sw + System.Math.Max(model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.ZDhOj9GEU).cSqs4SQOT(), model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.XDGHjSugc).cSqs4SQOT());
							break;
						default:
							break;
					}
				}
				PointIndexing.PointIndex dT = pointIndex;
				double z = points[dT.cSqs4SQOT].Z;
				double[] p = new double[2];
				double[] dir = new double[1] { objConfig.ouoDxdABR };
				double wm = model.kMAtMhZO3.RcbeOF4cI(objConfig.tp).cSqs4SQOT();
				// Unlike the top section the range here uses the bare cover, not cover plus half a
				// bar.
				h = objDir.sw;
				p[0] = z + h + re;
				p[1] = z + objWall.BYvCZposx.wjPWQiKxr - h - re;
				HatchData.CurveSource observer = new HatchData.CurveSource();
				observer.BYvCZposx = new double[3];
				layerOffsets.CopyTo(observer.BYvCZposx, 0);
				CurveMath.SplineBuilder sB = new CurveMath.SplineBuilder(p, dir);
				observer.ctPoIEi4v = sB.UBaltatDT();
				HatchData.CurveSource observer2 = new HatchData.CurveSource();
				observer2.setValue = observer;
				RCADPointArray polyPoints = new RCADPointArray();
				offsetVectors[1] = new RCADVector(points[dT.RcbeOF4cI], points[dT.K6HftKVad]);
				offsetVectors[2] = new RCADVector(points[dT.b8DXWjXJc], points[dT.gvk3It1sN]);
				anchorPoints[1] = RCADGeom.Intersection(offsetVectors[1], offsetVectors[2]);
				anchorPoints[6] = this.IntersectOffsetLines( points[dT.b8DXWjXJc], points[dT.uc], anchorPoints[1], h);
				polyPoints.Add(anchorPoints[6]);
				// The offset h1 - wm keeps the bar one bar size inside the adjacent layer, e.g.
				// cover 40 plus bar 20 less bar 12 gives 48.
				anchorPoints[2] = this.IntersectAsymmetricOffsets( anchorPoints[1], points[dT.b8DXWjXJc], points[dT.K6HftKVad], h, h1 - wm);
				polyPoints.Add(anchorPoints[2]);
				offsetVectors[3] = new RCADVector(points[dT.uc], points[dT.sftV5cShX]);
				anchorPoints[3] = RCADGeom.Intersection(offsetVectors[1], offsetVectors[3]);
				anchorPoints[4] = this.IntersectAsymmetricOffsets( anchorPoints[3], points[dT.RcbeOF4cI], points[dT.uc], h1 - wm, h);
				polyPoints.Add(anchorPoints[4]);
				anchorPoints[5] = this.IntersectOffsetLines( points[dT.uc], anchorPoints[3], points[dT.b8DXWjXJc], h);
				polyPoints.Add(anchorPoints[5]);
				// Mirrored sections reverse the point order so the arc is always drawn in the same
				// running sense; the side sections below use the opposite test for their first
				// polyline.
				if( isMirrored )
				{
					polyPoints.Reverse();
				}
				AddOffsetArc(observer2, layers.Start, polyPoints.ToArray());
				// The bottom curve goes into its own output list but still adds a matching true
				// flag to output.ahp.
				output.DBiZC6uba.Add((RouteData)observer2);
				output.ahp.Add(true);
			}
		}
		/// <summary>
		/// Builds the side polylines and returns the side widths and directions
		/// </summary>
		/// <param name="wi">larger of the first and third thickness</param>
		/// <param name="wd">larger of the first and second thickness</param>
		/// <param name="vert">direction of the first side</param>
		/// <param name="hi">first thickness</param>
		/// <param name="horz">direction of the third side</param>
		/// <param name="hd">third thickness</param>
		///
		private void BuildSideSections( ref double wi, ref double wd, ref RCADVector vert, ref double hi, ref RCADVector horz, ref double hd )
		{
			WallData.ConnectorStyle objWall = model.K6HftKVad;
			WallData.WallParameters objDir = model.sftV5cShX;
			// wi, wd, hi and hd are returned to the caller before any geometry is built, so they
			// hold even if the later steps change wm.
			wi = System.Math.Max(model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.wjPWQiKxr).cSqs4SQOT(), model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.XDGHjSugc).cSqs4SQOT());
			wd = System.Math.Max(model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.wjPWQiKxr).cSqs4SQOT(), model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.ZDhOj9GEU).cSqs4SQOT());
			hi = model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.wjPWQiKxr).cSqs4SQOT();
			hd = model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.XDGHjSugc).cSqs4SQOT();
			double h = objDir.sw;
			double h1 = objDir.sw + System.Math.Max(model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.wjPWQiKxr).cSqs4SQOT(), model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.XDGHjSugc).cSqs4SQOT());
			// h2 also clears the bottom bar size when the bottom section exists; otherwise only
			// the second thickness counts.
			double h2 = h + System.Math.Max(model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.ZDhOj9GEU).cSqs4SQOT(), (objWall.BYvCZposx.b8DXWjXJc ? model.kMAtMhZO3.RcbeOF4cI(model.gvk3It1sN.tp).cSqs4SQOT() : 0));
			// When the extra side polyline is built h3 takes the larger combined offset h1,
			// otherwise cover plus the third thickness.
			double h3 = (objDir.gvk3It1sN ? h1 : h + model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.XDGHjSugc).cSqs4SQOT());
			PointIndexing.PointIndex dT = pointIndex;
			double z = points[dT.cSqs4SQOT].Z;
			double[] p = new double[2];
			double[] dir = new double[1] { objDir.sftV5cShX };
			double wm = model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.wjPWQiKxr).cSqs4SQOT();
			h = objDir.sw + 0.5 * wm;
			p[0] = z + h;
			// The first side range stops short by cover, half bar, and both the second and third
			// thicknesses, so it does not overlap the ranges built after it.
			p[1] = z + objWall.BYvCZposx.wjPWQiKxr - h - model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.ZDhOj9GEU).cSqs4SQOT() - model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.XDGHjSugc).cSqs4SQOT();
			HatchData.CurveSource observer = new HatchData.CurveSource();
			observer.BYvCZposx = new double[3];
			layerOffsets.CopyTo(observer.BYvCZposx, 0);
			CurveMath.SplineBuilder sB = new CurveMath.SplineBuilder(p, dir);
			observer.ctPoIEi4v = sB.UBaltatDT();
			HatchData.CurveSource observer2 = new HatchData.CurveSource();
			observer2.setValue = observer;
			RCADPointArray polyPoints = new RCADPointArray();
			RXaSKMypl[0] = this.IntersectAsymmetricOffsets( points[dT.MvRMmyEeH], points[dT.uW2lIfgoS], points[dT.ouoDxdABR], h, h - 0.5 * wm );
			polyPoints.Add(RXaSKMypl[0]);
			vectors[1] = new RCADVector(points[dT.MvRMmyEeH], points[dT.uW2lIfgoS]);
			vectors[2] = new RCADVector(points[dT.ua], points[dT.cSqs4SQOT]);
			RXaSKMypl[1] = RCADGeom.Intersection(vectors[1], vectors[2]);
			RXaSKMypl[2] = this.IntersectAsymmetricOffsets( RXaSKMypl[1], points[dT.ua], points[dT.MvRMmyEeH], h1 - 0.5 * wm, h );
			polyPoints.Add(RXaSKMypl[2]);
			vectors[3] = new RCADVector(points[dT.cSqs4SQOT], points[dT.ua]);
			vectors[3] = vectors[3].Unitary;
			// The end leg length is sy less half a bar, measured from the bar centreline.
			vectors[3] = vectors[3] * (objDir.sy - 0.5 * wm);
			RXaSKMypl[3] = RXaSKMypl[2] + vectors[3];
			polyPoints.Add(RXaSKMypl[3]);
			if( !isMirrored )
			{
				polyPoints.Reverse();
			}

			AddOffsetSegment(observer2, layers.TypeCode, polyPoints.ToArray());
			output.BYvCZposx.Add((RouteData)observer2);
			output.ahp.Add(true);
			// vert runs along the first side bar from its first point to its corner and is
			// returned to the caller.
			vert = new RCADVector(RXaSKMypl[0], RXaSKMypl[2]);
			wm = model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.ZDhOj9GEU).cSqs4SQOT();
			h = objDir.sw + 0.5 * wm;
			p = new double[2];
			double[] horDir = new double[1] { objDir.xkqdGp1o5 };
			p[0] = z + h + model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.wjPWQiKxr).cSqs4SQOT();
			p[1] = z + objWall.BYvCZposx.wjPWQiKxr - h - model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.XDGHjSugc).cSqs4SQOT();
			observer = new HatchData.CurveSource();
			observer.BYvCZposx = new double[3];
			layerOffsets.CopyTo(observer.BYvCZposx, 0);
			sB = new CurveMath.SplineBuilder(p, horDir);
			observer.ctPoIEi4v = sB.UBaltatDT();
			observer2 = new HatchData.CurveSource();
			observer2.setValue = observer;
			polyPoints = new RCADPointArray();
			RXaSKMypl[4] = this.IntersectAsymmetricOffsets( points[dT.cSqs4SQOT], points[dT.ua], points[dT.wjPWQiKxr], objDir.sw, h );
			polyPoints.Add(RXaSKMypl[4]);
			RXaSKMypl[5] = this.IntersectAsymmetricOffsets( points[dT.wjPWQiKxr],  points[dT.cSqs4SQOT], points[dT.uW2lIfgoS], h, h2 - 0.5 * wm );
			polyPoints.Add(RXaSKMypl[5]);
			// The two middle points are offset by h2 - wm with the bar size wm; the boolean
			// selects opposite sides for the two ends.
			RXaSKMypl[6] = this.OffsetMidpoint( points[dT.uW2lIfgoS],  points[dT.wjPWQiKxr],  true, (h2 - wm),  wm );
			polyPoints.Add(RXaSKMypl[6]);
			RXaSKMypl[7] = this.OffsetMidpoint( points[dT.RcbeOF4cI],  points[dT.K6HftKVad], false, (h2 - wm),  wm );
			polyPoints.Add(RXaSKMypl[7]);
			RXaSKMypl[8] = this.IntersectAsymmetricOffsets( points[dT.K6HftKVad], points[dT.RcbeOF4cI], points[dT.ua], h2 - 0.5 * wm, h );
			polyPoints.Add(RXaSKMypl[8]);
			RXaSKMypl[9] = this.IntersectAsymmetricOffsets( points[dT.ua],  points[dT.K6HftKVad], points[dT.cSqs4SQOT], h, objDir.sw );
			polyPoints.Add(RXaSKMypl[9]);
			if (isMirrored)
			{
				polyPoints.Reverse();
			}
			AddOffsetSegment(observer2, layers.FlagsValue, polyPoints.ToArray());
			output.BYvCZposx.Add((RouteData)observer2);
			output.ahp.Add(true);
			wm = model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.XDGHjSugc).cSqs4SQOT();
			h = objDir.sw + 0.5 * wm;
			p = new double[2];
			double[] horDir2 = new double[1] { objDir.GcOBUvRxt };
			// The third side range starts above the first and second thicknesses, so the three
			// side ranges follow one after another up the wall.
			p[0] = z + h + model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.wjPWQiKxr).cSqs4SQOT() + model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.ZDhOj9GEU).cSqs4SQOT();
			p[1] = z + objWall.BYvCZposx.wjPWQiKxr - h;
			observer = new HatchData.CurveSource();
			observer.BYvCZposx = new double[3];
			layerOffsets.CopyTo(observer.BYvCZposx, 0);
			sB = new CurveMath.SplineBuilder(p, horDir2);
			observer.ctPoIEi4v = sB.UBaltatDT();
			observer2 = new HatchData.CurveSource();
			observer2.setValue = observer;
			polyPoints = new RCADPointArray();
			RXaSKMypl[10] = this.IntersectAsymmetricOffsets( points[dT.ouoDxdABR], points[dT.MvRMmyEeH], points[dT.RcbeOF4cI], ((objDir.gvk3It1sN) ? (h1 - 0.5 * wm) : (h - 0.5 * wm)), h );
			polyPoints.Add(RXaSKMypl[10]);
			vectors[4] = new RCADVector(points[dT.ouoDxdABR], points[dT.RcbeOF4cI]);
			vectors[5] = new RCADVector(points[dT.ua], points[dT.cSqs4SQOT]);
			RXaSKMypl[11] = RCADGeom.Intersection(vectors[4], vectors[5]);
			RXaSKMypl[12] = this.IntersectAsymmetricOffsets( RXaSKMypl[11], points[dT.ouoDxdABR], points[dT.cSqs4SQOT], h3 - 0.5 * wm, h1 - 0.5 * wm);
			polyPoints.Add(RXaSKMypl[12]);
			vectors[6] = new RCADVector(points[dT.ua], points[dT.cSqs4SQOT]);
			vectors[6] = vectors[6].Unitary;
			vectors[6] *= (objDir.YJ7KIdW8s - 0.5 * wm);
			RXaSKMypl[13] = RXaSKMypl[12] + vectors[6];
			polyPoints.Add(RXaSKMypl[13]);
			if( isMirrored )
			{
				polyPoints.Reverse();
			}

			AddOffsetSegment(observer2, layers.Ordinal, polyPoints.ToArray());
			output.BYvCZposx.Add((RouteData)observer2);
			output.ahp.Add(true);
			// horz runs along the third side bar and is returned to the caller.
			horz = new RCADVector(RXaSKMypl[10], RXaSKMypl[12]);
			if( objDir.gvk3It1sN )
			{
				p = new double[2];
				double[] vertDir = new double[1] { objDir.sftV5cShX };
				p[0] = z + h + model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.wjPWQiKxr).cSqs4SQOT();
				p[1] = z + objWall.BYvCZposx.wjPWQiKxr - h - model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.XDGHjSugc).cSqs4SQOT();
				wm = model.kMAtMhZO3.RcbeOF4cI(model.sftV5cShX.wjPWQiKxr).cSqs4SQOT();
				h = objDir.sw + 0.5 * wm;
				observer = new HatchData.CurveSource();
				observer.BYvCZposx = new double[3];
				layerOffsets.CopyTo(observer.BYvCZposx, 0);
				sB = new CurveMath.SplineBuilder(p, vertDir);
				observer.ctPoIEi4v = sB.UBaltatDT();
				observer2 = new HatchData.CurveSource();
				observer2.setValue = observer;
				polyPoints = new RCADPointArray();
				vectors[7] = vectors[1].Unitary;
				// The lap leg length is kMAtMhZO3 bar sizes less half a bar; the other end below
				// uses the full kMAtMhZO3 bar sizes.
				vectors[7] = vectors[7] * (objDir.kMAtMhZO3 * wm - 0.5 * wm);
				RXaSKMypl[14] = this.IntersectOffsetLines( points[dT.MvRMmyEeH], points[dT.uW2lIfgoS], points[dT.ouoDxdABR], h);
				RXaSKMypl[15] = RXaSKMypl[14] + vectors[7];
				polyPoints.Add(RXaSKMypl[15]);
				polyPoints.Add(RXaSKMypl[14]);
				RXaSKMypl[16] = this.IntersectAsymmetricOffsets( points[dT.ouoDxdABR], points[dT.MvRMmyEeH], points[dT.RcbeOF4cI], h, h1 - 0.5 * wm);
				polyPoints.Add(RXaSKMypl[16]);
				vectors[8] = vectors[4].Unitary;
				vectors[8] = vectors[8] * (objDir.kMAtMhZO3 * wm);
				RXaSKMypl[17] = RXaSKMypl[16] + vectors[8];
				polyPoints.Add(RXaSKMypl[17]);
				if( isMirrored )
				{
					polyPoints.Reverse();
				}
				AddOffsetSegment(observer2, layers.TypeCode, polyPoints.ToArray());
				output.BYvCZposx.Add((RouteData)observer2);
				// This extra polyline is the only side curve recorded with a false flag.
				output.ahp.Add(false);
			}
		}
#endregion
	}
}
