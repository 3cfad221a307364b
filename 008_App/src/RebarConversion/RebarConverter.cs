/*
 * Converts reinforcement bars described by BarCodeSource into output records: one CurveParameters
 * per placement position for most bars, and for seven bar types a SeriesData plus a list of
 * grouped spacings. ConvertBars is the entry point; it picks the path by bar type and catches
 * failures per bar. Both record builders first call ProfileCalculator.Calculate for anchorage
 * values, offsets and a reference index, then BuildBarPoints, which traces the bar outline in a
 * plane from its segments, maps it onto the bar's X and Y axes and moves it to the chosen
 * position. ToRobotCoordinates then reorders and centres the points on the section, and
 * OffsetToOrigin adds startPoint, so these steps run in that order. A zero bend diameter on a bar
 * is replaced during conversion, which changes the bar for later calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RebarConversion
{
    /// <summary>
    /// Holds one section's size, start point, code, reinforcement settings and version string, all
    /// set once in the constructor and read by every conversion; the two helper objects are created
    /// once and reused by every method.
    /// </summary>
    class RebarConverter
    {
        /// <summary>
        /// Multiplies every length written to the output; at 1.0 values pass through unchanged, and
        /// changing it rescales diameters, spacings, offsets and coordinates together.
        /// </summary>
        public const double UnitScale = 1.0;

        #region Members
        /// <summary>
        /// Added to every output point by OffsetToOrigin, after the section-centring step.
        /// </summary>
        private ag.Point3D startPoint;
        /// <summary>
        /// Ширина стены в Ревите
        /// </summary>
        private double sectionB;
        /// <summary>
        /// Высота стены в Ревите
        /// </summary>
        private double sectionH;
        /// <summary>
        /// Passed to each ProfileCalculator and checked by ResolveShapeKind, which only
        /// distinguishes shape codes when it equals BA.
        /// </summary>
        private REX.Common.Robot.Reinforcement.eRobotRnfCode code;
        /// <summary>
        /// Shared by BuildBarPoints and OffsetToOrigin for the rotate, scale, normalize, add and
        /// line-intersection steps on three-element arrays.
        /// </summary>
        private agOmfWoJk0L0v3D30CC.VectorMath vectorMath;
        /// <summary>
        /// Обработка массивов координат
        /// </summary>
        private CwjOlEoROICibgIDRB4.TripleArrayMath arrayMath;
        /// <summary>
        /// Настройки армирования
        /// </summary>
        private REX.Common.Robot.RobotReinfSettings settings;
        /// <summary>
        /// Версия РОБОТа
        /// </summary>
        private string robotVersion;
        #endregion

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="_StartPnt">Точка начала осей в Ревите</param>
        /// <param name="_SectionB">Ширина стены в Ревите</param>
        /// <param name="_SectionH">Высота стены в Ревите</param>
        public RebarConverter(ag.Point3D _StartPnt, double _SectionB, double _SectionH, REX.Common.Robot.Reinforcement.eRobotRnfCode _Code, REX.Common.Robot.RobotReinfSettings _Settings, string _RobotVersion)
        {
            startPoint = _StartPnt;
            sectionB = _SectionB;
            sectionH = _SectionH;
            code = _Code;
            vectorMath = new agOmfWoJk0L0v3D30CC.VectorMath();
            arrayMath = new CwjOlEoROICibgIDRB4.TripleArrayMath();
            settings = _Settings;
            // robotVersion must hold at least six characters, because BuildBarPoints compares its
            // first six with Substring(0, 6), which throws on a shorter string.
            robotVersion = _RobotVersion;
        }

        #region Public methods

        /// <summary>
        /// Преобразование данных: Rebar.Bar --> RobotBar2D (Прямые стержни)
        /// </summary>
        /// <param name="bar"> Прямой стержень</param>
        /// <returns></returns>
        public List<Curves.CurveParameters> ConvertBarToRebars(ZcMnVBgogNaBvMpJFCh.BarCodeSource bar)
        {
            // A new calculator per call, built from the stored code; its Calculate fills the
            // anchorage values, offsets, reference index and closed flag used below.
            QPnM1NgJ8F4vpquLtbX.ProfileCalculator GatherBarPointOperations = new QPnM1NgJ8F4vpquLtbX.ProfileCalculator(code);

            int cn = bar.Positions.Count;
            List<Curves.CurveParameters> robotBar2DList = new List<Curves.CurveParameters>(cn);

            // One output record per position; the records differ in the position that
            // BuildBarPoints adds last, selected by i.
            for (int i = 0; i < bar.Positions.Count; i++)
            {
                Curves.CurveParameters robotBar2D = new Curves.CurveParameters();
                robotBar2D.Tolerance = 0.0;
                // Diameter and spacing are scaled by UnitScale, like every length in the record.
                robotBar2D.MinValue = bar.GetDiameter() * UnitScale;

                robotBar2D.Step = bar.GetSpacing() * UnitScale;
                if (bar.GetSubType() == butl.IRCBarSubType.Upper)
                {
                    robotBar2D.Weights = new double[] { 0, 1, 0 };
                }
                else
                {
                    robotBar2D.Weights = new double[] { 0, -1, 0 };
                }

                if (bar.GetSteelType() == butl.IRCSteelType.Transversal)
                {
                    // The label is the steel name, a space and the strength divided by a million
                    // with no decimals, e.g. a strength of 500000000 gives the suffix 500;
                    // transversal bars use the transversal settings and all others the
                    // longitudinal ones.
                    robotBar2D.Label = this.settings.TranSteelName + " " + ((double)(this.settings.TranSteelStrength / 1000000.0)).ToString("#0");
                }
                else
                {
                    robotBar2D.Label = this.settings.LongSteelName + " " + ((double)(this.settings.LongSteelStrength / 1000000.0)).ToString("#0");
                }

                double x = 0;
                double y = 0;
                double z = 0;
                double[] datxmin = new double[3];
                double[] datzmin = new double[3];
                int poinnum = 0;

                // Anchors and Steps are later passed to BuildBarPoints as the start and end
                // anchorage values, poinnum as the index of the point moved onto the position, and
                // lastSh as the closed-contour flag.
                GatherBarPointOperations.Calculate(bar,
                    out robotBar2D.Anchors, out robotBar2D.Steps,
                    out x, out y, out z, out datxmin, out datzmin, out poinnum, out bool lastSh);
                // Both three-element results are rotated from (a, b, c) to (b, c, a), the same
                // axis order ToRobotCoordinates uses for points.
                robotBar2D.Coefficients = SwapAxes(datxmin);
                robotBar2D.Knots = SwapAxes(datzmin);
                robotBar2D.Start = x * UnitScale;
                robotBar2D.End = y * UnitScale;
                robotBar2D.Offset = z * UnitScale;
                robotBar2D.Scale = robotBar2D.Offset;

                robotBar2D.XCount = bar.Segments.Count - 1;
                // Must run before BuildBarPoints, which reads the bend diameter for its bend
                // offsets; the value is written back to the bar, so later positions and later
                // calls see the offset instead of zero.
                if (bar.GetBendDiameter() == 0)
                {
                    bar.SetBendDiameter(robotBar2D.Offset);
                }

                // BuildBarPoints overwrites Xs and XCount with the traced points and their count;
                // i selects the position the points are moved to.
                double[] pointsR;
                // Создадим массив соединительных и анкеровочных дуг
                BuildBarPoints(bar, i, poinnum, robotBar2D.Anchors, robotBar2D.Steps, lastSh, false,
                    out pointsR, out robotBar2D.Xs, out robotBar2D.XCount);

                // Скорректируем координаты Revit'а относительно точек, где задаются координаты Робота
                robotBar2D.Xs = ToRobotCoordinates(robotBar2D.Xs, this.sectionB, this.sectionH);
                // OffsetToOrigin adds startPoint to the already reordered and centred points, so
                // swapping these two steps would shift the points along different axes.
                robotBar2D.Xs = OffsetToOrigin(robotBar2D.Xs, startPoint.ToArray());
                robotBar2D.YCount = robotBar2D.XCount;
                // Ys gets its own copy, so later changes to one array leave the other intact.
                robotBar2D.Ys = (double[])robotBar2D.Xs.Clone();

                // Weights ends up as the bar's Y axis reordered by SwapAxes.
                robotBar2D.Weights = SwapAxes(bar.GetYAxis().ToArray());

                robotBar2DList.Add(robotBar2D);
            }

            return robotBar2DList;
        }

        /// <summary>
        /// Является ли стержень L-образным
        /// </summary>
        /// <param name="bar"> Стержень</param>
        /// <returns></returns>
        public bool IsHookedShape(ZcMnVBgogNaBvMpJFCh.BarCodeSource bar)
        {
            // True for the six listed shape codes and false for any other; ConvertBarToColumnRebar
            // passes the result to BuildBarPoints, where it only matters for two-segment bars
            // turning close to a full circle.
            if (bar.GetShapeCode() == 800 ||
                bar.GetShapeCode() == 8001 ||
                bar.GetShapeCode() == 8002 ||
                bar.GetShapeCode() == 9930 ||
                bar.GetShapeCode() == 9931 ||
                bar.GetShapeCode() == 9932)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Преобразование данных: Rebar.Bar --> RobotBar2D (Чашки)
        /// </summary>
        /// <param name="bar"> Прямой стержень</param>
        /// <returns></returns>
        public Arrays.SeriesData ConvertBarToColumnRebar(ZcMnVBgogNaBvMpJFCh.BarCodeSource bar)
        {
            // Unlike ConvertBarToRebars, one record is built from position 0 only, whatever the
            // number of positions.
            Arrays.SeriesData robotCup = default(Arrays.SeriesData);
            QPnM1NgJ8F4vpquLtbX.ProfileCalculator GatherBarPointOperations = new QPnM1NgJ8F4vpquLtbX.ProfileCalculator(code);

            int cn = bar.Positions.Count;

            // Span is fixed at zero and Tolerance carries the scaled bar diameter.
            robotCup.Span = 0;

            robotCup.Tolerance = bar.GetDiameter() * UnitScale;

            if (bar.GetSteelType() == butl.IRCSteelType.Transversal)
            {
                robotCup.Title = this.settings.TranSteelName + " " + ((double)(this.settings.TranSteelStrength / 1000000.0)).ToString("#0");
            }
            else
            {
                robotCup.Title = this.settings.LongSteelName + " " + ((double)(this.settings.LongSteelStrength / 1000000.0)).ToString("#0");
            }

            double x = 0;
            double y = 0;
            double z = 0;

            double[] datxmin = new double[3];
            double[] datzmin = new double[3];
            int poinnum = 0;

            // Steps and Pitch receive the anchorage values passed on to BuildBarPoints; the
            // reference index and closed flag come back as poinnum and lastSh.
            GatherBarPointOperations.Calculate(bar,
                out robotCup.Steps, out robotCup.Pitch,
                out x, out y, out z, out datxmin, out datzmin, out poinnum, out bool lastSh);

            robotCup.Weights = SwapAxes(datxmin);
            robotCup.Offsets = SwapAxes(datzmin);
            robotCup.Ratio = x * UnitScale;
            robotCup.Rate = y * UnitScale;
            robotCup.Threshold = z * UnitScale;
            robotCup.Limit = z * UnitScale;
            // IsSorted records the closed-contour flag from the calculator.
            robotCup.IsSorted = lastSh;

            // Same default as the straight-bar path: a zero bend diameter is replaced by z and
            // stored on the bar before BuildBarPoints reads it.
            if (bar.GetBendDiameter() == 0)
            {
                bar.SetBendDiameter(z);
            }

            double[] pointsR;
            // Создадим массив соединительных и анкеровочных дуг
            BuildBarPoints(bar, 0, poinnum, robotCup.Steps, robotCup.Pitch,
                lastSh, IsHookedShape(bar), out pointsR, out robotCup.Values, out robotCup.Count);

            // Clears the first component of each point (triples are 1-based in TripleArrayMath
            // calls); since ToRobotCoordinates moves that component into the third slot, every
            // point has third component 0 before startPoint is added.
            for (int k = 0; k < robotCup.Count; k++)
            {
                this.arrayMath.SetVector(robotCup.Values, k + 1, 0.0, this.arrayMath.GetY(robotCup.Values, k + 1), this.arrayMath.GetZ(robotCup.Values, k + 1));
            }

            // Скорректируем координаты Revit'а относительно точек, где задаются координаты Робота
            robotCup.Values = ToRobotCoordinates(robotCup.Values, this.sectionB, this.sectionH);
            robotCup.Values = OffsetToOrigin(robotCup.Values, startPoint.ToArray());

            // Rank repeats the point count and Minimums is a separate copy of the final points.
            robotCup.Rank = robotCup.Count;
            robotCup.Minimums = (double[])robotCup.Values.Clone();

            return robotCup;
        }

        /// <summary>
        /// Тип формы стержня по коду формы
        /// </summary>
        /// <param name="bar"> Стержень</param>
        /// <returns></returns>
        public v.BarShapeKind ResolveShapeKind(ZcMnVBgogNaBvMpJFCh.BarCodeSource bar)
        {
            // Straight is the result for a null bar, for any code other than BA and for any shape
            // code not listed below.
            v.BarShapeKind anchorageLength = v.BarShapeKind.Straight;

            if (bar != null)
            {
                if (code == REX.Common.Robot.Reinforcement.eRobotRnfCode.BA)
                {
                    switch (bar.GetShapeCode())
                    {
                        // Under BA these four codes are bent, the next four straight and 624
                        // closed.
                        case 400:
                        case 420:
                        case 422:
                        case 429:
                            return v.BarShapeKind.Bent;

                        case 500:
                        case 520:
                        case 521:
                        case 522:
                            return v.BarShapeKind.Straight;

                        case 624:
                            return v.BarShapeKind.Closed;
                    }
                }
            }

            return anchorageLength;
        }

        /// <summary>
        /// Распределительная арматура
        /// </summary>
        /// <param name="bar"> Арматурная сетка</param>
        /// <param name="anchorLength"> Длина анкеровки</param>
        /// <returns></returns>
        public List<Vectors.Point3D> BuildBarGroups(ZcMnVBgogNaBvMpJFCh.BarCodeSource bar, out double[] anchorLength)
        {
            // Groups consecutive equal spacings of the sorted distribution; each entry holds X as
            // the group start, Z as the spacing, Y as the total length covered and Mode as a bar
            // count. Example: positions 0, 10, 20, 30, 45 give (X 0, Z 10, Y 30, Mode 3) and (X
            // 30, Z 15, Y 15, Mode 2).
            List<Vectors.Point3D> distinctStepList = new List<Vectors.Point3D>();

            // anchorLength is always (0, 0, 1), whatever the bar.
            anchorLength = new double[3] { 0, 0, 1 };

            // With zero or one distribution entries there is no spacing, so the list comes back
            // empty.
            if (bar.GetDistribution().Count > 1)
            {
                // Sorting changes the bar's own distribution; the grouping reads entries in the
                // order SortDistribution leaves.
                bar.SortDistribution();

                Vectors.Point3D distinctStep = new Vectors.Point3D();
                distinctStep.X = bar.GetDistribution()[0].GetX() * UnitScale;
                distinctStep.Z = bar.GetDistribution()[1].GetX() * UnitScale - distinctStep.X;
                distinctStep.Y = distinctStep.Z;
                distinctStep.Mode = 1;

                for (int i = 2; i < bar.GetDistribution().Count; i++)
                {
                    double step = (bar.GetDistribution()[i].GetX() - bar.GetDistribution()[i - 1].GetX()) * UnitScale;

                    // Spacings within 0.001 of the group's spacing extend it; the comparison is
                    // always against the group's first spacing, so small differences do not
                    // accumulate.
                    if (Math.Abs(step - distinctStep.Z) < 0.001)
                    {
                        distinctStep.Y = distinctStep.Y + distinctStep.Z;
                        distinctStep.Mode = distinctStep.Mode + 1;
                    }
                    else
                    {
                        // A different spacing closes the group and starts a new one at the
                        // previous bar, so that bar ends the closed group's length and starts the
                        // new group.
                        distinctStepList.Add(distinctStep);

                        distinctStep = new Vectors.Point3D();
                        distinctStep.X = bar.GetDistribution()[i - 1].GetX() * UnitScale;
                        distinctStep.Z = step;
                        distinctStep.Y = distinctStep.Z;
                        distinctStep.Mode = 1;
                    }
                }

                // The last group also counts its final bar, which is why its Mode is one more than
                // its number of spacings; earlier groups leave their last bar to the next group.
                distinctStep.Mode = distinctStep.Mode + 1;

                distinctStepList.Add(distinctStep);
            }

            return distinctStepList;
        }

        /// <summary>
        /// Преобразование данных: Rebar.Bar --> RobotBar2D (Все стержни)
        /// </summary>
        /// <param name="barList"> Список стержней</param>
        /// <param name="robotBarList"> Список Робота - Прямые стержни</param>
        /// <param name="robotCupList"> Список Робота - Чашки</param>
        /// <param name="robotMeshList"> Список Робота - Арматурная сетка</param>
        public void ConvertBars(ref List<ZcMnVBgogNaBvMpJFCh.BarCodeSource> barList,
            out List<Curves.CurveParameters> robotBarList, out List<Arrays.SeriesData> robotCupList,
            out List<List<Vectors.Point3D>> robotMeshList)
        {
            // barList is only read here, but the bars themselves can change through
            // SetBendDiameter and SortDistribution.
            robotBarList = new List<Curves.CurveParameters>();
            robotCupList = new List<Arrays.SeriesData>();
            robotMeshList = new List<List<Vectors.Point3D>>();
            int iter = 0;
            foreach (ZcMnVBgogNaBvMpJFCh.BarCodeSource bar in barList)
            {
                try
                {
                    // These seven bar types go through ConvertBarToColumnRebar and BuildBarGroups;
                    // every other type becomes one CurveParameters per position via
                    // ConvertBarToRebars.
                    if (bar.GetBarType() == butl.IRCBarType.PathReinBar ||
                        bar.GetBarType() == butl.IRCBarType.IndependentTag ||
                        bar.GetBarType() == butl.IRCBarType.LineStirrup ||
                        bar.GetBarType() == butl.IRCBarType.FilledRegion ||
                        bar.GetBarType() == butl.IRCBarType.AnnotationSymbol ||
                        bar.GetBarType() == butl.IRCBarType.PathReinMesh ||
                        bar.GetBarType() == butl.IRCBarType.RevitLinearRebar)
                    {
                        Arrays.SeriesData robotCup = ConvertBarToColumnRebar(bar);
                        double[] anchorlength;
                        List<Vectors.Point3D> robotMesh = BuildBarGroups(bar, out anchorlength);

                        // Both adds follow both conversions, so a failure in either adds nothing
                        // and robotCupList and robotMeshList stay index-aligned.
                        robotCupList.Add(robotCup);
                        robotMeshList.Add(robotMesh);
                    }
                    else
                    {
                        List<Curves.CurveParameters> robotBar2D = ConvertBarToRebars(bar);
                        robotBarList.AddRange(robotBar2D as IEnumerable<Curves.CurveParameters>);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is reported with the bar's index and shape code and the loop
                    // continues, so one failing bar leaves a gap instead of stopping the whole
                    // conversion.
                    System.Windows.Forms.MessageBox.Show("Bar convertion problem: bar index = " + iter.ToString() + " ShapeCode = " + bar.GetShapeCode().ToString());
                }

                // iter advances for every bar, converted or not, so the reported index matches the
                // bar's place in barList.
                iter++;
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Скорректируем координаты Revit'а относительно точек, где задаются координаты арматуры (Робота)
        /// </summary>
        /// <param name="coords"> Координаты стержней (Revit)</param>
        /// <param name="width"> Ширина</param>
        /// <param name="height"> Высота</param>
        /// <returns></returns>
        private double[] ToRobotCoordinates(double[] coords, double width, double height)
        {
            // Works on a copy. Each triple (a, b, c) becomes (b - sectionB/2, c - height/2, a),
            // all times UnitScale; e.g. (5, 100, 40) with sectionB 200 and height 80 gives (0, 0,
            // 5).
            double[] result = (double[])coords.Clone();
            // Integer division: an array of 3m values gives m points, since (3m + 1) / 3 rounds
            // down to m.
            int n = (coords.GetLength(0) + 1) / 3;

            for (int i = 0; i < n; i++)
            {
                result[i * 3 + 0] = UnitScale * (coords[i * 3 + 1] - 0.5 * this.sectionB);
                result[i * 3 + 1] = UnitScale * (coords[i * 3 + 2] - 0.5 * height);
                result[i * 3 + 2] = UnitScale * (coords[0 + i * 3]);
            }

            return result;
        }

        /// <summary>
        /// Скорректируем координаты Робота относительно точек, где задаются координаты арматуры (Revit'а)
        /// </summary>
        /// <param name="coords"> Координаты стержней (Robot)</param>
        /// <returns></returns>
        private double[] SwapAxes(double[] coords)
        {
            // Only the first three entries are read, so coords needs at least three; (a, b, c)
            // becomes (b, c, a).
            double[] result = new double[3];
            result[0] = coords[1];
            result[1] = coords[2];
            result[2] = coords[0];
            return result;
        }

        /// <summary>
        /// Скорректируем координаты Revit'а относительно начала координат в Ревите
        /// </summary>
        /// <param name="array"> Координаты стержней (Revit)</param>
        /// <param name="axes"> Координаты начала координат в Ревите</param>
        /// <returns></returns>
        private double[] OffsetToOrigin(double[] array, double[] axes)
        {
            // Same point-count rule as ToRobotCoordinates; an empty input gives an empty result.
            int arrayCount = (array.GetLength(0) + 1) / 3;

            double[] dtPoinZ = new double[arrayCount * 3];

            if (arrayCount > 0)
            {
                // TripleArrayMath indexes triples from 1 in these calls, so i runs from 1 to
                // arrayCount; each point is offset by axes through vectorMath.Add and written to a
                // fresh array, leaving the input array unwritten.
                for (int i = 1; i <= arrayCount; i++)
                {
                    double[] cPoin = new double[3];
                    this.arrayMath.CopyVector(cPoin, 1, array, i);

                    cPoin = this.vectorMath.Add(cPoin, axes);

                    this.arrayMath.SetVector(dtPoinZ, i, cPoin[0], cPoin[1], cPoin[2]);
                }
            }

            return dtPoinZ;
        }

        /// <summary>
        /// Cтержень
        /// </summary>
        /// <param name="bar"> Стержень</param>
        /// <param name="_nindReinfbar"> Номер стержня</param>
        /// <param name="_BendsReinfCount"> Количество изгибов стержня</param>
        /// <param name="startAnchorage"> Длина анкеровки - начало</param>
        /// <param name="endAnchorage"> Длина анкеровки - конец</param>
        /// <param name="_lastSh"> Закрытый ли контур</param>
        /// <param name="isLlike"> Является ли стержень L-образным</param>
        /// <param name="_ssisl"> Координаты всех изгибов стержня</param>
        /// <param name="arrayReinfbar"> Координаты узловых точек</param>
        /// <param name="_BendsReinfCount_"> Пересчитанное кол-во узловых точек</param>
        /// <returns></returns>
        private bool BuildBarPoints(ZcMnVBgogNaBvMpJFCh.BarCodeSource bar, int _nindReinfbar, int _BendsReinfCount,
            int startAnchorage, int endAnchorage, bool _lastSh, bool isLlike, out double[] _ssisl,
            out double[] arrayReinfbar, out int _BendsReinfCount_)
        {
            // All outputs start empty, so a bar without segments returns false with null arrays
            // and a count of 0.
            _BendsReinfCount_ = 0;
            _ssisl = null;
            arrayReinfbar = null;
            if (bar.Segments.Count > 0)
            {
                // _ssisl receives the start and datprev the end of each segment in a local plane,
                // one 1-based triple per segment.
                _ssisl = new double[bar.Segments.Count * 3];
                double[] datprev = new double[bar.Segments.Count * 3];

                // dir is the running heading, starting along the first axis, and cofs the running
                // pen position, starting at the origin.
                double[] dir = new double[3] { 1, 0, 0 };
                double[] cofs = new double[3] { 0, 0, 0 };

                int k = 0;
                foreach (Geometry2.Vector3 arc in bar.Segments)
                {
                    // From the second segment on, the pen is moved across the bend before the
                    // segment starts: half the segment's Z along the perpendicular of the old
                    // heading, with the sign chosen by the turn direction, then the same vector
                    // reversed and rotated by the turn angle.
                    if (k > 0)
                    {
                        double[] per = vectorMath.Perpendicular(dir);
                        per = vectorMath.Normalize(per);

                        if (arc.GetX() > 0)
                        {
                            per = vectorMath.Scale(per, -0.5 * arc.GetZ());
                        }
                        else
                        {
                            per = vectorMath.Scale(per, 0.5 * arc.GetZ());
                        }

                        cofs = vectorMath.Add(cofs, per);

                        per = vectorMath.Scale(per, -1.000);
                        per = vectorMath.Rotate(per, arc.GetX());

                        cofs = vectorMath.Add(cofs, per);

                    }

                    // Each segment's X is its turn relative to the previous heading and Y its
                    // straight length; the start is stored before the pen advances by Y to the
                    // end.
                    dir = vectorMath.Rotate(dir, arc.GetX());
                    arrayMath.CopyVector(_ssisl, k + 1, cofs, 1);

                    dir = vectorMath.Normalize(dir);
                    dir = vectorMath.Scale(dir, arc.GetY());
                    cofs = vectorMath.Add(cofs, dir);

                    arrayMath.CopyVector(datprev, k + 1, cofs, 1);

                    k++;
                }

                // One point per segment start plus the final end, less one for each nonzero
                // anchorage value, since anchored ends are not written; e.g. three segments with
                // both anchorages set give 4 - 2 = 2.
                _BendsReinfCount_ = bar.Segments.Count + 1;

                // The reference index moves back by one as well, because the skipped first point
                // no longer precedes it.
                if (startAnchorage != 0)
                {
                    _BendsReinfCount_ = _BendsReinfCount_ - 1;
                    _BendsReinfCount--;
                }
                if (endAnchorage != 0)
                {
                    _BendsReinfCount_ = _BendsReinfCount_ - 1;
                }

                // Working buffer: 96 doubles hold the 32 points of a full-turn arc, plus two
                // triples per counted point for bends that emit two points.
                arrayReinfbar = new double[96 + _BendsReinfCount_ * 2 * 3];

                double[] pcok = new double[3];
                double[] pcokNext = new double[3];
                double[] pin1 = new double[3];
                double[] pin2 = new double[3];
                double[] pnew1 = new double[3];
                double[] pnew2 = new double[3];

                bool lastSh = false;
                double[] pointY = new double[3];

                // point is the 1-based slot of the next point to write.
                int point = 1;
                for (int i = 0; i < bar.Segments.Count; i++)
                {
                    // With a start anchorage the first segment writes nothing; otherwise it writes
                    // its start point.
                    if (i != 0 || startAnchorage == 0)
                    {
                        if (i == 0 && startAnchorage == 0)
                        {
                            arrayMath.CopyVector(arrayReinfbar, point, _ssisl, 1);
                            point++;
                        }

                        // For each later bend, pnew1 is the line along the previous segment
                        // through its end and pnew2 the line along this segment through its start;
                        // pcok points back along the previous segment and pcokNext forward along
                        // this one.
                        if (i > 0)
                        {
                            arrayMath.CopyVector(pin1, 1, _ssisl, i);
                            arrayMath.CopyVector(pin2, 1, datprev, i);

                            pcok = vectorMath.Subtract(pin1, pin2);
                            pnew1 = vectorMath.MakeLine(pin2, pcok);

                            arrayMath.CopyVector(pin1, 1, datprev, i + 1);
                            arrayMath.CopyVector(pin2, 1, _ssisl, i + 1);

                            pcokNext = vectorMath.Subtract(pin1, pin2);
                            pnew2 = vectorMath.MakeLine(pin2, pcokNext);

                            // pang is the absolute turn at this bend and decides which of the
                            // three bend forms is written.
                            double pang = Math.Abs(bar.Segments[i].GetX());
                            // For hooked two-segment bars, a turn within 0.1 of a full circle is
                            // raised by 0.1, e.g. 6.2 becomes 6.3, which passes the full-turn test
                            // below instead of falling into the half-turn one.
                            if (isLlike && bar.Segments.Count == 2)
                            {
                                if (Math.Abs(pang - 2.0 * Math.PI) < 0.1)
                                {
                                    pang = pang + 0.1;
                                }
                            }

                            // A turn of a full circle or more becomes a 32-point arc around a
                            // centre placed half of Z from the previous segment's start, at the
                            // accumulated heading plus a quarter turn.
                            if (pang >= 2.0 * Math.PI - 0.0001)
                            {
                                double tcpa = 0;
                                for (int m = 0; m < i; m++)
                                {
                                    tcpa = tcpa + bar.Segments[m].GetX();
                                }

                                // With no earlier point, e.g. pang = 2π gives pstep = 2π/32 ≈
                                // 0.196, so 32 rotations sweep exactly the turn.
                                double pstep = pang / 32;
                                double tcda = tcpa + 0.5 * Math.PI;
                                double tcre = 0.5 * bar.Segments[i].GetZ();

                                arrayMath.CopyVector(pin1, 1, _ssisl, i);
                                arrayMath.CopyVector(pin2, 1, pin1, 1);
                                pin2[0] = pin2[0] + tcre * Math.Cos(tcda);
                                pin2[1] = pin2[1] + tcre * Math.Sin(tcda);

                                pcok = vectorMath.Subtract(pin2, pin1);

                                double tgcr = 0.0;

                                double[] tpl1 = new double[3];
                                double[] tpl2 = new double[3];

                                // If a point already exists, the sweep is widened by 2·atan(d /
                                // radius), d being the distance from the first written point to
                                // the previous segment's start, the centre angle is shifted by the
                                // same atan, and the rotated vector is built from that first point
                                // and the centre.
                                if (point > 1)
                                {
                                    arrayMath.CopyVector(tpl1, 1, arrayReinfbar, 1);
                                    tpl2 = vectorMath.Subtract(pin1, tpl1);
                                    double adlg = vectorMath.Length(tpl2);

                                    tgcr = Math.Atan(adlg / tcre);

                                    pcok = vectorMath.Subtract(pin2, tpl1);

                                    pstep = (pang + 2.0 * tgcr) / 32.000;
                                    tcda = tcda + tgcr;

                                    arrayMath.CopyVector(pin1, 1, _ssisl, i);
                                    arrayMath.CopyVector(pin2, 1, pin1, 1);

                                    pin2[0] = pin2[0] + tcre * Math.Cos(tcda);
                                    pin2[1] = pin2[1] + tcre * Math.Sin(tcda);

                                    pcok = vectorMath.Subtract(pin2, tpl1);
                                }

                                // Each step rotates the radius vector and writes centre plus
                                // vector into the next slot.
                                for (int di = 0; di < 32; di++)
                                {
                                    pcok = vectorMath.Rotate(pcok, pstep);
                                    pin1 = vectorMath.Add(pin2, pcok);
                                    arrayMath.CopyVector(arrayReinfbar, point, pin1, 1);
                                    point++;
                                }

                                // The count grows by 30 and break ends the segment loop, so after
                                // a full turn no later segment and no end point is written.
                                _BendsReinfCount_ = _BendsReinfCount_ + 30;
                                break;
                            }

                            // A turn of at least a half circle but under a full one writes two
                            // points or one, depending on where the bend lies.
                            if (pang >= Math.PI - 0.0001 && pang < 2.0 * Math.PI)
                            {
                                // A bend away from any anchored end writes two points: half a bend
                                // diameter back from the previous segment's end and half a bend
                                // diameter forward from this segment's start, each with third
                                // component 0.
                                if (((i > 1 && startAnchorage > 0) || startAnchorage == 0) &&
                                    ((i < bar.Segments.Count - 1 && endAnchorage > 0) || endAnchorage == 0))
                                {
                                    pin1 = vectorMath.Normalize(pcok);
                                    pin1 = vectorMath.Scale(pin1, 0.5 * bar.GetBendDiameter());

                                    arrayMath.CopyVector(pin2, 1, datprev, i);
                                    pin2 = vectorMath.Add(pin2, pin1);

                                    arrayMath.SetVector(arrayReinfbar, point, pin2[0], pin2[1], 0.0);

                                    // If the reference index is at or after the slot just written,
                                    // it moves up by one so it still names the same point; the
                                    // total count grows by one for the extra point.
                                    if (_BendsReinfCount >= point - 1)
                                    {
                                        _BendsReinfCount = _BendsReinfCount + 1;
                                    }
                                    _BendsReinfCount_ = _BendsReinfCount_ + 1;
                                    point++;

                                    pin1 = vectorMath.Normalize(pcokNext);
                                    pin1 = vectorMath.Scale(pin1, 0.5 * bar.GetBendDiameter());

                                    arrayMath.CopyVector(pin2, 1, _ssisl, i + 1);
                                    pin2 = vectorMath.Add(pin2, pin1);

                                    arrayMath.SetVector(arrayReinfbar, point, pin2[0], pin2[1], 0.0);
                                }
                                else if (i <= Math.Round((double)(bar.Segments.Count / 2)))
                                {
                                    // A bend next to an anchored end writes one point: in the
                                    // first half of the segments it is pushed forward from this
                                    // segment's start by half the bend diameter plus the bar
                                    // diameter, otherwise back from the previous segment's end.
                                    // The half uses integer division, e.g. 5 segments give 5 / 2 =
                                    // 2.
                                    pin1 = vectorMath.Normalize(pcokNext);
                                    pin1 = vectorMath.Scale(pin1, 0.5 * bar.GetBendDiameter() + bar.GetDiameter());

                                    arrayMath.CopyVector(pin2, 1, _ssisl, i + 1);
                                    pin2 = vectorMath.Add(pin2, pin1);

                                    arrayMath.SetVector(arrayReinfbar, point, pin2[0], pin2[1], 0.0);
                                }
                                else
                                {
                                    pin1 = vectorMath.Normalize(pcok);
                                    pin1 = vectorMath.Scale(pin1, 0.5 * bar.GetBendDiameter() + bar.GetDiameter());

                                    arrayMath.CopyVector(pin2, 1, datprev, i);
                                    pin2 = vectorMath.Add(pin2, pin1);

                                    arrayMath.SetVector(arrayReinfbar, point, pin2[0], pin2[1], 0.0);
                                }
                            }
                            else
                            {
                                // Below a half turn, a bend counts as a hook when its turn lies
                                // between 0.74π and 0.76π (about 135 degrees) and the contour is
                                // not closed.
                                bool hook = pang >= 0.74 * Math.PI && pang <= 0.76 * Math.PI && !_lastSh;

                                // A hook is written as one pushed point, like the half-turn case,
                                // unless it is the first bend after an unanchored start or the
                                // last bend before an unanchored end.
                                if (hook && (i != 1 || startAnchorage != 0) && (i != bar.Segments.Count - 1 || endAnchorage != 0))
                                {
                                    if (i <= Math.Round((double)(bar.Segments.Count / 2)))
                                    {
                                        pin1 = vectorMath.Normalize(pcokNext);
                                        pin1 = vectorMath.Scale(pin1, 0.5 * bar.GetBendDiameter() + bar.GetDiameter());

                                        arrayMath.CopyVector(pin2, 1, _ssisl, i + 1);
                                        pin2 = vectorMath.Add(pin2, pin1);

                                        arrayMath.SetVector(arrayReinfbar, point, pin2[0], pin2[1], 0.0);
                                    }
                                    else
                                    {
                                        pin1 = vectorMath.Normalize(pcok);
                                        pin1 = vectorMath.Scale(pin1, 0.5 * bar.GetBendDiameter() + bar.GetDiameter());

                                        arrayMath.CopyVector(pin2, 1, datprev, i);
                                        pin2 = vectorMath.Add(pin2, pin1);

                                        arrayMath.SetVector(arrayReinfbar, point, pin2[0], pin2[1], 0.0);
                                    }
                                }
                                else
                                {
                                    // Any other bend is the corner where the two straight-line
                                    // extensions meet.
                                    pin1 = vectorMath.Intersect(pnew1, pnew2);
                                    arrayMath.SetVector(arrayReinfbar, point, pin1[0], pin1[1], 0.0);

                                    // A hook as the first bend after an unanchored start, with
                                    // reference index 0 or 1, also sets the local lastSh and
                                    // stores in pointY a point pushed by half the bend diameter
                                    // plus half the bar diameter; pointY later replaces the
                                    // reference point.
                                    if (hook && i == 1 && startAnchorage == 0)
                                    {
                                        if (_BendsReinfCount == 0 || _BendsReinfCount == 1)
                                        {
                                            lastSh = true;

                                            if (i <= Math.Round((double)(bar.Segments.Count / 2)))
                                            {
                                                pin1 = vectorMath.Normalize(pcokNext);
                                                pin1 = vectorMath.Scale(pin1, 0.5 * bar.GetBendDiameter() + 0.5 * bar.GetDiameter());

                                                arrayMath.CopyVector(pin2, 1, _ssisl, i + 1);
                                                pin2 = vectorMath.Add(pin2, pin1);

                                                arrayMath.SetVector(pointY, 1, pin2[0], pin2[1], 0.0);
                                            }
                                            else
                                            {
                                                pin1 = vectorMath.Normalize(pcok);
                                                pin1 = vectorMath.Scale(pin1, 0.5 * bar.GetBendDiameter() + 0.5 * bar.GetDiameter());

                                                arrayMath.CopyVector(pin2, 1, datprev, i);
                                                pin2 = vectorMath.Add(pin2, pin1);

                                                arrayMath.SetVector(pointY, 1, pin2[0], pin2[1], 0.0);
                                            }
                                        }
                                    }
                                }
                            }

                            // Every bend consumes one slot here, the second point of a two-point
                            // bend included.
                            point++;
                        }

                        // Without an end anchorage the last segment's end closes the list.
                        if (i == bar.Segments.Count - 1 && endAnchorage == 0)
                        {
                            arrayMath.CopyVector(arrayReinfbar, point, datprev, i + 1);
                            point++;
                        }
                    }
                }

                // Only the first _BendsReinfCount_ triples are kept, dropping the unused buffer
                // space.
                double[] arrayReinfbar_ = new double[_BendsReinfCount_ * 3];
                for (int z = 0; z < _BendsReinfCount_; z++)
                {
                    arrayMath.CopyVector(arrayReinfbar_, z + 1, arrayReinfbar, z + 1);
                }
                arrayReinfbar = arrayReinfbar_;

                // For a closed contour the first and last points are both set to where the line
                // through points 1 and 2 meets the line through points 4 and 5, so the outline
                // starts and ends on one corner; this needs at least five points.
                if (_lastSh)
                {
                    arrayMath.CopyVector(pin1, 1, arrayReinfbar, 1);
                    arrayMath.CopyVector(pin2, 1, arrayReinfbar, 2);
                    pcok = vectorMath.Subtract(pin1, pin2);
                    pnew1 = vectorMath.MakeLine(pin1, pcok);

                    arrayMath.CopyVector(pin1, 1, arrayReinfbar, 4);
                    arrayMath.CopyVector(pin2, 1, arrayReinfbar, 5);
                    pcokNext = vectorMath.Subtract(pin1, pin2);
                    pnew2 = vectorMath.MakeLine(pin1, pcokNext);

                    pin1 = vectorMath.Intersect(pnew1, pnew2);

                    arrayMath.SetVector(arrayReinfbar, 1, pin1[0], pin1[1], 0.0);
                    arrayMath.SetVector(arrayReinfbar, _BendsReinfCount_, pin1[0], pin1[1], 0.0);
                }

                // Each planar point (u, v) becomes u times the normalized bar X axis plus v times
                // the normalized Y axis; the third planar component is not used.
                double[] start = new double[3];
                start[0] = bar.GetXAxis().GetX();
                start[1] = bar.GetXAxis().GetY();
                start[2] = bar.GetXAxis().GetZ();
                start = vectorMath.Normalize(start);

                double[] stop = new double[3];
                stop[0] = bar.GetYAxis().GetX();
                stop[1] = bar.GetYAxis().GetY();
                stop[2] = bar.GetYAxis().GetZ();
                stop = vectorMath.Normalize(stop);

                double[] spoin = new double[3];
                double[] epoini = new double[3];
                for (int z = 0; z < _BendsReinfCount_; z++)
                {
                    arrayMath.CopyVector(pin1, 1, arrayReinfbar, z + 1);

                    spoin = vectorMath.Scale(start, pin1[0]);
                    epoini = vectorMath.Scale(stop, pin1[1]);
                    pin2 = vectorMath.Add(spoin, epoini);

                    arrayMath.CopyVector(arrayReinfbar, z + 1, pin2, 1);
                }

                // pointY is mapped the same way, so it stays comparable with the points.
                if (lastSh)
                {
                    arrayMath.CopyVector(pin1, 1, pointY, 1);
                    spoin = vectorMath.Scale(start, pin1[0]);
                    epoini = vectorMath.Scale(stop, pin1[1]);
                    pin2 = vectorMath.Add(spoin, epoini);

                    arrayMath.CopyVector(pointY, 1, pin2, 1);
                }

                // Only when the version string starts with this value, for non-transversal bars of
                // shape code 21000 whose X axis has first component below -0.5 or whose Y axis has
                // third component below -0.5, is the reference index replaced.
                if (this.robotVersion.Substring(0, 6) == "20.1.3")
                {
                    if (bar.GetSteelType() != butl.IRCSteelType.Transversal)
                    {
                        if (bar.GetShapeCode() == 21000)
                        {
                            if (bar.GetXAxis().GetX() < -0.5 || bar.GetYAxis().GetZ() < -0.5)
                            {
                                // The new reference is the point with the smallest third component
                                // and, among those within 0.001 of it, the smallest first
                                // component; the earliest such point wins.
                                double aminy = 999999;
                                for (int c = 0; c < _BendsReinfCount_; c++)
                                {
                                    double yr = arrayMath.GetZ(arrayReinfbar, c + 1);
                                    if (yr < aminy)
                                    {
                                        aminy = yr;
                                    }
                                }

                                List<int> inr = new List<int>();
                                for (int c = 0; c < _BendsReinfCount_; c++)
                                {
                                    double yr = arrayMath.GetZ(arrayReinfbar, c + 1);
                                    if (Math.Abs(yr - aminy) < 0.001)
                                    {
                                        inr.Add(c);
                                    }
                                }

                                double aminx = 999999;
                                foreach (int num in inr)
                                {
                                    double cx = arrayMath.GetX(arrayReinfbar, num + 1);
                                    if (cx < aminx)
                                    {
                                        aminx = cx;
                                    }
                                }

                                int minnum = -1;
                                foreach (int num in inr)
                                {
                                    double cx = arrayMath.GetX(arrayReinfbar, num + 1);
                                    if (Math.Abs(cx - aminx) < 0.001)
                                    {
                                        minnum = num;
                                        break;
                                    }
                                }

                                if (minnum > -1)
                                {
                                    _BendsReinfCount = minnum;
                                }
                            }
                        }
                    }
                }

                // The reference point, at 0-based index _BendsReinfCount or pointY when the local
                // lastSh was set, is subtracted from every point so it lands at the origin; e.g.
                // an index of 2 moves the third point there.
                double[] s = new double[3];
                arrayMath.CopyVector(s, 1, arrayReinfbar, _BendsReinfCount + 1);

                if (lastSh)
                {
                    arrayMath.CopyVector(s, 1, pointY, 1);
                }

                s[0] = -s[0];
                s[1] = -s[1];
                s[2] = -s[2];

                pin2 = new double[3];
                for (int z = 0; z < _BendsReinfCount_; z++)
                {
                    pin2 = arrayMath.GetVector(arrayReinfbar, z + 1);
                    pin2[0] += s[0];
                    pin2[1] += s[1];
                    pin2[2] += s[2];
                    arrayMath.CopyVector(arrayReinfbar, z + 1, pin2, 1);
                }

                // The position selected by _nindReinfbar is added last, so the reference point
                // sits exactly on that position.
                double[] slen = new double[3];
                slen[0] = bar.Positions[_nindReinfbar].GetX();
                slen[1] = bar.Positions[_nindReinfbar].GetY();
                slen[2] = bar.Positions[_nindReinfbar].GetZ();
                for (int z = 0; z < _BendsReinfCount_; z++)
                {
                    arrayMath.CopyVector(pin1, 1, arrayReinfbar, z + 1);
                    pin2 = vectorMath.Add(pin1, slen);
                    arrayMath.CopyVector(arrayReinfbar, z + 1, pin2, 1);
                }

                // true means arrayReinfbar holds _BendsReinfCount_ points in the bar's 3D axes,
                // shifted to the position.
                return true;
            }
            return false;
        }
        #endregion
    }
}
