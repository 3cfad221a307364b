/*
 * Computes the polylines for the top, bottom and side connector bar routes of a wall section and
 * appends each finished route to the output collections. The polylines are built from the shared
 * corner points and the model's cover, bar diameters, spacings and lengths. Every route follows
 * the same steps: a height range is built from the back toe point's Z, the cover and bar
 * diameters; a spline builder turns that range and a spacing into stations; and a curve source
 * holding those stations and the layer offsets is wrapped in a second source that receives the
 * polyline. Points come from intersections of offset outline lines and are stored in fixed slots
 * of the class's point and vector arrays, and they are reversed according to the mirrored flag.
 * Each route added to ShelfBars, KeyBars or MainBars also appends one entry to UseSimpleCheck, so
 * that list follows the order in which these methods run.
 */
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
			WallData.ConnectorStyle objWall = model.WallGeometry;
			WallData.WallParameters objDir = model.MainBars;
			ParameterSet objSchema = model.WallGeometry.Options;
			WallData.FlangeSection objConfig = model.Flange;
			// Mode sets how many rows are built: 0 or less builds none, 1 builds row 0, 2 builds
			// rows 0 and 1, and 3 or more builds all three, each row taking its points from
			// KeyIndices[row].
			if( objSchema.Mode > 0 )
			{
				double h = objDir.Cover;
				PointIndexing.PointIndex dT = pointIndex;
				// Every station range in this file is measured from the Z of the back toe point.
				double z = points[dT.BackToeIndex].Z;
				double[] p = new double[2];
				double[] d = new double[1] { objConfig.FirstSpacing };
				double wm = model.Catalog.GetBarGroup(objConfig.FirstBarIndex).GetDiameter();
				// h is the cover to the bar centre line. With cover 50, bar diameter 12, z 0, top
				// offset 1000 and re 20, h = 56 and the range p runs from 76 to 924.
				h = objDir.Cover + 0.5 * wm;
				p[0] = z + h + re;
				p[1] = z + objWall.Wall.TopOffset - h - re;
				// observer carries the three layer offsets and the stations, so layerOffsets must
				// fit in its three slots. The wrapping grid source is the one that receives the
				// polyline and goes to output.
				HatchData.CurveSource observer = new HatchData.CurveSource();
				observer.Samples = new double[3];
				layerOffsets.CopyTo(observer.Samples, 0);
				CurveMath.SplineBuilder sB = new CurveMath.SplineBuilder(p, d);
				observer.Stations = sB.Build();
				HatchData.CurveSource grid = new HatchData.CurveSource();
				grid.setValue = observer;
				RCADPointArray polyPoints = new RCADPointArray();
				//##############Line Geometry############
				edgeVectors[1] = new RCADVector(points[dT.KeyIndices[0][1]], points[dT.KeyIndices[0][0]]);
				// edgeVectors[2] is the line from the back base to the top right point. The later
				// rows reuse it for their intersections, and it also sets the tail direction.
				edgeVectors[2] = new RCADVector(points[dT.TopRightIndex], points[dT.BackBaseIndex]);
				// With more than one bar, the route gets an extra start point from
				// KeyIndices[0][2] and a tail at its end. Otherwise the first corner itself uses
				// the asymmetric offset, with plain cover on the second line.
				if( objConfig.FirstCount > 1 )
				{
					cornerPoints[10] = this.IntersectAsymmetricOffsets( points[dT.KeyIndices[0][2]], points[dT.KeyIndices[0][1]],
						points[dT.KeyIndices[0][3]], h, objDir.Cover );
					polyPoints.Add(cornerPoints[10]);
					cornerPoints[0] = this.IntersectOffsetLines( points[dT.KeyIndices[0][1]], points[dT.KeyIndices[0][0]], points[dT.KeyIndices[0][2]], h);
				}
				else
					cornerPoints[0] = this.IntersectAsymmetricOffsets( points[dT.KeyIndices[0][1]], points[dT.KeyIndices[0][0]], points[dT.KeyIndices[0][2]], h, objDir.Cover );
				polyPoints.Add(cornerPoints[0]);
				// The row's edge line and the back line meet at an unoffset corner, which the next
				// call then offsets to the bar position.
				cornerPoints[1] = RCADGeom.Intersection(edgeVectors[1], edgeVectors[2]);
				// With a positive yw, the offset from the back line is cover plus yw less one
				// diameter, e.g. 50 + 30 - 12 = 68. Otherwise it is the centre-line cover h.
				cornerPoints[2] = this.IntersectAsymmetricOffsets( cornerPoints[1], points[dT.BackBaseIndex], points[dT.KeyIndices[0][1]], ((yw > 0) ? (objDir.Cover + yw - wm) : h), h);
				polyPoints.Add(cornerPoints[2]);
				if( objConfig.FirstCount > 1 )
				{
					edgeVectors[5] = new RCADVector(edgeVectors[2]);
					// The tail runs 49.5 bar diameters along the back line, e.g. 594 for a 12
					// diameter bar. edgeVectors[5] keeps this vector for rows 1 and 2, which add
					// it under the same FirstCount test.
					edgeVectors[5] = edgeVectors[5].Unitary * (49.5 * wm);
					cornerPoints[12] = cornerPoints[2] + edgeVectors[5];
					polyPoints.Add(cornerPoints[12]);
				}
				//##############Link Points#######################
				AddOffsetSegment(grid, layers.Length, polyPoints.ToArray());
				output.ShelfBars.Add((RouteData)grid);
				// Shelf routes append false to UseSimpleCheck.
				output.UseSimpleCheck.Add(false);
				if( objSchema.Mode > 1 )
				{
					// Row 1 repeats row 0 with fresh sources but the same range p and spacing d;
					// only the key point indices and the corner slots differ.
					observer = new HatchData.CurveSource();
					observer.Samples = new double[3];
					layerOffsets.CopyTo(observer.Samples, 0);
					sB = new CurveMath.SplineBuilder(p, d);
					observer.Stations = sB.Build();
					grid = new HatchData.CurveSource();
					grid.setValue = observer;
					polyPoints = new RCADPointArray();
					//##############Link Points#######################
					if( objConfig.FirstCount > 1 )
					{
						cornerPoints[13] = this.IntersectAsymmetricOffsets( points[dT.KeyIndices[1][2]], points[dT.KeyIndices[1][1]],
							points[dT.KeyIndices[1][3]], h, objDir.Cover );
						polyPoints.Add(cornerPoints[13]);
						cornerPoints[3] = this.IntersectOffsetLines( points[dT.KeyIndices[1][1]], points[dT.KeyIndices[1][0]], points[dT.KeyIndices[1][2]], h);
					}
					else
						cornerPoints[3] = this.IntersectAsymmetricOffsets( points[dT.KeyIndices[1][1]], points[dT.KeyIndices[1][0]], points[dT.KeyIndices[1][2]], h, objDir.Cover );
					polyPoints.Add(cornerPoints[3]);
					edgeVectors[3] = new RCADVector(points[dT.KeyIndices[1][1]], points[dT.KeyIndices[1][0]]);
					// The row's own edge line meets the back line set up for row 0.
					cornerPoints[4] = RCADGeom.Intersection(edgeVectors[3], edgeVectors[2]);
					cornerPoints[5] = this.IntersectAsymmetricOffsets( cornerPoints[4], points[dT.BackBaseIndex], points[dT.KeyIndices[1][1]], ((yw > 0) ? (objDir.Cover + yw - wm) : h), h);
					polyPoints.Add(cornerPoints[5]);
					if( objConfig.FirstCount > 1 )
					{
						cornerPoints[15] = cornerPoints[5] + edgeVectors[5];
						polyPoints.Add(cornerPoints[15]);
					}
					AddOffsetSegment(grid, layers.Length, polyPoints.ToArray());
					output.ShelfBars.Add((RouteData)grid);
					output.UseSimpleCheck.Add(false);
				}
				if( objSchema.Mode > 2 )
				{
					// Row 2 follows the same steps, using KeyIndices[2] and its own corner slots.
					observer = new HatchData.CurveSource();
					observer.Samples = new double[3];
					layerOffsets.CopyTo(observer.Samples, 0);
					sB = new CurveMath.SplineBuilder(p, d);
					observer.Stations = sB.Build();
					grid = new HatchData.CurveSource();
					grid.setValue = observer;
					polyPoints = new RCADPointArray();
					//############## Link Points#######################
					if( objConfig.FirstCount > 1 )
					{
						cornerPoints[16] = this.IntersectAsymmetricOffsets( points[dT.KeyIndices[2][2]], points[dT.KeyIndices[2][1]],
							points[dT.KeyIndices[2][3]], h, objDir.Cover );
						polyPoints.Add(cornerPoints[16]);
						cornerPoints[6] = this.IntersectOffsetLines( points[dT.KeyIndices[2][1]], points[dT.KeyIndices[2][0]], points[dT.KeyIndices[2][2]], h);
					}
					else
						cornerPoints[6] = this.IntersectAsymmetricOffsets( points[dT.KeyIndices[2][1]], points[dT.KeyIndices[2][0]], points[dT.KeyIndices[2][2]], h, objDir.Cover );
					polyPoints.Add(cornerPoints[6]);
					edgeVectors[4] = new RCADVector(points[dT.KeyIndices[2][1]], points[dT.KeyIndices[2][0]]);
					cornerPoints[7] = RCADGeom.Intersection(edgeVectors[4], edgeVectors[2]);
					cornerPoints[8] = this.IntersectAsymmetricOffsets( cornerPoints[7], points[dT.BackBaseIndex], points[dT.KeyIndices[2][1]], ((yw > 0) ? (objDir.Cover + yw - wm) : h), h);
					polyPoints.Add(cornerPoints[8]);
					if( objConfig.FirstCount > 1 )
					{
						cornerPoints[18] = cornerPoints[8] + edgeVectors[5];
						polyPoints.Add(cornerPoints[18]);
					}
					AddOffsetSegment(grid, layers.Length, polyPoints.ToArray());
					output.ShelfBars.Add((RouteData)grid);
					output.UseSimpleCheck.Add(false);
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
			WallData.ConnectorStyle objWall = model.WallGeometry;
			WallData.WallParameters objDir = model.MainBars;
			WallData.FlangeSection objConfig = model.Flange;
			// The bottom route is built only when the wall has drainage.
			if (objWall.Wall.HasDrainage)
			{
				// h1 is the cover on the front-base side. Layout types 1 to 3 add the back bar
				// diameter, except that in the standard layout type 3 takes the larger of the back
				// and heel diameters. Any other type leaves h1 at the cover.
				double h = objDir.Cover, h1 = h;
				if(objDir.UseAlternateLayout)
				{
					switch(objDir.LayoutType)
					{
						case 1:
							h1 = objDir.Cover + model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter();
							break;
						case 2:
							h1 = objDir.Cover + model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter();
							break;
						case 3:
							h1 = objDir.Cover + model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter();
							break;
						default:
							break;
					}
				}
				else
				{
					switch(objDir.LayoutType)
					{
						case 1:
							h1 = objDir.Cover + model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter();
							break;
						case 2:
							h1 = objDir.Cover + model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter();
							break;
						case 3:
							h1 = objDir.Cover + System.Math.Max(model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter());
							break;
						default:
							break;
					}
				}
				PointIndexing.PointIndex dT = pointIndex;
				double z = points[dT.BackToeIndex].Z;
				double[] p = new double[2];
				double[] dir = new double[1] { objConfig.SecondSpacing };
				double wm = model.Catalog.GetBarGroup(objConfig.SecondBarIndex).GetDiameter();
				// Unlike the other routes, h here is the bare cover without half a bar diameter,
				// while the range p is still kept re away from both ends.
				h = objDir.Cover;
				p[0] = z + h + re;
				p[1] = z + objWall.Wall.TopOffset - h - re;
				HatchData.CurveSource observer = new HatchData.CurveSource();
				observer.Samples = new double[3];
				layerOffsets.CopyTo(observer.Samples, 0);
				CurveMath.SplineBuilder sB = new CurveMath.SplineBuilder(p, dir);
				observer.Stations = sB.Build();
				HatchData.CurveSource observer2 = new HatchData.CurveSource();
				observer2.setValue = observer;
				RCADPointArray polyPoints = new RCADPointArray();
				offsetVectors[1] = new RCADVector(points[dT.FrontBaseIndex], points[dT.FrontEdgeIndex]);
				offsetVectors[2] = new RCADVector(points[dT.ShelfIndex2], points[dT.ShelfIndex1]);
				// anchorPoints[1] is where the front line meets the first shelf line, and
				// anchorPoints[3] below is where it meets the next one. Both are only inputs to
				// the offset corners and are not added to the polyline.
				anchorPoints[1] = RCADGeom.Intersection(offsetVectors[1], offsetVectors[2]);
				anchorPoints[6] = this.IntersectOffsetLines( points[dT.ShelfIndex2], points[dT.ShelfIndex3], anchorPoints[1], h);
				polyPoints.Add(anchorPoints[6]);
				// The offset from the front line is h1 less the bar diameter. With cover 50, back
				// diameter 16 and bar diameter 12, that is 66 - 12 = 54.
				anchorPoints[2] = this.IntersectAsymmetricOffsets( anchorPoints[1], points[dT.ShelfIndex2], points[dT.FrontEdgeIndex], h, h1 - wm);
				polyPoints.Add(anchorPoints[2]);
				offsetVectors[3] = new RCADVector(points[dT.ShelfIndex3], points[dT.ShelfIndex4]);
				anchorPoints[3] = RCADGeom.Intersection(offsetVectors[1], offsetVectors[3]);
				anchorPoints[4] = this.IntersectAsymmetricOffsets( anchorPoints[3], points[dT.FrontBaseIndex], points[dT.ShelfIndex3], h1 - wm, h);
				polyPoints.Add(anchorPoints[4]);
				anchorPoints[5] = this.IntersectOffsetLines( points[dT.ShelfIndex3], anchorPoints[3], points[dT.ShelfIndex2], h);
				polyPoints.Add(anchorPoints[5]);
				// This route is reversed when mirrored, whereas the front side route below is
				// reversed in the opposite case.
				if( isMirrored )
				{
					polyPoints.Reverse();
				}
				// The bottom route is added as an arc on the Start layer and goes to KeyBars with
				// a true check flag.
				AddOffsetArc(observer2, layers.Start, polyPoints.ToArray());
				output.KeyBars.Add((RouteData)observer2);
				output.UseSimpleCheck.Add(true);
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
			WallData.ConnectorStyle objWall = model.WallGeometry;
			WallData.WallParameters objDir = model.MainBars;
			// The ref outputs are set as follows: wi is the larger of the front and heel
			// diameters, wd the larger of the front and back, hi the front diameter and hd the
			// heel diameter.
			wi = System.Math.Max(model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter());
			wd = System.Math.Max(model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter());
			hi = model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter();
			hd = model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter();
			double h = objDir.Cover;
			// h1 is cover plus the thicker of the front and heel bars. h2 is cover plus the back
			// bar, or the drainage bar if that is thicker. h3 uses h1 only for a hooked front;
			// otherwise it is cover plus the heel diameter.
			double h1 = objDir.Cover + System.Math.Max(model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter());
			double h2 = h + System.Math.Max(model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter(), (objWall.Wall.HasDrainage ? model.Catalog.GetBarGroup(model.Flange.SecondBarIndex).GetDiameter() : 0));
			double h3 = (objDir.FrontHooked ? h1 : h + model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter());
			PointIndexing.PointIndex dT = pointIndex;
			double z = points[dT.BackToeIndex].Z;
			double[] p = new double[2];
			double[] dir = new double[1] { objDir.FrontSpacing };
			double wm = model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter();
			// The front route's range starts at the front bar centre and stops short of the back
			// and heel bars. With cover 50, front 16, back 12, heel 10, z 0 and top offset 1000, h
			// = 58 and p runs from 58 to 920.
			h = objDir.Cover + 0.5 * wm;
			p[0] = z + h;
			p[1] = z + objWall.Wall.TopOffset - h - model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter() - model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter();
			HatchData.CurveSource observer = new HatchData.CurveSource();
			observer.Samples = new double[3];
			layerOffsets.CopyTo(observer.Samples, 0);
			CurveMath.SplineBuilder sB = new CurveMath.SplineBuilder(p, dir);
			observer.Stations = sB.Build();
			HatchData.CurveSource observer2 = new HatchData.CurveSource();
			observer2.setValue = observer;
			RCADPointArray polyPoints = new RCADPointArray();
			// The second offset, h - 0.5 * wm, equals the bare cover.
			referencePoints[0] = this.IntersectAsymmetricOffsets( points[dT.TopRightIndex], points[dT.BackBaseIndex], points[dT.TopLeftIndex], h, h - 0.5 * wm );
			polyPoints.Add(referencePoints[0]);
			vectors[1] = new RCADVector(points[dT.TopRightIndex], points[dT.BackBaseIndex]);
			vectors[2] = new RCADVector(points[dT.FrontToeIndex], points[dT.BackToeIndex]);
			referencePoints[1] = RCADGeom.Intersection(vectors[1], vectors[2]);
			referencePoints[2] = this.IntersectAsymmetricOffsets( referencePoints[1], points[dT.FrontToeIndex], points[dT.TopRightIndex], h1 - 0.5 * wm, h );
			polyPoints.Add(referencePoints[2]);
			vectors[3] = new RCADVector(points[dT.BackToeIndex], points[dT.FrontToeIndex]);
			vectors[3] = vectors[3].Unitary;
			// The front leg runs from referencePoints[2] towards the front toe for FrontLength
			// less half a diameter.
			vectors[3] = vectors[3] * (objDir.FrontLength - 0.5 * wm);
			referencePoints[3] = referencePoints[2] + vectors[3];
			polyPoints.Add(referencePoints[3]);
			// The front route is reversed when not mirrored, unlike the other side routes.
			if( !isMirrored )
			{
				polyPoints.Reverse();
			}

			AddOffsetSegment(observer2, layers.TypeCode, polyPoints.ToArray());
			output.MainBars.Add((RouteData)observer2);
			output.UseSimpleCheck.Add(true);
			// vert, returned to the caller, points from the front route's top point to its lower
			// corner.
			vert = new RCADVector(referencePoints[0], referencePoints[2]);
			wm = model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter();
			h = objDir.Cover + 0.5 * wm;
			p = new double[2];
			double[] horDir = new double[1] { objDir.BackSpacing };
			// The back route's range starts one front diameter higher and ends one heel diameter
			// lower. With the numbers above, h = 56 and p runs from 72 to 934.
			p[0] = z + h + model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter();
			p[1] = z + objWall.Wall.TopOffset - h - model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter();
			observer = new HatchData.CurveSource();
			observer.Samples = new double[3];
			layerOffsets.CopyTo(observer.Samples, 0);
			sB = new CurveMath.SplineBuilder(p, horDir);
			observer.Stations = sB.Build();
			observer2 = new HatchData.CurveSource();
			observer2.setValue = observer;
			polyPoints = new RCADPointArray();
			referencePoints[4] = this.IntersectAsymmetricOffsets( points[dT.BackToeIndex], points[dT.FrontToeIndex], points[dT.BackEdgeIndex], objDir.Cover, h );
			polyPoints.Add(referencePoints[4]);
			referencePoints[5] = this.IntersectAsymmetricOffsets( points[dT.BackEdgeIndex],  points[dT.BackToeIndex], points[dT.BackBaseIndex], h, h2 - 0.5 * wm );
			polyPoints.Add(referencePoints[5]);
			// The two OffsetMidpoint calls place points on the back and front edge lines, using
			// offset h2 - wm and the bar diameter, with the flag differing between the two sides.
			referencePoints[6] = this.OffsetMidpoint( points[dT.BackBaseIndex],  points[dT.BackEdgeIndex],  true, (h2 - wm),  wm );
			polyPoints.Add(referencePoints[6]);
			referencePoints[7] = this.OffsetMidpoint( points[dT.FrontBaseIndex],  points[dT.FrontEdgeIndex], false, (h2 - wm),  wm );
			polyPoints.Add(referencePoints[7]);
			referencePoints[8] = this.IntersectAsymmetricOffsets( points[dT.FrontEdgeIndex], points[dT.FrontBaseIndex], points[dT.FrontToeIndex], h2 - 0.5 * wm, h );
			polyPoints.Add(referencePoints[8]);
			referencePoints[9] = this.IntersectAsymmetricOffsets( points[dT.FrontToeIndex],  points[dT.FrontEdgeIndex], points[dT.BackToeIndex], h, objDir.Cover );
			polyPoints.Add(referencePoints[9]);
			if (isMirrored)
			{
				polyPoints.Reverse();
			}
			AddOffsetSegment(observer2, layers.FlagsValue, polyPoints.ToArray());
			output.MainBars.Add((RouteData)observer2);
			output.UseSimpleCheck.Add(true);
			wm = model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter();
			h = objDir.Cover + 0.5 * wm;
			p = new double[2];
			double[] horDir2 = new double[1] { objDir.HeelSpacing };
			// The heel route's range starts above both the front and back bars and runs to the top
			// less h. With the numbers above, h = 55 and p runs from 83 to 945.
			p[0] = z + h + model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter() + model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter();
			p[1] = z + objWall.Wall.TopOffset - h;
			observer = new HatchData.CurveSource();
			observer.Samples = new double[3];
			layerOffsets.CopyTo(observer.Samples, 0);
			sB = new CurveMath.SplineBuilder(p, horDir2);
			observer.Stations = sB.Build();
			observer2 = new HatchData.CurveSource();
			observer2.setValue = observer;
			polyPoints = new RCADPointArray();
			// With a hooked front, the first offset is increased through h1 to leave room for the
			// front bar.
			referencePoints[10] = this.IntersectAsymmetricOffsets( points[dT.TopLeftIndex], points[dT.TopRightIndex], points[dT.FrontBaseIndex], ((objDir.FrontHooked) ? (h1 - 0.5 * wm) : (h - 0.5 * wm)), h );
			polyPoints.Add(referencePoints[10]);
			vectors[4] = new RCADVector(points[dT.TopLeftIndex], points[dT.FrontBaseIndex]);
			vectors[5] = new RCADVector(points[dT.FrontToeIndex], points[dT.BackToeIndex]);
			referencePoints[11] = RCADGeom.Intersection(vectors[4], vectors[5]);
			referencePoints[12] = this.IntersectAsymmetricOffsets( referencePoints[11], points[dT.TopLeftIndex], points[dT.BackToeIndex], h3 - 0.5 * wm, h1 - 0.5 * wm);
			polyPoints.Add(referencePoints[12]);
			vectors[6] = new RCADVector(points[dT.FrontToeIndex], points[dT.BackToeIndex]);
			vectors[6] = vectors[6].Unitary;
			// The heel leg points from the front toe to the back toe, the opposite direction from
			// the front leg.
			vectors[6] *= (objDir.HeelLength - 0.5 * wm);
			referencePoints[13] = referencePoints[12] + vectors[6];
			polyPoints.Add(referencePoints[13]);
			if( isMirrored )
			{
				polyPoints.Reverse();
			}

			AddOffsetSegment(observer2, layers.Ordinal, polyPoints.ToArray());
			output.MainBars.Add((RouteData)observer2);
			output.UseSimpleCheck.Add(true);
			// horz, returned to the caller, points from the heel route's top point to its lower
			// corner.
			horz = new RCADVector(referencePoints[10], referencePoints[12]);
			// A hooked front adds a fourth route, which uses the front spacing and the same layer
			// as the front route.
			if( objDir.FrontHooked )
			{
				wm = model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter();
				h = objDir.Cover + 0.5 * wm;
				p = new double[2];
				double[] vertDir = new double[1] { objDir.FrontSpacing };
				p[0] = z + h + model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter();
				p[1] = z + objWall.Wall.TopOffset - h - model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter();
				observer = new HatchData.CurveSource();
				observer.Samples = new double[3];
				layerOffsets.CopyTo(observer.Samples, 0);
				sB = new CurveMath.SplineBuilder(p, vertDir);
				observer.Stations = sB.Build();
				observer2 = new HatchData.CurveSource();
				observer2.setValue = observer;
				polyPoints = new RCADPointArray();
				// vectors[1] and vectors[4] are set by the front and heel routes above, so this
				// block must stay after them. Each hook is FrontHookLength bar diameters long,
				// e.g. 10 × 16 = 160, with the first hook shortened by half a diameter.
				vectors[7] = vectors[1].Unitary;
				vectors[7] = vectors[7] * (objDir.FrontHookLength * wm - 0.5 * wm);
				referencePoints[14] = this.IntersectOffsetLines( points[dT.TopRightIndex], points[dT.BackBaseIndex], points[dT.TopLeftIndex], h);
				referencePoints[15] = referencePoints[14] + vectors[7];
				// The points run from the first hook end to its corner, across to the second
				// corner, and out along the second hook.
				polyPoints.Add(referencePoints[15]);
				polyPoints.Add(referencePoints[14]);
				referencePoints[16] = this.IntersectAsymmetricOffsets( points[dT.TopLeftIndex], points[dT.TopRightIndex], points[dT.FrontBaseIndex], h, h1 - 0.5 * wm);
				polyPoints.Add(referencePoints[16]);
				vectors[8] = vectors[4].Unitary;
				vectors[8] = vectors[8] * (objDir.FrontHookLength * wm);
				referencePoints[17] = referencePoints[16] + vectors[8];
				polyPoints.Add(referencePoints[17]);
				if( isMirrored )
				{
					polyPoints.Reverse();
				}
				AddOffsetSegment(observer2, layers.TypeCode, polyPoints.ToArray());
				output.MainBars.Add((RouteData)observer2);
				// Unlike the other side routes, the hook route appends false.
				output.UseSimpleCheck.Add(false);
			}
		}
#endregion
	}
}
