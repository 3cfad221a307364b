/*
 * Gathers compile-time string and number constants shared across the program: registry paths and
 * key names, file names and extensions, resource keys, parameter names, product and run-context
 * identifiers, and a few defaults. Because each one is const, its value is copied into every use
 * at compile time, and nothing here is looked up at run time. Several values repeat under
 * different names, so changing one constant does not change its twins.
 */
namespace RexConstants
{
	internal static class Constants2
	{
		public struct CommandStrings
		{
			public const string CommandDescription = "CommandDescription";

			public const string CommandImage = "CommandImage";
		}

		/// <summary>
		/// Mixes product identifiers with operation and run-context names. RCadProduct,
		/// RobotProduct, EsopProduct, CbsProProduct and RevitProduct hold the same text as
		/// RCadName, RobotName, EsopName, CbsProName and RevitName further down, and RCadKey also
		/// equals "RCad".
		/// </summary>
		public struct ProductNames
		{
			public const string RCadProduct = "RCad";

			public const string RobotProduct = "Robot";

			public const string RevitProduct = "Revit";

			public const string EsopProduct = "ESOP";

			public const string CbsProProduct = "CBSPro";

			/// <summary>
			/// The text equals the name of the REXStandardRunContext.OperationClear value that the
			/// wall extension's OnCreate tests, but the compiler does not link the string to the
			/// enum.
			/// </summary>
			public const string OperationClear = "OperationClear";

			public const string OperationEditTemplate = "OperationEditTemplate";

			public const string AsdCreate = "ASDCreate";

			public const string AsdModify = "ASDModify";

			public const string AsdMcopy = "ASDMcopy";

			public const string AsdUpdate = "ASDUpdate";

			public const string AsdGenerate = "ASDGenerate";

			public const string AsdFormwork = "ASDFormwork";

			public const string UserInterface = "UserInterface";

			public const string ApiInterface = "APIInterface";
		}

		public const string EmptyText = "";

		public const string VersionYear = "2010";

		public const long DefaultOptionFlags = 48L;

		/// <summary>
		/// A culture name in the language-region form that CultureInfo accepts.
		/// </summary>
		public const string DefaultCulture = "pl-PL";

		/// <summary>
		/// Both extensions are stored without a leading dot, so callers must add the dot when
		/// building a file name.
		/// </summary>
		public const string DataFileExtension = "rxd";

		public const string TemplateFileExtension = "rxt";

		public const string ServicePort = "9191";

		public const string ServiceName = "AREXService";

		/// <summary>
		/// Backslash-separated registry paths. The Wow6432Node form is where Windows shows keys of
		/// 32-bit programs on 64-bit systems, so a lookup may need to try both paths.
		/// </summary>
		public const string AutodeskRegistryPath = "SOFTWARE\\Autodesk";

		public const string AutodeskRegistryPathWow64 = "SOFTWARE\\Wow6432Node\\Autodesk";

		public const string RexRegistryKey = "REX";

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

		public const string SharedAsdKey = "Shared.ASD";

		public const string SharedRobotKey = "Shared.Robot";

		public const string SharedRevitKey = "Shared.Revit";

		/// <summary>
		/// A relative folder with no leading backslash, so it can be appended to a root folder.
		/// </summary>
		public const string RexAppDataFolder = "Autodesk\\REX";

		public const string SettingsFileName = "settings.xml";

		public const string PreferencesFileName = "preferences.xml";

		public const string UnitsFolder = "units";

		public const string ApplicationProgId = "AREX.Application";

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
		/// Resource keys that carry the REX_ prefix, except SubscriptionIconKey and
		/// SubscriptionKey. SubscriptionKey is also all lowercase, which matters because string
		/// comparisons are case-sensitive.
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

		public const string SubscriptionKey = "subscription";

		public const string LanguageResourceKey = "REX_Language";

		public const string AdditionalVersionNameKey = "REX_AdditionalVersionName";

		public const string BitmapAboutKey = "REX_Bitmap_About";

		public const string Bitmap16Key = "REX_Bitmap_16";

		public const string Bitmap32Key = "REX_Bitmap_32";

		public const string RefreshCommand = "REFRESH";

		public const string HideManagerCommand = "ManagerCommand_Hide";

		public const string ExtensionParametersKey = "Extensions.Parameters";

		/// <summary>
		/// All of these parameter names share the REX_ prefix.
		/// </summary>
		public const string ParentParameter = "REX_Parent";

		public const string RunContextParameter = "REX_RunContext";

		public const string VerifySelectionParameter = "REX_VerifySelection";

		public const string NoUIParameter = "REX_NoUI";

		public const string TemplatePathParameter = "REX_TemplatePath";

		public const string NoMessageForOverwriteParameter = "REX_NoMessageForOverwrite";

		public const string ProductVersionKey = "ProductVersion";

		public const string ElementsKey = "Elements";

		public const string ExternalCommandDataKey = "ExternalCommandData";

		public const string MessageKey = "Message";

		public const string RCad1Key = "RCad1";

		public const string RCadKey = "RCad";

		public const string RCadACadKey = "RCadACad";

		public const string RCadRootKey = "RCadRoot";

		public const string BarDatabaseFileName = "bar_rex.mdb";

		public const string ImperialBarDatabaseFileName = "bar_rex_imperial.mdb";

		public const string RobotApplicationKey = "RobotApplication";

		public const string RobotRnfProjectObjectKey = "RobotRnfProjectObject";

		/// <summary>
		/// The wall extension's OnGetText compares its key against these two texts written out as
		/// literals, so changing them here does not change that check.
		/// </summary>
		public const string ModuleDescriptionKey = "REX_ModuleDescription";

		public const string VersionInfoKey = "REX_VersionInfo";

		public const string InteractiveCommandQueryKey = "REX_InteractiveCommandQuery";

		public const string InteractiveCommandCallKey = "REX_InteractiveCommandCall";

		public const string IdAttribute = "Id";

		public const string SuffixAttribute = "Suffix";

		public const string UnitsAttribute = "Units";

		public const string InterfaceUnitsAttribute = "InterfaceUnits";
	}
}
