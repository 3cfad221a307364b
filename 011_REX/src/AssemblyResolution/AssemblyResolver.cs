/*
 * Hooks the current AppDomain's AssemblyResolve event and answers each failed load by searching a
 * fixed list of module folders for a file named after the requested assembly. Register must run
 * before a load fails for the handler to be consulted. Each event then calls ResolveAssembly with
 * version 2010 and the executing assembly. ExtraProbePaths is a shared static list that callers
 * can fill to add folders; they are searched after the built-in folders but before the Shared
 * subfolders.
 */
namespace AssemblyResolution
{
    using Autodesk.REX.Common;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;

    internal class AssemblyResolver
    {
        public static List<string> ExtraProbePaths = new List<string>();

        public static void Register()
        {
            AppDomain currentDomain = AppDomain.CurrentDomain;
            // Each call to Register adds another subscription to the event.
            currentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolver.OnAssemblyResolve);
        }

        public static Assembly ResolveAssembly(object sender, ResolveEventArgs args, string version, Assembly assembly)
        {
            REXEnvironment environment = new REXEnvironment(version);
            string path = environment.GetPath(REXEnvironment.PathType.MODULE);
            // If the module folder is missing, nothing is probed and null is returned.
            if (Directory.Exists(path))
            {
                // A request for the passed assembly itself is answered with that assembly
                // directly, without touching the disk.
                if (args.Name == assembly.GetName().FullName)
                {
                    return assembly;
                }
                string[] extensions = new string[] { ".dll", ".exe" };
                // Probe order starts with the four Shared module folders, then Assemblies and
                // AssemblyCache under the module folder, then the passed assembly's own folder.
                List<string> list = new List<string> {
                    environment.GetModulePath(REXEnvironment.PathType.MODULE, "Shared"),
                    environment.GetModulePath(REXEnvironment.PathType.MODULE, "Shared.ASD"),
                    environment.GetModulePath(REXEnvironment.PathType.MODULE, "Shared.Robot"),
                    environment.GetModulePath(REXEnvironment.PathType.MODULE, "Shared.Revit"),
                    Path.Combine(path, "Assemblies"),
                    Path.Combine(path, "AssemblyCache"),
                    Path.GetDirectoryName(assembly.Location)
                };
                list.AddRange((IEnumerable<string>)ExtraProbePaths);
                // Only direct subfolders of Shared are added, and GetDirectories throws if that
                // folder does not exist.
                list.AddRange(Directory.GetDirectories(environment.GetModulePath(REXEnvironment.PathType.MODULE, "Shared")));
                list.Add(environment.GetPath(REXEnvironment.PathType.MODULE));
                int comma = args.Name.IndexOf(",");
                string simpleName = (comma >= 0) ? args.Name.Substring(0, comma) : args.Name;
                foreach (string directory in list)
                {
                    foreach (string extension in extensions)
                    {
                        // In each folder .dll is tried before .exe, and the first file that loads
                        // wins.
                        string file = Path.Combine(directory, simpleName + extension);
                        if (File.Exists(file))
                        {
                            try
                            {
                                return Assembly.LoadFrom(file);
                            }
                            catch
                            {
                                // A file that exists but fails to load ends the extension loop for
                                // that folder, so an .exe beside a bad .dll is skipped and the
                                // search moves on to the next folder.
                                break;
                            }
                        }
                    }
                }
            }
            // Returning null tells the runtime that this handler could not resolve the name.
            return null;
        }

        private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Fixes the version at 2010 and uses this assembly as both the self-match and an extra
            // probe folder.
            return ResolveAssembly(sender, args, "2010", Assembly.GetExecutingAssembly());
        }
    }
}
