/*
 * Builds the reinforcement layout of a footing cross-section from its geometry, bar settings and
 * section catalog. Analyze runs a fixed sequence. It reads the origin, then builds the main bar,
 * the contour polyline and the starter bars. Next it computes their spacing distributions along
 * the length, and finally it builds layer, inner and transverse bars as straight segments in Z.
 * Every step writes into one shared AnalysisResult, and later steps read earlier output, so the
 * contour must exist before layer bars or pedestal transverse bars are built. Bar properties are
 * looked up by index in the section catalog's Records throughout.
 */
using FootingReinforcement;

namespace Analysis
{
    class ColumnAnalyzer
    {
        /// <summary>
        /// Stores the inputs only; nothing is computed until Analyze is called.
        /// </summary>
        public ColumnAnalyzer(FootingGeometry.Geometry2 geom, ColumnModels.Column[] column, BarModels.BarParam reinf, SteelModels.SectionCatalog steel)
        {
            geometry = geom;
            columns = column;
            reinforcement = reinf;
            sections = steel;
        }

        public ReinforcementModels.AnalysisResult Analyze()
        {
            // A fresh result is made on each call, and every Build and Distribute step below fills
            // fields of this object.
            result = new ReinforcementModels.AnalysisResult();
            // Reads point 1 of the origin array; the interpolator addresses flat x,y,z arrays by
            // 1-based point index, as the SetPoint(..., index + 1, ...) calls below show.
            originX = interpolator.GetX(geometry.Origin, 1);
            originY = interpolator.GetY(geometry.Origin, 1);
            originZ = interpolator.GetZ(geometry.Origin, 1);
            // Order matters: the Distribute steps skip any bar group whose array is still null,
            // and BuildLayerBars and the pedestal path of BuildTransverseBars read
            // result.Contours[0], which BuildContour produces.
            BuildMainBar();
            BuildContour();
            BuildStarterBars();
            DistributeMainBars();
            DistributeContour();
            DistributeStarterBars();
            BuildLayerBars();
            BuildTransverseBars();
            return result;
        }

        /// <summary>
        /// Lays out bars across the width at a fixed spacing and returns their points and
        /// directions as flat triples. Only the first point group from ArcGeometry is used: bars
        /// start at originX + Start and step by Spacing, so Start 50, Spacing 200 and Count 3 give
        /// x = 50, 250, 450.
        /// </summary>
        void DistributeBars(out double[] positions, out double[] directions, double cover, double spacing)
        {
            Solver vectors = solver;
            double[] span = vectors.Subtract(new double[] { originX, originY, originZ }, new double[] { originX + geometry.Width, originY, originZ });
            double length = solver.Length(span);
            // A single zone runs from the cover to the span length minus the cover, so the bars
            // stay inside both side faces.
            double[] zones = { cover, length - cover };
            double[] spacings = { spacing };
            ArcGeometry distribution = new ArcGeometry(zones, spacings);
            Point[] points = distribution.GetPoints();

            positions = new double[3 * points[0].Count];
            directions = new double[3 * points[0].Count];
            double startX = originX + points[0].Start;
            // Bars sit on top of the main bar: cover, plus the main bar's full thickness, plus
            // half the transverse bar's thickness to reach its centre.
            double barY = originY + reinforcement.Cover + sections.Records[reinforcement.MainBarIndex].Thickness + 0.5 * sections.Records[reinforcement.TransverseBarIndex].Thickness;
            for (int index = 0; index < points[0].Count; index++)
            {
                interpolator.SetPoint(positions, index + 1, startX + index * points[0].Spacing, barY, originZ);
                interpolator.SetPoint(directions, index + 1, 0, 1, 0);
            }
        }

        /// <summary>
        /// Builds straight transverse bars along Z; the stirrup style has none.
        /// </summary>
        void BuildTransverseBars()
        {
            if (reinforcement.Style == BarStyle.Stirrup)
            {
                return;
            }

            // Centre-line cover for the transverse bars, for example cover 50 and transverse
            // thickness 12 give 56. When the main bar section has a nonzero bar count or diameter,
            // its thickness and half its Count are added, so thickness 16 and Count 0 raise it to
            // 72.
            double cover = reinforcement.Cover + 0.5 * sections.Records[reinforcement.TransverseBarIndex].Thickness;
            if (sections.Records[reinforcement.MainBarIndex].BarCount != 0 || sections.Records[reinforcement.MainBarIndex].BarDiameter != 0)
            {
                cover += sections.Records[reinforcement.MainBarIndex].Thickness + 0.5 * sections.Records[reinforcement.MainBarIndex].Count;
            }
            double[] positions, directions;
            DistributeBars(out positions, out directions, cover, reinforcement.TransverseSpacing);
            // With a pedestal, bars that would pass through the contour's X range are dropped.
            if (reinforcement.Style == BarStyle.Pedestal)
            {
                RemoveBarsInsideContour(ref positions, ref directions, sections.Records[reinforcement.TransverseBarIndex].Thickness);
            }
            // Bars run from the transverse start offset to the geometry length less the transverse
            // end offset.
            CreateStraightBars(ref result.TransverseBars, positions, directions, reinforcement.TransverseBarIndex, reinforcement.TransverseStartOffset, geometry.Length - reinforcement.TransverseEndOffset);
            result.TransverseBarCount = result.TransverseBars.Length;
        }

        /// <summary>
        /// Keeps only bars whose X lies outside the contour's X range, widened on each side by half
        /// the contour diameter plus half this bar's diameter. Survivors are compacted to the front
        /// in their original order, and both arrays are truncated to that count. Example: contour X
        /// 300 to 700, contour diameter 10 and bar diameter 12 give limits 289 and 711, so a bar at
        /// 250 stays and one at 500 is removed.
        /// </summary>
        void RemoveBarsInsideContour(ref double[] positions, ref double[] directions, double diameter)
        {
            if (reinforcement.Style == BarStyle.None)
            {
                return;
            }
            double minX = interpolator.MinX(result.Contours[0].Points) - 0.5 * (result.Contours[0].Diameter + diameter);
            double maxX = interpolator.MaxX(result.Contours[0].Points) + 0.5 * (result.Contours[0].Diameter + diameter);
            int kept = 0;
            for (int index = 0; index < positions.Length / 3; index++)
            {
                double x = interpolator.GetX(positions, index + 1);
                if (x < minX || x > maxX)
                {
                    // Copying is needed only once a bar has been dropped; until then kept equals
                    // index.
                    if (index != kept)
                    {
                        interpolator.CopyPoint(positions, kept + 1, positions, index + 1);
                        interpolator.CopyPoint(directions, kept + 1, directions, index + 1);
                    }
                    kept++;
                }
            }
            positions = interpolator.Truncate(positions, kept);
            directions = interpolator.Truncate(directions, kept);
        }

        /// <summary>
        /// Generates layer and inner bars from the contour through the load solver and turns them
        /// into straight bars along Z. Of the generated groups, index 0 becomes the layer bars and
        /// index 2 the inner bars.
        /// </summary>
        void BuildLayerBars()
        {
            if (reinforcement.Style == BarStyle.None)
            {
                return;
            }

            double[][] positions = null;
            double[][] directions = null;
            double[][] extraPositions = null;
            double[][] extraDirections = null;

            // Passed as value pairs: the layer bar count in X, then in Y, each followed by 2.
            int[] counts = new int[]
            {
                reinforcement.LayerBarCountX, 2,
                reinforcement.LayerBarCountY, 2
            };

            loadSolver.GenerateBars(ref positions, ref directions, ref extraPositions, ref extraDirections, result.Contours[0], counts, sections.Records[reinforcement.LayerBarIndex].Thickness);

            // Moves each inner bar along its direction (into the section) by half the thickness
            // difference, so it lies against the contour bar as the layer bars do.
            double shift = 0.5 * (sections.Records[reinforcement.InnerBarIndex].Thickness - sections.Records[reinforcement.LayerBarIndex].Thickness);
            for (int index = 0; index < positions[2].Length / 3; index++)
            {
                // Writes the shifted point, the point plus its direction scaled by shift, back
                // over the same index.
                interpolator.CopyPoint(positions[2], index + 1, solver.Add(interpolator.GetPoint(positions[2], index + 1), solver.Scale(interpolator.GetPoint(directions[2], index + 1), shift)), 1);
            }

            CreateStraightBars(ref result.LayerBars, positions[0], directions[0], reinforcement.LayerBarIndex, reinforcement.LayerStartOffset, geometry.Length - reinforcement.LayerEndOffset);
            result.LayerBarCount = result.LayerBars.Length;
            // Inner bars take their Z extent from the transverse offsets, not the layer offsets.
            CreateStraightBars(ref result.InnerBars, positions[2], directions[2], reinforcement.InnerBarIndex, reinforcement.TransverseStartOffset, geometry.Length - reinforcement.TransverseEndOffset);
            result.InnerBarCount = result.InnerBars.Length;
        }

        /// <summary>
        /// Replaces bars with one layout per input point. Each is a two-point segment at that
        /// point's X and Y from startZ to endZ, using the point's direction and the catalog
        /// properties at sectionIndex. An empty positions array yields an empty bars array.
        /// </summary>
        void CreateStraightBars(ref BarData.BarLayout[] bars, double[] positions, double[] directions, int sectionIndex, double startZ, double endZ)
        {
            bars = new BarData.BarLayout[positions.Length / 3];
            double[] ends = new double[6];
            for (int index = 0; index < bars.Length; index++) {

                interpolator.SetPoint(ends, 1, interpolator.GetX(positions, index + 1), interpolator.GetY(positions, index + 1), startZ);
                interpolator.SetPoint(ends, 2, interpolator.GetX(positions, index + 1), interpolator.GetY(positions, index + 1), endZ);

                elementFactory = new ElementFactory(ends, interpolator.GetPoint(directions, index + 1), 2,
                            sections.Records[sectionIndex].BarCount,
                            sections.Records[sectionIndex].BarDiameter,
                            sections.Records[sectionIndex].Thickness,
                            sections.Records[sectionIndex].Offset,
                            sections.Records[sectionIndex].Spacing,
                            sections.Records[sectionIndex].Count,
                            sectionIndex);
                bars[index] = elementFactory.Create();
            }
        }

        /// <summary>
        /// Builds a single four-corner contour around the section and stores it as
        /// result.Contours[0]; the corners go top-left, top-right, bottom-right, bottom-left.
        /// </summary>
        void BuildContour()
        {
            if (reinforcement.Style == BarStyle.None)
            {
                return;
            }

            double[] corners = new double[12];
            int sectionIndex = reinforcement.ContourBarIndex;
            double bottom = originY;
            // Pedestal: the top edge sits at footing height plus pedestal height and spans the
            // column width from the column offset. The bottom is raised by the main bar thickness
            // and lowered by the contour bar thickness.
            if (reinforcement.Style == BarStyle.Pedestal)
            {
                interpolator.SetPoint(corners, 1, originX + geometry.ColumnOffset, originY + geometry.Height + geometry.PedestalHeight, originZ);
                interpolator.SetPoint(corners, 2, interpolator.GetX(corners, 1) + geometry.ColumnWidth, interpolator.GetY(corners, 1), originZ);
                bottom += sections.Records[reinforcement.MainBarIndex].Thickness;
                bottom -= sections.Records[reinforcement.ContourBarIndex].Thickness;
            }
            else if (reinforcement.Style == BarStyle.Stirrup)
            {
                // Stirrup: the top edge runs across the full footing width at footing height, and
                // the bottom stays at originY.
                interpolator.SetPoint(corners, 1, originX, originY + geometry.Height, originZ);
                interpolator.SetPoint(corners, 2, interpolator.GetX(corners, 1) + geometry.Width, interpolator.GetY(corners, 1), originZ);
            }
            interpolator.SetPoint(corners, 3, interpolator.GetX(corners, 2), bottom, originZ);
            interpolator.SetPoint(corners, 4, interpolator.GetX(corners, 1), bottom, originZ);

            // Thickness, offset, spacing, count and bar settings come from the contour bar's
            // catalog record; the cover comes from the reinforcement settings.
            polylineBuilder = new PolylineBuilder(corners, corners.Length / 3, true,
                        sections.Records[sectionIndex].Thickness,
                        sections.Records[sectionIndex].Offset,
                        reinforcement.Cover,
                        sections.Records[sectionIndex].Spacing,
                        sections.Records[sectionIndex].Count,
                        sections.Records[sectionIndex].BarCount,
                        sections.Records[sectionIndex].BarDiameter,
                        sectionIndex);
            result.Contours = new Layer[1];
            result.Contours[0] = polylineBuilder.Build();
        }

        /// <summary>
        /// Builds one main bar across the bottom, running from right to left; it is skipped for the
        /// stirrup style.
        /// </summary>
        void BuildMainBar()
        {
            if (reinforcement.Style == BarStyle.Stirrup)
            {
                return;
            }
            double[] ends = new double[6];
            int sectionIndex = reinforcement.MainBarIndex;

            // Centre-line inset from the bottom and from both sides. Example: width 1000, cover 50
            // and thickness 16 give an offset of 58, so the bar runs from x = 942 to x = 58 at y =
            // originY + 58.
            double offset = reinforcement.Cover + 0.5 * sections.Records[sectionIndex].Thickness;
            interpolator.SetPoint(ends, 1, originX + geometry.Width - offset, originY + offset, originZ);
            interpolator.SetPoint(ends, 2, originX + offset, originY + offset, originZ);

            elementFactory = new ElementFactory(ends, new double[] { 0, 1, 0 }, ends.Length / 3,
                        sections.Records[sectionIndex].BarCount,
                        sections.Records[sectionIndex].BarDiameter,
                        sections.Records[sectionIndex].Thickness,
                        sections.Records[sectionIndex].Offset,
                        sections.Records[sectionIndex].Spacing,
                        sections.Records[sectionIndex].Count,
                        sectionIndex);

            result.MainBars = new BarData.BarLayout[1];
            result.MainBars[0] = elementFactory.Create();
        }

        /// <summary>
        /// Builds starter bars that rise from near the bottom to above the column top. In Split
        /// mode the first bar is a three-point L; otherwise it has four points, forming a U across
        /// the column width.
        /// </summary>
        void BuildStarterBars()
        {
            if (!reinforcement.HasStarterBars)
            {
                return;
            }

            int sectionIndex = reinforcement.StarterBarIndex;
            double cover = reinforcement.Cover + 0.5 * sections.Records[sectionIndex].Thickness;
            // Start and end offsets are measured to the bar centre. Example: column offset 200,
            // width 400, starter offset 40 and thickness 20 put the first leg at x = originX +
            // 250; an end offset of 40 puts the far leg at originX + 550.
            double startOffset = reinforcement.StarterOffset + 0.5 * sections.Records[sectionIndex].Thickness;
            double endOffset = reinforcement.StarterEndOffset + 0.5 * sections.Records[sectionIndex].Thickness;
            double[] firstDirection = { 1, 0, 0 };
            double[] secondDirection = { 0, 1, 0 };

            int pointCount = reinforcement.StarterMode == BarArrangements.AnalysisMode.Split ? 3 : 4;

            double[] points = new double[pointCount * 3];

            // Base level: the main bar thickness minus the starter thickness above the origin,
            // matching the pedestal contour's bottom.
            double baseY = originY;
            baseY += sections.Records[reinforcement.MainBarIndex].Thickness;
            baseY -= sections.Records[reinforcement.StarterBarIndex].Thickness;

            // Top of the first leg: footing height, pedestal height and starter length above the
            // base level.
            interpolator.SetPoint(points, 1, originX + geometry.ColumnOffset + startOffset, baseY + geometry.Height + geometry.PedestalHeight + reinforcement.StarterLength, originZ);
            interpolator.SetPoint(points, 2, interpolator.GetX(points, 1), baseY + cover, originZ);
            if (pointCount == 3)
            {
                // Split: a horizontal leg of StarterLegLength in +X along the bottom.
                interpolator.SetPoint(points, 3, interpolator.GetX(points, 1) + reinforcement.StarterLegLength, interpolator.GetY(points, 2), originZ);
            }
            else
            {
                // U: across to the far column face, then back up to the top level, with the second
                // direction turned to (-1, 0, 0).
                interpolator.SetPoint(points, 3, originX + geometry.ColumnOffset + geometry.ColumnWidth - endOffset, interpolator.GetY(points, 2), originZ);
                interpolator.SetPoint(points, 4, interpolator.GetX(points, 3), interpolator.GetY(points, 1), originZ);
                secondDirection = new double[] { -1, 0, 0 };
            }

            elementFactory = new ElementFactory(points, firstDirection, secondDirection, pointCount,
                        sections.Records[sectionIndex].BarCount,
                        sections.Records[sectionIndex].BarDiameter,
                        sections.Records[sectionIndex].Thickness,
                        sections.Records[sectionIndex].Offset,
                        sections.Records[sectionIndex].Spacing,
                        sections.Records[sectionIndex].Count,
                        sectionIndex);

            // Two slots for Split, one otherwise.
            result.StarterBars = new BarData.BarLayout[reinforcement.StarterMode == BarArrangements.AnalysisMode.Split ? 2 : 1];
            result.StarterBars[0] = elementFactory.Create();

            if (reinforcement.StarterMode == BarArrangements.AnalysisMode.None)
            {
                return;
            }

            // The second Split bar mirrors the first from the far column face, with its leg
            // pointing in -X.
            points = new double[pointCount * 3];

            interpolator.SetPoint(points, 1, originX + geometry.ColumnOffset + geometry.ColumnWidth - endOffset, baseY + geometry.Height + geometry.PedestalHeight + reinforcement.StarterLength, originZ);
            interpolator.SetPoint(points, 2, interpolator.GetX(points, 1), baseY + cover, originZ);
            interpolator.SetPoint(points, 3, interpolator.GetX(points, 1) - reinforcement.StarterLegLength, interpolator.GetY(points, 2), originZ);
            firstDirection = new double[] { -1, 0, 0 };
            secondDirection = new double[] { 0, 1, 0 };

            elementFactory = new ElementFactory(points, firstDirection, secondDirection, pointCount,
                        sections.Records[sectionIndex].BarCount,
                        sections.Records[sectionIndex].BarDiameter,
                        sections.Records[sectionIndex].Thickness,
                        sections.Records[sectionIndex].Offset,
                        sections.Records[sectionIndex].Spacing,
                        sections.Records[sectionIndex].Count,
                        sectionIndex);
            result.StarterBars[1] = elementFactory.Create();
        }

        /// <summary>
        /// Computes one point distribution per bar in the group. Zone lengths are stacked from
        /// start to give the boundaries. Every boundary but the last is shifted up by before, the
        /// sum of the diameters preceding this bar. The last is pulled down by after, which sums
        /// diameters[1] through diameters[count - 1 - index]. Example: diameters 16 and 20, zones
        /// 100 and 500, start 0 give bounds 0, 100, 580 for the first bar and 16, 116, 600 for the
        /// second.
        /// </summary>
        Point[][] ComputeDistributions(double[] diameters, double[] spacings, double[] zones, double start)
        {
            int count = diameters.Length;
            Point[][] distributions = new Point[count][];
            for (int index = 0; index < count; index++)
            {
                int other = 0;
                double before = 0;
                for (; other < index; other++)
                {
                    before += diameters[other];
                }
                other = count - index;
                double after = 0;
                for (; other > 1; other--)
                {
                    after += diameters[other - 1];
                }
                // Each ArcGeometry is given its own copy of the spacings.
                double[] spacingCopy = new double[spacings.Length];
                spacings.CopyTo(spacingCopy, 0);
                double[] bounds = new double[zones.Length + 1];
                double position = start;
                int zone = 0;
                for (; zone < zones.Length; zone++)
                {
                    bounds[zone] = position + before;
                    position += zones[zone];
                }
                bounds[zone] = position - after;
                arcGeometry = new ArcGeometry(bounds, spacingCopy);
                distributions[index] = arcGeometry.GetPoints();
            }
            return distributions;
        }

        /// <summary>
        /// Sets the contour distributions and their count; it does nothing when no contour was
        /// built.
        /// </summary>
        void DistributeContour()
        {
            if (result.Contours == null)
            {
                return;
            }
            double[] diameters = new double[result.Contours.Length];
            for (int index = 0; index < diameters.Length; index++)
            {
                diameters[index] = result.Contours[index].Diameter;
            }

            result.ContourDistributions = ComputeDistributions(diameters, reinforcement.ContourSpacings, reinforcement.ContourZones, reinforcement.ContourStart);
            if (result.ContourDistributions != null)
            {
                // GetUpperBound(0) + 1 is the array length, one distribution per contour.
                result.ContourDistributionCount = result.ContourDistributions.GetUpperBound(0) + 1;
            }
            else
            {
                result.ContourDistributionCount = 0;
            }
        }

        /// <summary>
        /// Same as DistributeContour, for the main bar group, using the main bar spacings, zones
        /// and start.
        /// </summary>
        void DistributeMainBars()
        {
            if (result.MainBars == null)
            {
                return;
            }
            double[] diameters = new double[result.MainBars.Length];
            for (int index = 0; index < diameters.Length; index++)
            {
                diameters[index] = result.MainBars[index].Diameter;
            }

            result.MainBarDistributions = ComputeDistributions(diameters, reinforcement.MainBarSpacings, reinforcement.MainBarZones, reinforcement.MainBarStart);
            if (result.MainBarDistributions != null)
            {
                result.MainBarDistributionCount = result.MainBarDistributions.GetUpperBound(0) + 1;
            }
            else
            {
                result.MainBarDistributionCount = 0;
            }
        }

        /// <summary>
        /// Same again for the starter bars, where Split mode gives two distributions.
        /// </summary>
        void DistributeStarterBars()
        {
            if (result.StarterBars == null)
            {
                return;
            }
            double[] diameters = new double[result.StarterBars.Length];
            for (int index = 0; index < diameters.Length; index++)
            {
                diameters[index] = result.StarterBars[index].Diameter;
            }

            result.StarterDistributions = ComputeDistributions(diameters, reinforcement.StarterSpacings, reinforcement.StarterZones, reinforcement.StarterStart);
            if (result.StarterDistributions != null)
            {
                result.StarterDistributionCount = result.StarterDistributions.GetUpperBound(0) + 1;
            }
            else
            {
                result.StarterDistributionCount = 0;
            }
        }

        static ColumnAnalyzer()
        {
            interpolator = new Interpolator();
            solver = new Solver();
            loadSolver = new LoadSolver();
        }

        /// <summary>
        /// Static, so every analyzer shares these helper instances, created once by the static
        /// constructor.
        /// </summary>
        static Interpolator interpolator;
        static Solver solver;
        static LoadSolver loadSolver;

        private FootingGeometry.Geometry2 geometry;
        private ColumnModels.Column[] columns;
        private BarModels.BarParam reinforcement;
        private SteelModels.SectionCatalog sections;
        private ReinforcementModels.AnalysisResult result;
        /// <summary>
        /// Each holds the most recently used builder or factory and is replaced by the step that
        /// next uses it.
        /// </summary>
        private PolylineBuilder polylineBuilder;
        private ArcGeometry arcGeometry;
        private ElementFactory elementFactory;

        /// <summary>
        /// Origin coordinates read at the start of Analyze; every point is placed relative to them.
        /// </summary>
        private double originX;
        private double originY;
        private double originZ;
    }
}
