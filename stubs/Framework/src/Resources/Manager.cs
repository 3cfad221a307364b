// Stand-in for the extension framework (not the real product): the resource manager of a module, which loads
// the module's strings and dialog resources for one language.
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Autodesk.Common.AResourcesControl
{
    /// <summary>
    /// Resources of one assembly in one language. The language is an LCID (1 = the neutral resources); the
    /// resources are the assembly's embedded ".resources" whose name ends with the given name. The neutral
    /// resources serve the neutral language and English; another language is loaded only when the assembly has a
    /// satellite for it.
    /// </summary>
    public class Manager
    {
        private readonly Assembly assembly;
        private readonly string name;
        private Loader loader;
        private bool loaded;

        /// <summary>A resource manager that can apply resources to controls, over a given base name.</summary>
        private class Loader : ComponentResourceManager
        {
            public Loader(string baseName, Assembly assembly)
            {
                BaseNameField = baseName;
                MainAssembly = assembly;
            }
        }

        public Manager(Assembly Assembly, long Language, string Name)
        {
            assembly = Assembly;
            name = Name;
            this.Language = Language;
            Load();
        }

        /// <summary>Culture name of an LCID ("" for the neutral language or an unknown LCID).</summary>
        public static string GetCultureInfoName(long Language)
        {
            try
            {
                return Language <= 1 ? "" : CultureInfo.GetCultureInfo((int)Language).Name;
            }
            catch (CultureNotFoundException)
            {
                return "";
            }
        }

        /// <summary>LCID of the language to load (1 = neutral).</summary>
        public long Language { get; set; }

        /// <summary>Culture of the loaded language.</summary>
        public CultureInfo Culture
        {
            get
            {
                try
                {
                    return Language <= 1 ? CultureInfo.InvariantCulture : CultureInfo.GetCultureInfo((int)Language);
                }
                catch (CultureNotFoundException)
                {
                    return null;
                }
            }
        }

        /// <summary>Loads the resources of Language; Loaded tells whether they were found.</summary>
        public bool Load()
        {
            loader = null;
            loaded = false;
            string baseName = FindBaseName();
            CultureInfo culture = Culture;
            if (baseName == null || culture == null)
                return false;
            loader = new Loader(baseName, assembly);
            loaded = culture.Equals(CultureInfo.InvariantCulture) || culture.TwoLetterISOLanguageName == "en" || HasSatellite(culture);
            return loaded;
        }

        public bool Loaded()
        {
            return loaded;
        }

        public string GetString(string Name)
        {
            return loader == null ? null : loader.GetString(Name, Culture);
        }

        /// <summary>Sets the properties of a control (text, size, ...) stored for it under the given name.</summary>
        public void ApplyResources(object Value, string ObjectName)
        {
            if (loader != null)
                loader.ApplyResources(Value, ObjectName, Culture);
        }

        private string FindBaseName()
        {
            if (assembly == null)
                return null;
            foreach (string r in assembly.GetManifestResourceNames())
            {
                if (!r.EndsWith(".resources"))
                    continue;
                string b = r.Substring(0, r.Length - ".resources".Length);
                if (string.IsNullOrEmpty(name) || b == name || b.EndsWith("." + name))
                    return b;
            }
            return null;
        }

        private bool HasSatellite(CultureInfo culture)
        {
            try
            {
                return assembly.GetSatelliteAssembly(culture) != null;
            }
            catch
            {
                return false;
            }
        }
    }

    /// <summary>Resources of an assembly for a language given by LCID or culture name.</summary>
    public class CultureManager : Manager
    {
        public CultureManager(Assembly Assembly, long Language) : base(Assembly, Language, null)
        {
        }

        public CultureManager(Assembly Assembly, string CultureName) : base(Assembly, LcidOf(CultureName), null)
        {
        }

        private static long LcidOf(string cultureName)
        {
            try
            {
                return string.IsNullOrEmpty(cultureName) ? 1 : CultureInfo.GetCultureInfo(cultureName).LCID;
            }
            catch (CultureNotFoundException)
            {
                return 0;
            }
        }
    }
}
