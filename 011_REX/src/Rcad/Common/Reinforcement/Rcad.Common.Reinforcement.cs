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
  /// <summary>
  ///  RCADRnfTable Class:
  ///  "Table"
  ///  This class is designed for creation of a Reinforcement Table.
  /// </summary>
  public class RCADRnfTable : RCADRnfEntity
  {
    public struct PAR
    {
       
      #region String Identifiers
      /// <summary>
      /// (RBPoint2D, optional) - Start point
      /// </summary>
      public const string POINT_PT = "POINT";
      
      /// <summary>
      /// (ERnfTable, optional) Table Type
      /// </summary>
      public const string TYPE_ERNFTABLE = "TYPE";

      /// <summary>
      /// (bool, optional) Whether the redrawing is selected
      /// </summary>
      public const string REFRESH_BOOL = "REFRESH";

      /// <summary>
      /// (string, optional) List of table lines (rows) number
      /// </summary>
      public const string RANGE_STR = "RANGE";

      /// <summary>
      /// (long[]; optional) List of table objects ID
      /// </summary>
      public const string OBJECTS_LONGARR = "OBJECTS";

      /// <summary>
      /// (RCADInterfaceData; optional) table additional info data
      /// </summary>
      public const string ADD_DATA_CLASS = "ADD_DATA";
      #endregion


    }

    private RCADPoint m_startPoint;           // Start point
    private ERnfTable m_tableType;            // Tbale Type
    private bool m_refresh;                   // Whether the table shoudld be redrawn
    private string m_rangeString;             // List of table lines (strings)
    private long[] m_objIDs;                  // List of table objects - lines ID (only for the case of table editing)

    /// <summary>
    /// Constructor of the Table object.
    /// </summary>
    /// <param name="_sys"></param>
    /// <param name="_sAreaName"></param>
    public RCADRnfTable(RCADSystem _sys, string _sAreaName, SortedList listpar)
      : base(_sys, _sAreaName)
    {
      // get start point
      if (listpar.ContainsKey(PAR.POINT_PT))
        m_startPoint = new RCADPoint((RCADPoint)(listpar[PAR.POINT_PT]));
      else
      {
        // A table must be anchored somewhere, so a missing start point is the one parameter that
        // fails construction outright.
        throw new Exception(RCADTXT.ERR + RCADTXT.ERRNoPointsSent);
      }

      // try to get the rest of optional parameters
      try
      {
        // With no type given the table is a schedule; the value is cast through int so an enum
        // boxed as its own type is accepted.
        m_tableType = (ERnfTable)(listpar.ContainsKey(PAR.TYPE_ERNFTABLE) ? (int)(ERnfTable)(listpar[PAR.TYPE_ERNFTABLE]) : (int)ERnfTable.BAR); // table type
        // Without REFRESH the table is always drawn as new, never searched for in the drawing.
        m_refresh = listpar.ContainsKey(PAR.REFRESH_BOOL) ? (bool)(listpar[PAR.REFRESH_BOOL]) : false;  // whether the table shoudld be redrawn
        // An empty range string means no row list is written to the RBCR object in CreateTable.
        m_rangeString = listpar.ContainsKey(PAR.RANGE_STR) ? (string)(listpar[PAR.RANGE_STR]) : "";  // list of table lines (strings)
        // Null means no object ID list is written; a wrong type for any optional parameter falls
        // into the catch below and fails construction.
        m_objIDs = listpar.ContainsKey(PAR.OBJECTS_LONGARR) ? (long[])(listpar[PAR.OBJECTS_LONGARR]) : null;  // List of table objects - lines ID (only for the case of table editing)
      }
      catch
      {
        // The original cast error is dropped here, so callers only see the generic initialisation
        // message.
        throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantInit);
      }
      // RCAD object type
      ObjType = (ERbcrObjectType)m_tableType;
    }

    /// <summary>
    /// Draw
    ///   returns drawn entity ID
    /// </summary>
    /// <returns></returns>
    internal override long DrawEntity()
    {
      try
      {
        #region RBCR object creation and modification
        // Refresh first looks for an existing whole-area table of the same type and falls back to
        // creating one if none is found.
        if (m_refresh)  // ereasure of the previosly drawn entities
        {
          GetBoundary();
        }
        else    // the new tables drawing (first)
        {
          CreateTable();
        }
        #endregion
        // Finish
        KillEdAll();
        // Set only after drawing succeeds; any failure above is rethrown as a generic bad-data
        // error.
        bIsDrawn = true;
        return ID;
      }
      catch
      {
        throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
      }
    }

    /// <summary>
    /// Searches the table with the given ID in the same AREA and redraws it
    /// </summary>
    internal void GetBoundary()
    {
      #region Get the Array of entities and select required one
      // get ney selection set
      string tmpSelSetName = "tmpSelSet"; // Temporary SelectioSet Name
      DrasaRex.ISelrozoAcadSelectionSet selSet = null;

      // Selection set names must be unique in the drawing, so the numeric suffix is raised until
      // Add stops throwing. If Add fails for any other reason this loop never ends.
      int setnr = 1;
      while (selSet == null)
      {
        try
        {
          selSet = rcSys.ThisDrawing.SelectionSets.Add(tmpSelSetName + setnr.ToString());
        }
        catch
        {
          setnr++;
        }
      }

      // select everything in the model space
      try
      {
        // Every entity in the model space is scanned, so the cost grows with drawing size.
        selSet.Select(ESelrozoAcSelect.acsAll);
      }
      catch (Exception e)
      {
        throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantSelect, e);
      }
      // go through the entities in the selection set
      for (int i = 1; i <= selSet.Count; i++)  // selSet is a dictionary with first element index = 1
      {
        ISelrozoAcadEntity ent = selSet[i];
        // Only RBCR entities can be cast to the reinforcement entity interface; other objects are
        // skipped before the cast.
        if (ent.ObjectName.StartsWith("RBCR", StringComparison.OrdinalIgnoreCase))
        {
          ISelrozoRbcrRcadEntity currEnt = (ISelrozoRbcrRcadEntity)ent;
          if (currEnt.ObjectType() == this.ObjType)
          {
            // A table built for one local zone has the same type, so it is excluded here and only
            // a table for the whole area is refreshed.
            if (IsWholeAreaTable(currEnt.ObjectID))
            {
              // The first matching table wins; any later match of the same kind is left untouched.
              this.objID = currEnt.ObjectID;
              break;
            }
          }
        }
      }
      // The temporary set is deleted so the same name can be reused on the next refresh; it is
      // skipped if the Select above throws.
      selSet.Delete();
      #endregion
      // erases the instance, if there was one found
      // or creates new table at the point
      if (0 != this.ID)
      {
        // ID stays 0 when no whole-area table was found, which sends the flow to CreateTable
        // instead.
        DrawNewTableDestroyingOld();
      }
      else
      {
        CreateTable();
      }
    }

    /// <summary>
    /// Checks whether the reinforcement table corresponds to more than 1 object
    /// </summary>
    /// <param name="id">The id of the table entity</param>
    /// <returns> Returns true whether the table creted for the whole area no in particular zone with particular index </returns>
    private bool IsWholeAreaTable(long id)
    {
      try
      {
        this.irEd = rcSys.SELROZOService.CreateReinforcementEditor(this.ObjType, ERbcrEditorType.rbcrEditorPick);
        // RBCR editor IDs are int, so the long object ID is narrowed here.
        this.irEd.SetId((int)id);
        this.irEd.Open((int)ESelrozoOpen.selrozoOpenForRead);
        this.pData = irEd.GetData();
        this.pAtt = pData.GetAttribute("RBCR_ATT_TABLEDRAW_LIST");
        int tmp = pAtt.GetLongValue("RBCR_PAR_TABLEDRAW_LOCAL");
        this.irEd.Close();

        // The editor is released before returning so the caller can open a new editor on the same
        // object.
        KillEdAll();

        // RBCR_PAR_TABLEDRAW_LOCAL equal to 0 marks a table for the whole area; any other value
        // marks a zone table.
        return tmp == 0;

      }
      catch
      {
        KillEdAll();
        throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
      }

    }

    /// <summary>
    /// The commanding method for redrawing the table.
    /// </summary>
    private void DrawNewTableDestroyingOld()
    {
      try
      {
        #region Modify the RBCR object
        this.irEd = rcSys.SELROZOService.CreateReinforcementEditor(this.ObjType, ERbcrEditorType.rbcrEditorPick);	// create an editor for the given type (reinforcement editor)
        this.irEd.SetId((int)this.ID);		// id of table entity					
        this.irEd.Open((int)ESelrozoOpen.selrozoOpenForUpdate);  	// Open the RbcR object in the update mode.

        // Refreshing the object then the entity rebuilds the table from the current model data
        // without creating a new ID.
        this.irEd.RefreshObject();
        this.irEd.RefreshEntity();

        // The editor must be released before SetBoundary reads the redrawn entity.
        KillEdAll();

        this.SetBoundary();
        #endregion
      }
      catch
      {
        KillEdAll();
        throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
      }
    }


    /// <summary>
    /// The commanding method for the table creation
    /// </summary>
    internal void CreateTable()
    {
      try
      {
        // Get new ISelrozoData type object to enter the parameter sets
        pData = GetNewRbcrObjectData();

        // building point - the position of the table
        pAtt = pData.GetAttribute("RBCR_ATT_TABLEDRAW_POINT");
        pAtt.SetPoint3dValue("RBCR_PAR_POINT_POINT", rcSys.Pref.Convert(m_startPoint.ToArray()));

        // building table string list
        if (!m_refresh && m_rangeString.Length > 0)
        {
          pAtt = pData.GetAttribute("RBCR_ATT_TABLEDRAW_LIST");
          pAtt.SetStringValue("RBCR_PAR_TABLEDRAW_LIST", m_rangeString);
        }

        if (!m_refresh && m_objIDs != null)
        {
          // The attribute count is the full array length, so zero entries still reserve a slot
          // that is just left unset.
          pData.SetAttributeNumber("RBCR_ATT_TABLEDRAW_OBJIDS", (short)m_objIDs.Length);
          for (int i = 0; i < m_objIDs.Length; i++)
          {
            if (m_objIDs[i] != 0)
            {
              pAtt = pData.GetAttribute("RBCR_ATT_TABLEDRAW_OBJIDS", (short)i);
              // IDs are narrowed to int for the COM call; values above int range would wrap.
              pAtt.SetLongValue("RBCR_PAR_LONG", (int)m_objIDs[i]);
            }
          }
        }
        // complete RbcR object with the given parameter set
        this.irEd.RefreshObject();
        // send RCAD object to CRC for refresh
        this.irEd.RefreshEntity();

        KillEdAll();

        // Registering the table in the area lets the area be erased or replaced as a whole later.
        this.rcSys.Trash.AddReinforcementObject(sAreaName, ID, ObjType);

        this.SetBoundary();
      }
      catch
      {
        KillEdAll();
        throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
      }
    }
  }
}
