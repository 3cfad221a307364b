/*
 * Base class for distribution objects. It holds a bar id, boundary points, view type and view
 * vector. Count and SetVisibleBars open a reinforcement editor on the drawn object by ID to read
 * or change which show lines are visible.
 */
using System.Runtime.InteropServices;

using BC=DrasaRex;

namespace Rcad.Common.Reinforcement
{
  public abstract class RCADRnfDistr: RCADRnfEntity
  {
    #region Конструктор
    public RCADRnfDistr(RCADSystem _sys, string _sAreaName):base(_sys,_sAreaName)
    { }
    #endregion

    #region Структура структурных параметров
    public struct PAR
    {
      public const string BARID_LONG = "BARID";
      public const string BOUNDARY_PTA = "BOUNDARY";
      public const string VIEWVECTOR_VEC = "VIEWVECTOR";
      public const string VIEWTYPE_EVIEWTYPE = "VIEWTYPE";
      public const string ZONE_ARR = "ZONE";
      public const string OUTLINE_PTA = "OUTLINE";
      public const string VARSEGMENT_INTARR = "VARSEG";
    }
    #endregion

    protected long BarID;
    protected RCADPointArray ptaBoundary;
    protected EViewType ViewType;
    protected RCADVector vecView;

    #region Интерфейсные функции
    /// <summary>
    /// Returns 0 if the object is not drawn or has no id. Otherwise it opens a read editor only to
    /// count the RBCR_ATT_SHOWLINE attributes, then closes and releases it.
    /// </summary>
    public virtual int Count()
    {
      if(!IsDrawn || ID == 0)
      {return 0;}
      BC.IRbcrDbEditor irEd = 
        rcSys.SELROZOService.CreateReinforcementEditor(
        ObjType,
        BC.ERbcrEditorType.RBCR_EDT_FREE
        );
      irEd.SetId((int)ID);
      irEd.Open((int)BC.ERbcrOpenOption.RBCR_OPN_FOR_READ);
      BC.ISelrozoData pData = irEd.GetEntityData();
      int total = pData.GetAttributeNumber("RBCR_ATT_SHOWLINE");
      pData = null;
      irEd.Close();
      if (Marshal.IsComObject(irEd)) Marshal.ReleaseComObject(irEd);
      irEd = null;
      return total;
    }
    /// <summary>
    /// Returns null unless a derived class overrides it.
    /// </summary>
    public virtual RCADPointArray Points()
    {
      return null;
    }
    public void SetVisibleBars(int[] num)
    {
      if(IsDrawn && ID != 0)
      {
        int total=Count();
        irEd=rcSys.SELROZOService.CreateReinforcementEditor(ObjType,BC.ERbcrEditorType.RBCR_EDT_FREE);
        irEd.SetId((int)ID);
        irEd.Open((int)BC.ERbcrOpenOption.RBCR_OPN_FOR_WRITE);
        pData=irEd.GetEntityData();
        for(int i=0;i<total;i++)
        {
          pAtt=pData.GetAttribute("RBCR_ATT_SHOWLINE",(short)(i));
          pAtt.SetLongValue("RBCR_PAR_LONG_LONG",0);
        }
        for(int i=0;i<num.Length;i++)
        {
          pAtt=pData.GetAttribute("RBCR_ATT_SHOWLINE",(short)(num[i]));
          pAtt.SetLongValue("RBCR_PAR_LONG_LONG",1);
        }
        irEd.RefreshEntity();
        irEd.Close();
        KillEdAll();
      }
    }
    #endregion
  }
}
