/*
 * Builds the ordered point chain of one connector path through a wall section, offset inward from
 * the section outline by cover plus bar diameters. RouteConnector picks one of six layouts from
 * the main-bar settings. It first places anchor points at fixed list positions: offset corners,
 * edge midpoints, width-offset intersections and cap points. It then appends the points sampled
 * along each span between anchors whose gap exceeds the step. It reads and overwrites the class's
 * shared points, referencePoints and vectors arrays, and reports through ref parameters whether
 * the chain closes, which anchors are the junctions and, in the non-alternate layouts, one normal
 * per point. Spans that cross an active opening are split at the supplied opening points, and the
 * stretch between those points is left unsampled.
 */
using System;
using System.Collections.Generic;
using Drawing.Styles;
using Rcad.Common;

namespace App.Geometry.Fillets
{
    internal partial class ConnectorRouter
    {
		/// <summary>
		/// Returns the anchors first, at positions fixed for each layout, followed by every sampled
		/// run in the order the spans are visited, so callers can read anchors by index. Null
		/// entries hold the place of anchors a layout skips, and the code only measures them in
		/// branches where they are set. If LayoutType is not 1, 2 or 3, the list comes back empty
		/// with isClosed false and both junctions null. normals is only appended to, so its entries
		/// line up with result only when it arrives empty. It must be non-null for the
		/// non-alternate layouts.
		/// </summary>
		private System.Collections.Generic.List<Rcad.Common.RCADPoint> RouteConnector(double[] spacings, double[] widths, double cover, double step, double diameter, System.Collections.Generic.List<Rcad.Common.RCADPoint> openingPoints, ref bool isClosed, ref Rcad.Common.RCADPoint startJunction, ref Rcad.Common.RCADPoint endJunction, ref System.Collections.Generic.List<Rcad.Common.RCADVector> normals)
		{
			// Only the opening flag is read from this style; everything else comes from the
			// main-bar settings and the shared arrays.
			WallData.ConnectorStyle style = this.model.WallGeometry;
			WallData.WallParameters parameters = this.model.MainBars;
			// The index maps named outline corners to positions in points and carries the two
			// corner-merge flags that decide which midpoint anchors become null placeholders.
			PointIndexing.PointIndex index = pointIndex;
			// Scratch vector that the WithNormal helpers fill through ref. Each sampled run copies
			// its final value once per appended point, so all points of one run share a single
			// normal.
			Rcad.Common.RCADVector normal = new Rcad.Common.RCADVector();
			// Anchors are added first so that their indices stay fixed; sampled runs are appended
			// after them and never shift those indices.
			System.Collections.Generic.List<Rcad.Common.RCADPoint> result = new System.Collections.Generic.List<Rcad.Common.RCADPoint>();
			System.Collections.Generic.List<Rcad.Common.RCADPoint> segment = null;
			// openingPoints is read at positions 1, 2, 4 and 5, and only while this flag is true.
			bool hasOpening = style.Opening.IsActive;
			// The outputs are reset before the layout switch, so a LayoutType outside 1 to 3
			// returns them as false and null.
			isClosed = false;
			startJunction = null;
			endJunction = null;

			// The alternate branch builds closed chains and leaves normals untouched. The other
			// branch fills normals in step with result.
			if (parameters.UseAlternateLayout)
			switch (parameters.LayoutType) {
				// Alternate layout 1 places ten anchors: 0 and 1 at the back toe and back edge
				// corners, 2 at the back base midpoint, 3 and 4 at the two junctions, 5 at the
				// front base midpoint, 6 and 7 at the front edge and front toe corners, and 8 and
				// 9 at corners built on referencePoints 21 and 1.
				case 1:
					{
						// The last run below returns from anchor 9 to anchor 0, which is what
						// makes this chain closed.
						isClosed = true;
						// Each offset is cover plus the larger of two bar diameters, so the chain
						// clears whichever bar is thicker on that face. For example, cover 40 with
						// diameters 16 and 20 gives 60.
						double startOffset = cover + Math.Max(model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter());
						double endOffset = cover + Math.Max(model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter());
						double topOffset = cover + Math.Max(model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.DistributionBars.BarIndex5).GetDiameter());
						double baseOffset = cover + Math.Max(model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter());
						// With a hooked front, the outer offset also allows for the heel bar.
						// Without one, it uses the back bar alone: cover 40 and back diameter 16
						// give 56.
						double outerOffset = parameters.FrontHooked ? cover + Math.Max(model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter()) : cover + model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter();
						// Anchor 0 is the corner at the back toe, offset by startOffset from one
						// edge and baseOffset from the other. The spacing index passed differs
						// from corner to corner.
						result.Add(ComputeCornerPointAlt(points[index.BackToeIndex], points[index.FrontToeIndex], points[index.BackEdgeIndex], startOffset, baseOffset, 0, diameter, spacings[2], false));
						result.Add(ComputeCornerPointAlt(points[index.BackEdgeIndex], points[index.BackToeIndex], points[index.BackBaseIndex], topOffset, startOffset, 0, diameter, spacings[1], false));
						// When corner 4 is merged, a null keeps position 2 occupied so the start
						// junction still lands at index 3.
						if (!index.Corner4Merged)
						result.Add(OffsetMidpoint(points[index.BackBaseIndex], points[index.BackEdgeIndex], true, topOffset, diameter));
						else result.Add(null);
						// The start junction intersects two lines built from reference points and
						// widths 0 and 1. The merge flags pick which reference pair forms the top
						// line, and the same choice is repeated for the end junction below.
						result.Add(IntersectWidthOffsetLines(referencePoints[5], referencePoints[2], index.Corner4Merged ? referencePoints[11] : referencePoints[12], index.Corner3Merged ? referencePoints[14] : referencePoints[13], widths[0], widths[1], diameter, true, false));
						// The out value is the same point object as list entry 3, not a copy,
						// because the list holds references.
						startJunction = result[3];
						// The end junction uses widths 2 and 1 and the same top reference pair as
						// the start junction. The boolean that differs tells the helper which side
						// it is building.
						result.Add(IntersectWidthOffsetLines(referencePoints[26], referencePoints[22], index.Corner4Merged ? referencePoints[11] : referencePoints[12], index.Corner3Merged ? referencePoints[14] : referencePoints[13], widths[2], widths[1], diameter, false, false));
						// Like startJunction, this refers to the object at index 4.
						endJunction = result[4];
						// Mirrors the back-side placeholder: a merged corner 3 leaves index 5 null
						// so the front edge corner stays at 6.
						if (!index.Corner3Merged)
						result.Add(OffsetMidpoint(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], false, topOffset, diameter));
						else result.Add(null);
						// Anchors 6 and 7 are the front edge and front toe corners. The toe corner
						// pairs endOffset with baseOffset.
						result.Add(ComputeCornerPointAlt(points[index.FrontEdgeIndex], points[index.FrontToeIndex], points[index.FrontBaseIndex], topOffset, endOffset, 0, diameter, spacings[1], false));
						result.Add(ComputeCornerPointAlt(points[index.FrontToeIndex], points[index.BackToeIndex], points[index.FrontEdgeIndex], endOffset, baseOffset, 0, diameter, spacings[0], false));
						// Anchor 8 is built from referencePoints[21] rather than an outline
						// corner, with outerOffset on its second side.
						result.Add(ComputeCornerPointAlt(referencePoints[21], points[index.TopRightIndex], points[index.BackToeIndex], baseOffset, outerOffset, 0, diameter, spacings[2], false));
						// Anchor 9 offsets one side by cover plus width 0 instead of a bar-based
						// offset.
						result.Add(ComputeCornerPointAlt(referencePoints[1], points[index.FrontToeIndex], points[index.TopLeftIndex], cover + widths[0], baseOffset, 0, diameter, spacings[0], false));
						// Each span is sampled only when its two anchors are more than step apart.
						// Closer anchors are left as a direct pair with nothing inserted.
						if (this.PointDistance(result[0], result[1]) > step) {result.AddRange(this.SampleOffsetAlongSpan(points[index.BackToeIndex], points[index.BackEdgeIndex], result[0], result[1], startOffset, 0, diameter, spacings[0], step, false, true));}
						// A merged corner 4 has no midpoint, so the back run goes straight from
						// anchor 1 to the start junction at 3. Otherwise it ends at the midpoint
						// at 2.
						if (index.Corner4Merged) {
							if (this.PointDistance(result[1], result[3]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.BackEdgeIndex], points[index.BackBaseIndex], result[1], result[3], topOffset, 0, diameter, spacings[1], step, false, true));
						}
						else if (this.PointDistance(result[1], result[2]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.BackEdgeIndex], points[index.BackBaseIndex], result[1], result[2], topOffset, 0, diameter, spacings[1], step, false, true));
						// Samples the top stretch between the two junctions, offset by topOffset
						// along the back-base to front-base edge.
						if (this.PointDistance(result[3], result[4]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.BackBaseIndex], points[index.FrontBaseIndex], result[3], result[4], topOffset, 0, diameter, spacings[1], step, false, true));
						// The front run starts at the end junction when corner 3 is merged, and at
						// the front midpoint at 5 otherwise. Both forms end at anchor 6.
						if (index.Corner3Merged) {
							if (hasOpening) {
								// With an opening, sampling stops at openingPoints[1] and resumes
								// at openingPoints[2], so no points fall inside the opening.
								if (this.PointDistance(result[4], openingPoints[1]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], result[4], openingPoints[1], topOffset, 0, diameter, spacings[1], step, false, true));
								if (this.PointDistance(openingPoints[2], result[6]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], openingPoints[2], result[6], topOffset, 0, diameter, spacings[1], step, false, true));
							}
							else if (this.PointDistance(result[4], result[6]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], result[4], result[6], topOffset, 0, diameter, spacings[1], step, false, true));
						}
						else if (hasOpening) {
							if (this.PointDistance(result[5], openingPoints[1]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], result[5], openingPoints[1], topOffset, 0, diameter, spacings[1], step, false, true));
							if (this.PointDistance(openingPoints[2], result[6]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], openingPoints[2], result[6], topOffset, 0, diameter, spacings[1], step, false, true));
						}
						else if (this.PointDistance(result[5], result[6]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], result[5], result[6], topOffset, 0, diameter, spacings[1], step, false, true));
						// Samples down the front side from the front edge corner to the front toe
						// corner with endOffset.
						if (this.PointDistance(result[6], result[7]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontEdgeIndex], points[index.FrontToeIndex], result[6], result[7], endOffset, 0, diameter, spacings[1], step, false, true));
						// The base span is split at openingPoints[4] and [5]. As on the top span,
						// no points are sampled between those two opening points.
						if (hasOpening) {
							// First half of the split base: from the front toe corner up to
							// openingPoints[4].
							if (this.PointDistance(result[7], openingPoints[4]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.BackToeIndex], points[index.FrontToeIndex], result[7], openingPoints[4], baseOffset, 0, diameter, spacings[0], step, false, true));
							// Second half resumes at openingPoints[5] and runs to anchor 8.
							if (this.PointDistance(openingPoints[5], result[8]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.BackToeIndex], points[index.FrontToeIndex], openingPoints[5], result[8], baseOffset, 0, diameter, spacings[0], step, false, true));
						}
						else if (this.PointDistance(result[7], result[8]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.BackToeIndex], points[index.FrontToeIndex], result[7], result[8], baseOffset, 0, diameter, spacings[0], step, false, true));
						// The last two runs reuse the toe-to-toe base line with baseOffset and
						// close the loop through anchor 9 back to anchor 0.
						if (this.PointDistance(result[8], result[9]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.BackToeIndex], points[index.FrontToeIndex], result[8], result[9], baseOffset, 0, diameter, spacings[0], step, false, true));
						if (this.PointDistance(result[9], result[0]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.BackToeIndex], points[index.FrontToeIndex], result[9], result[0], baseOffset, 0, diameter, spacings[0], step, false, true));
						// Appended runs follow the anchor block in span order, so only the first
						// ten entries have fixed meanings in this layout.
						break;
					}
				// Alternate layout 2 places eleven anchors. Position 8 holds an extra cap point or
				// null, and the two corners built on referencePoints 10 and 1 sit at 9 and 10.
				case 2:
					{
						// Also closed: the final run returns from anchor 10 to anchor 0.
						isClosed = true;
						// Start and end share one offset here, based only on the front bar. Cover
						// 40 and diameter 16 give 56 for both.
						double startOffset = cover + model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter();
						double endOffset = startOffset;
						double topOffset = cover + Math.Max(model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.DistributionBars.BarIndex5).GetDiameter());
						// Here the base offset compares the heel and front bars, where layout 1
						// compares heel and back.
						double baseOffset = cover + Math.Max(model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter());
						double outerOffset = parameters.FrontHooked ? cover + Math.Max(model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter()) : cover + model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter();
						// The corner arguments are ordered differently from layout 1, with the
						// back edge as the second outline point and the front toe as the third.
						result.Add(ComputeCornerPointAlt(points[index.BackToeIndex], points[index.BackEdgeIndex], points[index.FrontToeIndex], startOffset, baseOffset, 0, diameter, spacings[1], false));
						result.Add(ComputeCornerPointAlt(points[index.BackEdgeIndex], points[index.BackBaseIndex], points[index.BackToeIndex], topOffset, startOffset, 0, diameter, spacings[1], false));
						if (!index.Corner4Merged)
						result.Add(OffsetMidpoint(points[index.BackBaseIndex], points[index.BackEdgeIndex], true, topOffset, diameter));
						else result.Add(null);
						// The junction intersections use reference slots 17 to 20 for the top
						// line, and the end junction takes width 1 on both sides.
						result.Add(IntersectWidthOffsetLines(referencePoints[5], referencePoints[2], index.Corner4Merged ? referencePoints[17] : referencePoints[18], index.Corner3Merged ? referencePoints[20] : referencePoints[19], widths[0], widths[1], diameter, true, false));
						startJunction = result[3];
						result.Add(IntersectWidthOffsetLines(referencePoints[15], referencePoints[11], index.Corner4Merged ? referencePoints[17] : referencePoints[18], index.Corner3Merged ? referencePoints[20] : referencePoints[19], widths[1], widths[1], diameter, false, false));
						endJunction = result[4];
						if (!index.Corner3Merged)
						result.Add(OffsetMidpoint(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], false, topOffset, diameter));
						else result.Add(null);
						// The front edge corner takes endOffset first and topOffset second, the
						// reverse of layout 1.
						result.Add(ComputeCornerPointAlt(points[index.FrontEdgeIndex], points[index.FrontToeIndex], points[index.FrontBaseIndex], endOffset, topOffset, 0, diameter, spacings[1], false));
						// The front toe corner uses bare cover on one side and passes a spacing of
						// 0.
						result.Add(ComputeCornerPointAlt(points[index.FrontToeIndex], points[index.BackToeIndex], points[index.FrontEdgeIndex], cover, endOffset, 0, diameter, 0, false));
						// ToLine is called on vectors[2] before it projects two reference points.
						// The projections overwrite shared slots 30 and 31 on every call.
						vectors[2].ToLine();
						referencePoints[30] = vectors[2].Project(referencePoints[3]);
						referencePoints[31] = vectors[2].Project(referencePoints[11]);
						bool hasExtraPoint = false;
						// Compares the two projected X values, with the test reversed for a
						// mirrored section. For example, unmirrored X values of 120 and 80 add the
						// extra point, while 80 and 120 leave a null at position 8.
						if (!isMirrored && referencePoints[30].X > referencePoints[31].X || isMirrored && referencePoints[30].X < referencePoints[31].X) {
							// vectors[14] is half a bar diameter along the base. vectors[15] is
							// half of (width 0 plus diameter) across it, on the side flipped for a
							// mirrored section, which puts the bar centre half a bar width plus
							// half a diameter off the reference point. For example, width 20 with
							// diameter 12 gives 16. These results are stored back into the shared
							// vectors array.
							vectors[14] = new Rcad.Common.RCADVector(points[index.BackToeIndex], points[index.FrontToeIndex]).Unitary * 0.5 * diameter;
							vectors[15] = -vectors[14].Normal.Unitary * (0.5 * (widths[0] + diameter)) * (isMirrored ? -1d : 1d);
							// The point steps back half a diameter along the base from
							// referencePoints[3] and sits across it by the vectors[15] amount.
							result.Add(new Rcad.Common.RCADPoint(referencePoints[3] + vectors[15] - vectors[14]));
							// The flag gates the run from anchor 8 further down, because a null at
							// 8 must not be measured.
							hasExtraPoint = true;
						}
						else result.Add(null);
						// Anchor 9 is the corner built on referencePoints[10], with baseOffset and
						// outerOffset.
						result.Add(ComputeCornerPointAlt(referencePoints[10], points[index.BackToeIndex], points[index.TopRightIndex], baseOffset, outerOffset, 0, diameter, spacings[1], false));
						// Anchor 10 offsets one side by cover plus width 0, like anchor 9 in
						// layout 1.
						result.Add(ComputeCornerPointAlt(referencePoints[1], points[index.TopLeftIndex], points[index.FrontToeIndex], cover + widths[0], baseOffset, 0, diameter, spacings[0], false));
						// The span sampling from here on follows layout 1's pattern on the back,
						// top and front sides.
						if (this.PointDistance(result[0], result[1]) > step) {result.AddRange(this.SampleOffsetAlongSpan(points[index.BackToeIndex], points[index.BackEdgeIndex], result[0], result[1], startOffset, 0, diameter, spacings[1], step, false, true));}
						if (index.Corner4Merged) {
							if (this.PointDistance(result[1], result[3]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.BackEdgeIndex], points[index.BackBaseIndex], result[1], result[3], topOffset, 0, diameter, spacings[1], step, false, true));
						}
						else if (this.PointDistance(result[1], result[2]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.BackEdgeIndex], points[index.BackBaseIndex], result[1], result[2], topOffset, 0, diameter, spacings[1], step, false, true));
						if (this.PointDistance(result[3], result[4]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.BackBaseIndex], points[index.FrontBaseIndex], result[3], result[4], topOffset, 0, diameter, spacings[1], step, false, true));
						if (index.Corner3Merged) {
							if (hasOpening) {
								if (this.PointDistance(result[4], openingPoints[1]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], result[4], openingPoints[1], topOffset, 0, diameter, spacings[1], step, false, true));
								if (this.PointDistance(openingPoints[2], result[6]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], openingPoints[2], result[6], topOffset, 0, diameter, spacings[1], step, false, true));
							}
							else if (this.PointDistance(result[4], result[6]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], result[4], result[6], topOffset, 0, diameter, spacings[1], step, false, true));
						}
						else if (hasOpening) {
							if (this.PointDistance(result[5], openingPoints[1]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], result[5], openingPoints[1], topOffset, 0, diameter, spacings[1], step, false, true));
							if (this.PointDistance(openingPoints[2], result[6]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], openingPoints[2], result[6], topOffset, 0, diameter, spacings[1], step, false, true));
						}
						else if (this.PointDistance(result[5], result[6]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], result[5], result[6], topOffset, 0, diameter, spacings[1], step, false, true));
						// Front edge to front toe with endOffset, which equals startOffset in this
						// layout.
						if (this.PointDistance(result[6], result[7]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontEdgeIndex], points[index.FrontToeIndex], result[6], result[7], endOffset, 0, diameter, spacings[1], step, false, true));
						// Runs from the extra cap point only when it was created. This layout does
						// not split the base at the opening points.
						if (hasExtraPoint && this.PointDistance(result[8], result[9]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontToeIndex], points[index.BackToeIndex], result[8], result[9], baseOffset, 0, diameter, spacings[0], step, false, true));
						// Runs between the two reference-based corners use spacing 0.
						if (this.PointDistance(result[9], result[10]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontToeIndex], points[index.BackToeIndex], result[9], result[10], baseOffset, 0, diameter, spacings[0], step, false, true));
						// The closing run back to anchor 0 uses spacing 1, unlike the run before
						// it.
						if (this.PointDistance(result[10], result[0]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontToeIndex], points[index.BackToeIndex], result[10], result[0], baseOffset, 0, diameter, spacings[1], step, false, true));
						// The chain ends after the closing run, so the appended runs are all that
						// follow the eleven anchors.
						break;
					}
				// Alternate layout 3 places twelve anchors. Positions 8 and 11 are always null,
				// which keeps its indices lined up with the other alternate layouts.
				case 3:
					{
						// Closed: the final run returns from anchor 10 to anchor 0.
						isClosed = true;
						double startOffset = cover + model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter();
						double endOffset = startOffset;
						// topOffset compares the front bar with the distribution bar, as in the
						// other alternate layouts.
						double topOffset = cover + Math.Max(model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.DistributionBars.BarIndex5).GetDiameter());
						// The base offset clears the largest of three bars. For example, cover 40
						// with diameters 12, 16 and 20 gives 60.
						double baseOffset = cover + Math.Max(model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter(), Math.Max(model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter()));
						// The outer offset follows the same FrontHooked rule as layout 1.
						double outerOffset = parameters.FrontHooked ? cover + Math.Max(model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter()) : cover + model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter();
						result.Add(ComputeCornerPointAlt(points[index.BackToeIndex], points[index.BackEdgeIndex], points[index.FrontToeIndex], startOffset, baseOffset, 0, diameter, spacings[1], false));
						result.Add(ComputeCornerPointAlt(points[index.BackEdgeIndex], points[index.BackBaseIndex], points[index.BackToeIndex], topOffset, startOffset, 0, diameter, spacings[1], false));
						if (!index.Corner4Merged)
						result.Add(OffsetMidpoint(points[index.BackBaseIndex], points[index.BackEdgeIndex], true, topOffset, diameter));
						else result.Add(null);
						// Both junctions pass twice width 1 as the top width. For example, width 1
						// of 15 gives 30, where the other layouts pass 15.
						result.Add(IntersectWidthOffsetLines(referencePoints[5], referencePoints[2], index.Corner4Merged ? referencePoints[6] : referencePoints[7], index.Corner3Merged ? referencePoints[9] : referencePoints[8], widths[0], 2d * widths[1], diameter, true, false));
						startJunction = result[3];
						// The end junction's outer line comes from referencePoints 17 and 13, with
						// width 2.
						result.Add(IntersectWidthOffsetLines(referencePoints[17], referencePoints[13], index.Corner4Merged ? referencePoints[6] : referencePoints[7], index.Corner3Merged ? referencePoints[9] : referencePoints[8], widths[2], 2d * widths[1], diameter, false, false));
						endJunction = result[4];
						if (!index.Corner3Merged)
						result.Add(OffsetMidpoint(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], false, topOffset, diameter));
						else result.Add(null);
						result.Add(ComputeCornerPointAlt(points[index.FrontEdgeIndex], points[index.FrontToeIndex], points[index.FrontBaseIndex], endOffset, topOffset, 0, diameter, spacings[1], false));
						// The front toe corner pairs baseOffset with endOffset and uses spacing 1.
						result.Add(ComputeCornerPointAlt(points[index.FrontToeIndex], points[index.BackToeIndex], points[index.FrontEdgeIndex], baseOffset, endOffset, 0, diameter, spacings[1], false));
						// Fixed null at position 8. The base runs skip it and go from anchor 7 to
						// anchor 9.
						result.Add(null);
						// Anchor 9 is the corner built on referencePoints[12]. It is the only
						// anchor here that uses spacing 2.
						result.Add(ComputeCornerPointAlt(referencePoints[12], points[index.BackToeIndex], points[index.TopRightIndex], baseOffset, outerOffset, 0, diameter, spacings[2], false));
						// Anchor 10 is offset by cover plus width 0 on one side.
						result.Add(ComputeCornerPointAlt(referencePoints[1], points[index.TopLeftIndex], points[index.FrontToeIndex], cover + widths[0], baseOffset, 0, diameter, spacings[0], false));
						// Fixed null at position 11. No run reads it, but the list still has
						// twelve anchor slots.
						result.Add(null);

						// Sampling below repeats layout 1's order: back side, top, front side with
						// the optional opening gap, then the base.
						if (this.PointDistance(result[0], result[1]) > step) {result.AddRange(this.SampleOffsetAlongSpan(points[index.BackToeIndex], points[index.BackEdgeIndex], result[0], result[1], startOffset, 0, diameter, spacings[1], step, false, true));}
						if (index.Corner4Merged) {
							if (this.PointDistance(result[1], result[3]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.BackEdgeIndex], points[index.BackBaseIndex], result[1], result[3], topOffset, 0, diameter, spacings[1], step, false, true));
						}
						else if (this.PointDistance(result[1], result[2]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.BackEdgeIndex], points[index.BackBaseIndex], result[1], result[2], topOffset, 0, diameter, spacings[1], step, false, true));
						if (this.PointDistance(result[3], result[4]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.BackBaseIndex], points[index.FrontBaseIndex], result[3], result[4], topOffset, 0, diameter, spacings[1], step, false, true));
						if (index.Corner3Merged) {
							if (hasOpening) {
								if (this.PointDistance(result[4], openingPoints[1]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], result[4], openingPoints[1], topOffset, 0, diameter, spacings[1], step, false, true));
								if (this.PointDistance(openingPoints[2], result[6]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], openingPoints[2], result[6], topOffset, 0, diameter, spacings[1], step, false, true));
							}
							else if (this.PointDistance(result[4], result[6]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], result[4], result[6], topOffset, 0, diameter, spacings[1], step, false, true));
						}
						else if (hasOpening) {
							if (this.PointDistance(result[5], openingPoints[1]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], result[5], openingPoints[1], topOffset, 0, diameter, spacings[1], step, false, true));
							if (this.PointDistance(openingPoints[2], result[6]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], openingPoints[2], result[6], topOffset, 0, diameter, spacings[1], step, false, true));
						}
						else if (this.PointDistance(result[5], result[6]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], result[5], result[6], topOffset, 0, diameter, spacings[1], step, false, true));
						// Front edge to front toe with endOffset.
						if (this.PointDistance(result[6], result[7]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontEdgeIndex], points[index.FrontToeIndex], result[6], result[7], endOffset, 0, diameter, spacings[1], step, false, true));
						// The base split sits between the front toe corner and anchor 9. Nothing
						// is sampled between openingPoints[4] and [5].
						if (hasOpening) {
							if (this.PointDistance(result[7], openingPoints[4]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontToeIndex], points[index.BackToeIndex], result[7], openingPoints[4], baseOffset, 0, diameter, spacings[1], step, false, true));
							if (this.PointDistance(openingPoints[5], result[9]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontToeIndex], points[index.BackToeIndex], openingPoints[5], result[9], baseOffset, 0, diameter, spacings[1], step, false, true));
						}
						else if (this.PointDistance(result[7], result[9]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontToeIndex], points[index.BackToeIndex], result[7], result[9], baseOffset, 0, diameter, spacings[1], step, false, true));
						// The run between the two reference-based corners uses spacing 0, and the
						// closing run uses spacing 1.
						if (this.PointDistance(result[9], result[10]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontToeIndex], points[index.BackToeIndex], result[9], result[10], baseOffset, 0, diameter, spacings[0], step, false, true));
						if (this.PointDistance(result[10], result[0]) > step) result.AddRange(this.SampleOffsetAlongSpan(points[index.FrontToeIndex], points[index.BackToeIndex], result[10], result[0], baseOffset, 0, diameter, spacings[1], step, false, true));
						// Leaves the alternate switch with isClosed true and both junctions set.
						break;
					}
			}
			else switch (parameters.LayoutType) {
				// Non-alternate layout 1 is closed and has twelve anchors, each with a normal at
				// the same index. Position 0 and positions 3, 8 and 9 are computed cap points.
				// Positions 1, 2, 4 and 5 are corners, 6 and 7 are the junctions, and 10 and 11
				// are the midpoints or nulls.
				case 1:
					{
						// isClosed is set true although no run returns to anchor 0. The closure is
						// left to whatever consumes the flag.
						isClosed = true;
						double startOffset = cover + model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter();
						double endOffset = startOffset;
						double topOffset = cover + Math.Max(model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.DistributionBars.BarIndex5).GetDiameter());
						// The base offset clears the largest of the heel, front and back bars.
						double baseOffset = cover + Math.Max(model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter(), Math.Max(model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter()));
						double outerOffset = parameters.FrontHooked ? cover + Math.Max(model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter()) : cover + model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter();
						// vectors[10] is half a diameter along the back side. With diameter 12
						// that is 6.
						vectors[10] = new Rcad.Common.RCADVector(points[index.BackToeIndex], points[index.BackEdgeIndex]).Unitary * 0.5 * diameter;
						// vectors[11] runs across the back side by half of width 1 plus the
						// diameter, and its direction flips for a mirrored section. Width 20 with
						// diameter 12 gives 16.
						vectors[11] = vectors[10].Normal.Unitary * (0.5 * (widths[1] + diameter)) * (isMirrored ? -1d : 1d);
						// The cap point sits 6 along and 16 across from referencePoints[4] in that
						// example. Both vectors stay in the shared array.
						result.Add(new Rcad.Common.RCADPoint(referencePoints[4] + vectors[10] + vectors[11]));
						// The normal stored for a computed cap point is the unit across-offset,
						// since no helper returns one.
						normals.Add(vectors[11].Unitary);
						// The helper writes its normal through ref. It is copied into normals
						// immediately, before the next call overwrites the scratch vector.
						result.Add(ComputeCornerPointAltWithNormal(points[index.BackEdgeIndex], points[index.BackBaseIndex], points[index.BackToeIndex], topOffset, cover + widths[1], 0, diameter, spacings[1], false, ref normal));
						normals.Add(normal);
						// The front edge corner puts cover plus width 1 on its first side and
						// topOffset on the second, the reverse of the back edge corner.
						result.Add(ComputeCornerPointAltWithNormal(points[index.FrontEdgeIndex], points[index.FrontToeIndex], points[index.FrontBaseIndex], cover + widths[1], topOffset, 0, diameter, spacings[1], false, ref normal));
						normals.Add(normal);
						// Same construction as anchor 0 on the front side. It is measured from
						// front toe to front edge, with the across-vector negated.
						vectors[12] = new Rcad.Common.RCADVector(points[index.FrontToeIndex], points[index.FrontEdgeIndex]).Unitary * 0.5 * diameter;
						vectors[13] = -vectors[12].Normal.Unitary * (0.5 * (widths[1] + diameter)) * (isMirrored ? -1d : 1d);
						result.Add(new Rcad.Common.RCADPoint(referencePoints[9] + vectors[13] + vectors[12]));
						normals.Add(vectors[13].Unitary);
						// Anchor 4 is offset by cover plus width 0 and baseOffset. Anchor 5
						// follows on referencePoints[11] with outerOffset.
						result.Add(ComputeCornerPointAltWithNormal(referencePoints[1], points[index.TopLeftIndex], points[index.FrontToeIndex], cover + widths[0], baseOffset, 0, diameter, spacings[0], false, ref normal));
						normals.Add(normal);
						result.Add(ComputeCornerPointAltWithNormal(referencePoints[11], points[index.BackToeIndex], points[index.TopRightIndex], baseOffset, outerOffset, 0, diameter, spacings[2], false, ref normal));
						normals.Add(normal);
						// The start junction lands at index 6. Its reference pair for the top line
						// depends on the merge flags, as in the alternate layouts.
						result.Add(IntersectWidthOffsetLinesWithNormal(referencePoints[0], referencePoints[2], index.Corner4Merged ? referencePoints[5] : referencePoints[6], index.Corner3Merged ? referencePoints[8] : referencePoints[7], widths[0], widths[1], diameter, true, false, ref normal));
						normals.Add(normal);
						startJunction = result[6];
						// The end junction reverses the argument roles: the merged-corner pair
						// comes first and referencePoints 10 and 12 second, with widths 1 and 2.
						result.Add(IntersectWidthOffsetLinesWithNormal(index.Corner4Merged ? referencePoints[5] : referencePoints[6], index.Corner3Merged ? referencePoints[8] : referencePoints[7], referencePoints[10], referencePoints[12], widths[1], widths[2], diameter, false, false, ref normal));
						endJunction = result[7];
						normals.Add(normal);
						// Cap at index 8 on referencePoints[3]. It steps back half a diameter
						// along the base and sits across by half of width 0 plus the diameter.
						vectors[14] = new Rcad.Common.RCADVector(points[index.BackToeIndex], points[index.FrontToeIndex]).Unitary * 0.5 * diameter;
						vectors[15] = -vectors[14].Normal.Unitary * (0.5 * (widths[0] + diameter)) * (isMirrored ? -1d : 1d);
						result.Add(new Rcad.Common.RCADPoint(referencePoints[3] + vectors[15] - vectors[14]));
						normals.Add(vectors[15].Unitary);
						// Cap at index 9 on referencePoints[13], measured from the front toe
						// toward the back toe with width 2.
						vectors[16] = new Rcad.Common.RCADVector(points[index.FrontToeIndex], points[index.BackToeIndex]).Unitary * 0.5 * diameter;
						vectors[17] = vectors[16].Normal.Unitary * (0.5 * (widths[2] + diameter)) * (isMirrored ? -1d : 1d);
						result.Add(new Rcad.Common.RCADPoint(referencePoints[13] + vectors[17] - vectors[16]));
						normals.Add(vectors[17].Unitary);
						// A merged corner adds null to both lists, so normals stays the same
						// length as result and index 10 is still the back midpoint slot.
						if (!index.Corner4Merged)
						{
							result.Add(OffsetMidpointWithNormal(points[index.BackBaseIndex], points[index.BackEdgeIndex], true, topOffset, diameter, ref normal));
							normals.Add(normal);
						}
						else { result.Add(null); normals.Add(null); }
						// Index 11 is the front midpoint, or null in both lists when corner 3 is
						// merged.
						if (!index.Corner3Merged)
						{
							result.Add(OffsetMidpointWithNormal(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], false, topOffset, diameter, ref normal));
							normals.Add(normal);
						}
						else { result.Add(null); normals.Add(null); }
						// Every run below appends its sampled points, then adds the helper's final
						// normal once per point to keep the two lists aligned.
						if (this.PointDistance(result[0], result[1]) > step)
						{
							// Offsets here are given as cover plus width 1 in two arguments. The
							// top runs pass topOffset minus width 1 and width 1, which add back to
							// topOffset.
							segment = this.SampleOffsetAlongSpanWithNormal(points[index.BackToeIndex], points[index.BackEdgeIndex], result[0], result[1], cover, widths[1], diameter, spacings[1], step, false, true, ref normal);
							result.AddRange(segment);
							for (int k = 0; k < segment.Count; k++) normals.Add(normal);
						}
						// With corner 4 merged, the back run ends at the start junction at index
						// 6. Otherwise it ends at the back midpoint at index 10.
						if (index.Corner4Merged)
						{
							if (this.PointDistance(result[1], result[6]) > step)
							{
								segment = this.SampleOffsetAlongSpanWithNormal(points[index.BackEdgeIndex], points[index.BackBaseIndex], result[1], result[6], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
						}
						else if (this.PointDistance(result[1], result[10]) > step)
						{
							segment = this.SampleOffsetAlongSpanWithNormal(points[index.BackEdgeIndex], points[index.BackBaseIndex], result[1], result[10], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
							result.AddRange(segment);
							for (int k = 0; k < segment.Count; k++) normals.Add(normal);
						}
						if (this.PointDistance(result[6], result[7]) > step)
						{
							// The junction-to-junction run uses the two junctions themselves as
							// the reference line, with zero offsets, zero diameter and zero
							// spacing.
							segment = this.SampleOffsetAlongSpanWithNormal(result[6], result[7], result[6], result[7], 0, 0, 0, 0, step, false, true, ref normal);
							result.AddRange(segment);
							for (int k = 0; k < segment.Count; k++) normals.Add(normal);
						}
						// The front run starts at the end junction at 7 when corner 3 is merged,
						// otherwise at the front midpoint at 11. It ends at the front edge corner
						// at 2 and skips the opening gap when one is active.
						if (index.Corner3Merged)
						{
							if (hasOpening)
							{
								if (this.PointDistance(result[7], openingPoints[1]) > step)
								{
									segment = this.SampleOffsetAlongSpanWithNormal(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], result[7], openingPoints[1], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
									result.AddRange(segment);
									for (int k = 0; k < segment.Count; k++) normals.Add(normal);
								}
								if (this.PointDistance(openingPoints[2], result[2]) > step)
								{
									segment = this.SampleOffsetAlongSpanWithNormal(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], openingPoints[2], result[2], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
									result.AddRange(segment);
									for (int k = 0; k < segment.Count; k++) normals.Add(normal);
								}
							}
							else if (this.PointDistance(result[7], result[2]) > step)
							{
								segment = this.SampleOffsetAlongSpanWithNormal(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], result[7], result[2], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
						}
						else if (hasOpening)
						{
							if (this.PointDistance(result[11], openingPoints[1]) > step)
							{
								segment = this.SampleOffsetAlongSpanWithNormal(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], result[11], openingPoints[1], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
							if (this.PointDistance(openingPoints[2], result[2]) > step)
							{
								segment = this.SampleOffsetAlongSpanWithNormal(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], openingPoints[2], result[2], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
						}
						else if (this.PointDistance(result[11], result[2]) > step)
						{
							segment = this.SampleOffsetAlongSpanWithNormal(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], result[11], result[2], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
							result.AddRange(segment);
							for (int k = 0; k < segment.Count; k++) normals.Add(normal);
						}
						// Front edge corner down to the front toe cap at index 3.
						if (this.PointDistance(result[2], result[3]) > step)
						{
							segment = this.SampleOffsetAlongSpanWithNormal(points[index.FrontEdgeIndex], points[index.FrontToeIndex], result[2], result[3], cover, widths[1], diameter, spacings[1], step, false, true, ref normal);
							result.AddRange(segment);
							for (int k = 0; k < segment.Count; k++) normals.Add(normal);
						}
						// Start junction down to corner 4 along the back base toward
						// referencePoints[1]. The flag passed as true here is false in most other
						// runs.
						if (this.PointDistance(result[6], result[4]) > step)
						{
							segment = this.SampleOffsetAlongSpanWithNormal(points[index.BackBaseIndex], referencePoints[1], result[6], result[4], cover, widths[0], diameter, spacings[0], step, true, true, ref normal);
							result.AddRange(segment);
							for (int k = 0; k < segment.Count; k++) normals.Add(normal);
						}
						// End junction to corner 5, offset by outerOffset minus width 2 plus width
						// 2.
						if (this.PointDistance(result[7], result[5]) > step)
						{
							segment = this.SampleOffsetAlongSpanWithNormal(points[index.FrontBaseIndex], referencePoints[11], result[7], result[5], outerOffset - widths[2], widths[2], diameter, spacings[2], step, false, true, ref normal);
							result.AddRange(segment);
							for (int k = 0; k < segment.Count; k++) normals.Add(normal);
						}
						// ToLine is called on vectors[2], then four reference points are projected
						// onto it. Slots 22 to 25 are overwritten and later compared by X.
						vectors[2].ToLine();
						referencePoints[22] = vectors[2].Project(referencePoints[2]);
						referencePoints[23] = vectors[2].Project(referencePoints[3]);
						referencePoints[24] = vectors[2].Project(referencePoints[13]);
						referencePoints[25] = vectors[2].Project(referencePoints[12]);
						bool crossed = false;
						bool dropStartCap = false;
						bool dropEndCap = false;

						// When projection 23 lies before 24 (after 24 when mirrored), the two caps
						// are reached separately from corners 4 and 5. Otherwise the layout is
						// marked crossed and a single run joins corners 4 and 5.
						if (!isMirrored && referencePoints[23].X < referencePoints[24].X || isMirrored && referencePoints[23].X > referencePoints[24].X) {
							if (this.PointDistance(result[4], result[8]) > step) {
								segment = this.SampleOffsetAlongSpanWithNormal(referencePoints[2], referencePoints[3], result[4], result[8], 0.5 * widths[0], 0, diameter, spacings[0], step, true, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
							// Second separate run, from corner 5 to the end cap at 9, on the width
							// 2 side.
							if (this.PointDistance(result[5], result[9]) > step) {
								segment = this.SampleOffsetAlongSpanWithNormal(referencePoints[12], referencePoints[13], result[5], result[9], 0.5 * widths[2], 0, diameter, spacings[2], step, false, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
						}
						else { crossed = true;
							// Crossed case: one run from corner 4 to corner 5 along the base line,
							// offset by baseOffset minus width 0 plus width 0.
							if (this.PointDistance(result[4], result[5]) > step) {
								segment = this.SampleOffsetAlongSpanWithNormal(referencePoints[1], referencePoints[11], result[4], result[5], baseOffset - widths[0], widths[0], diameter, spacings[0], step, true, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
						}
						// The start cap is kept only when projection 23 clears projection 25 by
						// more than a diameter. For example, unmirrored X values of 130 and 100
						// with diameter 12 pass, while 105 and 100 fail, and then a crossed layout
						// drops anchor 8.
						if (!isMirrored && referencePoints[23].X > referencePoints[25].X + diameter || isMirrored && referencePoints[23].X < referencePoints[25].X + diameter) {
							if (this.PointDistance(result[5], result[8]) > step) {
								segment = this.SampleOffsetAlongSpanWithNormal(referencePoints[2], referencePoints[3], result[5], result[8], 0.5 * widths[0], 0, diameter, spacings[0], step, true, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
						}
						else if (crossed) dropStartCap = true;
						// Same test for the end cap, comparing projection 24 with projection 22
						// less a diameter. A failure in a crossed layout drops anchor 9.
						if (!isMirrored && referencePoints[24].X < referencePoints[22].X - diameter || isMirrored && referencePoints[24].X > referencePoints[22].X - diameter) {
							if (this.PointDistance(result[4], result[9]) > step) {
								segment = this.SampleOffsetAlongSpanWithNormal(referencePoints[12], referencePoints[13], result[4], result[9], 0.5 * widths[2], 0, diameter, spacings[2], step, false, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
						}
						else if (crossed) dropEndCap = true;
						// Index 9 is removed before index 8, so removing 9 does not shift 8. The
						// normals lose the same entries, so the two lists stay in step.
						if (dropEndCap) { result.RemoveAt(9); normals.RemoveAt(9); }
						if (dropStartCap) { result.RemoveAt(8); normals.RemoveAt(8); }
						// Removals happen only after every run is appended, so all index reads
						// above still see the full twelve-anchor block.
						break;
					}
				// Non-alternate layout 2 is an open chain with ten anchors and normals. Index 0
				// and index 8 are computed caps, 1 and 2 the back corners, 3 and 4 the midpoints
				// or nulls, 5 the front edge corner, 6 the front toe point, 7 a reference-based
				// corner and 9 the end junction.
				case 2:
					{
						isClosed = false;
						double startOffset = cover + model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter();
						double endOffset = startOffset;
						double topOffset = cover + Math.Max(model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.DistributionBars.BarIndex5).GetDiameter());
						double baseOffset = cover + Math.Max(model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter());
						// Both cap vectors are derived from vectors[0]: across by half of width 1
						// plus the diameter, flipped when mirrored, and back half a diameter along
						// it.
						vectors[10] = -vectors[0].Normal.Unitary * (0.5 * (widths[1] + diameter)) * (isMirrored ? -1d : 1d);
						vectors[11] = -vectors[0].Unitary * 0.5 * diameter;
						// The start cap sits on referencePoints[1]. Its normal is the unit
						// across-vector.
						result.Add(new Rcad.Common.RCADPoint(referencePoints[1] + vectors[10] + vectors[11]));
						normals.Add(vectors[10].Unitary);
						result.Add(ComputeCornerPointAltWithNormal(points[index.BackToeIndex], points[index.BackEdgeIndex], points[index.FrontToeIndex], cover + widths[1], baseOffset, 0, diameter, spacings[1], false, ref normal));
						normals.Add(normal);
						result.Add(ComputeCornerPointAltWithNormal(points[index.BackEdgeIndex], points[index.BackBaseIndex], points[index.BackToeIndex], topOffset, cover + widths[1], 0, diameter, spacings[1], false, ref normal));
						normals.Add(normal);
						if (!index.Corner4Merged)
						{
							result.Add(OffsetMidpointWithNormal(points[index.BackBaseIndex], points[index.BackEdgeIndex], true, topOffset, diameter, ref normal));
							normals.Add(normal);
						}
						else { result.Add(null); normals.Add(null); }
						if (!index.Corner3Merged)
						{
							result.Add(OffsetMidpointWithNormal(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], false, topOffset, diameter, ref normal));
							normals.Add(normal);
						}
						else { result.Add(null); normals.Add(null); }
						result.Add(ComputeCornerPointAltWithNormal(points[index.FrontEdgeIndex], points[index.FrontToeIndex], points[index.FrontBaseIndex], cover + widths[1], topOffset, 0, diameter, spacings[1], false, ref normal));
						normals.Add(normal);
						// The front toe point comes from a helper that returns no normal. Its
						// offsets are cover plus half a diameter, once with width 1 added, so the
						// normal is taken from vectors[0].
						result.Add(IntersectOffsetsWithFlip(points[index.FrontToeIndex], points[index.FrontEdgeIndex], points[index.BackToeIndex], cover + 0.5 * diameter + widths[1], cover + 0.5 * diameter, false));
						normals.Add(vectors[0].Unitary);
						// Anchor 7 is a corner built on referencePoints[10], offset by baseOffset
						// and cover plus width 2.
						result.Add(ComputeCornerPointAltWithNormal(referencePoints[10], points[index.BackToeIndex], points[index.FrontBaseIndex], baseOffset, cover + widths[2], 0, diameter, spacings[2], false, ref normal));
						normals.Add(normal);
						vectors[12] = new Rcad.Common.RCADVector(points[index.FrontToeIndex], points[index.BackToeIndex]).Unitary * 0.5 * diameter;
						vectors[13] = vectors[12].Normal.Unitary * (0.5 * (widths[2] + diameter)) * (isMirrored ? -1d : 1d);
						// The end cap at index 8 is placed on referencePoints[12] the same way as
						// the layout 1 caps.
						result.Add(new Rcad.Common.RCADPoint(referencePoints[12] + vectors[13] - vectors[12]));
						normals.Add(vectors[13].Unitary);
						// Only the end junction exists here. startJunction is explicitly null
						// because the chain is open at the start.
						result.Add(IntersectWidthOffsetLinesWithNormal(index.Corner4Merged ? referencePoints[2] : referencePoints[3], index.Corner3Merged ? referencePoints[5] : referencePoints[4], referencePoints[9], referencePoints[11], widths[1], widths[2], diameter, false, false, ref normal));
						normals.Add(normal);
						endJunction = result[9];
						startJunction = null;
						// vectors[0] has already been read for the cap vectors and the toe normal
						// before ToLine is called on it here. The four projections fill slots 22
						// to 25.
						vectors[0].ToLine();
						referencePoints[22] = vectors[0].Project(referencePoints[0]);
						referencePoints[23] = vectors[0].Project(referencePoints[1]);
						referencePoints[24] = vectors[0].Project(referencePoints[12]);
						referencePoints[25] = vectors[0].Project(referencePoints[11]);
						bool crossed = false;
						bool dropStartCap = false;
						bool dropEndCap = false;
						// Uncrossed: the start cap joins anchor 1 and the end cap joins anchor 7
						// by separate base runs.
						if (!isMirrored && referencePoints[23].X < referencePoints[24].X || isMirrored && referencePoints[23].X > referencePoints[24].X) {
							if (this.PointDistance(result[0], result[1]) > step) {
								segment = this.SampleOffsetAlongSpanWithNormal(points[index.FrontToeIndex], points[index.BackToeIndex], result[0], result[1], baseOffset, 0, diameter, spacings[1], step, false, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
							if (this.PointDistance(result[7], result[8]) > step) {
								segment = this.SampleOffsetAlongSpanWithNormal(points[index.BackToeIndex], points[index.FrontToeIndex], result[7], result[8], baseOffset, 0, diameter, spacings[2], step, false, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
						}
						else { crossed = true;
							// Crossed: a single run joins anchors 1 and 7 at half of width 1, with
							// spacing 0.
							if (this.PointDistance(result[1], result[7]) > step) {
								segment = this.SampleOffsetAlongSpanWithNormal(referencePoints[1], referencePoints[0], result[1], result[7], 0.5 * widths[1], 0, diameter, 0, step, true, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
						}
						// Start cap test against projection 25 plus a diameter. When it fails in a
						// crossed layout, anchor 0 is dropped.
						if (!isMirrored && referencePoints[23].X > referencePoints[25].X + diameter || isMirrored && referencePoints[23].X < referencePoints[25].X + diameter) {
							if (this.PointDistance(result[7], result[0]) > step) {
								segment = this.SampleOffsetAlongSpanWithNormal(points[index.BackToeIndex], points[index.FrontToeIndex], result[7], result[0], baseOffset, 0, diameter, 0, step, true, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
						}
						else if (crossed) dropStartCap = true;
						// End cap test against projection 22 minus a diameter. When it fails in a
						// crossed layout, anchor 8 is dropped.
						if (!isMirrored && referencePoints[24].X < referencePoints[22].X - diameter || isMirrored && referencePoints[24].X > referencePoints[22].X - diameter) {
							if (this.PointDistance(result[7], result[8]) > step) {
								segment = this.SampleOffsetAlongSpanWithNormal(points[index.FrontToeIndex], points[index.BackToeIndex], result[7], result[8], baseOffset, 0, diameter, 0, step, false, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
						}
						else if (crossed) dropEndCap = true;
						// This run from anchor 1 to anchor 2 has no step check, so it is requested
						// even when the two anchors are close.
						segment = this.SampleOffsetAlongSpanWithNormal(points[index.BackToeIndex], points[index.BackEdgeIndex], result[1], result[2], cover, widths[1], diameter, 0, step, false, true, ref normal);
						result.AddRange(segment);
						for (int k = 0; k < segment.Count; k++) normals.Add(normal);
						// With corner 4 merged, the top run goes from the back edge corner
						// straight to the end junction at 9. Otherwise it passes through the back
						// midpoint at 3.
						if (index.Corner4Merged)
						{
							if (this.PointDistance(result[2], result[9]) > step)
							{
								segment = this.SampleOffsetAlongSpanWithNormal(points[index.BackEdgeIndex], points[index.BackBaseIndex], result[2], result[9], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
						}
						else
						{
							if (this.PointDistance(result[2], result[3]) > step)
							{
								segment = this.SampleOffsetAlongSpanWithNormal(points[index.BackEdgeIndex], points[index.BackBaseIndex], result[2], result[3], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
							if (this.PointDistance(result[3], result[9]) > step)
							{
								segment = this.SampleOffsetAlongSpanWithNormal(points[index.BackBaseIndex], points[index.FrontBaseIndex], result[3], result[9], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
						}
						// The front run starts at the end junction or at the front midpoint at 4,
						// depending on corner 3. It ends at the front edge corner at 5 and skips
						// the opening gap when one is active.
						if (index.Corner3Merged)
						{
							if (hasOpening)
							{
								if (this.PointDistance(result[9], openingPoints[1]) > step)
								{
									segment = this.SampleOffsetAlongSpanWithNormal(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], result[9], openingPoints[1], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
									result.AddRange(segment);
									for (int k = 0; k < segment.Count; k++) normals.Add(normal);
								}
								if (this.PointDistance(openingPoints[2], result[5]) > step)
								{
									segment = this.SampleOffsetAlongSpanWithNormal(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], openingPoints[2], result[5], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
									result.AddRange(segment);
									for (int k = 0; k < segment.Count; k++) normals.Add(normal);
								}
							}
							else if (this.PointDistance(result[9], result[5]) > step)
							{
								segment = this.SampleOffsetAlongSpanWithNormal(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], result[9], result[5], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
						}
						else if (hasOpening)
						{
							if (this.PointDistance(result[4], openingPoints[1]) > step)
							{
								segment = this.SampleOffsetAlongSpanWithNormal(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], result[4], openingPoints[1], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
							if (this.PointDistance(openingPoints[2], result[5]) > step)
							{
								segment = this.SampleOffsetAlongSpanWithNormal(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], openingPoints[2], result[5], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
						}
						else if (this.PointDistance(result[4], result[5]) > step)
						{
							segment = this.SampleOffsetAlongSpanWithNormal(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], result[4], result[5], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
							result.AddRange(segment);
							for (int k = 0; k < segment.Count; k++) normals.Add(normal);
						}
						// Front edge corner to the front toe point at 6.
						if (this.PointDistance(result[5], result[6]) > step)
						{
							segment = this.SampleOffsetAlongSpanWithNormal(points[index.FrontEdgeIndex], points[index.FrontToeIndex], result[5], result[6], cover, widths[1], diameter, spacings[1], step, false, true, ref normal);
							result.AddRange(segment);
							for (int k = 0; k < segment.Count; k++) normals.Add(normal);
						}
						// The end junction connects to corner 7 along the top-right to front-base
						// edge with width 2.
						if (this.PointDistance(result[9], result[7]) > step)
						{
							segment = this.SampleOffsetAlongSpanWithNormal(points[index.TopRightIndex], points[index.FrontBaseIndex], result[9], result[7], cover, widths[2], diameter, spacings[2], step, false, true, ref normal);
							result.AddRange(segment);
							for (int k = 0; k < segment.Count; k++) normals.Add(normal);
						}
						// Index 8 is removed before index 0 so that removing 0 does not shift
						// index 8. The normals lose the same entries, so the two lists stay in step.
						if (dropEndCap) { result.RemoveAt(8); normals.RemoveAt(8); }
						if (dropStartCap) { result.RemoveAt(0); normals.RemoveAt(0); }
						// Unlike layout 1, the start cap removed here is index 0, so every later
						// entry moves down by one.
						break;
					}
				// Non-alternate layout 3 is open with eight anchors. Index 0 is the end junction,
				// 1 to 3 are corners, 4 and 5 are the midpoints or nulls, 6 is the front edge
				// corner and 7 is the front toe point.
				case 3:
					{
						isClosed = false;
						// Start, end and base offsets all equal cover plus the larger of the front
						// and back diameters. Cover 40 with 16 and 20 gives 60.
						double startOffset = cover + Math.Max(model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter());
						double endOffset = startOffset;
						// topOffset clears the largest of the front, back and distribution bars.
						double topOffset = cover + Math.Max(model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter(), Math.Max(model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.DistributionBars.BarIndex5).GetDiameter()));
						double baseOffset = startOffset;
						// The junction is built on the side with the larger width. Equal widths
						// take the width 2 branch.
						if (widths[1] > widths[2])
						{
							result.Add(IntersectWidthOffsetLinesWithNormal(index.Corner4Merged ? referencePoints[6] : referencePoints[7], index.Corner3Merged ? referencePoints[9] : referencePoints[8], referencePoints[3], referencePoints[1], widths[1], widths[1], diameter, false, false, ref normal));
							normals.Add(normal);
						}
						else
						{
							result.Add(IntersectWidthOffsetLinesWithNormal(index.Corner4Merged ? referencePoints[15] : referencePoints[16], index.Corner3Merged ? referencePoints[18] : referencePoints[17], referencePoints[12], referencePoints[13], widths[2], widths[2], diameter, false, false, ref normal));
							normals.Add(normal);
						}
						// The junction is first in this layout, and no start junction exists.
						endJunction = result[0];
						startJunction = null;
						// Every corner here uses the larger of spacings 1 and 2. For example, 150
						// and 200 give 200.
						double maxSpacing = Math.Max(spacings[1], spacings[2]);
						// Anchor 1 uses the single-offset corner helper on referencePoints[0],
						// with baseOffset only.
						result.Add(ComputeCornerPointWithNormal(referencePoints[0], points[index.BackToeIndex], points[index.FrontBaseIndex], baseOffset, 0, diameter, maxSpacing, false, ref normal));
						normals.Add(normal);
						result.Add(ComputeCornerPointWithNormal(points[index.BackToeIndex], points[index.BackEdgeIndex], points[index.FrontToeIndex], baseOffset, 0, diameter, maxSpacing, false, ref normal));
						normals.Add(normal);
						result.Add(ComputeCornerPointAltWithNormal(points[index.BackEdgeIndex], points[index.BackBaseIndex], points[index.BackToeIndex], topOffset, startOffset, 0, diameter, maxSpacing, false, ref normal));
						normals.Add(normal);
						if (!index.Corner4Merged)
						{
							result.Add(OffsetMidpointWithNormal(points[index.BackBaseIndex], points[index.BackEdgeIndex], true, topOffset, diameter, ref normal));
							normals.Add(normal);
						}
						else { result.Add(null); normals.Add(null); }
						if (!index.Corner3Merged)
						{
							result.Add(OffsetMidpointWithNormal(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], false, topOffset, diameter, ref normal));
							normals.Add(normal);
						}
						else { result.Add(null); normals.Add(null); }
						result.Add(ComputeCornerPointAltWithNormal(points[index.FrontEdgeIndex], points[index.FrontToeIndex], points[index.FrontBaseIndex], endOffset, topOffset, 0, diameter, maxSpacing, false, ref normal));
						normals.Add(normal);
						// The front toe point uses endOffset plus half a diameter on one side. Its
						// normal comes from vectors[0] as in layout 2.
						result.Add(IntersectOffsetsWithFlip(points[index.FrontToeIndex], points[index.FrontEdgeIndex], points[index.BackToeIndex], endOffset + 0.5 * diameter, cover + 0.5 * diameter, false));
						normals.Add(vectors[0].Unitary);
						// Runs start from the junction and go around through anchors 1, 2 and 3,
						// each offset by baseOffset minus width 1 plus width 1.
						if (this.PointDistance(result[0], result[1]) > step)
						{
							segment = this.SampleOffsetAlongSpanWithNormal(points[index.TopRightIndex], points[index.FrontBaseIndex], result[0], result[1], baseOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
							result.AddRange(segment);
							for (int k = 0; k < segment.Count; k++) normals.Add(normal);
						}
						if (this.PointDistance(result[1], result[2]) > step)
						{
							segment = this.SampleOffsetAlongSpanWithNormal(points[index.FrontToeIndex], points[index.BackToeIndex], result[1], result[2], baseOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
							result.AddRange(segment);
							for (int k = 0; k < segment.Count; k++) normals.Add(normal);
						}
						if (this.PointDistance(result[2], result[3]) > step)
						{
							segment = this.SampleOffsetAlongSpanWithNormal(points[index.BackToeIndex], points[index.BackEdgeIndex], result[2], result[3], baseOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
							result.AddRange(segment);
							for (int k = 0; k < segment.Count; k++) normals.Add(normal);
						}
						// The top run returns to the junction at index 0, either directly or
						// through the back midpoint, depending on corner 4.
						if (index.Corner4Merged)
						{
							if (this.PointDistance(result[3], result[0]) > step)
							{
								segment = this.SampleOffsetAlongSpanWithNormal(points[index.BackEdgeIndex], points[index.BackBaseIndex], result[3], result[0], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
						}
						else
						{
							if (this.PointDistance(result[3], result[4]) > step)
							{
								segment = this.SampleOffsetAlongSpanWithNormal(points[index.BackEdgeIndex], points[index.BackBaseIndex], result[3], result[4], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
							if (this.PointDistance(result[4], result[0]) > step)
							{
								segment = this.SampleOffsetAlongSpanWithNormal(points[index.BackBaseIndex], points[index.FrontBaseIndex], result[4], result[0], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
						}
						// From the junction or the front midpoint, the front run reaches the front
						// edge corner and skips the opening gap when one is active.
						if (index.Corner3Merged)
						{
							if (hasOpening)
							{
								if (this.PointDistance(result[0], openingPoints[1]) > step)
								{
									segment = this.SampleOffsetAlongSpanWithNormal(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], result[0], openingPoints[1], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
									result.AddRange(segment);
									for (int k = 0; k < segment.Count; k++) normals.Add(normal);
								}
								if (this.PointDistance(openingPoints[2], result[6]) > step)
								{
									segment = this.SampleOffsetAlongSpanWithNormal(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], openingPoints[2], result[6], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
									result.AddRange(segment);
									for (int k = 0; k < segment.Count; k++) normals.Add(normal);
								}
							}
							else if (this.PointDistance(result[0], result[6]) > step)
							{
								segment = this.SampleOffsetAlongSpanWithNormal(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], result[0], result[6], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
						}
						else if (hasOpening)
						{
							if (this.PointDistance(result[5], openingPoints[1]) > step)
							{
								segment = this.SampleOffsetAlongSpanWithNormal(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], result[5], openingPoints[1], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
							if (this.PointDistance(openingPoints[2], result[6]) > step)
							{
								segment = this.SampleOffsetAlongSpanWithNormal(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], openingPoints[2], result[6], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
								result.AddRange(segment);
								for (int k = 0; k < segment.Count; k++) normals.Add(normal);
							}
						}
						else if (this.PointDistance(result[5], result[6]) > step)
						{
							segment = this.SampleOffsetAlongSpanWithNormal(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], result[5], result[6], topOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
							result.AddRange(segment);
							for (int k = 0; k < segment.Count; k++) normals.Add(normal);
						}
						// The last run ends at the front toe point, which leaves this chain open.
						if (this.PointDistance(result[6], result[7]) > step)
						{
							segment = this.SampleOffsetAlongSpanWithNormal(points[index.FrontEdgeIndex], points[index.FrontToeIndex], result[6], result[7], endOffset - widths[1], widths[1], diameter, spacings[1], step, false, true, ref normal);
							result.AddRange(segment);
							for (int k = 0; k < segment.Count; k++) normals.Add(normal);
						}
						// No anchors are removed in this layout, so all eight anchor positions
						// stay as placed.
						break;
					}
			}
				// The same list is returned for every layout. It is empty when no case matched.
				return result;
		}
    }
}
