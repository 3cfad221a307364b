/*
 * Builds one shared resource Manager from a chosen or default assembly, caches it, and loads it
 * with a fixed language if needed.
 */
using System.Reflection;
using Autodesk.Common.AResourcesControl;

namespace ResourceLoader
{
    [System.Runtime.InteropServices.ComVisible(false)]
    internal class ResourceProvider
    {
        private static Manager manager;
        private static Assembly resourceAssembly;

        public ResourceProvider()
        {
        }

        public static Manager GetDefaultManager()
        {
            return LoadManager("res", 0x1);
        }

        public static Manager GetManagerById(long id)
        {
            return LoadManager("res", id);
        }

        public static Manager LoadManager(string name, long id)
        {
            // Only the first call builds the manager, and later calls return it whatever name and
            // id they pass. So GetDefaultManager followed by GetManagerById(5) yields the id 1
            // manager both times.
            if (object.ReferenceEquals(manager, null))
            {
                manager = new Manager(GetResourceAssembly(), id, name);
                if (!manager.Loaded())
                {
                    manager.Language = 0x1;
                    manager.Load();
                }
            }
            return manager;
        }

        public static Assembly GetResourceAssembly()
        {
            // With no assembly set, this falls back to the executing assembly. SetResourceAssembly
            // must run before the first LoadManager to affect the cached manager.
            if (resourceAssembly == null)
            {
                return Assembly.GetExecutingAssembly();
            }
            return resourceAssembly;
        }

        public static void SetResourceAssembly(Assembly assembly)
        {
            resourceAssembly = assembly;
        }
    }
}
