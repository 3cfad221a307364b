/*
 * Computes the outlines of a wall section's main reinforcement bars from its corner points and
 * appends each outline, with its station layout, to output.MainBars. Every block follows one
 * pattern: take a bar group's diameter and spacing, derive a vertical range from baseZ, let
 * SplineBuilder turn range and spacing into stations, then offset the section edges inward by
 * cover plus neighbouring bar diameters to find the bar's corner points. Geometry goes into the
 * shared referencePoints, vectors and lines arrays, and later blocks read vectors set by earlier
 * ones, so block order matters. BuildFirstSide emits side, top and bottom bars; BuildSecondSide
 * emits side and top bars. Both add a closing bar when FrontHooked is set and report the two
 * sloped legs and their diameters through ref parameters.
 */
using System;
using Rcad.Common;

namespace App.Geometry.Fillets
{
	#pragma warning disable 1591

	/// <summary>
	/// 构件图形 - 梯形隔墩
	/// </summary>
	partial class ConnectorRouter
	{
		/// <summary>
		/// Always sets both trims to zero. It returns the front and heel bar diameters and the
		/// sloped legs of the side and bottom bars as firstSlope and secondSlope. Its three blocks,
		/// plus a fourth when FrontHooked is set, each add one entry to output.MainBars and one to
		/// output.UseSimpleCheck, so the two lists stay index-aligned.
		/// </summary>
		void BuildFirstSide(ref double startTrim, ref double endTrim, ref RCADVector firstSlope, ref double firstDiameter, ref RCADVector secondSlope, ref double secondDiameter)
		{
			var connector = model.WallGeometry; var parameters = model.MainBars;
			startTrim = 0; endTrim = 0;
			firstDiameter = model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter();
			secondDiameter = model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter();
			double offset = parameters.Cover;
			// Each offset is cover plus the larger of the two bar diameters meeting at that edge,
			// so a bar clears whichever neighbour is thicker. Example with Cover 30, front 16,
			// back 14, heel 12: offsetTopBottom 44, offsetSideTop 46, offsetSideBottom 46.
			double offsetTopBottom = offset + Math.Max(model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter());
			double offsetSideTop = offset + Math.Max(model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter());
			// Without a stem the front diameter drops out, so with the sample diameters this is 46
			// with a stem and 44 without.
			double offsetTopStem = offset + Math.Max(model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter(), connector.Wall.HasStem ? model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter() : 0);
			double offsetSideBottom = offset + Math.Max(model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter());
			// A hooked front bar wraps the bottom edge, so the bottom clearance must also clear
			// the front bars. With the sample diameters it is 46 when hooked and 30 + 12 = 42
			// otherwise.
			double offsetBottom = parameters.FrontHooked ? offsetSideBottom : offset + model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter();
			var index = pointIndex;
			// All station ranges are measured upward from the Z of the BackToe point.
			double baseZ = points[index.BackToeIndex].Z;
			double[] range = new double[2];
			// 隔墩 (右 - 左) - 边侧面
			{
				double[] spacing;
				double diameter;
				{
					double[] spacingValues = new double[1] { parameters.FrontSpacing };
					spacing = spacingValues;
					diameter = model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter();
					// offset is now to the bar centreline, not the concrete face, and is reused by
					// the geometry below.
					offset = parameters.Cover + diameter * .5;
					range[0] = baseZ + offset;
					// Front bars take the lowest band. The top end gives up the back and heel
					// diameters, so the layers stack without clashing. Sample: from baseZ + 38 to
					// baseZ + H − 64.
					range[1] = baseZ + connector.Wall.Height - offset - model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter() - model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter();
				}
				HatchData.CurveSource source = new HatchData.CurveSource();
				source.Samples = new double[3];
				// The three-slot Samples array must be able to hold layerOffsets, or CopyTo
				// throws.
				layerOffsets.CopyTo(source.Samples, 0);
				// The builder turns the [start, end] range and the single spacing into the
				// stations along the wall height where bars are placed.
				CurveMath.SplineBuilder builder = new CurveMath.SplineBuilder(range, spacing);
				source.Stations = builder.Build();
				HatchData.CurveSource curve = new HatchData.CurveSource();
				// The outer CurveSource wraps the one holding stations and samples;
				// AddOffsetSegment then attaches the outline to the outer one.
				curve.setValue = source;
				RCADPointArray outline = new RCADPointArray();
				vectors[1] = new RCADVector(points[index.TopRightIndex], points[index.BackBaseIndex]);
				vectors[2] = new RCADVector(points[index.FrontToeIndex], points[index.BackToeIndex]);
				// referencePoints[1] is where the TopRight→BackBase edge meets the toe line, the
				// section corner that the sloped leg starts from.
				referencePoints[1] = RCADGeom.Intersection(vectors[1], vectors[2]);
				// Offsetting the two edges by different amounts gives the bar's inner corner:
				// cover plus bottom clearance on one side, centreline offset on the other.
				referencePoints[2] = IntersectAsymmetricOffsets(referencePoints[1], points[index.FrontToeIndex], points[index.TopRightIndex], offsetSideBottom - diameter * .5, offset);
				// The leg runs perpendicular to the toe line. The sign flip keeps it pointing into
				// the section when the layout is mirrored.
				vectors[0] = vectors[2].Normal * (isMirrored ? -1 : 1);
				lines[0] = vectors[0].ToLine();
				lines[0].MoveTo(points[index.BackBaseIndex]);
				vectors[0] = vectors[0].Unitary;
				// Leg length is FrontLength plus the centreline offset, measured from the BackBase
				// point.
				vectors[0] *= parameters.FrontLength + offset;
				referencePoints[0] = points[index.BackBaseIndex] + vectors[0];
				lines[1] = vectors[1].ToLine();
				lines[2] = vectors[2].ToLine();
				lines[2].MoveTo(referencePoints[0]);
				// A line parallel to the toe through the leg end, crossed with the sloped edge,
				// gives the leg's far end, referencePoints[3].
				referencePoints[3] = RCADGeom.Intersection(lines[1], lines[2]);
				// A point one unit off the sloped edge along its normal gives IntersectOffsetLines
				// a third point for the offset at the leg end.
				referencePoints[4] = referencePoints[3] - vectors[1].Normal.Unitary;
				referencePoints[5] = IntersectOffsetLines(referencePoints[3], points[index.BackBaseIndex], referencePoints[4], offset);
				outline.Add(referencePoints[5]);
				outline.Add(referencePoints[2]);
				// The side bar then turns the two corners at FrontToe and FrontEdge, each offset
				// by the clearance of the face it runs along.
				referencePoints[6] = IntersectAsymmetricOffsets(points[index.FrontToeIndex], points[index.FrontEdgeIndex], points[index.BackToeIndex], offsetSideTop - diameter * .5, offsetSideBottom - diameter * .5);
				outline.Add(referencePoints[6]);
				referencePoints[7] = IntersectAsymmetricOffsets(points[index.FrontEdgeIndex], points[index.FrontBaseIndex], points[index.FrontToeIndex], offsetTopStem - diameter * .5, offsetSideTop - diameter * .5);
				outline.Add(referencePoints[7]);
				// The order is reversed for mirrored sections, to match the normal flipped above.
				if (isMirrored) { outline.Reverse(); }
				// 形状
				AddOffsetSegment(curve, layers.TypeCode, outline.ToArray());
				// true marks this closed outline for the simple check; only the hooked closing
				// bars below pass false.
				output.MainBars.Add(curve); output.UseSimpleCheck.Add(true);
				// 斜面
				firstSlope = new RCADVector(referencePoints[5], referencePoints[2]);
			}
			// 隔墩 (右 - 左) - 顶面
			{
				double[] spacing;
				double diameter;
				{
					// range gets a fresh array because the previous one may still be held by the
					// side-face builder.
					range = new double[2];
					double[] spacingValues = new double[1] { parameters.BackSpacing };
					spacing = spacingValues;
					diameter = model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter();
					offset = parameters.Cover + diameter * .5;
					// Back bars sit one front-bar diameter above the front bars and one heel
					// diameter below the top. Sample: baseZ + 53 to baseZ + H − 49.
					range[0] = baseZ + offset + model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter();
					range[1] = baseZ + connector.Wall.Height - offset - model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter();
				}
				HatchData.CurveSource source = new HatchData.CurveSource();
				source.Samples = new double[3];
				layerOffsets.CopyTo(source.Samples, 0);
				CurveMath.SplineBuilder builder = new CurveMath.SplineBuilder(range, spacing);
				source.Stations = builder.Build();
				HatchData.CurveSource curve = new HatchData.CurveSource();
				curve.setValue = source;
				RCADPointArray outline = new RCADPointArray();
				// The top bar walks round the section corners BackToe, BackEdge, BackBase,
				// FrontBase, FrontEdge and FrontToe, each corner inset by the clearances of its
				// two faces minus half this bar's diameter.
				referencePoints[10] = IntersectAsymmetricOffsets(points[index.BackToeIndex], points[index.FrontToeIndex], points[index.BackEdgeIndex], offsetSideBottom - diameter * .5, offsetTopBottom - diameter * .5);
				outline.Add(referencePoints[10]);
				referencePoints[11] = IntersectAsymmetricOffsets(points[index.BackEdgeIndex], points[index.BackToeIndex], points[index.BackBaseIndex], offsetTopBottom - diameter * .5, offsetTopStem - diameter * .5);
				outline.Add(referencePoints[11]);
				// The two OffsetMidpoint calls, with opposite flags, place points on the
				// BackBase–BackEdge and FrontBase–FrontEdge edges. Here the full diameter, not
				// half, is subtracted from offsetTopStem.
				referencePoints[12] = OffsetMidpoint(points[index.BackBaseIndex], points[index.BackEdgeIndex], true, offsetTopStem - diameter, diameter);
				outline.Add(referencePoints[12]);
				referencePoints[13] = OffsetMidpoint(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], false, offsetTopStem - diameter, diameter);
				outline.Add(referencePoints[13]);
				referencePoints[14] = IntersectAsymmetricOffsets(points[index.FrontEdgeIndex], points[index.FrontBaseIndex], points[index.FrontToeIndex], offsetTopStem - diameter * .5, offsetSideTop - diameter * .5);
				outline.Add(referencePoints[14]);
				referencePoints[15] = IntersectAsymmetricOffsets(points[index.FrontToeIndex], points[index.FrontEdgeIndex], points[index.BackToeIndex], offsetSideTop - diameter * .5, offsetSideBottom - diameter * .5);
				outline.Add(referencePoints[15]);
				if (isMirrored) { outline.Reverse(); }
				// 形状
				AddOffsetSegment(curve, layers.FlagsValue, outline.ToArray());
				output.MainBars.Add(curve); output.UseSimpleCheck.Add(true);
			}
			// 隔墩 (右 - 左) - 底面
			{
				// Heel bars occupy the top band of the range, so offset is set to their centreline
				// before the range is computed.
				double diameter = model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter();
				offset = parameters.Cover + diameter * .5;
				range = new double[2];
				double[] spacing;
				{
					double[] spacingValues = new double[1] { parameters.HeelSpacing };
					spacing = spacingValues;
					// The lower bound skips both the front and back diameters. Sample: baseZ + 66
					// to baseZ + H − 36.
					range[0] = baseZ + offset + model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter() + model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter();
					range[1] = baseZ + connector.Wall.Height - offset;
				}
				HatchData.CurveSource source = new HatchData.CurveSource();
				source.Samples = new double[3];
				layerOffsets.CopyTo(source.Samples, 0);
				CurveMath.SplineBuilder builder = new CurveMath.SplineBuilder(range, spacing);
				source.Stations = builder.Build();
				HatchData.CurveSource curve = new HatchData.CurveSource();
				curve.setValue = source;
				RCADPointArray outline = new RCADPointArray();
				vectors[4] = new RCADVector(points[index.TopLeftIndex], points[index.FrontBaseIndex]);
				vectors[5] = new RCADVector(points[index.FrontToeIndex], points[index.BackToeIndex]);
				// This mirrors the side-face construction on the opposite edge: the
				// TopLeft→FrontBase edge meets the toe line.
				referencePoints[21] = RCADGeom.Intersection(vectors[4], vectors[5]);
				referencePoints[22] = IntersectAsymmetricOffsets(referencePoints[21], points[index.TopLeftIndex], points[index.BackToeIndex], offsetBottom - diameter * .5, offsetSideBottom - diameter * .5);
				vectors[6] = vectors[5].Normal * (isMirrored ? -1 : 1);
				vectors[6] = vectors[6].Unitary;
				// The leg is measured to the bar's centreline, offsetBottom less half a bar, as the
				// bar line below.
				vectors[6] *= parameters.HeelLength + offsetBottom - diameter * .5;
				referencePoints[23] = points[index.FrontBaseIndex] + vectors[6];
				lines[5] = vectors[4].ToLine();
				lines[6] = vectors[5].ToLine();
				lines[6].MoveTo(referencePoints[23]);
				referencePoints[24] = RCADGeom.Intersection(lines[5], lines[6]);
				// The unit offset is along the normal of the leg direction vectors[6], not of the
				// sloped edge as in the side face.
				referencePoints[25] = referencePoints[24] - vectors[6].Normal.Unitary;
				referencePoints[26] = IntersectOffsetLines(referencePoints[24], referencePoints[25], points[index.FrontBaseIndex], offsetBottom - diameter * .5);
				outline.Add(referencePoints[26]);
				outline.Add(referencePoints[22]);
				// After the sloped leg, the bottom bar turns only the BackToe and BackEdge
				// corners, so its outline has four points.
				referencePoints[27] = IntersectAsymmetricOffsets(points[index.BackToeIndex], points[index.FrontToeIndex], points[index.BackEdgeIndex], offsetSideBottom - diameter * .5, offsetTopBottom - diameter * .5);
				outline.Add(referencePoints[27]);
				referencePoints[28] = IntersectAsymmetricOffsets(points[index.BackEdgeIndex], points[index.BackToeIndex], points[index.BackBaseIndex], offsetTopBottom - diameter * .5, offsetTopStem - diameter * .5);
				outline.Add(referencePoints[28]);
				if (isMirrored) { outline.Reverse(); }
				// 形状
				AddOffsetSegment(curve, layers.Ordinal, outline.ToArray());
				output.MainBars.Add(curve); output.UseSimpleCheck.Add(true);
				// 斜面
				secondSlope = new RCADVector(referencePoints[26], referencePoints[22]);
			}
			// The closing bar is only built for hooked front bars and relies on vectors[1] and
			// vectors[4] set by the side and bottom blocks above.
			if (parameters.FrontHooked)
			{
				// 隔墩 (右 - 左) - 左侧封堵块
				{
					double diameter;
					{
						range = new double[2];
						// range is computed while offset still holds the heel centreline offset
						// from the bottom block; offset is reset to plain cover only afterwards,
						// so swapping these lines changes the range.
						range[0] = baseZ + offset + model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter();
						range[1] = baseZ + connector.Wall.Height - offset - model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter();
						offset = parameters.Cover;
						diameter = model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter();
						double[] spacing = new double[1] { parameters.FrontSpacing };
						HatchData.CurveSource source = new HatchData.CurveSource();
						source.Samples = new double[3];
						layerOffsets.CopyTo(source.Samples, 0);
						CurveMath.SplineBuilder builder = new CurveMath.SplineBuilder(range, spacing);
						source.Stations = builder.Build();
						HatchData.CurveSource curve = new HatchData.CurveSource();
						curve.setValue = source;
						RCADPointArray outline = new RCADPointArray();
						vectors[7] = vectors[1].Unitary;
						// Hook length is given in bar diameters, so the leg is FrontHookLength × d
						// minus half a bar. Example: 10 × 16 − 8 = 152.
						vectors[7] *= parameters.FrontHookLength * diameter - diameter * .5;
						// The hook's corner on the sloped edge is that edge offset by cover toward
						// TopLeft. The hook leg then runs from there along the sloped edge
						// direction.
						referencePoints[31] = IntersectOffsetLines(points[index.TopRightIndex], points[index.BackBaseIndex], points[index.TopLeftIndex], offset);
						referencePoints[32] = referencePoints[31] + vectors[7];
						outline.Add(referencePoints[32]);
						outline.Add(referencePoints[31]);
						// The opposite corner sits on the TopLeft–TopRight edge, offset by cover
						// and by the bottom clearance. Its leg runs along the TopLeft→FrontBase
						// direction.
						referencePoints[33] = IntersectAsymmetricOffsets(points[index.TopLeftIndex], points[index.TopRightIndex], points[index.FrontBaseIndex], offset, offsetBottom - diameter * .5);
						outline.Add(referencePoints[33]);
						vectors[8] = vectors[4].Unitary;
						vectors[8] *= parameters.FrontHookLength * diameter - diameter * .5;
						referencePoints[34] = referencePoints[33] + vectors[8];
						outline.Add(referencePoints[34]);
						if (isMirrored) { outline.Reverse(); }
						// 形状
						AddOffsetSegment(curve, layers.TypeCode, outline.ToArray());
						// false sends this open hook outline past the simple check that the closed
						// bars use.
						output.MainBars.Add(curve); output.UseSimpleCheck.Add(false);
					}
				}
			}
		}
		/// <summary>
		/// Same pattern as BuildFirstSide, with no bottom block. The side bar ends in a straight
		/// anchorage leg, and the top bar gets the sloped leg. secondDiameter is the back diameter,
		/// and secondSlope comes from the top bar.
		/// </summary>
		void BuildSecondSide(ref double startTrim, ref double endTrim, ref RCADVector firstSlope, ref double firstDiameter, ref RCADVector secondSlope, ref double secondDiameter)
		{
			var connector = model.WallGeometry; var parameters = model.MainBars;
			startTrim = 0; endTrim = 0;
			firstDiameter = model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter();
			secondDiameter = model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter();
			double offset = parameters.Cover;
			double offsetSideTop = offset + Math.Max(model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter());
			double offsetTopStem = offset + Math.Max(model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter(), connector.Wall.HasStem ? model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter() : 0);
			// offsetTop is the top-face counterpart of offsetBottom: when the front bars are
			// hooked, it widens to clear the larger of the front and back diameters.
			double offsetTop = parameters.FrontHooked ? offsetSideTop : offset + model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter();
			var index = pointIndex;
			double baseZ = points[index.BackToeIndex].Z;
			double[] range = new double[2];
			// 隔墩 (左 - 右) - 边侧面
			{
				double[] spacing;
				double diameter;
				{
					double[] spacingValues = new double[1] { parameters.FrontSpacing };
					spacing = spacingValues;
					diameter = model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter();
					offset = parameters.Cover + diameter * .5;
					range[0] = baseZ + offset;
					range[1] = baseZ + connector.Wall.Height - offset - model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter() - model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter();
				}
				HatchData.CurveSource source = new HatchData.CurveSource();
				source.Samples = new double[3];
				layerOffsets.CopyTo(source.Samples, 0);
				CurveMath.SplineBuilder builder = new CurveMath.SplineBuilder(range, spacing);
				source.Stations = builder.Build();
				HatchData.CurveSource curve = new HatchData.CurveSource();
				curve.setValue = source;
				RCADPointArray outline = new RCADPointArray();
				vectors[1] = new RCADVector(points[index.TopRightIndex], points[index.BackBaseIndex]);
				vectors[2] = new RCADVector(points[index.FrontToeIndex], points[index.BackToeIndex]);
				referencePoints[1] = RCADGeom.Intersection(vectors[1], vectors[2]);
				// Unlike BuildFirstSide, the corner uses offsetSideTop here.
				referencePoints[2] = IntersectAsymmetricOffsets(referencePoints[1], points[index.FrontToeIndex], points[index.TopRightIndex], offsetSideTop - diameter * .5, offset);
				vectors[0] = vectors[2].Normal * (isMirrored ? -1 : 1);
				lines[0] = vectors[0].ToLine();
				lines[0].MoveTo(points[index.BackBaseIndex]);
				vectors[0] = vectors[0].Unitary;
				// The leg length adds offsetSideTop minus half a bar, rather than the centreline
				// offset used by BuildFirstSide.
				vectors[0] *= parameters.FrontLength + offsetSideTop - diameter * .5;
				referencePoints[0] = points[index.BackBaseIndex] + vectors[0];
				lines[1] = vectors[1].ToLine();
				lines[2] = vectors[2].ToLine();
				lines[2].MoveTo(referencePoints[0]);
				referencePoints[3] = RCADGeom.Intersection(lines[1], lines[2]);
				referencePoints[4] = referencePoints[3] - vectors[1].Normal.Unitary;
				referencePoints[5] = IntersectOffsetLines(referencePoints[3], points[index.BackBaseIndex], referencePoints[4], offset);
				outline.Add(referencePoints[5]);
				outline.Add(referencePoints[2]);
				// Instead of turning the front corners, the side bar runs straight from its inner
				// corner toward FrontToe for FrontAnchorage minus half a bar. This overwrites
				// referencePoints[3], which was only needed for referencePoints[5].
				vectors[3] = new RCADVector(points[index.BackToeIndex], points[index.FrontToeIndex]);
				vectors[3] = vectors[3].Unitary;
				vectors[3] *= parameters.FrontAnchorage - diameter * .5;
				referencePoints[3] = referencePoints[2] + vectors[3];
				outline.Add(referencePoints[3]);
				if (isMirrored) { outline.Reverse(); }
				// 形状
				AddOffsetSegment(curve, layers.TypeCode, outline.ToArray());
				output.MainBars.Add(curve); output.UseSimpleCheck.Add(true);
				// 斜面
				firstSlope = new RCADVector(referencePoints[5], referencePoints[2]);
			}
			// 隔墩 (左 - 右) - 顶面
			{
				double[] spacing;
				double diameter;
				{
					range = new double[2];
					double[] spacingValues = new double[1] { parameters.BackSpacing };
					spacing = spacingValues;
					diameter = model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter();
					offset = parameters.Cover + diameter * .5;
					range[0] = baseZ + offset + model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter();
					range[1] = baseZ + connector.Wall.Height - offset - model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter();
				}
				HatchData.CurveSource source = new HatchData.CurveSource();
				source.Samples = new double[3];
				layerOffsets.CopyTo(source.Samples, 0);
				CurveMath.SplineBuilder builder = new CurveMath.SplineBuilder(range, spacing);
				source.Stations = builder.Build();
				HatchData.CurveSource curve = new HatchData.CurveSource();
				curve.setValue = source;
				RCADPointArray outline = new RCADPointArray();
				// vectors[4] is set here because the closing bar below reads it; this method has
				// no bottom block to set it.
				vectors[4] = new RCADVector(points[index.TopLeftIndex], points[index.FrontBaseIndex]);
				vectors[5] = new RCADVector(points[index.FrontToeIndex], points[index.BackToeIndex]);
				referencePoints[10] = RCADGeom.Intersection(vectors[4], vectors[5]);
				referencePoints[11] = IntersectAsymmetricOffsets(referencePoints[10], points[index.TopLeftIndex], points[index.BackToeIndex], offsetTop - diameter * .5, offsetSideTop - diameter * .5);
				vectors[6] = vectors[5].Normal * (isMirrored ? -1 : 1);
				vectors[6] = vectors[6].Unitary;
				// The top bar's sloped leg starts at FrontBase, with length BackLength plus the
				// centreline clearance.
				vectors[6] *= parameters.BackLength + offsetTop - diameter * .5;
				referencePoints[12] = points[index.FrontBaseIndex] + vectors[6];
				lines[5] = vectors[4].ToLine();
				lines[6] = vectors[5].ToLine();
				lines[6].MoveTo(referencePoints[12]);
				referencePoints[13] = RCADGeom.Intersection(lines[5], lines[6]);
				referencePoints[14] = referencePoints[13] - vectors[6].Normal.Unitary;
				referencePoints[15] = IntersectOffsetLines(referencePoints[13], referencePoints[14], points[index.FrontBaseIndex], offsetTop - diameter * .5);
				outline.Add(referencePoints[15]);
				outline.Add(referencePoints[11]);
				// After the sloped leg, the outline turns all six section corners. The last corner
				// uses raw Cover on one face, unlike the centreline offsets before it.
				referencePoints[16] = IntersectAsymmetricOffsets(points[index.BackToeIndex], points[index.FrontToeIndex], points[index.BackEdgeIndex], offsetSideTop - diameter * .5, offset);
				outline.Add(referencePoints[16]);
				referencePoints[17] = IntersectAsymmetricOffsets(points[index.BackEdgeIndex], points[index.BackToeIndex], points[index.BackBaseIndex], offset, offsetTopStem - diameter * .5);
				outline.Add(referencePoints[17]);
				referencePoints[18] = OffsetMidpoint(points[index.BackBaseIndex], points[index.BackEdgeIndex], true, offsetTopStem - diameter, diameter);
				outline.Add(referencePoints[18]);
				referencePoints[19] = OffsetMidpoint(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], false, offsetTopStem - diameter, diameter);
				outline.Add(referencePoints[19]);
				referencePoints[20] = IntersectAsymmetricOffsets(points[index.FrontEdgeIndex], points[index.FrontBaseIndex], points[index.FrontToeIndex], offsetTopStem - diameter * .5, offset);
				outline.Add(referencePoints[20]);
				referencePoints[21] = IntersectAsymmetricOffsets(points[index.FrontToeIndex], points[index.FrontEdgeIndex], points[index.BackToeIndex], offset, parameters.Cover);
				outline.Add(referencePoints[21]);
				if (isMirrored) { outline.Reverse(); }
				// 形状
				AddOffsetSegment(curve, layers.FlagsValue, outline.ToArray());
				output.MainBars.Add(curve); output.UseSimpleCheck.Add(true);
				// 斜面
				secondSlope = new RCADVector(referencePoints[15], referencePoints[11]);
			}
			// As in BuildFirstSide, the closing bar depends on vectors[1] and vectors[4] from the
			// two blocks above.
			if (parameters.FrontHooked)
			{
				// 隔墩 (左 - 右) - 左侧封堵块
				{
					double[] spacing;
					double diameter;
					{
						range = new double[2];
						double[] spacingValues = new double[1] { parameters.FrontSpacing };
						// offset still holds the back bar's centreline offset from the top block
						// when the range is computed; it becomes plain cover only for the outline
						// below.
						range[0] = baseZ + offset + model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter();
						range[1] = baseZ + connector.Wall.Height - offset - model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter();
						offset = parameters.Cover;
						diameter = model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter();
						spacing = spacingValues;
					}
					HatchData.CurveSource source = new HatchData.CurveSource();
					source.Samples = new double[3];
					layerOffsets.CopyTo(source.Samples, 0);
					CurveMath.SplineBuilder builder = new CurveMath.SplineBuilder(range, spacing);
					source.Stations = builder.Build();
					HatchData.CurveSource curve = new HatchData.CurveSource();
					curve.setValue = source;
					RCADPointArray outline = new RCADPointArray();
					vectors[7] = vectors[1].Unitary;
					vectors[7] *= parameters.FrontHookLength * diameter - diameter * .5;
					referencePoints[23] = IntersectOffsetLines(points[index.TopRightIndex], points[index.BackBaseIndex], points[index.TopLeftIndex], offset);
					referencePoints[24] = referencePoints[23] + vectors[7];
					outline.Add(referencePoints[24]);
					outline.Add(referencePoints[23]);
					// The TopLeft–TopRight corner uses offsetTop, the hooked top clearance, where
					// BuildFirstSide uses offsetBottom.
					referencePoints[25] = IntersectAsymmetricOffsets(points[index.TopLeftIndex], points[index.TopRightIndex], points[index.FrontBaseIndex], offset, offsetTop - diameter * .5);
					outline.Add(referencePoints[25]);
					vectors[8] = vectors[4].Unitary;
					vectors[8] *= parameters.FrontHookLength * diameter - diameter * .5;
					referencePoints[26] = referencePoints[25] + vectors[8];
					outline.Add(referencePoints[26]);
					if (isMirrored) { outline.Reverse(); }
					// 形状
					AddOffsetSegment(curve, layers.TypeCode, outline.ToArray());
					output.MainBars.Add(curve); output.UseSimpleCheck.Add(false);
				}
			}
		}
	}

	#pragma warning restore 1591
}
