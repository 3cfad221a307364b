/*
 * Creates the description entity of a main bar. The constructor requires a point list and turns
 * the rest of the parameter list into a DescParam; DrawEntity passes those settings through a
 * manual reinforcement editor, then records the result in rcSys.Trash and builds its boundary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DrasaRex;


namespace Rcad.Common.Reinforcement
{
    /// <summary>
    /// Класс записи : описание стержня арматуры 
    /// </summary>
    public class RCADRnfBarDescription : RCADRnfDescription
    {
        internal   DescParam        Parameters;
        protected  RCADPointArray   ptaPoints;

        // конструктор класса
        public RCADRnfBarDescription(RCADSystem _sys, string _sAreaName, SortedList param) : base(_sys, _sAreaName)
        {
            // Unlike in RCADRnfBar, "POINTS" is mandatory here: without it the constructor throws
            // with the ERRNoPointsSent text.
            if (param.ContainsKey("POINTS"))
                ptaPoints = new RCADPointArray((RCADPointArray)param["POINTS"]);
            else   throw new Exception( RCADTXT.ERR + RCADTXT.ERRNoPointsSent);

            Parameters = BuildDescParam(param);
            ObjType = ERbcrObjectType.rbcrStrBarMain;
        }  // Конец конструктор класса



        // Создаем вариант описания
        internal override long DrawEntity()
        {
            // Returns the created ID, or 0 if any step throws.
            try
            {
                irEd    = rcSys.SELROZOService.CreateReinforcementEditor(ObjType, ERbcrEditorType.rbcrEtOneManual);
                objID   = irEd.Create();        irEd.Open(1);
                pData   = irEd.GetData();


                // A description flagged as false is drawn without SET_SHAPE.
                if (!Parameters.bFalseDescription)
                    SET_SHAPE(Parameters.ID);

                SET_POINTS(ptaPoints);
                SET_BARTRACE();
                SET_POSITION(true, Parameters.iPositionNum, Parameters.bPositionCount);



                SET_DISPLAY(Parameters);

                // iLapBarSegment is passed reduced by one, both here and to SET_FORCENUM.
                SET_LAPBAR(Parameters.iLapBarSegment-1);

                SET_FORCENUM(Parameters.bForceBarNum, Parameters.ID, Parameters.iBarNum, Parameters.iLapBarSegment-1);
                SET_SPACE(Parameters.bHaveSpace, Parameters.ID, Parameters.dSpace);

                // pData is reloaded from the entity data after the object-level settings above,
                // and SET_TABLET runs after that reload.
                pData = irEd.GetEntityData();

                SET_TABLET(0, Parameters.iTabTextPosition);


                irEd.RefreshObject();   irEd.RefreshEntity();   KillEdAll();


                rcSys.Trash.AddReinforcementObject(sAreaName, ID, ObjType); // загоняем созданные объекты мусор
                SetBoundary();                          // Создаем полилинию внешнего контура формы
                bIsDrawn = true;
                return ID;
            }
            catch
            {   return 0;  }
        }   // Конец метода DrawEntity


    }  // Конец класса RCADRnfBarDescription
}
