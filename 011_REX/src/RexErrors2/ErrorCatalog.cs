/*
 * Maps each Element2 error code to a message and a logging category through a static table.
 * GetMessage and GetMode both scan that table in order and use the first entry whose code matches.
 * Messages are prefixed with the code in hexadecimal. Entries built without a category report
 * Default, and a code with no row yields "UNKNOWN" or Default.
 */
namespace RexErrors2
{
    internal class ErrorCatalog
    {
        /// <summary>
        /// Members without an explicit value continue from the one before: InputOutputError is 1,
        /// ExtensionNotApplication through RegistryAccessDenied are 2001 to 2008,
        /// LoadInterfaceUnitsFailed is 2021 and ServiceStopFailed is 3001. A member inserted inside
        /// such a run shifts every later value.
        /// </summary>
        public enum Element2
        {
            UnknownError = 0,
            InputOutputError,
            ManagerNotFound = 1000,
            ExtensionExecutionFailed = 1001,
            XmlParserFatal = 1500,
            CreateAssemblyFailed = 2000,
            ExtensionNotApplication,
            LoadEngineFailed,
            LoadPreferencesFailed,
            LoadSystemFailed,
            NoEngineRegistryKey,
            NoLanguageValue,
            LoadProductFailed,
            RegistryAccessDenied,
            LoadUnitsFailed = 2020,
            LoadInterfaceUnitsFailed,
            ServiceStartFailed = 3000,
            ServiceStopFailed
        };

        public ErrorCatalog() { }

        /// <summary>
        /// One table row: a code, its message and the category that GetMode reports.
        /// </summary>
        private struct ErrorEntry
        {
            public Element2 Code;
            public string Message;
            public Logging.Logger.LogCategory Mode;

            public ErrorEntry(Element2 e, string m)
            {
                this.Code = e;
                this.Message = m;
                this.Mode = Logging.Logger.LogCategory.Default;
            }

            public ErrorEntry(Element2 e, string m, Logging.Logger.LogCategory _mode)
            {
                this.Code = e;
                this.Message = m;
                this.Mode = _mode;
            }
        }

        /// <summary>
        /// Holds one row for every Element2 member. The rows are not in enum order, which is
        /// harmless because lookups match on Code.
        /// </summary>
        private readonly static ErrorEntry[] Errors = {
            new ErrorEntry(Element2.UnknownError, "Unknown error"),
            new ErrorEntry(Element2.InputOutputError, "Input/Output error" ),
            new ErrorEntry(Element2.ManagerNotFound, "Revit Extensions manager binary has not been found"),
            new ErrorEntry(Element2.ExtensionExecutionFailed, "Manager could not execute extension"),
            new ErrorEntry(Element2.XmlParserFatal, "XML Parser fatal error"),
            new ErrorEntry(Element2.CreateAssemblyFailed, "Error create extension assembly class! (REXApplicationCaller.CreateAssemblyClass)", Logging.Logger.LogCategory.Detailed),
            new ErrorEntry(Element2.ExtensionNotApplication, "Extension assembly class does not implement IREXApplication! (REXApplicationCaller.LoadExtension)", Logging.Logger.LogCategory.Detailed),
            new ErrorEntry(Element2.LoadEngineFailed, "Error load engine! (REXEnvironment.LoadEngine)", Logging.Logger.LogCategory.Detailed),
            new ErrorEntry(Element2.LoadPreferencesFailed, "Error load preferences component! (REXEnvironment.LoadEngine)", Logging.Logger.LogCategory.Detailed),
            new ErrorEntry(Element2.LoadSystemFailed, "Error load system component! (REXEnvironment.LoadEngine)", Logging.Logger.LogCategory.Detailed),
            new ErrorEntry(Element2.LoadProductFailed, "Error load product component! (REXEnvironment.LoadProduct)"),
            new ErrorEntry(Element2.NoEngineRegistryKey, "No engine registry key! (REXEnvironment.GetEngineKey)", Logging.Logger.LogCategory.Detailed),
            new ErrorEntry(Element2.NoLanguageValue, "No language registry value! (REXEnvironment.GetLanguage)"),
            new ErrorEntry(Element2.RegistryAccessDenied, "Access error on REXEnvironment!", Logging.Logger.LogCategory.Detailed),
            new ErrorEntry(Element2.LoadUnitsFailed, "Error loading units! (REXUnitEngine.LoadUnits)", Logging.Logger.LogCategory.Detailed),
            new ErrorEntry(Element2.LoadInterfaceUnitsFailed, "Error loading interface units! REXUnitEngine.GetEngine", Logging.Logger.LogCategory.Detailed),
            new ErrorEntry(Element2.ServiceStartFailed, "Could not launch REX Service"),
            new ErrorEntry(Element2.ServiceStopFailed, "Could not stop REX Service")
        };

        /// <summary>
        /// An integer cast to Element2 that has no row, such as 42, returns "UNKNOWN" with no code
        /// prefix.
        /// </summary>
        static public string GetMessage(Element2 a)
        {
            foreach (var m in Errors)
            {
                if (m.Code == a)
                    return FormatEntry(m);
            }
            return "UNKNOWN";
        }

        /// <summary>
        /// A code without a row falls back to Default, the same category the two-argument
        /// ErrorEntry constructor assigns.
        /// </summary>
        static public Logging.Logger.LogCategory GetMode(Element2 a)
        {
            foreach (var m in Errors)
            {
                if (m.Code == a)
                    return m.Mode;
            }
            return Logging.Logger.LogCategory.Default;
        }

        /// <summary>
        /// The code is written in uppercase hex with no leading zeros. CreateAssemblyFailed (2000)
        /// gives "7D0 : Error create extension…" and XmlParserFatal (1500) gives "5DC : XML Parser
        /// fatal error".
        /// </summary>
        static private string FormatEntry(ErrorEntry a)
        {
            return string.Format("{0:X} : ", (int)a.Code) + a.Message;
        }
    }
}
