/*
 * Base class for bar-type reinforcement objects. It holds a bar's diameter, steel, cover, points
 * and hook data, and its SET_ helpers write these into the inherited pData. Each helper loads an
 * attribute into the shared pAtt field and then sets named parameters on it. Lengths and points
 * are converted with rcSys.Pref.Convert. pData must already point at the object's data before any
 * helper runs. SetHooks works out the hook angles in radians and the hook lengths from the
 * database store, using the current Steel and Diameter. Any failure inside a SET_ helper comes out
 * as a new generic exception built from RCADTXT texts.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

using BC = DrasaRex;

namespace Rcad.Common.Reinforcement
{
  public abstract class RCADRnfBarEntity: RCADRnfEntity
  {
    #region Конструктор
    /// <summary>
    /// Both hooks start at the default angle. The radian and length arrays stay zero-filled until
    /// SetHooks fills them.
    /// </summary>
    public RCADRnfBarEntity(RCADSystem _sys, string _sAreaName, EBarType _Type):base(_sys,_sAreaName)
    {
      BType=_Type;
      intHookAngles=new int[2]{DefaultHookAngle,DefaultHookAngle};
      dblHookAngles=new double[2];
      HookLength = new double[2];
      ObjType=BC.ERbcrObjectType.RBCR_OBJ_BAR;
    }
    #endregion

    #region Константы
    /// <summary>
    /// Default hook angle in degrees, which the constructor applies to both ends.
    /// </summary>
    protected int DefaultHookAngle{get{return 135;}}

    #region Структура структурных параметров
    /// <summary>
    /// Key strings that name the structural parameters of a bar.
    /// </summary>
    public struct PAR
    {
      public const string POINTS_PTA = "POINTS";
      public const string DIAMETER_DBL = "DIAMETER";
      public const string COVER_DBL = "COVER";
      public const string STEEL_STR = "STEEL";
      public const string HOOKANGLES_INTARR = "HOOKANGLES";
      public const string ONAXIS_BOOL = "ONAXIS";
      public const string ISCLOSED_BOOL = "ISCLOSED";
      public const string CENTER_PT = "CENTER";
      public const string RADIUS_DBL = "RADIUS";
      public const string LAPSPLICE_DBL = "LAPSPLICE";
      public const string CURVEPT_PTARR = "CURVEPT";
    }
    #endregion
    #endregion

    #region Внутренние переменные
    protected double objDiameter;
    protected string objSteel;
    protected double objCover;
    protected RCADPointArray ptaPoints;
    /// <summary>
    /// Hook angles in whole degrees: index 0 is the first end and index 1 the second.
    /// </summary>
    protected int[] intHookAngles;
    /// <summary>
    /// Radian form of intHookAngles, filled by SetHooks.
    /// </summary>
    protected double[] dblHookAngles;
    /// <summary>
    /// Hook length for each end in user units, filled by SetHooks.
    /// </summary>
    protected double[] HookLength;
    protected RCADPoint[] CurvePoints;
    protected EBarType BType;
    #endregion

    #region Вспомогательные функции
    /// <summary>
    /// Reads intHookAngles, Steel, Diameter and BType, so all of these must be set before it is
    /// called.
    /// </summary>
    protected void SetHooks()
    {
		  // Degrees to radians: 135 gives 135*π/180 ≈ 2.356.
		  dblHookAngles=new double[2]{
			  intHookAngles[0]*Math.PI/180,
			  intHookAngles[1]*Math.PI/180
		  };

		  HookLength=new double[2];

		  // The store lookup takes the diameter in work units. The user-unit Diameter is converted
		  // first, and each length the store returns is converted back to user units.
		  double dia=rcSys.Pref.Convert(Diameter,
			  rcSys.Pref.Unit.User,
			  rcSys.Pref.Unit.Work);

		  // The last argument tells the store whether this bar is a stirrup.
		  HookLength[0] = rcSys.Pref.Convert(
			  rcSys.Database.GetStore().GetHookLength(Steel,dia,intHookAngles[0],
        this.BType == EBarType.Stirrup),
      rcSys.Pref.Unit.Work,
      rcSys.Pref.Unit.User);

		  // The second lookup runs only when the two angles differ. With equal angles, such as 135
		  // and 135, the first length is reused.
		  HookLength[1]=	intHookAngles[0]!=intHookAngles[1] ? 
			  rcSys.Pref.Convert(
			  rcSys.Database.GetStore().GetHookLength(Steel,dia,intHookAngles[1],
      this.BType == EBarType.Stirrup),
        rcSys.Pref.Unit.Work, 
        rcSys.Pref.Unit.User)
        :HookLength[0];
    }
    #endregion

    #region Интерфейсные функции
    public double Diameter
    {
      get {return objDiameter;}
    }
    public double Cover
    {
      get {return objCover;}
    }
    public string Steel
    {
      get {return objSteel;}
    }
    public RCADPointArray Points
    {
      get { return ptaPoints; }
    }
    #endregion

    #region Create Reinforcement Functions
    /// <summary>
    /// Writes the bar kind, cover, steel class and diameter. The diameter is stored three ways: the
    /// converted value, the name the bar norm control gives it, and the real diameter looked up
    /// from that name.
    /// </summary>
    protected void SET_MAIN_ATTRIBUTES(string _steel, double _diameter, double _cover)
    {
      try
      {
        pAtt = pData.GetAttribute("RBCR_ATT_BAR_GEN", -1);
        // Bar maps to 1 and Special to 3. Every other type, stirrups included, maps to 2.
        if(BType == EBarType.Bar)
          pAtt.SetLongValue("RBCR_PAR_BAR_TYPE", 1);
        else if(BType == EBarType.Special)
          pAtt.SetLongValue("RBCR_PAR_BAR_TYPE", 3);
        else
          pAtt.SetLongValue("RBCR_PAR_BAR_TYPE", 2);
        pAtt.SetDoubleValue("RBCR_PAR_BAR_COV",rcSys.Pref.Convert(_cover));
        pAtt = pData.GetAttribute("RBCR_ATT_SHAPE_GEN", -1);
        double gtemDia = rcSys.Pref.Convert(_diameter);
        BC.IRbcrBarNormDbCtrl barCtrl = rcSys.RBCRService.CreateBarNormDbCtrl();
        string strDia = barCtrl.GetDiamNameFromDiam(gtemDia);
        double realDia = barCtrl.GetDiamRealFromDiamName(strDia);
        pAtt.SetStringValue("RBCR_PAR_CLASS", _steel);

        pAtt.SetStringValue("RBCR_PAR_DIAMETER", strDia);
        pAtt.SetDoubleValue("RBCR_PAR_DIAMETER", gtemDia);
        pAtt.SetDoubleValue("RBCR_PAR_DIAMETER_REAL", realDia);

      }
      catch
      {
        // The original exception is not kept, so callers see only the RCADTXT message.
        throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
      }
    }
    /// <summary>
    /// Stores the stirrup type number as given, with no conversion.
    /// </summary>
    protected  void SET_STIRRUP_TYPE(int _type )
    {
      try
      {
        pAtt = pData.GetAttribute("RBCR_ATT_BAR_GEN", -1);
        pAtt.SetLongValue("RBCR_PAR_BAR_ETYP",_type);
      }
      catch
      {
        throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
      }
    }
    /// <summary>
    /// Задание точек и размера защитного слоя
    /// </summary>
    /// <param name="_points">Массив точек</param>
    /// <param name="_cover">Массив размеров защитного слоя соотвествующий массиву точек</param>
    protected void SET_SEGMENTS_POINTS_AND_COVERS(RCADPointArray _points, double[] _cover)
    {
      SET_SEGMENTS_POINTS_AND_COVERS(_points, _cover, null);
    }
    /// <summary>
    /// Задание точек и размера защитного слоя
    /// </summary>
    /// <param name="_points">Массив точек</param>
    /// <param name="_cover">Массив размеров защитного слоя соотвествующий массиву точек</param>
    /// <param name="_curvept">Массив точек кривизны сегмента</param>
    protected void SET_SEGMENTS_POINTS_AND_COVERS(RCADPointArray _points, double[] _cover, RCADPoint[] _curvept)
    {
      try
      {
        // The segment count is set before the loop, so GetAttribute(i) below addresses slots that
        // already exist.
        pData.SetAttributeNumber("RBCR_ATT_BOUNDARYSEGMENT", (short)_points.Count);
        for (short i = 0; i < _points.Count; i++)
        {
          pAtt = pData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", i);
          pAtt.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT", rcSys.Pref.Convert(_points[i].ToArray()));
          // A segment becomes curved (type 1) only when a curve point exists for it. A null array
          // or a null entry leaves the segment type unset. _cover, and _curvept when it is not
          // null, need at least as many entries as _points.
          if(_curvept != null && _curvept[i] != null)
          {
            pAtt.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CURVESECONDPOINT", rcSys.Pref.Convert(_curvept[i].ToArray()));
            pAtt.SetLongValue("RBCR_PAR_BOUNDARYSEGMENT_TYPE", 1);
          }
          pAtt.SetDoubleValue("RBCR_PAR_BOUNDARYSEGMENT_COVER", rcSys.Pref.Convert(_cover[i]));
        }
      }
      catch
      {
        throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
      }
    }
    /// <summary>
    /// Установка точек сегментов для круглого хомута
    /// </summary>
    /// <param name="_center">Центр круга</param>
    /// <param name="_radius">Радиус круга</param>
    /// <param name="_cover">Величина защитного слоя</param>
    protected void SET_ROUND_STIRRUP_POINTS(RCADPoint _center, double _radius, double _cover)
    {
      try
      {
        pData.SetAttributeNumber("RBCR_ATT_BOUNDARYSEGMENT", 1);
        pAtt = pData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", 0);
        RCADPoint temppt = new RCADPoint();
        double angle = Math.PI / 2;
        temppt.Set(_center.X + _radius * Math.Cos(angle), _center.Y + _radius * Math.Sin(angle), _center.Z);
        pAtt.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT", rcSys.Pref.Convert(temppt.ToArray()));
        angle = 11 * Math.PI / 6;
        temppt.Set(_center.X + _radius * Math.Cos(angle), _center.Y + _radius * Math.Sin(angle), _center.Z);
        pAtt.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CURVESECONDPOINT", rcSys.Pref.Convert(temppt.ToArray()));
        angle = 7 * Math.PI / 6;
        temppt.Set(_center.X + _radius * Math.Cos(angle), _center.Y + _radius * Math.Sin(angle), _center.Z);
        pAtt.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CIRCLETHIRDPOINT", rcSys.Pref.Convert(temppt.ToArray()));
        pAtt.SetDoubleValue("RBCR_PAR_BOUNDARYSEGMENT_COVER", rcSys.Pref.Convert(_cover));

      }
      catch
      {
        throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
      }
    }
    /// <summary>
    /// Установка точек сегментов для круглого хомута
    /// </summary>
    /// <param name="pta">Координаты точек: первая - первая точка сегмента, вторая точка на кривой, 
    /// третья точка окружности</param>
    /// <param name="cover">Величина защитного слоя</param>
    protected void SET_ROUND_STIRRUP_POINTS(RCADPointArray pta, double cover)
    {
      try
      {        
        // Fewer than three points throws here, and the catch below turns that into the generic
        // error.
        if (pta.Count < 3) 
        {
          throw(new System.Exception());
        }
        pData.SetAttributeNumber("RBCR_ATT_BOUNDARYSEGMENT", 1);
        pAtt = pData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", 0);
        pAtt.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT", rcSys.Pref.Convert(pta[0].ToArray()));
        pAtt.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CURVESECONDPOINT", rcSys.Pref.Convert(pta[1].ToArray()));
        pAtt.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CIRCLETHIRDPOINT", rcSys.Pref.Convert(pta[2].ToArray()));
        pAtt.SetDoubleValue("RBCR_PAR_BOUNDARYSEGMENT_COVER", rcSys.Pref.Convert(cover));
      }
      catch
      {
        throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
      }
    }

    /// <summary>
    /// Writes a node cover into the segment slot _idx, which is meant to have been created earlier
    /// by SET_SEGMENTS_POINTS_AND_COVERS or SET_ROUND_STIRRUP_POINTS.
    /// </summary>
    protected void SET_NODE_COVER(int _idx, double _cover)
    {
      try
      {
        pAtt = pData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", (short)_idx);
        pAtt.SetDoubleValue("RBCR_PAR_BOUNDARYSEGMENT_NODECOVER", rcSys.Pref.Convert(_cover));
      }
      catch
      {
        throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
      }
    }
    /// <summary>
    /// Angles are written unconverted, while lengths go through Convert. ALPHA is reset to 0 on
    /// every call.
    /// </summary>
    protected void SET_HOOKS(double[] _angle, double[] _length)
    {
      try
      {
        pAtt = pData.GetAttribute("RBCR_ATT_BAR_DEFPARAM", -1);
        pAtt.SetDoubleValue("RBCR_PAR_BAR_HOOKA1",_angle[0]);
        pAtt.SetDoubleValue("RBCR_PAR_BAR_HOOKA2",_angle[1]);
        pAtt.SetDoubleValue("RBCR_PAR_BAR_HOOKL1",rcSys.Pref.Convert(_length[0]));
        pAtt.SetDoubleValue("RBCR_PAR_BAR_HOOKL2",rcSys.Pref.Convert(_length[1]));
        pAtt.SetDoubleValue("RBCR_PAR_BAR_ALPHA",0);
      }
      catch
      {
        throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
      }
    }
    /// <summary>
    /// The lap value is written without unit conversion, unlike the hook lengths.
    /// </summary>
    protected void SET_LAP(double _lap)
    {
      try
      {
        pAtt = pData.GetAttribute("RBCR_ATT_BAR_DEFPARAM", -1);
        pAtt.SetDoubleValue("RBCR_PAR_BAR_LAP",_lap);
      }
      catch
      {
        throw new System.Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
      }
    }
    
    /// <summary>
    /// Sets the local coordinate system from an origin point and an X direction vector, both
    /// converted.
    /// </summary>
    protected void SET_LCS(RCADPoint rCADPoint, RCADVector rCADVector)
    {
      try 
	    {
        pAtt =pData.GetAttribute("RBCR_ATT_LCS",-1);
        pAtt.SetPoint3dValue("RBCR_PAR_ORIGIN",  rcSys.Pref.Convert(rCADPoint.ToArray()));
        pAtt.SetPoint3dValue("RBCR_PAR_X_VECTOR",rcSys.Pref.Convert(rCADVector.ToArray()));
	    }
      catch
      {
        throw new System.Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);      
      }
    }
    #endregion
  }
}
