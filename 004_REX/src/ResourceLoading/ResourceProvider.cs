/*
 * Lazily builds one shared Manager from the override assembly, or else the executing assembly. The
 * first GetManager call fixes it, and later calls return it whatever their arguments. So
 * SetOverrideAssembly must run before that first call.
 */
using System.Reflection;
using Autodesk.Common.AResourcesControl;

namespace ResourceLoading
{
	[System.Runtime.InteropServices.ComVisible(false)]
	internal class ResourceProvider
	{
		private static Manager manager;
		private static Assembly overrideAssembly;
		public static Manager GetDefaultManager()
		{
			return GetManager("res", 1L);
		}
		public static Manager GetManager(long language)
		{
			return GetManager("res", language);
		}
		public static Manager GetManager(string resourceName, long language)
		{
			if (manager == null)
			{
				manager = new Manager(GetOverrideAssembly(), language, resourceName);
				// If the requested language fails to load, it falls back to language 1 and loads
				// again.
				if (!manager.Loaded())
				{
					manager.Language = 1L;
					manager.Load();
				}
			}
			return manager;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public static Assembly GetOverrideAssembly()
		{
			if (overrideAssembly == null)
			{
				return Assembly.GetExecutingAssembly();
			}
			return overrideAssembly;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public static void SetOverrideAssembly(Assembly assembly)
		{
			overrideAssembly = assembly;
		}
	}
}
