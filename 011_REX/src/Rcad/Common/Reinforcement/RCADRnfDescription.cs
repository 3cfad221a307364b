/*
 * Base class for description objects. BuildDescParam turns a SortedList of keyed settings into a
 * DescParam, filling in defaults for missing keys. The SET_ helpers write those settings into
 * attributes of the inherited pData through the shared pAtt, so most of them need pData pointing
 * at the description's data. SET_FORCENUM and SET_SPACE work differently: each opens its own write
 * editor on another object by id, changes that object's transfer data, refreshes it and releases
 * the editor. Several helpers skip the write on negative or false inputs. That is how defaults
 * such as a bar length of -1 mean the value is left unset.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Runtime.InteropServices;

using BC=DrasaRex;

namespace Rcad.Common.Reinforcement
{
  public abstract class RCADRnfDescription: RCADRnfEntity
  {
    #region Конструктор
    public RCADRnfDescription(RCADSystem _sys, string _sAreaName):base(_sys,_sAreaName)
    {}
    #endregion

    #region Helper functions
    /// <summary>
    /// Every key except ID is optional and has a default. Values are unboxed directly, so each must
    /// be stored with the exact type used in its cast; a DIAMETER stored as int would throw. ID has
    /// no fallback and must be present as a long.
    /// </summary>
    internal DescParam BuildDescParam(SortedList param)
    {
      DescParam par=new DescParam(rcSys);
      par.bHaveDiameter = param.ContainsKey("DIAMETERHAVE")?(bool)param["DIAMETERHAVE"]:false;
      par.dDiameter = param.ContainsKey("DIAMETER")?(double)param["DIAMETER"]:0.0;
      par.ID = (long)param["ID"];
      par.bPositionCount = param.ContainsKey("POSITIONCOUNT")?(bool)param["POSITIONCOUNT"]:false;
      par.iPositionNum = param.ContainsKey("POSITIONNUMBER")?(int)param["POSITIONNUMBER"]:0;
      par.bHaveBarNum = param.ContainsKey("BARNUMHAVE")?(bool)param["BARNUMHAVE"]:false;
      par.iBarNum = param.ContainsKey("BARNUM")?(int)param["BARNUM"]:0;
      par.bHaveSpace = param.ContainsKey("SPACEHAVE")?(bool)param["SPACEHAVE"]:false;
      par.dSpace = param.ContainsKey("SPACE")?(double)param["SPACE"]:0.0;
      par.sComment = param.ContainsKey("COMMENT")?(string)param["COMMENT"]:"";
      // This flag is not read from the list: any non-empty COMMENT turns it on.
      par.bHaveComment = par.sComment.Length>0;
      par.bHaveLength = param.ContainsKey("LENGTHHAVE")?(bool)param["LENGTHHAVE"]:false;
      par.bHaveSteel = param.ContainsKey("STEELHAVE")?(bool)param["STEELHAVE"]:false;
      // The shape flag reads the SHAPEHAVE key and falls
      // back to the BarShape preference only when that key is absent.
      par.bHaveShape = param.ContainsKey("SHAPEHAVE")?(bool)param["SHAPEHAVE"]:rcSys.Pref.RBCR.BarShape;
      par.bForceBarNum = param.ContainsKey("FORCENUM")?(bool)param["FORCENUM"]:false;
      par.bFalseDescription = param.ContainsKey("FALSEDESC")?(bool)param["FALSEDESC"]:false;
      par.iTabTextPosition = param.ContainsKey("TEXTPOSITION")?(int)param["TEXTPOSITION"]:(int)(EDescTextPosition.Auto);
      par.iLapBarSegment = param.ContainsKey("LAPBARSEGMENT")?(int)param["LAPBARSEGMENT"]:0;
      // -1 marks the absence of a length, and SET_BARLENGTH skips negative values.
      par.dBarLength = param.ContainsKey("BARLENGTH")?(double)param["BARLENGTH"]:-1d;
      return par;
    }

    #region Set Attributes
    /// <summary>
    /// Links the description to an object through a hard pointer. The long id is narrowed to int.
    /// </summary>
    protected void SET_SHAPE(long _id)
    {
      pAtt = pData.GetAttribute("RBCR_ATT_HARDPOINTER",-1);
      pAtt.SetObjectIdValue("RBCR_PAR_HARDPOINTER_LONG",(int)_id);
    }
    /// <summary>
    /// Resizes the point attribute list to the array's length, then fills each slot with a
    /// converted point.
    /// </summary>
    protected void SET_POINTS(RCADPointArray ptaPoints)
    {
      pData.SetAttributeNumber("RBCR_ATT_POINT",(short)(ptaPoints.Count));
      for(int i=0;i<ptaPoints.Count;i++)
      {
        pAtt = pData.GetAttribute("RBCR_ATT_POINT",(short)(i));
        pAtt.SetPoint3dValue("RBCR_PAR_POINT_POINT",rcSys.Pref.Convert((double[])ptaPoints[i].ToArray()));
      }
    }
    protected void SET_BARTRACE()
    {
      pAtt = pData.GetAttribute("RBCR_ATT_BARTRACE",0);
      pAtt.SetLongValue("RBCR_PAR_LONG_LONG",1);
    }


    protected void SET_POSITION(bool _havePos, int _posNum, bool _countPos)
    {
      pAtt = pData.GetAttribute("RBCR_ATT_BARDESC",0);
      pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVEPOSITION",_havePos?1:0);
      pAtt.SetLongValue("RBCR_PAR_BARTABLET_POSITION",_posNum);
      pAtt.SetLongValue("RBCR_PAR_BARTABLET_COUNTPOSITION",_countPos?1:0);
    }
    /// <summary>
    /// The flags are always written as 0 or 1. The number, spacing and comment strings are written
    /// only when the number or spacing is positive or the comment is non-empty.
    /// </summary>
    protected void SET_DISPLAY(DescParam _par)
    {
      pAtt = pData.GetAttribute("RBCR_ATT_BARDESC",0);
      pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVENUMBER",_par.bHaveBarNum?1:0);
      if(_par.iBarNum > 0)
      {
        pAtt.SetStringValue("RBCR_PAR_BARTABLET_NUMBER",_par.iBarNum.ToString());
      }
      pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVESPACE",_par.bHaveSpace?1:0);
      if(_par.dSpace > 0)
      {
        // Spacing is converted, then rounded to the Spacing precision before it becomes text. For
        // example, 150.456 with precision 1 gives "150.5". ToString uses the current culture's
        // decimal separator.
        double d=rcSys.Pref.Convert(_par.dSpace);
        d = Math.Round(d,(int)rcSys.Pref.Prec.Spacing);
        pAtt.SetStringValue("RBCR_PAR_BARTABLET_SPACE",d.ToString());
      }
      pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVEDIAMETER",_par.bHaveDiameter?1:0);
      pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVELENGTH",_par.bHaveLength?1:0);
      pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVESTEELTYPE",_par.bHaveSteel?1:0);
      pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVESHAPE",_par.bHaveShape?1:0);
      pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVECOMMENT",_par.bHaveComment?1:0);
      if (_par.sComment.Length > 0)
      {
        pAtt.SetStringValue("RBCR_PAR_BARTABLET_COMMENT", _par.sComment);
      }
    }
    protected void SET_TABLET(double _angle, int _txtPos)
    {
      pAtt = pData.GetAttribute("RBCR_ATT_DESCPOLARCOORD", 0);
      pAtt.SetDoubleValue("RBCR_PAR_TABLETANGLE",_angle);
      pAtt.SetLongValue("RBCR_PAR_DESCPOSITION",_txtPos);
    }
    /// <summary>
    /// A negative lap segment index means none, and nothing is written.
    /// </summary>
    protected void SET_LAPBAR(int _lap)
    {
      if(_lap < 0)
        return;
      pAtt=pData.GetAttribute("RBCR_ATT_SEGMENT",-1);
      pAtt.SetLongValue("RBCR_PAR_LONG_LONG",_lap);
    }
    /// <summary>
    /// Does nothing unless _force is set. Otherwise it opens a separate editor on the object with
    /// id _id and writes _num as the bar count into the transfer data slot for _lap; negative
    /// values fall back to slot 0. It then refreshes and closes that editor and releases the COM
    /// object, without touching pData or pAtt.
    /// </summary>
    protected void SET_FORCENUM(bool _force, long _id, int _num, int _lap)
    {
      if(!_force)
      { return; }
      BC.ISelrozoRbcrRcadEntity rEntity=rcSys.Tool.IdToRcadEnt(_id);
      BC.IRbcrDbEditor rbcEd = 
        rcSys.SELROZOService.CreateReinforcementEditor(
        rEntity.ObjectType(),
        BC.ERbcrEditorType.RBCR_EDT_FREE
        );
      rbcEd.SetId((int)_id);
      rbcEd.Open((int)BC.ERbcrOpenOption.RBCR_OPN_FOR_WRITE);
      
      BC.ISelrozoData data = rbcEd.GetData();
      BC.ISelrozoAttribute att=data.GetAttribute("RBCR_ATT_BAR_TRANDATA",(short)Math.Max(_lap,0));
      att.SetLongValue("RBCR_PAR_BAR_COUNT",_num);
      rbcEd.RefreshObject();
      rbcEd.RefreshEntity();
      rbcEd.Close();
      if (Marshal.IsComObject(rbcEd)) Marshal.ReleaseComObject(rbcEd);
      rbcEd = null;
    }
    /// <summary>
    /// Works like SET_FORCENUM but always uses transfer slot 0. It follows the nested space data
    /// and resizes it to one entry holding the converted distance.
    /// </summary>
    protected void SET_SPACE(bool _space, long _id, double _dist)
    {
      if(!_space)
      { return; }
      BC.ISelrozoRbcrRcadEntity rEntity=rcSys.Tool.IdToRcadEnt(_id);
      BC.IRbcrDbEditor rbcEd = 
        rcSys.SELROZOService.CreateReinforcementEditor(
        rEntity.ObjectType(),
        BC.ERbcrEditorType.RBCR_EDT_FREE
        );
      rbcEd.SetId((int)_id);
      rbcEd.Open((int)BC.ERbcrOpenOption.RBCR_OPN_FOR_WRITE);
      BC.ISelrozoData data = rbcEd.GetData();
      BC.ISelrozoAttribute att = data.GetAttribute("RBCR_ATT_BAR_TRANDATA",0);
      
      // data is repointed to the nested space block, so the calls below act on that inner data.
      data = att.GetDataPointerValue("RBCR_PAR_BAR_SPACE");
      data.SetAttributeNumber("RBCR_ATT_BAR_SPACE",1);
      att = data.GetAttribute("RBCR_ATT_BAR_SPACE",0);
      att.SetDoubleValue("RBCR_PAR_DOUBLE_DOUBLE",rcSys.Pref.Convert(_dist));
      rbcEd.RefreshObject();
      rbcEd.RefreshEntity();
      rbcEd.Close();
      if (Marshal.IsComObject(rbcEd)) Marshal.ReleaseComObject(rbcEd);
      rbcEd = null;
    }

    protected void SET_TYPE(int _type)
    {
      pAtt=pData.GetAttribute("RBCR_ATT_TYPE",0);
      pAtt.SetLongValue("RBCR_PAR_LONG_LONG",_type);
    }
    protected void SET_DIRECTION(EDescDirection _dir)
    {
      pAtt = pData.GetAttribute("RBCR_ATT_DIRECTION",0);
      pAtt.SetLongValue("RBCR_PAR_VEC_ENUM",(int)_dir);
    }
    /// <summary>
    /// Negative lengths are skipped. Other values are truncated to int, so 1234.9 becomes 1234.
    /// </summary>
    protected void SET_BARLENGTH(double _len)
    {
      if(_len < 0)
      {return;}
      pAtt = pData.GetAttribute("RBCR_ATT_BAR_TRANDATA",0);
      pAtt.SetLongValue("RBCR_PAR_BAR_LENGTH_AVE",(int)_len);
    }
    #endregion
    #endregion
  }
}
