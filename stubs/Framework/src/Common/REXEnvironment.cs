// Stand-in for the extension framework (not the real product): the environment that locates files and loads the engine.
using System;
using System.IO;
using System.Reflection;

[assembly: AssemblyVersion("1.5.0.0")]
[assembly: AssemblyFileVersion("1.5.0.0")]

namespace Autodesk.REX.Common
{
    /// <summary>
    /// Locates the engine's folders and loads the engine into a context. Every extension module sits in the folder
    /// of the running program, so module, binary and image paths are that folder.
    /// </summary>
    public class REXEnvironment
    {
        /// <summary>Kinds of folders (every spelling the parts use).</summary>
        public enum PathType
        {
            MODULE = 0, PATH_MODULE = MODULE, Main = MODULE, Bin = MODULE, Bin_32 = MODULE, BinaryPath = MODULE, PATH_ROOT = MODULE,
            HOME = MODULE, PATH_LIBRARY = MODULE,
            IMAGE = 1, CONTENT = 2, ProductResource = 3,
            Local = 4, PATH_LOCAL = Local, Profiles = 5, System = 6
        }

        private static bool autoRun;

        /// <summary>
        /// When true, the engine presses the Run/OK button of the extension's dialog once it is shown, and the OK (or first)
        /// button of any message or question box shown after it, so a run needs no person. Set by the start (--run), on
        /// the thread that shows the dialogs.
        /// </summary>
        public static bool AutoRun
        {
            get { return autoRun; }
            set
            {
                autoRun = value;
                if (value)
                    REXAutoRun.Start();
            }
        }

        /// <summary>Folder of the user's files (templates, temporary data); defaults to a folder under the temporary path.</summary>
        public static string UserFolder;

        /// <summary>Every error, warning and message the engine got, in order (the start writes them out after a run).</summary>
        public static readonly System.Collections.Generic.List<string> Messages = new System.Collections.Generic.List<string>();

        /// <summary>Name the framework registers the started extension under (set by the start); LoadEngine gives it to a context that has none.</summary>
        public static string ExtensionName;

        private static string documentsFolder;

        private readonly string version;

        public REXEnvironment() : this("2010")
        {
        }

        public REXEnvironment(string Version)
        {
            version = Version ?? "";
        }

        /// <summary>
        /// Loads the engine into the context: system (errors, progress, licence level, resources), units, preferences and
        /// manager. The extension's result is set to "closed without a run" until the extension changes it.
        /// </summary>
        public bool LoadEngine(ref REXContext Context)
        {
            if (Context == null)
                return false;
            REXEngine.Load(Context);
            if (string.IsNullOrEmpty(Context.Extension.Name))
                Context.Extension.Name = ExtensionName;
            Context.Control.EngineVersion = version;
            Context.Extension.Result = REXResultType.Exit;
            return true;
        }

        /// <summary>Folder of the running program (with a trailing separator).</summary>
        internal static string ProgramFolder
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                if (!dir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    dir += Path.DirectorySeparatorChar;
                return dir;
            }
        }

        /// <summary>Folder of the given kind for a module, with a trailing separator.</summary>
        public string GetModulePath(PathType Type, string Module)
        {
            switch (Type)
            {
                case PathType.Local:
                case PathType.Profiles:
                    return EnsureFolder(Path.Combine(GetUserLocation(), Module ?? "")) + Path.DirectorySeparatorChar;
                default:
                    return ProgramFolder;
            }
        }

        /// <summary>Folder of the given kind (same folders as GetModulePath).</summary>
        public string GetPath(PathType Type)
        {
            return GetModulePath(Type, "");
        }

        /// <summary>Folder of the given kind for a name (same folders as GetModulePath).</summary>
        public string GetPath(PathType Type, string Name)
        {
            return GetModulePath(Type, Name);
        }

        /// <summary>Name of the engine's culture (the culture of the running program).</summary>
        public string GetCultureInfo()
        {
            return System.Globalization.CultureInfo.CurrentUICulture.Name;
        }

        /// <summary>Fills the product part of a context for its product type: no product data is installed here.</summary>
        public bool LoadProduct(ref REXContext Context)
        {
            return Context != null;
        }

        /// <summary>Folder of the user's files, created when missing (no trailing separator).</summary>
        public string GetUserLocation()
        {
            if (string.IsNullOrEmpty(UserFolder))
                UserFolder = Path.Combine(Path.GetTempPath(), "extension-framework-user");
            return EnsureFolder(UserFolder);
        }

        /// <summary>Folder last used for the user's documents (the user folder at first).</summary>
        public string GetDocumentsLocation()
        {
            if (string.IsNullOrEmpty(documentsFolder) || !Directory.Exists(documentsFolder))
                return GetUserLocation();
            return documentsFolder;
        }

        public void SetDocumentsLocation(string Folder)
        {
            documentsFolder = Folder;
        }

        private static string EnsureFolder(string folder)
        {
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
