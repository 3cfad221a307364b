/*
 * Distribution description built from a SortedList. The constructor requires POINTS and reads
 * style, orientation, arrow point indices and the shared DescParam settings, using defaults where
 * keys are missing. DrawEntity creates the object, writes its attributes in one editor session,
 * registers it with rcSys.Trash and then sets its boundary.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using BC = DrasaRex;
using System.IO;

namespace Rcad.Common.Reinforcement
{
  public class RCADRnfDistrDescription : RCADRnfDescription
  {
    #region Конструктор
    public RCADRnfDistrDescription(RCADSystem _sys, string _sAreaName, SortedList param)
      : base(_sys, _sAreaName)
    {
      if (param.ContainsKey("POINTS"))
      {
        // The points are copied into a new array.
        ptaPoints = new RCADPointArray((RCADPointArray)param["POINTS"]);
      }
      else
      {
        throw (new System.Exception(RCADTXT.ERR + RCADTXT.ERRNoPointsSent));
      }
      // Without STYLE, the active distribution style from preferences is used.
      iType = param.ContainsKey("STYLE") ? 
        (int)param["STYLE"] : 
        rcSys.Pref.Distr.Active;
      eOrient = param.ContainsKey("ORIENTATION") ? 
        (EDescDirection)param["ORIENTATION"] : 
        EDescDirection.Auto;
      // null means SET_ACTIVE_POINTS shows every point.
      iPtsIdx = param.ContainsKey("ARROWPOINTS") ? 
        (int[])param["ARROWPOINTS"] : 
        null;
      DescParams = BuildDescParam(param);
      ObjType = BC.ERbcrObjectType.RBCR_OBJ_BARDESC_DISTRIBUTION;
    }
    #endregion

    #region Внутренние переменные
    protected RCADPointArray ptaPoints;
    internal DescParam DescParams;
    protected int iType;
    protected EDescDirection eOrient;
    protected int[] iPtsIdx;
    #endregion

    #region Вспомогательные функции
    /// <summary>
    /// Needs irEd open and pData on the object data. It reads the abstract geometry's point count,
    /// then switches pData to the entity data and hides every existing show line. Next it resizes
    /// the list to that point count and shows either all points or only those listed in iPtsIdx.
    /// </summary>
    protected void SET_ACTIVE_POINTS()
    {
      pAtt = pData.GetAttribute("RBCR_ATT_ABSTRACT_GEOMETRY", -1);
      pData = pAtt.GetDataPointerValue("RBCR_PAR_OBJECTDATA");
      int iPts = pData.GetAttributeNumber("RBCR_ATT_AG_POINTS");

      //set all points invisible
      pData = irEd.GetEntityData();
      int iLUb = pData.GetAttributeNumber("RBCR_ATT_SHOWLINE");
      for (int i = 0; i < iLUb; i++)
      {
        pAtt = pData.GetAttribute("RBCR_ATT_SHOWLINE", (short)(i));
        pAtt.SetLongValue("RBCR_PAR_LONG_LONG", 0);
      }
      pData.SetAttributeNumber("RBCR_ATT_SHOWLINE", (short)(iPts));
      //set points corresponding to arrow index visible
      if (iPtsIdx == null)
      {
        for (int i = 0; i < iPts; i++)
        {
          pAtt = pData.GetAttribute("RBCR_ATT_SHOWLINE", (short)i);
          pAtt.SetLongValue("RBCR_PAR_LONG_LONG", 1);
        }
        return;
      }
      for (int i = 0; i < iPtsIdx.Length; i++)
      {
        pAtt = pData.GetAttribute("RBCR_ATT_SHOWLINE", (short)(iPtsIdx[i]));
        pAtt.SetLongValue("RBCR_PAR_LONG_LONG", 1);
      }
    }
    /// <summary>
    /// Object-data attributes are written first. pData is then switched to the entity data, where
    /// the tablet settings are written. KillEdAll runs before the Trash registration and
    /// SetBoundary. Any failure returns 0 and leaves bIsDrawn unset.
    /// </summary>
    internal override long DrawEntity()
    {
      try
      {
        irEd = rcSys.SELROZOService.CreateReinforcementEditor(
          ObjType,
          BC.ERbcrEditorType.RBCR_EDT_FREE
          );
        objID = irEd.Create();
        irEd.Open((int)BC.ERbcrOpenOption.RBCR_OPN_FOR_WRITE);
        pData = irEd.GetData();


        SET_SHAPE(DescParams.ID);
        SET_POINTS(ptaPoints);
        SET_TYPE(iType);
        SET_POSITION(true, DescParams.iPositionNum, DescParams.bPositionCount);
        SET_DISPLAY(DescParams);
        SET_DIRECTION(eOrient);
        pData = irEd.GetEntityData();
        SET_TABLET(0,DescParams.iTabTextPosition);
        irEd.RefreshObject();
        irEd.RefreshEntity();
        KillEdAll();
        rcSys.Trash.AddReinforcementObject(sAreaName, ID, ObjType);
        SetBoundary();
        bIsDrawn = true;
        return ID;
      }
      catch
      {
        return 0;
      }
    }
    #endregion
  }
}
