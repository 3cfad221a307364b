/*
 * Lazily creates one shared resource manager from the resource assembly and returns it on every
 * later call. Language 1 is used by default, and also as a fallback when loading in the requested
 * language fails. The first load fixes the manager, so the name and language of later calls,
 * including GetResourcesByLanguage, have no effect. SetAssembly matters only before that first
 * load.
 */
using System.Reflection;
using System.Windows.Forms;

namespace ResourceLoading
{
    [System.Runtime.InteropServices.ComVisible(false)]
    internal class ResourceLoader
    {
        public static Autodesk.Common.AResourcesControl.Manager GetDefaultResources()
        {
            return LoadManager("res", 1);
        }

        public static Autodesk.Common.AResourcesControl.Manager GetResourcesByLanguage(long
        language)
        {
            return LoadManager("res", language);
        }

        public static Autodesk.Common.AResourcesControl.Manager LoadManager(string
        name, long language)
        {
            // Once the manager exists, this branch is skipped, so the name and language arguments
            // are ignored.
            if (manager == null)
            {
                manager = new Autodesk.Common.AResourcesControl.Manager(
                GetAssembly(), language, name);
                // If nothing loaded for the requested language, the manager switches to language 1
                // and loads again.
                if (!manager.Loaded())
                {
                    manager.Language = 1;
                    manager.Load();
                }
            }
            return manager;
        }

        private static Autodesk.Common.AResourcesControl.Manager manager;

        /// <summary>
        /// Falls back to the executing assembly until SetAssembly supplies a non-null one.
        /// </summary>
        public static Assembly GetAssembly()
        {
            if (resourceAssembly == null)
            {
                return Assembly.GetExecutingAssembly();
            }
            return resourceAssembly;
        }

        public static void SetAssembly(Assembly assembly)
        {
            resourceAssembly = assembly;
        }

        private static Assembly resourceAssembly;
    }
}
