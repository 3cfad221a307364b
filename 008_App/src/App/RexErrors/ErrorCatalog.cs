/*
 * Maps each error code to a message and a severity mode through a static table that the static
 * constructor fills once. GetErrorMessage and GetErrorMode both scan that table in order and stop
 * at the first entry whose code matches, so table order does not matter while codes stay distinct.
 * Messages come back with the code in hex in front, and codes with no entry fall back to "UNKNOWN"
 * and Normal mode.
 */
using S1iX3LChVfcKalospjC;

namespace App.RexErrors
{
  internal class ErrorCatalog
  {
    public ErrorCatalog()
    {
    }

    /// <summary>
    /// The numbers are not contiguous, so the table is searched rather than indexed by code. Every
    /// named value here has exactly one entry in the table.
    /// </summary>
    public enum ErrorCode
    {
      Unknown = 0,
      IoError = 1,
      ManagerNotFound = 1000,
      ManagerExecutionFailed = 1001,
      XmlParserFatal = 1500,
      CreateAssemblyClassFailed = 2000,
      ApplicationInterfaceMissing = 2001,
      EngineLoadFailed = 2002,
      PreferencesLoadFailed = 2003,
      SystemLoadFailed = 2004,
      EngineKeyMissing = 2005,
      LanguageKeyMissing = 2006,
      ProductLoadFailed = 2007,
      RegistryAccessDenied = 2008,
      UnitsLoadFailed = 2020,
      InterfaceUnitsLoadFailed = 2021,
      ServiceStartFailed = 3000,
      ServiceStopFailed = 3001
    }

    /// <summary>
    /// Written only by the static constructor and only read afterwards. Its order differs from the
    /// enum order, which is harmless because lookups match on Code.
    /// </summary>
    private static ErrorCatalog.ErrorEntry[] entries;

    static ErrorCatalog()
    {
      // The array size must equal the number of slots assigned below. One extra assignment throws
      // inside the static constructor and makes the type unusable. A slot left unassigned holds a
      // default entry whose Code is 0, the same as Unknown, with a null message.
      ErrorCatalog.ErrorEntry[] list = new ErrorCatalog.ErrorEntry[18];
      list[0] = new ErrorCatalog.ErrorEntry(ErrorCatalog.ErrorCode.Unknown, "Unknown error");
      list[1] = new ErrorCatalog.ErrorEntry(ErrorCatalog.ErrorCode.IoError, "Input/Output error");
      list[2] = new ErrorCatalog.ErrorEntry(ErrorCatalog.ErrorCode.ManagerNotFound, "Revit Extensions manager binary has not been found");
      list[3] = new ErrorCatalog.ErrorEntry(ErrorCatalog.ErrorCode.ManagerExecutionFailed, "Manager could not execute extension");
      list[4] = new ErrorCatalog.ErrorEntry(ErrorCatalog.ErrorCode.XmlParserFatal, "XML Parser fatal error");
      list[5] = new ErrorCatalog.ErrorEntry(ErrorCatalog.ErrorCode.CreateAssemblyClassFailed, "Error create extension assembly class! (REXApplicationCaller.CreateAssemblyClass)", ErrorLogger.ErrorMode.Critical);
      list[6] = new ErrorCatalog.ErrorEntry(ErrorCatalog.ErrorCode.ApplicationInterfaceMissing, "Extension assembly class does not implement IREXApplication! (REXApplicationCaller.LoadExtension)", ErrorLogger.ErrorMode.Critical);
      list[7] = new ErrorCatalog.ErrorEntry(ErrorCatalog.ErrorCode.EngineLoadFailed, "Error load engine! (REXEnvironment.LoadEngine)", ErrorLogger.ErrorMode.Critical);
      list[8] = new ErrorCatalog.ErrorEntry(ErrorCatalog.ErrorCode.PreferencesLoadFailed, "Error load preferences component! (REXEnvironment.LoadEngine)", ErrorLogger.ErrorMode.Critical);
      list[9] = new ErrorCatalog.ErrorEntry(ErrorCatalog.ErrorCode.SystemLoadFailed, "Error load system component! (REXEnvironment.LoadEngine)", ErrorLogger.ErrorMode.Critical);
      list[10] = new ErrorCatalog.ErrorEntry(ErrorCatalog.ErrorCode.ProductLoadFailed, "Error load product component! (REXEnvironment.LoadProduct)");
      list[11] = new ErrorCatalog.ErrorEntry(ErrorCatalog.ErrorCode.EngineKeyMissing, "No engine registry key! (REXEnvironment.GetEngineKey)", ErrorLogger.ErrorMode.Critical);
      list[12] = new ErrorCatalog.ErrorEntry(ErrorCatalog.ErrorCode.LanguageKeyMissing, "No language registry value! (REXEnvironment.GetLanguage)");
      list[13] = new ErrorCatalog.ErrorEntry(ErrorCatalog.ErrorCode.RegistryAccessDenied, "Access error on REXEnvironment!", ErrorLogger.ErrorMode.Critical);
      list[14] = new ErrorCatalog.ErrorEntry(ErrorCatalog.ErrorCode.UnitsLoadFailed, "Error loading units! (REXUnitEngine.LoadUnits)", ErrorLogger.ErrorMode.Critical);
      list[15] = new ErrorCatalog.ErrorEntry(ErrorCatalog.ErrorCode.InterfaceUnitsLoadFailed, "Error loading interface units! REXUnitEngine.GetEngine", ErrorLogger.ErrorMode.Critical);
      list[16] = new ErrorCatalog.ErrorEntry(ErrorCatalog.ErrorCode.ServiceStartFailed, "Could not launch REX Service");
      list[17] = new ErrorCatalog.ErrorEntry(ErrorCatalog.ErrorCode.ServiceStopFailed, "Could not stop REX Service");
      ErrorCatalog.entries = list;
    }

    /// <summary>
    /// A cast value with no entry, such as (ErrorCode)5, goes through the whole loop and yields
    /// "UNKNOWN" with no hex prefix.
    /// </summary>
    public static string GetErrorMessage(ErrorCatalog.ErrorCode code)
    {
      string result;
      foreach (ErrorCatalog.ErrorEntry entry in ErrorCatalog.entries)
      {
        if (entry.Code == code)
        {
          result = ErrorCatalog.FormatEntry(entry);
          return result;
        }
      }
      result = "UNKNOWN";
      return result;
    }

    /// <summary>
    /// Codes missing from the table report Normal, and so do entries built with the two-argument
    /// constructor. Only the entries marked Critical above return Critical.
    /// </summary>
    public static ErrorLogger.ErrorMode GetErrorMode(ErrorCatalog.ErrorCode code)
    {
      ErrorLogger.ErrorMode result;
      foreach (ErrorCatalog.ErrorEntry entry in ErrorCatalog.entries)
      {
        if (entry.Code == code)
        {
          result = entry.Mode;
          return result;
        }
      }
      result = ErrorLogger.ErrorMode.Normal;
      return result;
    }

    private static string FormatEntry(ErrorCatalog.ErrorEntry entry)
    {
      // X formats the int as uppercase hex with no prefix or padding. ManagerNotFound (1000) gives
      // "3E8 : Revit Extensions manager binary has not been found", and Unknown (0) gives "0 :
      // Unknown error".
      return string.Format("{0:X} : ", (object)(int)entry.Code) + entry.Message;
    }

    /// <summary>
    /// Because this is a struct, each foreach step copies an entry. The lookups only read fields,
    /// so no change is lost.
    /// </summary>
    private struct ErrorEntry
    {
      public ErrorEntry(ErrorCatalog.ErrorCode e, string m)
      {
        this.Code = e;
        this.Message = m;
        this.Mode = ErrorLogger.ErrorMode.Normal;
      }

      public ErrorEntry(ErrorCatalog.ErrorCode e, string m, ErrorLogger.ErrorMode _mode)
      {
        this.Code = e;
        this.Message = m;
        this.Mode = _mode;
      }

      public ErrorCatalog.ErrorCode Code;
      public string Message;
      public ErrorLogger.ErrorMode Mode;
    }
  }
}
