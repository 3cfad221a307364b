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
		/// Builds the bar shapes for one side of the pier: side face, top face, bottom face and,
		/// when HasEndBlock is set, the closing block. Each shape is added to output.Items with a
		/// matching entry in output.Primary, so both lists must always grow together. The ref
		/// outputs carry the slope vectors and the diameters of the two bars that form them;
		/// startTrim and endTrim are always reset to zero.
		/// </summary>
		void BuildFirstSide(ref double startTrim, ref double endTrim, ref RCADVector firstSlope, ref double firstDiameter, ref RCADVector secondSlope, ref double secondDiameter)
		{
			var connector = model.Connector; var parameters = model.Parameters;
			startTrim = 0; endTrim = 0;
			firstDiameter = model.BarCatalog.Find(model.Parameters.SideBar).Diameter();
			secondDiameter = model.BarCatalog.Find(model.Parameters.BottomBar).Diameter();
			double offset = parameters.Cover;
			// Combined offsets are cover plus the larger of two meeting bar diameters, so a corner
			// clears whichever bar is thicker. Example: cover 50, top bar 16 and bottom bar 20
			// give offsetTopBottom = 70.
			double offsetTopBottom = offset + Math.Max(model.BarCatalog.Find(model.Parameters.TopBar).Diameter(), model.BarCatalog.Find(model.Parameters.BottomBar).Diameter());
			double offsetSideTop = offset + Math.Max(model.BarCatalog.Find(model.Parameters.SideBar).Diameter(), model.BarCatalog.Find(model.Parameters.TopBar).Diameter());
			// With no stem, the stem side of the max is 0, so only the top bar diameter counts.
			double offsetTopStem = offset + Math.Max(model.BarCatalog.Find(model.Parameters.TopBar).Diameter(), connector.Section.HasStem ? model.BarCatalog.Find(model.StemReinforcement.MainBar).Diameter() : 0);
			double offsetSideBottom = offset + Math.Max(model.BarCatalog.Find(model.Parameters.SideBar).Diameter(), model.BarCatalog.Find(model.Parameters.BottomBar).Diameter());
			// With a closing block, the bottom bars must clear the side bars too, so the combined
			// side and bottom offset is used. Without one, only the bottom bar's own diameter
			// counts.
			double offsetBottom = parameters.HasEndBlock ? offsetSideBottom : offset + model.BarCatalog.Find(model.Parameters.BottomBar).Diameter();
			var index = pointIndex;
			double baseZ = points[index.Base].Z;
			// The same range array is reused by the side face and then replaced by a fresh array
			// for each later shape, so the earlier builder never sees the later values.
			double[] range = new double[2];
			// 隔墩 (右 - 左) - 边侧面
			{
				double[] spacing;
				double diameter;
				{
					double[] spacingValues = new double[1] { parameters.SideSpacing };
					spacing = spacingValues;
					diameter = model.BarCatalog.Find(model.Parameters.SideBar).Diameter();
					// From here on, offset holds the distance from the face to the bar's
					// centreline, not the bare cover. Later calls that pass offset rely on this
					// value. Example: cover 50 and a 20 bar give 60.
					offset = parameters.Cover + diameter * .5;
					range[0] = baseZ + offset;
					// The range runs along the height. Its top end also removes the top and bottom
					// bar diameters so the side bars stop clear of those layers.
					range[1] = baseZ + connector.Section.Height - offset - model.BarCatalog.Find(model.Parameters.TopBar).Diameter() - model.BarCatalog.Find(model.Parameters.BottomBar).Diameter();
				}
				HatchData.CurveSource source = new HatchData.CurveSource();
				source.Offsets = new double[3];
				layerOffsets.CopyTo(source.Offsets, 0);
				CurveMath.SplineBuilder builder = new CurveMath.SplineBuilder(range, spacing);
				source.Stations = builder.Build();
				HatchData.CurveSource curve = new HatchData.CurveSource();
				curve.setValue = source;
				RCADPointArray outline = new RCADPointArray();
				vectors[1] = new RCADVector(points[index.SideStart], points[index.SideEnd]);
				vectors[2] = new RCADVector(points[index.BaseEnd], points[index.Base]);
				RXaSKMypl[1] = RCADGeom.Intersection(vectors[1], vectors[2]);
				// Combined offsets subtract half of this bar's diameter, so each point sits on the
				// bar centreline rather than on the outer face of the bar.
				RXaSKMypl[2] = IntersectAsymmetricOffsets(RXaSKMypl[1], points[index.BaseEnd], points[index.SideStart], offsetSideBottom - diameter * .5, offset);
				// The normal is flipped when mirrored, so the extension always points outward on
				// either hand.
				vectors[0] = vectors[2].Normal * (isMirrored ? -1 : 1);
				lines[0] = vectors[0].ToLine();
				lines[0].MoveTo(points[index.SideEnd]);
				vectors[0] = vectors[0].Unitary;
				// The extension leg beyond SideEnd is SideExtension plus the centreline offset.
				vectors[0] *= parameters.SideExtension + offset;
				RXaSKMypl[0] = points[index.SideEnd] + vectors[0];
				lines[1] = vectors[1].ToLine();
				lines[2] = vectors[2].ToLine();
				lines[2].MoveTo(RXaSKMypl[0]);
				RXaSKMypl[3] = RCADGeom.Intersection(lines[1], lines[2]);
				// A second point one unit along the side normal, so that IntersectOffsetLines gets
				// a direction to offset along.
				RXaSKMypl[4] = RXaSKMypl[3] - vectors[1].Normal.Unitary;
				RXaSKMypl[5] = IntersectOffsetLines(RXaSKMypl[3], points[index.SideEnd], RXaSKMypl[4], offset);
				outline.Add(RXaSKMypl[5]);
				outline.Add(RXaSKMypl[2]);
				RXaSKMypl[6] = IntersectAsymmetricOffsets(points[index.BaseEnd], points[index.TopStart], points[index.Base], offsetSideTop - diameter * .5, offsetSideBottom - diameter * .5);
				outline.Add(RXaSKMypl[6]);
				RXaSKMypl[7] = IntersectAsymmetricOffsets(points[index.TopStart], points[index.TopEnd], points[index.BaseEnd], offsetTopStem - diameter * .5, offsetSideTop - diameter * .5);
				outline.Add(RXaSKMypl[7]);
				// Points are collected in the unmirrored order. Reversing them keeps the same
				// walking direction when the shape is mirrored.
				if (isMirrored) { outline.Reverse(); }
				// 形状
				AddOffsetSegment(curve, layers.TypeCode, outline.ToArray());
				output.Items.Add(curve); output.Primary.Add(true);
				// 斜面
				firstSlope = new RCADVector(RXaSKMypl[5], RXaSKMypl[2]);
			}
			// 隔墩 (右 - 左) - 顶面
			{
				double[] spacing;
				double diameter;
				{
					range = new double[2];
					double[] spacingValues = new double[1] { parameters.TopSpacing };
					spacing = spacingValues;
					diameter = model.BarCatalog.Find(model.Parameters.TopBar).Diameter();
					offset = parameters.Cover + diameter * .5;
					// The top bars start one side bar diameter higher, so they sit beside the side
					// bars and do not overlap them.
					range[0] = baseZ + offset + model.BarCatalog.Find(model.Parameters.SideBar).Diameter();
					range[1] = baseZ + connector.Section.Height - offset - model.BarCatalog.Find(model.Parameters.BottomBar).Diameter();
				}
				HatchData.CurveSource source = new HatchData.CurveSource();
				source.Offsets = new double[3];
				layerOffsets.CopyTo(source.Offsets, 0);
				CurveMath.SplineBuilder builder = new CurveMath.SplineBuilder(range, spacing);
				source.Stations = builder.Build();
				HatchData.CurveSource curve = new HatchData.CurveSource();
				curve.setValue = source;
				RCADPointArray outline = new RCADPointArray();
				RXaSKMypl[10] = IntersectAsymmetricOffsets(points[index.Base], points[index.BaseEnd], points[index.Crest], offsetSideBottom - diameter * .5, offsetTopBottom - diameter * .5);
				outline.Add(RXaSKMypl[10]);
				RXaSKMypl[11] = IntersectAsymmetricOffsets(points[index.Crest], points[index.Base], points[index.SideEnd], offsetTopBottom - diameter * .5, offsetTopStem - diameter * .5);
				outline.Add(RXaSKMypl[11]);
				// Unlike the combined offsets elsewhere, these two points subtract the whole
				// diameter and pass the diameter separately to OffsetMidpoint.
				RXaSKMypl[12] = OffsetMidpoint(points[index.SideEnd], points[index.Crest], true, offsetTopStem - diameter, diameter);
				outline.Add(RXaSKMypl[12]);
				RXaSKMypl[13] = OffsetMidpoint(points[index.TopEnd], points[index.TopStart], false, offsetTopStem - diameter, diameter);
				outline.Add(RXaSKMypl[13]);
				RXaSKMypl[14] = IntersectAsymmetricOffsets(points[index.TopStart], points[index.TopEnd], points[index.BaseEnd], offsetTopStem - diameter * .5, offsetSideTop - diameter * .5);
				outline.Add(RXaSKMypl[14]);
				RXaSKMypl[15] = IntersectAsymmetricOffsets(points[index.BaseEnd], points[index.TopStart], points[index.Base], offsetSideTop - diameter * .5, offsetSideBottom - diameter * .5);
				outline.Add(RXaSKMypl[15]);
				if (isMirrored) { outline.Reverse(); }
				// 形状
				AddOffsetSegment(curve, layers.FlagsValue, outline.ToArray());
				output.Items.Add(curve); output.Primary.Add(true);
			}
			// 隔墩 (右 - 左) - 底面
			{
				double diameter = model.BarCatalog.Find(model.Parameters.BottomBar).Diameter();
				offset = parameters.Cover + diameter * .5;
				range = new double[2];
				double[] spacing;
				{
					double[] spacingValues = new double[1] { parameters.BottomSpacing };
					spacing = spacingValues;
					// The bottom bars clear both the side layer and the top layer, so they start
					// past both diameters.
					range[0] = baseZ + offset + model.BarCatalog.Find(model.Parameters.SideBar).Diameter() + model.BarCatalog.Find(model.Parameters.TopBar).Diameter();
					range[1] = baseZ + connector.Section.Height - offset;
				}
				HatchData.CurveSource source = new HatchData.CurveSource();
				source.Offsets = new double[3];
				layerOffsets.CopyTo(source.Offsets, 0);
				CurveMath.SplineBuilder builder = new CurveMath.SplineBuilder(range, spacing);
				source.Stations = builder.Build();
				HatchData.CurveSource curve = new HatchData.CurveSource();
				curve.setValue = source;
				RCADPointArray outline = new RCADPointArray();
				vectors[4] = new RCADVector(points[index.BottomStart], points[index.TopEnd]);
				vectors[5] = new RCADVector(points[index.BaseEnd], points[index.Base]);
				RXaSKMypl[21] = RCADGeom.Intersection(vectors[4], vectors[5]);
				RXaSKMypl[22] = IntersectAsymmetricOffsets(RXaSKMypl[21], points[index.BottomStart], points[index.Base], offsetBottom - diameter * .5, offsetSideBottom - diameter * .5);
				vectors[6] = vectors[5].Normal * (isMirrored ? -1 : 1);
				vectors[6] = vectors[6].Unitary;
				// This uses offsetBottom rather than the bar's own centreline offset, so the
				// extension also accounts for the closing block.
				vectors[6] *= parameters.BottomExtension + offsetBottom;
				RXaSKMypl[23] = points[index.TopEnd] + vectors[6];
				lines[5] = vectors[4].ToLine();
				lines[6] = vectors[5].ToLine();
				lines[6].MoveTo(RXaSKMypl[23]);
				RXaSKMypl[24] = RCADGeom.Intersection(lines[5], lines[6]);
				RXaSKMypl[25] = RXaSKMypl[24] - vectors[6].Normal.Unitary;
				RXaSKMypl[26] = IntersectOffsetLines(RXaSKMypl[24], RXaSKMypl[25], points[index.TopEnd], offsetBottom - diameter * .5);
				outline.Add(RXaSKMypl[26]);
				outline.Add(RXaSKMypl[22]);
				RXaSKMypl[27] = IntersectAsymmetricOffsets(points[index.Base], points[index.BaseEnd], points[index.Crest], offsetSideBottom - diameter * .5, offsetTopBottom - diameter * .5);
				outline.Add(RXaSKMypl[27]);
				RXaSKMypl[28] = IntersectAsymmetricOffsets(points[index.Crest], points[index.Base], points[index.SideEnd], offsetTopBottom - diameter * .5, offsetTopStem - diameter * .5);
				outline.Add(RXaSKMypl[28]);
				if (isMirrored) { outline.Reverse(); }
				// 形状
				AddOffsetSegment(curve, layers.Ordinal, outline.ToArray());
				output.Items.Add(curve); output.Primary.Add(true);
				// 斜面
				secondSlope = new RCADVector(RXaSKMypl[26], RXaSKMypl[22]);
			}
			if (parameters.HasEndBlock)
			{
				// 隔墩 (右 - 左) - 左侧封堵块
				{
					double diameter;
					{
						range = new double[2];
						// The range is computed before offset is reset to the bare cover, so it
						// still uses the bottom bar's centreline offset left over from the block
						// above. Changing the order changes the range.
						range[0] = baseZ + offset + model.BarCatalog.Find(model.Parameters.SideBar).Diameter();
						range[1] = baseZ + connector.Section.Height - offset - model.BarCatalog.Find(model.Parameters.BottomBar).Diameter();
						offset = parameters.Cover;
						diameter = model.BarCatalog.Find(model.Parameters.SideBar).Diameter();
						double[] spacing = new double[1] { parameters.SideSpacing };
						HatchData.CurveSource source = new HatchData.CurveSource();
						source.Offsets = new double[3];
						layerOffsets.CopyTo(source.Offsets, 0);
						CurveMath.SplineBuilder builder = new CurveMath.SplineBuilder(range, spacing);
						source.Stations = builder.Build();
						HatchData.CurveSource curve = new HatchData.CurveSource();
						curve.setValue = source;
						RCADPointArray outline = new RCADPointArray();
						vectors[7] = vectors[1].Unitary;
						// Each anchor leg is AnchorFactor diameters, measured to the centreline.
						// Example: a factor of 30 and a 12 bar give 360 - 6 = 354.
						vectors[7] *= parameters.AnchorFactor * diameter - diameter * .5;
						// This relies on vectors[1] and vectors[4] still holding the directions
						// set earlier in this method.
						RXaSKMypl[31] = IntersectOffsetLines(points[index.SideStart], points[index.SideEnd], points[index.BottomStart], offset);
						RXaSKMypl[32] = RXaSKMypl[31] + vectors[7];
						outline.Add(RXaSKMypl[32]);
						outline.Add(RXaSKMypl[31]);
						RXaSKMypl[33] = IntersectAsymmetricOffsets(points[index.BottomStart], points[index.SideStart], points[index.TopEnd], offset, offsetBottom - diameter * .5);
						outline.Add(RXaSKMypl[33]);
						vectors[8] = vectors[4].Unitary;
						vectors[8] *= parameters.AnchorFactor * diameter - diameter * .5;
						RXaSKMypl[34] = RXaSKMypl[33] + vectors[8];
						outline.Add(RXaSKMypl[34]);
						if (isMirrored) { outline.Reverse(); }
						// 形状
						AddOffsetSegment(curve, layers.TypeCode, outline.ToArray());
						// The closing block is marked as non-primary, unlike the face shapes.
						output.Items.Add(curve); output.Primary.Add(false);
					}
				}
			}
		}
		/// <summary>
		/// This is the mirror counterpart of BuildFirstSide. The side face ends in a straight leg
		/// instead of wrapping over the top, and the top face takes the role of the bottom face.
		/// secondSlope and secondDiameter refer to the top bar here. No bottom face is built.
		/// </summary>
		void BuildSecondSide(ref double startTrim, ref double endTrim, ref RCADVector firstSlope, ref double firstDiameter, ref RCADVector secondSlope, ref double secondDiameter)
		{
			var connector = model.Connector; var parameters = model.Parameters;
			startTrim = 0; endTrim = 0;
			firstDiameter = model.BarCatalog.Find(model.Parameters.SideBar).Diameter();
			secondDiameter = model.BarCatalog.Find(model.Parameters.TopBar).Diameter();
			double offset = parameters.Cover;
			double offsetSideTop = offset + Math.Max(model.BarCatalog.Find(model.Parameters.SideBar).Diameter(), model.BarCatalog.Find(model.Parameters.TopBar).Diameter());
			double offsetTopStem = offset + Math.Max(model.BarCatalog.Find(model.Parameters.TopBar).Diameter(), connector.Section.HasStem ? model.BarCatalog.Find(model.StemReinforcement.MainBar).Diameter() : 0);
			// With a closing block, the top bars must also clear the side bars, so the combined
			// offset is used.
			double offsetTop = parameters.HasEndBlock ? offsetSideTop : offset + model.BarCatalog.Find(model.Parameters.TopBar).Diameter();
			var index = pointIndex;
			double baseZ = points[index.Base].Z;
			double[] range = new double[2];
			// 隔墩 (左 - 右) - 边侧面
			{
				double[] spacing;
				double diameter;
				{
					double[] spacingValues = new double[1] { parameters.SideSpacing };
					spacing = spacingValues;
					diameter = model.BarCatalog.Find(model.Parameters.SideBar).Diameter();
					offset = parameters.Cover + diameter * .5;
					range[0] = baseZ + offset;
					range[1] = baseZ + connector.Section.Height - offset - model.BarCatalog.Find(model.Parameters.TopBar).Diameter() - model.BarCatalog.Find(model.Parameters.BottomBar).Diameter();
				}
				HatchData.CurveSource source = new HatchData.CurveSource();
				source.Offsets = new double[3];
				layerOffsets.CopyTo(source.Offsets, 0);
				CurveMath.SplineBuilder builder = new CurveMath.SplineBuilder(range, spacing);
				source.Stations = builder.Build();
				HatchData.CurveSource curve = new HatchData.CurveSource();
				curve.setValue = source;
				RCADPointArray outline = new RCADPointArray();
				vectors[1] = new RCADVector(points[index.SideStart], points[index.SideEnd]);
				vectors[2] = new RCADVector(points[index.BaseEnd], points[index.Base]);
				RXaSKMypl[1] = RCADGeom.Intersection(vectors[1], vectors[2]);
				RXaSKMypl[2] = IntersectAsymmetricOffsets(RXaSKMypl[1], points[index.BaseEnd], points[index.SideStart], offsetSideTop - diameter * .5, offset);
				vectors[0] = vectors[2].Normal * (isMirrored ? -1 : 1);
				lines[0] = vectors[0].ToLine();
				lines[0].MoveTo(points[index.SideEnd]);
				vectors[0] = vectors[0].Unitary;
				vectors[0] *= parameters.SideExtension + offsetSideTop - diameter * .5;
				RXaSKMypl[0] = points[index.SideEnd] + vectors[0];
				lines[1] = vectors[1].ToLine();
				lines[2] = vectors[2].ToLine();
				lines[2].MoveTo(RXaSKMypl[0]);
				RXaSKMypl[3] = RCADGeom.Intersection(lines[1], lines[2]);
				RXaSKMypl[4] = RXaSKMypl[3] - vectors[1].Normal.Unitary;
				RXaSKMypl[5] = IntersectOffsetLines(RXaSKMypl[3], points[index.SideEnd], RXaSKMypl[4], offset);
				outline.Add(RXaSKMypl[5]);
				outline.Add(RXaSKMypl[2]);
				vectors[3] = new RCADVector(points[index.Base], points[index.BaseEnd]);
				vectors[3] = vectors[3].Unitary;
				// The side bar ends in a straight leg of SideLegLength along the base, measured to
				// the centreline. RXaSKMypl[3] is overwritten here, after its earlier use as an
				// intersection.
				vectors[3] *= parameters.SideLegLength - diameter * .5;
				RXaSKMypl[3] = RXaSKMypl[2] + vectors[3];
				outline.Add(RXaSKMypl[3]);
				if (isMirrored) { outline.Reverse(); }
				// 形状
				AddOffsetSegment(curve, layers.TypeCode, outline.ToArray());
				output.Items.Add(curve); output.Primary.Add(true);
				// 斜面
				firstSlope = new RCADVector(RXaSKMypl[5], RXaSKMypl[2]);
			}
			// 隔墩 (左 - 右) - 顶面
			{
				double[] spacing;
				double diameter;
				{
					range = new double[2];
					double[] spacingValues = new double[1] { parameters.TopSpacing };
					spacing = spacingValues;
					diameter = model.BarCatalog.Find(model.Parameters.TopBar).Diameter();
					offset = parameters.Cover + diameter * .5;
					range[0] = baseZ + offset + model.BarCatalog.Find(model.Parameters.SideBar).Diameter();
					range[1] = baseZ + connector.Section.Height - offset - model.BarCatalog.Find(model.Parameters.BottomBar).Diameter();
				}
				HatchData.CurveSource source = new HatchData.CurveSource();
				source.Offsets = new double[3];
				layerOffsets.CopyTo(source.Offsets, 0);
				CurveMath.SplineBuilder builder = new CurveMath.SplineBuilder(range, spacing);
				source.Stations = builder.Build();
				HatchData.CurveSource curve = new HatchData.CurveSource();
				curve.setValue = source;
				RCADPointArray outline = new RCADPointArray();
				vectors[4] = new RCADVector(points[index.BottomStart], points[index.TopEnd]);
				vectors[5] = new RCADVector(points[index.BaseEnd], points[index.Base]);
				RXaSKMypl[10] = RCADGeom.Intersection(vectors[4], vectors[5]);
				RXaSKMypl[11] = IntersectAsymmetricOffsets(RXaSKMypl[10], points[index.BottomStart], points[index.Base], offsetTop - diameter * .5, offsetSideTop - diameter * .5);
				vectors[6] = vectors[5].Normal * (isMirrored ? -1 : 1);
				vectors[6] = vectors[6].Unitary;
				vectors[6] *= parameters.TopExtension + offsetTop - diameter * .5;
				RXaSKMypl[12] = points[index.TopEnd] + vectors[6];
				lines[5] = vectors[4].ToLine();
				lines[6] = vectors[5].ToLine();
				lines[6].MoveTo(RXaSKMypl[12]);
				RXaSKMypl[13] = RCADGeom.Intersection(lines[5], lines[6]);
				RXaSKMypl[14] = RXaSKMypl[13] - vectors[6].Normal.Unitary;
				RXaSKMypl[15] = IntersectOffsetLines(RXaSKMypl[13], RXaSKMypl[14], points[index.TopEnd], offsetTop - diameter * .5);
				outline.Add(RXaSKMypl[15]);
				outline.Add(RXaSKMypl[11]);
				RXaSKMypl[16] = IntersectAsymmetricOffsets(points[index.Base], points[index.BaseEnd], points[index.Crest], offsetSideTop - diameter * .5, offset);
				outline.Add(RXaSKMypl[16]);
				RXaSKMypl[17] = IntersectAsymmetricOffsets(points[index.Crest], points[index.Base], points[index.SideEnd], offset, offsetTopStem - diameter * .5);
				outline.Add(RXaSKMypl[17]);
				RXaSKMypl[18] = OffsetMidpoint(points[index.SideEnd], points[index.Crest], true, offsetTopStem - diameter, diameter);
				outline.Add(RXaSKMypl[18]);
				RXaSKMypl[19] = OffsetMidpoint(points[index.TopEnd], points[index.TopStart], false, offsetTopStem - diameter, diameter);
				outline.Add(RXaSKMypl[19]);
				RXaSKMypl[20] = IntersectAsymmetricOffsets(points[index.TopStart], points[index.TopEnd], points[index.BaseEnd], offsetTopStem - diameter * .5, offset);
				outline.Add(RXaSKMypl[20]);
				// The last point uses the bare cover for its second offset, not a combined one.
				RXaSKMypl[21] = IntersectAsymmetricOffsets(points[index.BaseEnd], points[index.TopStart], points[index.Base], offset, parameters.Cover);
				outline.Add(RXaSKMypl[21]);
				if (isMirrored) { outline.Reverse(); }
				// 形状
				AddOffsetSegment(curve, layers.FlagsValue, outline.ToArray());
				output.Items.Add(curve); output.Primary.Add(true);
				// 斜面
				secondSlope = new RCADVector(RXaSKMypl[15], RXaSKMypl[11]);
			}
			if (parameters.HasEndBlock)
			{
				// 隔墩 (左 - 右) - 左侧封堵块
				{
					double[] spacing;
					double diameter;
					{
						range = new double[2];
						double[] spacingValues = new double[1] { parameters.SideSpacing };
						// As in BuildFirstSide, the range uses the offset value left by the top
						// face block before offset is reset to the cover.
						range[0] = baseZ + offset + model.BarCatalog.Find(model.Parameters.SideBar).Diameter();
						range[1] = baseZ + connector.Section.Height - offset - model.BarCatalog.Find(model.Parameters.BottomBar).Diameter();
						offset = parameters.Cover;
						diameter = model.BarCatalog.Find(model.Parameters.SideBar).Diameter();
						spacing = spacingValues;
					}
					HatchData.CurveSource source = new HatchData.CurveSource();
					source.Offsets = new double[3];
					layerOffsets.CopyTo(source.Offsets, 0);
					CurveMath.SplineBuilder builder = new CurveMath.SplineBuilder(range, spacing);
					source.Stations = builder.Build();
					HatchData.CurveSource curve = new HatchData.CurveSource();
					curve.setValue = source;
					RCADPointArray outline = new RCADPointArray();
					vectors[7] = vectors[1].Unitary;
					vectors[7] *= parameters.AnchorFactor * diameter - diameter * .5;
					RXaSKMypl[23] = IntersectOffsetLines(points[index.SideStart], points[index.SideEnd], points[index.BottomStart], offset);
					RXaSKMypl[24] = RXaSKMypl[23] + vectors[7];
					outline.Add(RXaSKMypl[24]);
					outline.Add(RXaSKMypl[23]);
					RXaSKMypl[25] = IntersectAsymmetricOffsets(points[index.BottomStart], points[index.SideStart], points[index.TopEnd], offset, offsetTop - diameter * .5);
					outline.Add(RXaSKMypl[25]);
					vectors[8] = vectors[4].Unitary;
					vectors[8] *= parameters.AnchorFactor * diameter - diameter * .5;
					RXaSKMypl[26] = RXaSKMypl[25] + vectors[8];
					outline.Add(RXaSKMypl[26]);
					if (isMirrored) { outline.Reverse(); }
					// 形状
					AddOffsetSegment(curve, layers.TypeCode, outline.ToArray());
					output.Items.Add(curve); output.Primary.Add(false);
				}
			}
		}
	}

	#pragma warning restore 1591
}
