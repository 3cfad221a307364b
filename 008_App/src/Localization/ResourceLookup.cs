using System;
using System.Collections.Generic;
using System.Resources;

using Curves;

using Models;
using ConfigKeys;

namespace Localization
{
    /// <summary>
    /// Collection of strings used in program.
    /// </summary>
    internal static class ResourceLookup
    {
        static ResourceLookup()
        {
            managers = new List<ResourceManager>();
        }

        /// <summary>
        /// Registers a resource manager.
        /// </summary>
        /// <param name="manager">The resource manager to search.</param>
        public static void AddManager(ResourceManager manager)
        {
            managers.Add(manager);
        }

        /// <summary>
        /// Gets the string.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>String.</returns>
        public static string Lookup(string key)
        {
            String result = "";

            // Managers are searched in the order they were added, so an earlier registration wins
            // when several hold the same key.
            foreach (ResourceManager manager in managers)
            {
                // A manager that throws for this key is skipped so the search goes on to the next
                // one.
                try
                {
                    result = manager.GetString(key);
                    // An empty string counts as not found, so a later manager can still supply
                    // text.
                    if (result != "" && result != null)
                        return result;
                }
                catch (Exception)
                {
                }
            }
            // With no managers this is the empty string; otherwise it is whatever the last manager
            // returned, which may be null.
            return result;
        }
        #region Private fields

        /// <summary>
        /// Not synchronized, so managers should all be added before lookups run.
        /// </summary>
        private static List<ResourceManager> managers;

        #endregion Private fields
    }
}
