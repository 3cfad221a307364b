/*
 * Maps each error code to a fixed message and a logging event category, using one static table
 * that both public lookups scan linearly. GetMessage formats the matching entry as the code in
 * hexadecimal followed by its text, while GetDisplayMode returns the entry's category. Entries
 * built with the two-argument constructor carry the category's default value, so GetDisplayMode
 * cannot tell them apart from a code that has no entry.
 */
namespace ErrorCatalog {
  internal class ErrorMessages {
    private struct ErrorEntry {
      public ErrorCode Code;
      public string Text;

      public AutodeskRexLogging.RexLogger.EventCategory DisplayMode;

      public ErrorEntry(ErrorCode e, string m) {
        Code = e;
        Text = m;
        DisplayMode = default(AutodeskRexLogging.RexLogger.EventCategory);
      }

      public ErrorEntry(ErrorCode e, string m, AutodeskRexLogging.RexLogger.EventCategory _mode) {
        Code = e;
        Text = m;
        DisplayMode = _mode;
      }
    }

    /// <summary>
    /// Format prints these numeric values in hexadecimal, so changing a value changes the code that
    /// is displayed.
    /// </summary>
    public enum ErrorCode {
      Unknown = 0,
      IoError = 1,
      ManagerMissing = 1000,
      ExtensionExecFailed = 1001,
      XmlParserFatal = 1500,
      AssemblyClassCreateFailed = 2000,
      ExtensionNotApplication = 2001,
      EngineLoadFailed = 2002,
      PreferencesLoadFailed = 2003,
      SystemLoadFailed = 2004,
      EngineKeyMissing = 2005,
      LanguageValueMissing = 2006,
      ProductLoadFailed = 2007,
      EnvironmentAccessError = 2008,
      UnitsLoadFailed = 2020,
      InterfaceUnitsLoadFailed = 2021,
      ServiceLaunchFailed = 3000,
      ServiceStopFailed = 3001
    }

    /// <summary>
    /// The table holds one row for each enum member, 18 in all, and the declared array size must
    /// equal the number of initializers or compilation fails. Row order does not follow enum order
    /// and does not matter, because the lookups compare codes. A code listed twice would resolve to
    /// its first row.
    /// </summary>
    private static ErrorEntry[] Entries = new ErrorEntry[18] {
      new ErrorEntry(ErrorCode.Unknown, "Unknown error"),
      new ErrorEntry(ErrorCode.IoError, "Input/Output error"),
      new ErrorEntry(ErrorCode.ManagerMissing, "Revit Extensions manager binary has not been found"),
      new ErrorEntry(ErrorCode.ExtensionExecFailed, "Manager could not execute extension"),
      new ErrorEntry(ErrorCode.XmlParserFatal, "XML Parser fatal error"),
      new ErrorEntry(ErrorCode.AssemblyClassCreateFailed, "Error create extension assembly class! (REXApplicationCaller.CreateAssemblyClass)", AutodeskRexLogging.RexLogger.EventCategory.Critical),
      new ErrorEntry(ErrorCode.ExtensionNotApplication, "Extension assembly class does not implement IREXApplication! (REXApplicationCaller.LoadExtension)", AutodeskRexLogging.RexLogger.EventCategory.Critical),
      new ErrorEntry(ErrorCode.EngineLoadFailed, "Error load engine! (REXEnvironment.LoadEngine)", AutodeskRexLogging.RexLogger.EventCategory.Critical),
      new ErrorEntry(ErrorCode.PreferencesLoadFailed, "Error load preferences component! (REXEnvironment.LoadEngine)", AutodeskRexLogging.RexLogger.EventCategory.Critical),
      new ErrorEntry(ErrorCode.SystemLoadFailed, "Error load system component! (REXEnvironment.LoadEngine)", AutodeskRexLogging.RexLogger.EventCategory.Critical),
      new ErrorEntry(ErrorCode.ProductLoadFailed, "Error load product component! (REXEnvironment.LoadProduct)"),
      new ErrorEntry(ErrorCode.EngineKeyMissing, "No engine registry key! (REXEnvironment.GetEngineKey)", AutodeskRexLogging.RexLogger.EventCategory.Critical),
      new ErrorEntry(ErrorCode.LanguageValueMissing, "No language registry value! (REXEnvironment.GetLanguage)"),
      new ErrorEntry(ErrorCode.EnvironmentAccessError, "Access error on REXEnvironment!", AutodeskRexLogging.RexLogger.EventCategory.Critical),
      new ErrorEntry(ErrorCode.UnitsLoadFailed, "Error loading units! (REXUnitEngine.LoadUnits)", AutodeskRexLogging.RexLogger.EventCategory.Critical),
      new ErrorEntry(ErrorCode.InterfaceUnitsLoadFailed, "Error loading interface units! REXUnitEngine.GetEngine", AutodeskRexLogging.RexLogger.EventCategory.Critical),
      new ErrorEntry(ErrorCode.ServiceLaunchFailed, "Could not launch REX Service"),
      new ErrorEntry(ErrorCode.ServiceStopFailed, "Could not stop REX Service")
    };

    /// <summary>
    /// Every enum member has a row, so only a value outside the enum, such as a cast integer,
    /// reaches the UNKNOWN fallback. ErrorCode.Unknown itself yields "0 : Unknown error".
    /// </summary>
    public static string GetMessage(ErrorCode a) {
      foreach (ErrorEntry entry in Entries) {
        if (entry.Code == a)
          return Format(entry);
      }
      return "UNKNOWN";
    }

    public static AutodeskRexLogging.RexLogger.EventCategory GetDisplayMode(ErrorCode a) {
      foreach (ErrorEntry entry in Entries) {
        if (entry.Code == a)
          return entry.DisplayMode;
      }
      return default(AutodeskRexLogging.RexLogger.EventCategory);
    }

    private static string Format(ErrorEntry a) {
      // The code is printed as uppercase hex without padding: ManagerMissing (1000) gives "3E8 : "
      // before its text, and UnitsLoadFailed (2020) gives "7E4 : ".
      return $"{(int)a.Code:X} : " + a.Text;
    }
  }
}
