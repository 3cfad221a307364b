/*
 * Maps each external error code to a message and a report mode. A static constructor fills one
 * private array with one entry per enum member. GetErrorMessage and GetErrorMode scan that array
 * for the first matching code: the first returns the code in hexadecimal followed by the message,
 * the second returns the entry's mode. Codes without an entry give "UNKNOWN" and Normal mode.
 */
using Logging;

namespace ErrorCatalog
{
    /// <summary>
    /// Class for holding system error codes and their message definitions
    /// </summary>
    internal class RexErrorCatalog
    {
        #region External codes, types and arrays
        /// <summary>
        /// List of error codes returned by external system
        /// </summary>
        public enum ErrorCode
        {
            /// <summary>
            /// Values are grouped by range (0s, 1000s, 1500, 2000s, 3000s) and FormatEntry prints
            /// them in hexadecimal; if two entries shared a code, the first in array order would
            /// win every lookup.
            /// </summary>
            Unknown = 0,
            InputOutput = 1,

            ManagerBinaryMissing = 1000,
            ExtensionExecutionFailed = 1001,

            XmlParserFatal = 1500,

            CreateAssemblyClassFailed = 2000,
            ExtensionNotApplication = 2001,
            EngineLoadFailed = 2002,
            PreferencesLoadFailed = 2003,
            SystemLoadFailed = 2004,
            EngineKeyMissing = 2005,
            LanguageValueMissing = 2006,
            ProductLoadFailed = 2007,
            RegistryAccessError = 2008,
            UnitsLoadFailed = 2020,
            InterfaceUnitsLoadFailed = 2021,

            ServiceStartFailed = 3000,
            ServiceStopFailed = 3001,
        }

        /// <summary>
        /// One catalog row: the code, its message text and the report mode returned by
        /// GetErrorMode.
        /// </summary>
        private struct ErrorEntry
        {
            public ErrorCode Code;
            public string Message;
            public ErrorReporter.ErrorReportMode Mode;

            /// <summary>
            /// The two-argument form defaults the mode to Normal; ": this()" zero-fills the struct
            /// before the fields are assigned.
            /// </summary>
            public ErrorEntry(ErrorCode e, string m)
                : this() {
                Code = e;
                Message = m;
                Mode = ErrorReporter.ErrorReportMode.Normal;
            }

            public ErrorEntry(ErrorCode e, string m, ErrorReporter.ErrorReportMode _mode)
                : this() {
                Code = e;
                Message = m;
                Mode = _mode;
            }
        }
        /// <summary>
        /// Internal structure for holding error code definitions
        /// </summary>
        private static ErrorEntry[] entries;
        #endregion External codes, types and arrays

        #region Constructor
        static RexErrorCatalog()
        {
            // The size matches the 18 enum members, and each member gets exactly one entry. Array
            // order differs from code order (ProductLoadFailed comes before EngineKeyMissing), but
            // the lookups do not depend on it. A new enum member needs a larger array and its own
            // entry, or it reports "UNKNOWN".
            RexErrorCatalog.ErrorEntry[] list = new 
            RexErrorCatalog.ErrorEntry[18];
            list[0] = new RexErrorCatalog.ErrorEntry(RexErrorCatalog.ErrorCode.Unknown, "Unknown error");
            list[1] = new RexErrorCatalog.ErrorEntry(RexErrorCatalog.ErrorCode.InputOutput, "Input/Output error");
            list[2] = new RexErrorCatalog.ErrorEntry(RexErrorCatalog.ErrorCode.ManagerBinaryMissing, "Revit Extensions manager binary has not been found");
            list[3] = new RexErrorCatalog.ErrorEntry(RexErrorCatalog.ErrorCode.ExtensionExecutionFailed, "Manager could not execute extension");
            list[4] = new RexErrorCatalog.ErrorEntry(RexErrorCatalog.ErrorCode.XmlParserFatal, "XML Parser fatal error");
            // From here through InterfaceUnitsLoadFailed every entry is Critical except
            // ProductLoadFailed and LanguageValueMissing, which stay Normal like the service and
            // earlier entries.
            list[5] = new RexErrorCatalog.ErrorEntry(RexErrorCatalog.ErrorCode.CreateAssemblyClassFailed, "Error create extension assembly class! (REXApplicationCaller.CreateAssemblyClass)", ErrorReporter.ErrorReportMode.Critical);
            list[6] = new RexErrorCatalog.ErrorEntry(RexErrorCatalog.ErrorCode.ExtensionNotApplication, "Extension assembly class does not implement IREXApplication! (REXApplicationCaller.LoadExtension)", ErrorReporter.ErrorReportMode.Critical);
            list[7] = new RexErrorCatalog.ErrorEntry(RexErrorCatalog.ErrorCode.EngineLoadFailed, "Error load engine! (REXEnvironment.LoadEngine)", ErrorReporter.ErrorReportMode.Critical);
            list[8] = new RexErrorCatalog.ErrorEntry(RexErrorCatalog.ErrorCode.PreferencesLoadFailed, "Error load preferences component! (REXEnvironment.LoadEngine)", ErrorReporter.ErrorReportMode.Critical);
            list[9] = new RexErrorCatalog.ErrorEntry(RexErrorCatalog.ErrorCode.SystemLoadFailed, "Error load system component! (REXEnvironment.LoadEngine)", ErrorReporter.ErrorReportMode.Critical);
            list[10] = new RexErrorCatalog.ErrorEntry(RexErrorCatalog.ErrorCode.ProductLoadFailed, "Error load product component! (REXEnvironment.LoadProduct)");
            list[11] = new RexErrorCatalog.ErrorEntry(RexErrorCatalog.ErrorCode.EngineKeyMissing, "No engine registry key! (REXEnvironment.GetEngineKey)", ErrorReporter.ErrorReportMode.Critical);
            list[12] = new RexErrorCatalog.ErrorEntry(RexErrorCatalog.ErrorCode.LanguageValueMissing, "No language registry value! (REXEnvironment.GetLanguage)");
            list[13] = new RexErrorCatalog.ErrorEntry(RexErrorCatalog.ErrorCode.RegistryAccessError, "Access error on REXEnvironment!", ErrorReporter.ErrorReportMode.Critical);
            list[14] = new RexErrorCatalog.ErrorEntry(RexErrorCatalog.ErrorCode.UnitsLoadFailed, "Error loading units! (REXUnitEngine.LoadUnits)", ErrorReporter.ErrorReportMode.Critical);
            list[15] = new RexErrorCatalog.ErrorEntry(RexErrorCatalog.ErrorCode.InterfaceUnitsLoadFailed, "Error loading interface units! REXUnitEngine.GetEngine", ErrorReporter.ErrorReportMode.Critical);
            list[16] = new RexErrorCatalog.ErrorEntry(RexErrorCatalog.ErrorCode.ServiceStartFailed, "Could not launch REX Service");
            list[17] = new RexErrorCatalog.ErrorEntry(RexErrorCatalog.ErrorCode.ServiceStopFailed, "Could not stop REX Service");
            // Assigned only after every slot is filled, and a static constructor runs once before
            // the first member access, so the lookups always see the complete array.
            entries = list;
        }
        #endregion Constructor

        #region External error enum accessor functions
        /// <summary>
        /// Returns coded error string
        /// </summary>
        public static string GetErrorMessage(RexErrorCatalog.ErrorCode e)
        {
            // Linear scan over the 18 entries; the first code match wins.
            foreach (ErrorEntry entry in entries)
            {
                if (entry.Code == e)
                    return FormatEntry(entry);
            }
            // A code cast from an int that is not in the catalog, such as 42, lands here and gets
            // no hexadecimal prefix.
            return "UNKNOWN";
        }

        /// <summary>
        /// Returns system mode
        /// </summary>
        public static ErrorReporter.ErrorReportMode GetErrorMode(RexErrorCatalog.ErrorCode e)
        {
            foreach (ErrorEntry entry in entries)
            {
                if (entry.Code == e)
                    return entry.Mode;
            }
            // Unlisted codes are reported as Normal, not Critical.
            return ErrorReporter.ErrorReportMode.Normal;
        }
        #endregion External error enum accessor functions

        #region Internal private functions
        private static string FormatEntry(ErrorEntry _e)
        {
            // The code is printed in uppercase hexadecimal: ExtensionExecutionFailed (1001) gives
            // "3E9 : Manager could not execute extension", and Unknown gives "0 : Unknown error".
            return string.Format("{0:X} : ", (int)_e.Code) + _e.Message;
        }
        #endregion Internal private functions
    }
}
