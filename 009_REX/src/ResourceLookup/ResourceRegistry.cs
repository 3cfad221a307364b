/*
 * Keeps a static list of ResourceManagers and looks names up in registration order. The first
 * non-empty string is returned, and exceptions from a manager are skipped. If none match, the last
 * manager's result is returned; with no managers, "" is returned.
 */
using System.Collections.Generic;
using System;
using System.Resources;

namespace ResourceLookup
{
	internal static class ResourceRegistry
	{
		private static List<System.Resources.ResourceManager> resourceManagers;

		/// <summary>
		///  Ressource-Manager hinzufuegen
		/// </summary>
		public static void RegisterResourceManager(ResourceManager manager)
		{
			resourceManagers.Add(manager);
		}

		/// <summary>
		/// Ressource finde
		/// </summary>
		public static string GetResourceString(string name)
		{
			string text = "";
			foreach (ResourceManager manager in resourceManagers)
			{
				try
				{
					text = manager.GetString(name);
					if(text != "" && text != null)
					{
						return text;
					}
				}
				catch (Exception)
				{
				}
			}
			return text;
		}

		static ResourceRegistry()
		{
			resourceManagers = new List<System.Resources.ResourceManager>();
		}
	}
}
