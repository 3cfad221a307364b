namespace REX.DReinfDesign.Main
{
    using System.IO;
    using Autodesk.REX.Common;

    /// <summary>
    /// Loads a reinforcement module by name (e.g. DReinfColumn): the Application of the assembly
    /// REX.&lt;name&gt; in the framework's program folder.
    /// </summary>
    public static class ModuleLoader
    {
        /// <summary>The loaded module, or null when it is not installed.</summary>
        public static REXApplicationInstance LoadModule(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            string folder = new REXEnvironment("2010").GetModulePath(REXEnvironment.PathType.Bin, name);
            string assembly = "REX." + name;
            REXApplicationInstance instance = new REXApplicationInstance();
            if (!instance.LoadExtension(Path.Combine(folder, assembly + ".dll"), assembly + ".Application"))
            {
                return null;
            }
            return instance;
        }
    }
}
