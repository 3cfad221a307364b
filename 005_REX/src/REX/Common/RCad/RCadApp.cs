using System;
using System.Collections.Generic;
using System.IO;

// AutoCAD.
using Autodesk.AutoCAD.Interop;

// mgd.
using DrasaRex;

using System.Windows.Forms;

namespace REX.Common.RCad
{
  /// <summary>
  /// Wraps the drafting application and its AutoCAD host. Initialize must run before the document
  /// methods, because they return empty or false while ACad is null.
  /// </summary>
  public class RCadApp
  {
    #region vars

    /// <summary>
    /// AutoCAD inferface reference
    /// </summary>
    private SelrozoAutoCAD RCAD = null;
    /// <summary>
    /// RCAD inferface reference
    /// </summary>
    private SelrozoRcad RCad = null;
    /// <summary>
    /// AcadApplication reference
    /// </summary>
    private object ACad = null;

    /// <summary>
    /// Command reference
    /// </summary>
    public RCadCommand RCadCmdRef = new RCadCommand();

    #endregion

    #region initialization

    /// <summary>
    /// Default constructor
    /// </summary>
    /// <param name="ACad">Autocad reference</param>
    /// <param name="RCad">RCad reference</param>
    public RCadApp(object ACad, object RCad)
    {
      this.RCAD = (SelrozoAutoCAD)ACad;
      this.RCad = (SelrozoRcad)RCad;
    }

    /// <summary>
    /// Initialize the AutoCAD reference
    /// </summary>
    public void Initialize()
    {
      if (RCAD == null)
      {
        return;
      }
      // The AcadApplication reference comes from the wrapper, not the constructor, so it is
      // fetched here.
      ACad = RCAD.AcadApplication;
    }

    /// <summary>
    /// UnInitialize the RCAD reference
    /// </summary>
    public void UnInitialize()
    {
    }

    /// <summary>
    /// Run command
    /// </summary>
    /// <returns></returns>
    public bool RunCmd()
    {
      if (RCad == null)
      {
        return false;
      }

      try
      {
        object Cmd = RCadCmdRef;
        // Only a return of 1 means success; any other value or any COM exception gives false.
        return (RCad.RunArexCmd(Cmd) == 1);
      }
      catch
      {
        return false;
      }
    }

    #endregion

    #region templates

    public string GetRBCRTemplatesPath()
    {
      ISelrozoAppSet AppSet = RCad.GetAppSet(ESelrozoAppplication.EAPP_ReinfObjBarBend);
      return AppSet.GetAppPath("PATHCFG", 0);
    }

    #endregion

    #region project interaction functions

    /// <summary>
    /// Get project list
    /// </summary>
    public List<string> GetProjectList()
    {
      return GetProjectList(true);
    }

    /// <summary>
    /// Get project list
    /// All documents including templates
    /// userdocuments only documents used by the user and no templates
    /// </summary>
    public List<string> GetProjectList(bool All)
    {
      List<string> Results = new List<string>();
      if (ACad == null)
      {
        return Results;
      }

      AcadApplication Ac = (AcadApplication)ACad;

      if (Ac.Documents.Count > 0)
      {
        // The active document is kept and activated again after the loop so listing the names does
        // not change the active drawing.
        AcadDocument Aux = Ac.ActiveDocument;

        foreach (AcadDocument Dc in Ac.Documents)
        {
          Results.Add(Dc.Name);
        }

        if (Aux != null)
        {
          Aux.Activate();
        }
      }

      return Results;
    }

    /// <summary>
    /// Set active project
    /// </summary>
    /// <returns></returns>
    public bool SetProject(string ProjectName)
    {
      if (ACad == null)
      {
        return false;
      }

      AcadApplication Ac = (AcadApplication)ACad;

      foreach (AcadDocument Dc in Ac.Documents)
      {
        if (Dc.Name == ProjectName)
        {
          Dc.Activate();
          // A document counts as set only when the drafting application can also read its job
          // settings; otherwise the search goes on.
          if (CheckActiveDocumentDataBase())
          {
            return true;
          }
        }
      }
      return false;
    }

    public bool CheckActiveDocumentDataBase()
    {
      try
      {
        this.RCad.GetReinforcementJobSettings();
      }
      catch (Exception e)
      {
        Logging.Logger.LogAtException(Logging.Logger.LogLevel.Error, "Error connection to RCAD!", e);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Get active project
    /// </summary>
    /// <returns></returns>
    public string GetActiveProject()
    {
      if (ACad == null)
      {
        return "";
      }

      AcadApplication Ac = (AcadApplication)ACad;

      if (Ac.Documents.Count > 0)
      {
        AcadDocument Ad = Ac.ActiveDocument;

        return Ad.Name;
      }
      return "";
    }

    /// <summary>
    /// Open Template
    /// </summary>
    /// <param name="TemplatePath">Template file path</param>
    /// <returns></returns>
    public bool OpenTemplate(string TemplatePath)
    {
      string Name;
      return OpenTemplate(TemplatePath, out Name);
    }

    public bool OpenTemplate(string TemplatePath, out string Name)
    {
      Name = "";
      if (ACad == null)
      {
        return false;
      }

      AcadApplication Ac = (AcadApplication)ACad;

      AcadDocument Ad = Ac.Documents.Add(TemplatePath);

      if (Ad != null)
      {
        Ad.Activate();
        // Sets QPMODE to 0 on each template opened.
        Ad.SetVariable("QPMODE", 0);
        Name = Ad.Name;
        return true;
      }

      return false;
    }

    /// <summary>
    /// Wait for the program to become idle
    /// </summary>
    public void WaitForIdle()
    {
      AcadApplication Ac = (AcadApplication)ACad;
      Boolean Wait = true;
      // Busy-waits while pumping Windows messages until AutoCAD reports quiescent; this never
      // returns if AutoCAD never gets there, and throws if Initialize was never run.
      while (Wait)
      {
        Wait = !Ac.GetAcadState().IsQuiescent;
        Application.DoEvents();
      }
    }

    #endregion

    #region save

    /// <summary>
    /// Save a document safly
    /// If the document dosesn't exists give a new name to avoid conflicts with exixting ones
    /// </summary>
    /// <param name="Path">Path to save</param>
    /// <param name="FileName">File name</param>
    /// <returns></returns>
    public string SaveActiveDocumentSafly(string Path, string FileName)
    {
      string SaveName = System.IO.Path.Combine(Path, FileName);

      if (ACad == null)
      {
        return "";
      }

      AcadApplication Ac = (AcadApplication)ACad;

      if (Ac.Documents.Count > 0)
      {
        AcadDocument Ad = Ac.ActiveDocument;

        // A document that already has a file path is saved over itself and Path and FileName are
        // ignored; only an unnamed drawing gets a new name.
        if (Ad.FullName != "")
        {
          SaveName = Ad.FullName;
        }
        else
        {
          int i = 1;
          while (File.Exists(SaveName))
          {
            // Adds a number before the extension until the name is free, e.g. "Wall.dwg" becomes
            // "Wall1.dwg", then "Wall2.dwg".
            SaveName = System.IO.Path.Combine(Path, System.IO.Path.GetFileNameWithoutExtension(FileName) + i.ToString() + System.IO.Path.GetExtension(FileName));
            i++;
          }
        }
        Ad.SaveAs(SaveName, Type.Missing, Type.Missing);
        // Success is judged by whether the file exists after SaveAs, not by any value SaveAs
        // returns.
        if (File.Exists(SaveName))
        {
          return SaveName;
        }
        else
        {
          return "";
        }
      }
      return "";
    }

    /// <summary>
    /// Save the active document
    /// </summary>
    /// <param name="FullPath">File name to store the document</param>
    /// <param name="DeleteOld">Delete old copies if then exist</param>
    public bool SaveActiveDocument(string FullPath, bool DeleteOld)
    {
      if (ACad == null)
      {
        return false;
      }

      AcadApplication Ac = (AcadApplication)ACad;

      if (Ac.Documents.Count > 0)
      {
        // The old file is deleted first so the existence check after SaveAs shows that this save
        // wrote it.
        if (DeleteOld && File.Exists(FullPath))
        {
          File.Delete(FullPath);
        }
        AcadDocument Ad = Ac.ActiveDocument;
        Ad.SaveAs(FullPath, Type.Missing, Type.Missing);
        if (File.Exists(FullPath))
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      return false;
    }

    #endregion

    #region units

    /// <summary>
    /// Units of the active project are left unchanged
    /// </summary>
    public bool SetUnits()
    {
      return true;
    }

    #endregion
  }
}
