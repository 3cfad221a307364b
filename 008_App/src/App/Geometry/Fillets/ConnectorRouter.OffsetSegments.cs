using System;
using System.Collections.Generic;
using System.Linq;
using Arrays;
using Curves;
using Geometry.Routing;
using Rcad.Common;
using RebarBending;

namespace App.Geometry.Fillets
{
    internal partial class ConnectorRouter
    {
        #region Приватные методы
        #region Проверка данных

        /// <summary>
        /// Проверка корректности рассчитанных данных модели
        /// </summary>
        /// <returns>true, если общих ошибок в расчете нет</returns>
        private bool RefreshSegmentData()
        {
            // Returns false only when there are no routes at all; a route with null or empty
            // Segments and Sources still counts as valid and yields true.
            if (this.output.Routes.Count > 0)
            {
                // Проход по сечениям модели
                for (int ixBody = 0; ixBody < this.output.Routes.Count; ixBody++)
                {
                    // Контроль массивов CurveParameters
                    if (this.output.Routes[ixBody].Segments != null &&
                            this.output.Routes[ixBody].Segments.Count > 0)
                    {
                        // Each CurveParameters is read, changed and written back by index, so the
                        // loop works the same whether the element type is a struct or a class.
                        for (int ixct = 0; ixct < this.output.Routes[ixBody].Segments.Count; ixct++)
                        {
                            // Пересчет лежащего массива CurveParameters
                            CurveParameters ct = this.output.Routes[ixBody].Segments[ixct];

                            // Xs holds flat triples of coordinates (x, y, z per point); collinear
                            // points are removed in place through ref, so the array may get
                            // shorter.
                            this.RemoveCollinearPoints(ref ct.Xs);
                            // Ys is pointed at the same cleaned array as Xs, so both fields share
                            // one array after this step.
                            ct.Ys = ct.Xs;
                            // The point count is the array length divided by three, e.g. 12
                            // doubles give 4 points; it must be refreshed after the removal or it
                            // would still count the removed points.
                            ct.XCount = ct.Xs.GetLength(0) / 3;

                            // Writing the element back is required if CurveParameters is a value
                            // type, because ct is then a copy and the changes above would
                            // otherwise be lost.
                            this.output.Routes[ixBody].Segments[ixct] = ct;
                        }
                    }
                    // Контроль массивов SeriesData
                    if (this.output.Routes[ixBody].Sources != null &&
                            this.output.Routes[ixBody].Sources.Count > 0)
                    {
                        for (int ixarea = 0; ixarea < this.output.Routes[ixBody].Sources.Count; ixarea++)
                        {
                            // Пересчет лежащего массива SeriesData
                            SeriesData aread = this.output.Routes[ixBody].Sources[ixarea];

                            // The same cleanup is applied to the series values, which are also
                            // stored as flat x, y, z triples.
                            this.RemoveCollinearPoints(ref aread.Values);
                            // Minimums is pointed at the same cleaned array as Values.
                            aread.Minimums = aread.Values;
                            // Count is recomputed from the shortened array, e.g. 9 doubles give 3
                            // points.
                            aread.Count = aread.Values.GetLength(0) / 3;

                            // The element is stored back for the same reason as the segment above.
                            this.output.Routes[ixBody].Sources[ixarea] = aread;
                        }
                    }
                }
                return true;
            }
            return false;
        }

        #endregion 
        #region Сервисные методы

        /// <summary>
        /// Функция добавления новой исходной точки в CurveSource
        /// </summary>
        /// <param name="source">Указатель на CurveSource</param>
        /// <param name="ixIcon">Индекс исходного массива</param>
        /// <param name="pnt">Координаты добавляемой точки</param>
        private void AddOffsetSegment(
                HatchData.CurveSource source,
                int ixIcon, double[] pnt)
        {
            // pnt is read as flat triples, so a 6-element array gives 2 points; any trailing
            // values beyond a full triple are dropped by integer division.
            int ptct = pnt.Length / 3; // Количество
            // The caller's array is passed on directly and is not copied.
            double[] src = pnt; // Исходный массив
            // The target buffer holds exactly one point (three doubles), whatever the number of
            // source points.
            double[] dest = new double[3]; // Целевой массив
            // All shape parameters come from layers2.Segments[ixIcon], so ixIcon must be a valid
            // index into that list.
            BendShape shape = new BendShape(
                    src, dest, ptct, this.layers2.Entries[ixIcon].StartHookAngle,
                    this.layers2.Entries[ixIcon].EndHookAngle,
                    this.layers2.Entries[ixIcon].Diameter,
                    this.layers2.Entries[ixIcon].SteelName,
                    this.layers2.Entries[ixIcon].BendDiameter,
                    this.layers2.Entries[ixIcon].HookBendDiameter, ixIcon);
            ((RouteData)source).Segments.Add(shape.GetShapeData());
        }

        /// <summary>
        /// Функция добавления новой точки расчетного контура из CurveSource
        /// </summary>
        /// <param name="source">Указатель на CurveSource</param>
        /// <param name="ixIcon">Индекс исходного массива</param>
        /// <param name="pnt">Координаты добавляемой точки</param>
        private void AddOffsetArc(
                HatchData.CurveSource source,
                int ixIcon, double[] pnt)
        {
            // The point count is the number of full x, y, z triples in pnt.
            int ptct = pnt.Length / 3; // Количество
            // The offset along the arc is given as 0.0, and the remaining parameters come from the
            // same layer entry as ixIcon.
            ArcOffsetCalc arc = new ArcOffsetCalc(
                    pnt, ptct, true, this.layers2.Entries[ixIcon].Diameter,
                    this.layers2.Entries[ixIcon].SteelName,
                    0.0, this.layers2.Entries[ixIcon].BendDiameter,
                    this.layers2.Entries[ixIcon].HookBendDiameter,
                    this.layers2.Entries[ixIcon].StartHookAngle,
                    this.layers2.Entries[ixIcon].EndHookAngle, ixIcon);
            // Unlike AddOffsetSegment, the result goes into source.Sources rather than Segments.
            source.Sources.Add(arc.GetSeriesData());
        }

        /// <summary>
        /// Функция добавления новой точки расчетного контура сечения для конкретных координат
        /// </summary>
        /// <param name="route">Добавляемое расчетное сечение</param>
        /// <param name="ixIcon">Индекс исходного массива</param>
        /// <param name="pntC">Координаты добавляемой точки</param>
        /// <param name="pntP">Координаты добавляемой точки(приведенные)</param>
        private void AddSegmentWithBuffers(RouteData route,
                int ixIcon, double[] pntC, double[] pntP)
        {
            // pntC and pntP are treated as parallel triple arrays; only the length of pntC sets
            // the count, so pntP should hold at least as many points.
            int ptct = pntC.Length / 3; // Количество
            BendShape shape = new BendShape(
                    pntC, pntP, ptct, this.layers2.Entries[ixIcon].StartHookAngle,
                    this.layers2.Entries[ixIcon].EndHookAngle,
                    this.layers2.Entries[ixIcon].Diameter,
                    this.layers2.Entries[ixIcon].SteelName,
                    this.layers2.Entries[ixIcon].BendDiameter,
                    this.layers2.Entries[ixIcon].HookBendDiameter, ixIcon);
            // The shape is added straight to the given route, with no cast from CurveSource.
            route.Segments.Add(shape.GetShapeData());

        }

        #endregion
        #region Расчет координат особых точек

        /// <summary>
        /// Расчет координат геометрической проекции внешней грани полки ребра или вута
        /// </summary>
        /// <param name="ptAxIntr">Координаты точки пересечения оси стены и оси проекции ребра или вута</param>
        /// <param name="ptPlIntr">Координаты точки пресечения пласта стены и оси проекции ребра или вута</param>
        /// <param name="ptPrIntr">Координаты точки пересечения края полки проекции ребра или вута и оси проекции ребра или вута</param>
        /// <param name="tshelf">Толщина полки ребра или вута</param>
        /// <returns>Координаты геометрической проекции внешней грани полки ребра или вута</returns>
        private RCADPoint IntersectOffsetLines(RCADPoint ptAxIntr, RCADPoint ptPlIntr,
                RCADPoint ptPrIntr, double tshelf)
        {
            // Any null point, or a shelf thickness of zero or less, gives null instead of a point,
            // so callers must handle a null result.
            if ((ptAxIntr != null) && (ptPlIntr != null) && (ptPrIntr != null)
                    && (tshelf > 0.0))
            {
                // Вычисляется геометрия точки пересечения внешних линий полки и вута или ребра
                tshelf += Epsilon;
                // 1. Если до этого была операция зеркалирования, значит левая и правая точки
                // экструзии заменились и вычисление геометрии следует вести с соответствующим
                // изменением, иначе получится кривая толщина
                if (this.isMirrored)
                {
                    // The swap works on copies, so the caller's point objects are not reassigned;
                    // the Epsilon added above lets the offset lines not coincide exactly when the
                    // thickness is at its minimum.
                    RCADPoint tempPoint = new RCADPoint(ptPlIntr);
                    ptPlIntr = new RCADPoint(ptPrIntr);
                    ptPrIntr = new RCADPoint(tempPoint);
                }
                // Both offset lines are moved from ptAxIntr, the shared corner, by the same
                // thickness along each edge's normal, so the result is the corner of the two
                // parallel offset edges.
                RCADVector plvect = new RCADVector(ptPlIntr, ptAxIntr);
                RCADVector plNorm = new RCADVector(ptPlIntr, ptAxIntr).Normal.Unitary * tshelf;
                RCADPoint plPoint = ptAxIntr + plNorm;
                RCADVector prvect = new RCADVector(ptAxIntr, ptPrIntr);
                RCADVector prNorm = new RCADVector(ptAxIntr, ptPrIntr).Normal.Unitary * tshelf;
                RCADPoint prPoint = ptAxIntr + prNorm;
                RCADLine plLine = plvect.ToLine();
                plLine.MoveTo(plPoint);
                RCADLine prLine = prvect.ToLine();
                prLine.MoveTo(prPoint);
                // If the two edges are parallel, the result depends on what RCADGeom.Intersection
                // returns for non-intersecting lines.
                return RCADGeom.Intersection(plLine, prLine);
            }
            return null;
        }

        /// <summary>
        /// Расчет координат геометрической проекции внешней грани дополнительной полки ребра или вута
        /// </summary>
        /// <param name="ptAxIntr">Координаты точки пересечения оси стены и оси проекции ребра или вута</param>
        /// <param name="ptPlIntr">Координаты точки пресечения пласта стены и оси проекции ребра или вута</param>
        /// <param name="ptPrIntr">Координаты точки пересечения края полки проекции ребра или вута и оси проекции ребра или вута</param>
        /// <param name="tshelfL">Толщина внешней грани основной полки ребра или вута</param>
        /// <param name="tshelf">Толщина дополнительной полки ребра или вута</param>
        /// <returns>Координаты геометрической проекции внешней грани полки ребра или вута</returns>
        private RCADPoint IntersectAsymmetricOffsets(RCADPoint ptAxIntr, RCADPoint ptPlIntr,
                RCADPoint ptPrIntr, double tshelfL, double tshelf)
        {
            // Zero thicknesses are allowed here, unlike IntersectOffsetLines; Epsilon still keeps
            // each offset above zero.
            if ((ptAxIntr != null) && (ptPlIntr != null) && (ptPrIntr != null)
                    && (tshelfL >= 0.0) && (tshelf >= 0.0))
            {
                // Вычисляется геометрия дополнительной полки ребра или вута
                tshelfL += Epsilon;
                tshelf += Epsilon;
                // 1. Если до этого была операция зеркалирования, значит левая и правая точки
                // экструзии заменились и вычисление геометрии следует вести с соответствующим
                // изменением, иначе получится кривая толщина
                if (this.isMirrored)
                {
                    // When mirrored, the two thicknesses are swapped along with the points so that
                    // each stays paired with its own edge.
                    RCADPoint tempPoint = new RCADPoint(ptPlIntr);
                    ptPlIntr = new RCADPoint(ptPrIntr);
                    ptPrIntr = new RCADPoint(tempPoint);
                    double value = tshelfL;
                    tshelfL = tshelf;
                    tshelf = value;
                }
                // Each offset line is moved from the edge's own far point (ptPlIntr or ptPrIntr),
                // not from the shared axis point, so the two edges can have different thicknesses.
                RCADVector plvect = new RCADVector(ptPlIntr, ptAxIntr);
                RCADVector plNorm = new RCADVector(ptPlIntr, ptAxIntr).Normal.Unitary * tshelfL;
                RCADPoint plPoint = ptPlIntr + plNorm;
                RCADVector prvect = new RCADVector(ptAxIntr, ptPrIntr);
                RCADVector prNorm = new RCADVector(ptAxIntr, ptPrIntr).Normal.Unitary * tshelf;
                RCADPoint prPoint = ptPrIntr + prNorm;
                RCADLine plLine = plvect.ToLine();
                plLine.MoveTo(plPoint);
                RCADLine prLine = prvect.ToLine();
                prLine.MoveTo(prPoint);
                return RCADGeom.Intersection(plLine, prLine);
            }
            return null;
        }

        /// <summary>
        /// Расчет координат геометрической проекции внешней грани дополнительной полки ребра или вута
        /// с выбором стороны смещения
        /// </summary>
        /// <param name="ptAxIntr">Координаты точки пересечения оси стены и оси проекции ребра или вута</param>
        /// <param name="ptPlIntr">Координаты точки пресечения пласта стены и оси проекции ребра или вута</param>
        /// <param name="ptPrIntr">Координаты точки пересечения края полки проекции ребра или вута и оси проекции ребра или вута</param>
        /// <param name="tshelfL">Толщина внешней грани основной полки ребра или вута</param>
        /// <param name="tshelf">Толщина дополнительной полки ребра или вута</param>
        /// <param name="isFlipped">Флаг смещения в противоположную сторону</param>
        /// <returns>Координаты геометрической проекции внешней грани полки ребра или вута</returns>
        private RCADPoint IntersectOffsetsWithFlip(RCADPoint ptAxIntr, RCADPoint ptPlIntr,
                RCADPoint ptPrIntr, double tshelfL, double tshelf, bool isFlipped)
        {
            // Both thicknesses must be strictly positive here, which is stricter than
            // IntersectAsymmetricOffsets.
            if ((ptAxIntr != null) && (ptPlIntr != null) && (ptPrIntr != null)
                    && (tshelfL > 0.0) && (tshelf > 0.0))
            {
                // Вычисляется геометрия точки пересечения внешних линий полки и вута или ребра
                tshelfL += Epsilon;
                tshelf += Epsilon;
                // 1. Если до этого была операция зеркалирования, значит левая и правая точки
                // экструзии заменились и вычисление геометрии следует вести с соответствующим
                // изменением, иначе получится кривая толщина
                if (this.isMirrored)
                {
                    // The points and thicknesses are swapped together so that each thickness stays
                    // with its own edge.
                    RCADPoint tempPoint = new RCADPoint(ptPlIntr);
                    ptPlIntr = new RCADPoint(ptPrIntr);
                    ptPrIntr = new RCADPoint(tempPoint);
                    double value = tshelfL;
                    tshelfL = tshelf;
                    tshelf = value;
                }
                RCADVector plvect = new RCADVector(ptPlIntr, ptAxIntr);
                RCADVector plNorm = new RCADVector(ptPlIntr, ptAxIntr).Normal.Unitary * tshelfL;
                // isFlipped reverses both offsets together, moving the corner to the other side of
                // the two edges.
                if (isFlipped)
                {
                    plNorm = -plNorm;
                }
                RCADPoint plPoint = ptPlIntr + plNorm;
                RCADVector prvect = new RCADVector(ptAxIntr, ptPrIntr);
                RCADVector prNorm = new RCADVector(ptAxIntr, ptPrIntr).Normal.Unitary * tshelf;
                if (isFlipped)
                {
                    prNorm = -prNorm;
                }
                RCADPoint prPoint = ptPrIntr + prNorm;
                RCADLine plLine = plvect.ToLine();
                plLine.MoveTo(plPoint);
                RCADLine prLine = prvect.ToLine();
                prLine.MoveTo(prPoint);
                return RCADGeom.Intersection(plLine, prLine);
            }
            return null;
        }

        /// <summary>
        /// Расчет координат геометрической проекции внешней грани ребра
        /// </summary>
        /// <param name="ptAxIntr">Координаты точки пересечения оси стены и оси проекции ребра или вута</param>
        /// <param name="ptPrIntr">Координаты точки пересечения края проекции ребра или вута и оси проекции ребра или вута</param>
        /// <param name="isRight">Флаг 'правого расположения' ребра или вута</param>
        /// <param name="tref">Ширина проекции ребра или вута в одном из сечений</param>
        /// <param name="tshelfL">Толщина дополнительной полки ребра или вута в тоже сечении</param>
        /// <returns>Координаты геометрической проекции внешней грани ребра или вута</returns>
        private RCADPoint OffsetMidpoint(RCADPoint ptAxIntr,
                RCADPoint ptPrIntr, bool isRight, double tref, double tshelfL)
        {
            // tref may be zero, but tshelfL must be positive; otherwise the result is null.
            if ((ptAxIntr != null) && (ptPrIntr != null) && (tref >= 0.0)
                    && (tshelfL > 0.0))
            {
                // 1. Если до этого была операция зеркалирования, значит левая и правая точки
                // экструзии заменились и вычисление геометрии следует вести с соответствующим
                // изменением, иначе получится кривая толщина
                if (this.isMirrored)
                {
                    // A mirrored wall swaps left and right, so the side flag is inverted rather
                    // than the points being swapped.
                    isRight = !isRight;
                }
                RCADVector prvect = new RCADVector(ptAxIntr, ptPrIntr);
                // The normal is taken to the axis-to-edge direction; a right-hand placement uses
                // the opposite normal.
                RCADVector prNorm = prvect.Normal.Unitary;
                if (isRight)
                {
                    prNorm *= -1.0;
                }
                RCADPoint prPoint = new RCADPoint(ptAxIntr);
                // The point lies at the ridge width plus half the shelf thickness from the axis
                // point, e.g. tref 0.2 and tshelfL 0.1 give 0.25.
                prPoint += prNorm * (tref + 0.5 * tshelfL);
                return prPoint;
            }
            return null;
        }

        /// <summary>
        /// Расчет координат геометрической проекции грани ребра вута
        /// </summary>
        /// <param name="ptAxIntr">Координаты точки пересечения оси стены и оси проекции ребра или вута</param>
        /// <param name="ptPrIntr">Координаты точки пересечения края проекции ребра или вута и оси проекции ребра или вута</param>
        /// <param name="isRight">Флаг 'правого расположения' ребра или вута</param>
        /// <param name="tref">Ширина проекции ребра или вута в одном из сечений</param>
        /// <param name="tshelfL">Толщина дополнительной полки ребра или вута в тоже сечении</param>
        /// <param name="pnorm">Выходной параметр - вектор нормали к грани ребра в выбранном сечении</param>
        /// <returns>Координаты геометрической проекции грани ребра или вута</returns>
        private RCADPoint OffsetMidpointWithNormal(RCADPoint ptAxIntr,
                RCADPoint ptPrIntr, bool isRight, double tref, double tshelfL,
                ref RCADVector pnorm)
        {
            // Same rules as OffsetMidpoint, but the unit side normal is also returned through
            // pnorm.
            if ((ptAxIntr != null) && (ptPrIntr != null) && (tref >= 0.0)
                    && (tshelfL > 0.0))
            {
                // 1. Если до этого была операция зеркалирования, значит левая и правая точки
                // экструзии заменились и вычисление геометрии следует вести с соответствующим
                // изменением, иначе получится кривая толщина
                if (this.isMirrored)
                {
                    isRight = !isRight;
                }
                RCADVector prvect = new RCADVector(ptAxIntr, ptPrIntr);
                RCADVector prNorm = prvect.Normal.Unitary;
                if (isRight)
                {
                    prNorm *= -1.0;
                }
                RCADPoint prPoint = new RCADPoint(ptAxIntr);
                prPoint += prNorm * (tref + 0.5 * tshelfL);
                // pnorm gets the signed normal, so it already reflects both isRight and mirroring.
                pnorm = prNorm.Unitary;
                return prPoint;
            }
            // On invalid input pnorm is set to null along with the result, so callers must check
            // either one.
            pnorm = null;
            return null;
        }

        /// <summary>
        /// Расчет координат геометрической проекции внешней грани ребра вута с примечанием, что лежит в одной грани с полкой
        /// </summary>
        /// <param name="pntPL">Координаты точки пересечения пласта стены и оси проекции ребра или вута</param>
        /// <param name="pntAx">Координаты точки пересечения оси стены и оси проекции ребра или вута</param>
        /// <param name="tref">Ширина проекции ребра или вута в одном из сечений</param>
        /// <returns>Список координат геометрической проекции внешней грани ребра или вута</returns>
        private List<RCADPoint> SplitLineByStep(RCADPoint pntPL,
                RCADPoint pntAx, double tref)
        {
            // On invalid input an empty list is returned, not null.
            List<RCADPoint> lst = new List<RCADPoint>();
            // Coincident end points, or a step of 0.001 or less, give an empty list, which guards
            // against division by zero and endless subdivision.
            if ((pntPL != null) && (pntAx != null) && (pntPL != pntAx) && (tref > 0.001))
            {
                // Вычисляется геометрия изогнутой грани ребра
                // 1. Если до этого была операция зеркалирования, значит левая и правая точки
                // экструзии заменились и вычисление геометрии следует вести с соответствующим
                // изменением, иначе получится кривая толщина
                if (this.isMirrored)
                {
                    // When mirrored, the end points are swapped, so the list runs in the opposite
                    // direction.
                    RCADPoint tempPoint = new RCADPoint(pntPL);
                    pntPL = new RCADPoint(pntAx);
                    pntAx = new RCADPoint(tempPoint);
                }
                lst.Add(pntPL);
                RCADVector prvect = new RCADVector(pntPL, pntAx);
                // A span no longer than tref gets no inner points, only its two ends.
                if (prvect.Length > tref)
                {
                    // The step count is rounded up so each piece is at most tref, e.g. length 1.0
                    // with tref 0.3 gives 4 pieces of 0.25 and 3 inner points.
                    int dblc = (int)Math.Ceiling(prvect.Length / tref);
                    double newLen = prvect.Length / dblc;
                    prvect = prvect.Unitary * newLen;
                    // A fresh copy is used so that moving it does not change pntPL, which is
                    // already in the list.
                    RCADPoint prPoint = new RCADPoint(pntPL); // Вспомогательная точка для расчета координат грани
                    for (int ix = 0; ix < dblc - 1; ix++)
                    {
                        prPoint += prvect;
                        // This relies on += giving a new point instance; otherwise every entry in
                        // the list would be the same moved object.
                        lst.Add(prPoint);
                    }
                }
                lst.Add(pntAx);
            }
            return lst;
        }

        /// <summary>
        /// Расчет координат геометрической проекции внешней грани ребра вута с примечанием, что лежит в одной грани с полкой
        /// </summary>
        /// <param name="pntPL">Координаты точки пересечения пласта стены и оси проекции ребра или вута</param>
        /// <param name="pntAx">Координаты точки пересечения оси стены и оси проекции ребра или вута</param>
        /// <param name="tref">Ширина проекции ребра или вута в одном из сечений</param>
        /// <param name="pnorm">Выходной параметр - вектор нормали к грани ребра в выбранном сечении</param>
        /// <returns>Список координат геометрической проекции внешней грани ребра или вута</returns>
        private List<RCADPoint> SplitLineByStepWithNormal(RCADPoint pntPL,
                RCADPoint pntAx, double tref, ref RCADVector pnorm)
        {
            List<RCADPoint> lst = new List<RCADPoint>();
            // Same input rules as SplitLineByStep.
            if ((pntPL != null) && (pntAx != null) && (pntPL != pntAx) && (tref > 0.001))
            {
                // Вычисляется геометрия изогнутой грани ребра
                // 1. Если до этого была операция зеркалирования, значит левая и правая точки
                // экструзии заменились и вычисление геометрии следует вести с соответствующим
                // изменением, иначе получится кривая толщина
                if (this.isMirrored)
                {
                    RCADPoint tempPoint = new RCADPoint(pntPL);
                    pntPL = new RCADPoint(pntAx);
                    pntAx = new RCADPoint(tempPoint);
                }
                lst.Add(pntPL);
                RCADVector prvect = new RCADVector(pntPL, pntAx);
                if (prvect.Length > tref)
                {
                    int dblc = (int)Math.Ceiling(prvect.Length / tref);
                    double newLen = prvect.Length / dblc;
                    prvect = prvect.Unitary * newLen;
                    RCADPoint prPoint = new RCADPoint(pntPL); // Вспомогательная точка для расчета координат грани
                    for (int ix = 0; ix < dblc - 1; ix++)
                    {
                        prPoint += prvect;
                        lst.Add(prPoint);
                    }
                }
                lst.Add(pntAx);
                // pnorm is taken after any mirror swap and is not unit-length or sign-adjusted; it
                // stays unchanged on invalid input, unlike the other WithNormal variants.
                pnorm = new RCADVector(pntPL, pntAx).Normal;
            }
            return lst;
        }

        /// <summary>
        /// Расчет координат геометрической проекции внешней грани полки ребра или вута с изогнутыми боковыми гранями
        /// </summary>
        /// <param name="ptAxIntr">Координаты точки пересечения оси стены и оси проекции ребра или вута</param>
        /// <param name="ptPlIntr">Координаты точки пресечения пласта стены и оси проекции ребра или вута</param>
        /// <param name="ptPrIntr">Координаты точки пересечения края наружной грани проекции ребра или вута и оси проекции ребра или вута</param>
        /// <param name="tref">Ширина проекции ребра или вута в одном из сечений</param>
        /// <param name="tshelf">Толщина полки ребра или вута</param>
        /// <param name="shiftPl">Смещение полки от оси ортогональной плоскости проекции ребра или вута</param>
        /// <param name="shiftRf">Смещение ребра или вута от полки в сторону пласта стены</param>
        /// <param name="isRight">Флаг 'правого расположения' ребра или вута</param>
        /// <returns>Координаты геометрической проекции внешней грани полки ребра или вута</returns>
        private RCADPoint ComputeCornerPoint(RCADPoint ptAxIntr, RCADPoint ptPlIntr,
                RCADPoint ptPrIntr, double tref, double shiftPl, double shiftRf,
                double tshelf, bool isRight)
        {
            // Only tref must be positive; shiftPl, shiftRf and tshelf are not checked and may be
            // zero or negative.
            if ((ptAxIntr != null) && (ptPlIntr != null) && (ptPrIntr != null)
                    && (tref > 0.0))
            {
                // Вычисляется геометрия внешней грани полки ребра с изогнутыми боковыми грани
                // 1. Если до этого была операция зеркалирования, значит левая и правая точки
                // экструзии заменились и вычисление геометрии следует вести с соответствующим
                // изменением, иначе получится кривая толщина
                if (this.isMirrored)
                {
                    RCADPoint tempPoint = new RCADPoint(ptPlIntr);
                    ptPlIntr = new RCADPoint(ptPrIntr);
                    ptPrIntr = new RCADPoint(tempPoint);
                }
                // Both edge directions are unit vectors leaving the shared axis point, and their
                // sum points along the bisector of the corner.
                RCADVector plvect = new RCADVector(ptAxIntr, ptPlIntr).Unitary;
                RCADVector prvect = new RCADVector(ptAxIntr, ptPrIntr).Unitary;
                // For opposite edges (a straight line through the axis) the sum is zero, which the
                // fallback below handles.
                RCADVector avect = new RCADVector(vectorMath.Normalize(vectorMath.Add(plvect.ToArray(), prvect.ToArray())));
                // Вывод точки со смещениями
                RCADVector plNorm = new RCADVector(ptAxIntr, ptPlIntr).Normal.Unitary * tref;
                // The normal of the first edge is turned toward the second edge, so the offset
                // always goes into the corner whatever way Normal points.
                if (vectorMath.Angle(prvect.ToArray(), plNorm.ToArray()) > vectorMath.Angle(prvect.ToArray(), (-plNorm).ToArray()))
                {
                    plNorm = -plNorm;
                }
                // isRight then reverses that choice, moving the offset out of the corner.
                if (isRight)
                {
                    plNorm = -plNorm;
                }
                RCADPoint plPoint = ptPlIntr + plNorm;
                RCADVector prNorm = new RCADVector(ptAxIntr, ptPrIntr).Normal.Unitary * tref;
                // The second edge's normal is turned toward the first edge in the same way.
                if (vectorMath.Angle(plvect.ToArray(), prNorm.ToArray()) > vectorMath.Angle(plvect.ToArray(), (-prNorm).ToArray()))
                {
                    prNorm = -prNorm;
                }
                if (isRight)
                {
                    prNorm = -prNorm;
                }
                RCADPoint prPoint = ptPrIntr + prNorm;
                RCADLine plLine = plvect.ToLine();
                plLine.MoveTo(plPoint);
                RCADLine prLine = prvect.ToLine();
                prLine.MoveTo(prPoint);
                RCADPoint outIntr = RCADGeom.Intersection(plLine, prLine);
                // Вычисление смещения координаты точки
                double pnorm = Math.Sin(vectorMath.Angle(plvect.ToArray(), prvect.ToArray()) * 0.5);
                double offset = 0.0;
                // A near-zero sine (corner angle below about 0.11°) would make the division below
                // blow up, so a fixed half shift is used instead.
                if (Math.Abs(pnorm) < 0.001)
                {
                    // A zero bisector means the edges point exactly opposite; the reversed
                    // first-edge direction stands in so the shift still has a direction.
                    if (vectorMath.Length(avect.ToArray()) == 0.0)
                    {
                        avect = new RCADVector(vectorMath.Scale(plvect.ToArray(), -1.0));
                    }
                    offset += 0.5 * shiftPl;
                }
                else
                {
                    // Dividing by twice the half-angle sine turns a shift across the edge into a
                    // distance along the bisector, e.g. shiftPl 0.1, tshelf 0, sine 0.5 gives 0.1.
                    offset += (shiftPl + tshelf * (1.0 - pnorm)) / (2.0 * pnorm);
                }
                // Without a shelf the second term is also divided by the half-angle sine; in the
                // near-zero branch this can still divide by a very small number.
                offset += (shiftPl + shiftRf) * 0.5 / ((tshelf == 0.0) ? pnorm : 1.0);
                avect *= offset;
                return outIntr + avect;
            }
            return null;
        }

        /// <summary>
        /// Расчет координат геометрической проекции внешней грани полки ребра или вута с изогнутыми боковыми гранями
        /// </summary>
        /// <param name="ptAxIntr">Координаты точки пересечения оси стены и оси проекции ребра или вута</param>
        /// <param name="ptPlIntr">Координаты точки пресечения пласта стены и оси проекции ребра или вута</param>
        /// <param name="ptPrIntr">Координаты точки пересечения края наружной грани проекции ребра или вута и оси проекции ребра или вута</param>
        /// <param name="tref">Ширина проекции ребра или вута в одном из сечений</param>
        /// <param name="shiftPl">Смещение полки от оси ортогональной плоскости проекции ребра или вута</param>
        /// <param name="shiftRf">Смещение ребра или вута от полки в сторону пласта стены</param>
        /// <param name="tshelf">Толщина полки ребра или вута</param>
        /// <param name="isRight">Флаг 'правого расположения' ребра или вута</param>
        /// <param name="pnorm">Выходной параметр - вектор нормали к грани основной полки ребра в выбранном сечении</param>
        /// <returns>Координаты геометрической проекции внешней грани полки ребра или вута</returns>
        private RCADPoint ComputeCornerPointWithNormal(RCADPoint ptAxIntr, RCADPoint ptPlIntr,
                RCADPoint ptPrIntr, double tref, double shiftPl, double shiftRf,
                double tshelf, bool isRight, ref RCADVector pnorm)
        {
            // Same input rules as ComputeCornerPoint.
            if ((ptAxIntr != null) && (ptPlIntr != null) && (ptPrIntr != null)
                    && (tref > 0.0))
            {
                // Вычисляется геометрия внешней грани полки ребра с изогнутыми боковыми грани
                // 1. Если до этого была операция зеркалирования, значит левая и правая точки
                // экструзии заменились и вычисление геометрии следует вести с соответствующим
                // изменением, иначе получится кривая толщина
                if (this.isMirrored)
                {
                    RCADPoint tempPoint = new RCADPoint(ptPlIntr);
                    ptPlIntr = new RCADPoint(ptPrIntr);
                    ptPrIntr = new RCADPoint(tempPoint);
                }
                RCADVector plvect = new RCADVector(ptAxIntr, ptPlIntr).Unitary;
                RCADVector prvect = new RCADVector(ptAxIntr, ptPrIntr).Unitary;
                RCADVector avect = new RCADVector(vectorMath.Normalize(vectorMath.Add(plvect.ToArray(), prvect.ToArray())));
                // pnorm is the unit bisector taken before any fallback, so for exactly opposite
                // edges it comes from a zero vector.
                pnorm = avect.Unitary;
                // Вывод точки со смещениями
                RCADVector plNorm = new RCADVector(ptAxIntr, ptPlIntr).Normal.Unitary * tref;
                if (vectorMath.Angle(prvect.ToArray(), plNorm.ToArray()) > vectorMath.Angle(prvect.ToArray(), (-plNorm).ToArray()))
                {
                    plNorm = -plNorm;
                }
                if (isRight)
                {
                    plNorm = -plNorm;
                }
                RCADPoint plPoint = ptPlIntr + plNorm;
                RCADVector prNorm = new RCADVector(ptAxIntr, ptPrIntr).Normal.Unitary * tref;
                if (vectorMath.Angle(plvect.ToArray(), prNorm.ToArray()) > vectorMath.Angle(plvect.ToArray(), (-prNorm).ToArray()))
                {
                    prNorm = -prNorm;
                }
                if (isRight)
                {
                    prNorm = -prNorm;
                }
                RCADPoint prPoint = ptPrIntr + prNorm;
                RCADLine plLine = plvect.ToLine();
                plLine.MoveTo(plPoint);
                RCADLine prLine = prvect.ToLine();
                prLine.MoveTo(prPoint);
                RCADPoint outIntr = RCADGeom.Intersection(plLine, prLine);
                // Вычисление смещения координаты точки
                double pnorm1 = Math.Sin(vectorMath.Angle(plvect.ToArray(), prvect.ToArray()) * 0.5);
                double offset = 0.0;
                // The near-straight corner is handled the same way as in ComputeCornerPoint.
                if (Math.Abs(pnorm1) < 0.001)
                {
                    if (vectorMath.Length(avect.ToArray()) == 0.0)
                    {
                        avect = new RCADVector(vectorMath.Scale(plvect.ToArray(), -1.0));
                    }
                    offset += 0.5 * shiftPl;
                }
                else
                {
                    offset += (shiftPl + tshelf * (1.0 - pnorm1)) / (2.0 * pnorm1);
                }
                // The shelf-dependent divisor matches ComputeCornerPoint.
                offset += (shiftPl + shiftRf) * 0.5 / ((tshelf == 0.0) ? pnorm1 : 1.0);
                avect *= offset;
                return outIntr + avect;
            }
            pnorm = null;
            return null;
        }

        // Расчет координат геометрической проекции внешней грани ребра вута с изогнутыми гранями
        /// <param name="ptAx">Координаты точки пересечения оси стены и оси проекции ребра или вута</param>
        /// <param name="ptPL">Координаты точки пересечения пласта стены и оси проекции ребра или вута</param>
        /// <param name="ptPr">Координаты точки пересечения края наружной грани проекции ребра или вута и оси проекции ребра или вута</param>
        /// <param name="shiftPl">Смещение полки от оси ортогональной плоскости проекции ребра или вута</param>
        /// <param name="shiftRf">Смещение ребра или вута от полки в сторону пласта стены</param>
        /// <param name="tref">Ширина проекции ребра или вута в одном из сечений</param>
        /// <param name="tshelfU">Толщина верхней полки ребра или вута в одном из сечений</param>
        /// <param name="tshelfD">Толщина нижней полки ребра или вута в одном из сечений</param>
        /// <param name="isRight">Флаг 'правого расположения' ребра или вута</param>
        /// <returns>Координаты геометрической проекции внешней грани ребра или вута</returns>
        private RCADPoint ComputeCornerPointAlt(RCADPoint ptAx, RCADPoint ptPL,
                RCADPoint ptPr, double shiftPl, double shiftRf,
                double tref, double tshelfU, double tshelfD, bool isRight)
        {
            // The shifts must not be negative; tref and the shelf thicknesses are not checked.
            if ((ptPL != null) && (ptAx != null) && (ptPr != null)
                    && (shiftPl >= 0.0) && (shiftRf >= 0.0))
            {
                // Вычисляется геометрия изогнутой грани ребра
                // 1. Если до этого была операция зеркалирования, значит левая и правая точки
                // экструзии заменились и вычисление геометрии следует вести с соответствующим
                // изменением, иначе получится кривая толщина
                if (this.isMirrored)
                {
                    // When mirrored, the two shifts are swapped with the points so that each shift
                    // stays with its own edge.
                    RCADPoint tempPoint = new RCADPoint(ptPL);
                    ptPL = new RCADPoint(ptPr);
                    ptPr = new RCADPoint(tempPoint);
                    double value = shiftPl;
                    shiftPl = shiftRf;
                    shiftRf = value;
                }
                RCADVector plvect = new RCADVector(ptAx, ptPL).Unitary;
                RCADVector prvect = new RCADVector(ptAx, ptPr).Unitary;
                RCADVector avect = new RCADVector(vectorMath.Normalize(vectorMath.Add(plvect.ToArray(), prvect.ToArray())));
                // Вывод точки со смещениями
                RCADVector plNorm = new RCADVector(ptAx, ptPL).Normal.Unitary * shiftPl;
                if (vectorMath.Angle(prvect.ToArray(), plNorm.ToArray()) > vectorMath.Angle(prvect.ToArray(), (-plNorm).ToArray()))
                {
                    plNorm = -plNorm;
                }
                if (isRight)
                {
                    plNorm = -plNorm;
                }
                RCADPoint plPoint = ptPL + plNorm;
                RCADVector prNorm = new RCADVector(ptAx, ptPr).Normal.Unitary * shiftRf;
                if (vectorMath.Angle(plvect.ToArray(), prNorm.ToArray()) > vectorMath.Angle(plvect.ToArray(), (-prNorm).ToArray()))
                {
                    prNorm = -prNorm;
                }
                if (isRight)
                {
                    prNorm = -prNorm;
                }
                RCADPoint prPoint = ptPr + prNorm;
                RCADLine plLine = plvect.ToLine();
                plLine.MoveTo(plPoint);
                RCADLine prLine = prvect.ToLine();
                prLine.MoveTo(prPoint);
                RCADPoint outIntr = RCADGeom.Intersection(plLine, prLine);
                // Вычисление смещения координаты точки
                double pnorm = Math.Sin(vectorMath.Angle(plvect.ToArray(), prvect.ToArray()) * 0.5);
                double offset = 0.0;
                // A near-straight corner uses half of tref instead of dividing by the half-angle
                // sine.
                if (Math.Abs(pnorm) < 0.001)
                {
                    if (vectorMath.Length(avect.ToArray()) == 0.0)
                    {
                        avect = new RCADVector(vectorMath.Scale(plvect.ToArray(), -1.0));
                    }
                    offset += 0.5 * tref;
                }
                else
                {
                    // The bottom shelf sets the thickness part; with tshelfD zero the term below
                    // is also divided by the sine.
                    offset += (tref + tshelfD * (1.0 - pnorm)) / (2.0 * pnorm);
                }
                offset += (tref + tshelfU) * 0.5 / ((tshelfD == 0.0) ? pnorm : 1.0);
                avect *= offset;
                return outIntr + avect;
            }
            return null;
        }

        // Расчет координат геометрической проекции внешней грани ребра вута с изогнутыми гранями

        /// <param name="ptAx">Координаты точки пересечения оси стены и оси проекции ребра или вута</param>
        /// <param name="ptPL">Координаты точки пересечения пласта стены и оси проекции ребра или вута</param>
        /// <param name="ptPr">Координаты точки пересечения края наружной грани проекции ребра или вута и оси проекции ребра или вута</param>
        /// <param name="shiftPl">Смещение полки от оси ортогональной плоскости проекции ребра или вута</param>
        /// <param name="shiftRf">Смещение ребра или вута от полки в сторону пласта стены</param>
        /// <param name="tref">Ширина проекции ребра или вута в одном из сечений</param>
        /// <param name="tshelfU">Толщина верхней полки ребра или вута в одном из сечений</param>
        /// <param name="tshelfD">Толщина нижней полки ребра или вута в одном из сечений</param>
        /// <param name="isRight">Флаг 'правого расположения' ребра или вута</param>
        /// <param name="pnorm">Выходной параметр - вектор нормали к грани ребра в выбранном сечении</param>
        /// <returns>Координаты геометрической проекции внешней грани ребра или вута</returns>
        private RCADPoint ComputeCornerPointAltWithNormal(RCADPoint ptAx, RCADPoint ptPL, RCADPoint ptPr,
                double shiftPl, double shiftRf, double tref, double tshelfU,
                double tshelfD, bool isRight, ref RCADVector pnorm)
        {
            // Same input rules and mirror swap as ComputeCornerPointAlt.
            if ((ptPL != null) && (ptAx != null) && (ptPr != null)
                    && (shiftPl >= 0.0) && (shiftRf >= 0.0))
            {
                // Вычисляется геометрия изогнутой грани ребра
                // 1. Если до этого была операция зеркалирования, значит левая и правая точки
                // экструзии заменились и вычисление геометрии следует вести с соответствующим
                // изменением, иначе получится кривая толщина
                if (this.isMirrored)
                {
                    RCADPoint tempPoint = new RCADPoint(ptPL);
                    ptPL = new RCADPoint(ptPr);
                    ptPr = new RCADPoint(tempPoint);
                    double value = shiftPl;
                    shiftPl = shiftRf;
                    shiftRf = value;
                }
                RCADVector plvect = new RCADVector(ptAx, ptPL).Unitary;
                RCADVector prvect = new RCADVector(ptAx, ptPr).Unitary;
                RCADVector avect = new RCADVector(vectorMath.Normalize(vectorMath.Add(plvect.ToArray(), prvect.ToArray())));
                // pnorm is the unit bisector taken before any zero-bisector fallback.
                pnorm = avect.Unitary;
                // Вывод точки со смещениями
                RCADVector plNorm = new RCADVector(ptAx, ptPL).Normal.Unitary * shiftPl;
                if (vectorMath.Angle(prvect.ToArray(), plNorm.ToArray()) > vectorMath.Angle(prvect.ToArray(), (-plNorm).ToArray()))
                {
                    plNorm = -plNorm;
                }
                if (isRight)
                {
                    plNorm = -plNorm;
                }
                RCADPoint plPoint = ptPL + plNorm;
                RCADVector prNorm = new RCADVector(ptAx, ptPr).Normal.Unitary * shiftRf;
                if (vectorMath.Angle(plvect.ToArray(), prNorm.ToArray()) > vectorMath.Angle(plvect.ToArray(), (-prNorm).ToArray()))
                {
                    prNorm = -prNorm;
                }
                if (isRight)
                {
                    prNorm = -prNorm;
                }
                RCADPoint prPoint = ptPr + prNorm;
                RCADLine plLine = plvect.ToLine();
                plLine.MoveTo(plPoint);
                RCADLine prLine = prvect.ToLine();
                prLine.MoveTo(prPoint);
                RCADPoint outIntr = RCADGeom.Intersection(plLine, prLine);
                // Вычисление смещения координаты точки
                double pnorm1 = Math.Sin(vectorMath.Angle(plvect.ToArray(), prvect.ToArray()) * 0.5);
                double offset = 0.0;
                // The near-straight corner guard matches ComputeCornerPointAlt.
                if (Math.Abs(pnorm1) < 0.001)
                {
                    if (vectorMath.Length(avect.ToArray()) == 0.0)
                    {
                        avect = new RCADVector(vectorMath.Scale(plvect.ToArray(), -1.0));
                    }
                    offset += 0.5 * tref;
                }
                else
                {
                    offset += (tref + tshelfD * (1.0 - pnorm1)) / (2.0 * pnorm1);
                }
                offset += (tref + tshelfU) * 0.5 / ((tshelfD == 0.0) ? pnorm1 : 1.0);
                avect *= offset;
                return outIntr + avect;
            }
            pnorm = null;
            return null;
        }

        /// <summary>
        /// Расчет координат геометрической проекции внешней грани ребра или вута по длине проема
        /// </summary>
        /// <param name="ptPl">Координаты точки пересечения пласта стены и оси проекции ребра или вута</param>
        /// <param name="ptAx">Координаты точки пересечения оси стены и оси проекции ребра или вута</param>
        /// <param name="ptCnt1">Координаты точки пересечения края первого контура проема и оси контура</param>
        /// <param name="ptCnt2">Координаты точки пересечения края второго контура проема и оси контура</param>
        /// <param name="tref">Ширина проекции ребра или вута в одном из сечений</param>
        /// <param name="shiftPl">Смещение полки от оси ортогональной плоскости проекции ребра или вута</param>
        /// <param name="tshelf">Толщина полки ребра или вута</param>
        /// <param name="shiftRf">Смещение ребра или вута от полки в сторону пласта стены</param>
        /// <param name="divLen">Длина сегментов для дискретизации ребра</param>
        /// <param name="isRight">Флаг 'правого расположения' ребра или вута</param>
        /// <param name="isOpen">Профиль контура открытого типа</param>
        /// <returns>Список координат геометрической проекции внешней грани ребра или вута</returns>
        private List<RCADPoint> SampleOffsetAlongSpan(RCADPoint ptPl, RCADPoint ptAx,
                RCADPoint ptCnt1, RCADPoint ptCnt2, double tref, double shiftPl, double tshelf,
                double shiftRf, double divLen, bool isRight, bool isOpen)
        {
            // Any null point or negative dimension gives null, not an empty list.
            if ((ptPl != null) && (ptAx != null) && (ptCnt1 != null) && (ptCnt2 != null)
                    && (tref >= 0.0) && (shiftPl >= 0.0) && (tshelf >= 0.0) && (shiftRf >= 0.0))
            {
                List<RCADPoint> lst = new List<RCADPoint>();
                // 1. Если до этого была операция зеркалирования, значит левая и правая точки
                // экструзии заменились и вычисление геометрии следует вести с соответствующим
                // изменением, иначе получится кривая толщина
                if (this.isMirrored)
                {
                    // Mirroring inverts the side flag instead of swapping the contour points.
                    isRight = !isRight;
                }
                RCADVector prvect1 = new RCADVector(ptPl, ptAx);
                // Both contour points are projected onto the line from ptPl to ptAx, so the span
                // is measured along that line.
                RCADPoint pr1 = prvect1.Project(ptCnt1),
                        pr2 = prvect1.Project(ptCnt2);
                RCADVector prvect2 = new RCADVector(pr1, pr2);
                RCADVector prNorm = prvect2.Normal.Unitary;
                if (isRight)
                {
                    prNorm = -prNorm;
                }
                // The offset from the projected line is tref plus shiftPl plus half the shelf
                // thickness, e.g. 0.2 + 0.05 + 0.5·0.1 = 0.3.
                prNorm *= tref + shiftPl + 0.5 * tshelf;
                // divLen must be positive, and the projections must differ; otherwise dblc comes
                // from a division by zero or a zero length.
                int dblc = (int)Math.Ceiling(prvect2.Length / divLen);
                double newLen = prvect2.Length / dblc;
                // Pieces are equal and no longer than divLen, e.g. span 2.5 with divLen 1.0 gives
                // 3 pieces of about 0.833.
                RCADVector prvect3 = prvect2.Unitary * newLen;
                RCADPoint prPoint = new RCADPoint(pr1);
                // Closed profiles keep the original contour points, not their offset projections,
                // as the first and last entries.
                if (!isOpen)
                {
                    lst.Add(ptCnt1);
                }
                // Only inner division points are offset; there are dblc − 1 of them, so a span
                // shorter than divLen adds none.
                for (int ix = 0; ix < dblc - 1; ix++)
                {
                    prPoint += prvect3;
                    lst.Add(prPoint + prNorm);
                }
                if (!isOpen)
                {
                    lst.Add(ptCnt2);
                }
                return lst;
            }
            return null;
        }

        /// <summary>
        /// Расчет координат геометрической проекции внешней грани ребра или вута по длине проема с вычислением общей нормали
        /// </summary>
        /// <param name="ptPl">Координаты точки пересечения пласта стены и оси проекции ребра или вута</param>
        /// <param name="ptAx">Координаты точки пересечения оси стены и оси проекции ребра или вута</param>
        /// <param name="ptCnt1">Координаты точки пересечения края первого контура проема и оси контура</param>
        /// <param name="ptCnt2">Координаты точки пересечения края второго контура проема и оси контура</param>
        /// <param name="tref">Ширина проекции ребра или вута в одном из сечений</param>
        /// <param name="shiftPl">Смещение полки от оси ортогональной плоскости проекции ребра или вута</param>
        /// <param name="tshelf">Толщина полки ребра или вута</param>
        /// <param name="shiftRf">Смещение ребра или вута от полки в сторону пласта стены</param>
        /// <param name="divLen">Длина сегментов для дискретизации ребра</param>
        /// <param name="isRight">Флаг 'правого расположения' ребра или вута</param>
        /// <param name="isOpen">Профиль контура открытого типа</param>
        /// <param name="pnorm">Выходной параметр - вектор нормали к грани ребра в выбранном сечении</param>
        /// <returns>Список координат геометрической проекции внешней грани ребра или вута</returns>
        private List<RCADPoint> SampleOffsetAlongSpanWithNormal(RCADPoint ptPl, RCADPoint ptAx,
                RCADPoint ptCnt1, RCADPoint ptCnt2, double tref,
                double shiftPl, double tshelf, double shiftRf, double divLen,
                bool isRight, bool isOpen, ref RCADVector pnorm)
        {
            // Same input rules as SampleOffsetAlongSpan.
            if ((ptPl != null) && (ptAx != null) && (ptCnt1 != null) && (ptCnt2 != null)
                    && (tref >= 0.0) && (shiftPl >= 0.0) && (tshelf >= 0.0) && (shiftRf >= 0.0))
            {
                List<RCADPoint> lst = new List<RCADPoint>();
                // 1. Если до этого была операция зеркалирования, значит левая и правая точки
                // экструзии заменились и вычисление геометрии следует вести с соответствующим
                // изменением, иначе получится кривая толщина
                if (this.isMirrored)
                {
                    isRight = !isRight;
                }
                RCADVector prvect1 = new RCADVector(ptPl, ptAx);
                RCADPoint pr1 = prvect1.Project(ptCnt1),
                        pr2 = prvect1.Project(ptCnt2);
                RCADVector prvect2 = new RCADVector(pr1, pr2);
                RCADVector prNorm = prvect2.Normal.Unitary;
                if (isRight)
                {
                    prNorm = -prNorm;
                }
                prNorm *= tref + shiftPl + 0.5 * tshelf;
                // pnorm is the unit normal of the span before the side flip, so unlike the offset
                // it ignores isRight and mirroring.
                pnorm = prvect2.Normal.Unitary;
                int dblc = (int)Math.Ceiling(prvect2.Length / divLen);
                double newLen = prvect2.Length / dblc;
                RCADVector prvect3 = prvect2.Unitary * newLen;
                RCADPoint prPoint = new RCADPoint(pr1);
                if (!isOpen)
                {
                    lst.Add(ptCnt1);
                }
                for (int ix = 0; ix < dblc - 1; ix++)
                {
                    prPoint += prvect3;
                    lst.Add(prPoint + prNorm);
                }
                if (!isOpen)
                {
                    lst.Add(ptCnt2);
                }
                return lst;
            }
            pnorm = null;
            return null;
        }

        /// <summary>
        /// Вычисление координат точки поворота полки внутреннего сечения полки ребра или вута
        /// </summary>
        /// <param name="ptAxis">Координаты точки оси ребра или вута</param>
        /// <param name="ptIntr">Координаты точки проекции оси ребра или вута на внешнюю грань полки ребра или вута</param>
        /// <param name="ptFrc">Координаты контрольной точки</param>
        /// <param name="ptCntr">Координаты второй точки контрольной линии</param>
        /// <param name="tref">Ширина проекции ребра или вута в одном из сечений</param>
        /// <param name="thk">Толщина полки ребра или вута</param>
        /// <param name="tshelfL">Толщина внешней грани основной полки ребра или вута в тоже самое сечение</param>
        /// <param name="isRight">Флаг 'правого расположения' ребра или вута</param>
        /// <param name="lowSide">Флаг смещения контрольной линии в нижнюю сторону</param>
        /// <returns>Координаты геометрической проекции внешней грани полки ребра или вута</returns>
        private RCADPoint IntersectWidthOffsetLines(RCADPoint ptAxis,
                RCADPoint ptIntr, RCADPoint ptFrc, RCADPoint ptCntr,
                double tref, double thk, double tshelfL,
                bool isRight, bool lowSide)
        {
            // All three dimensions must be strictly positive.
            if ((ptAxis != null) && (ptIntr != null) && (ptFrc != null) && (ptCntr != null)
                    && (thk > 0.0) && (tref > 0.0) && (tshelfL > 0.0))
            {
                // 1. Если до этого была операция зеркалирования, значит левая и правая точки
                // экструзии заменились и вычисление геометрии следует вести с соответствующим
                // изменением, иначе получится кривая толщина
                if (this.isMirrored)
                {
                    // Mirroring inverts both side flags, since both offset lines change side.
                    isRight = !isRight;
                    lowSide = !lowSide;
                }
                RCADVector avect = new RCADVector(ptAxis, ptIntr);
                RCADVector cvect = new RCADVector(ptFrc, ptCntr);
                // The axis line is offset by half of tref plus tshelfL, e.g. (0.2 + 0.1)/2 = 0.15.
                RCADVector anorm = avect.Normal.Unitary * 0.5 * (tref + tshelfL);
                if (isRight)
                {
                    anorm = -anorm;
                }
                // The control line is offset by half of thk plus tshelfL.
                RCADVector cnorm = cvect.Normal.Unitary * 0.5 * (thk + tshelfL);
                if (lowSide)
                {
                    cnorm = -cnorm;
                }
                RCADPoint apoint = ptAxis + anorm;
                RCADLine aline = avect.ToLine();
                aline.MoveTo(apoint);
                RCADPoint cpoint = ptFrc + cnorm;
                RCADLine cline = cvect.ToLine();
                cline.MoveTo(cpoint);
                // The result is the crossing of the two offset lines; if they are parallel it
                // depends on how RCADGeom.Intersection handles that case.
                return RCADGeom.Intersection(aline, cline);
            }
            return null;
        }

        /// <summary>
        /// Вычисление координат точки поворота полки наружного сечения полки ребра или вута
        /// </summary>
        /// <param name="ptAxis">Координаты точки оси ребра или вута</param>
        /// <param name="ptIntr">Координаты точки проекции оси ребра или вута на внешнюю грань полки ребра или вута</param>
        /// <param name="ptFrc">Координаты контрольной точки</param>
        /// <param name="ptCntr">Координаты второй точки контрольной линии</param>
        /// <param name="tref">Ширина проекции ребра или вута в одном из сечений</param>
        /// <param name="thk">Толщина полки ребра или вута</param>
        /// <param name="tshelfL">Толщина внешней грани основной полки ребра или вута в тоже самое сечение</param>
        /// <param name="isRight">Флаг 'правого расположения' ребра или вута</param>
        /// <param name="lowSide">Флаг смещения контрольной линии в нижнюю сторону</param>
        /// <param name="pnorm">Выходной параметр - вектор нормали к грани основной полки ребра или вута в выбранном сечении</param>
        /// <returns>Координаты геометрической проекции внешней грани полки ребра или вута</returns>
        private RCADPoint IntersectWidthOffsetLinesWithNormal(RCADPoint ptAxis,
                RCADPoint ptIntr, RCADPoint ptFrc, RCADPoint ptCntr,
                double tref, double thk, double tshelfL,
                bool isRight, bool lowSide, ref RCADVector pnorm)
        {
            // Same input rules and mirror handling as IntersectWidthOffsetLines.
            if ((ptAxis != null) && (ptIntr != null) && (ptFrc != null) && (ptCntr != null)
                    && (thk > 0.0) && (tref > 0.0) && (tshelfL > 0.0))
            {
                // 1. Если до этого была операция зеркалирования, значит левая и правая точки
                // экструзии заменились и вычисление геометрии следует вести с соответствующим
                // изменением, иначе получится кривая толщина
                if (this.isMirrored)
                {
                    isRight = !isRight;
                    lowSide = !lowSide;
                }
                RCADVector avect = new RCADVector(ptAxis, ptIntr);
                RCADVector cvect = new RCADVector(ptFrc, ptCntr);
                RCADVector anorm = avect.Normal.Unitary * 0.5 * (tref + tshelfL);
                if (isRight)
                {
                    anorm = -anorm;
                }
                RCADVector cnorm = cvect.Normal.Unitary * 0.5 * (thk + tshelfL);
                if (lowSide)
                {
                    cnorm = -cnorm;
                }
                RCADPoint apoint = ptAxis + anorm;
                RCADLine aline = avect.ToLine();
                aline.MoveTo(apoint);
                RCADPoint cpoint = ptFrc + cnorm;
                RCADLine cline = cvect.ToLine();
                cline.MoveTo(cpoint);
                // pnorm is the sum of the two signed offset vectors, so it is neither unit-length
                // nor perpendicular to a single face.
                pnorm = anorm + cnorm;
                return RCADGeom.Intersection(aline, cline);
            }
            pnorm = null;
            return null;
        }

        #endregion
        #endregion
    }
}
