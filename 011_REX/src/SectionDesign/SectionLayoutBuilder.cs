/*
 * Lays out bar groups for a section from its outline coordinates, its zone rectangles and its
 * opening contours, and returns them in one profile collection. Build takes the outline's bounding
 * box and reverses contours, then runs passes in a fixed order: optional end groups, zone
 * adjustment around openings, section positions, bars distributed along each axis with their end
 * and U-bars, and optional additional bars. The passes share the bounding box, the working zone in
 * currentZone, the slot array in currentGroup and the start and end offsets. Several passes
 * rewrite zone arrays of the input geometry in place, so each later pass sees the earlier edits.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;


using System.Linq;




using Autodesk.Revit.DB;

using Autodesk.Revit.DB.Structure;

namespace SectionDesign
{
    internal class SectionLayoutBuilder
    {
        /// <summary>
        /// Absolute slack for the coordinate equality tests here; it is also added before several
        /// truncating casts, so a ratio such as 3.9999999 counts as 4 steps rather than 3.
        /// </summary>
        private const double Tolerance = 0.00001;
        /// <summary>
        /// Input shape. Its Coordinates, Segments (read as openings throughout), Vertices and
        /// Normals arrays are edited in place by several passes.
        /// </summary>
        private RebarShapeModel.RebarShapeData geometry;
        private DataRecords.LayoutParameters parameters;
        /// <summary>
        /// Bar catalogue indexed by integer parameters such as RowCount and StartIndex; each
        /// snapshot supplies Scale, OffsetX, OffsetY, Rows, Columns and Title.
        /// </summary>
        private ElementModels.ElementSet2 steel;
        private ProfileData.ProfileCollections result;
        /// <summary>
        /// Point helpers address packed x, y, z triples by a 1-based point number, as every call
        /// passing i + 1 shows.
        /// </summary>
        private VectorArrays.VectorArrayMath pointMath;
        private VectorGeometry.VectorMath vectorMath;
        private CurvedPanels.ArcPolygonBuilder meshBuilder;
        /// <summary>
        /// shapeBuilder, dimensionBuilder and bendingData are replaced by a new instance for each
        /// shape they build, so nothing carries over from one bar to the next.
        /// </summary>
        private RebarShapes2.RebarShapeBuilder shapeBuilder;
        private Dimensioning.DimensionBuilder dimensionBuilder;
        private BarBendingShapes.BarBendingData bendingData;

        /// <summary>
        /// Slot array for one end group: stirrups fill from index 0, tie bars start at 2 × (Flags +
        /// Tag), and the last slot holds the column shape; when Brush is Failure, Tag tie slots are
        /// added and the next-to-last slot holds the longitudinal bar. With Flags 2, Tag 1 and
        /// Failure the length is 9: stirrups 0–5, tie 6, longitudinal 7, column 8.
        /// </summary>
        private App.Models.ComputationState[] currentGroup;
        /// <summary>
        /// Working zone that the bar and shape helpers read instead of taking it as an argument; in
        /// the distributed pass it is the geometry's own zone array, so edits through it change the
        /// input.
        /// </summary>
        private double[] currentZone;
        /// <summary>
        /// Bounding box of the outline coordinates, low corner at 0–2 and high corner at 3–5; every
        /// edge-touch test compares a zone against it.
        /// </summary>
        private double[] bounds;
        /// <summary>
        /// The horizontal and vertical bar passes set these offsets. The additional-bar pass then
        /// reads them, or recomputes them when Font is Primary, so that pass must run last.
        /// </summary>
        private double horizontalStartOffset;
        private double verticalStartOffset;
        private double horizontalEndOffset;
        private double verticalEndOffset;
        /// <summary>
        /// Truncated number of whole spacings that fit between the offsets; the leftover is split
        /// onto both offsets.
        /// </summary>
        private int horizontalBarCount;
        private int verticalBarCount;
        /// <summary>
        /// Only stores the inputs; all work happens in Build.
        /// </summary>
        public SectionLayoutBuilder(RebarShapeModel.RebarShapeData geom, DataRecords.LayoutParameters reinf, ElementModels.ElementSet2 steel)
        {
            this.geometry = geom;
            this.parameters = reinf;
            this.steel = steel;
        }

        /// <summary>
        /// Returns a fresh collection on each call, but the input geometry is edited in place
        /// (contours reversed, zone arrays trimmed or grown), so a second Build on the same
        /// geometry starts from the altered arrays.
        /// </summary>
        public ProfileData.ProfileCollections Build()
        {
            this.result = new ProfileData.ProfileCollections();
            this.bounds = App.Geometry.GeometryMath.BoundingBox(this.geometry.Coordinates);
            this.Initialize();
            this.ComputeReinforcement();
            return this.result;
        }

        /// <summary>
        /// The helpers must exist before OrientContours, which already uses pointMath.
        /// </summary>
        private void Initialize()
        {
            this.pointMath = new VectorArrays.VectorArrayMath();
            this.vectorMath = new VectorGeometry.VectorMath();
            this.meshBuilder = new CurvedPanels.ArcPolygonBuilder();
            this.OrientContours();
        }

        private void OrientContours()
        {
            // The outer coordinates are reversed only when IsClosed is false.
            if (!this.geometry.IsClosed)
            {
                this.pointMath.ReversePoints(this.geometry.Coordinates);
            }

            // Starts at 1, so the first segment keeps its order while every other one is reversed.
            for (int i = 1; i < this.geometry.Segments.Length; i++)
            {
                this.pointMath.ReversePoints(this.geometry.Segments[i]);
            }
        }

        /// <summary>
        /// The order matters. End groups trim zones before AdjustZones sees them, sections must
        /// exist before any FindSections call in the bar passes, and the additional bars read the
        /// offsets the two bar passes leave behind.
        /// </summary>
        private void ComputeReinforcement()
        {
            this.result.outerPoints = new List<App.Models.ComputationState>();
            this.result.innerPoints = new List<App.Models.ComputationState>();
            this.result.cornerPoints = new List<App.Models.ComputationState>();
            this.result.pointArrays = new List<App.Models.ComputationState[]>();
            this.result.sections = new List<Selection2.SelectionState>();

            // Trims the ends of full-height Normals zones by the group lengths, so every later
            // pass works on the shortened zones.
            if (this.parameters.IsLocked)
            {
                this.ComputeEdgeReinforcement();
            }

            this.AdjustZones();
            this.ComputeSections();
            this.ComputeHorizontalBars();
            this.ComputeVerticalBars();
            // Additional bars are placed only when IsVisible is set.
            if (this.parameters.IsVisible)
            {
                this.ComputeAdditionalBars();
            }
        }

        /// <summary>
        /// Moves zone edges by cover plus half a bar, pulling them back from openings or pushing
        /// them out beside them. Vertices zones get the horizontal rule with the RowCount bar, and
        /// Normals zones the vertical rule with the StartIndex bar. Example: Width 3 and a bar
        /// Scale of 1 give an offset of 3.5.
        /// </summary>
        private void AdjustZones()
        {
            double horizontalCover = parameters.Width + steel.Snapshots[parameters.RowCount].Scale / 2;
            double verticalCover = parameters.Width + steel.Snapshots[parameters.StartIndex].Scale / 2;

            for (int i = 0; i < geometry.Vertices.Length; i++)
            {
                AdjustHorizontalZone(geometry.Vertices[i], horizontalCover);
            }

            for (int i = 0; i < geometry.Normals.Length; i++)
            {
                AdjustVerticalZone(geometry.Normals[i], verticalCover);
            }
        }

        /// <summary>
        /// Derives one x position per Normals zone, sorts them, merges near-equal ones and stores
        /// each position as a section together with the openings it crosses. With no Normals zones
        /// the list is left empty.
        /// </summary>
        private void ComputeSections()
        {
            // i is the last filled slot, so i + 1 is the number of positions written.
            int i = -1;

            result.sections.Clear();

            if (geometry.Normals.Length >= 1)
            {
                double[] array;

                // A lone zone with a pending end gets up to two positions in place of its
                // midpoint.
                if (geometry.Normals.Length == 1
                    && (parameters.PrimaryColor == LoadStatuses.LoadStatus.Pending || parameters.SecondaryColor == LoadStatuses.LoadStatus.Pending))
                {
                    array = new double[geometry.Normals.Length + 1];
                    double[] beam = geometry.Normals[0];

                    double pos = beam[0] + (beam[3] - beam[0]) / 2;

                    // Example with bounds 0 to 10, LineSpacing 2, CellHeight 2 and both ends
                    // pending: the slots get 1 and 9, i reaches 1 and no midpoint is added. With
                    // only the low end pending the slots get 1 and the midpoint 5.
                    if (Math.Abs(beam[0] - bounds[0]) < Tolerance && parameters.PrimaryColor == LoadStatuses.LoadStatus.Pending)
                    {
                        i++;
                        array[i] = parameters.LineSpacing / 2;
                    }

                    if (Math.Abs(beam[3] - bounds[3]) < Tolerance && parameters.SecondaryColor == LoadStatuses.LoadStatus.Pending)
                    {
                        i++;
                        array[i] = bounds[3] - parameters.CellHeight / 2;
                    }

                    // i == 1 means both ends already took a slot; otherwise the midpoint fills the
                    // next one.
                    if (i != 1)
                    {
                        i++;
                        array[i] = pos;
                    }
                    // A slot no touching end took is dropped, so no section stands at 0.
                    Array.Resize(ref array, i + 1);
                }
                else
                {
                    // Every zone yields exactly one position, its midpoint unless an end rule
                    // moves it.
                    array = new double[geometry.Normals.Length];

                    for (int j = 0; j < geometry.Normals.Length; j++)
                    {
                        double[] beam = geometry.Normals[j];

                        double pos = beam[0] + (beam[3] - beam[0]) / 2;

                        // if touch, allocate a position nearby to the touch
                        if (Math.Abs(beam[0] - bounds[0]) < Tolerance)
                        {
                            // Only pulls the position toward the low edge; a midpoint already at
                            // or below LineSpacing / 2 stays. Example: a zone from 0 to 8 gives 4,
                            // pulled to 1 when LineSpacing is 2.
                            if (parameters.PrimaryColor == LoadStatuses.LoadStatus.Pending && pos > parameters.LineSpacing / 2)
                            {
                                pos = parameters.LineSpacing / 2;
                            }
                        }
                        else if (Math.Abs(beam[3] - bounds[3]) < Tolerance)
                        {
                            // Because of the else, a zone touching both ends follows only the
                            // low-end rule. At the high end a position below bounds[3] -
                            // CellHeight / 2 is raised to that value.
                            if (parameters.SecondaryColor == LoadStatuses.LoadStatus.Pending && pos < bounds[3] - parameters.CellHeight / 2)
                            {
                                pos = bounds[3] - parameters.CellHeight / 2;
                            }
                        }

                        i++;
                        array[i] = pos;
                    }
                }

                // sort the list
                App.Geometry.GeometryMath.SortArray(ref array);

                for (int j = 0; j < array.Length; j++)
                {
                    Selection2.SelectionState section = new Selection2.SelectionState();

                    // if the location of two columns are the same
                    // the position calculated equals each other
                    // we need only one of them
                    if (j != array.Length - 1)
                    {
                        // A value is kept only if the next sorted value differs by more than
                        // Tolerance, so in a run of equal values only the last survives, and the
                        // final value is always kept.
                        double value = Math.Abs(array[j] - array[j + 1]);
                        if (value > Tolerance)
                        {
                            section.Value = array[j];
                            section.SelectedIndices = FindOpenings(array[j]);
                            result.sections.Add(section);
                        }
                    }
                    else
                    {

                        section.Value = array[j];
                        section.SelectedIndices = FindOpenings(array[j]);
                        result.sections.Add(section);
                    }
                }
            }
        }

        /// <summary>
        /// Places bars spaced along y (channel Primary) over the Vertices zones, using the RowCount
        /// bar, spacing TopMargin and the offsets from LeftMargin and RightMargin, then adds
        /// optional U-bars and end bars.
        /// </summary>
        private void ComputeHorizontalBars()
        {
            int mainIndex = parameters.RowCount;
            int crossIndex = parameters.StartIndex;
            int edgeIndex = parameters.ColumnCount;

            // Covers start at half the bar size and become the distance from each face to the bar
            // centre line.
            double startCover = steel.Snapshots[mainIndex].Scale / 2d;
            double endCover = steel.Snapshots[mainIndex].Scale / 2d;
            double minOffset = parameters.Width + steel.Snapshots[mainIndex].Scale / 2;

            double remaining;

            // Inactive gives two layers, each Depth or Height plus half a bar from its face;
            // otherwise a single layer is centred in the thickness.
            if (parameters.Status == StatusFlags.StatusFlag.Inactive)
            {
                startCover = startCover + parameters.Depth;
                endCover = endCover + parameters.Height;
            }
            else
            {
                // Example: Spacing 20, Depth 3, Height 3 and bar Scale 1 give remaining 14 and
                // both covers 9.5. The level -Spacing / 2 + startCover is then -0.5, half a bar
                // below the mid-plane, while the vertical pass puts its bars at +0.5.
                remaining = geometry.Spacing - parameters.Depth - parameters.Height;
                startCover = parameters.Depth + remaining / 2d - steel.Snapshots[mainIndex].Scale / 2d;
                endCover = parameters.Height + remaining / 2d - steel.Snapshots[mainIndex].Scale / 2d;
            }

            // A StartIndex snapshot with any rows or columns widens the minimum offset by its size
            // plus half its OffsetY.
            if (steel.Snapshots[crossIndex].Rows != 0 || steel.Snapshots[crossIndex].Columns != 0)
            {
                minOffset = minOffset + steel.Snapshots[crossIndex].Scale + 0.5 * steel.Snapshots[crossIndex].OffsetY;
            }

            // Each margin is raised to at least minOffset.
            horizontalStartOffset = parameters.LeftMargin;
            if (horizontalStartOffset < minOffset)
            {
                horizontalStartOffset = minOffset;
            }

            horizontalEndOffset = parameters.RightMargin;
            if (horizontalEndOffset < minOffset)
            {
                horizontalEndOffset = minOffset;
            }

            // Example: Length 100, offsets 5 and 5, TopMargin 20. Remaining 90 gives 4 spacings
            // and rest 10, so the offsets become 10 and 10 and the grid runs 10, 30, 50, 70, 90.
            remaining = geometry.Length - horizontalStartOffset - horizontalEndOffset;
            horizontalBarCount = (int)(remaining / parameters.TopMargin);

            double rest = remaining - horizontalBarCount * parameters.TopMargin;

            horizontalStartOffset = horizontalStartOffset + rest / 2d;
            horizontalEndOffset = horizontalEndOffset + rest / 2d;

            List<SpanSlice> starts = null;
            List<SpanSlice> ends = null;

            // Nothing is placed unless TopMargin is positive.
            if (parameters.TopMargin > 0)
            {
                ComputeDistributedBars(App.Channels.ChannelKind.Primary, horizontalStartOffset, horizontalEndOffset, geometry.Vertices,
                    parameters.TopMargin, startCover, endCover, parameters.Width, mainIndex, result.outerPoints, out starts, out ends);

                // U-bars are built only in two-layer mode, and before the end bars, so
                // ComputeUBars sees only the distributed pairs.
                if (parameters.Status == StatusFlags.StatusFlag.Inactive && parameters.StartPoint == Selection.SelectionState.Partial)
                {
                    ComputeUBars(parameters.BottomMargin, parameters.TopMargin, startCover, endCover, parameters.Width, mainIndex, mainIndex, result.outerPoints);
                }

                // the starter
                if (parameters.PrimaryColor == LoadStatuses.LoadStatus.Pending)
                {
                    ComputeEdgeBars(App.Channels.ChannelKind.Primary, 0, parameters.LineSpacing, parameters.CellWidth, parameters.TopMargin,
                        startCover, endCover, edgeIndex, mainIndex, result.outerPoints, starts);
                }

                // the ender
                if (parameters.SecondaryColor == LoadStatuses.LoadStatus.Pending)
                {
                    ComputeEdgeBars(App.Channels.ChannelKind.Primary, 3, parameters.Rotation, parameters.CellHeight, parameters.TopMargin,
                        startCover, endCover, edgeIndex, mainIndex, result.outerPoints, ends);
                }

            }
        }

        /// <summary>
        /// Mirrors the horizontal pass for the Normals zones: bars spaced along x with the
        /// StartIndex bar, spacing Scale and offsets from OffsetX and OffsetY over Thickness. End
        /// bars are added only at the high edge, and only when BorderColor is Pending.
        /// </summary>
        private void ComputeVerticalBars()
        {
            int mainIndex = parameters.RowCount;
            int crossIndex = parameters.StartIndex;
            int edgeIndex = parameters.EndIndex;

            double startCover = steel.Snapshots[crossIndex].Scale / 2;
            double endCover = steel.Snapshots[crossIndex].Scale / 2;
            double minOffset = parameters.Width + steel.Snapshots[crossIndex].Scale / 2;

            double remaining;

            if (parameters.Status == StatusFlags.StatusFlag.Inactive)
            {
                // In two-layer mode these bars sit further from each face than the horizontal ones
                // by the full size of the RowCount bar.
                startCover = startCover + parameters.Depth + steel.Snapshots[mainIndex].Scale;
                endCover = endCover + parameters.Height + steel.Snapshots[mainIndex].Scale;
            }
            else
            {
                remaining = geometry.Spacing - parameters.Depth - parameters.Height;
                startCover = parameters.Depth + remaining / 2d + steel.Snapshots[crossIndex].Scale / 2d;
                endCover = parameters.Height + remaining / 2d + steel.Snapshots[crossIndex].Scale / 2d;
            }

            // Here the RowCount bar's rows or columns widen the minimum offset, the reverse of the
            // horizontal pass.
            if (steel.Snapshots[mainIndex].Rows != 0 || steel.Snapshots[mainIndex].Columns != 0)
            {
                minOffset = minOffset + steel.Snapshots[mainIndex].Scale + 0.5 * steel.Snapshots[mainIndex].OffsetY;
            }

            verticalStartOffset = parameters.OffsetX;

            if (verticalStartOffset < minOffset)
            {
                verticalStartOffset = minOffset;
            }

            verticalEndOffset = parameters.OffsetY;
            if (verticalEndOffset < minOffset)
            {
                verticalEndOffset = minOffset;
            }

            // Same split as the horizontal pass: a truncated count of Scale spacings, with the
            // leftover shared between the offsets.
            remaining = geometry.Thickness - verticalStartOffset - verticalEndOffset;
            verticalBarCount = (int)(remaining / parameters.Scale);

            double rest = remaining - verticalBarCount * parameters.Scale;

            verticalStartOffset = verticalStartOffset + rest / 2d;
            verticalEndOffset = verticalEndOffset + rest / 2d;

            List<SpanSlice> starts = null;
            List<SpanSlice> ends = null;

            if (parameters.Scale > 0)
            {
                ComputeDistributedBars(App.Channels.ChannelKind.Secondary, verticalStartOffset, verticalEndOffset, geometry.Normals,
                    parameters.Scale, startCover, endCover, parameters.Width, crossIndex, result.innerPoints, out starts, out ends);

                if (parameters.BorderColor == LoadStatuses.LoadStatus.Pending)
                {
                    ComputeEdgeBars(App.Channels.ChannelKind.Secondary, 4, parameters.BorderWidth, parameters.BorderHeight, parameters.Scale,
                        startCover, endCover, edgeIndex, crossIndex, result.innerPoints, ends);
                }
            }
        }

        /// <summary>
        /// Places extra bars running along z on a coarser grid inside each Normals zone, row by
        /// row, skipping rows whose band meets an opening, and adds them to cornerPoints.
        /// </summary>
        private void ComputeAdditionalBars()
        {
            int mainIndex = parameters.RowCount;
            int crossIndex = parameters.StartIndex;
            int barIndex = parameters.Level;

            // Covers here subtract the RowCount bar size from Depth and Height.
            double startCover = parameters.Depth - steel.Snapshots[mainIndex].Scale;
            double endCover = parameters.Height - steel.Snapshots[mainIndex].Scale;

            int index = 0;
            double forward = 0;
            bool alternate = false;

            double[] position = new double[3];
            double[] direction = new double[3];
            direction[1] = 1;

            // Default grid: spaceX steps rows in y as Priority multiples of TopMargin, and spaceY
            // steps bars in x as Order multiples of Scale. For example, Priority 2 with TopMargin
            // 20 puts rows 40 apart.
            double spaceX = parameters.Priority * parameters.TopMargin;
            double spaceY = parameters.Order * parameters.Scale;

            // In Primary mode the spacings come straight from Weight and Tolerance, and the
            // offsets are recomputed to centre the grid, replacing those left by the bar passes.
            if (parameters.Font == DisplayModes.DisplayMode.Primary)
            {
                spaceX = parameters.Weight;
                spaceY = parameters.Tolerance;

                double column = bounds[3] - bounds[0];
                double beam = bounds[4] - bounds[1];

                // A zero margin falls back to Width.
                if (parameters.LeftMargin != 0)
                {
                    beam = beam - parameters.LeftMargin;
                }
                else
                {
                    beam = beam - parameters.Width;
                }
                if (parameters.RightMargin != 0)
                {
                    beam = beam - parameters.RightMargin;
                }
                else
                {
                    beam = beam - parameters.Width;
                }
                if (parameters.OffsetX != 0)
                {
                    column = column - parameters.OffsetX;
                }
                else
                {
                    column = column - parameters.Width;
                }
                if (parameters.OffsetY != 0)
                {
                    column = column - parameters.OffsetY;
                }
                else
                {
                    column = column - parameters.Width;
                }


                // The counts are truncated, and the offsets below are derived from the full box
                // extents rather than from the reduced column and beam values.
                int columnCount = (int)(column / spaceY);
                int beamCount = (int)(beam / spaceX);

                verticalStartOffset = parameters.OffsetX + (bounds[3] - bounds[0] - columnCount * spaceY) / 2;
                horizontalStartOffset = parameters.LeftMargin + (bounds[4] - bounds[1] - beamCount * spaceX) / 2;
                verticalEndOffset = parameters.OffsetY + (bounds[3] - bounds[0] - columnCount * spaceY) / 2;
                horizontalEndOffset = parameters.RightMargin + (bounds[4] - bounds[1] - beamCount * spaceX) / 2;

                // When the start offset is closer than half the bar plus half its OffsetX, both y
                // offsets move in by one row spacing.
                if (horizontalStartOffset < steel.Snapshots[barIndex].Scale / 2 + steel.Snapshots[barIndex].OffsetX / 2)
                {
                    horizontalStartOffset = horizontalStartOffset + spaceX;
                    horizontalEndOffset = horizontalEndOffset + spaceX;
                }

            }

            double startX;
            double startY;
            double endX;
            double endY;
            double halfDiameter;
            double barOffset;

            startX = bounds[0] + verticalStartOffset;
            startY = bounds[1] + horizontalStartOffset;
            endX = bounds[3] - verticalEndOffset;
            endY = bounds[4] - horizontalEndOffset;

            halfDiameter = steel.Snapshots[barIndex].Scale / 2;
            barOffset = steel.Snapshots[barIndex].OffsetX / 2 + steel.Snapshots[barIndex].Scale / 2;

            // The leftover after whole spaceY steps is consumed in whole Scale steps, so startX
            // moves forward yet stays on the vertical bar grid. Example: width 95, spaceY 40 and
            // Scale 10 give 2 steps and rest 15, so startX moves by 10.
            int columnSteps = (int)((endX - startX) / spaceY + Tolerance);
            if (columnSteps > 0)
            {
                double columnRest;
                double columnShift;

                columnRest = columnSteps * spaceY;
                columnRest = endX - startX - columnRest;
                columnShift = (int)(columnRest / parameters.Scale + Tolerance);
                startX += columnShift * parameters.Scale;
            }

            // Same for rows, using whole TopMargin steps.
            int rowSteps = (int)((endY - startY) / spaceX + Tolerance);
            if (rowSteps > 0)
            {
                double rowRest;
                double rowShift;

                rowRest = rowSteps * spaceX;
                rowRest = endY - startY - rowRest;
                rowShift = (int)(rowRest / parameters.TopMargin + Tolerance);
                startY += rowShift * parameters.TopMargin;
            }

            double[] array = new double[6];
            for (int j = 0; j < geometry.Normals.Length; j++)
            {
                // Works on a copy, so the clamping below leaves the geometry zone intact.
                geometry.Normals[j].CopyTo(array, 0);

                // Edge ranges come from the unclamped zone, because the clamp can move its high x
                // off the edge they match.
                List<double> ranges = GetEdgeRanges(array);
                double overhang = array[3];
                double difference;

                difference = array[0] - startX;
                if (difference < 0)
                {
                    array[0] = startX;
                }
                difference = array[1] - startY;
                if (difference < 0)
                {
                    array[1] = startY;
                }
                difference = array[3] - endX;
                if (difference > 0)
                {
                    array[3] = endX;
                }
                difference = array[4] - endY;
                if (difference > 0)
                {
                    array[4] = endY;
                }

                // overhang is how far the zone reached past endX, or zero.
                overhang = overhang - array[3];

                // A zone lying entirely outside the grid window collapses and is skipped.
                if (array[0] < array[3] && array[1] < array[4])
                {
                    // headY and tailY align the rows to the grid anchored at startY.
                    double headY = StartRemainder(startY, array[1], spaceX);
                    double tailY = EndRemainder(startY, array[4], spaceX);
                    double height = array[4] - array[1];

                    // Every bar made from this zone shares this one section list.
                    List<int> sections = FindSections(array);

                    // Rows are tried only if at least one grid line fits between head and tail.
                    if (height - tailY - headY > -Tolerance)
                    {
                        forward = 0;
                        index = 0;
                        // The starting stagger parity depends on whether the first row lies an odd
                        // step from startY.
                        alternate = IsOddStep(startY, array[1] + headY, spaceX);

                        do
                        {
                            // Only Secondary mode staggers; any other mode forces every row
                            // unshifted.
                            if (parameters.Font != DisplayModes.DisplayMode.Secondary)
                            {
                                alternate = false;
                            }

                            // A staggered row shifts the x grid by Order / 2 vertical spacings
                            // (integer division). With Order 4 and Scale 10 that is 20, half of a
                            // spaceY of 40.
                            int shift = alternate ? parameters.Order / 2 : 0;
                            double headX = StartRemainder(startX + shift * parameters.Scale, array[0], spaceY);
                            double tailX = EndRemainder(startX + shift * parameters.Scale, array[3], spaceY);

                            // Row y plus barOffset. FitsBetweenOpenings subtracts twice barOffset,
                            // so its test band is centred on the grid row.
                            position[1] = array[1] + headY + index * spaceX;
                            position[1] += barOffset;

                            position[0] = array[0];

                            // x starts half a StartIndex bar plus half this bar in from the zone
                            // edge.
                            position[0] += steel.Snapshots[crossIndex].Scale / 2 + steel.Snapshots[barIndex].Scale / 2;

                            // When the row faces the outer edge or an adjoining opening, the last
                            // bar is dropped if it would end within half a bar of the zone's
                            // original high x.
                            if (IsInRanges(ranges, position[1]) && halfDiameter > Math.Abs(overhang + tailX))
                            {
                                tailX += spaceY;
                            }

                            // A length that is negative only within Tolerance still counts as one
                            // bar.
                            double length = array[3] - array[0] - headX - tailX;

                            if (length > -Tolerance)
                            {
                                if (FitsBetweenOpenings(position, array, barOffset))
                                {
                                    double spacing = spaceY;
                                    var longBar = CreateAdditionalBar(headX, length, spacing, barIndex, startCover, endCover, direction, position);

                                    // set the container for the cutting bar
                                    longBar.Indices = sections;

                                    result.cornerPoints.Add(longBar);
                                }
                            }

                            index++;
                            alternate = !alternate;
                            // The loop continues while the next row lies at or before the zone's
                            // clamped height; the first row is always tried.
                            forward = headY + index * spaceX;
                        }
                        while (forward < height || Math.Abs(forward - height) < Tolerance);
                    }

                }
            }

        }

        /// <summary>
        /// Rejects a row whose band, from position y minus 2 × offset up to position y, leaves the
        /// box or overlaps the y span of an opening lying within the zone's x span. Example: offset
        /// 1.5 and position 51.5 test the band 48.5 to 51.5.
        /// </summary>
        private bool FitsBetweenOpenings(double[] position, double[] zone, double offset)
        {
            double low = position[1] - 2 * offset;
            double high = position[1];
            if (low < bounds[1] || high > bounds[4])
            {
                return false;
            }

            for (int i = 0; i < geometry.Segments.Length; i++)
            {
                double[] opening = App.Geometry.GeometryMath.BoundingBox(geometry.Segments[i]);
                // Only openings whose x span lies inside the zone's, ends included within
                // Tolerance, are checked.
                if (zone[0] < opening[0] || Math.Abs(zone[0] - opening[0]) < Tolerance)
                {
                    if (zone[3] > opening[3] || Math.Abs(zone[3] - opening[3]) < Tolerance)
                    {
                        // Above the opening, the band's low end must clear the opening's top;
                        // otherwise the band's high end must stay at or below the opening's
                        // bottom.
                        if (position[1] > opening[4])
                        {
                            if (low < opening[4])
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (high > opening[1])
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// For each full-height Normals zone, builds up to two groups, one at each end that does
        /// not lie on the outer x bounds. Each group holds a column shape, stirrups, an optional
        /// longitudinal bar and tie bars, and the zone is trimmed by the group length.
        /// </summary>
        private void ComputeEdgeReinforcement()
        {
            int primaryIndex = parameters.Index;

            int secondaryIndex = parameters.Count;
            int bottomIndex = parameters.Mode;

            int column = parameters.RowCount;

            // extra is how much the RowCount bar exceeds the Index bar, never negative, and it is
            // added to both covers.
            double extra = steel.Snapshots[column].Scale - steel.Snapshots[primaryIndex].Scale;
            if (extra < 0)
            {
                extra = 0;
            }

            double startCover = parameters.Depth + extra;
            double endCover = parameters.Height + extra;
            double cover = parameters.Width;

            double[] range = new double[2];

            double[] direction = new double[3];
            direction[1] = 1;


            for (int i = 0; i < geometry.Normals.Length; i++)
            {
                var zone = geometry.Normals[i];
                // Only zones running the full y height of the bounds get groups.
                if (Math.Abs(bounds[1] - zone[1]) < Tolerance && Math.Abs(bounds[4] - zone[4]) < Tolerance)
                {
                    double startLength = 0;
                    double endLength = 0;
                    double zoneLength = zone[3] - zone[0];

                    // An end lying on the outer x bound gets no group; an interior end gets
                    // Elevation.
                    if (Math.Abs(bounds[0] - zone[0]) > Tolerance)
                    {
                        startLength = parameters.Elevation;
                    }
                    if (Math.Abs(bounds[3] - zone[3]) > Tolerance)
                    {
                        endLength = parameters.Elevation;
                    }
                    // When the two lengths together exceed the zone, a single length takes the
                    // whole zone and a pair splits it. Example: a zone from 30 to 50 with
                    // Elevation 15 gives 10 each.
                    if (startLength + endLength > zoneLength)
                    {
                        if (endLength == 0)
                        {
                            startLength = zoneLength;
                        }
                        else if (startLength == 0)
                        {
                            endLength = zoneLength;
                        }
                        else
                        {
                            startLength = zoneLength / 2;
                            endLength = zoneLength / 2;
                        }
                    }
                    // Negative lengths are clamped to zero, and a zero length makes no group.
                    if (startLength < 0)
                    {
                        startLength = 0;
                    }

                    if (endLength < 0)
                    {
                        endLength = 0;
                    }

                    if (startLength != 0)
                    {
                        if (parameters.Brush == ResultStates.ResultState.Failure)
                        {
                            currentGroup = new App.Models.ComputationState[2 + 2 * (parameters.Flags + parameters.Tag) + parameters.Tag];
                        }
                        else
                        {
                            currentGroup = new App.Models.ComputationState[1 + 2 * (parameters.Flags + parameters.Tag)];
                        }

                        // The group runs from cover inside the zone start up to the start length,
                        // and the zone start then moves to the group's end. In the 30 to 50
                        // example with cover 2, the range is 32 to 40 and the zone then starts at
                        // 40.
                        range[0] = zone[0] + cover;
                        range[1] = zone[0] + startLength;

                        var startShape = CreateColumnShape(parameters.Angle, primaryIndex, startCover, endCover, cover, direction, range);
                        currentGroup[currentGroup.Length - 1] = startShape;
                        zone[0] = range[1];

                        // Stirrups must be placed before the ties, which scan the stirrup slots,
                        // and both read the column shape before its Y/Z swap.
                        ComputeStirrups(startShape, secondaryIndex, parameters.Width);

                        ComputeLongitudinalBar(startShape, bottomIndex, startCover, endCover, direction, range);

                        ComputeTieBars(startShape, bottomIndex, startCover, endCover, direction, range);

                        // The column shape's points are swapped only after everything built from
                        // them is done.
                        SwapYZ(startShape.Curves[0].Offsets);
                        SwapYZ(startShape.Curves[0].Positions);

                        result.pointArrays.Add(currentGroup);

                    }

                    if (endLength != 0)
                    {
                        if (parameters.Brush == ResultStates.ResultState.Failure)
                        {
                            currentGroup = new App.Models.ComputationState[2 + 2 * (parameters.Flags + parameters.Tag) + parameters.Tag];
                        }
                        else
                        {
                            currentGroup = new App.Models.ComputationState[1 + 2 * (parameters.Flags + parameters.Tag)];
                        }

                        // The end group mirrors the start, running from endLength inside the zone
                        // end to cover inside it. Continuing the example, it spans 40 to 48 and
                        // the zone end moves to 40.
                        range[0] = zone[3] - endLength;
                        range[1] = zone[3] - cover;

                        var endShape = CreateColumnShape(parameters.Angle, primaryIndex, startCover, endCover, cover, direction, range);
                        currentGroup[currentGroup.Length - 1] = endShape;
                        zone[3] = range[0];

                        ComputeStirrups(endShape, secondaryIndex, parameters.Width);
                        ComputeLongitudinalBar(endShape, bottomIndex, startCover, endCover, direction, range);
                        ComputeTieBars(endShape, bottomIndex, startCover, endCover, direction, range);

                        SwapYZ(endShape.Curves[0].Offsets);
                        SwapYZ(endShape.Curves[0].Positions);

                        result.pointArrays.Add(currentGroup);
                    }

                }

            }
        }

        /// <summary>
        /// Lays bars on a grid anchored at bounds[along] + startOffset with the given spacing, one
        /// bar set per zone overlapping the window. It also records the zones that touch the low
        /// and high across edges, for the end bars.
        /// </summary>
        private void ComputeDistributedBars(App.Channels.ChannelKind channel,
            double startOffset, double endOffset, double[][] zones,
            double spacing, double startCover, double endCover, double cover,
            int barIndex, List<App.Models.ComputationState> bars,
            out List<SpanSlice> starts, out List<SpanSlice> ends)
        {
            starts = new List<SpanSlice>();
            ends = new List<SpanSlice>();

            int along;
            int across;

            // Primary spaces bars along y and runs them in x; Secondary does the reverse.
            if (channel == App.Channels.ChannelKind.Primary)
            {
                along = 1;
                across = 0;
            }
            else
            {
                along = 0;
                across = 1;
            }

            double first = bounds[along] + startOffset;
            double last = bounds[along + 3] - endOffset;

            for (int i = 0; i < zones.Length; i++)
            {
                currentZone = zones[i];

                // Zones wholly outside the window are skipped.
                if (currentZone[along] > last
                    || currentZone[along + 3] < first)
                {
                    continue;
                }

                // Only the high end is clamped, and the clamp is written into the geometry zone
                // itself. A low end before first is handled by StartRemainder, which returns the
                // gap up to first.
                if (currentZone[along + 3] > last)
                {
                    currentZone[along + 3] = last;
                }

                double length = currentZone[along + 3] - currentZone[along];

                // Example: first 10, spacing 20, zone 25 to 95. Head is 5 (grid line at 30), tail
                // is 5 (grid line at 90), usable is 60 and count is 3, giving bars at 30, 50, 70
                // and 90.
                double head = StartRemainder(first, currentZone[along], spacing);
                double tail = EndRemainder(first, currentZone[along + 3], spacing);
                double usable = length - head - tail;

                int count = (int)(usable / spacing + Tolerance);

                // Recomputed so that head + count × spacing + tail always equals length.
                tail = length - (head + count * spacing);

                SpanSlice slice = new SpanSlice();
                // The slice keeps a copy of the zone as it is now, before the bar helpers below
                // may widen currentZone.
                currentZone.CopyTo(slice.GetValues(), 0);
                slice.Offset = head;
                slice.spanLength = tail;

                // The zone must be wider than twice the cover across the bars, or it gets no bars
                // and no slice entry.
                double low = slice.GetValues()[across] + cover;
                double high = slice.GetValues()[across + 3] - cover;

                if (count >= 0 && low < high)
                {
                    // A slice lands in both lists when its zone spans the whole across range.
                    if (Math.Abs(bounds[across] - currentZone[across]) < Tolerance)
                    {
                        starts.Add(slice);
                    }
                    if (Math.Abs(bounds[across + 3] - currentZone[across + 3]) < Tolerance)
                    {
                        ends.Add(slice);
                    }

                    // CreateDistributedBar may extend currentZone past the bounds, and
                    // FindSections runs after it, so it sees the extended zone.
                    App.Models.ComputationState bar = CreateDistributedBar(channel, head, tail, spacing, barIndex, cover,
                        new double[] { 0, 0, 1 }, -geometry.Spacing / 2 + startCover);
                    bar.Indices = FindSections(currentZone);
                    bars.Add(bar);

                    // Two-layer mode adds a mirrored bar at the other face, and both bars get the
                    // Hidden policy.
                    if (parameters.Status == StatusFlags.StatusFlag.Inactive)
                    {
                        App.Models.ComputationState secondBar = CreateDistributedBar(channel, head, tail, spacing, barIndex, cover,
                            new double[] { 0, 0, -1 }, geometry.Spacing / 2 - endCover);

                        bar.Policy = Visibility.VisibilityState.Hidden;
                        secondBar.Policy = Visibility.VisibilityState.Hidden;

                        // Both bars share the same index list instance.
                        secondBar.Indices = bar.Indices;

                        bars.Add(secondBar);

                    }
                }

            }

            currentZone = null;
        }

        /// <summary>
        /// Groups consecutive, contiguous slices from one edge list and lays one end bar set per
        /// group at the edge coordinate given by edge. Each set reaches outerLength or innerLength
        /// from that coordinate and is distributed with offsets taken from the slices' own main bar
        /// grid.
        /// </summary>
        private void ComputeEdgeBars(App.Channels.ChannelKind channel,
            int edge, double outerLength, double innerLength, double spacing,
            double startCover, double endCover,
            int barIndex, int mainIndex, List<App.Models.ComputationState> bars, List<SpanSlice> slices)
        {
            int first = 0;

            bool flush = false;

            // The reverse of ComputeDistributedBars: here along is the axis the bar runs in, and
            // across is the axis the slices are stacked in.
            int along = channel == App.Channels.ChannelKind.Primary ? 0 : 1;
            int across = channel == App.Channels.ChannelKind.Primary ? 1 : 0;

            // length is innerLength only for the Primary low-x edge (along 0, edge 0); every other
            // call uses outerLength.
            double length = along == edge ? innerLength : outerLength;
            double current = length;

            currentZone = new double[6];

            for (int i = 0; i < slices.Count; i++)
            {
                int next = i == slices.Count - 1 ? i : i + 1;

                SpanSlice slice = slices[i];
                SpanSlice nextSlice = slices[next];

                double extent = nextSlice.GetValues()[along + 3] - nextSlice.GetValues()[along];

                // Flush when the next slice is shorter than length or does not start where this
                // one ends across; otherwise flush after a short group or at the last slice. The
                // last slice is compared with itself and so always flushes, which puts every slice
                // into some group.
                if (extent < length || Math.Abs(slice.GetValues()[across + 3] - nextSlice.GetValues()[across]) > Tolerance)
                {
                    flush = true;
                    current = extent;
                }
                else if (Math.Abs(current - length) > Tolerance || i == slices.Count - 1)
                {
                    flush = true;
                    current = length;
                }

                if (flush == true)
                {
                    SpanSlice firstSlice = slices[first];
                    SpanSlice lastSlice = slices[i];

                    firstSlice.GetValues().CopyTo(currentZone, 0);
                    // The group zone spans from the first slice's low corner to the last slice's
                    // high corner.
                    currentZone[3] = lastSlice.GetValues()[3];
                    currentZone[4] = lastSlice.GetValues()[4];
                    currentZone[5] = lastSlice.GetValues()[5];

                    double zoneLength = currentZone[along + 3] - currentZone[along];

                    // before reaches back from the edge coordinate and after reaches forward;
                    // whichever one governs the bar length shrinks to the zone length minus Width
                    // when the zone is too short.
                    double before = outerLength;
                    double after = innerLength;

                    // if it is not long enough
                    if (along == edge)
                    {
                        if (zoneLength < after)
                        {
                            after = zoneLength - parameters.Width;
                        }
                    }
                    else
                    {
                        if (zoneLength < before)
                        {
                            before = zoneLength - parameters.Width;
                        }
                    }

                    // For edge 0 with along 0 the low end is overwritten first, so adding before
                    // back restores the span. Example: edge at x 0, before 5, after 30 gives a bar
                    // zone from -5 to 30.
                    currentZone[along] = currentZone[edge] - before;
                    currentZone[along + 3] = currentZone[edge] + after + (along == edge ? before : 0);

                    // Both distribution ends move down by half this bar plus half the main bar
                    // from the first slice's head and the last slice's tail, so the set sits that
                    // far below the main bars.
                    double startOffset = firstSlice.Offset - steel.Snapshots[barIndex].Scale / 2 - steel.Snapshots[mainIndex].Scale / 2;
                    double endOffset = lastSlice.spanLength + steel.Snapshots[barIndex].Scale / 2 + steel.Snapshots[mainIndex].Scale / 2;

                    App.Models.ComputationState bar = CreateEdgeBar(channel, startOffset, endOffset, spacing, barIndex, 0,
                        new double[] { 0, 0, 1 }, -geometry.Spacing / 2 + startCover);
                    bar.Indices = FindSections(currentZone);
                    bars.Add(bar);

                    if (parameters.Status == StatusFlags.StatusFlag.Inactive)
                    {
                        App.Models.ComputationState secondBar = CreateEdgeBar(channel, startOffset, endOffset, spacing, barIndex, 0,
                            new double[] { 0, 0, -1 }, geometry.Spacing / 2 - endCover);

                        secondBar.Indices = bar.Indices;
                        bar.Policy = Visibility.VisibilityState.Hidden;
                        secondBar.Policy = Visibility.VisibilityState.Hidden;

                        bars.Add(secondBar);
                    }

                    // The next group starts after this slice.
                    first = i + 1;
                    flush = false;
                }
            }
        }

        /// <summary>
        /// Adds U-bars at the low and high x ends of the distributed bar pairs already in the list.
        /// The count is fixed before the loop, so the added U-bars are never visited.
        /// </summary>
        private void ComputeUBars(double legLength,
            double spacing, double startCover, double endCover,
            double cover, int barIndex, int mainIndex,
            List<App.Models.ComputationState> bars)
        {
            // Steps by 2 because two-layer mode adds each distributed bar together with its
            // mirrored partner.
            for (int count = bars.Count, i = 0; i < count; i = i + 2)
            {
                // The bar's outline box, set by SetOutline, becomes the working zone for
                // SetUShape.
                App.Geometry2.Dimensions size = bars[i].DimensionSet[0];
                currentZone = App.Geometry.GeometryMath.BoundingBox(bars[i].Values);

                // The U-bar distribution range comes from the bar's first dimension entry, pushed
                // by half of each bar size.
                double start = size.Width + steel.Snapshots[mainIndex].Scale / 2 + steel.Snapshots[barIndex].Scale / 2;
                double end = size.Height + start;
                double edge = bounds[0] + cover;

                // The low end gets a U-bar when the bar starts at cover inside bounds[0] with
                // PrimaryColor Active, or when it starts beyond bounds[0] by more than Tolerance.
                if ((Math.Abs(currentZone[0] - edge) < Tolerance && parameters.PrimaryColor == LoadStatuses.LoadStatus.Active)
                || (Math.Abs(currentZone[0] - bounds[0]) > Tolerance && currentZone[0] > bounds[0]))
                {
                    bars.Add(CreateUBar(start, end, legLength, spacing, barIndex, cover, new double[] { 0, 1, 0 },
                        -geometry.Spacing / 2 + startCover, geometry.Spacing / 2 - endCover, false));
                }

                edge = bounds[3] - cover;

                if ((Math.Abs(currentZone[3] - edge) < Tolerance && parameters.SecondaryColor == LoadStatuses.LoadStatus.Active)
                    || (Math.Abs(currentZone[3] - bounds[3]) > Tolerance && currentZone[3] < bounds[3]))
                {
                    // At the high end the two levels are swapped, and atEnd mirrors the legs
                    // inward from the high x.
                    bars.Add(CreateUBar(start, end, legLength, spacing, barIndex, cover, new double[] { 0, 1, 0 },
                        geometry.Spacing / 2 - endCover, -geometry.Spacing / 2 + startCover, true));
                }
            }
        }

        /// <summary>
        /// For Style Low only, meshes the column shape's first curve with divisions Flags, Tag + 2,
        /// Flags, Tag + 2 and turns each mesh point into one stirrup in currentGroup, starting at
        /// slot 0. Other styles add no stirrups.
        /// </summary>
        private void ComputeStirrups(RebarShapes.RebarCurveSet shape, int barIndex, double cover)
        {
            double[] points = null;
            double[] normals = null;
            int count = 0;
            int[] divisions = new int[4];
            App.Levels.Level2 style = parameters.Style;

            if (style == App.Levels.Level2.Low)
            {
                divisions[0] = parameters.Flags;
                divisions[1] = parameters.Tag + 2;
                divisions[2] = parameters.Flags;
                divisions[3] = parameters.Tag + 2;

                count = meshBuilder.BuildSimpleMesh(ref points, ref normals, shape.Curves[0], divisions, steel.Snapshots[barIndex].Scale);
            }


            int i = 0;
            while (i < count)
            {
                DrawingElements.DrawingElementGroup stirrup = new DrawingElements.DrawingElementGroup();
                stirrup.Strategy = RunStates.RunState.Cancelled;
                stirrup.Mode = Toggles.ToggleState.Enabled;

                // Mesh points are numbered from 1, so point i + 1 lands in slot i, and count must
                // fit below the tie slots at 2 × (Flags + Tag).
                SetStirrupShape(stirrup, barIndex, cover, pointMath.GetPoint(normals, i + 1), pointMath.GetPoint(points, i + 1));
                currentGroup[i] = stirrup;

                i++;
            }
        }

        /// <summary>
        /// Only with Brush Failure: adds one bar derived from the column shape, swaps its Y and Z,
        /// and stores it in the next-to-last slot.
        /// </summary>
        private void ComputeLongitudinalBar(RebarShapes.RebarCurveSet shape, int barIndex,
            double startCover, double endCover, double[] direction, double[] range)
        {
            if (parameters.Brush == ResultStates.ResultState.Failure)
            {
                DrawingElements.DrawingElementGroup bar = CreateLongitudinalBar(shape, barIndex, startCover, endCover, direction, range);
                bar.Strategy = RunStates.RunState.Cancelled;
                SwapYZ(bar.Elements[0].Direction);
                SwapYZ(bar.Elements[0].Origin);

                currentGroup[currentGroup.Length - 2] = bar;
            }
        }

        /// <summary>
        /// Only with Brush Failure: for each stirrup whose first element has Intersection[1] equal
        /// to 1 within Tolerance, adds a tie in consecutive slots from 2 × (Flags + Tag). At most
        /// Tag ties fit before the longitudinal bar's slot.
        /// </summary>
        private void ComputeTieBars(RebarShapes.RebarCurveSet shape, int barIndex,
            double startCover, double endCover, double[] direction, double[] range)
        {
            int added = 0;
            int firstFree = 2 * (parameters.Flags + parameters.Tag);

            if (parameters.Brush == ResultStates.ResultState.Failure)
            {
                double[] tieRange = new double[2];
                range.CopyTo(tieRange, 0);

                for (int i = 0; i < firstFree; i++)
                {
                    DrawingElements.DrawingElementGroup stirrup = currentGroup[i] as DrawingElements.DrawingElementGroup;
                    if (stirrup != null)
                    {
                        if (Math.Abs(stirrup.Elements[0].Intersection[1] - 1) < Tolerance)
                        {
                            // Both range ends get the same x, so SetTieShape places the tie at
                            // that x plus half its size and half its OffsetY.
                            tieRange[0] = stirrup.Elements[0].Direction[0];
                            tieRange[1] = stirrup.Elements[0].Direction[0];
                            DrawingElements.DrawingElementGroup tie = CreateTieBar(shape, barIndex, startCover, endCover, direction, tieRange);
                            tie.Strategy = RunStates.RunState.Cancelled;

                            SwapYZ(tie.Elements[0].Direction);
                            SwapYZ(tie.Elements[0].Origin);


                            currentGroup[(firstFree + added)] = tie;

                            added++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a straight bar repeated along the distribution axis from startOffset to length -
        /// endOffset at the given spacing. length is taken before SetStraightShape, which only
        /// extends currentZone along the bar's own axis and so leaves the distribution length
        /// unchanged.
        /// </summary>
        private DrawingElements.DrawingElementGroup CreateDistributedBar(App.Channels.ChannelKind channel, double startOffset, double endOffset, double spacing, int barIndex, double cover, double[] normal, double level)
        {
            double length = 0.0;
            RunStates.RunState strategy;

            double[] direction;

            // Primary bars are distributed along y and tagged Running; Secondary bars along x and
            // tagged Paused.
            if (channel == App.Channels.ChannelKind.Primary)
            {
                length = currentZone[4] - currentZone[1];
                direction = new double[] { 0, 1, 0 };
                strategy = RunStates.RunState.Running;
            }
            else
            {
                length = currentZone[3] - currentZone[0];
                direction = new double[] { 1, 0, 0 };
                strategy = RunStates.RunState.Paused;
            }

            double[] array = new double[2];
            double[] array2 = new double[] { spacing };

            array[0] = startOffset;
            array[1] = length - endOffset;

            App.Models.ComputationState state = new App.Models.ComputationState();
            state.Strategy = strategy;
            state.Weights = new double[3];

            // Weights holds the distribution direction, along which SetOutline sweeps the bar.
            direction.CopyTo(state.Weights, 0);

            dimensionBuilder = new Dimensioning.DimensionBuilder(array, array2);
            state.DimensionSet = dimensionBuilder.Build();

            DrawingElements.DrawingElementGroup bar = new DrawingElements.DrawingElementGroup();
            bar.CopyFrom(state);
            SetStraightShape(bar, channel, barIndex, cover, normal, level);

            // SetOutline reads the shape element just added, so it must follow SetStraightShape.
            SetOutline(bar, length);

            return bar;
        }

        /// <summary>
        /// Same as CreateDistributedBar, except the strategy is always Cancelled.
        /// </summary>
        private DrawingElements.DrawingElementGroup CreateEdgeBar(App.Channels.ChannelKind channel, double startOffset, double endOffset, double spacing, int barIndex, double cover, double[] normal, double level)
        {
            double length = 0;

            double[] direction;
            double[] array2;
            if (channel == App.Channels.ChannelKind.Primary)
            {
                length = currentZone[4] - currentZone[1];
                direction = new double[] { 0, 1, 0 };
            }
            else
            {
                length = currentZone[3] - currentZone[0];
                direction = new double[] { 1, 0, 0 };
            }

            double[] array = new double[2];
            array2 = new double[] { spacing };

            array[0] = startOffset;
            array[1] = length - endOffset;

            App.Models.ComputationState state = new App.Models.ComputationState();
            state.Strategy = RunStates.RunState.Cancelled;
            state.Weights = new double[3];

            direction.CopyTo(state.Weights, 0);

            dimensionBuilder = new Dimensioning.DimensionBuilder(array, array2);
            state.DimensionSet = dimensionBuilder.Build();

            DrawingElements.DrawingElementGroup bar = new DrawingElements.DrawingElementGroup();
            bar.CopyFrom(state);
            SetStraightShape(bar, channel, barIndex, cover, normal, level);

            SetOutline(bar, length);

            return bar;
        }

        /// <summary>
        /// U-bar distributed along y from start to end with the Completed strategy.
        /// </summary>
        private DrawingElements.DrawingElementGroup CreateUBar(double start, double end, double legLength, double spacing, int barIndex, double cover, double[] normal, double firstLevel, double secondLevel, bool atEnd)
        {
            double[] direction = new double[3] { 0, 1, 0 };

            double[] array = new double[2];

            double[] array2 = new double[] { spacing };

            array[0] = start;
            array[1] = end;

            App.Models.ComputationState state = new App.Models.ComputationState();
            state.Strategy = RunStates.RunState.Completed;
            state.Weights = new double[3];

            direction.CopyTo(state.Weights, 0);

            dimensionBuilder = new Dimensioning.DimensionBuilder(array, array2);
            state.DimensionSet = dimensionBuilder.Build();

            DrawingElements.DrawingElementGroup bar = new DrawingElements.DrawingElementGroup();
            bar.CopyFrom(state);

            SetUShape(bar, barIndex, legLength, cover, normal, firstLevel, secondLevel, atEnd);

            bar.Mode = Toggles.ToggleState.Enabled;

            return bar;
        }

        /// <summary>
        /// Bar distributed along x from start to start + length at the given spacing, with the Idle
        /// strategy; its shape exists only in Alternate mode.
        /// </summary>
        private DrawingElements.DrawingElementGroup CreateAdditionalBar(double start, double length, double spacing, int barIndex, double startCover, double endCover, double[] direction, double[] position)
        {
            double[] axis = new double[3] { 1, 0, 0 };

            double[] array2 = new double[2];

            double[] array3 = new double[] { spacing };

            array2[0] = start;
            array2[1] = length + start;

            App.Models.ComputationState state = new App.Models.ComputationState();
            state.Strategy = RunStates.RunState.Idle;
            state.Weights = new double[3];

            axis.CopyTo(state.Weights, 0);

            dimensionBuilder = new Dimensioning.DimensionBuilder(array2, array3);
            state.DimensionSet = dimensionBuilder.Build();

            DrawingElements.DrawingElementGroup bar = new DrawingElements.DrawingElementGroup();
            bar.CopyFrom(state);
            SetAdditionalShape(bar, barIndex, startCover, endCover, direction, position);

            bar.Mode = Toggles.ToggleState.Enabled;
            return bar;
        }

        /// <summary>
        /// Column shape distributed along y from cover up to geometry.Length. The end is extended
        /// by BorderHeight unless BorderColor is Active, in which case it stops cover short.
        /// </summary>
        private RebarShapes.RebarCurveSet CreateColumnShape(double spacing, int barIndex, double startCover, double endCover, double cover, double[] direction, double[] range)
        {
            double[] axis = new double[] { 0, 1, 0 };

            double[] array2 = new double[2];
            double[] array3 = new double[] { spacing };

            array2[0] = cover;
            array2[1] = geometry.Length + ((parameters.BorderColor != LoadStatuses.LoadStatus.Active) ? parameters.BorderHeight : (-cover));

            App.Models.ComputationState state = new App.Models.ComputationState();

            state.Strategy = RunStates.RunState.Completed;
            state.Weights = new double[3];
            axis.CopyTo(state.Weights, 0);

            dimensionBuilder = new Dimensioning.DimensionBuilder(array2, array3);
            state.DimensionSet = dimensionBuilder.Build();

            RebarShapes.RebarCurveSet shape = new RebarShapes.RebarCurveSet();
            shape.CopyFrom(state);
            SetColumnShape(shape, barIndex, startCover, endCover, direction, range);
            shape.Mode = Toggles.ToggleState.Enabled;

            return shape;
        }

        /// <summary>
        /// The first dimension goes into a new array, so shrinking it by the bar size does not
        /// alter the column shape's own set.
        /// </summary>
        private DrawingElements.DrawingElementGroup CreateLongitudinalBar(RebarShapes.RebarCurveSet shape, int barIndex, double startCover, double endCover, double[] direction, double[] range)
        {
            App.Geometry2.Dimensions[] sizes = new App.Geometry2.Dimensions[1];
            DrawingElements.DrawingElementGroup bar = new DrawingElements.DrawingElementGroup();

            sizes[0].Height = ((App.Models.ComputationState)shape).DimensionSet[0].Height;
            sizes[0].Depth = ((App.Models.ComputationState)shape).DimensionSet[0].Depth;
            sizes[0].Width = ((App.Models.ComputationState)shape).DimensionSet[0].Width;
            sizes[0].Index = ((App.Models.ComputationState)shape).DimensionSet[0].Index;
            bar.CopyFrom(shape);

            bar.DimensionSet = sizes;
            bar.DimensionSet[0].Width = bar.DimensionSet[0].Width - steel.Snapshots[barIndex].Scale;
            bar.DimensionSet[0].Height = bar.DimensionSet[0].Height - steel.Snapshots[barIndex].Scale;
            SetLongitudinalShape(bar, barIndex, startCover, endCover, direction, range);

            bar.Mode = Toggles.ToggleState.Enabled;

            return bar;
        }

        /// <summary>
        /// Same as CreateLongitudinalBar, except the copied width and height grow by the bar size.
        /// </summary>
        private DrawingElements.DrawingElementGroup CreateTieBar(RebarShapes.RebarCurveSet shape, int barIndex, double startCover, double endCover, double[] direction, double[] range)
        {
            App.Geometry2.Dimensions[] sizes = new App.Geometry2.Dimensions[1];
            DrawingElements.DrawingElementGroup bar = new DrawingElements.DrawingElementGroup();

            sizes[0].Height = ((App.Models.ComputationState)shape).DimensionSet[0].Height;
            sizes[0].Depth = ((App.Models.ComputationState)shape).DimensionSet[0].Depth;
            sizes[0].Width = ((App.Models.ComputationState)shape).DimensionSet[0].Width;
            sizes[0].Index = ((App.Models.ComputationState)shape).DimensionSet[0].Index;
            bar.CopyFrom(shape);

            bar.DimensionSet = sizes;
            bar.DimensionSet[0].Width = bar.DimensionSet[0].Width + steel.Snapshots[barIndex].Scale;
            bar.DimensionSet[0].Height = bar.DimensionSet[0].Height + steel.Snapshots[barIndex].Scale;
            SetTieShape(bar, barIndex, startCover, endCover, direction, range);

            bar.Mode = Toggles.ToggleState.Enabled;

            return bar;
        }

        /// <summary>
        /// Writes a two-point straight bar at the given level, cut back by cover at both ends.
        /// Primary bars run in x along the zone's low y edge; Secondary bars run in y along its low
        /// x edge. Example: a Primary zone from x 0 to 100 with cover 2 gives a bar from 2 to 98.
        /// </summary>
        private void SetStraightShape(DrawingElements.DrawingElementGroup bar, App.Channels.ChannelKind channel, int barIndex, double cover, double[] normal, double level)
        {
            double[] axis;
            int corner = 0;
            double[] direction;
            int count;

            if (channel == App.Channels.ChannelKind.Primary)
            {
                // With PrimaryColor Inactive, a zone at the low x bound is extended outward by
                // LineSpacing plus cover in currentZone itself. When the second layer calls again,
                // the zone no longer lies on the bound and is not extended twice.
                if (parameters.PrimaryColor == LoadStatuses.LoadStatus.Inactive && Math.Abs(currentZone[0] - bounds[0]) < Tolerance)
                {
                    currentZone[0] = currentZone[0] - (parameters.LineSpacing + cover);
                }

                if (parameters.SecondaryColor == LoadStatuses.LoadStatus.Inactive && Math.Abs(currentZone[3] - bounds[3]) < Tolerance)
                {
                    currentZone[3] = currentZone[3] + (parameters.CellHeight + cover);
                }

                axis = new double[3] { 1, 0, 0 };

                direction = axis;
                corner = 3;
            }
            else
            {
                // Secondary bars extend the high y end by BorderHeight plus cover when BorderColor
                // is Inactive.
                if (parameters.BorderColor == LoadStatuses.LoadStatus.Inactive && Math.Abs(currentZone[4] - bounds[4]) < Tolerance)
                {
                    currentZone[4] = currentZone[4] + (parameters.BorderHeight + cover);
                }

                direction = new double[3] { 0, 1, 0 };
                corner = 0;
            }

            normal = vectorMath.Normalize(normal);

            double[] points = new double[6];
            double[] point = new double[3];
            pointMath.SetPoint(point, 1, currentZone[0], currentZone[1], level);
            point = vectorMath.Add(point, vectorMath.Scale(direction, 1 * cover));

            pointMath.CopyPoint(points, 1, point, 1);
            // corner picks the far point: 3 and 4 - 3 = 1 give (high x, low y) for Primary, and 0
            // and 4 give (low x, high y) for Secondary.
            pointMath.SetPoint(point, 1, currentZone[corner], currentZone[4 - corner], level);
            point = vectorMath.Add(point, vectorMath.Scale(direction, -1 * cover));

            pointMath.CopyPoint(points, 2, point, 1);
            count = points.Length / 3;
            bendingData = new BarBendingShapes.BarBendingData(points, normal, count, steel.Snapshots[barIndex].Rows, steel.Snapshots[barIndex].Columns, steel.Snapshots[barIndex].Scale, steel.Snapshots[barIndex].Title, steel.Snapshots[barIndex].OffsetX, steel.Snapshots[barIndex].OffsetY, barIndex);
            bar.Elements.Add(bendingData.GetShapeData());
            bar.Revision = barIndex;
        }

        /// <summary>
        /// Four points: a leg at firstLevel from legLength inside the zone end out to the end, then
        /// across to secondLevel, then back in by legLength. atEnd mirrors this at the high x.
        /// </summary>
        private void SetUShape(DrawingElements.DrawingElementGroup bar, int barIndex, double legLength, double cover, double[] normal, double firstLevel, double secondLevel, bool atEnd)
        {
            normal = vectorMath.Normalize(normal);
            double[] points = new double[12];
            double[] point = new double[3];

            if (!atEnd)
            {
                pointMath.SetPoint(point, 1, currentZone[0] + legLength, currentZone[1], firstLevel);
                pointMath.CopyPoint(points, 1, point, 1);
                pointMath.SetPoint(point, 1, currentZone[0], currentZone[1], firstLevel);
                pointMath.CopyPoint(points, 2, point, 1);
                pointMath.SetPoint(point, 1, currentZone[0], currentZone[1], secondLevel);
                pointMath.CopyPoint(points, 3, point, 1);
                pointMath.SetPoint(point, 1, currentZone[0] + legLength, currentZone[1], secondLevel);
                pointMath.CopyPoint(points, 4, point, 1);
            }
            else
            {
                pointMath.SetPoint(point, 1, currentZone[3] - legLength, currentZone[1], firstLevel);
                pointMath.CopyPoint(points, 1, point, 1);
                pointMath.SetPoint(point, 1, currentZone[3], currentZone[1], firstLevel);
                pointMath.CopyPoint(points, 2, point, 1);
                pointMath.SetPoint(point, 1, currentZone[3], currentZone[1], secondLevel);
                pointMath.CopyPoint(points, 3, point, 1);
                pointMath.SetPoint(point, 1, currentZone[3] - legLength, currentZone[1], secondLevel);
                pointMath.CopyPoint(points, 4, point, 1);
            }

            int count = points.Length / 3;
            bendingData = new BarBendingShapes.BarBendingData(points, normal, count, steel.Snapshots[barIndex].Rows, steel.Snapshots[barIndex].Columns, steel.Snapshots[barIndex].Scale, steel.Snapshots[barIndex].Title, steel.Snapshots[barIndex].OffsetX, steel.Snapshots[barIndex].OffsetY, barIndex);
            bar.Elements.Add(bendingData.GetShapeData());
            bar.Revision = barIndex;
        }

        /// <summary>
        /// Builds a two-point bar along z at the position's x and y, from startCover above -Spacing
        /// / 2 to endCover below Spacing / 2, only when Kind is Alternate; otherwise the bar gets
        /// no shape element.
        /// </summary>
        private void SetAdditionalShape(DrawingElements.DrawingElementGroup bar, int barIndex, double startCover, double endCover, double[] normal, double[] position)
        {
            double[] axis = new double[] { 0, 0, 1 };

            normal = vectorMath.Normalize(normal);

            if (parameters.Kind == App.Modes.ModeKind.Alternate)
            {
                double[] points = new double[6];
                double[] point = new double[3];
                pointMath.SetPoint(point, 1, position[0], position[1], -geometry.Spacing / 2);
                point = vectorMath.Add(point, vectorMath.Scale(axis, startCover));
                pointMath.CopyPoint(points, 1, point, 1);
                pointMath.SetPoint(point, 1, position[0], position[1], geometry.Spacing / 2);
                point = vectorMath.Add(point, vectorMath.Scale(axis, -endCover));
                pointMath.CopyPoint(points, 2, point, 1);
                int count = points.Length / 3;
                bendingData = new BarBendingShapes.BarBendingData(points, normal, count, steel.Snapshots[barIndex].Rows, steel.Snapshots[barIndex].Columns, steel.Snapshots[barIndex].Scale, steel.Snapshots[barIndex].Title, steel.Snapshots[barIndex].OffsetX, steel.Snapshots[barIndex].OffsetY, barIndex);
                bar.Elements.Add(bendingData.GetShapeData());
                bar.Revision = barIndex;
            }
        }

        /// <summary>
        /// For Style Low only: a four-point rectangle at z = bounds[1], spanning the range in x and
        /// the covered thickness in y. Callers swap Y and Z afterwards.
        /// </summary>
        private void SetColumnShape(RebarShapes.RebarCurveSet shape, int barIndex, double startCover, double endCover, double[] direction, double[] range)
        {
            if (parameters.Style == App.Levels.Level2.Low)
            {
                double[] points = new double[12];
                double[] point = new double[3];
                pointMath.SetPoint(point, 1, range[0], -geometry.Spacing / 2 + startCover, bounds[1]);
                pointMath.CopyPoint(points, 1, point, 1);
                pointMath.SetPoint(point, 1, range[0], geometry.Spacing / 2 - endCover, bounds[1]);
                pointMath.CopyPoint(points, 2, point, 1);
                pointMath.SetPoint(point, 1, range[1], geometry.Spacing / 2 - endCover, bounds[1]);
                pointMath.CopyPoint(points, 3, point, 1);
                pointMath.SetPoint(point, 1, range[1], -geometry.Spacing / 2 + startCover, bounds[1]);
                pointMath.CopyPoint(points, 4, point, 1);
                int count = points.Length / 3;

                shapeBuilder = new RebarShapes2.RebarShapeBuilder(points, count, true, steel.Snapshots[barIndex].Scale, steel.Snapshots[barIndex].Title, 0, steel.Snapshots[barIndex].OffsetX, steel.Snapshots[barIndex].OffsetY, steel.Snapshots[barIndex].Rows, steel.Snapshots[barIndex].Columns, barIndex);
                shape.Curves.Add(shapeBuilder.GetShapeData());
                ((App.Models.ComputationState)shape).Revision = barIndex;
            }
        }

        /// <summary>
        /// The mesh point's second coordinate becomes z, which matches the frame the column shape
        /// reaches after its Y/Z swap. The stirrup runs in y from cover above bounds[1] to
        /// BorderHeight past bounds[4], or to cover short of bounds[4] when BorderColor is Active.
        /// </summary>
        private void SetStirrupShape(DrawingElements.DrawingElementGroup bar, int barIndex, double cover, double[] normal, double[] position)
        {
            normal = vectorMath.Normalize(normal);

            double start = bounds[1] + cover;
            double end = bounds[4] + ((parameters.BorderColor != LoadStatuses.LoadStatus.Active) ? parameters.BorderHeight : (-cover));
            double[] points = new double[6];
            double[] point = new double[3];
            pointMath.SetPoint(point, 1, position[0], start, position[1]);
            pointMath.CopyPoint(points, 1, point, 1);
            pointMath.SetPoint(point, 1, position[0], end, position[1]);
            pointMath.CopyPoint(points, 2, point, 1);
            int count = points.Length / 3;

            bendingData = new BarBendingShapes.BarBendingData(points, normal, count, steel.Snapshots[barIndex].Rows, steel.Snapshots[barIndex].Columns, steel.Snapshots[barIndex].Scale, steel.Snapshots[barIndex].Title, steel.Snapshots[barIndex].OffsetX, steel.Snapshots[barIndex].OffsetY, barIndex);
            bar.Elements.Add(bendingData.GetShapeData());
            bar.Revision = barIndex;
        }

        private void SetLongitudinalShape(DrawingElements.DrawingElementGroup bar, int barIndex, double startCover, double endCover, double[] normal, double[] range)
        {
            normal = vectorMath.Normalize(normal);

            double[] points = new double[6];
            double[] point = new double[3];
            // Centres the bar between the covers, then moves it back by half its size plus half
            // its OffsetY; the range values are added to bounds[0].
            double offset = (-steel.Snapshots[barIndex].OffsetY / 2 - steel.Snapshots[barIndex].Scale / 2) + (startCover - endCover) / 2;
            pointMath.SetPoint(point, 1, bounds[0] + range[0], offset, bounds[1]);
            pointMath.CopyPoint(points, 1, point, 1);
            pointMath.SetPoint(point, 1, bounds[0] + range[1], offset, bounds[1]);
            pointMath.CopyPoint(points, 2, point, 1);
            int count = points.Length / 3;

            bendingData = new BarBendingShapes.BarBendingData(points, normal, count, steel.Snapshots[barIndex].Rows, steel.Snapshots[barIndex].Columns, steel.Snapshots[barIndex].Scale, steel.Snapshots[barIndex].Title, steel.Snapshots[barIndex].OffsetX, steel.Snapshots[barIndex].OffsetY, barIndex);
            bar.Elements.Add(bendingData.GetShapeData());
            bar.Revision = barIndex;
        }

        private void SetTieShape(DrawingElements.DrawingElementGroup bar, int barIndex, double startCover, double endCover, double[] normal, double[] range)
        {
            normal = vectorMath.Normalize(normal);
            double[] points = new double[6];
            double[] point = new double[3];
            double offset = steel.Snapshots[barIndex].OffsetY / 2 + steel.Snapshots[barIndex].Scale / 2;
            // x is the range midpoint plus half the bar size and half its OffsetY, added to
            // bounds[0]; the tie spans the covered thickness.
            double x = range[0] + (range[1] - range[0]) / 2 + offset;
            pointMath.SetPoint(point, 1, bounds[0] + x, -geometry.Spacing / 2 + startCover, bounds[1]);
            pointMath.CopyPoint(points, 1, point, 1);
            pointMath.SetPoint(point, 1, bounds[0] + x, geometry.Spacing / 2 - endCover, bounds[1]);
            pointMath.CopyPoint(points, 2, point, 1);
            int count = points.Length / 3;

            bendingData = new BarBendingShapes.BarBendingData(points, normal, count, steel.Snapshots[barIndex].Rows, steel.Snapshots[barIndex].Columns, steel.Snapshots[barIndex].Scale, steel.Snapshots[barIndex].Title, steel.Snapshots[barIndex].OffsetX, steel.Snapshots[barIndex].OffsetY, barIndex);
            bar.Elements.Add(bendingData.GetShapeData());
            bar.Revision = barIndex;
        }

        /// <summary>
        /// Gap from position up to the next line of the grid origin + k × spacing: zero on a line,
        /// and origin - position when position is at or before origin. Example: origin 10, spacing
        /// 20: position 25 gives 5, 30 gives 0 and 4 gives 6.
        /// </summary>
        private double StartRemainder(double origin, double position, double spacing)
        {
            double distance = position - origin;

            if (distance > 0.0)
            {
                // The tolerance treats a position a hair below a grid line as lying on it, leaving
                // only a tiny gap.
                int steps = (int)(distance / spacing + Tolerance);

                double covered = steps * spacing;

                if (covered < distance)
                {
                    covered += spacing;
                }
                return covered - distance;
            }

            return origin - position;
        }

        /// <summary>
        /// Distance from position back to the last grid line at or below it, and 0 when position is
        /// not past origin. Example: origin 10, spacing 20, position 95 gives 5. Just under a line,
        /// the tolerance can make the result slightly negative.
        /// </summary>
        private double EndRemainder(double origin, double position, double spacing)
        {
            double distance = position - origin;

            if (distance > 0.0)
            {
                int steps = (int)(distance / spacing + Tolerance);
                double covered = steps * spacing;

                return distance - covered;
            }
            return 0.0;
        }

        /// <summary>
        /// True when position is past origin but not an even number of steps from it, so odd steps
        /// and off-grid positions both give true. Example with spacing 20: a distance of 40 gives
        /// false, while 20 or 30 give true; at or before origin the result is false.
        /// </summary>
        private bool IsOddStep(double origin, double position, double spacing)
        {
            double distance = position - origin;

            if (distance > 0.0)
            {
                int steps = (int)(distance / spacing + Tolerance);
                steps /= 2;

                if (Math.Abs(steps * 2 * spacing - distance) > Tolerance)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds a four-point outline from the bar's first and last points plus both points swept
        /// by Weights × length, then marks the bar Enabled or Disabled through CheckOutline.
        /// Example: a bar from (2,0,z) to (98,0,z) with Weights (0,1,0) and length 50 gives corners
        /// at y 0 and y 50. States that are not drawing groups are left untouched.
        /// </summary>
        private void SetOutline(App.Models.ComputationState state, double length)
        {
            DrawingElements.DrawingElementGroup group = state as DrawingElements.DrawingElementGroup;
            double[] endShifted;
            double[] startShifted;

            if (group != null)
            {
                BarShapes.TrajectoryState trajectory = group.Elements[0];
                double[] origin = trajectory.Origin;
                // Points are packed triples, so the last point occupies the final three entries.
                int last = origin.Length - 1;

                double[] start, end;

                double[] array4 = new double[3];
                array4[0] = origin[0];
                array4[1] = origin[1];
                array4[2] = origin[2];

                start = array4;

                double[] array5 = new double[3];
                array5[0] = origin[last - 2];
                array5[1] = origin[last - 1];
                array5[2] = origin[last];

                end = array5;

                endShifted = vectorMath.Add(end, vectorMath.Scale(group.Weights, length));
                startShifted = vectorMath.Add(start, vectorMath.Scale(group.Weights, length));

                group.Values = new double[12];
                pointMath.SetPoint(group.Values, 1, start[0], start[1], start[2]);
                pointMath.SetPoint(group.Values, 2, end[0], end[1], end[2]);
                pointMath.SetPoint(group.Values, 3, endShifted[0], endShifted[1], endShifted[2]);
                pointMath.SetPoint(group.Values, 4, startShifted[0], startShifted[1], startShifted[2]);

                group.Mode = CheckOutline(group.Values);
            }
        }

        /// <summary>
        /// Returns the indices of sections whose x, taken at the zone's mid y, falls inside the
        /// zone rectangle. It reads result.sections, so ComputeSections must have run.
        /// </summary>
        private List<int> FindSections(double[] zone)
        {
            List<int> list = new List<int>();
            double[] outline = new double[12];

            outline[0] = zone[0];
            outline[1] = zone[1];
            outline[2] = zone[2];

            outline[3] = zone[0];
            outline[4] = zone[4];
            outline[5] = zone[2];

            outline[6] = zone[3];
            outline[7] = zone[4];
            outline[8] = zone[2];

            outline[9] = zone[3];
            outline[10] = zone[1];
            outline[11] = zone[2];

            double y = zone[1] + (zone[4] - zone[1]) / 2;

            for (int i = 0; i < result.sections.Count; i++)
            {
                double[] point = new double[]
                {
                    result.sections[i].Value,
                    y,
                    zone[2]
                };

                if (App.Geometry.GeometryMath.IsPointInPolygon(outline, point))
                {
                    list.Add(i);
                }
            }

            return list;
        }

        /// <summary>
        /// Returns the indices of openings whose contour contains the point at this x and the
        /// opening's own mid y; a null segment array gives an empty list.
        /// </summary>
        private List<int> FindOpenings(double position)
        {
            List<int> list = new List<int>();

            if (geometry.Segments != null)
            {
                for (int i = 0; i < geometry.Segments.Length; i++)
                {
                    double[] opening = App.Geometry.GeometryMath.BoundingBox(geometry.Segments[i]);

                    double[] point = new double[]
                    {
                        position,
                        opening[1] + ( opening[4] - opening[1]) /2,
                        opening[2]
                    };

                    if (App.Geometry.GeometryMath.IsPointInPolygon(geometry.Segments[i], point))
                    {
                        list.Add(i);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Swaps y and z of every packed point in place.
        /// </summary>
        private void SwapYZ(double[] points)
        {
            double[] v1 = new double[3];

            for (int i = 0; i < points.Length / 3; i++)
            {
                v1 = pointMath.GetPoint(points, i + 1);
                double tmp = v1[1];
                v1[1] = v1[2];
                v1[2] = tmp;
                pointMath.SetPoint(points, i + 1, v1[0], v1[1], v1[2]);
            }
        }

        /// <summary>
        /// Returns Disabled if any two edges sharing no endpoint pass the closest-points test, or
        /// if the edges at any corner are not perpendicular within Tolerance, parallel ones
        /// included. A null outline gives Enabled, and a plain rectangle, with a dot product of 0
        /// at every corner, stays Enabled.
        /// </summary>
        private Toggles.ToggleState CheckOutline(double[] outline)
        {
            if (outline != null)
            {
                for (int i = 0; i < outline.Length / 3; i++)
                {
                    int next = i == outline.Length / 3 - 1 ? 0 : i + 1;
                    int previous = i == 0 ? outline.Length / 3 - 1 : i - 1;
                    double[] closest;

                    for (int j = 0; j < outline.Length / 3; j++)
                    {
                        int nextJ = j == outline.Length / 3 - 1 ? 0 : j + 1;

                        // Edge pairs sharing an endpoint are skipped, so neighbouring edges are
                        // never tested against each other.
                        if (!App.Geometry.GeometryMath.PointsEqual(pointMath.GetPoint(outline, i + 1), pointMath.GetPoint(outline, j + 1)) &&
                            !App.Geometry.GeometryMath.PointsEqual(pointMath.GetPoint(outline, next + 1), pointMath.GetPoint(outline, j + 1)) &&
                            !App.Geometry.GeometryMath.PointsEqual(pointMath.GetPoint(outline, i + 1), pointMath.GetPoint(outline, nextJ + 1)) &&
                            !App.Geometry.GeometryMath.PointsEqual(pointMath.GetPoint(outline, next + 1), pointMath.GetPoint(outline, nextJ + 1)))
                        {
                            if (App.Geometry.GeometryMath.ClosestPointsBetweenSegments(pointMath.GetPoint(outline, i + 1), pointMath.GetPoint(outline, next + 1), pointMath.GetPoint(outline, j + 1), pointMath.GetPoint(outline, nextJ + 1), true, out closest))
                            {
                                return Toggles.ToggleState.Disabled;
                            }
                        }

                    }

                    double[] forwardEdge = App.Geometry.GeometryMath.Subtract(pointMath.GetPoint(outline, next + 1), pointMath.GetPoint(outline, i + 1));

                    double[] backwardEdge = App.Geometry.GeometryMath.Subtract(pointMath.GetPoint(outline, i + 1), pointMath.GetPoint(outline, previous + 1));

                    forwardEdge = App.Geometry.GeometryMath.Normalize(forwardEdge);
                    backwardEdge = App.Geometry.GeometryMath.Normalize(backwardEdge);

                    // A zero-length edge borrows its neighbour's direction.
                    if (App.Geometry.GeometryMath.Length(forwardEdge) == 0)
                    {
                        forwardEdge = backwardEdge;
                    }

                    if (App.Geometry.GeometryMath.Length(backwardEdge) == 0)
                    {
                        backwardEdge = forwardEdge;
                    }

                    // Parallel edges (|dot| near 1) and any other non-zero angle both disable the
                    // outline; only |dot| within Tolerance of 0 passes.
                    if (Math.Abs(Math.Abs(App.Geometry.GeometryMath.DotProduct(forwardEdge, backwardEdge)) - 1) > Tolerance)
                    {
                        if (Math.Abs(App.Geometry.GeometryMath.DotProduct(forwardEdge, backwardEdge)) > Tolerance)
                        {
                            return Toggles.ToggleState.Disabled;
                        }
                    }
                    else
                    {
                        return Toggles.ToggleState.Disabled;
                    }
                }
            }

            return Toggles.ToggleState.Enabled;
        }

        /// <summary>
        /// Returns low, high y pairs facing the zone's high x side: the whole box height when the
        /// zone ends at bounds[3], otherwise the y span of each opening that starts exactly where
        /// the zone ends.
        /// </summary>
        private List<double> GetEdgeRanges(double[] zone)
        {
            List<double> list = new List<double>();

            if (Math.Abs(zone[3] - bounds[3]) < Tolerance)
            {
                list.Add(bounds[1]);
                list.Add(bounds[4]);
            }
            else
            {
                for (int i = 0; i < geometry.Segments.Length; i++)
                {
                    double[] opening = App.Geometry.GeometryMath.BoundingBox(geometry.Segments[i]);
                    if (Math.Abs(opening[0] - zone[3]) < Tolerance)
                    {
                        list.Add(opening[1]);
                        list.Add(opening[4]);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// True if value lies within any low, high pair, ends included within Tolerance; an odd
        /// trailing value is ignored.
        /// </summary>
        private bool IsInRanges(List<double> ranges, double value)
        {
            for (int i = 0; i < ranges.Count - 1; i += 2)
            {
                int index = i + 1;
                if ((ranges[i] < value || Math.Abs(ranges[i] - value) < Tolerance) && (ranges[index] > value || Math.Abs(ranges[index] - value) < Tolerance))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Checks each opening against the zone. An opening on the zone's top edge pulls that edge
        /// down by offset, and one on its bottom edge pushes the bottom up; an opening beside the
        /// zone with a flush bottom or top moves that zone edge outward instead. zone[1] and
        /// zone[4] each move at most once. Example: zone y 0 to 40 under an opening at 40, offset
        /// 3.5, ends at 36.5.
        /// </summary>
        private void AdjustHorizontalZone(double[] zone, double offset)
        {
            double[] point = new double[3];
            double[] segmentStart = new double[3];
            double[] segmentEnd = new double[3];
            bool reducMax = false;
            bool reducMin = false;

            for (int i = 0; i < geometry.Segments.Length; i++)
            {
                double[] opening = App.Geometry.GeometryMath.BoundingBox(geometry.Segments[i]);

                // Tests the opening's bottom midpoint against the zone's top edge.
                point[0] = opening[0] + (opening[3] - opening[0]) / 2;
                point[1] = opening[1];
                point[2] = opening[2];

                segmentStart[0] = zone[0];
                segmentStart[1] = zone[4];
                segmentStart[2] = zone[2];

                segmentEnd[0] = zone[3];
                segmentEnd[1] = zone[4];
                segmentEnd[2] = zone[2];

                if (App.Geometry.GeometryMath.IsPointOnSegment(segmentStart, segmentEnd, point) && !reducMin)
                {
                    zone[4] -= offset;
                    reducMin = true;
                }

                // Tests the opening's top midpoint against the zone's bottom edge.
                point[0] = opening[0] + (opening[3] - opening[0]) / 2;
                point[1] = opening[4];
                point[2] = opening[2];

                segmentStart[0] = zone[0];
                segmentStart[1] = zone[1];
                segmentStart[2] = zone[2];

                segmentEnd[0] = zone[3];
                segmentEnd[1] = zone[1];
                segmentEnd[2] = zone[2];

                if (App.Geometry.GeometryMath.IsPointOnSegment(segmentStart, segmentEnd, point) && !reducMax)
                {
                    zone[1] += offset;
                    reducMax = true;
                }

                segmentStart[0] = opening[0];
                segmentStart[1] = zone[1];
                segmentStart[2] = zone[2];

                segmentEnd[0] = opening[0];
                segmentEnd[1] = zone[4];
                segmentEnd[2] = zone[2];

                // The zone's high-x mid-edge lies on the line x = opening[0] only when zone[3]
                // equals opening[0], because the segment spans the zone's own y range.
                point[0] = zone[3];
                point[1] = zone[1] + (zone[4] - zone[1]) / 2;
                point[2] = zone[2];

                if (App.Geometry.GeometryMath.IsPointOnSegment(segmentStart, segmentEnd, point))
                {
                    if (!reducMax)
                    {
                        if (Math.Abs(zone[1] - opening[1]) < Tolerance)
                        {
                            zone[1] -= offset;
                            reducMax = true;
                        }
                    }

                    if (!reducMin)
                    {
                        if (Math.Abs(zone[4] - opening[4]) < Tolerance)
                        {
                            zone[4] += offset;
                            reducMin = true;
                        }
                    }
                }


                // Same test for an opening on the zone's low x side.
                segmentStart[0] = opening[3];
                segmentStart[1] = zone[1];
                segmentStart[2] = zone[2];

                segmentEnd[0] = opening[3];
                segmentEnd[1] = zone[4];
                segmentEnd[2] = zone[2];

                point[0] = zone[0];
                point[1] = zone[1] + (zone[4] - zone[1]) / 2;
                point[2] = zone[2];

                if (App.Geometry.GeometryMath.IsPointOnSegment(segmentStart, segmentEnd, point))
                {
                    if (!reducMax)
                    {
                        if (Math.Abs(zone[1] - opening[1]) < Tolerance)
                        {
                            zone[1] -= offset;
                            reducMax = true;
                        }
                    }

                    if (!reducMin)
                    {
                        if (Math.Abs(zone[4] - opening[4]) < Tolerance)
                        {
                            zone[4] += offset;
                            reducMin = true;
                        }
                    }
                }

                // Stops early once both y edges have moved.
                if (reducMax)
                {
                    if (reducMin)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Transposed form of the horizontal rule. An opening beside the zone pulls the facing x
        /// edge in by offset, and an opening directly above or below with a flush low or high x
        /// pushes that zone edge outward. zone[0] and zone[3] each move at most once.
        /// </summary>
        private void AdjustVerticalZone(double[] zone, double offset)
        {
            double[] point = new double[3];
            double[] segmentStart = new double[3];
            double[] segmentEnd = new double[3];
            bool reducMax = false;
            bool reducMin = false;

            for (int i = 0; i < geometry.Segments.Length; i++)
            {
                double[] opening = App.Geometry.GeometryMath.BoundingBox(geometry.Segments[i]);

                // Tests the zone's top midpoint against the opening's bottom edge, which hits when
                // the zone sits directly under the opening.
                point[0] = zone[0] + (zone[3] - zone[0]) / 2;
                point[1] = zone[4];
                point[2] = zone[2];

                segmentStart[0] = opening[0];
                segmentStart[1] = opening[1];
                segmentStart[2] = opening[2];

                segmentEnd[0] = opening[3];
                segmentEnd[1] = opening[1];
                segmentEnd[2] = opening[2];

                if (App.Geometry.GeometryMath.IsPointOnSegment(segmentStart, segmentEnd, point))
                {
                    if (!reducMin)
                    {
                        if (Math.Abs(zone[0] - opening[0]) < Tolerance)
                        {
                            zone[0] -= offset;
                            reducMin = true;
                        }
                    }

                    if (!reducMax)
                    {
                        if (Math.Abs(zone[3] - opening[3]) < Tolerance)
                        {
                            zone[3] += offset;
                            reducMax = true;
                        }
                    }
                }

                // Tests the zone's bottom midpoint against the opening's top edge, which hits when
                // the zone sits directly above the opening.
                point[0] = zone[0] + (zone[3] - zone[0]) / 2;
                point[1] = zone[1];
                point[2] = zone[2];

                segmentStart[0] = opening[0];
                segmentStart[1] = opening[4];
                segmentStart[2] = opening[2];

                segmentEnd[0] = opening[3];
                segmentEnd[1] = opening[4];
                segmentEnd[2] = opening[2];

                if (App.Geometry.GeometryMath.IsPointOnSegment(segmentStart, segmentEnd, point))
                {
                    if (!reducMin)
                    {
                        if (Math.Abs(zone[0] - opening[0]) < Tolerance)
                        {
                            zone[0] -= offset;
                            reducMin = true;
                        }
                    }

                    if (!reducMax)
                    {
                        if (Math.Abs(zone[3] - opening[3]) < Tolerance)
                        {
                            zone[3] += offset;
                            reducMax = true;
                        }
                    }
                }

                // A hit means the opening's left mid-edge lies on the zone's high x line, so the
                // opening starts where the zone ends and the zone's high x pulls back.
                point[0] = opening[0];
                point[1] = opening[1] + (opening[4] - opening[1]) / 2;
                point[2] = opening[2];

                segmentStart[0] = zone[3];
                segmentStart[1] = zone[1];
                segmentStart[2] = zone[2];

                segmentEnd[0] = zone[3];
                segmentEnd[1] = zone[4];
                segmentEnd[2] = zone[2];

                if (App.Geometry.GeometryMath.IsPointOnSegment(segmentStart, segmentEnd, point) && !reducMax)
                {
                    zone[3] -= offset;
                    reducMax = true;
                }

                // Same test for an opening ending where the zone starts, which pushes the zone's
                // low x in.
                point[0] = opening[3];
                point[1] = opening[1] + (opening[4] - opening[1]) / 2;
                point[2] = opening[2];

                segmentStart[0] = zone[0];
                segmentStart[1] = zone[1];
                segmentStart[2] = zone[2];

                segmentEnd[0] = zone[0];
                segmentEnd[1] = zone[4];
                segmentEnd[2] = zone[2];

                if (App.Geometry.GeometryMath.IsPointOnSegment(segmentStart, segmentEnd, point) && !reducMin)
                {
                    zone[0] += offset;
                    reducMin = true;
                }

                if (reducMin)
                {
                    if (reducMax)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Snapshot of a zone for the end bars: a copy of its six values, with Offset as the head
        /// gap before the first grid line and spanLength as the tail gap after the last.
        /// </summary>
        private class SpanSlice
        {
            private double[] values;

            public double Offset;

            public double spanLength;

            public SpanSlice()
            {
                this.values = new double[6];
            }

            /// <summary>
            /// Returns the internal array itself, so callers that copy into it change the slice.
            /// </summary>
            public double[] GetValues()
            {
                return this.values;
            }

            public void SetValues(double[] source)
            {
                source.CopyTo(this.values, 0);
            }
        }
    }

}
