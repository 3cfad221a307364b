/*
 * Builds a reinforcement object that copies an existing bar, read by its id through
 * RebarEntities.RebarEntity, and attaches a position tablet to it. It can also shift the result
 * against a concrete boundary. The constructor only copies settings from a SortedList keyed by the
 * Params names; nothing is read from the bar until DrawEntity runs. DrawEntity writes the geometry
 * and hooks and closes the editor. It then reopens the object by ID, fills the description
 * attributes at the point from GetDescriptionPoint, registers the object and, when BYSIDE is set,
 * calls moveEnd. vecPull is shared state: DrawEntity sets it from the offset, moveEnd may replace
 * it, and PullVec returns whichever was set last.
 */
using System;
using System.Collections;
using DrasaRex;

namespace Rcad.Common.Reinforcement
{
	/// <summary>
	/// Описывает элемент спецификации.
	/// </summary>
	 public class RCADRnfPullBar:RCADRnfBarEntity
	{
        #region Params
        /// <summary>
        /// Keys expected in the constructor's SortedList. The suffix of each name gives the boxed
        /// type the constructor casts to, so a value of another type makes the cast fail and the
        /// constructor throws its init error.
        /// </summary>
        public struct Params
        {
            //обязательные параметры
            public const string ID_INT = "ID";
            public const string OFFSET_PT = "OFFSET";
            //параметры, обязательные при наличии заголовка
            public const string DESCSIDE_ESIDE = "DESCSIDE";
            //обязательные параметры
            public const string HAVEDESCRIPTION_BOOL = "HAVEDESCRIPTION";
            public const string HAVENUMBER_BOOL = "HAVENUMBER";
            public const string HAVESPACE_BOOL = "HAVESPACE";
            //рекомендованные параметры
            public const string POSITION_INT = "POSITION";
            //необязательные параметры
            public const string BARCOUNT_INT = "BARCOUNT";
            public const string SPACE_DBL = "SPACE";
            public const string TABLETANGLE_DBL = "TABLETANGLE";
            public const string PULLSIDE_ESIDE = "PULLSIDE";
            public const string DISTANCE_DBL = "DISTANCE";
            public const string BYSIDE_BOOL = "BYSIDE";
            public const string BORDER_BND = "BORDER";
            public const string SEGMENTDESCRIPTION_BOOL = "SEGMENTDESCRIPTION";
            public const string MOVEENDS_BOOL = "MOVEENDS";
        }
        #endregion

		#region поля
        //внутренние поля
        int id = 0;
        int aPosition = 0;
        int nBarCount = 0;
        /// <summary>
        /// Has no effect when BYSIDE is true, because the constructor then resets it to a new point
        /// and the bar is placed by moveEnd instead.
        /// </summary>
        RCADPoint dblOffset; //смещение отн надписи. ориентировано на position
        ESide DescSide;
        ESide PullSide; //напрвление протяжки
        //доп. По умолчанию
        bool bHaveDesc = false, bHavenumber = false, bHavespace = false;
        bool bHaveSegmentDesc = false;
        //по ужалчанию
        bool bByside = false; //протянуть до границ плиты

        bool moveEnds = false;
        
        double dblspace = 0;
        /// <summary>
        /// Kept in degrees: the TABLETANGLE parameter is given in radians and converted in the
        /// constructor, so Math.PI/2 becomes 90.
        /// </summary>
        double dblDirAngle = 0;
        double dblDist = 0;

        /// <summary>
        /// Target outline for moveEnd. It is read from the parameters only when BYSIDE is true;
        /// otherwise it is left unset.
        /// </summary>
        RCADBoundary bndDist;//границы от контура бетона

        /// <summary>
        /// Holds a new empty vector until DrawEntity sets it from the offset; moveEnd then
        /// overwrites it with the pull displacement.
        /// </summary>
        RCADVector vecPull;
		#endregion

		#region конструкторы

		/// <summary>
		/// Конструктор
		/// </summary>
		internal RCADRnfPullBar(RCADSystem sys, string area, System.Collections.SortedList param):base(sys, area, EBarType.Other)
		{
            try
            {
                // ID is the only key that must be present. If it is missing, the error thrown here
                // is wrapped by the catch below into the generic init error.
                if (param.ContainsKey(RCADRnfPullBar.Params.ID_INT))
                    id = (int)param[Params.ID_INT];
                else throw new System.Exception(RCADTXT.ERR + RCADTXT.ERRNoIDSent);

                aPosition = (param.ContainsKey(RCADRnfPullBar.Params.POSITION_INT)) ?
                           (int)param[RCADRnfPullBar.Params.POSITION_INT] : 0;
                dblOffset = (param.ContainsKey(RCADRnfPullBar.Params.OFFSET_PT)) ?
                        (RCADPoint)param[RCADRnfPullBar.Params.OFFSET_PT] : new RCADPoint();
                


                /////доп. По умолчанию
                bHaveDesc = (param.ContainsKey(RCADRnfPullBar.Params.HAVEDESCRIPTION_BOOL)) ?
                          (bool)param[RCADRnfPullBar.Params.HAVEDESCRIPTION_BOOL] : true;
                
                // The side is stored boxed as ESide and routed through int in both branches;
                // BOTTOM is used when the key is missing.
                DescSide = (ESide)((param.ContainsKey(RCADRnfPullBar.Params.DESCSIDE_ESIDE)) ?
                          (int)(ESide)param[RCADRnfPullBar.Params.DESCSIDE_ESIDE] : (int)ESide.BOTTOM);

                nBarCount = (param.ContainsKey(RCADRnfPullBar.Params.BARCOUNT_INT)) ?
                           (int)param[RCADRnfPullBar.Params.BARCOUNT_INT] : 0;

                bHavenumber = (param.ContainsKey(RCADRnfPullBar.Params.HAVENUMBER_BOOL)) ?
                          (bool)param[RCADRnfPullBar.Params.HAVENUMBER_BOOL] : false;

                bHavespace = (param.ContainsKey(RCADRnfPullBar.Params.HAVESPACE_BOOL)) ?
                          (bool)param[RCADRnfPullBar.Params.HAVESPACE_BOOL] : false;

                dblspace = (param.ContainsKey(RCADRnfPullBar.Params.SPACE_DBL)) ?
                           (double)param[RCADRnfPullBar.Params.SPACE_DBL] : 0.0;

                dblDirAngle = (param.ContainsKey(RCADRnfPullBar.Params.TABLETANGLE_DBL)) ?
	                        (double)param[RCADRnfPullBar.Params.TABLETANGLE_DBL] * 180.0/Math.PI : 0.0;

                bByside = (param.ContainsKey(RCADRnfPullBar.Params.BYSIDE_BOOL)) ?
	                    (bool)param[RCADRnfPullBar.Params.BYSIDE_BOOL] : false;

                bHaveSegmentDesc = (param.ContainsKey(RCADRnfPullBar.Params.SEGMENTDESCRIPTION_BOOL)) ?
	                       (bool)param[RCADRnfPullBar.Params.SEGMENTDESCRIPTION_BOOL] : true;

                moveEnds = (param.ContainsKey(RCADRnfPullBar.Params.MOVEENDS_BOOL)) ?
                        (bool)param[RCADRnfPullBar.Params.MOVEENDS_BOOL] : true;
                

                // Pull side, distance and border are read only in BYSIDE mode, where PullSide
                // defaults to TOP; outside this mode PullSide keeps its field default.
                if (bByside)
                {
                    PullSide = (ESide)((param.ContainsKey(RCADRnfPullBar.Params.PULLSIDE_ESIDE)) ?
                              (int)(ESide)param[RCADRnfPullBar.Params.PULLSIDE_ESIDE] : (int)ESide.TOP);

                    dblDist = (param.ContainsKey(RCADRnfPullBar.Params.DISTANCE_DBL)) ?
                              (double)param[RCADRnfPullBar.Params.DISTANCE_DBL] : 0.0;
                    bndDist = (param.ContainsKey(RCADRnfPullBar.Params.BORDER_BND)) ?
                              (RCADBoundary)param[RCADRnfPullBar.Params.BORDER_BND] : new RCADBoundary();
                    // Any OFFSET passed is discarded in this mode, so DrawEntity sets vecPull to
                    // zero and places the bar at the source bar's own origin.
                    dblOffset = new RCADPoint();

                }
                bHaveSegmentDesc = true;
            }
            catch (Exception ex)
            {
                // Every failure above, including a missing key or a wrong boxed type, surfaces as
                // this one error, with the original exception kept as InnerException.
                throw new System.Exception(RCADTXT.ERR + RCADTXT.ERRCantInit, ex);
            }

            // Placed after the try block, so it runs only when every parameter was read.
            ObjType = ERbcrObjectType.RbcrBarType;

            vecPull = new RCADVector();
		}

		#endregion

		#region методы
        /// <summary>
        /// For a closed contour (first point equal to the last), turns the last segment about its
        /// start so its end no longer lands on the first point. The new end is the second-to-last
        /// point plus the segment vector rotated by Math.Asin(3 × hook offset / segment length).
        /// For example, an offset of 10 on a 60-long segment gives asin(0.5), about 0.52 radians.
        /// Open contours and zero-length segments are left as they are.
        /// </summary>
        void RemoveLastZigZag(ref RCADPointArray _ptaPoints, RebarEntities.RebarEntity par)
        {
            double Done = 0;
                if ((_ptaPoints[0] == _ptaPoints[_ptaPoints.Count - 1]))
                {
                    RCADVector vecSegment = new RCADVector(
                                           _ptaPoints[_ptaPoints.Count - 2],
                                           _ptaPoints[_ptaPoints.Count - 1]);
                    if (vecSegment.Length > 0)
                    {
                        // HookA2 is in radians; it is converted to degrees and rounded before the
                        // normative lookup, so Math.PI/2 becomes 90.
                        Done = rcSys.Database.GetStore().BarNormativeDataGetHookOffset(par.ShapeClass, par.ShapeDiameter, (int)Math.Round(par.HookA2 * 180 / Math.PI));
                        vecSegment.Rotate(Math.Asin((3* Done / vecSegment.Length)));
                        _ptaPoints[_ptaPoints.Count - 1] = _ptaPoints[_ptaPoints.Count - 2] + vecSegment;

                    }
                }
        }

        /// <summary>
        /// Places the tablet next to the bar's current boundary on DescSide. The size used is the
        /// larger of the tab size and 1.5 text heights, scaled and converted between the work unit
        /// and millimetres; TabSize 5, TxtSize 2.5 and Scale 1 give max(5, 3.75) = 5. BOTTOM and
        /// LEFT sit that size below or left of the box, centred along the other axis. TOP and RIGHT
        /// add a further (TxtSize + TxtDist) gap above or to the right. For any other side value
        /// null is returned.
        /// </summary>
        RCADPoint GetDescriptionPoint()
        {
            #region расчет точки надписи
            double dblTxtSize = rcSys.Pref.Convert(

                Math.Max(rcSys.Pref.Pull.TabSize, 1.5 * rcSys.Pref.Pull.TxtSize) * rcSys.Pref.Scale

                , rcSys.Pref.Unit.Work, EUnit.MM);//Высота надписи

            RCADPoint ptDescOffset = null;
            RCADBoundary bndGabarit = GetBoundary();
            switch (DescSide)
            {
                case ESide.BOTTOM:
                    ptDescOffset =
                    new RCADPoint(bndGabarit.Min.X + 0.5 * bndGabarit.LenX,
                    bndGabarit.Min.Y - 1.0 * dblTxtSize,
                    bndGabarit.Min.Z);
                    break;
                case ESide.RIGHT:
                    ptDescOffset = 
                    new RCADPoint(bndGabarit.Max.X + dblTxtSize + rcSys.Pref.Convert(1.0 * (rcSys.Pref.Pull.TxtSize + rcSys.Pref.Pull.TxtDist) * rcSys.Pref.Scale
                    , rcSys.Pref.Unit.Work, EUnit.MM), bndGabarit.Min.Y + 0.5 * bndGabarit.LenY, bndGabarit.Max.Z);
                    break;

                case ESide.TOP:
                    ptDescOffset =
                    new RCADPoint(bndGabarit.Min.X + 0.5 * bndGabarit.LenX,
                    bndGabarit.Max.Y + dblTxtSize + rcSys.Pref.Convert(1.0 * (rcSys.Pref.Pull.TxtSize + rcSys.Pref.Pull.TxtDist) * rcSys.Pref.Scale
                    , rcSys.Pref.Unit.Work, EUnit.MM), bndGabarit.Max.Z);
                    break;
                case ESide.LEFT:
                    ptDescOffset =
                    new RCADPoint(bndGabarit.Min.X - 1.0 * dblTxtSize,
                    bndGabarit.Min.Y + 0.5 * bndGabarit.LenY, bndGabarit.Min.Z);
                    break;
            }
            #endregion
            return ptDescOffset;
        }

        /// <summary>
        /// Returns the new object's ID and marks it drawn. Any failure releases the editors and
        /// throws the generic bad-data error without passing on the original exception. Two editor
        /// sessions are used: the first writes geometry and the representation style, and the
        /// second, opened by ID, writes the description.
        /// </summary>
        internal override long DrawEntity()
        {
            try
            {
                pData = GetNewRbcrObjectData();

                #region данные

                // The source bar is loaded by the id from the parameters; all geometry, steel,
                // cover and hook data below come from it.
                RebarEntities.RebarEntity par = new RebarEntities.RebarEntity(rcSys, id);
                BType = par.BarType;
                // The local system is set at the source bar's origin shifted by the offset; with
                // BYSIDE that offset is zero.
                vecPull = new RCADVector( dblOffset);
                SET_LCS(par.Origin + vecPull, par.XVector);

                #region np
                RCADPointArray ptaPoints = new RCADPointArray(par.BoundaryPoints);
                // A single-segment bar is written as a round stirrup with the first segment cover
                // and the bar's lap length; otherwise the polyline is written segment by segment.
                if (par.SegmentCount == 1)
                {
                    SET_ROUND_STIRRUP_POINTS(ptaPoints, par.SegmentCovers[0]);
                    SET_LAP(par.LapLength);
                }
                else
                {
                    // For stirrups with MOVEENDS, which is true by default, the closing segment is
                    // turned away from the start point before the points are written.
                    if ((par.BarType == EBarType.Stirrup)&&moveEnds)
                        RemoveLastZigZag(ref ptaPoints, par);
                    RCADPoint[] ptaShapeDescPoints = null;
                    // The array is sized by SegmentCount and filled only where the source has a
                    // second curve point; other slots stay null.
                    if (par.CurveSecondPoints != null)
                    {
                        ptaShapeDescPoints = new RCADPoint[par.SegmentCount];
                        for (int i = 0; i < par.CurveSecondPoints.Length; i++)
                            if (null != par.CurveSecondPoints[i])
                                ptaShapeDescPoints[i] = par.CurveSecondPoints[i];
                    }
                    SET_SEGMENTS_POINTS_AND_COVERS(ptaPoints, par.SegmentCovers, ptaShapeDescPoints);
                    SET_NODE_COVER(0, par.NodeCoverStart);
                    // Start and end node covers go to indices 0 and Count - 1 of the point list,
                    // which may have been adjusted above.
                    SET_NODE_COVER(ptaPoints.Count - 1, par.NodeCoverEnd);
                }
                // Index 0 holds the first hook's angle and length, and index 1 holds the second's.
                double[] adblHook=new double[2];
                adblHook[0] = par.HookA1;
                adblHook[1] = par.HookA2;
                double[] adblHookLength = new double[2];
                adblHookLength[0] = par.HookLength1;
                adblHookLength[1] = par.HookLength2;
                SET_HOOKS(adblHook, adblHookLength);
                #endregion
                SET_MAIN_ATTRIBUTES(par.ShapeClass, par.ShapeDiameter, par.Cover);
                if (bHaveSegmentDesc)
                {
                    pAtt = pData.GetAttribute("RBCR_ATT_SEGMENT_DESCRIPTION_JIGCOORD", -1);
                    pAtt.SetLongValue("RBCR_PAR_DESCPOSITION", 1);
                }
                #region внутри

                // The name read from the default representation attribute is copied into the
                // current representation attribute before the object and entity are refreshed and
                // the editor closed.
                pData = irEd.GetEntityData();
                pAtt = pData.GetAttribute("RBCR_ATT_ENTITY_REPREZENTATION_DEFAULT", -1);
                string sstyle = pAtt.GetStringValue("RBCR_PAR_ENTITY_REPREZENTATION_NAME");
                pAtt = pData.GetAttribute("RBCR_ATT_ENTITY_REPREZENTATION", -1);
                pAtt.SetStringValue("RBCR_PAR_ENTITY_REPREZENTATION_NAME", sstyle);
                irEd.RefreshObject();
                irEd.RefreshEntity();

                irEd.Close();

                // The boundary is refreshed from the written geometry here, because
                // GetDescriptionPoint below measures it.
                SetBoundary();
                #endregion


                #endregion

                #region обновление надписи и протяжки

                // The editor was closed above, so it is reattached to the same object by ID and
                // reopened before the description attributes are written.
                irEd.SetId((int)ID);
                irEd.Open(1);
                pData = irEd.GetData();

                #region расчет точки надписи
                RCADPoint pnt = GetDescriptionPoint();
                #endregion
                pAtt = pData.GetAttribute("RBCR_ATT_HAVEDESC", -1);
                pAtt.SetLongValue("RBCR_PAR_LONG_LONG", (bHaveDesc ? 1 : 0));

                // With no description only the HAVEDESC flag (0) is written; the tablet point,
                // tablet contents and angle are skipped.
                if (bHaveDesc)
                {
                    pAtt = pData.GetAttribute("RBCR_ATT_RESHAPE", -1);
                    // The reshape pointer refers to the source bar's id.
                    pAtt.SetObjectIdValue("RBCR_PAR_HARDPOINTER_LONG", id);
                    pAtt = pData.GetAttribute("RBCR_ATT_TABLETPOINT", 0);
                    // The tablet point gets the unshifted point; only the description point below
                    // receives the angle shift.
                    pAtt.SetPoint3dValue("RBCR_PAR_POINT_POINT", rcSys.Pref.Convert(pnt.ToArray()));
                    pAtt = pData.GetAttribute("RBCR_ATT_BARDESC", 1);
                    pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVEPOSITION", 1);
                    pAtt.SetLongValue("RBCR_PAR_BARTABLET_POSITION", aPosition);
                    pAtt.SetLongValue("RBCR_PAR_BARTABLET_COUNTPOSITION", 0);
                    // An explicit BARCOUNT wins over HAVENUMBER: a count of 12 always shows the
                    // number "12", while a count of 0 leaves display to the flag with no number
                    // text set.
                    if (nBarCount > 0)
                    {
                        pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVENUMBER", 1);
                        pAtt.SetStringValue("RBCR_PAR_BARTABLET_NUMBER", nBarCount.ToString());
                    }
                    else
                        pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVENUMBER", (bHavenumber ? 1 : 0));
                    pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVESPACE", (bHavespace ? 1 : 0));
                    if (bHavespace)
                        pAtt.SetStringValue("RBCR_PAR_BARTABLET_SPACE", dblspace.ToString());

                    pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVECOMMENT", 0);
                    pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVEDIAMETER", 1);
                    pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVELENGTH", 1);
                    pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVESTEELTYPE", 0);
                    pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVESHAPE", 1);
                    pAtt = pData.GetAttribute("RBCR_ATT_DESCPOLARCOORD", -1);
                    pAtt.SetLongValue("RBCR_PAR_DESCPOSITION", 1);
                    pAtt.SetDoubleValue("RBCR_PAR_TABLETANGLE", dblDirAngle);
                    // The description point is moved 0.75 tab size along the tablet angle.
                    // dblDirAngle is in degrees and is converted to radians for Math.Cos and Math.Sin.
                    pnt += rcSys.Pref.Convert(new RCADPoint(0.75 * rcSys.Pref.Pull.TabSize * rcSys.Pref.Scale * Math.Cos(dblDirAngle * Math.PI / 180.0)
                        , 0.75 * rcSys.Pref.Pull.TabSize * rcSys.Pref.Scale * Math.Sin(dblDirAngle * Math.PI / 180.0), 0), rcSys.Pref.Unit.Work, EUnit.MM);

                    pAtt = pData.GetAttribute("RBCR_ATT_DESCRIPTIONPOINT", -1);
                    pAtt.SetPoint3dValue("RBCR_PAR_POINT_POINT", rcSys.Pref.Convert(pnt.ToArray()));
                    pAtt.SetDoubleValue("RBCR_PAR_ANGLE", dblDirAngle);
                }

                irEd.RefreshEntity();
                irEd.Close();
                #endregion

                KillEdAll();
                rcSys.Trash.AddReinforcementObject( sAreaName, ID, ObjType);
                // The move runs after the editors are released and the object is registered, and
                // the boundary is recomputed afterwards so that it reflects the moved position.
                if (bByside) { moveEnd(); } //протянуть до границ плиты
                SetBoundary();

                bIsDrawn = true;

                return ID;
            }
            catch 
            {
                KillEdAll();
                throw new System.Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
            }
        }
        /// <summary>
        /// протягивает стержень до границы плиты
        /// </summary>
        private void moveEnd()
        {
            #region определить габарит бетона

            // The bar's own box is recalculated first, so that GetBoundary gives its current
            // extents.
            SetBoundary();
            // Each case shifts along one axis so the bar ends up dblDist beyond the border on that
            // side. For TOP, a bar with min Y 100, border max Y 400 and distance 20 gives (0, 320,
            // 0), so its min Y lands at 420. BOTTOM puts its max Y at border min Y minus the
            // distance, RIGHT puts its min X at border max X plus the distance, and LEFT puts its
            // max X at border min X minus the distance. For any other side value vecPull keeps the
            // offset set by DrawEntity.
            switch (PullSide)
            {
                case ESide.BOTTOM:
                    vecPull = new RCADVector(0.0, -(dblDist + GetBoundary().Max.Y - bndDist.Min.Y), 0.0);
                    break;
                case ESide.RIGHT:
                    vecPull = new RCADVector(dblDist + bndDist.Max.X - GetBoundary().Min.X, 0.0, 0.0);
                    break;
                case ESide.TOP:
                    vecPull = new RCADVector(0.0, dblDist + bndDist.Max.Y - GetBoundary().Min.Y, 0.0);
                    break;
                case ESide.LEFT:
                    vecPull = new RCADVector(-(dblDist + GetBoundary().Max.X - bndDist.Min.X), 0.0, 0.0);
                    break;
            }

            #endregion
            //исполняем
            rcSys.Tool.Boundary(ID);
            rcSys.Tool.MoveObject(ID, vecPull);

        }

        /// <summary>
        /// Returns the last displacement set: an empty vector before drawing, the offset after
        /// DrawEntity, or the pull vector after moveEnd.
        /// </summary>
        public RCADVector PullVec
        {
            get { return vecPull; }
        }
		#endregion

	}
}
