/*
 * Installs a handler on the current AppDomain's AssemblyResolve event that looks for an unresolved
 * assembly by its simple name in a fixed list of folders under the REX main path. The handler
 * returns the executing assembly when that is what is asked for. Otherwise it probes each folder
 * for the name with .dll and then .exe, and loads the first file found. ExtraSearchPaths is static
 * state read at every resolve, so entries added later still take part.
 */
namespace AssemblyResolving
{
    using Autodesk.REX.Common;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;

    internal class AssemblyResolver
    {
        /// <summary>
        /// Probed after the fixed folders and the executing assembly's own folder, and ahead of the
        /// Shared subfolders and the main path.
        /// </summary>
        public static List<string> ExtraSearchPaths;

        static AssemblyResolver()
        {
            ExtraSearchPaths = new List<string>();
        }

        public static void RegisterResolver()
        {
            AppDomain currentDomain = AppDomain.CurrentDomain;
            currentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolver.OnAssemblyResolve);
        }

        public static Assembly ResolveAssembly(object sender, ResolveEventArgs args, string modRevit, Assembly executingAssembly)
        {
            REXEnvironment environment = new REXEnvironment(modRevit);
            string path = environment.GetPath(REXEnvironment.PathType.Main);
            // Without the main folder nothing is probed, and returning null lets the load fail as
            // usual.
            if (Directory.Exists(path))
            {
                if (args.Name == executingAssembly.GetName().FullName)
                {
                    return executingAssembly;
                }
                List<string> searchPaths = new List<string>();
                string[] extensions = new string[] { ".dll", ".exe" };
                searchPaths.Add(environment.GetModulePath(REXEnvironment.PathType.Main, "Shared"));
                searchPaths.Add(environment.GetModulePath(REXEnvironment.PathType.Main, "Shared.ASD"));
                searchPaths.Add(environment.GetModulePath(REXEnvironment.PathType.Main, "Shared.Robot"));
                searchPaths.Add(environment.GetModulePath(REXEnvironment.PathType.Main, "Shared.Revit"));
                searchPaths.Add(Path.Combine(path, "Assemblies"));
                searchPaths.Add(Path.Combine(path, "AssemblyCache"));
                searchPaths.Add(Path.GetDirectoryName(executingAssembly.Location));
                searchPaths.AddRange(ExtraSearchPaths);
                searchPaths.AddRange(Directory.GetDirectories(environment.GetModulePath(REXEnvironment.PathType.Main, "Shared")));
                searchPaths.Add(environment.GetPath(REXEnvironment.PathType.Main));
                int commaIndex = args.Name.IndexOf(",");
                string simpleName = (commaIndex >= 0) ? args.Name.Substring(0, commaIndex) : args.Name;
                foreach (string directory in searchPaths)
                {
                    foreach (string extension in extensions)
                    {
                        string fileName = simpleName + extension;
                        string filePath = Path.Combine(directory, fileName);
                        if (File.Exists(filePath))
                        {
                            try
                            {
                                // The first match in list order wins, so earlier folders take
                                // precedence.
                                return Assembly.LoadFrom(filePath);
                            }
                            catch
                            {
                                // A load failure ends only the extension loop: the .exe in that
                                // folder is skipped and the search moves to the next folder.
                                break;
                            }
                        }
                    }
                }
            }
            return null;
        }

        private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            return ResolveAssembly(sender, args, "2010", Assembly.GetExecutingAssembly());
        }
    }
}
