/*
 * Hands out one shared Manager, created on the first load call. The base name and language of that
 * first call are kept, and later calls return the same object whatever they pass. If it fails to
 * load, language 1 is set and loading is retried. SetResourceAssembly matters only before that
 * first load; until it is called, the executing assembly is used.
 */
using System.Windows.Forms;
using Autodesk.Common.AResourcesControl;

namespace ResourceAccess
{
	[System.Runtime.InteropServices.ComVisible(false)]
	internal class ResourceManagerProvider
	{
		private static Manager resourceManager = null;
		private static System.Reflection.Assembly resourceAssembly;

		public ResourceManagerProvider()
		{ }
		static ResourceManagerProvider()
		{
		}

		public static Manager GetDefaultResources()
		{
			return LoadResources("res", 1);
		}
		public static Manager GetResourcesForLanguage(long language)
		{
			return LoadResources("res", language);
		}
		public static Autodesk.Common.AResourcesControl.Manager LoadResources(string baseName, long language)
		{
			if (object.ReferenceEquals(resourceManager, null))
			{
				resourceManager = new Manager(GetResourceAssembly(), language, baseName);
				if (!resourceManager.Loaded())
				{
					resourceManager.Language = 1;
					resourceManager.Load();
				}
			}
			return resourceManager;
		}
		public static System.Reflection.Assembly GetResourceAssembly()
		{
			if (resourceAssembly == null)
			{
				return System.Reflection.Assembly.GetExecutingAssembly();
			}
			return resourceAssembly;
		}
		public static void SetResourceAssembly(System.Reflection.Assembly assembly)
		{
			resourceAssembly = assembly;
		}
	}
}
