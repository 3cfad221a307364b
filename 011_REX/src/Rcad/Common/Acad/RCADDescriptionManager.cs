/*
 * Positions and draws leader lines with text tablets for bar, round bar, steel section and
 * distribution objects, stacking the tablets in four columns: upper and lower on the right, and
 * upper and lower on the left. The constructor reads each column's X and starting Y from a
 * SortedList keyed by the PAR strings. Each Create call copies per-object settings into shared
 * fields and passes control to a builder for the object kind. Most builders move the matching
 * column's running Y by the spacing plus the tablet height, build a polyline from the anchor to
 * the column, and add it to the same list under POINTS. The list then goes to a drawing call that
 * returns the new entity ID. The running Y values persist between calls, so descriptions made
 * through one instance stack without overlapping, and Create works only after the constructor has
 * succeeded.
 */
using System;
using System.Collections;
using Rcad.Common.Reinforcement;
using Rcad.Common.Acad;
using System.Runtime.CompilerServices;

namespace Rcad.Common.Acad
{
    /// <summary>
    /// Holds the placement state for one batch of descriptions. Every builder reads and advances
    /// the shared Y fields, so descriptions meant to stack in the same columns go through the same
    /// instance.
    /// </summary>
    public class RCADDescriptionManager
    {
        /// <summary>
        /// Entry point for preferences, unit conversion, the drawing calls and the tool that moves
        /// entities; every builder goes through it.
        /// </summary>
        private RCADSystem rcadSystem;
        /// <summary>
        /// Passed unchanged to each drawing call and to the steel section manager, alongside the
        /// parameter list.
        /// </summary>
        private string area;
        /// <summary>
        /// Drawing scale. It is taken from the preferences unless the SCALE key overrides it, and
        /// it multiplies the preference sizes in GetDist and the arrow size.
        /// </summary>
        private double scale;
        /// <summary>
        /// Converts caller distances to this scale: with preference ScaleFactor 1, preference Scale
        /// 50 and a SCALE of 100 it is 1 × 100 / 50 = 2.
        /// </summary>
        private double scaleFactor;
        /// <summary>
        /// Gap left between stacked tablets, already multiplied by scaleFactor; it stays zero when
        /// the key is absent.
        /// </summary>
        private double tabletSpacing;
        /// <summary>
        /// Horizontal shift applied to the column X values, scaled like tabletSpacing. Vertical
        /// distributions also use it to extend their line past the end point.
        /// </summary>
        private double tabletShift;
        /// <summary>
        /// Column X values as given to the constructor, before the shift; the XInit properties
        /// expose them.
        /// </summary>
        private double xInitRight;
        private double xInitLeft;
        /// <summary>
        /// Starting Y values as given to the constructor, exposed read-only. The running values
        /// below move away from them as descriptions are added.
        /// </summary>
        private double yInitRightTop;
        private double yInitLeftTop;
        private double yInitRightDown;
        private double yInitLeftDown;
        /// <summary>
        /// X where leaders end: xInitRight plus tabletShift, and xInitLeft minus it. With
        /// xInitRight 100, xInitLeft 20 and a shift of 5 they are 105 and 15.
        /// </summary>
        private double xRight;
        private double xLeft;
        /// <summary>
        /// Running Y of each column. Upper columns grow upward and lower ones downward as each
        /// tablet is placed, so the next description starts beyond the last one.
        /// </summary>
        private double yUpRight;
        private double yUpLeft;
        private double yLowRight;
        private double yLowLeft;
        /// <summary>
        /// Running Y recorded after each completed placement on that column.
        /// </summary>
        private double lastUpLeft;
        private double lastLowLeft;
        private double lastUpRight;
        private double lastLowRight;
        /// <summary>
        /// Set true when a bar, round bar, point distribution or view distribution description
        /// lands on that column. They are never cleared and are read through the IsUpRight-style
        /// properties.
        /// </summary>
        private bool isUpRight;
        private bool isLowRight;
        private bool isUpLeft;
        private bool isLowLeft;
        /// <summary>
        /// Set only at the end of a constructor that read every parameter; Create checks it before
        /// anything else.
        /// </summary>
        private bool initialized;
        /// <summary>
        /// Per-call settings that Create copies from the list and the dispatched builder reads.
        /// They keep their values from call to call until the next Create overwrites them.
        /// </summary>
        private ESide placement;
        /// <summary>
        /// When true, the leader's last X becomes a fixed length from the preceding vertex instead
        /// of running to the column X.
        /// </summary>
        private bool lastLenHave;
        /// <summary>
        /// Puts the leader on the other side of the bar: the bar builder adds the bar diameter to
        /// the offset, and sloped paths use the opposite normal.
        /// </summary>
        private bool negativeSide;
        private double lastLen;
        /// <summary>
        /// Horizontal run kept before the column, where bent bar leaders turn up or down to the
        /// tablet row; scaled by scaleFactor in Create.
        /// </summary>
        private double bending;
        /// <summary>
        /// Smallest clearance between the anchor and the tablet row, and the horizontal clearance
        /// between a vertical distribution and its column; scaled by scaleFactor.
        /// </summary>
        private double minimalDist;
        /// <summary>
        /// ID of the described object, read from ID in Create. The bar builders use it to open the
        /// bar and the steel section builder passes it on.
        /// </summary>
        private long objectId;
        /// <summary>
        /// Which bar segment carries the anchor and where along it; the position is a fraction that
        /// defaults to 0.5, the middle.
        /// </summary>
        private int segmentNumber;
        private double segmentPosition;

        /// <summary>
        /// Returns -1 for either left placement and 3 for every other placement.
        /// </summary>
        public static int TablePosition(ESide eposition)
        {
            if (eposition == ESide.TOP_LEFT || eposition == ESide.BOTTOM_LEFT)
            { return -1; }
            else
            { return 3; }
        }

        /// <summary>
        /// Fills the list with ten common text settings under their PAR keys, boxed with the types
        /// the builders later cast to. SortedList.Add throws ArgumentException on a key already
        /// present, so the list must not hold any of these keys yet.
        /// </summary>
        public static void SetCommonParam(ref System.Collections.SortedList param, bool poscount, int pos, int txtpos, bool diamhave, bool barnumhave, int barnum, bool steelhave, bool lastlenhave, double lastlen, bool forcenum)
        {
            param.Add(RCADDescriptionManager.PAR.POSITIONCOUNT_BOOL, poscount);
            param.Add(RCADDescriptionManager.PAR.POSITIONNUMBER_INT, pos);
            param.Add(RCADDescriptionManager.PAR.TEXTPOSITION_INT, txtpos);
            param.Add(RCADDescriptionManager.PAR.DIAMETERHAVE_BOOL, diamhave);
            param.Add(RCADDescriptionManager.PAR.BARNUMHAVE_BOOL, barnumhave);
            param.Add(RCADDescriptionManager.PAR.BARNUM_INT, barnum);
            param.Add(RCADDescriptionManager.PAR.STEELHAVE_BOOL, steelhave);
            param.Add(RCADDescriptionManager.PAR.LASTLENHAVE_BOOL, lastlenhave);
            param.Add(RCADDescriptionManager.PAR.LASTLEN_DBL, lastlen);
            param.Add(RCADDescriptionManager.PAR.FORCENUM_BOOL, forcenum);
        }

        /// <summary>
        /// Reads the column geometry once. Every key is optional and falls back to zero, except
        /// scale, which falls back to the preference. Any failure, such as a null list or an int
        /// stored under SCALE that makes the double unboxing throw, is replaced by a single
        /// ERRCantInit exception.
        /// </summary>
        public RCADDescriptionManager(RCADSystem _sys, string _area, System.Collections.SortedList listpar)
        {
            try
            {
                rcadSystem = _sys;
                area = _area;
                scale = rcadSystem.Pref.RBCR.Scale;
                if (listpar.ContainsKey(RCADDescriptionManager.PAR.SCALE_DBL))
                    scale = (double)listpar[RCADDescriptionManager.PAR.SCALE_DBL];
                // Without a SCALE key, scale equals the preference scale, the ratio cancels, and
                // scaleFactor is just the preference ScaleFactor.
                scaleFactor = rcadSystem.Pref.RBCR.ScaleFactor * scale / rcadSystem.Pref.RBCR.Scale;
                if (listpar.ContainsKey(RCADDescriptionManager.PAR.TABLETSPACING_DBL))
                    tabletSpacing = (double)listpar[RCADDescriptionManager.PAR.TABLETSPACING_DBL] * scaleFactor;
                if (listpar.ContainsKey(RCADDescriptionManager.PAR.TABLETSHIFT_DBL))
                    tabletShift = (double)listpar[RCADDescriptionManager.PAR.TABLETSHIFT_DBL] * scaleFactor;
                if (listpar.ContainsKey(RCADDescriptionManager.PAR.XRIGHT_DBL))
                    xInitRight = (double)listpar[RCADDescriptionManager.PAR.XRIGHT_DBL];
                // The shift is applied once here, so later code uses xRight and xLeft, and only
                // the properties expose the unshifted values.
                xRight = xInitRight + tabletShift;
                if (listpar.ContainsKey(RCADDescriptionManager.PAR.UPRIGHT_DBL))
                    yUpRight = (double)listpar[RCADDescriptionManager.PAR.UPRIGHT_DBL];
                if (listpar.ContainsKey(RCADDescriptionManager.PAR.LOWRIGHT_DBL))
                    yLowRight = (double)listpar[RCADDescriptionManager.PAR.LOWRIGHT_DBL];
                // The running, last and initial values all start at the same Y, so the first
                // description in each column is measured from the given line.
                lastUpRight = yUpRight;
                lastLowRight = yLowRight;
                yInitRightTop = yUpRight;
                yInitRightDown = yLowRight;
                if (listpar.ContainsKey(RCADDescriptionManager.PAR.XLEFT_DBL))
                    xInitLeft = (double)listpar[RCADDescriptionManager.PAR.XLEFT_DBL];
                xLeft = xInitLeft - tabletShift;
                if (listpar.ContainsKey(RCADDescriptionManager.PAR.UPLEFT_DBL))
                    yUpLeft = (double)listpar[RCADDescriptionManager.PAR.UPLEFT_DBL];
                if (listpar.ContainsKey(RCADDescriptionManager.PAR.LOWLEFT_DBL))
                    yLowLeft = (double)listpar[RCADDescriptionManager.PAR.LOWLEFT_DBL];
                lastUpLeft = yUpLeft;
                lastLowLeft = yLowLeft;
                yInitLeftTop = yUpLeft;
                yInitLeftDown = yLowLeft;
                initialized = true;
            }
            catch
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantInit);
            }
        }

        /// <summary>
        /// Returns the left column X as given, before tabletShift was subtracted; later placements
        /// do not change it.
        /// </summary>
        public double XInitLeft
        {
            get
            {
                return xInitLeft;
            }
        }

        public double XInitRight
        {
            get
            {
                return xInitRight;
            }
        }

        public double YInitLeftTop
        {
            get
            {
                return yInitLeftTop;
            }
        }

        public double YInitLeftDown
        {
            get
            {
                return yInitLeftDown;
            }
        }

        public double YInitRightTop
        {
            get
            {
                return yInitRightTop;
            }
        }

        public double YInitRightDown
        {
            get
            {
                return yInitRightDown;
            }
        }

        /// <summary>
        /// Copies the per-object settings into the shared fields, then dispatches to the builder
        /// for objType. It returns the new entity ID, or 0 for a kind the switch does not list. The
        /// missing-ID exception is raised inside the try, so the caller receives the
        /// ERRCantCreateDesc message instead of ERRNoIDSent.
        /// </summary>
        public long Create(EDescObj objType, System.Collections.SortedList listpar)
        {
            if (!initialized)
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRNotInit);
            }
            try
            {
                if (listpar.ContainsKey(RCADDescriptionManager.PAR.ID_LONG))
                    objectId = (long)listpar[RCADDescriptionManager.PAR.ID_LONG];
                else
                {
                    throw new Exception(RCADTXT.ERR + RCADTXT.ERRNoIDSent);
                }
                // Without a placement, descriptions go to the lower right column.
                placement = listpar.ContainsKey(RCADDescriptionManager.PAR.PLACEMENT_ESIDE) ? (ESide)listpar[RCADDescriptionManager.PAR.PLACEMENT_ESIDE] : ESide.BOTTOM_RIGHT;
                //Основные управляющие парметры
                lastLenHave = listpar.ContainsKey(RCADDescriptionManager.PAR.LASTLENHAVE_BOOL) ? (bool)listpar[RCADDescriptionManager.PAR.LASTLENHAVE_BOOL] : false;
                // lastLen is used as given, unlike bending and minimalDist, which are multiplied
                // by scaleFactor. With scaleFactor 2, a BENDING of 3 becomes 6 while a LASTLEN of
                // 3 stays 3.
                lastLen = listpar.ContainsKey(RCADDescriptionManager.PAR.LASTLEN_DBL) ? (double)listpar[RCADDescriptionManager.PAR.LASTLEN_DBL] : 0;
                bending = (listpar.ContainsKey(RCADDescriptionManager.PAR.BENDING_DBL) ? (double)listpar[RCADDescriptionManager.PAR.BENDING_DBL] : 0) * scaleFactor;
                minimalDist = (listpar.ContainsKey(RCADDescriptionManager.PAR.MINIMALDIST_DBL) ? (double)listpar[RCADDescriptionManager.PAR.MINIMALDIST_DBL] : 0) * scaleFactor;
                negativeSide = listpar.ContainsKey(RCADDescriptionManager.PAR.NEGATIVESIDE_BOOL) ? (bool)listpar[RCADDescriptionManager.PAR.NEGATIVESIDE_BOOL] : false;
            }
            catch
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantCreateDesc);
            }
            // The builders rely on the fields set above; calling one without this step would reuse
            // the previous object's ID and placement.
            switch (objType)
            {
                case EDescObj.BAR:
                    return CreateBarArrayDesc(listpar);
                case EDescObj.ROUNDBAR:
                    return CreateRoundBarDesc(listpar);
                case EDescObj.POINTDISTRIBUTION:
                    return CreatePointDistributionDesc(listpar);
                case EDescObj.VIEWDISTRIBUTION:
                    return CreateViewDistributionDesc(listpar);
                case EDescObj.VERTICALDISTRIBUTION:
                    return CreateVerticalDistributionDesc(listpar);
                case EDescObj.STEELSECTION:
                    return CreateSteelSectionDesc(listpar);
            }
            return 0;
        }

        /// <summary>
        /// Построитель выносок на сечение
        /// </summary>
        private long CreateSteelSectionDesc(System.Collections.SortedList a)
        {
            // The position settings default to counted with number 0, the anchor to a default
            // point, and the space to zero.
            bool positionCount;
            int positionNumber;
            RCADPoint startPoint;
            double space;
            
            try
            {
                positionCount = a.ContainsKey(RCADDescriptionManager.PAR.POSITIONCOUNT_BOOL) ? (bool)a[RCADDescriptionManager.PAR.POSITIONCOUNT_BOOL] : true;
                positionNumber = a.ContainsKey(RCADDescriptionManager.PAR.POSITIONNUMBER_INT) ? (int)a[RCADDescriptionManager.PAR.POSITIONNUMBER_INT] : 0;
                startPoint = a.ContainsKey(RCADDescriptionManager.PAR.STARTPOINT_PT) ? (RCADPoint)a[RCADDescriptionManager.PAR.STARTPOINT_PT] : new RCADPoint();
                space = a.ContainsKey(RCADDescriptionManager.PAR.SPACE_DBL) ? (double)a[RCADDescriptionManager.PAR.SPACE_DBL] : 0;
                int txtpos = a.ContainsKey(RCADDescriptionManager.PAR.TEXTPOSITION_INT) ? (int)a[RCADDescriptionManager.PAR.TEXTPOSITION_INT] : -1;
                //Заодно и ширина таблички
                double tableHeight = GetDist(RCADDescriptionManager.DIST.BAR);
                // For the upper left column the path runs from the anchor straight up to the
                // tablet row, then left to xLeft plus space, then to xLeft.
                RCADPointArray pnts = null;
                switch (placement)
                {
                    //верхняя левая
                    case ESide.TOP_LEFT:

                        // The row first moves up by the spacing plus half the tablet height, then
                        // rises to at least startPoint.Y plus the larger of the spacing and
                        // minimalDist.
                        yUpLeft += tabletSpacing + 0.5 * tableHeight;
                        if (startPoint.Y + System.Math.Max(tabletSpacing, minimalDist) > yUpLeft)
                            yUpLeft = startPoint.Y + System.Math.Max(tabletSpacing, minimalDist);
                        pnts = new RCADPointArray(new double[] { startPoint.X, startPoint.Y, startPoint.Z, startPoint.X, yUpLeft, startPoint.Z,
                                                                  xLeft + space, yUpLeft, startPoint.Z, xLeft, yUpLeft, startPoint.Z });
                        // With a fixed last length, the two shelf points are measured left from
                        // the anchor: lastLen 40 at X 100 with space 5 gives 65 and 60.
                        if (lastLenHave)
                        {
                            pnts[pnts.Count - 2].X = startPoint.X - lastLen + space;
                            pnts[pnts.Count - 1].X = startPoint.X - lastLen;
                        }

                        break;
                }
                // Moves the upper left row past this tablet by a further spacing plus half the
                // tablet height before handing off.
                yUpLeft += tabletSpacing + 0.5 * tableHeight;
                RCADSteelProfileManager manager = new RCADSteelProfileManager(rcadSystem);
                // objectId is narrowed to int for this call.
                long ID = manager.CreateSectionDescription((int)objectId, positionNumber, positionCount, pnts, area);
                return ID;
            }
            catch
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantCreateDesc);
            }
        }


        /// <summary>
        /// Builds a leader for a straight bar whose anchor is a point on one segment. The path
        /// depends on the column, on whether that segment is vertical or horizontal within a few
        /// degrees, and on negativeSide. The coordinates are flat x,y,z triples relative to the
        /// anchor, with the column written as xRight - point.X, and pnts + point combines them with
        /// the anchor before drawing.
        /// </summary>
        private long CreateBarArrayDesc(System.Collections.SortedList a)
        {
            try
            {
                RebarEntities.RebarEntity bar = new RebarEntities.RebarEntity(rcadSystem, objectId);
                segmentNumber = a.ContainsKey(RCADDescriptionManager.PAR.SEGMENTNUMBER_INT) ? (int)a[RCADDescriptionManager.PAR.SEGMENTNUMBER_INT] : 0;
                segmentPosition = a.ContainsKey(RCADDescriptionManager.PAR.SEGMENTPOSITION_DBL) ? (double)a[RCADDescriptionManager.PAR.SEGMENTPOSITION_DBL] : 0.5;
                // The anchor and the segment angle both come from the same segment, so the angle
                // tests below describe the segment that carries the anchor.
                RCADPoint point = bar.GetPointOnSegment(segmentNumber, segmentPosition);
                double angle = bar.GetSegmentAngle(segmentNumber);
                // Preference arrow size times scale, converted from work units to user units;
                // GetDist applies the same conversion.
                double arrowSize = rcadSystem.Pref.Convert(rcadSystem.Pref.Shape.DescArrSize * scale, rcadSystem.Pref.Unit.Work, rcadSystem.Pref.Unit.User);
                // At scale 25 the gap is 1; at scale 10 with arrow size 2 it is 3. negativeSide
                // adds the bar diameter on top.
                double offset = (negativeSide ? bar.ShapeDiameter : 0d) + (scale > 20 ? 1d : 1.5 * arrowSize);
                double tableHeight = GetDist(RCADDescriptionManager.DIST.BAR);
                double[] coords = new double[] { };
                // From here segmentPosition is zero, so every coordinate entry that uses it places
                // the first vertex exactly at the anchor.
                segmentPosition = 0.0;
                switch (placement)
                {
                    //верхняя правая
                    case ESide.TOP_RIGHT:
                        // Reserves the next tablet slot: with yUpRight 100, spacing 10 and tablet
                        // height 4, the leader row goes to 112 and the closing step below leaves
                        // 114 for the next call.
                        yUpRight += tabletSpacing + 0.5 * tableHeight;
                        if (IsVertical(angle))
                        {
                            // The anchor is at or above the reserved row, so the row moves to the
                            // anchor's Y and the leader runs straight sideways: from the start, a
                            // short offset, then to the column.
                            if (point.Y >= yUpRight)
                            {
                                yUpRight = point.Y;
                                coords = new double[] { segmentPosition, 0, 0, -offset, 0, 0, xRight - point.X, 0, 0 };
                                // When the column lies left of the anchor and a fixed length is
                                // set, the end becomes lastLen minus the diameter and the offset
                                // stays negative. Otherwise the offset turns positive and a fixed
                                // length gains the diameter.
                                if (xRight < point.X && lastLenHave)
                                {
                                    coords[6] = lastLen - bar.ShapeDiameter;
                                }
                                else
                                {
                                    coords[3] *= -1;
                                    if (lastLenHave)
                                    {
                                        coords[6] = lastLen + bar.ShapeDiameter;
                                    }
                                }
                            }
                            else
                            {
                                // Bent path: a sideways offset, then across to bending short of
                                // the column, up to the row, and on to the column. A fixed length
                                // replaces the last X with lastLen past the bend X.
                                coords = new double[] { segmentPosition, 0, 0, offset, 0, 0, xRight - bending - point.X, 0, 0, xRight - bending - point.X, yUpRight - point.Y, 0, xRight - point.X, yUpRight - point.Y, 0 };
                                if (lastLenHave)
                                {
                                    coords[12] = coords[9] + lastLen;
                                }
                                // When the bend point lies left of the anchor, the first step
                                // reverses direction.
                                if (xRight - bending < point.X)
                                {
                                    coords[3] *= -1;
                                }
                                else
                                {
                                    if (!negativeSide)
                                    {
                                        coords = new double[] { segmentPosition, 0, 0, offset, 0, 0, xRight - bending - point.X, 0, 0, xRight - bending - point.X, yUpRight - point.Y, 0, xRight - point.X, yUpRight - point.Y, 0 };
                                        if (lastLenHave)
                                        {
                                            coords[12] = coords[9] + lastLen;
                                        }
                                    }
                                    else
                                    {
                                        // negativeSide path: it starts one offset away along the
                                        // normal (-sin, cos) of the segment direction and keeps
                                        // that same displacement on the later vertices, so the
                                        // riser and shelf sit parallel to where they would
                                        // otherwise be.
                                        coords = new double[] { -offset * System.Math.Sin(angle), offset * System.Math.Cos(angle), 0, -offset * System.Math.Sin(angle), yUpRight - point.Y - offset * System.Math.Cos(angle), 0,
                                          xRight - point.X - offset * System.Math.Sin(angle), yUpRight - point.Y - offset * System.Math.Cos(angle), 0 };
                                        if (lastLenHave)
                                        {
                                            coords[6] = coords[3] + lastLen;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Non-vertical segments lift the row to at least the anchor Y plus the
                            // largest of spacing, minimalDist and offset. An anchor at 200 with
                            // values 10, 6 and 3 puts the row at 210 or above.
                            if (point.Y + System.Math.Max(tabletSpacing, System.Math.Max(minimalDist, offset)) > yUpRight)
                                yUpRight = point.Y + System.Math.Max(tabletSpacing, System.Math.Max(minimalDist, offset));
                            if (IsHorizontal(angle))
                            {
                                // Horizontal segment: a vertical riser from one offset above the
                                // anchor up to the row, then across to the column. A fixed length
                                // puts the end at lastLen right of the anchor.
                                coords = new double[] { 0, offset, 0, 0, yUpRight - point.Y, 0, xRight - point.X, yUpRight - point.Y, 0 };
                                if (lastLenHave)
                                {
                                    coords[6] = lastLen;
                                }
                            }
                            else
                            {
                                if (!negativeSide)
                                {
                                    // Sloped segment: the riser starts one offset along the normal
                                    // (-sin, cos). At π/4 with offset 2 that is (-1.414, 1.414).
                                    // The row is raised again if that start lies above it.
                                    if (point.Y + offset * System.Math.Cos(angle) > yUpRight)
                                        yUpRight = point.Y + offset * System.Math.Cos(angle);
                                    coords = new double[] { -offset * System.Math.Sin(angle), offset * System.Math.Cos(angle), 0, -offset * System.Math.Sin(angle), yUpRight - point.Y, 0, xRight - point.X, yUpRight - point.Y, 0 };
                                    if (lastLenHave)
                                    {
                                        coords[6] = coords[3] + lastLen;
                                    }
                                }
                                else
                                {
                                    if (point.Y - offset * System.Math.Cos(angle) > yUpRight)
                                        yUpRight = point.Y - offset * System.Math.Cos(angle);
                                    // negativeSide uses the opposite normal (sin, -cos), so the
                                    // start moves to the other side of the segment.
                                    coords = new double[] { offset * System.Math.Sin(angle), -offset * System.Math.Cos(angle), 0, offset * System.Math.Sin(angle), yUpRight - point.Y, 0,
                                             xRight - point.X, yUpRight - point.Y, 0};
                                    if (lastLenHave)
                                    {
                                        coords[6] = coords[3] + lastLen;
                                    }
                                }
                            }
                        }
                        isUpRight = true;
                        // After the closing half height, the row sits on the far edge of the
                        // placed tablet, ready for the next one.
                        yUpRight += 0.5 * tableHeight;
                        lastUpRight = yUpRight;
                        break;
                    //нижняя правая
                    case ESide.BOTTOM_RIGHT:
                        // The lower right column mirrors the upper one: the row moves down by the
                        // spacing plus half the tablet height.
                        yLowRight -= tabletSpacing + 0.5 * tableHeight;
                        if (IsVertical(angle))
                        {
                            // The anchor lies below the reserved row, so the row drops to the
                            // anchor and the leader stays horizontal.
                            if (point.Y < yLowRight)
                            {
                                yLowRight = point.Y;
                                coords = new double[] { segmentPosition, 0, 0, -offset, 0, 0, xRight - point.X, 0, 0 };
                                if (xRight < point.X && lastLenHave)
                                {
                                    coords[6] = lastLen - bar.ShapeDiameter;
                                }
                                else
                                {
                                    coords[3] *= -1;
                                    if (lastLenHave)
                                    {
                                        coords[6] = lastLen + bar.ShapeDiameter;
                                    }
                                }
                            }
                            else
                            {
                                if (!negativeSide)
                                {
                                    coords = new double[] { segmentPosition, 0, 0, offset, 0, 0, xRight - bending - point.X, 0, 0, xRight - bending - point.X, yLowRight - point.Y, 0, xRight - point.X, yLowRight - point.Y, 0 };
                                }
                                else
                                {
                                    // negativeSide moves the first vertex up by the bar diameter
                                    // and pushes the offset out by the same amount.
                                    coords = new double[] { segmentPosition, bar.ShapeDiameter, 0, offset + bar.ShapeDiameter, 0, 0, xRight - bending - point.X, 0, 0, xRight - bending - point.X, yLowRight - point.Y, 0, xRight - point.X, yLowRight - point.Y, 0 };
                                }
                                if (xRight - bending < point.X)
                                {
                                    coords[3] *= -1;
                                }
                                if (lastLenHave)
                                {
                                    coords[12] = coords[9] + lastLen;
                                }
                            }
                        }
                        else
                        {
                            // Non-vertical segments lower the row to at most the anchor Y minus
                            // the larger of spacing and minimalDist. Unlike the upper columns,
                            // offset is not part of this clearance.
                            if (IsHorizontal(angle))
                            {
                                if (point.Y - System.Math.Max(tabletSpacing, minimalDist) < yLowRight)
                                    yLowRight = point.Y - System.Math.Max(tabletSpacing, minimalDist);
                                coords = new double[] { 0, -offset, 0, 0, yLowRight - point.Y, 0, xRight - point.X, yLowRight - point.Y, 0 };
                                if (lastLenHave)
                                {
                                    coords[6] = coords[3] + lastLen;
                                }
                            }
                            else if ((angle > 0) && (angle < (System.Math.PI)))
                            {
                                // This branch takes angles strictly between 0 and π, meaning
                                // segments pointing upward. All other angles, including negative
                                // ones, fall to the final branch.
                                if (point.Y - System.Math.Max(tabletSpacing, minimalDist) < yLowRight)
                                    yLowRight = point.Y - System.Math.Max(tabletSpacing, minimalDist);
                                if (!negativeSide)
                                {
                                    // The row is lowered further if the offset start point would
                                    // lie below it.
                                    if (point.Y + offset * System.Math.Cos(angle) < yLowRight)
                                        yLowRight = point.Y + offset * System.Math.Cos(angle);
                                    coords = new double[] { -offset * System.Math.Sin(angle), offset * System.Math.Cos(angle), 0, -offset * System.Math.Sin(angle), yLowRight - point.Y, 0, xRight - point.X, yLowRight - point.Y, 0 };
                                    if (lastLenHave)
                                    {
                                        coords[6] = coords[3] + lastLen;
                                    }
                                }
                                else
                                {
                                    if (point.Y - offset * System.Math.Cos(angle) < yLowRight)
                                        yLowRight = point.Y - offset * System.Math.Cos(angle);
                                    coords = new double[] { offset * System.Math.Sin(angle), -offset * System.Math.Cos(angle), 0, offset * System.Math.Sin(angle), yLowRight - point.Y, 0, xRight - point.X, yLowRight - point.Y, 0};
                                    if (lastLenHave)
                                    {
                                        coords[6] = coords[3] + lastLen;
                                    }
                                }
                            }
                            else
                            {
                                if (point.Y - System.Math.Max(tabletSpacing, minimalDist) < yLowRight)
                                    yLowRight = point.Y - System.Math.Max(tabletSpacing, minimalDist);
                                if (!negativeSide)
                                {
                                    if (point.Y + offset * System.Math.Cos(angle) < yLowRight)
                                        yLowRight = point.Y + offset * System.Math.Cos(angle);
                                    coords = new double[] { -offset * System.Math.Sin(angle), offset * System.Math.Cos(angle), 0, -offset * System.Math.Sin(angle), yLowRight - point.Y, 0, xRight - point.X, yLowRight - point.Y, 0 };
                                    if (lastLenHave)
                                    {
                                        coords[6] = coords[3] + lastLen;
                                    }
                                }
                                else
                                {
                                    if (point.Y - offset * System.Math.Cos(angle) < yLowRight)
                                        yLowRight = point.Y - offset * System.Math.Cos(angle);
                                    coords = new double[] { offset * System.Math.Sin(angle), -offset * System.Math.Cos(angle), 0, offset * System.Math.Sin(angle), yLowRight - point.Y, 0,
                                             xRight - point.X, yLowRight - point.Y, 0};
                                    if (lastLenHave)
                                    {
                                        coords[6] = coords[3] + lastLen;
                                    }
                                }
                            }
                        }
                        isLowRight = true;
                        // Closing half height downward; the row now sits at the lower edge of the
                        // placed tablet.
                        yLowRight -= 0.5 * tableHeight;
                        lastLowRight = yLowRight;
                        break;
                    //верхняя левая
                    case ESide.TOP_LEFT:
                        // Upper left column: it follows the upper right column but ends at xLeft,
                        // adds bending instead of subtracting it, and measures fixed lengths
                        // leftward.
                        yUpLeft += tabletSpacing + 0.5 * tableHeight;
                        if (IsVertical(angle))
                        {
                            if (point.Y >= yUpLeft)
                            {
                                yUpLeft = point.Y;
                                coords = new double[] { segmentPosition, 0, 0, offset, 0, 0, xLeft - point.X, 0, 0 };
                                if (xLeft < point.X && lastLenHave)
                                {
                                    // Fixed lengths run leftward: -lastLen, adjusted by the bar
                                    // diameter.
                                    coords[6] = -lastLen - bar.ShapeDiameter;
                                }
                                else
                                {
                                    coords[3] *= -1;
                                    if (lastLenHave)
                                    {
                                        coords[6] = -lastLen + bar.ShapeDiameter;
                                    }
                                }
                            }
                            else
                            {
                                coords = new double[] { segmentPosition, 0, 0, offset, 0, 0, xLeft + bending - point.X, 0, 0, xLeft + bending - point.X, yUpLeft - point.Y, 0, xLeft - point.X, yUpLeft - point.Y, 0 };
                                if (lastLenHave)
                                {
                                    coords[12] = coords[9] - lastLen;
                                }
                                if (xLeft + bending < point.X)
                                {
                                    coords[3] *= -1;
                                }
                                else
                                {
                                    if (!negativeSide)
                                    {
                                        coords = new double[] { segmentPosition, 0, 0, offset, 0, 0, xLeft + bending - point.X, 0, 0, xLeft + bending - point.X, yUpLeft - point.Y, 0, xLeft - point.X, yUpLeft - point.Y, 0 };
                                        if (lastLenHave)
                                        {
                                            coords[12] = coords[9] - lastLen;
                                        }
                                    }
                                    else
                                    {
                                        // negativeSide here gives a dog-leg: the first vertex is
                                        // raised by arrowSize, then the path goes one offset left,
                                        // up to the row, and across to xLeft.
                                        coords = new double[] { segmentPosition, arrowSize, 0, -offset, 0, 0, -offset, yUpLeft - point.Y, 0, xLeft - point.X, yUpLeft - point.Y, 0 };
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Same clearance rule as the upper right column: the row sits at least
                            // the largest of spacing, minimalDist and offset above the anchor.
                            if (point.Y + System.Math.Max(tabletSpacing, System.Math.Max(minimalDist, offset)) > yUpLeft)
                                yUpLeft = point.Y + System.Math.Max(tabletSpacing, System.Math.Max(minimalDist, offset));
                            if (IsHorizontal(angle))
                            {
                                // Horizontal segment: four vertices, from the anchor, up by
                                // offset, up to the row, then left to xLeft. A fixed length sets
                                // the last X to -lastLen.
                                coords = new double[] { segmentPosition, 0, 0, 0, offset, 0, 0, yUpLeft - point.Y, 0, xLeft - point.X, yUpLeft - point.Y, 0 };
                                if (lastLenHave)
                                {
                                    coords[9] = -lastLen;
                                }
                            }
                            else
                            {
                                if (!negativeSide)
                                {
                                    // Sloped segment: it steps off by one offset along the segment
                                    // normal (negativeSide picks which side), then takes the row
                                    // and xLeft less the normal's Y and X parts.
                                    coords = new double[] { -offset * System.Math.Sin(angle), offset * System.Math.Cos(angle), 0, -offset * System.Math.Sin(angle), yUpLeft - point.Y - offset * System.Math.Cos(angle), 0,
                                      xLeft - point.X - offset * System.Math.Sin(angle), yUpLeft - point.Y - offset * System.Math.Cos(angle), 0 };
                                }
                                else
                                {
                                    coords = new double[] { offset * System.Math.Sin(angle), -offset * System.Math.Cos(angle), 0, offset * System.Math.Sin(angle), yUpLeft - point.Y - offset * System.Math.Cos(angle), 0,
                                              xLeft - point.X - offset * System.Math.Sin(angle), yUpLeft - point.Y - offset * System.Math.Cos(angle), 0};
                                }
                                // A fixed length ends the shelf lastLen left of the riser.
                                if (lastLenHave)
                                {
                                    coords[6] = coords[3] - lastLen;
                                }
                            }
                        }
                        isUpLeft = true;
                        yUpLeft += 0.5 * tableHeight;
                        lastUpLeft = yUpLeft;
                        break;
                    //нижняя левая
                    case ESide.BOTTOM_LEFT:
                        // Lower left column: it mirrors the upper left one downward, with the row
                        // moving down by the spacing plus half the tablet height.
                        yLowLeft -= tabletSpacing + 0.5 * tableHeight;
                        if (IsVertical(angle))
                        {
                            if (point.Y < yLowLeft)
                            {
                                yLowLeft = point.Y;
                                coords = new double[] { segmentPosition, 0, 0, offset, 0, 0, xLeft - point.X, 0, 0 };
                                if (xLeft < point.X && lastLenHave)
                                {
                                    coords[6] = -lastLen - bar.ShapeDiameter;
                                }
                                else
                                {
                                    coords[3] *= -1;
                                    if (lastLenHave)
                                    {
                                        coords[6] = -lastLen + bar.ShapeDiameter;
                                    }
                                }
                            }
                            else
                            {
                                // Bent path toward the left: the bend lies bending to the right of
                                // xLeft, and the first step reverses when that bend lies left of
                                // the anchor.
                                coords = new double[] { segmentPosition, 0, 0, offset, 0, 0, xLeft + bending - point.X, 0, 0, xLeft + bending - point.X, yLowLeft - point.Y, 0, xLeft - point.X, yLowLeft - point.Y, 0 };
                                if (xLeft + bending < point.X)
                                {
                                    coords[3] *= -1;
                                }
                                if (lastLenHave)
                                {
                                    coords[12] = coords[9] - lastLen;
                                }
                            }
                        }
                        else
                        {

                            if (IsHorizontal(angle))
                            {
                                // Horizontal segment: the row drops to at least the larger of
                                // spacing and minimalDist below the anchor, and the riser goes
                                // down by offset before reaching it.
                                if (point.Y - System.Math.Max(tabletSpacing, minimalDist) < yLowLeft)
                                    yLowLeft = point.Y - System.Math.Max(tabletSpacing, minimalDist);
                                coords = new double[] { segmentPosition, 0, 0, 0, -offset, 0, 0, yLowLeft - point.Y, 0, xLeft - point.X, yLowLeft - point.Y, 0 };
                                if (lastLenHave)
                                {
                                    coords[9] = -lastLen;
                                }
                            }
                            else if ((angle > 0) && (angle < (System.Math.PI)))
                            {
                                if (point.Y - System.Math.Max(tabletSpacing, minimalDist) < yLowLeft)
                                    yLowLeft = point.Y - System.Math.Max(tabletSpacing, minimalDist);
                                if (!negativeSide)
                                {
                                    // Upward-sloping segments start 1.5 arrow sizes below the
                                    // anchor and step along the normal side chosen by
                                    // negativeSide. The row Y and the xLeft end are corrected by
                                    // the same arrow step along cos and sin.
                                    coords = new double[] { segmentPosition, -1.5 * arrowSize, 0, offset * System.Math.Sin(angle), -offset * System.Math.Cos(angle), 0, offset * System.Math.Sin(angle), yLowLeft - point.Y + 1.5 * arrowSize * System.Math.Cos(angle), 0,
                                       xLeft - point.X - 1.5 * arrowSize * System.Math.Sin(angle), yLowLeft - point.Y + 1.5 * arrowSize * System.Math.Cos(angle), 0 };
                                }
                                else
                                {
                                    coords = new double[] { segmentPosition, 1.5 * arrowSize, 0, -offset * System.Math.Sin(angle), offset * System.Math.Cos(angle), 0, -offset * System.Math.Sin(angle), yLowLeft - point.Y - 1.5 * arrowSize * System.Math.Cos(angle), 0,
                                        xLeft - point.X + 1.5 * arrowSize * System.Math.Sin(angle), yLowLeft - point.Y - 1.5 * arrowSize * System.Math.Cos(angle), 0};
                                }
                                if (lastLenHave)
                                {
                                    // A fixed length puts the end lastLen left of the riser's X.
                                    coords[9] = coords[6] - lastLen;
                                }
                            }
                            else
                            {
                                if (point.Y - System.Math.Max(tabletSpacing, minimalDist) < yLowLeft)
                                    yLowLeft = point.Y - System.Math.Max(tabletSpacing, minimalDist);
                                if (!negativeSide)
                                {
                                    // For the remaining angles the first vertex is 1.5 arrow sizes
                                    // above the anchor, and the normal sides are the reverse of
                                    // the previous branch.
                                    coords = new double[] { segmentPosition, 1.5 * arrowSize, 0, -offset * System.Math.Sin(angle), offset * System.Math.Cos(angle), 0, -offset * System.Math.Sin(angle), yLowLeft - point.Y - 1.5 * arrowSize * System.Math.Cos(angle), 0,
                                              xLeft - point.X + 1.5 * arrowSize * System.Math.Sin(angle), yLowLeft - point.Y - 1.5 * arrowSize * System.Math.Cos(angle), 0};
                                }
                                else
                                {
                                    coords = new double[] { segmentPosition, -1.5 * arrowSize, 0, offset * System.Math.Sin(angle), -offset * System.Math.Cos(angle), 0, offset * System.Math.Sin(angle), yLowLeft - point.Y + 1.5 * arrowSize * System.Math.Cos(angle), 0,
                                         xLeft - point.X - 1.5 * arrowSize * System.Math.Sin(angle), yLowLeft - point.Y + 1.5 * arrowSize * System.Math.Cos(angle), 0};
                                }
                                if (lastLenHave)
                                {
                                    coords[9] = coords[6] - lastLen;
                                }
                            }
                        }
                        isLowLeft = true;
                        yLowLeft -= 0.5 * tableHeight;
                        lastLowLeft = yLowLeft;
                        break;
                }
                // The coordinates become a point array combined with the anchor and stored under
                // POINTS. SortedList.Add throws if POINTS is already there, so a list can pass
                // through a builder only once.
                RCADPointArray pnts = new RCADPointArray(coords);
                a.Add(PAR.POINTS_PTA, pnts + point);
                // BarDescription builds the description from the whole list, including the text
                // keys, and DrawEntity returns the drawn entity's ID.
                RCADRnfDescription rnfd = rcadSystem.Rcad.BarDescription(a, area);
                long newID = rnfd.DrawEntity();
                return newID;
            }
            catch
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantCreateDesc);
            }
        }

        /// <summary>
        /// Builds a leader for a round bar from a point on its arc at ANGLE degrees, or 45 degrees
        /// when absent. The value must be stored as an int for the cast.
        /// </summary>
        private long CreateRoundBarDesc(System.Collections.SortedList a)
        {
            try
            {
                RebarEntities.RebarEntity bar = new RebarEntities.RebarEntity(rcadSystem, objectId);
                double angle;
                // Degrees to radians: 90 gives π/2.
                if (a.ContainsKey(PAR.ANGLE_INT))
                    angle = (int)a[PAR.ANGLE_INT] * System.Math.PI / 180.0;
                else
                    angle = System.Math.PI / 4.0;
                RCADPoint point = bar.GetArcPoint(angle);
                double arrowSize = rcadSystem.Pref.Convert(rcadSystem.Pref.Shape.DescArrSize * scale, rcadSystem.Pref.Unit.Work, rcadSystem.Pref.Unit.User);
                // The offset reaches past the bar: diameter 12 and arrow size 2 give 16.
                double offset = bar.ShapeDiameter + 2 * arrowSize;
                double tableHeight = GetDist(RCADDescriptionManager.DIST.BAR);
                double[] coords = new double[] { };
                switch (placement)
                {
                    //верхняя правая
                    case ESide.TOP_RIGHT:
                        yUpRight += tabletSpacing + 0.5 * tableHeight;
                        // Within 0.01 rad of 0 or π the leader is horizontal from the arc point.
                        // The row jumps to the point when the point is above it; otherwise the
                        // path bends up near the column.
                        if ((System.Math.Abs(angle) < 1e-2) || (System.Math.Abs(angle - System.Math.PI) < 1e-2))
                        {
                            if (point.Y > yUpRight)
                            {
                                yUpRight = point.Y;
                                coords = new double[] { -0, 0, 0, offset, 0, 0, xRight - point.X, 0, 0 };
                            }
                            else
                            {
                                coords = new double[] { -0, 0, 0, offset, 0, 0, xRight - bending - point.X, 0, 0, xRight - bending - point.X, yUpRight - point.Y, 0, xRight - point.X, yUpRight - point.Y, 0 };
                            }
                        }
                        else if ((System.Math.Abs(angle - System.Math.PI / 2) < 1e-2) || (System.Math.Abs(angle - 3 * System.Math.PI / 2) < 1e-2))
                        {
                            // Near π/2 or 3π/2 the leader is a riser straight to the row, then a
                            // run across to the column.
                            if (point.Y + System.Math.Max(tabletSpacing, minimalDist) > yUpRight)
                                yUpRight = point.Y + System.Math.Max(tabletSpacing, minimalDist);
                            coords = new double[] { -0, 0, 0, -0, yUpRight - point.Y, 0, xRight - point.X, yUpRight - point.Y, 0 };
                        }
                        else
                        {
                            if (point.Y + System.Math.Max(tabletSpacing, minimalDist) > yUpRight)
                                yUpRight = point.Y + System.Math.Max(tabletSpacing, minimalDist);
                            // For other angles the path steps out by offset along (cos, sin) of
                            // the angle, then rises and runs to the column. A fixed length ends
                            // the shelf lastLen beyond the step's X.
                            coords = new double[] { -0, 0, 0, offset * System.Math.Cos(angle), offset * System.Math.Sin(angle), 0,
                                offset * System.Math.Cos(angle), yUpRight - point.Y, 0, xRight - point.X, yUpRight - point.Y, 0};
                            if (lastLenHave)
                            {
                                coords[9] = coords[3] + lastLen;
                            }
                        }
                        isUpRight = true;
                        yUpRight += 0.5 * tableHeight;
                        lastUpRight = yUpRight;
                        break;
                        //нижняя правая
                    case ESide.BOTTOM_RIGHT:
                        // The lower right column mirrors the upper one, and its horizontal case
                        // steps by -offset.
                        yLowRight -= tabletSpacing + 0.5 * tableHeight;
                        if ((System.Math.Abs(angle) < 1e-2) || (System.Math.Abs(angle - System.Math.PI) < 1e-2))
                        {
                            if (point.Y < yLowRight)
                            {
                                yLowRight = point.Y;
                                coords = new double[] { -0, 0, 0, -offset, 0, 0, xRight - point.X, 0, 0 };
                            }
                            else
                            {
                                coords = new double[] { -0, 0, 0, -offset, 0, 0, xRight - bending - point.X, 0, 0, xRight - bending - point.X, yLowRight - point.Y, 0, xRight - point.X, yLowRight - point.Y, 0 };
                            }
                        }
                        else if ((System.Math.Abs(angle - System.Math.PI / 2) < 1e-2) || (System.Math.Abs(angle - 3 * System.Math.PI / 2) < 1e-2))
                        {
                            // The vertical-angle case lowers the row to at least the larger of
                            // spacing and minimalDist below the point.
                            if (point.Y - System.Math.Max(tabletSpacing, minimalDist) < yLowRight)
                                yLowRight = point.Y - System.Math.Max(tabletSpacing, minimalDist);
                            coords = new double[] { -0, 0, 0, 0, yLowRight- point.Y, 0, xRight - point.X, yLowRight - point.Y, 0 };
                        }
                        else
                        {
                            if (point.Y - System.Math.Max(tabletSpacing, minimalDist) < yLowRight)
                                yLowRight = point.Y - System.Math.Max(tabletSpacing, minimalDist);
                            coords = new double[] { -0, 0, 0, offset * System.Math.Cos(angle), offset * System.Math.Sin(angle), 0,
                                            offset * System.Math.Cos(angle), yLowRight - point.Y, 0, xRight - point.X, yLowRight - point.Y, 0 };
                            if (lastLenHave)
                            {
                                coords[9] = coords[3] + lastLen;
                            }
                        }
                        isLowRight = true;
                        yLowRight -= 0.5 * tableHeight;
                        lastLowRight = yLowRight;
                        break;
                }

                RCADPointArray pnts = new RCADPointArray(coords);
                a.Add(PAR.POINTS_PTA, pnts + point);
                RCADRnfDescription rnfd = rcadSystem.Rcad.BarDescription(a, area);
                long newID = rnfd.DrawEntity();
                return newID;
            }
            catch
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantCreateDesc);
            }
        }

        /// <summary>
        /// Builds a leader for a point distribution in absolute coordinates. The plain form is a
        /// flat line at the reserved row from the start point's X to the column; SCEW first adds a
        /// vertical drop from the start point to the row. A missing STARTPOINT throws outside the
        /// try, so ERRNoPointsSent reaches the caller unchanged.
        /// </summary>
        private long CreatePointDistributionDesc(System.Collections.SortedList a)
        {

            RCADPoint point;
            if (a.ContainsKey(PAR.STARTPOINT_PT))
                point = new RCADPoint((RCADPoint)a[PAR.STARTPOINT_PT]);
            else
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRNoPointsSent);
            }
            try
            {
                double[] coords = new double[] { };
                bool skew = a.ContainsKey(PAR.SCEW_BOOL) ? (bool)a[PAR.SCEW_BOOL] : false;
                // Style index for the tablet height; when absent, the active distribution style
                // from the preferences.
                int iStyle = a.ContainsKey(PAR.STYLE_INT) ? (int)a[PAR.STYLE_INT] : rcadSystem.Pref.Distr.Active;

                //Заодно и ширина таблички
                double tableHeight = GetDist(RCADDescriptionManager.DIST.DISTRIBUTION, iStyle);
                switch (placement)
                {
                    //верхняя правая
                    case ESide.TOP_RIGHT:
                        yUpRight += tabletSpacing + 0.5 * tableHeight;
                        isUpRight = true;
                        if (skew)
                        {
                            // A skewed leader never runs downward from the start point: the row is
                            // lifted to at least the point's Y.
                            if (yUpRight < point.Y) yUpRight = point.Y;
                            coords = new double[] { point.X, point.Y, 0, point.X, yUpRight, 0, xRight, yUpRight, 0 };
                            if (lastLenHave)
                            {
                                // The fixed length is measured from the start point's X, rightward
                                // here and leftward in the left columns.
                                coords[6] = point.X + lastLen;
                            }
                        }
                        else
                        {
                            // The plain form has only two points, both on the row, so the start
                            // point's Y is not used.
                            coords = new double[] { point.X, yUpRight, 0, xRight, yUpRight, 0 };
                            if (lastLenHave)
                            {
                                coords[3] = point.X + lastLen;
                            }
                        }
                        yUpRight += 0.5 * tableHeight;
                        lastUpRight = yUpRight;
                        break;
                    //нижняя правая
                    case ESide.BOTTOM_RIGHT:
                        yLowRight -= tabletSpacing + 0.5 * tableHeight;
                        if (skew)
                        {
                            // Lower columns clamp the other way: the row goes no higher than the
                            // start point.
                            if (yLowRight > point.Y) yLowRight = point.Y;
                            coords = new double[] { point.X, point.Y, 0, point.X, yLowRight, 0, xRight, yLowRight, 0 };
                            if (lastLenHave)
                            {
                                coords[6] = point.X + lastLen;
                            }
                        }
                        else
                        {
                            coords = new double[] { point.X, yLowRight, 0, xRight, yLowRight, 0 };
                            if (lastLenHave)
                            {
                                coords[3] = point.X + lastLen;
                            }
                        }
                        yLowRight -= 0.5 * tableHeight;
                        lastLowRight = yLowRight;
                        isLowRight = true;
                        break;
                    //верхняя левая
                    case ESide.TOP_LEFT:
                        yUpLeft += tabletSpacing + 0.5 * tableHeight;
                        if (skew)
                        {
                            if (yUpLeft < point.Y) yUpLeft = point.Y;
                            coords = new double[] { point.X, point.Y, 0, point.X, yUpLeft, 0, xLeft, yUpLeft, 0 };
                            if (lastLenHave)
                            {
                                coords[6] = point.X - lastLen;
                            }
                        }
                        else
                        {
                            coords = new double[] { point.X, yUpLeft, 0, xLeft, yUpLeft, 0 };
                            if (lastLenHave)
                            {
                                coords[3] = point.X - lastLen;
                            }

                        }
                        yUpLeft += 0.5 * tableHeight;
                        lastUpLeft = yUpLeft;
                        isUpLeft = true;
                        break;
                    //нижняя левая
                    case ESide.BOTTOM_LEFT:
                        yLowLeft -= tabletSpacing + 0.5 * tableHeight;
                        if (skew)
                        {
                            if (yLowLeft > point.Y) yLowLeft = point.Y;
                            coords = new double[] { point.X, point.Y, 0, point.X, yLowLeft, 0, xLeft, yLowLeft, 0 };
                            if (lastLenHave)
                            {
                                coords[6] = point.X - lastLen;
                            }
                        }
                        else
                        {
                            coords = new double[] { point.X, yLowLeft, 0, xLeft, yLowLeft, 0 };
                            if (lastLenHave)
                            {
                                coords[3] = point.X - lastLen;
                            }
                        }
                        yLowLeft -= 0.5 * tableHeight;
                        lastLowLeft = yLowLeft;
                        isLowLeft = true;
                        break;
                }
                // Unlike the bar builders, the array is not combined with an anchor, because these
                // coordinates are already absolute.
                RCADPointArray pnts = new RCADPointArray(coords);
                a.Add(PAR.POINTS_PTA, pnts);
                RCADRnfDescription rnfd = rcadSystem.Rcad.PointDistrDescription(a, area);
                long newID = rnfd.DrawEntity();
                return newID;
            }
            catch
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantCreateDesc);
            }
        }

        /// <summary>
        /// Works like the point distribution, except the row first moves to at least the start
        /// point's Y for upper columns, or at most it for lower ones. Spacing is then counted from
        /// whichever is further out, and the drawing call is DistrDescription. The start point is
        /// used as stored in the list, not copied.
        /// </summary>
        private long CreateViewDistributionDesc(System.Collections.SortedList a)
        {

            RCADPoint point;
            if (a.ContainsKey(PAR.STARTPOINT_PT))
                point = (RCADPoint)a[PAR.STARTPOINT_PT];
            else
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRNoPointsSent);
            }
            try
            {
                double[] coords = new double[] { };
                bool skew = a.ContainsKey(PAR.SCEW_BOOL) ? (bool)a[PAR.SCEW_BOOL] : false;
                int iStyle = a.ContainsKey(PAR.STYLE_INT) ? (int)a[PAR.STYLE_INT] : rcadSystem.Pref.Distr.Active;
                //Заодно и ширина таблички
                double tableHeight = GetDist(RCADDescriptionManager.DIST.DISTRIBUTION, iStyle);
                switch (placement)
                {
                    //верхняя правая
                    case ESide.TOP_RIGHT:
                        // With yUpRight 100, a start point at Y 130, spacing 10 and height 4, the
                        // leader row is at 132 and the row is left at 134.
                        yUpRight = System.Math.Max(yUpRight, point.Y);
                        yUpRight += tabletSpacing + 0.5 * tableHeight;
                        coords = new double[] { point.X, yUpRight, 0, xRight, yUpRight, 0 };
                        if (skew)
                        {
                            if (yUpRight < point.Y) yUpRight = point.Y;
                            coords = new double[] { point.X, point.Y, 0, point.X, yUpRight, 0, xRight, yUpRight, 0 };
                            if (lastLenHave)
                            {
                                coords[6] = point.X + lastLen;
                            }
                        }
                        yUpRight += 0.5 * tableHeight;
                        lastUpRight = yUpRight;
                        isUpRight = true;
                        break;
                    //нижняя правая
                    case ESide.BOTTOM_RIGHT:
                        yLowRight = System.Math.Min(yLowRight, point.Y);
                        yLowRight -= tabletSpacing + 0.5 * tableHeight;
                        coords = new double[] { point.X, yLowRight, 0, xRight, yLowRight, 0 };
                        // In the lower right column a fixed length also shortens the plain form;
                        // the other columns apply it only to skewed leaders.
                        if (lastLenHave)
                        {
                            coords[3] = point.X + lastLen;
                        }
                        if (skew)
                        {
                            if (yLowRight > point.Y) yLowRight = point.Y;
                            coords = new double[] { point.X, point.Y, 0, point.X, yLowRight, 0, xRight, yLowRight, 0 };
                            if (lastLenHave)
                            {
                                coords[6] = point.X + lastLen;
                            }
                        }
                        yLowRight -= 0.5 * tableHeight;
                        lastLowRight = yLowRight;
                        isLowRight = true;
                        break;
                    //верхняя левая
                    case ESide.TOP_LEFT:
                        yUpLeft = System.Math.Max(yUpLeft, point.Y);
                        yUpLeft += tabletSpacing + 0.5 * tableHeight;
                        coords = new double[] { point.X, yUpLeft, 0, xLeft, yUpLeft, 0 };
                        if (skew)
                        {
                            if (yUpLeft < point.Y) yUpLeft = point.Y;
                            coords = new double[] { point.X, point.Y, 0, point.X, yUpLeft, 0, xLeft, yUpLeft, 0 };
                            if (lastLenHave)
                            {
                                coords[6] = point.X - lastLen;
                            }
                        }
                        yUpLeft += 0.5 * tableHeight;
                        lastUpLeft = yUpLeft;
                        isUpLeft = true;
                        break;
                    //нижняя левая
                    case ESide.BOTTOM_LEFT:
                        yLowLeft = System.Math.Min(yLowLeft, point.Y);
                        yLowLeft -= tabletSpacing + 0.5 * tableHeight;
                        coords = new double[] { point.X, yLowLeft, 0, xLeft, yLowLeft, 0 };
                        if (skew)
                        {
                            if (yLowLeft > point.Y) yLowLeft = point.Y;
                            // Skewed lower left leaders move xLeft itself to one spacing left of
                            // the start point when the column lies right of it. The shared field
                            // keeps the new value for all later left-column descriptions.
                            if (xLeft > point.X) xLeft = point.X - tabletSpacing;
                            coords = new double[] { point.X, point.Y, 0, point.X, yLowLeft, 0, xLeft, yLowLeft, 0 };
                            if (lastLenHave)
                            {
                                coords[6] = point.X - lastLen;
                            }
                        }
                        yLowLeft -= 0.5 * tableHeight;
                        lastLowLeft = yLowLeft;
                        isLowLeft = true;
                        break;
                }
                RCADPointArray pnts = new RCADPointArray(coords);
                a.Add(PAR.POINTS_PTA, pnts);
                RCADRnfDescription rnfd = rcadSystem.Rcad.DistrDescription(a, area);
                long newID = rnfd.DrawEntity();
                return newID;
            }
            catch
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantCreateDesc);
            }
        }

        /// <summary>
        /// Draws a distribution line along a column X that spans the two given points, then moves
        /// the drawn entity sideways so its boundary clears the column by minimalDist. It reads the
        /// column X values but neither advances the stacking rows nor sets the side flags.
        /// </summary>
        private long CreateVerticalDistributionDesc(System.Collections.SortedList a)
        {
            RCADPoint point = new RCADPoint(), endPoint = new RCADPoint();

            bool FORCESHIFT = false;
            RCADVector ROffvector = new RCADVector();

            try
            {
                // Any failure in reading or copying either point is reported as ERRNoPointsSent.
                point = new RCADPoint((RCADPoint)a[PAR.STARTPOINT_PT]);
                endPoint = new RCADPoint((RCADPoint)a[PAR.ENDPOINT_PT]);
            }
            catch { throw new Exception(RCADTXT.ERR + RCADTXT.ERRNoPointsSent); }
            try
            {
                RCADPointArray pnts = new RCADPointArray();
                // pt1 is the higher point and pt2 the lower; when the Y values are equal, pt1 is
                // the start point and pt2 the end point.
                RCADPoint pt1 = new RCADPoint(point.Y >= endPoint.Y ? point : endPoint);
                RCADPoint pt2 = new RCADPoint(point.Y < endPoint.Y ? point : endPoint);
                int iStyle = a.ContainsKey(RCADDescriptionManager.PAR.STYLE_INT) ? (int)a[PAR.STYLE_INT] : rcadSystem.Pref.Distr.Active;
                switch (placement)
                {
                    //верхняя правая
                    case ESide.TOP_RIGHT:
                        // Upper columns run from the lower Y up to tabletShift past the higher Y;
                        // lower columns run from the higher Y down to tabletShift past the lower
                        // Y. Points at Y 10 and 50 with shift 5 give 10 to 55 at the top and 50 to
                        // 5 at the bottom.
                        pnts.Add(new RCADPoint(xRight, pt2.Y, pt2.Z));
                        pnts.Add(new RCADPoint(xRight, pt1.Y + tabletShift, pt1.Z));
                        break;
                    //нижняя правая
                    case ESide.BOTTOM_RIGHT:
                        pnts.Add(new RCADPoint(xRight, pt1.Y, pt2.Z));
                        pnts.Add(new RCADPoint(xRight, pt2.Y - tabletShift, pt1.Z));
                        break;
                    //верхняя левая
                    case ESide.TOP_LEFT:
                        pnts.Add(new RCADPoint(xLeft, pt2.Y, pt2.Z));
                        pnts.Add(new RCADPoint(xLeft, pt1.Y + tabletShift, pt1.Z));
                        break;
                    //нижняя левая
                    case ESide.BOTTOM_LEFT:
                        pnts.Add(new RCADPoint(xLeft, pt1.Y, pt2.Z));
                        pnts.Add(new RCADPoint(xLeft, pt2.Y - tabletShift, pt1.Z));
                        break;
                }
                a.Add(RCADDescriptionManager.PAR.POINTS_PTA, pnts);
                // The entity is drawn first because the sideways shift depends on its drawn
                // boundary.
                RCADRnfDescription rnfd = rcadSystem.Rcad.DistrDescription(a, area);
                long newID = rnfd.DrawEntity();
                RCADVector shift = new RCADVector();
                switch (placement)
                {
                    case ESide.TOP_RIGHT:
                    case ESide.BOTTOM_RIGHT:
                        // Right columns move the boundary's left edge to xRight plus minimalDist:
                        // xRight 200, a left edge at 195 and minimalDist 2 give a shift of 7.
                        shift = new RCADVector(xRight - rnfd.GetBoundary().Min.X + minimalDist, 0, 0);
                        break;
                    case ESide.TOP_LEFT:
                    case ESide.BOTTOM_LEFT:
                        // Left columns move the boundary's right edge to xLeft minus minimalDist.
                        shift = new RCADVector(xLeft - rnfd.GetBoundary().Max.X - minimalDist, 0, 0);
                        break;
                }
                if (a.ContainsKey(PAR.FORCESHIFT_BOOL))
                    FORCESHIFT = (bool)a[PAR.FORCESHIFT_BOOL];
                if (a.ContainsKey(PAR.SHIFTVECTOR_VEC))
                    ROffvector = new RCADVector((RCADVector)a[PAR.SHIFTVECTOR_VEC]);
                // The extra vector is added only when FORCESHIFT is true; SHIFTVECTOR on its own
                // is ignored.
                if (FORCESHIFT)
                    shift += ROffvector;
                // Moves the entity, then refreshes the stored boundary to match the moved entity;
                // the returned ID is read from the description object.
                rcadSystem.Tool.MoveObject(rnfd.ID, shift);
                rnfd.SetBoundary();
                return rnfd.ID;
            }
            catch
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantCreateDesc);
            }
        }

        /// <summary>
        /// Tablet height for a kind, using style -1.
        /// </summary>
        public double GetDist(string sObj)
        {
            return GetDist(sObj, -1);
        }
        /// <summary>
        /// Tablet height for the BAR or DISTRIBUTION key: the largest of the relevant preference
        /// sizes times scale, converted from work to user units. Any other key gives 0.
        /// </summary>
        public double GetDist(string sObj, int iType)
        {
            switch (sObj)
            {
                case RCADDescriptionManager.DIST.BAR:
                    // TabSize 3 at scale 1 with TabPos set gives 4.5. Text size 2.5 plus distance
                    // 1 gives 3.5. With bar shapes off, the result before conversion is 4.5.
                    double tabSize = rcadSystem.Pref.Shape.TabSize * scale;
                    if (rcadSystem.Pref.Shape.TabPos != 0) tabSize *= 1.5;
                    double shapeSize = 0;
                    // Shape size counts only when bar shapes are enabled, plus two shape text
                    // heights when shape text is added.
                    if (rcadSystem.Pref.RBCR.BarShape)
                    {
                        shapeSize = rcadSystem.Pref.Shape.ShpSize;
                        if (rcadSystem.Pref.Shape.ShpTxtAdd) shapeSize += 2 * rcadSystem.Pref.Shape.ShpTxtSize;
                        shapeSize *= scale;
                    }
                    double textSize = (rcadSystem.Pref.Shape.DescTxtSize + rcadSystem.Pref.Shape.DescTxtDist) * scale;
                    textSize = System.Math.Max(System.Math.Max(shapeSize, tabSize), textSize);
                    return rcadSystem.Pref.Convert(textSize, rcadSystem.Pref.Unit.Work, rcadSystem.Pref.Unit.User);
                case RCADDescriptionManager.DIST.DISTRIBUTION:
                    // Distribution sizes come from the style iType, and no shape size takes part.
                    tabSize = rcadSystem.Pref.Distr.TabSize(iType) * scale;
                    textSize = (rcadSystem.Pref.Distr.DescTxtSize(iType) + rcadSystem.Pref.Distr.DescTxtDist(iType)) * scale;
                    textSize = System.Math.Max(tabSize, textSize);
                    return rcadSystem.Pref.Convert(textSize, rcadSystem.Pref.Unit.Work, rcadSystem.Pref.Unit.User);
            }
            return 0;
        }
        /// <summary>
        /// True within 6 degrees of 90 or 270, inclusive. The angle is not normalised, so -90
        /// degrees returns false.
        /// </summary>
        private bool IsVertical(double angle)
        {
            double degrees = angle * 180 / System.Math.PI;
            if (((degrees >= 84) && (degrees <= 96)) || ((degrees >= 264) && (degrees <= 276)))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True within 5 degrees of 0, 180 or 360, inclusive. Like IsVertical it expects 0 to 360
        /// degrees, so -3 degrees returns false.
        /// </summary>
        private bool IsHorizontal(double angle)
        {
            double degrees = angle * 180 / System.Math.PI;
            if (((degrees <= 5) && (degrees >= 0)) || ((degrees >= 355) && (degrees <= 360)) || ((degrees >= 175) && (degrees <= 185)))
                return true;
            return false;
        }
       
        /// <summary>
        /// Reports whether this instance has placed a bar, round bar, point distribution or view
        /// distribution description in the upper right column.
        /// </summary>
        public bool IsUpRight
        {
            get { return isUpRight; }
        }

        public bool IsLowRight
        {
            get { return isLowRight; }
        }

        public bool IsUpLeft
        {
            get { return isUpLeft; }
        }
        public bool IsLowLeft
        {
            get { return isLowLeft; }
        }
        /// <summary>
        /// Keys accepted by GetDist; any other string makes it return 0.
        /// </summary>
        public struct DIST
        {
            public const string BAR = "BAR";
            public const string DISTRIBUTION = "DISTRIBUTION";
        }

        /// <summary>
        /// Keys of the parameter list. The suffix names the boxed type the builders cast to, so a
        /// value must be stored with that exact type: an int under SCALE_DBL makes the double
        /// unboxing throw, which surfaces as a generic error.
        /// </summary>
        public struct PAR
        {
            public const string SCALE_DBL = "SCALE";
            public const string TABLETSPACING_DBL = "TABLETSPACING";
            public const string TABLETSHIFT_DBL = "TABLETSHIFT";
            public const string XRIGHT_DBL = "XRIGHT";
            public const string UPRIGHT_DBL = "UPRIGHT";
            public const string LOWRIGHT_DBL = "LOWRIGHT";
            public const string XLEFT_DBL = "XLEFT";
            public const string UPLEFT_DBL = "UPLEFT";
            public const string LOWLEFT_DBL = "LOWLEFT";
            public const string ID_LONG = "ID";
            public const string PLACEMENT_ESIDE = "PLACEMENT";
            public const string BENDING_DBL = "BENDING";
            public const string MINIMALDIST_DBL = "MINIMALDIST";
            public const string NEGATIVESIDE_BOOL = "NEGATIVESIDE";
            public const string SEGMENTNUMBER_INT = "SEGMENTNUMBER";
            public const string SEGMENTPOSITION_DBL = "SEGMENTPOSITION";
            public const string POSITIONCOUNT_BOOL = "POSITIONCOUNT";
            public const string POSITIONNUMBER_INT = "POSITIONNUMBER";
            public const string TEXTPOSITION_INT = "TEXTPOSITION";
            public const string ANGLE_INT = "ANGLE";
            public const string ARROWPOINTS_INTARR = "ARROWPOINTS";
            public const string FALSEDESCRIPTION_BOOL = "FALSEDESC";
            public const string POINTS_PTA = "POINTS";
            public const string STARTPOINT_PT = "STARTPOINT";
            public const string ENDPOINT_PT = "ENDPOINT";
            public const string SCEW_BOOL = "SCEW";
            public const string STYLE_INT = "STYLE";
            public const string DIAMETERHAVE_BOOL = "DIAMETERHAVE";
            public const string DIAMETER_DBL = "DIAMETER";
            public const string BARNUMHAVE_BOOL = "BARNUMHAVE";
            public const string BARNUM_INT = "BARNUM";
            public const string FORCENUM_BOOL = "FORCENUM";
            public const string STEELHAVE_BOOL = "STEELHAVE";
            public const string SPACEHAVE_BOOL = "SPACEHAVE";
            public const string SPACE_DBL = "SPACE";
            public const string COMMENT_STR = "COMMENT";
            public const string LENGTHHAVE_BOOL = "LENGTHHAVE";
            public const string LASTLENHAVE_BOOL = "LASTLENHAVE";
            public const string LASTLEN_DBL = "LASTLEN";
            public const string LAPBARSEGMENT_INT = "LAPBARSEGMENT";
            public const string BARLENGTH_DBL = "BARLENGTH";
            public const string ORIENTATION_EDESCDIRECTION = "ORIENTATION";
            public const string FORCESHIFT_BOOL = "FORCESHIFT";
            public const string SHIFTVECTOR_VEC = "SHIFTVECTOR";
        }

    }
}
