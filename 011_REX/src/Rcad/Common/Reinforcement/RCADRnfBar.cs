/*
 * Creates one manually placed reinforcement bar. The constructor copies settings from a SortedList
 * keyed by names such as "POINTS", "DIAMETER" and "ONAXIS", and DrawEntity later writes them
 * through a reinforcement editor from rcSys.SELROZOService. With zero cover and the on-axis flag,
 * DrawEntity first shifts the polyline sideways by half the diameter; it then sets covers, hooks
 * and curve points, refreshes, releases the editor, records the bar in rcSys.Trash and builds its
 * boundary.
 */
using System;
using System.Collections;
using DrasaRex;

namespace Rcad.Common.Reinforcement
{
    /// <summary>
    /// Класс: стержень арматуры 
    /// </summary>
    public class RCADRnfBar : RCADRnfBarEntity
    {
        private bool            bOnAxis;
        
        // Конструктор-выделение памяти + уст.общих атрибутов
        internal RCADRnfBar( RCADSystem _sys, string _sAreaName, SortedList listpar) : base( _sys, _sAreaName, EBarType.Bar)
        {
            try
            {   // Инициализируем параметры стержня
                // Every key is optional, and an absent one leaves its field as it was; a value of
                // the wrong type throws, and the catch below reports that as an initialization
                // error.
                if (listpar.ContainsKey("POINTS"))
                    ptaPoints = new RCADPointArray((RCADPointArray)listpar["POINTS"]);
                if (listpar.ContainsKey("DIAMETER"))
                    objDiameter = (double)listpar["DIAMETER"];
                if (listpar.ContainsKey("COVER"))
                    objCover = (double)listpar["COVER"];
                if (listpar.ContainsKey("STEEL"))
                    objSteel = (string)listpar["STEEL"];
                if (listpar.ContainsKey("HOOKANGLES"))
                    intHookAngles = (int[])listpar["HOOKANGLES"];
                if (listpar.ContainsKey("ONAXIS"))
                    bOnAxis = (bool)listpar["ONAXIS"];


                SetHooks();


                if (listpar.ContainsKey("CURVEPT"))
                    SetCurvePoints((RCADPoint[])listpar["CURVEPT"]);
            }
            catch
            {
                // Every failure is replaced by one exception built from the ERR and ERRCantInit
                // texts; the original exception is not kept.
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantInit);
            }
        }   // Конец конструктора RCADRnfBar

        private void SetCurvePoints(RCADPoint[] curvePoints)
        {
            // A null array leaves CurvePoints unchanged; otherwise the bar gets its own array
            // holding the same point objects.
            if (null == curvePoints)
                return;
            this.CurvePoints = new RCADPoint[curvePoints.Length];
            curvePoints.CopyTo(this.CurvePoints, 0);
        }

        /// <summary>
        /// Returns the created ID, or 0 if any step throws; bIsDrawn is set only on success.
        /// </summary>
        internal override long DrawEntity()
        {
            try
            {
                irEd    = rcSys.SELROZOService.CreateReinforcementEditor(ObjType, ERbcrEditorType.rbcrEtOneManual);

                objID   = irEd.Create();        irEd.Open(1);

                pData = irEd.GetData();
                
                SET_MAIN_ATTRIBUTES(Steel, Diameter, Cover);
                SET_POSITION_MULTIPLIER(rcSys.Rcad.PositionMultiplier);


                // Each point moves by half the diameter against Normal, that is, to the left of
                // the direction of travel; the two end points follow their only segment.
                if (Cover == 0 && bOnAxis)
                {
                    RCADPointArray temparr = new RCADPointArray();
                    RCADPoint newpoint = null;
                    for (int i = 0; i < ptaPoints.Count; i++)
                    {
                        if (i == 0)
                        { 
                            // With a single point, ptaPoints[i + 1] throws here and DrawEntity
                            // returns 0.
                            RCADVector vec = new RCADVector(ptaPoints[i], ptaPoints[i + 1]);
                            vec = vec.Normal*(-Diameter/2);
                            newpoint = ptaPoints[i] + vec.ToPoint();
                        }
                        else if (i == ptaPoints.Count - 1)
                        {
                            RCADVector vec = new RCADVector(ptaPoints[i - 1], ptaPoints[i]);
                            vec = vec.Normal * (-Diameter / 2);
                            newpoint = ptaPoints[i] + vec.ToPoint();
                        }
                        else
                        {
                            // An inner point becomes the intersection of the two neighbouring
                            // offset segments, which keeps the corner sharp: points (0,0), (10,0),
                            // (10,10) with diameter 2 become (0,1), (9,1), (9,10).
                            RCADVector vec1 = new RCADVector(ptaPoints[i - 1], ptaPoints[i]);
                            RCADVector nvec1 = vec1.Normal*(-Diameter / 2);
                            vec1 = new RCADVector(ptaPoints[i - 1]+nvec1.ToPoint(),
                                                    ptaPoints[i]+nvec1.ToPoint());

                            RCADVector vec2 = new RCADVector(ptaPoints[i], ptaPoints[i + 1]);
                            RCADVector nvec2  = vec2.Normal*(-Diameter / 2);
                            vec2 = new RCADVector(ptaPoints[i]+nvec2.ToPoint(),
                                                        ptaPoints[i + 1]+nvec2.ToPoint());
                            newpoint = RCADGeom.Intersection(vec1.ToLine(), vec2.ToLine());
                        }
                        temparr.Add(newpoint);
                    }

                    // The offset points replace ptaPoints, so the covers, segments and boundary
                    // below are built from them.
                    this.ptaPoints = new RCADPointArray(temparr);
                }

                 // Прописываем внешний контур арматуры
                double[]    coverarr    = new double[ptaPoints.Count];
                
                // Every node gets the same cover; the two end nodes are then set again explicitly.
                for( int i = 0; i < coverarr.Length; i++)
                    coverarr[i] = Cover;

                SET_SEGMENTS_POINTS_AND_COVERS(ptaPoints, coverarr, CurvePoints);

                SET_NODE_COVER( 0, Cover);
                SET_NODE_COVER( ptaPoints.Count - 1, Cover);

                SET_HOOKS(dblHookAngles, HookLength);
                

                irEd.RefreshObject();
                irEd.RefreshEntity();
                
                // Чистим память
                KillEdAll();

                rcSys.Trash.AddReinforcementObject(sAreaName, ID, ObjType); // загоняем созданные объекты мусор
                SetBoundary();                          // Создаем полилинию внешнего контура стержня
                bIsDrawn = true;
                return ID;
            }
            catch
            {   return 0;   }
        }   // Конец метода DrawEntity


    }  // Конец класса RCADRnfBar
}
