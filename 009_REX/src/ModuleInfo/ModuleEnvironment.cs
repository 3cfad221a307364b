/*
 * Locates and reads files belonging to a named REX module: resource strings, icon, DLL version and
 * path, and it also loads the module's application class. Each lookup builds a REXEnvironment and
 * derives folders from its CONTENT, IMAGE, MODULE and HOME paths. MODULE paths are joined directly
 * to file names, so they are expected to end in a separator. The two Check methods compare the
 * running add-in against minimum versions and product settings. They optionally show a message box
 * and return whether it may proceed.
 */
using Autodesk.REX.Common;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Diagnostics;
using System.Collections.Generic;
using System.Reflection;
using System;

namespace ModuleInfo
{
	internal static class ModuleEnvironment
	{
		/// <summary>
		/// Ressource Text lesen
		/// </summary>
		public static string LoadModuleString(string _strModuleName, string _strResource, string _strID)
		{
			// The resource assembly is looked for in the module's content folder as
			// "<module>.Resources.dll". A missing or unloadable file leaves assembly null, and the
			// method returns "".
			REXEnvironment env = new REXEnvironment("2010");
			// Datei suchen, in der die Ressource standarteinbettungsmaessig auffindbar sein musste
			string strResourceFile = env.GetModulePath(REXEnvironment.PathType.CONTENT, _strModuleName) + "\\" + _strModuleName + ".Resources.dll";

			// nur wenn Datei vorhanden ist, muss die Datei mit den Ressourcen untersucht werden
			string strText = "";
			Assembly assembly = null;
			try
			{
				assembly = Assembly.LoadFile(strResourceFile);
			}
			catch
			{ }
			if(assembly != null)
			{
				// The manifest base name joins "REX", the module name, the resource name and the
				// environment's culture with dots. For example, module "Beam" with the description
				// call gives "REX.Beam.Resources.Strings.Texts.<culture>".
				ResourceManager resManager = new ResourceManager("REX."+_strModuleName+"."+_strResource+"."+env.GetCultureInfo(), assembly);
				try
				{
					// A missing resource set throws and is swallowed, leaving "". A resource set
					// without the ID makes GetString return null, which is passed back to the
					// caller.
					strText = resManager.GetString(_strID);
				}
				catch
				{}
				// Ressourcendatei wieder schliessen
				resManager.ReleaseAllResources();
			}

			// Text zurueckgeben
			return strText;
		}

		public static string GetModuleDescription(string _strModuleName)
		{
			return LoadModuleString(_strModuleName, "Resources.Strings.Texts", "REX_ModuleDescription");
		}

		/// <summary>
		/// installation check
		/// </summary>
		public static bool IsOutsideRexPath(string _strModuleName)
		{
			REXEnvironment env = new REXEnvironment("2010");
			string strHomePath = env.GetPath(REXEnvironment.PathType.HOME);
			string strModulePath = env.GetModulePath(REXEnvironment.PathType.MODULE, _strModuleName);
			// A case-insensitive substring test: a module under "D:\Ext\Beam\" with home "C:\REX\"
			// gives true. If either path is null or empty, the result is false.
			if(!string.IsNullOrEmpty(strHomePath) && !string.IsNullOrEmpty(strModulePath) && strModulePath.ToLower().IndexOf(strHomePath.ToLower()) < 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Icon finde
		/// </summary>
		public static Icon GetModuleIcon(string _strModuleName)
		{
			REXEnvironment env = new REXEnvironment("2010");
			
			// Search order is Extension.ico in the image folder, then in the module folder.
			// Failing both, REX.bmp and then "<module>.bmp" are tried, each in the image folder
			// before the module folder. The first .ico found is returned directly.
			string strFilePath = env.GetModulePath(REXEnvironment.PathType.IMAGE, _strModuleName) + "\\Extension.ico";
			if(File.Exists(strFilePath))
			{
				return new Icon(strFilePath);
			}

			strFilePath = env.GetModulePath(REXEnvironment.PathType.MODULE, _strModuleName) + "Extension.ico";
			if(File.Exists(strFilePath))
			{
				return new Icon(strFilePath);
			}

			strFilePath = env.GetModulePath(REXEnvironment.PathType.IMAGE, _strModuleName) + "\\REX.bmp";
			if(!File.Exists(strFilePath))
			{
				strFilePath = env.GetModulePath(REXEnvironment.PathType.MODULE, _strModuleName) + "REX.bmp";
			}
			if(!File.Exists(strFilePath))
			{
				strFilePath = env.GetModulePath(REXEnvironment.PathType.IMAGE, _strModuleName) + "\\" +_strModuleName + ".bmp";
			}
			if(!File.Exists(strFilePath))
			{
				strFilePath = env.GetModulePath(REXEnvironment.PathType.MODULE, _strModuleName) + _strModuleName + ".bmp";
			}
			// Only the final candidate of the bitmap chain is tested here, since each earlier step
			// replaces the path only when its file is missing.
			if(File.Exists(strFilePath))
			{
				Bitmap bitmap = new Bitmap(strFilePath);
				if(bitmap != null)
				{
					// Pixels of exactly RGB 212,208,200 become transparent before the bitmap is
					// turned into an icon.
					bitmap.MakeTransparent(Color.FromArgb(212, 208, 200));
					IntPtr handle = bitmap.GetHicon();
					return Icon.FromHandle(handle);
				}
			}
			return null;
		}

		/// <summary>
		/// Version Add-In-DLL zurueckgeben
		/// </summary>
		public static Version GetModuleVersion(string _strModuleName)
		{
			REXEnvironment env = new REXEnvironment("2010");

			string strDLLPath = env.GetModulePath(REXEnvironment.PathType.MODULE, _strModuleName) + _strModuleName + ".dll";

			Version ver = null;
			// Returns null when the DLL is absent. Otherwise the version comes from the file's
			// ProductVersion string, which System.Version must be able to parse.
			if(File.Exists(strDLLPath))
			{
				FileVersionInfo version = FileVersionInfo.GetVersionInfo(strDLLPath);
				ver = new Version(version.ProductVersion);
			}
			return ver;
		}

		/// <summary>
		/// DLL-Dateinamen zurueckgeben
		/// </summary>
		public static string GetModuleDllPath(REXEnvironment _env, string _strModuleName)
		{
			string strFilePath = _env.GetModulePath(REXEnvironment.PathType.MODULE, _strModuleName);
			// Same path rule as the other lookups: the MODULE path plus "<module>.dll", with no
			// separator inserted.
			return strFilePath + _strModuleName + ".dll";
		}

		/// <summary>
		/// Anwendung aktivieren (standard Namen-Konvention)
		/// </summary>
		public static REXApplicationInstance CreateApplicationInstance(string _strModuleName)
		{
			// Uses the module name as the application name, so the loaded type is
			// "REX.<module>.Application".
			return CreateNamedApplicationInstance(_strModuleName, _strModuleName);
		}

		/// <summary>
		/// Anwendung aktivieren
		/// </summary>
		public static REXApplicationInstance CreateNamedApplicationInstance(string _strModuleName, string _strApplicationName)
		{
			REXEnvironment env = new REXEnvironment("2010");
			string strAssemblyFolder = env.GetModulePath(REXEnvironment.PathType.MODULE, _strModuleName);
			string strAssemblyName = strAssemblyFolder + _strModuleName + ".dll";
			if(File.Exists(strAssemblyName))
			{
				// Assembly-Filter setzen
				if(!AssemblyResolution.ExtensionRegistry.ExtraSearchPaths.Contains(strAssemblyFolder))
				{
					AssemblyResolution.ExtensionRegistry.ExtraSearchPaths.Add(strAssemblyFolder);
				}

				// Anwendung starten
				REXApplicationInstance appInst = new REXApplicationInstance();

				// Returns null both when the DLL file is missing and when LoadExtension reports
				// failure.
				if(appInst.LoadExtension(strAssemblyName, "REX." + _strApplicationName + ".Application"))
				{
					return appInst;
				}
				return null;
			}
			return null;
		}

		/// <summary>
		/// Installations-Versions-Check
		/// </summary>
		public static bool CheckReferencedVersions(REX.Common.REXApplication app, REXContext context, ref List<string> invalidAssemblies, bool _bShowInfo)
		{
			// The app's own referenced assemblies are checked against the minimum versions the app
			// reports. If there are no references, every check is skipped and true is returned.
			AssemblyName[] references = app.GetType().Assembly.GetReferencedAssemblies();
			if((references != null) && (references.Length > 0))
			{
				System.Version versionRexCommon = new Version(app.GetVersion(REXVersionType.REXCOMMON));
				System.Version versionRexControls = new Version(app.GetVersion(REXVersionType.REXCONTROLS));
				System.Version versionRexMath = new Version(app.GetVersion(REXVersionType.REXMATH));
				System.Version versionREX = new Version(app.GetVersion(REXVersionType.REX));

				bool blnVersionValid = true;
				// Names match by lowercase substring. The first reference below its minimum is
				// recorded and ends the loop, so at most one reference is added from this loop.
				foreach (AssemblyName assemblyName in references)
				{
					string lcName = assemblyName.Name.ToLower();
					if((lcName.Contains("autodesk.rex.common") && (assemblyName.Version < versionRexCommon)))
					{
						if(invalidAssemblies != null)
						{
							invalidAssemblies.Add(assemblyName.FullName);
						}
						blnVersionValid = false;
						break;
					}
					if((lcName.Contains("autodesk.rex.controls") && (assemblyName.Version < versionRexControls)))
					{
						if(invalidAssemblies != null)
						{
							invalidAssemblies.Add(assemblyName.FullName);
						}
						blnVersionValid = false;
						break;
					}
					if((lcName.Contains("autodesk.rex.math") && (assemblyName.Version < versionRexMath)))
					{
						if(invalidAssemblies != null)
						{
							invalidAssemblies.Add(assemblyName.FullName);
						}
						blnVersionValid = false;
						break;
					}
				}

				// haupt rex.dll
				if(context.Engine.System.GetType().Assembly.GetName().Version < versionREX)
				{
					if(invalidAssemblies != null)
					{
						invalidAssemblies.Add(context.Engine.System.GetType().Assembly.GetName().FullName);
					}
					blnVersionValid = false;
				}

				// PreferencesConnect.dll
				if(context.Engine.Preferences.GetType().Assembly.GetName().Version < versionREX)
				{
					if(invalidAssemblies != null)
					{
						invalidAssemblies.Add(context.Engine.Preferences.GetType().Assembly.GetName().FullName);
					}
					blnVersionValid = false;
				}

				// Wenn nicht kompatibel, Box zeigen.
				if(_bShowInfo && !blnVersionValid)
				{       
					// %vern gets the product name version and %verc the app assembly version, and
					// literal "\n" sequences become line breaks. Without the text no box is shown,
					// but false is still returned.
					string explanationMessage = app.GetText("REX_VersionInfo");

					if (explanationMessage != null)
					{
						explanationMessage = explanationMessage.Replace("%vern", app.GetVersion(REXVersionType.NAME));
						explanationMessage = explanationMessage.Replace("%verc", VersionFormatting.VersionText.FormatVersionParts(app.GetType().Assembly.GetName().Version, true));
						explanationMessage = explanationMessage.Replace("\\n", "\n");
						MessageBox.Show(context.Control.Parent, explanationMessage, app.GetText("REX_ModuleDescription"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
				return blnVersionValid;
			}
			return true;
		}

		/// <summary>
		/// Unterstuetzte?
		/// </summary>
		public static bool CheckSupportedContext(REX.Common.REXApplication app, REXContext context, bool _bShowInfo)
		{
			// Unterstuetzungskonfiguration zurueckgeben
			bool blnInSupport = true;

			bool bTooManyVer = false;
			// Settings are looked up under the product type's string name. No entry counts as
			// supported. An entry marked unsupported, or one whose MinVersion is above a known
			// product version, does not.
			REX.Common.REXExtensionSettingsContext proSettingsContext = app.GetExtension().GetSettings().FindContext(context.Product.Type.ToString());
			if(proSettingsContext != null) 
			{
				if(!proSettingsContext.Supported)
				{
					blnInSupport = false;
				}
				else
				{
					// Mindestversion ist konfiguriert
					// wird unabhaengig von _bShowInfo geprueft 
					if(proSettingsContext.MinVersion != "" && context.Product.Version != null)
					{
						// Konfigurierte Version aus prodConfig holen
						System.Version vMin = new Version(proSettingsContext.MinVersion);
						// Example: MinVersion "2.1" against product 2.0 makes vMin greater, so the
						// context is unsupported and gets the version-specific message.
						if(vMin > context.Product.Version)
						{
							blnInSupport = false;
							bTooManyVer = true;
						}
					}
				}
			}
			else
			{
				// wenn keine Konfiguration gefunden wird, aber das Addin laeuft,
				// heisst es, dass die Option REX_IfSupported deaktiviert ist
				blnInSupport = true;
			}

			// Informationen aufs Formular zeigen
			if(_bShowInfo && !blnInSupport)
			{
				// bTooManyVer chooses between the minimum-version message, with %verp and %vere
				// filled in, and the general not-supported message.
				if(bTooManyVer)
				{
					string strMsg = Localization.MessageCatalog.Localize(app.GetExtension().System.SystemBase, "REXMainContextBadVersion");
					if (strMsg != null)
					{
						strMsg = strMsg.Replace("%verp", proSettingsContext.MinVersion);
						strMsg = strMsg.Replace("%vere", VersionFormatting.VersionText.FormatVersionParts(context.Product.Version, true));
						strMsg = strMsg.Replace("\\n", "\n");
						MessageBox.Show(context.Control.Parent, strMsg, app.GetText("REX_ModuleDescription"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
				else
				{
					string strMsg = Localization.MessageCatalog.Localize(app.GetExtension().System.SystemBase, "REXMainContextNotSupported");
					if (strMsg != null)
					{
						strMsg = strMsg.Replace("\\n", "\n");
						MessageBox.Show(context.Control.Parent, strMsg, app.GetText("REX_ModuleDescription"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
			}

			return blnInSupport;
		}

		private static bool IsSimilarColor(Color first, Color second)
		{
			// Colours are similar when alpha matches exactly and each of R, G and B differs by at
			// most 5. For example, 212,208,200 and 216,204,200 match, but 218,208,200 and
			// 212,208,200 do not.
			int t = 5;
			if (first.A == second.A &&
				first.R >= second.R - t && first.R <= second.R + t &&
				first.G >= second.G - t && first.G <= second.G + t &&
				first.B >= second.B - t && first.B <= second.B + t)
			{
				return true;
			}
			return false;
		}
	}
}
