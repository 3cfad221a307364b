/*
 * Looks up a string across registered resource managers in registration order, returning the first
 * non-empty result.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Resources;


namespace App.Resources2
{
    internal static class ResourceLookup
    {
        /// <summary>
        /// Static and shared by every caller. Earlier registrations take priority, and a manager
        /// registered twice is queried twice.
        /// </summary>
        private static List<ResourceManager> resourceManagers = new List<ResourceManager>();

        public static void RegisterResourceManager(ResourceManager resourceManager)
        {
            resourceManagers.Add(resourceManager);
        }

        public static string GetString(string name)
        {
            string result = "";
            foreach (ResourceManager resourceManager in resourceManagers)
            {
                try
                {
                    // A manager that throws is skipped, and the search moves on to the next one.
                    result = resourceManager.GetString(name);
                    if (result != "" && result != null)
                    {
                        return result;                   
                    }
                }
                catch(Exception)
                {
                }
                
            }
            // If nothing matched, this is "" when no managers exist, otherwise the last manager's
            // result, possibly null.
            return result;
        }
    }
}
