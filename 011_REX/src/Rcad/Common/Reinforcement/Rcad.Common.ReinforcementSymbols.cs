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

using Autodesk.Revit;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using REX.API;
using DrasaRex;
using RobotOM;
using Rcad.Common.Acad;

namespace Rcad.Common.Reinforcement
{
  #region class RCADSymbolAxis
  /// <summary>
  /// Symbol of an axis.
  /// </summary>
  public class RCADSymbolAxis : RCADRnfEntity
  {
    public struct PAR
    {

      #region String Identifiers
      /// <summary>
      /// (RBPointArray; optional) Array of points of the axis
      /// </summary>
      public const string POINTS_PTA = "POINTS";

      /// <summary>
      /// (string; optional) Axis label
      /// </summary>
      public const string LABEL_STR = "LABEL";
      #endregion
    }

    private RCADPointArray m_points = null; //Array of points (X,Y,Z) definng the axis zone
    private string m_label = ""; // text label

    /// <summary>
    /// Constructor of the SymbolAxis object.
    /// </summary>
    /// <param name="_sys">CAD System</param>
    /// <param name="_sAreaName">the area name</param>
    internal RCADSymbolAxis(RCADSystem _sys, string _sAreaName, SortedList listpar)
      : base(_sys, _sAreaName)
    {
      try
      {
        // get points from the sortlist
        if (listpar.ContainsKey(PAR.POINTS_PTA))
        {
          this.m_points = new RCADPointArray((RCADPointArray)(listpar[PAR.POINTS_PTA]));
        }

        if (listpar.ContainsKey(PAR.LABEL_STR))
        {
          this.m_label = (string)(listpar[PAR.LABEL_STR]);
        }
      }
      catch
      {
        throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantInit);
      }
    }

    /// <summary>
    /// Draws the axis symbol.
    /// </summary>
    /// <returns>ID of the Axis</returns>
    internal override Int64 DrawEntity()
    {
      try
      {
        // Fewer than two points or an empty label leaves nothing drawn and returns 0; a null point
        // array throws and also returns 0.
        if (m_points.Count < 2 || m_label.Length == 0)
        {
          return 0;
        }

        //
        // Creation of axis
        //
        // create an editor for the given type (dim base editor)
        itEd = rcSys.SELROZOService.CreateEditor(ESelrozoObjectType.selrozoObjDimBase, ESelrozoEditorType.selrozoEditorPick);
        // create a new RbcR object
        this.objID = itEd.Create();
        itEd.Open((int)ESelrozoOpen.selrozoOpenForUpdate);  // Open the RbcR object in the update mode.

        // add parameter sets
        pData = itEd.GetData();

        pAtt = pData.GetAttribute("SELROZO_ATT_STYLE");
        ISelrozoData symbolAxisStyle;
        symbolAxisStyle = pAtt.GetDataPointerValue("SELROZO_PAR_OBJECTDATA");

        ISelrozoAttribute symbolAxisDescText;

        symbolAxisDescText = symbolAxisStyle.GetAttribute("SELROZO_ATT_DESC_TEXT");
        bool bIsNumber = true;
        bool bIsText = true;
        // Label kind is chosen as numeric when the whole label parses as a long, letters when
        // every character is a letter, and combined otherwise. Example: "12" numeric, "AB" letter,
        // "A1" combined.
        try
        {
          long.Parse(m_label);
        }
        catch
        {
          bIsNumber = false;                                    // not a number
        }

        if (bIsNumber)
        {
          symbolAxisDescText.SetLongValue("SELROZO_PAR_NUMBER_KIND", (int)ESelrozoDimBaseNumberKind.selrozoDimBaseNumeric);
        }
        else
        {
          int i = 0;
          // The assignment inside the condition stops the loop at the first non-letter and leaves
          // bIsText false.
          while ((i < m_label.Length) && (bIsText = char.IsLetter(m_label[i])))
            i++;
          if (bIsText)
          {
            symbolAxisDescText.SetLongValue("SELROZO_PAR_NUMBER_KIND", (int)ESelrozoDimBaseNumberKind.selrozoDimBaseLetter);
          }
          else
          {
            symbolAxisDescText.SetLongValue("SELROZO_PAR_NUMBER_KIND", (int)ESelrozoDimBaseNumberKind.selrozoDimBaseCombine);
          }
        }

        RCADPointArray points = new RCADPointArray(rcSys.Pref.Convert(m_points));

        // the axis is defined by its first 2 points

        pData.SetAttributeNumber("SELROZO_ATT_POINT", 2);
        // Only the first two points are used; any further points in the array are ignored.
        for (int i = 0; i < 2; i++)
        {
          pAtt = pData.GetAttribute("SELROZO_ATT_POINT", (short)i);
          pAtt.SetPoint3dValue("SELROZO_PAR_POINT_POINT", points[i].ToArray());
        }

        for (int i = 0; i < 2; i++)
        {
          pAtt = null;
          // The tablet point attributes may be missing, in which case the lookup throws and that
          // point is skipped.
          try
          {
            pAtt = pData.GetAttribute(i == 0 ? "SELROZO_ATT_TABLETPOINT" : "SELROZO_ATT_TABLETPOINT_SECOND");
          }
          catch
          {
          }
          if (null != pAtt)
          {
            pAtt.SetPoint3dValue("SELROZO_PAR_POINT_POINT", points[i].ToArray());
          }

        }

        pAtt = pData.GetAttribute("SELROZO_ATT_TABLETPOSITION");
        pAtt.SetStringValue("SELROZO_PAR_NUMBER", m_label);

        // send RCAD object to CRC
        itEd.Refresh();

        KillEdAll();   // KillEdAll
        // add entity to trash
        rcSys.Trash.AddAcadObject(sAreaName, ID, EAcadObjectType.SYMMETRICALAXIS);
        this.SetBoundary();
        bIsDrawn = true;
        return this.ID;
      }
      catch
      {
        // Any failure returns 0 instead of throwing, unlike the table class.
        return 0;
      }
    }
  }// END OF Class RCADSymbolAxis
#endregion



  #region class RCADSymbolLevel
  /// <summary>
  /// Symbol of a level.
  /// </summary>
  public class RCADSymbolLevel : RCADRnfEntity
  {
    public struct PAR
    {

      #region String Identifiers
      /// <summary>
      /// (RBPointArray; optional) Array of points of the level symbols
      /// </summary>
      public const string POINTS_PTA = "POINTS";

      /// <summary>
      /// (double; optional) Level value
      /// </summary>
      public const string LEVEL_DBL = "LEVEL";
      #endregion
    }

    private RCADPointArray m_points = null; //Array of points (X,Y,Z) definng the axis zone
    private double m_level; // level value

    /// <summary>
    /// Constructor of the class
    /// </summary>
    /// <param name="_sys">CAD System</param>
    /// <param name="_sAreaName">the area name</param>
    internal RCADSymbolLevel(RCADSystem _sys, string _sAreaName, SortedList listpar)
      : base(_sys, _sAreaName)
    {
      try
      {
        // get points from the sortlist
        if (listpar.ContainsKey(PAR.POINTS_PTA))
        {
          this.m_points = new RCADPointArray((RCADPointArray)(listpar[PAR.POINTS_PTA]));
        }

        // get level
        if (listpar.ContainsKey(PAR.LEVEL_DBL))
        {
          this.m_level = (double)(listpar[PAR.LEVEL_DBL]);
        }
      }
      catch
      {
        throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantInit);
      }
    }

    /// <summary>
    /// Draws the level symbol.
    /// </summary>
    /// <returns>ID of the Level</returns>
    internal override Int64 DrawEntity()
    {
      try
      {
        // A null point array throws here and is turned into a return of 0.
        if (m_points.Count < 1)
        {
          return 0;
        }

        //
        // Creation of level
        //
        // create an editor for the given type (SELROZO_OBJ_COTE)
        itEd = rcSys.SELROZOService.CreateEditor(ESelrozoObjectType.selrozoObjCote, ESelrozoEditorType.selrozoEditorPick);
        // create a new RbcR object
        this.objID = itEd.Create();
        itEd.Open((int)ESelrozoOpen.selrozoOpenForUpdate);  // Open the RbcR object in the update mode.

        // add parameter sets
        pData = itEd.GetData();

        // set single coords
        pData.SetAttributeNumber("SELROZO_ATT_SINGLE_COTE", (short)this.m_points.Count);
        for (int i = 0; i < this.m_points.Count; i++)
        {
          pAtt = pData.GetAttribute("SELROZO_ATT_SINGLE_COTE", (short)i);
          pAtt.SetPoint3dValue("SELROZO_PAR_POINT_POINT", rcSys.Pref.Convert(m_points[i].ToArray()));
          // Only the first point carries the level value and is flagged as the main level; the
          // rest are plain extra markers.
          if (i == 0)
          {
            pAtt.SetDoubleValue("SELROZO_PAR_COTE_LEVEL", rcSys.Pref.Convert(m_level));
            pAtt.SetLongValue("SELROZO_PAR_COTE_ISMAIN", 1);
          }
        }

        // the level symbol ignores moves
        pAtt = pData.GetAttribute("SELROZO_ATT_COTE_IGNORE_MOVE", -1);
        // Set to 1 so moving the symbol does not change its shown level.
        pAtt.SetLongValue("SELROZO_PAR_LONG_LONG", 1);

        // send RCAD object to CRC
        itEd.Refresh();

        KillEdAll();   // KillEdAll
        // add entity to trash
        rcSys.Trash.AddAcadObject(sAreaName, ID, EAcadObjectType.LEVEL);
        this.SetBoundary();
        bIsDrawn = true;
        return this.ID;
      }
      catch
      {
        return 0;
      }
    }
  }// END OF Class RCADSymbolLevel
#endregion


  #region class RCADSymbolSection
  /// <summary>
  /// Symbol of a section (section mark and section description).
  /// </summary>
  public class RCADSymbolSection : RCADRnfEntityMultiple
  {
    public struct PAR
    {
      #region String Identifiers
      /// <summary>
      /// (RBPointArray) Points of the section mark
      /// </summary>
      public const string SECTIONPOINTS_PTA = "SECTIONPOINTS";

      /// <summary>
      /// (RBPoint) Position of the section description
      /// </summary>
      public const string DESCRIPTIONPOINT_PT = "DESCRIPTIONPOINT";

      /// <summary>
      /// (string; optional) Section label
      /// </summary>
      public const string LABEL_STR = "LABEL";
      #endregion
    }

    private string m_descArea;
    private RCADPointArray m_points = null; // an array of points parameterising the section
    private RCADPoint m_descPos; // position of a section description
    private string m_label;

    /// <summary>
    /// Constructor with no input parameters; sets the symbol style.
    /// </summary>
    /// <param name="sys">Definition of a coupling to the CAD structure e.g. AutoCAD.pref.</param>
    public RCADSymbolSection(RCADSystem sys)
      : base(sys, sys.Trash.DefaultAreaName())
    {
      // A mark and a reference object are created and erased at once; nothing of them stays in the
      // drawing before the symbol style is set.
      itEd = rcSys.SELROZOService.CreateEditor(ESelrozoObjectType.selrozoObjMark, ESelrozoEditorType.selrozoEditorPick);
      // create a new RbcR object
      itEd.Create();
      itEd.Open((int)ESelrozoOpen.selrozoOpenForUpdate);  // Open the RbcR object in the update mode.
      itEd.Erase();
      itEd.Close();

      itEd = rcSys.SELROZOService.CreateEditor(ESelrozoObjectType.selrozoObjReference, ESelrozoEditorType.selrozoEditorPick);
      // create a new RbcR object
      itEd.Create();
      itEd.Open((int)ESelrozoOpen.selrozoOpenForUpdate);  // Open the RbcR object in the update mode.
      itEd.Erase();
      itEd.Close();
      sys.Pref.SetSymbolStyle(sys.ObjRcad);
    }

    /// <summary>
    /// Constructor of the SymbolSection object with parameter settings.
    /// </summary>
    /// <param name="sys">Definition of a coupling to the CAD structure e.g. AutoCAD.pref.</param>
    /// <param name="area">Area of the section mark.</param>
    /// <param name="descarea">Area of the section description.</param>
    /// <param name="listpar">List of parameters.</param>
    internal RCADSymbolSection(RCADSystem sys, string area, string descarea, SortedList listpar)
      : base(sys, area)
    {
      m_descArea = descarea;
      // get points from the sortlist
      if (listpar.ContainsKey(PAR.SECTIONPOINTS_PTA))
      {
        this.m_points = new RCADPointArray((RCADPointArray)(listpar[PAR.SECTIONPOINTS_PTA]));
      }
      else
      {
        // Both the mark points and the description position are mandatory; a missing one fails
        // construction.
        throw new Exception(RCADTXT.ERR + RCADTXT.ERRNoPointsSent);
      }

      // get the point
      if (listpar.ContainsKey(PAR.DESCRIPTIONPOINT_PT))
      {
        this.m_descPos = new RCADPoint((RCADPoint)(listpar[PAR.DESCRIPTIONPOINT_PT]));
      }
      else
      {
        throw new Exception(RCADTXT.ERR + RCADTXT.ERRNoPointsSent);
      }

      // A missing label gives an empty string, which does not parse as a number, so the mark text
      // becomes the letter kind.
      m_label = listpar.ContainsKey(PAR.LABEL_STR) ? (string)(listpar[PAR.LABEL_STR]) : "";
    }

    /// <summary>
    /// ID of the SymbolSection zone generation. Final return of new RbcR object ID.
    /// </summary>
    /// <returns>Returning with ID generation.</returns>
    internal override Int64[] DrawEntities()
    {
      // The mark must exist first because the description stores its ID; SetPointer then links the
      // mark back to the description.
      Int64 markID = CreateSectionMark();
      Int64 descID = CreateSectionDescription(markID);
      SetPointer(markID, descID);

      objID.Add(markID);
      // The mark and description may go into different areas, each registered with its own area
      // name.
      rcSys.Trash.AddAcadObject(sAreaName, markID, EAcadObjectType.SECTIONMARK);
      objID.Add(descID);
      rcSys.Trash.AddAcadObject(m_descArea, descID, EAcadObjectType.SECTIONDESCRIPTION);

      KillEdAll();

      this.SetBoundary();

      bIsDrawn = true;
      return ID;
    }

    /// <summary>
    /// Create a section mark
    /// </summary>
    /// <returns></returns>
    private Int64 CreateSectionMark()
    {
      try
      {
        // create an editor for Section Mark
        itEd = rcSys.SELROZOService.CreateEditor(ESelrozoObjectType.selrozoObjMark, ESelrozoEditorType.selrozoEditorPick);
        // create a new RbcR object
        Int64 RbcRObjID = this.itEd.Create();
        itEd.Open((int)ESelrozoOpen.selrozoOpenForUpdate);  // Open the RbcR object in the update mode.

        // Add style data  (DRAWING DATA)
        this.pData = itEd.GetData();
        this.pAtt = pData.GetAttribute("SELROZO_ATT_STYLE");
        ISelrozoData streyl;
        streyl = pAtt.GetDataPointerValue("SELROZO_PAR_OBJECTDATA");

        // section mark text kind
        ISelrozoAttribute sectDescText;
        sectDescText = streyl.GetAttribute("SELROZO_ATT_SECTION_MARK_TEXT");
        bool bIsNumber = true;
        try
        {
          long.Parse(m_label);
        }
        catch
        {
          bIsNumber = false;
        }
        sectDescText.SetLongValue("SELROZO_PAR_NUMBER_KIND", bIsNumber ? (int)ESelrozoDimBaseNumberKind.selrozoDimBaseNumeric : (int)ESelrozoDimBaseNumberKind.selrozoDimBaseLetter);

        pAtt = pData.GetAttribute("SELROZO_ATT_TABLETPOSITION");
        pAtt.SetStringValue("SELROZO_PAR_NUMBER", m_label);

        // add a polyline path of points
        pData.SetAttributeNumber("SELROZO_ATT_SECTION_MARK", (short)m_points.Count);
        for (int j = 0; j < m_points.Count; j++)
        {
          this.pAtt = pData.GetAttribute("SELROZO_ATT_SECTION_MARK", (short)j);
          this.pAtt.SetPoint3dValue("SELROZO_PAR_POINT_POINT", rcSys.Pref.Convert(m_points[j].ToArray()));
        }

        // store posPolarCoord
        pAtt = pData.GetAttribute("SELROZO_ATT_DESCPOLARCOORD");
        // The description position code written here is 1.
        pAtt.SetLongValue("SELROZO_PAR_DESCPOSITION", 1);  // EPolarDescPosition.rpdNORMAL = 1

        KillEdAll();
        return RbcRObjID;
      }
      catch (Exception e)
      {
        KillEdAll();
        throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData, e);
      }
    }

    /// <summary>
    /// creates section desription
    /// </summary>
    /// <param name="markID"></param>
    private Int64 CreateSectionDescription(Int64 markID)
    {
      try
      {
        // create an editor for the given type (SectionText)
        itEd = rcSys.SELROZOService.CreateEditor(ESelrozoObjectType.selrozoObjReference, ESelrozoEditorType.selrozoEditorPick);
        // create a new RbcR object
        Int64 RbcRObjID = this.itEd.Create();
        itEd.Open((int)ESelrozoOpen.selrozoOpenForUpdate);  // Open the RbcR object in the update mode.

        // Add style data  (DRAWING DATA)
        this.pData = itEd.GetData();

        //mark pointer
        pAtt = pData.GetAttribute("SELROZO_ATT_POINTER");
        // Object IDs are narrowed to int for the COM call.
        pAtt.SetObjectIdValue("SELROZO_PAR_POINTER_LONG", (int)markID);

        // location
        this.pAtt = pData.GetAttribute("SELROZO_ATT_SECTION_DESC");
        this.pAtt.SetPoint3dValue("SELROZO_PAR_POINT_POINT", rcSys.Pref.Convert(m_descPos.ToArray()));

        KillEdAll();
        return RbcRObjID;
      }
      catch (Exception e)
      {
        KillEdAll();
        throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData, e);
      }
    }

    /// <summary>
    /// Sets the section in the section mark 
    /// </summary>
    private void SetPointer(long idFrom, long idTo)
    {
      try
      {
        // create an editor for the section mark
        itEd = rcSys.SELROZOService.CreateEditor(ESelrozoObjectType.selrozoObjMark, ESelrozoEditorType.selrozoEditorPick);
        // set the id of the section mark
        itEd.SetId((int)idFrom);
        itEd.Open((int)ESelrozoOpen.selrozoOpenForUpdate);  // Open the RbcR object in the update mode.

        // Add style data  (DRAWING DATA)
        this.pData = itEd.GetData();

        //mark pointer
        pAtt = pData.GetAttribute("SELROZO_ATT_POINTER");
        pAtt.SetObjectIdValue("SELROZO_PAR_POINTER_LONG", (int)idTo);

        KillEdAll();
      }
      catch (Exception e)
      {
        KillEdAll();
        throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData, e);
      }
    }
  }// END OF Class RCADSymbolSection
#endregion




public class sRnfTableBeamPar
  {
    #region public properties

    public string Name; // beam name
    public int Quantity;            // Quantity    
    /// <summary>
    /// -1 stands for a section size that has not been set.
    /// </summary>
    public double SectionHeight = -1; // section heigth in meters
    public double SectionWidth = -1; // section width in meters
    public int[] BarId; // list of bar ids
    public int[] BarType;      // list of bar types
    public bool[] BarContinuous; // list of breaks
    public int[] StirId; // list of stirrup ids
    public int[] StirType;      // list of stirrup types
    public double[] StirSpacing;  // stirrup spacing in milimeters
    /// <summary>
    /// A value of 0 means a single bar rather than a spacing.
    /// </summary>
    public int[] SpacingNum;        // list of bar spacing (if 0 single bar) 
    public string Remarks;

    #endregion

    #region constructor and methods
    /// <summary>
    /// Constructor
    /// </summary>
    public sRnfTableBeamPar()
    {
    }

    #endregion
  }


  public class sRnfTableColumnPar
  {
    #region public properties
    public string Name; // Column name
    public int Quantity; // Number of columns 
    public double LevelBottom;     // level of column bottom
    public double LevelBottomOffset;     // level offset of column bottom
    public string LayerNameBottom = "";    //bottom level name
    public double LevelTop;            // level of column top
    public double LevelTopOffset;     // level offset of column top
    public string LayerNameTop = "";       //top level name
    public double SectionHeight = -1;   // section height in meters
    public double SectionWidth = -1; // section width in meters
    /// <summary>
    /// -1 stands for a diameter that has not been set.
    /// </summary>
    public double SectionDiameter = -1;        // section max diameter
    public double ColumnHeight = -1;       // Column height level to level in meters
    public int[] BarId;                   // list of bar ids
    public int[] StirId;                  // list of stirrup ids
    public int[] StirType;                // list of stirrup types
    public double[] StirSpacing;  // stirrup spacing in milimeters
    public int[] SpacingNum;            // list of bar spacing (if 0 single bar) 

    #endregion

    #region constructors and methods

    /// <summary>
    /// Constructor
    /// </summary>
    public sRnfTableColumnPar()
    {
    }

    #endregion
  }
}
