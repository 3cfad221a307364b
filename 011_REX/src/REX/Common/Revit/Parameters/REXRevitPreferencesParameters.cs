/*
 * Saves and loads the engine's regional settings in a Revit project under the fixed name
 * "AREXPreferences". Set must supply the context and application first, and HandleManagerEvent
 * then runs Setup right before each project save or load. The three-argument string hooks turn the
 * settings into a single string and back. The progress hooks show binding progress through the
 * context's engine.
 */
using System;
using Autodesk.Revit;
using Autodesk.REX.Common;
using REX.Common;

using REXRevitApplication = Autodesk.Revit.Application;

namespace REX.Common.Revit.Parameters
{
  public class REXRevitPreferencesParameters : REXBaseParameters
  {
    /// <summary>
    /// Context stays null until Set or Setup runs. HandleManagerEvent checks it, but the overrides
    /// below use it directly, so Set or Setup must come first.
    /// </summary>
    private REXContext Context;

    /// <summary>
    /// Constructor without Setup Revit Application
    /// </summary>
    public REXRevitPreferencesParameters()
    {
    }

    /// <summary>
    /// Setup Revit Application
    /// </summary>
    public virtual void Set(REXRevitApplication RevitApp, REXContext context)
    {
      // Set only stores the references, and the named base setup waits until a save or load needs
      // it.
      Context = context;
      AppRef  = RevitApp;
    }
    /// <summary>
    /// Setup Revit Application
    /// </summary>
    public virtual bool Setup(REXRevitApplication RevitApp, REXContext context)
    {
      Context = context;
      return base.Setup(RevitApp, "AREXPreferences");
    }

    /// <summary>
    /// Handle Save or Query request
    /// </summary>
    public void HandleManagerEvent(ref REXManagerEventArgs e)
    {
      if (Context != null && AppRef != null)
      {
        IREXPreferences2 PreferencesEx = Context.Engine.Preferences as IREXPreferences2;
        // If the engine preferences do not implement IREXPreferences2, the event is ignored.
        if (PreferencesEx != null)
        {
          if (e.Type == REXManagerEventType.SaveRegionalSettings) { this.Setup(AppRef, Context); this.SaveToProject(REXSystem.DataOperationType.All); }
          // Loading needs Exists to be true, so a project with no stored settings leaves the
          // current preferences unchanged.
          if (e.Type == REXManagerEventType.LoadRegionalSettings) { if (Exists(AppRef)) { this.Setup(AppRef, Context); this.LoadFromProject(REXSystem.DataOperationType.All); } }
        }
      }
    }

    /// <summary>
    /// Event from IREXDataSystem.OnLoadFromString(string[],DataOperationType,DataMode)
    /// </summary>
    public override bool OnLoadFromString(ref string[] Strings, REXSystem.DataOperationType OperationType, REXExtensionData.DataMode DataModeSet)
    {
      IREXPreferences2 PreferencesEx = Context.Engine.Preferences as IREXPreferences2;
      if (PreferencesEx != null && Strings != null)
        if (Strings.Length > 0)
          if (Strings[0] != null)
          {
            // Only the first string is used. Load takes it by ref, and the result is returned as a
            // one-element array only if it is non-empty; otherwise Strings is left as it was and
            // false is returned.
            string Native = Strings[0];
            PreferencesEx.RegionalSettings.Load(ref Native);
            if (!string.IsNullOrEmpty(Native))
            {
              Strings = new string[] { Native };
              return true;
            }
          }
      return false;
    }

    /// <summary>
    /// Event from IREXDataSystem.OnSaveToString(ref string[],DataOperationType,DataMode)
    /// </summary>
    public override bool OnSaveToString(ref string[] Strings, REXSystem.DataOperationType OperationType, REXExtensionData.DataMode DataModeSet)
    {
      IREXPreferences2 PreferencesEx = Context.Engine.Preferences as IREXPreferences2;
      if (PreferencesEx != null)
      {
        string Native = "";
        PreferencesEx.RegionalSettings.Save(ref Native);
        // An empty result from Save means nothing is written: Strings stays untouched and the call
        // returns false.
        if (!string.IsNullOrEmpty(Native))
        {
          Strings = new string[] { Native };
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Not use
    /// </summary>
    public override bool OnLoadFromString(ref string[] Strings, REXSystem.DataOperationType OperationType)
    {
      // The two-argument overloads always return false, so only the three-argument hooks carry the
      // settings.
      return false;
    }

    /// <summary>
    /// Not use
    /// </summary>
    public override bool OnSaveToString(ref string[] Strings, REXSystem.DataOperationType OperationType)
    {
      return false;
    }

    /// <summary>
    /// Event from IREXSystem.OnStartBinding(int)
    /// </summary>
    public override void OnStartBinding(int Length)
    {
      // The progress window is parented to the window resolved from Context.
      Context.Engine.System.Tools.Progress.Show(WindowHost.WindowHelper.ResolveParentWindow(Context), Length);
      Context.Engine.System.Tools.Progress.Header = Context.Engine.System.Resources.Text("REXInitialization");
      Context.Engine.System.Tools.Progress.Text   = Context.Engine.System.Resources.Text("REXParametersBinding");
    }

    /// <summary>
    /// Event from IREXSystem.OnStepBinding()
    /// </summary>
    public override void OnStepBinding()
    {
      Context.Engine.System.Tools.Progress.Step();
    }

    /// <summary>
    /// Event from IREXSystem.OnEndBinding()
    /// </summary>
    public override void OnEndBinding()
    {
      // Steps is reset to 0 before hiding, so the next binding starts counting from zero.
      Context.Engine.System.Tools.Progress.Steps = 0;
      Context.Engine.System.Tools.Progress.Hide();
    }
  }
}
