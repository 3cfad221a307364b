using System;
using System.Collections.Generic;
using Autodesk.Revit;
using Autodesk.REX.Common;
using REX.Common;

using REXRevitApplication = Autodesk.Revit.Application;

using REXRevitElement = Autodesk.Revit.Element;

namespace REX.Common.Revit.Parameters
{
  /// <summary>
  /// Parameter store bound to one extension; every wrapper below resolves the Revit application
  /// through the extension set in Setup, so Setup must run before any of them.
  /// </summary>
  public class REXParameters : REXBaseParameters
  {
    protected REXExtension ThisExtension;

    /// <summary>
    /// Constructor without Setup Revit Application
    /// </summary>
    public REXParameters()
    {
    }

    /// <summary>
    /// Binds the store under the extension's name, trying a second time if the first attempt fails,
    /// then loads regional settings only after a successful bind.
    /// </summary>
    public virtual bool Setup(REXExtension Ext)
    {
      ThisExtension = Ext;
      REXRevitApplication RevitApplication = Ext.Revit.Application();
      bool Success = true;
      // A single failed bind is not final; only the second result decides Success.
      if (!Setup(RevitApplication, Ext.ThisApplication.Context2.Extension.Name))
        Success = Setup(RevitApplication, Ext.ThisApplication.Context2.Extension.Name); // Second time try
      // Regional settings are stored separately from the extension's own data, so they load here
      // once binding succeeded.
      if (Success) RegionalSettingsLoad(); // Special for special variable types
      return Success;
    }

    /// <summary>
    /// Event from IREXDataSystem.OnLoadFromString(string[],DataOperationType,DataMode)
    /// </summary>
    public override bool OnLoadFromString(ref string[] Strings, REXSystem.DataOperationType OperationType, REXExtensionData.DataMode DataModeSet)
    {
      // Serialization is handed to the extension's data system; this class keeps no data of its
      // own.
      return ThisExtension.System.LoadFromStringEx(ref Strings, OperationType, DataModeSet);
    }

    /// <summary>
    /// Event from IREXDataSystem.OnSaveToString(ref string[],DataOperationType,DataMode)
    /// </summary>
    public override bool OnSaveToString(ref string[] Strings, REXSystem.DataOperationType OperationType, REXExtensionData.DataMode DataModeSet)
    {
      return ThisExtension.System.SaveToStringEx(ref Strings, OperationType, DataModeSet);
    }

    /// <summary>
    /// Event from IREXDataSystem.OnLoadFromString(string[],DataOperationType)
    /// </summary>
    public override bool OnLoadFromString(ref string[] Strings, REXSystem.DataOperationType OperationType)
    {
      return ThisExtension.System.LoadFromString(ref Strings, OperationType);
    }

    /// <summary>
    /// Event from IREXDataSystem.OnSaveToString(ref string[],DataOperationType)
    /// </summary>
    public override bool OnSaveToString(ref string[] Strings, REXSystem.DataOperationType OperationType)
    {
      return ThisExtension.System.SaveToString(ref Strings, OperationType);
    }

    /// <summary>
    /// Event from IREXSystem.OnStartBinding(int)
    /// </summary>
    public override void OnStartBinding(int Length)
    {
      // The progress window is sized by Length, so OnStepBinding should be called at most that
      // many times before OnEndBinding.
      ThisExtension.System.SystemBase.Tools.Progress.Show(this.ThisExtension.GetWindowForParent(), Length);
      ThisExtension.System.SystemBase.Tools.Progress.Header = ThisExtension.System.SystemBase.Resources.Text("REXInitialization");
      ThisExtension.System.SystemBase.Tools.Progress.Text = ThisExtension.System.SystemBase.Resources.Text("REXParametersBinding");
    }

    /// <summary>
    /// Event from IREXSystem.OnStepBinding()
    /// </summary>
    public override void OnStepBinding()
    {
      ThisExtension.System.SystemBase.Tools.Progress.Step();
    }

    /// <summary>
    /// Event from IREXSystem.OnEndBinding()
    /// </summary>
    public override void OnEndBinding()
    {
      // Steps is reset before hiding so the next Show starts from zero.
      ThisExtension.System.SystemBase.Tools.Progress.Steps = 0;
      ThisExtension.System.SystemBase.Tools.Progress.Hide();
    }

    /// <summary>
    /// Event to save Regional Settings informations
    /// </summary>
    /// <returns></returns>
    public bool RegionalSettingsChanged()
    {
      // A fresh preferences store is built per call; it shares this store's application but writes
      // under its own name.
      REXRevitPreferencesParameters RevitPreferencesParam = new REXRevitPreferencesParameters();
      RevitPreferencesParam.Set(AppRef, this.ThisExtension.Context);
      REXManagerEventArgs RexApplicationEventArgs = new REXManagerEventArgs();
      RexApplicationEventArgs.Type = REXManagerEventType.SaveRegionalSettings;
      // Save always writes the current regional settings to the project; the result is not
      // checked, so this method always returns true.
      RevitPreferencesParam.HandleManagerEvent(ref RexApplicationEventArgs);
      return true;
    }
    /// <summary>
    /// Event to load Regional Settings informations
    /// </summary>
    /// <returns></returns>
    public bool RegionalSettingsLoad()
    {
      // Same flow as RegionalSettingsChanged but with the load event; nothing is loaded if the
      // project has no stored preferences.
      REXRevitPreferencesParameters RevitPreferencesParam = new REXRevitPreferencesParameters();
      RevitPreferencesParam.Set(AppRef, this.ThisExtension.Context);
      REXManagerEventArgs RexApplicationEventArgs = new REXManagerEventArgs();
      RexApplicationEventArgs.Type = REXManagerEventType.LoadRegionalSettings;
      RevitPreferencesParam.HandleManagerEvent(ref RexApplicationEventArgs);
      return true;
    }
    /// <summary>
    /// Load generated objects IDs from Revit
    /// </summary>
    /// <returns>List of (ID,typeString) pairs</returns>
    public Dictionary<int, string> LoadGeneratedElements()
    {
      return LoadGeneratedElements(ThisExtension.Revit.Application());
    }
    /// <summary>
    /// Save selected generated objects IDs to Revit
    /// </summary>
    /// <returns>Success</returns>
    public bool SaveGeneratedSelectedElements()
    {
      return SaveGeneratedSelectedElements(ThisExtension.Revit.Application());
    }
    /// <summary>
    /// Save generated objects IDs to Revit
    /// </summary>
    /// <remarks>Possible save without VerifyDeleted</remarks>
    /// <param name="Elements">Generated IDs</param>
    /// <returns>Success</returns>
    public bool SaveGeneratedElements(List<int> Elements)
    {
      return SaveGeneratedElements(ThisExtension.Revit.Application(), Elements);
    }
    /// <summary>
    /// Save generated objects IDs to Revit
    /// </summary>
    /// <remarks>Possible save with VerifyDeleted</remarks>
    /// <param name="Elements">Generated IDs</param>
    /// <param name="VerifyDeleted">Find deleted before save</param>
    /// <returns>Success</returns>
    public bool SaveGeneratedElements(List<int> Elements, bool VerifyDeleted)
    {
      return SaveGeneratedElements(ThisExtension.Revit.Application(), Elements, VerifyDeleted);
    }
    /// <summary>
    /// Free generated objects IDs from parameter
    /// </summary>
    /// <param name="Elements">Generated ID list</param>
    /// <returns>Success</returns>
    public bool FreeGeneratedElements(List<int> Elements)
    {
      return FreeGeneratedElements(ThisExtension.Revit.Application(), Elements);
    }
    /// <summary>
    /// Clear all generated objects IDs from parameter by this extension
    /// </summary>
    /// <returns>Success</returns>
    public bool ClearGeneratedElements()
    {
      // Calls the base overload explicitly to avoid binding to this class's parameterless
      // overload.
      return base.ClearGeneratedElements(ThisExtension.Revit.Application());
    }
    /// <summary>
    /// Clear all or this extension generated objects IDs from parameter
    /// </summary>
    /// <param name="All">Clear all</param>
    /// <returns>Success</returns>
    public bool ClearGeneratedElements(bool All)
    {
      return ClearGeneratedElements(ThisExtension.Revit.Application(), All);
    }
    /// <summary>
    /// Verify generated objects IDs made by this extension from parameter
    /// </summary>
    /// <returns>Success</returns>
    public bool VerifyGeneratedElements()
    {
      return VerifyGeneratedElements(ThisExtension.Revit.Application());
    }
    /// <summary>
    /// Test only
    /// </summary>
    public void TestSaveLoad()
    {
      // Runs a full round trip on every selected element: load, save, reload, remove, then project
      // save and load.
      foreach (REXRevitElement RevitElement in ThisExtension.Revit.Application().ActiveDocument.Selection.Elements)
      {
        if (RevitElement != null)
        {
          LoadFromHost(RevitElement, REXSystem.DataOperationType.All);
          SaveToHost(RevitElement, REXSystem.DataOperationType.All);
          LoadFromHost(RevitElement, REXSystem.DataOperationType.All);
          RemoveFromHost(RevitElement);
          // The element is set as its own host only to exercise SetHostId.
          SetHostId(RevitElement, RevitElement);
          GetHostId(RevitElement);
          GetExtensionsIdFromSelection();

          SaveToProject(REXSystem.DataOperationType.All);
          LoadFromProject(REXSystem.DataOperationType.All);
        }
      }
    }
  }

}
