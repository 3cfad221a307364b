/*
 * Loads assemblies the runtime could not find by searching the environment's folders.
 * OnAssemblyResolve, once subscribed to the current domain, calls ResolveAssembly with a fixed
 * version and the executing assembly. Nothing is found when the Bin folder is missing.
 */
using Autodesk.REX.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
namespace AssemblyResolution;

internal class ExtensionRegistry
{
	/// <summary>
	/// Read on every resolve; searched after the executing assembly's folder, before the Shared
	/// subfolders.
	/// </summary>
	public static List<string> ExtraSearchPaths = new List<string>();
	public static void RegisterAssemblyResolver()
	{
		AppDomain currentDomain = AppDomain.CurrentDomain;
		currentDomain.AssemblyResolve += new ResolveEventHandler(OnAssemblyResolve);
	}

	public static Assembly ResolveAssembly(object sender, ResolveEventArgs args, string version, Assembly assembly)
	{
		REXEnvironment rEXEnvironment = new REXEnvironment(version);
		string path = rEXEnvironment.GetPath(REXEnvironment.PathType.Bin);
		if (Directory.Exists(path))
		{
			// The given assembly is returned directly, but only once the Bin folder check has
			// passed.
			if (args.Name == assembly.GetName().FullName)
			{
				return assembly;
			}

			string text = "";
			List<string> list = new List<string>();
			string[] array = new string[2] { ".dll", ".exe" };
			list.Add(rEXEnvironment.GetModulePath(REXEnvironment.PathType.Bin, "Shared"));
			list.Add(rEXEnvironment.GetModulePath(REXEnvironment.PathType.Bin, "Shared.ASD"));
			list.Add(rEXEnvironment.GetModulePath(REXEnvironment.PathType.Bin, "Shared.Robot"));
			list.Add(rEXEnvironment.GetModulePath(REXEnvironment.PathType.Bin, "Shared.Revit"));
			list.Add(System.IO.Path.Combine(path, "Assemblies"));
			list.Add(System.IO.Path.Combine(path, "AssemblyCache"));
			list.Add(System.IO.Path.GetDirectoryName(assembly.Location));
			list.AddRange(ExtraSearchPaths);
			list.AddRange(Directory.GetDirectories(rEXEnvironment.GetModulePath(REXEnvironment.PathType.Bin, "Shared")));
			list.Add(rEXEnvironment.GetPath(REXEnvironment.PathType.Bin));
			foreach (string item in list)
			{
				string[] array2 = array;
				foreach (string text2 in array2)
				{
					int commaIndex = args.Name.IndexOf(",");
					string text3 = (commaIndex < 0 ? args.Name : args.Name.Substring(0, commaIndex)) + text2;
					text = System.IO.Path.Combine(item, text3);
					if (!File.Exists(text))
					{
						continue;
					}

					try
					{
						return Assembly.LoadFrom(text);
					}
					catch
					{
						// A file that exists but fails to load skips this folder's .exe candidate
						// and moves on to the next folder.
						break;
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
