/*
 * Collects the shared constants: registry paths and value names, file, folder and extension names,
 * product and operation codes, and the keys used to look up texts, bitmaps and run parameters.
 * Every member is a compile-time const, and the two nested structs only group further consts
 * without holding any state. Callers match these keys by exact, case-sensitive string equality, as
 * WallCornerExtension.OnGetText does with ModuleDescriptionKey and VersionInfoKey, so changing a
 * value changes which lookups succeed.
 */
using System;

namespace Configuration
{
    internal static class ProductConstants
    {
        /// <summary>
        /// An empty string under a name, for comparisons and defaults that need empty text.
        /// </summary>
        public const string EmptyText = "";

        public const string VersionYear = "2010";

		/// <summary>
		/// Typed long so it can be combined with other long option values without a cast.
		/// </summary>
		public const long DefaultFlags = 48;

        /// <summary>
        /// A culture name in the language-region form that CultureInfo accepts.
        /// </summary>
        public const string PolishCulture = "pl-PL";

        /// <summary>
        /// Extensions are stored without the leading dot, so callers add the separator themselves.
        /// </summary>
        public const string RxdExtension = "rxd";

		public const string RxtExtension = "rxt";

        public const string NumericCode = "9191";

        public const string ArexServiceName = "AREXService";

        #region Registry
        /// <summary>
        /// The doubled backslashes are C# escapes, so the runtime value holds single separators, as
        /// registry paths need.
        /// </summary>
        public const string AutodeskRegistryKey = "SOFTWARE\\Autodesk";

        /// <summary>
        /// The same key under Wow6432Node, where the 64-bit registry view shows the entries that
        /// 32-bit programs write.
        /// </summary>
        public const string AutodeskWow6432RegistryKey = "SOFTWARE\\Wow6432Node\\Autodesk";

        /// <summary>
        /// This and the following names are subkeys or value names that are read relative to one of
        /// the two root keys above.
        /// </summary>
        public const string RexKey = "REX";

		public const string LanguageKey = "Language";

		public const string CultureInfoKey = "CultureInfo";

        public const string VersionNameKey = "VersionName";

        public const string EngineKey = "Engine";

        public const string VersionKey = "Version";

        public const string DirectoriesKey = "Directories";

        public const string UserModulesKey = "UserModules";

        public const string ModulesKey = "Modules";

        public const string DocumentsKey = "Documents";

        public const string ConfigurationKey = "Configuration";

        public const string AssemblyCacheKey = "AssemblyCache";

        public const string AssembliesKey = "Assemblies";

        public const string SharedKey = "Shared";

        /// <summary>
        /// Folder names that contain a dot, so they must be used whole and not split as a file name
        /// plus an extension.
        /// </summary>
        public const string SharedAsdFolder = "Shared.ASD";

        public const string SharedRobotFolder = "Shared.Robot";

        public const string SharedRevitFolder = "Shared.Revit";

        /// <summary>
        /// A relative path that is meant to be joined onto a base folder, not used alone.
        /// </summary>
        public const string RexInstallPath = "Autodesk\\REX";

        public const string SettingsFileName = "settings.xml";

        public const string PreferencesFileName = "preferences.xml";

        public const string UnitsFolder = "units";
        #endregion

        public const string ArexApplicationName = "AREX.Application";

        public const string RevitName = "Revit";

		public const string StructureName = "Structure";

		public const string ArchitectureName = "Architecture";

        public const string MepName = "MEP";

        public const string EsopName = "ESOP";

        public const string RCadName = "RCad";

        public const string AsdName = "ASD";

        public const string RobotName = "Robot";

        public const string CbsProName = "CBSPro";

        public const string ProductFileName = "product.xml";

        /// <summary>
        /// Most of the lookup keys from here on share the REX_ prefix, so a key passed without it
        /// will not match.
        /// </summary>
        public const string ProductTrademarksFileKey = "REX_ProductTrademarksFile";

        public const string IconKey = "REX_Icon";

        public const string SubscriptionIconKey = "SubscriptionIcon";

        public const string AboutBitmapKey = "REX_AboutBitmap";

        public const string ProductNameKey = "REX_ProductName";

        public const string ProductSubNameKey = "REX_ProductSubName";

        public const string ProductSubNameDefaultKey = "REX_ProductSubNameDefault";

        public const string UrlKey = "REX_URL";

        public const string FeedbackUrlKey = "REX_FeedbackURL";

        public const string UrlDescriptionKey = "REX_URLDescription";

        public const string ProductObjectKey = "REX_ProductObject";

        public const string OptionsKey = "REX_Options";

        /// <summary>
        /// Lowercase, unlike the keys around it; because comparisons are case-sensitive, the casing
        /// must match exactly.
        /// </summary>
        public const string SubscriptionKey = "subscription";

        /// <summary>
        /// Language constant
        /// </summary>
        public const string LanguageParameterKey = "REX_Language";

        public const string AdditionalVersionNameKey = "REX_AdditionalVersionName";

        public const string AboutBitmapImageKey = "REX_Bitmap_About";

        public const string Bitmap16Key = "REX_Bitmap_16";

        public const string Bitmap32Key = "REX_Bitmap_32";

        /// <summary>
        /// A command string in capitals, compared as written.
        /// </summary>
        public const string RefreshCommand = "REFRESH";

        public const string ManagerHideCommand = "ManagerCommand_Hide";

        public const string ExtensionParametersKey = "Extensions.Parameters";

        public const string ParentKey = "REX_Parent";

        public const string RunContextKey = "REX_RunContext";

        public const string VerifySelectionKey = "REX_VerifySelection";

        public const string NoUiKey = "REX_NoUI";

        public const string TemplatePathKey = "REX_TemplatePath";

        public const string NoOverwriteMessageKey = "REX_NoMessageForOverwrite";

        public const string ProductVersionKey = "ProductVersion";

        public const string ElementsKey = "Elements";

        public const string ExternalCommandDataKey = "ExternalCommandData";

		public const string MessageKey = "Message";

		/// <summary>
		/// Three RCad variants that differ only by suffix, so each one has to be matched in full.
		/// </summary>
		public const string RCad1Name = "RCad1";

		public const string RCadKey = "RCad";

		public const string RCadACadName = "RCadACad";

		public const string RCadRootName = "RCadRoot";

        /// <summary>
        /// The imperial database is a separate file and not a setting inside the first one.
        /// </summary>
        public const string RexDatabaseName = "bar_rex.mdb";

		public const string ImperialRexDatabaseName = "bar_rex_imperial.mdb";

        public const string RobotApplicationKey = "RobotApplication";

        public const string RobotProjectObjectKey = "RobotRnfProjectObject";

		/// <summary>
		/// WallCornerExtension.OnGetText answers this key and VersionInfoKey itself, before it
		/// falls back to the resource lookup.
		/// </summary>
		public const string ModuleDescriptionKey = "REX_ModuleDescription";

		public const string VersionInfoKey = "REX_VersionInfo";

        /// <summary>
        /// InteractiveCommandQuery
        /// </summary>
        public const string InteractiveCommandQueryKey = "REX_InteractiveCommandQuery";

        /// <summary>
        /// InteractiveCommandCall
        /// </summary>
        public const string InteractiveCommandCallKey = "REX_InteractiveCommandCall";

        /// <summary>
        /// Id attribute
        /// </summary>
        public const string IdKey = "Id";

        public const string SuffixKey = "Suffix";

        /// <summary>
        /// Units
        /// </summary>
        public const string UnitsKey = "Units";

        public const string InterfaceUnitsKey = "InterfaceUnits";

        /// <summary>
        /// Used only as a scope for consts; an instance of this struct carries no data.
        /// </summary>
        public struct ProductCodes
        {
            public const string RCadProduct = "RCad";

            public const string RobotProduct = "Robot";

            public const string RevitProduct = "Revit";

            public const string EsopProduct = "ESOP";

            public const string CbsProProduct = "CBSPro";

            /// <summary>
            /// Equals the text that REXStandardRunContext.OperationClear.ToString() produces, which
            /// is the value WallCornerExtension.OnRun compares RunContext against.
            /// </summary>
            public const string ClearOperation = "OperationClear";

            public const string EditTemplateOperation = "OperationEditTemplate";

            public const string AsdCreateOperation = "ASDCreate";

            public const string AsdModifyOperation = "ASDModify";

            public const string AsdMcopyOperation = "ASDMcopy";

            public const string AsdUpdateOperation = "ASDUpdate";

            public const string AsdGenerateOperation = "ASDGenerate";

            public const string AsdFormworkOperation = "ASDFormwork";

            public const string UserInterfaceOperation = "UserInterface";

            public const string ApiInterfaceOperation = "APIInterface";
        }

        /// <summary>
        /// Key names for a command's description and image, grouped apart from the product codes.
        /// </summary>
        public struct CommandNames
        {
            public const string CommandDescriptionKey = "CommandDescription";

            public const string CommandImageKey = "CommandImage";
        }
    }
}
