using System;
using System.Collections.Generic;
using System.Collections;
using System.Collections.Concurrent;
using System.Text;
using System.Xml.Schema;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;

using bcl;
using bbm;
using bsf;
using butl;

using DrasaRex;
using RobotOM;
using Rcad.Common.Acad;

namespace Rcad.Common.Reinforcement
{
  /// <summary>
  /// The class RCADStructure provides methods used for the reinforcement modelling.
  /// </summary>
  public class RCADStructure
  {
    private RCADSystem rcSys;
    private ISelrozoAcadModelSpace ms;
    private int _multiplier;
    private bool _conv;

    /// <summary>
    /// The instantiation method for the class, which gets reference to the common description of elements in synformed model.
    /// </summary>
    /// <param name="_sys">Definition of coupling to the CAD structure e.g. AutoCAD.pref.</param>
    public RCADStructure(RCADSystem _sys)
    {
      // The model space is captured once at construction, so a later change of active document is
      // not seen.
      rcSys = _sys;
      ms = ((ISelrozoAutoCAD)rcSys.ObjAcad).ActiveDocument.ModelSpace;
      _multiplier = 1;
    }

    /// <summary>
    /// Multiplier of the position numbers (at least 1)
    /// </summary>
    public int PositionMultiplier
    {
      get { return _multiplier; }
      // Zero or negative values are clamped to 1, so the multiplier is always at least 1.
      set { _multiplier = value > 0 ? value : 1; }
    }

    public bool ConvertDiameters
    {
      get { return _conv; }
      set { _conv = value; }
    }

    /// <summary>
    /// Evaluates the actual diameter to be shown on the picture according to settings
    /// </summary>
    /// <param name="_diam">real diameter of the bar</param>
    /// <returns></returns>
    public double RealPtDiameter(double _diam)
    {
      // get current IPF settings
      IRbcrJobSettings rcJobSettings = ((ISelrozoRcad)rcSys.ObjRcad).GetReinforcementJobSettings();

      // In real-diameter mode the value passes through with no unit conversion.
      if (rcJobSettings.BarOptions.BarDrawMode == ERbcrBarDrawMode.rbcrDrawRealDiameter)
      {
        // return actual diameter value
        return _diam;
      }

      // roundes up the diameter to the nominal value
      _diam = rcSys.Pref.Convert(_diam);
      // Example: with BarDrawUnderFi at 10 and BarDrawUnderFiValue at 12, a bar of 8 is drawn as
      // 12 while a bar of 16 stays 16.
      if (_diam < rcJobSettings.BarOptions.BarDrawUnderFi)
      {
        _diam = rcJobSettings.BarOptions.BarDrawUnderFiValue;
      }
      return rcSys.Pref.Convert(_diam, rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);
    }

    /// <summary>
    /// Returns the next available position number.
    /// <returns>Integer corresponding the position.</returns>
    /// </summary>
    public int GetPositionNumber()
    {
      return GetPositionNumber("");
    }

    /// <summary>
    /// Function waiting for the numeric keybord input. If nothing is inpit, 
    /// the next available position number is supplied;
    /// <param name="_prompt">Promt for the input.</param>
    /// <returns>Integer corresponding the position.</returns>
    /// </summary>
    public int GetPositionNumber(string _prompt)
    {
      try
      {
        // Get the next available position number
        IRbcrAssociationCtrl rcRbcrAssociationCtrl = rcSys.RBCRService.CreateAssociationCtrl(ERbcrObjectType.selrozoObjAssociation);
        ISelrozoData posData = rcRbcrAssociationCtrl.GetData();

        // Index -1 reads the attribute without choosing an indexed instance.
        ISelrozoAttribute posAtt = posData.GetAttribute("RBCR_ATT_POS_DATA", -1);
        int RbcrPos = posAtt.GetLongValue("RBCR_PAR_POS_FIRST_MAX_FREE");

        posAtt = null;
        posData = null;

        // The association control is a COM object and is released at once rather than waiting for
        // the garbage collector.
        if (System.Runtime.InteropServices.Marshal.IsComObject(rcRbcrAssociationCtrl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(rcRbcrAssociationCtrl);
        rcRbcrAssociationCtrl = null;

        // An empty prompt returns the first free number without asking the user.
        if (_prompt.Length == 0)
        {
          return RbcrPos;
        }

        // Wait for the keyboard input
        string instr = "";
        bool accept = false;
        // Input flags 6 limit the keyboard input as the comment states; the empty keyword list
        // allows none.
        rcSys.ThisDrawing.Utility.InitializeUserInput(6, instr);  // numeric limitation on input value
        while (!accept)
        {
          instr = rcSys.ThisDrawing.Utility.GetString(0, _prompt +
                                                        " <" + RbcrPos.ToString() + ">:");
          accept = true;
          try
          {
            // A number is accepted only if it is above the first free one. Example: free number 5,
            // typing 3 asks again, typing 8 returns 8.
            int try_pos = int.Parse(instr);
            if (try_pos > RbcrPos)
            {
              RbcrPos = try_pos;
            }
            else
            {
              accept = false;
            }
          }
          catch
          {
            // Empty input is accepted and keeps the suggested default; non-numeric text asks
            // again.
            if (instr.Length > 0)
            {
              accept = false;
            }
          }
        }
        return RbcrPos;
      }
      catch
      {
        // in the case of any problems: Position numbers recording (Rebar...), 
        // Position number detection (Rebar...), Index number de-association from the RBCR object
        return 0;
      }
    }

    #region rcRnf... functions

    #region rcRnfStir...
    /// <summary>
    /// Constructor... for the Stirrup object
    /// <param name="param">List of parameters.</param>
    /// </summary>
    public RCADRnfStir Stirrup(SortedList param)
    {
      // Each one-argument factory creates a fresh reinforcement area, so each object lands in its
      // own area unless an area name is passed.
      return Stirrup(param, rcSys.Trash.DefaultAreaName());
    }
    /// <summary>
    /// Constructor... for the Stirrup object
    /// <param name="param">List of parameters.</param>
    /// <param name="_area">Name of the area.</param>
    /// </summary>
    public RCADRnfStir Stirrup(SortedList param, string _area)
    {
      return new RCADRnfStir(rcSys, _area, param);
    }
    #endregion

    #region rcRnfStirRect...
    /// <summary>
    /// Constructor... for the StirrupRectangular object
    /// <param name="param">List of parameters.</param>
    /// </summary>
    public RCADRnfStirRect StirrupRectangular(SortedList param)
    {
      return StirrupRectangular(param, rcSys.Trash.DefaultAreaName());
    }
    /// <summary>
    /// Constructor... for the StirrupRectangular object
    /// <param name="param">List of parameters.</param>
    /// <param name="_area">Name of the area.</param>
    /// </summary>
    public RCADRnfStirRect StirrupRectangular(SortedList param, string _area)
    {
      return new RCADRnfStirRect(rcSys, _area, param);
    }
    #endregion

    #region rcRnfStirRound...
    /// <summary>
    /// Constructor... for the StirrupRound object
    /// <param name="param">List of parameters.</param>
    /// </summary>
    public RCADRnfStirRound StirrupRound(SortedList param)
    {
      return StirrupRound(param, rcSys.Trash.DefaultAreaName());
    }
    /// <summary>
    /// Constructor... for the StirrupRound object
    /// <param name="param">List of parameters.</param>
    /// <param name="_area">Name of the area.</param>
    /// </summary>
    public RCADRnfStirRound StirrupRound(SortedList param, string _area)
    {
      return new RCADRnfStirRound(rcSys, _area, param);
    }
    #endregion

    #region rcRnfSpringTop...
    /// <summary>
    /// Constructor... for the SpringTop object
    /// <param name="param">List of parameters.</param>
    /// </summary>
    public RCADRnfSpringTop SpringTop(SortedList param)
    {
      return SpringTop(param, rcSys.Trash.DefaultAreaName());
    }
    /// <summary>
    /// Constructor... for the SpringTop object
    /// <param name="param">List of parameters.</param>
    /// <param name="_area">Name of the area.</param>
    /// </summary>
    public RCADRnfSpringTop SpringTop(SortedList param, string _area)
    {
      return new RCADRnfSpringTop(rcSys, _area, param);
    }
    #endregion

    #region rcRnfSpringSideView...


    /// <summary>
    /// Constructor... for the SpringSideView object
    /// <param name="param">List of parameters.</param>
    /// </summary>
    public RCADRnfSpringSide SpringSideView(SortedList param)
    {
      return SpringSideView(param, rcSys.Trash.DefaultAreaName());
    }
    /// <summary>
    /// Constructor... for the SpringSideView object
    /// <param name="param">List of parameters.</param>
    /// <param name="_area">Name of the area.</param>
    /// </summary>
    public RCADRnfSpringSide SpringSideView(SortedList param, string _area)
    {
      return new RCADRnfSpringSide(rcSys, _area, param);
    }
    #endregion

    #region rcRnfBar...
    /// <summary>
    /// Constructor... for the Bar object
    /// <param name="param">List of parameters.</param>
    /// </summary>
    public RCADRnfBar Bar(SortedList param)
    {
      return Bar(param, rcSys.Trash.DefaultAreaName());
    }
    /// <summary>
    /// Constructor... for the Bar object
    /// <param name="param">List of parameters.</param>
    /// <param name="_area">Name of the area.</param>
    /// </summary>
    public RCADRnfBar Bar(SortedList param, string _area)
    {
      return new RCADRnfBar(rcSys, _area, param);
    }
    #endregion

    #region rcRnfPullBar...
    /// <summary>
    /// Constructor... for the PullBar object
    /// <param name="param">List of parameters.</param>
    /// </summary>
    public RCADRnfPullBar PullBar(SortedList param)
    {
      return PullBar(param, rcSys.Trash.DefaultAreaName());
    }
    /// <summary>
    /// Constructor... for the PullBar object
    /// <param name="param">List of parameters.</param>
    /// <param name="area">Name of the area.</param>
    /// </summary>
    public RCADRnfPullBar PullBar(SortedList param, string area)
    {
      return new RCADRnfPullBar(rcSys, area, param);
    }
    #endregion

    #region rcRnfDistrPtFreeBar...
    /// <summary>
    /// Constructor... for the PointDistrFreeBar object
    /// <param name="param">List of parameters.</param>
    /// </summary>
    public RCADRnfDistrPtFreeBar PointDistrFreeBar(SortedList param)
    {
      return PointDistrFreeBar(param, rcSys.Trash.DefaultAreaName());
    }
    /// <summary>
    /// Constructor... for the PointDistrFreeBar object
    /// <param name="param">List of parameters.</param>
    /// <param name="_area">Name of the area.</param>
    /// </summary>
    public RCADRnfDistrPtFreeBar PointDistrFreeBar(SortedList param, string _area)
    {
      return new RCADRnfDistrPtFreeBar(rcSys, _area, param);
    }
    #endregion

    #region rcRnfDistrPtFree...
    /// <summary>
    /// Constructor... for the PointDistrFreeH object
    /// <param name="param">List of parameters.</param>
    /// </summary>
    public RCADRnfDistrPtFree PointDistrFree(SortedList param)
    {
      return PointDistrFree(param, rcSys.Trash.DefaultAreaName());
    }
    /// <summary>
    /// Constructor... for the PointDistrFreeH object
    /// <param name="param">List of parameters.</param>
    /// <param name="_area">Name of the area.</param>
    /// </summary>
    public RCADRnfDistrPtFree PointDistrFree(SortedList param, string _area)
    {
      return new RCADRnfDistrPtFree(rcSys, _area, param);
    }
    #endregion


    #region rcRnfDistrLinearZone...
    /// <summary>
    /// Constructor... for the DistrLinearZoneH object
    /// <param name="param">List of parameters.</param>
    /// </summary>
    public RCADRnfDistrLinearZone DistrLinearZone(SortedList param)
    {
      return DistrLinearZone(param, rcSys.Trash.DefaultAreaName());
    }
    /// <summary>
    /// Constructor... for the DistrLinearZoneH object
    /// <param name="param">List of parameters.</param>
    /// <param name="_area">Name of the area.</param>
    /// </summary>
    public RCADRnfDistrLinearZone DistrLinearZone(SortedList param, string _area)
    {
      return new RCADRnfDistrLinearZone(rcSys, _area, param);
    }
    #endregion




    #region rcRnfDistrLinearZoneVarBar...
    /// <summary>
    /// Constructor... for the DistrLinearZoneVarBarH object
    /// <param name="param">List of parameters.</param>
    /// </summary>
    public RCADRnfDistrLinerZonesVarBar DistrLinearZoneVarBar(SortedList param)
    {
      return DistrLinearZoneVarBar(param, rcSys.Trash.DefaultAreaName());
    }
    /// <summary>
    /// Constructor... for the DistrLinearZoneVarBarH object
    /// <param name="param">List of parameters.</param>
    /// <param name="_area">Name of the area.</param>
    /// </summary>
    public RCADRnfDistrLinerZonesVarBar DistrLinearZoneVarBar(SortedList param, string _area)
    {
      return new RCADRnfDistrLinerZonesVarBar(rcSys, _area, param);
    }
    #endregion



    #region rcRnfSymbolAxis...
    /// <summary>
    /// Constructor... for the SymbolAxis object
    /// <param name="param">List of parameters.</param>
    /// </summary>
    public RCADSymbolAxis Axis(SortedList param)
    {
      return Axis(param, rcSys.Trash.DefaultAreaName());
    }
    /// <summary>
    /// Constructor... for the SymbolAxis object
    /// <param name="param">List of parameters.</param>
    /// <param name="_area">Name of the area.</param>
    /// </summary>
    public RCADSymbolAxis Axis(SortedList param, string _area)
    {
      return new RCADSymbolAxis(rcSys, _area, param);
    }
    #endregion

    #region rcRnfSymbolLevel...
    /// <summary>
    /// Constructor... for the SymbolLevel object
    /// <param name="param">List of parameters.</param>
    /// </summary>
    public RCADSymbolLevel Level(SortedList param)
    {
      return Level(param, rcSys.Trash.DefaultAreaName());
    }
    /// <summary>
    /// Constructor... for the SymbolLevel object
    /// <param name="param">List of parameters.</param>
    /// <param name="_area">Name of the area.</param>
    /// </summary>
    public RCADSymbolLevel Level(SortedList param, string _area)
    {
      return new RCADSymbolLevel(rcSys, _area, param);
    }
    #endregion

    #region rcRnfSymbolSection...

    /// <summary>
    /// Constructor... for the SymbolSection object
    /// <param name="param">List of parameters.</param>
    /// </summary>
    public RCADSymbolSection Section(SortedList param)
    {
      return Section(param, rcSys.Trash.DefaultAreaName());
    }
    /// <summary>
    /// Constructor... for the SymbolSection object
    /// <param name="param">List of parameters.</param>
    /// <param name="areaMark">Name of the area.</param>
    /// </summary>
    public RCADSymbolSection Section(SortedList param, string areaMark)
    {
      // Passing one area puts both the section mark and its description in that same area.
      return Section(param, areaMark, areaMark);
    }

    /// <summary>
    /// Constructor... for the SymbolSection object
    /// <param name="param">List of parameters.</param>
    /// <param name="areaMark">Name of the area of the section mark.</param>
    /// <param name="areaDescription">Name of the area of the section description.</param>
    /// </summary>
    public RCADSymbolSection Section(SortedList param, string areaMark, string areaDescription)
    {
      return new RCADSymbolSection(rcSys, areaMark, areaDescription, param);
    }
    #endregion

    #region rcRnfDescriptionManager...
    /// <summary>
    /// Constructor... for the DescriptionManager object
    /// <param name="param">List of parameters.</param>
    /// </summary>
    public RCADDescriptionManager DescriptionManager(SortedList param)
    {
      return DescriptionManager(param, rcSys.Trash.DefaultAreaName());
    }
    /// <summary>
    /// Constructor... for the DescriptionManager object
    /// <param name="param">List of parameters.</param>
    /// <param name="_area">Name of the area.</param>
    /// </summary>
    public RCADDescriptionManager DescriptionManager(SortedList param, string _area)
    {
      return new RCADDescriptionManager(rcSys, _area, param);
    }
    #endregion

    #region rcRnfBarDescription...
    /// <summary>
    /// Constructor... for the BarDescription object
    /// <param name="param">List of parameters.</param>
    /// </summary>
    public RCADRnfBarDescription BarDescription(SortedList param)
    {
      return BarDescription(param, rcSys.Trash.DefaultAreaName());
    }
    /// <summary>
    /// Constructor... for the BarDescription object
    /// <param name="param">List of parameters.</param>
    /// <param name="_area">Name of the area.</param>
    /// </summary>
    public RCADRnfBarDescription BarDescription(SortedList param, string _area)
    {
      return new RCADRnfBarDescription(rcSys, _area, param);
    }
    #endregion

    #region rcRnfDistrDescription...
    /// <summary>
    /// Constructor... for the DistrDescription object
    /// <param name="param">List of parameters.</param>
    /// </summary>
    public RCADRnfDistrDescription DistrDescription(SortedList param)
    {
      return DistrDescription(param, rcSys.Trash.DefaultAreaName());
    }
    /// <summary>
    /// Constructor... for the DistrDescription object
    /// <param name="param">List of parameters.</param>
    /// <param name="_area">Name of the area.</param>
    /// </summary>
    public RCADRnfDistrDescription DistrDescription(SortedList param, string _area)
    {
      return new RCADRnfDistrDescription(rcSys, _area, param);
    }
    #endregion

    #region rcRnfPointDistrDescription...
    /// <summary>
    /// Constructor... for the PointDistrDescription object
    /// <param name="param">List of parameters.</param>
    /// </summary>
    public RCADRnfPointDistrDescription PointDistrDescription(SortedList param)
    {
      return PointDistrDescription(param, rcSys.Trash.DefaultAreaName());
    }
    /// <summary>
    /// Constructor... for the PointDistrDescription object
    /// <param name="param">List of parameters.</param>
    /// <param name="_area">Name of the area.</param>
    /// </summary>
    public RCADRnfPointDistrDescription PointDistrDescription(SortedList param, string _area)
    {
      return new RCADRnfPointDistrDescription(rcSys, _area, param);
    }
    #endregion

    #region rcRnfTable...
    /// <summary>
    /// Constructor... for the Table object
    /// <param name="param">List of parameters.</param>
    /// </summary>
    public RCADRnfTable Table(SortedList param)
    {
      return Table(param, rcSys.Trash.DefaultAreaName());
    }
    /// <summary>
    /// Constructor... for the Table object
    /// <param name="param">List of parameters.</param>
    /// <param name="_area">Name of the area.</param>
    /// </summary>
    public RCADRnfTable Table(SortedList param, string _area)
    {
      return new RCADRnfTable(rcSys, _area, param);
    }
    #endregion
    #endregion
  }
}
