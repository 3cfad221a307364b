/*
 * Builds the distribution-bar routes for a wall section and collects them in an OutputSet. Analyze
 * first runs one layout-specific section builder, chosen by UseAlternateLayout and LayoutType,
 * which hands back offsets, directions and lengths through ref parameters. It then optionally
 * builds top and bottom sections. Next, BuildSegments reads the shared referencePoints, vectors
 * and points arrays to produce one point list per bar group. Finally, AddSegmentsToList stretches
 * every point into a two-point route through the wall thickness and appends it, with its
 * direction, to the matching output list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rcad.Common;
using Geometry.Routing;
using OutputData;
using Drawing.Styles;
using PointIndexing;
using Counters;
using Geometry.Curves;

namespace App.Geometry.Fillets
{
    internal partial class ConnectorRouter
    {
        private const double ZeroValue = 0;
        private const double Epsilon = 0.000001;

        /// <summary>
        /// Wall description read throughout: main bar indices and cover, flange and distribution
        /// bar settings, the connector style and the bar catalog used to look up diameters.
        /// </summary>
        private WallData model;
        /// <summary>
        /// Supplies the section's named corner indices (TopRightIndex, BackBaseIndex and others)
        /// into points, plus the orientation and mirror flags that decide sign conventions here.
        /// </summary>
        private PointIndex pointIndex;
        /// <summary>
        /// Its fields serve two roles: they index into layers2.Entries to fetch bar diameters, and
        /// they are passed to AddSegmentsToList as the element type of each output group.
        /// </summary>
        private ElementCounts layers;
        /// <summary>
        /// Its Entries, indexed by the fields of layers, give the bar diameters used by
        /// BuildSegments.
        /// </summary>
        private LayerList layers2;
        /// <summary>
        /// Replaced with a new OutputSet at the start of every Analyze call and returned at its
        /// end, so each call yields its own result.
        /// </summary>
        private OutputSet output;

        /// <summary>
        /// Shared working vectors; BuildSegments adds vectors[1] to section corners to shift the
        /// upper connector intersection in layout 2.
        /// </summary>
        private RCADVector[] vectors = new RCADVector[40];
        private RCADVector[] edgeVectors = new RCADVector[20];
        private RCADVector[] offsetVectors = new RCADVector[10];

        /// <summary>
        /// Read by BuildSegments at fixed indices (0, 2, 3, 6 to 13) as the end points of the
        /// junction, upper and lower runs. An entry that is still null leaves the matching upper or
        /// lower run unclipped, because both ends must be non-null.
        /// </summary>
        private RCADPoint[] referencePoints = new RCADPoint[50];
        private RCADPoint[] trimPoints = new RCADPoint[10];
        private RCADPoint[] cornerPoints = new RCADPoint[20];
        private RCADPoint[] anchorPoints = new RCADPoint[20];
        private RCADLine[] lines = new RCADLine[20];

        /// <summary>
        /// The third entry is a sign: -1 when the section is taken along the wall with orientation
        /// 1, otherwise +1; the first two stay zero.
        /// </summary>
        private double[] layerOffsets = new double[3];
        /// <summary>
        /// Same point array as pointIndex.Points, indexed through pointIndex's named corner
        /// indices.
        /// </summary>
        private RCADPointArray points;
        /// <summary>
        /// Helpers shared by every instance, created once in the static constructor.
        /// </summary>
        private static TripleArrayMath tripleArrayMath;
        private static VectorMath vectorMath;
        private static CurveBuilder curveBuilder;
        private bool isMirrored;

        /// <summary>
        /// Only stores its inputs and derives the sign entry and mirror flag; all geometry is built
        /// later by Analyze.
        /// </summary>
        public ConnectorRouter(WallData dat, PointIndex geom, ElementCounts reinf, LayerList steel)
        {
            model = dat;
            pointIndex = geom;
            layers = reinf;
            layers2 = steel;
            points = geom.Points;
            // Example: UsesAlongSection true with Orientation 1 gives {0, 0, -1}; Orientation 0 or
            // UsesAlongSection false gives {0, 0, 1}.
            layerOffsets = new double[3] { 0, 0, pointIndex.UsesAlongSection && pointIndex.Orientation == 1 ? -1 : 1 };
            // The builders turn their offsets by this flag as the section's frame was drawn: the
            // mirror image of the reader's plane (see GeometryHelper.IsCounterClockwise), so a section
            // the analysis did not mirror is a mirrored one to them.
            isMirrored = !pointIndex.IsMirrored;
        }

        /// <summary>
        /// Runs once, before first use of the class, so the shared helpers exist before any
        /// instance calls them.
        /// </summary>
        static ConnectorRouter()
        {
            tripleArrayMath = new TripleArrayMath();
            vectorMath = new VectorMath();
            curveBuilder = new CurveBuilder();
        }

        /// <summary>
        /// Runs the whole pipeline in a fixed order. The section builders must run first, because
        /// BuildSegments reads the reference points, vectors and ref outputs they leave behind;
        /// RefreshSegmentData runs last, after every route list has been filled.
        /// </summary>
        public OutputSet Analyze()
        {
            output = new OutputSet();
            // These stay at zero or null when LayoutType is outside 1 to 3, because no builder
            // branch runs in that case and nothing overwrites them.
            double topOffset = 0;
            double bottomOffset = 0;
            RCADVector firstDirection = null;
            double firstLength = 0;
            RCADVector secondDirection = null;
            double secondLength = 0;
            BuildSections(ref topOffset, ref bottomOffset, ref firstDirection, ref firstLength,
                ref secondDirection, ref secondLength);

            if (model.MainBars.UseAlternateLayout)
            {
                ResetState();
            }

            // The top section is built only when the connector options mode is positive;
            // BuildSegments checks the same condition before building fillet segments.
            if (model.WallGeometry.Options.Mode > 0)
            {
                BuildTopSection(topOffset, firstLength);
            }

            if (model.WallGeometry.Wall.HasDrainage)
            {
                BuildBottomSection(bottomOffset);
            }

            BuildSegments(firstDirection, firstLength, secondDirection, secondLength);

            RefreshSegmentData();

            return output;
        }

        /// <summary>
        /// Records the rounding type and element operation type on the output (2 for the alternate
        /// layout, 1 otherwise). It then calls exactly one of six builders for LayoutType 1, 2 or
        /// 3. Any other LayoutType calls none and leaves every ref argument unchanged.
        /// </summary>
        private void BuildSections(ref double topOffset, ref double bottomOffset, ref RCADVector firstDirection,
            ref double firstLength, ref RCADVector secondDirection, ref double secondLength)
        {
            WallData.WallParameters wall = model.MainBars;

            output.RoundingType = wall.LayoutType;

            if (wall.UseAlternateLayout)
            {
                output.ElementOperatType = 2;
                switch (wall.LayoutType)
                {
                    case 1:
                        BuildFirstSide(
                                ref topOffset, ref bottomOffset, ref firstDirection,
                                ref firstLength, ref secondDirection, ref secondLength);
                        break;
                    case 2:
                        BuildSecondSide(
                                ref topOffset, ref bottomOffset, ref firstDirection,
                                ref firstLength, ref secondDirection, ref secondLength);
                        break;
                    case 3:
                        BuildWallLayers(
                                ref topOffset, ref bottomOffset, ref firstDirection,
                                ref firstLength, ref secondDirection, ref secondLength);
                        break;
                }
            }
            else
            {
                output.ElementOperatType = 1;
                switch (wall.LayoutType)
                {
                    case 1:
                        BuildSideSections(
                            ref topOffset, ref bottomOffset, ref firstDirection,
                            ref firstLength, ref secondDirection, ref secondLength);
                        break;
                    case 2:
                        BuildOuterPath(
                            ref topOffset, ref bottomOffset, ref firstDirection,
                            ref firstLength, ref secondDirection, ref secondLength);
                        break;
                    case 3:
                        BuildInnerPath(
                            ref topOffset, ref bottomOffset, ref firstDirection,
                            ref firstLength, ref secondDirection, ref secondLength);
                        break;
                }
            }
        }

        private void ResetState()
        {

        }

        /// <summary>
        /// Computes the point lists for the eight distribution bar groups (connector, junction,
        /// three fillet groups, start fillet, upper and lower) and writes each to its output list.
        /// Later steps depend on earlier ones: RouteConnector sets connectorStart and connectorEnd,
        /// and the start fillet may set upperCorner and lowerCorner, which stops the upper and
        /// lower passes from computing their own corners.
        /// </summary>
        private void BuildSegments(RCADVector firstDirection,
            double firstLength, RCADVector secondDirection, double secondLength)
        {
            WallData.ConnectorStyle connector = model.WallGeometry;
            WallData.WallParameters wall = model.MainBars;
            WallData.FlangeSection flange = model.Flange;
            WallData.DistributionBarSet bends = model.DistributionBars;
            PointIndex index = pointIndex;
            double offset;

            // Cover plus the larger of the front and heel main bar diameters; e.g. cover 50 with
            // bars of 16 and 20 gives 70. It is recomputed only inside the hooked-front block
            // below.
            double coverOffset = wall.Cover + Math.Max(
                model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter(),
                model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter());

            // Order matters: barDiameters[2], from the Ordinal layer, is the one later passed to
            // ComputeCornerPoint for the lower corner.
            double[] barDiameters = new double[4];
            barDiameters[0] = layers2.Entries[layers.TypeCode].Diameter;
            barDiameters[1] = layers2.Entries[layers.FlagsValue].Diameter;
            barDiameters[2] = layers2.Entries[layers.Ordinal].Diameter;
            barDiameters[3] = layers2.Entries[layers.Offset].Diameter;

            // Main bar diameters in the order front, back, heel. Index 0 is used as the junction
            // width and layout 1 upper width; index 2 is the width for the other upper and all
            // lower runs.
            double[] coverWidths = new double[3];
            coverWidths[0] = model.Catalog.GetBarGroup(wall.FrontBarIndex).GetDiameter();
            coverWidths[1] = model.Catalog.GetBarGroup(wall.BackBarIndex).GetDiameter();
            coverWidths[2] = model.Catalog.GetBarGroup(wall.HeelBarIndex).GetDiameter();

            double barWidth = 0;
            bool hasConnector = false;

            // Lists start empty, not null, so AddSegmentsToList can take the Count of groups that
            // are never built and simply add nothing for them.
            List<RCADPoint> junctionPoints = new List<RCADPoint>();
            List<RCADPoint> connectorPoints = new List<RCADPoint>();
            List<RCADPoint> filletPointsA = new List<RCADPoint>();
            List<RCADPoint> filletPointsB = new List<RCADPoint>();
            List<RCADPoint> filletPointsC = new List<RCADPoint>();
            List<RCADPoint> startFilletPoints = new List<RCADPoint>();
            List<RCADPoint> upperPoints = new List<RCADPoint>();
            List<RCADPoint> lowerPoints = new List<RCADPoint>();

            List<RCADVector> junctionVectors = new List<RCADVector>();
            List<RCADVector> connectorVectors = new List<RCADVector>();
            List<RCADVector> filletVectorsA = new List<RCADVector>();
            List<RCADVector> filletVectorsB = new List<RCADVector>();
            List<RCADVector> filletVectorsC = new List<RCADVector>();
            List<RCADVector> startFilletVectors = new List<RCADVector>();
            List<RCADVector> upperVectors = new List<RCADVector>();
            List<RCADVector> lowerVectors = new List<RCADVector>();

            double junctionOffset = 0;

            // The junction offset is cover plus the larger of the back main bar and flange second
            // bar diameters in every branch except the non-alternate layout 3, which also
            // considers the heel bar. Only some branches set the width and end points.
            // Non-alternate layouts 2 and 3 leave the width at 0 and both ends null, and alternate
            // layout 1 ends at referencePoints[6] instead of [3].
            if (connector.Wall.HasDrainage)
            {
                double junctionWidth = 0;
                RCADPoint junctionStart = null;
                RCADPoint junctionEnd = null;
                if (wall.UseAlternateLayout)
                {
                    switch (wall.LayoutType)
                    {
                        case 1:
                            junctionOffset = wall.Cover + Math.Max(
                            model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter(),
                            model.Catalog.GetBarGroup(model.Flange.SecondBarIndex).GetDiameter());
                            junctionWidth = coverWidths[0];
                            junctionStart = referencePoints[2];
                            junctionEnd = referencePoints[6];
                            break;
                        case 2:
                            junctionOffset = wall.Cover + Math.Max(
                            model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter(),
                            model.Catalog.GetBarGroup(model.Flange.SecondBarIndex).GetDiameter());
                            junctionWidth = coverWidths[0];
                            junctionStart = referencePoints[2];
                            junctionEnd = referencePoints[3];
                            break;
                        case 3:
                            junctionOffset = wall.Cover + Math.Max(
                            model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter(),
                            model.Catalog.GetBarGroup(model.Flange.SecondBarIndex).GetDiameter());
                            junctionWidth = coverWidths[0];
                            junctionStart = referencePoints[2];
                            junctionEnd = referencePoints[3];
                            break;
                    }
                }
                else
                {
                    switch (wall.LayoutType)
                    {
                        case 1:
                            junctionOffset = wall.Cover + Math.Max(
                            model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter(),
                            model.Catalog.GetBarGroup(model.Flange.SecondBarIndex).GetDiameter());
                            junctionWidth = coverWidths[0];
                            junctionStart = referencePoints[2];
                            junctionEnd = referencePoints[3];
                            break;
                        case 2:
                            junctionOffset = wall.Cover + Math.Max(
                            model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter(),
                            model.Catalog.GetBarGroup(model.Flange.SecondBarIndex).GetDiameter());
                            break;
                        case 3:
                            junctionOffset = wall.Cover + Math.Max(
                            model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter(),
                            Math.Max(
                            model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter(),
                            model.Catalog.GetBarGroup(model.Flange.SecondBarIndex).GetDiameter()));
                            break;
                    }
                }

                // Also fills junctionVectors through ref; with no drainage, junctionPoints stays
                // empty and RouteConnector receives the empty list.
                junctionPoints = BuildJunctionPoints(layers2.Entries[layers.Start].Diameter,
                    model.Catalog.GetBarGroup(flange.SecondBarIndex).GetDiameter(),
                    wall.Cover, junctionOffset,
                    bends.Spacing6,
                    model.Catalog.GetBarGroup(bends.BarIndex6).GetDiameter(),
                    junctionWidth, junctionStart, junctionEnd, ref junctionVectors);
            }

            // Set by RouteConnector. A null connectorEnd later skips the whole lower pass, and
            // connectorStart can be replaced in the layout 2 upper pass before it reaches the
            // clipping step.
            RCADPoint connectorStart = null;
            RCADPoint connectorEnd = null;

            connectorPoints = RouteConnector(barDiameters, coverWidths, wall.Cover, bends.Spacing5,
                model.Catalog.GetBarGroup(bends.BarIndex5).GetDiameter(), junctionPoints,
                ref hasConnector, ref connectorStart, ref connectorEnd,
                ref connectorVectors);

            // These stay null unless the fillet segments are built, and are then passed as null
            // into the upper clip and lower connect steps.
            List<RCADPoint> filletUpper = null;
            List<RCADPoint> filletLower = null;
            if (model.WallGeometry.Options.Mode > 0)
            {
                BuildFilletSegments(barDiameters, coverWidths,
                    wall.Cover, coverOffset, bends.Spacing4,
                    model.Catalog.GetBarGroup(bends.BarIndex4).GetDiameter(),
                    firstDirection, firstLength, secondDirection, secondLength,
                    ref filletUpper, ref filletLower, ref filletPointsA, ref filletPointsB,
                    ref filletPointsC, ref filletVectorsA, ref filletVectorsB,
                    ref filletVectorsC);
            }

            RCADPoint upperCorner = null;
            RCADPoint lowerCorner = null;
            // The start fillet is built only when RouteConnector reported a connector and the
            // front bars are hooked. The cover offset is recomputed from front and heel diameters
            // (alternate 1 and 3, non-alternate 1) or front and back (alternate 2); any other
            // layout keeps the value computed at the top.
            if (hasConnector && wall.FrontHooked)
            {
                barWidth = model.Catalog.GetBarGroup(bends.BarIndex3).GetDiameter();
                offset = wall.Cover;
                if (wall.UseAlternateLayout)
                {
                    switch (wall.LayoutType)
                    {
                        case 1:
                        case 3:
                            coverOffset = wall.Cover + Math.Max(
                                model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter(),
                                model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter());
                            break;
                        case 2:
                            coverOffset = wall.Cover + Math.Max(
                                model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter(),
                                model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter());
                            break;
                    }
                }
                else if (wall.LayoutType == 1)
                {
                    coverOffset = wall.Cover + Math.Max(
                        model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter(),
                        model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter());
                }

                // Can set upperCorner and lowerCorner through ref; a non-null corner here
                // suppresses the corner computation in the upper and lower passes below.
                startFilletPoints = BuildStartFillet(
                    barDiameters, coverWidths, wall.Cover, coverOffset,
                    bends.Spacing3,
                    model.Catalog.GetBarGroup(bends.BarIndex3).GetDiameter(),
                    ref upperCorner, ref lowerCorner, ref startFilletVectors);
            }

            RCADPoint upperFrom = null;
            RCADPoint upperTo = null;
            double upperWidth = 0;
            // The upper pass restarts from plain cover and uses the first distribution bar
            // diameter as its bar width.
            offset = wall.Cover;
            bool hasUpperStart = false;
            RCADVector normal = new RCADVector();
            bool clipUpper = false;
            barWidth = model.Catalog.GetBarGroup(bends.BarIndex1).GetDiameter();
            bool upperCornerAdded = false;

            // Only non-alternate layouts build an upper run; with the alternate layout upperPoints
            // stays empty.
            if (!wall.UseAlternateLayout)
            {
                switch (wall.LayoutType)
                {
                    // Layout 1 offsets the two lines at the TopRight, BackBase and TopLeft corners
                    // by different amounts. Example: cover 50, front width 16, bar 12 gives 50 +
                    // 16 + 6 = 72 and 50 + 6 = 56. upperCornerAdded marks a corner computed here
                    // rather than taken from the start fillet.
                    case 1:
                        upperFrom = referencePoints[0];
                        upperTo = referencePoints[2];
                        upperWidth = coverWidths[0];
                        if (upperCorner == null)
                        {
                            upperCorner = IntersectAsymmetricOffsets(points[index.TopRightIndex],
                                points[index.BackBaseIndex],
                                points[index.TopLeftIndex],
                                offset + upperWidth + 0.5 * barWidth,
                                offset + 0.5 * barWidth);
                            upperCornerAdded = true;
                        }
                        clipUpper = true;
                        break;
                    // Layout 2 does nothing when the start fillet already produced an upper
                    // corner. Otherwise the distance between referencePoints[7] and [8] decides
                    // the form. A run longer than Spacing1 gets a corner point and a shifted
                    // connector start, and is clipped later. A shorter run gets two fixed points
                    // with their own normals and no clipping.
                    case 2:
                        if (upperCorner == null)
                        {
                            upperFrom = referencePoints[7];
                            upperTo = referencePoints[8];
                            upperWidth = coverWidths[2];
                            if (PointDistance(upperFrom, upperTo)
                                > model.DistributionBars.Spacing1)
                            {
                                upperCorner = ComputeCornerPointAlt(
                                    points[index.TopRightIndex],
                                    points[index.BackBaseIndex],
                                    points[index.TopLeftIndex],
                                    offset, offset, upperWidth,
                                    model.Catalog.GetBarGroup(model.DistributionBars.BarIndex1).GetDiameter(),
                                    layers2.Entries[layers.Ordinal].Diameter, false);
                                upperCornerAdded = true;
                                connectorStart = IntersectAsymmetricOffsets(
                                    points[index.TopRightIndex] + vectors[1],
                                    points[index.BackBaseIndex],
                                    points[index.TopLeftIndex] + vectors[1],
                                    offset + upperWidth + 0.5 * barWidth,
                                    offset + 0.5 * barWidth);
                                hasUpperStart = true;
                                clipUpper = true;
                            }
                            else
                            {
                                // The normal starts pointing in negative Y and is passed by ref to
                                // the corner helper; whatever it holds after the call is stored
                                // with the point.
                                normal = new RCADVector(0, -1, 0);
                                upperWidth = coverWidths[2];
                                upperPoints.Add(ComputeCornerPointAltWithNormal(
                                    points[index.TopRightIndex],
                                    points[index.BackBaseIndex],
                                    points[index.TopLeftIndex],
                                    offset, offset, upperWidth,
                                    model.Catalog.GetBarGroup(model.DistributionBars.BarIndex1).GetDiameter(),
                                    layers2.Entries[layers.Ordinal].Diameter, false, ref normal));
                                upperVectors.Add(normal);

                                RCADPoint midPoint = IntersectAsymmetricOffsets(
                                    points[index.TopRightIndex] + vectors[1],
                                    points[index.BackBaseIndex],
                                    points[index.TopLeftIndex] + vectors[1],
                                    offset + upperWidth + 0.5 * barWidth,
                                    offset + 0.5 * barWidth);
                                OffsetMidpointWithNormal(midPoint,
                                    points[index.TopRightIndex],
                                    true, offset, upperWidth, ref normal);
                                upperPoints.Add(midPoint);
                                upperVectors.Add(normal);
                                clipUpper = false;
                            }
                        }
                        break;
                    // Layout 3 puts the width on the second offset instead of the first, giving a
                    // single point with a fixed negative Y normal. upperFrom and upperTo stay
                    // null, so no clipping follows.
                    case 3:
                        upperWidth = coverWidths[2];
                        upperPoints.Add(IntersectAsymmetricOffsets(
                            points[index.TopRightIndex],
                            points[index.BackBaseIndex],
                            points[index.TopLeftIndex],
                            offset + 0.5 * barWidth,
                            offset + upperWidth + 0.5 * barWidth));
                        normal = new RCADVector(0, -1, 0);
                        upperVectors.Add(normal);
                        clipUpper = false;
                        break;
                }
            }

            // Clipping replaces both upperPoints and upperVectors, and happens only when both ends
            // are known and the chosen layout asked for it.
            if (upperFrom != null
                && upperTo != null)
            {
                if (clipUpper)
                {
                    upperPoints = ClipPolylineBelowLevel(bends.Spacing1,
                        barWidth, upperTo,
                        upperFrom, upperWidth, filletUpper, upperCorner,
                        upperCornerAdded, hasUpperStart, connectorStart, ref upperVectors);
                }
            }

            RCADPoint lowerFrom = null;
            RCADPoint lowerTo = null;
            double lowerWidth = 0;

            // The lower run depends on RouteConnector having set connectorEnd and, like the upper
            // run, is built only for non-alternate layouts, using the second distribution bar
            // diameter.
            if (connectorEnd != null)
            {
                barWidth = model.Catalog.GetBarGroup(bends.BarIndex2).GetDiameter();
                bool lowerCornerAdded = false;

                if (!wall.UseAlternateLayout)
                {
                    switch (wall.LayoutType)
                    {
                        // Layout 1 intersects offsets at the TopLeft, TopRight and FrontBase
                        // corners, with the heel width on the second offset. Layouts 2 and 3
                        // instead call ComputeCornerPoint with offset plus width, zero and the
                        // Ordinal layer diameter, and differ only in their reference points (9 and
                        // 11 versus 12 and 13).
                        case 1:
                            lowerFrom = referencePoints[10];
                            lowerTo = referencePoints[12];
                            lowerWidth = coverWidths[2];
                            if (lowerCorner == null)
                            {
                                lowerCorner = IntersectAsymmetricOffsets(
                                    points[index.TopLeftIndex],
                                    points[index.TopRightIndex],
                                    points[index.FrontBaseIndex],
                                    offset + 0.5 * barWidth, offset + lowerWidth + 0.5 * barWidth);
                                lowerCornerAdded = true;
                            }
                            break;
                        case 2:
                            lowerFrom = referencePoints[9];
                            lowerTo = referencePoints[11];
                            lowerWidth = coverWidths[2];
                            if (lowerCorner == null)
                            {
                                lowerCorner = ComputeCornerPoint(
                                    points[index.TopLeftIndex],
                                    points[index.FrontBaseIndex],
                                    points[index.TopRightIndex],
                                    offset + lowerWidth, 0, barWidth,
                                    barDiameters[2], false);
                                lowerCornerAdded = true;
                            }
                            break;
                        case 3:
                            lowerFrom = referencePoints[12];
                            lowerTo = referencePoints[13];
                            lowerWidth = coverWidths[2];
                            if (lowerCorner == null)
                            {
                                lowerCorner = ComputeCornerPoint(
                                    points[index.TopLeftIndex],
                                    points[index.FrontBaseIndex],
                                    points[index.TopRightIndex],
                                    offset + lowerWidth, 0, barWidth,
                                    barDiameters[2], false);
                                lowerCornerAdded = true;
                            }
                            break;
                    }
                }

                // The connect step also receives connectorEnd, so the lower run is joined to the
                // end of the connector route.
                if (lowerFrom != null && lowerTo != null)
                {
                    lowerPoints = ConnectPolylineSegments(bends.Spacing2, barWidth, lowerTo, lowerFrom, lowerWidth,
                        filletLower, lowerCorner, lowerCornerAdded, connectorEnd, ref lowerVectors);
                }
            }

            // Each group goes to its own output list with a layers field as element type. Only the
            // connector and junction groups are flagged as main; an empty group adds nothing.
            AddSegmentsToList(ref output.DistBars0, connectorPoints, layers.Weight, true, connectorVectors);

            AddSegmentsToList(ref output.DistBars1, junctionPoints,
                layers.Priority, true, junctionVectors);

            AddSegmentsToList(ref output.DistBars2, filletPointsA,
                layers.Total, false, filletVectorsA);

            AddSegmentsToList(ref output.DistBars3, filletPointsB,
                layers.Total, false, filletVectorsB);

            AddSegmentsToList(ref output.DistBars4, filletPointsC,
                layers.Total, false, filletVectorsC);

            AddSegmentsToList(ref output.DistBars5, startFilletPoints,
                layers.Repeat, false, startFilletVectors);

            AddSegmentsToList(ref output.DistBars6, upperPoints,
                layers.End, false, upperVectors);

            AddSegmentsToList(ref output.DistBars7, lowerPoints,
                layers.Step, false, lowerVectors);
        }

        /// <summary>
        /// Turns each point into a route spanning the wall thickness and appends it to target. It
        /// returns false when the list is empty or its first point is null; in that case nothing is
        /// added, even if later points exist. Null points after the first are skipped. Each route
        /// added also appends isMain to output.UseSimpleCheck, keeping one flag per route in the
        /// order routes are added.
        /// </summary>
        private bool AddSegmentsToList(ref List<RouteData> target,
            List<RCADPoint> sourcePoints, int elementType, bool isMain, List<RCADVector> directions)
        {
            WallData.ConnectorStyle connector = model.WallGeometry;
            WallData.WallParameters wall = model.MainBars;
            if (sourcePoints.Count > 0)
            {
                if (sourcePoints[0] == null) { return false; }
                RCADVector defaultDirection;
                // The fallback direction runs from the first to the second point, or along +X when
                // there is only one point.
                if (sourcePoints.Count > 1)
                {
                    defaultDirection = new RCADVector(sourcePoints[0], sourcePoints[1]);
                }
                else
                {
                    defaultDirection = new RCADVector(sourcePoints[0], sourcePoints[0] + new RCADVector(1, 0, 0));
                }
                for (int i = 0; i < sourcePoints.Count; i++)
                {
                    RouteData segment = new RouteData();
                    RCADPointArray pointPair = new RCADPointArray();
                    RCADPoint start = sourcePoints[i];
                    if (start != null)
                    {
                        RCADPoint end;
                        // With the along-section, orientation 1 convention the depth runs
                        // negative. Example: cover 50 and TopOffset 300 give Z from -50 to -250,
                        // instead of 50 to 250 in the other case.
                        if (pointIndex.UsesAlongSection && pointIndex.Orientation == 1)
                        {
                            start.Z = -wall.Cover;
                            pointPair.Add(start);
                            // The end point is built from start after start's Z has been set, then
                            // given its own Z, so the two points differ only in depth.
                            end = new RCADPoint(start);
                            end.Z = -connector.Wall.TopOffset + wall.Cover;
                            pointPair.Add(end);
                        }
                        else
                        {
                            start.Z = wall.Cover;
                            pointPair.Add(start);
                            end = new RCADPoint(start);
                            end.Z = connector.Wall.TopOffset - wall.Cover;
                            pointPair.Add(end);
                        }
                        RCADVector direction;
                        // Directions are matched by index; points beyond the end of the directions
                        // list use the fallback direction.
                        if (directions.Count > i)
                        {
                            direction = directions[i];
                        }
                        else
                        {
                            direction = defaultDirection;
                        }
                        AddSegmentWithBuffers(segment, elementType,
                            pointPair.ToArray(),
                            direction.ToArray());
                        target.Add(segment);
                        output.UseSimpleCheck.Add(isMain);
                    }
                }
                return true;
            }
            return false;
        }
    }
}
