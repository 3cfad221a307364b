/*
 * Locates and inspects REX extension modules. Most helpers build a fresh REXEnvironment and ask it
 * for a named module's library, module, local or root folder. From that folder they read
 * resources, icons or file versions, or load the module's application type. The two Check methods
 * work on an already loaded application, comparing versions and context settings with the host,
 * and can show a localized message box when a check fails. The only shared state they touch is the
 * assembly resolver's probe path list.
 */
namespace App.Environment {
    using Autodesk.REX.Common;
    using REX.Common;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;
    using RexMessageKeys;
    using VersionFormatting;

    internal static class RexHelper {

        /// <summary>
        /// Loads &lt;a&gt;.Resources.dll from the module's library folder and reads key c from the
        /// resource set REX.&lt;a&gt;.&lt;b&gt;.&lt;culture&gt;, taking the culture from the
        /// environment. If the assembly is missing or cannot be loaded, or the lookup throws, the
        /// exception is swallowed and the empty string is returned. A key absent from the set
        /// yields null from ResourceManager.GetString.
        /// </summary>
        public static string GetResourceString(string a, string b, string c) {
            REXEnvironment rEXEnvironment1 = new REXEnvironment("2010");
            string text1 = rEXEnvironment1.GetModulePath(REXEnvironment.PathType.PATH_LIBRARY, a) + @"\" + a + ".Resources.dll";
            string text2 = "";
            Assembly assembly1 = null;
            try {
                assembly1 = Assembly.LoadFile(text1);
            }
            catch {
            }
            if (assembly1 != null) {
                ResourceManager manager1 = new ResourceManager("REX." + a + "." + b + "." + rEXEnvironment1.GetCultureInfo(), assembly1);
                try {
                    text2 = manager1.GetString(c);
                }
                catch {
                }
                manager1.ReleaseAllResources();
            }
            return text2;
        }

        public static string GetModuleDescription(string a) {
            return GetResourceString(a, "Resources.Strings.Texts", "REX_ModuleDescription");
        }

        public static bool IsModuleOutsideRoot(string a) {
            REXEnvironment rEXEnvironment1 = new REXEnvironment("2010");
            string text1 = rEXEnvironment1.GetPath(REXEnvironment.PathType.PATH_ROOT);
            string text2 = rEXEnvironment1.GetModulePath(REXEnvironment.PathType.PATH_MODULE, a);
            // Case-insensitive substring test. With root C:\REX and module path D:\Ext\Mod\ the
            // root text is not found, so the result is true. An empty root or module path returns
            // false.
            return !string.IsNullOrEmpty(text1) && !string.IsNullOrEmpty(text2) && text2.ToLower().IndexOf(text1.ToLower()) < 0;
        }

        /// <summary>
        /// Search order is Extension.ico in the local folder, then in the module folder, then
        /// REX.bmp and then &lt;a&gt;.bmp, each looked for in the local folder before the module
        /// folder. Local paths get a backslash added, while module paths are joined directly, so
        /// the module path is used with whatever separator it comes back with. Returns null when no
        /// file exists.
        /// </summary>
        public static Icon GetModuleIcon(string a) {
            REXEnvironment rEXEnvironment1 = new REXEnvironment("2010");
            string text1 = rEXEnvironment1.GetModulePath(REXEnvironment.PathType.PATH_LOCAL, a) + @"\Extension.ico";
            if (File.Exists(text1)) {
                return new Icon(text1);
            }
            text1 = rEXEnvironment1.GetModulePath(REXEnvironment.PathType.PATH_MODULE, a) + "Extension.ico";
            if (File.Exists(text1)) {
                return new Icon(text1);
            }
            text1 = rEXEnvironment1.GetModulePath(REXEnvironment.PathType.PATH_LOCAL, a) + @"\REX.bmp";
            if (!File.Exists(text1)) {
                text1 = rEXEnvironment1.GetModulePath(REXEnvironment.PathType.PATH_MODULE, a) + "REX.bmp";
            }
            if (!File.Exists(text1)) {
                text1 = rEXEnvironment1.GetModulePath(REXEnvironment.PathType.PATH_LOCAL, a) + @"\" + a + ".bmp";
            }
            if (!File.Exists(text1)) {
                text1 = rEXEnvironment1.GetModulePath(REXEnvironment.PathType.PATH_MODULE, a) + a + ".bmp";
            }
            if (File.Exists(text1)) {
                Bitmap bitmap1 = new Bitmap(text1);
                if (bitmap1 != null) {
                    // Pixels of exactly this colour become transparent before the bitmap is turned
                    // into an icon handle.
                    bitmap1.MakeTransparent(Color.FromArgb(0xd4, 0xd0, 200));
                    return Icon.FromHandle(bitmap1.GetHicon());
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the ProductVersion of &lt;a&gt;.dll in the module folder and returns null when the
        /// file is missing. The Version constructor throws if ProductVersion is not a dotted
        /// numeric string such as 1.2.3.4.
        /// </summary>
        public static Version GetModuleVersion(string a) {
            REXEnvironment rEXEnvironment1 = new REXEnvironment("2010");
            string fileName = rEXEnvironment1.GetModulePath(REXEnvironment.PathType.PATH_MODULE, a) + a + ".dll";
            Version version1 = null;
            if (File.Exists(fileName)) {
                FileVersionInfo versionInfo1 = FileVersionInfo.GetVersionInfo(fileName);
                version1 = new Version(versionInfo1.ProductVersion);
            }
            return version1;
        }

        /// <summary>
        /// Builds the same &lt;module folder&gt;&lt;b&gt;.dll path the other helpers use, but with
        /// an environment supplied by the caller.
        /// </summary>
        public static string GetModuleAssemblyPath(REXEnvironment a, string b) {
            string text1 = a.GetModulePath(REXEnvironment.PathType.PATH_MODULE, b);
            return text1 + b + ".dll";
        }

        public static REXApplicationInstance LoadApplication(string a) {
            // Uses the module name for both the assembly file and the application type name.
            return LoadApplicationInstance(a, a);
        }

        /// <summary>
        /// Loads &lt;a&gt;.dll from the module folder and creates type REX.&lt;b&gt;.Application in
        /// it through LoadExtension. Returns null both when the dll is missing and when
        /// LoadExtension reports failure.
        /// </summary>
        public static REXApplicationInstance LoadApplicationInstance(string a, string b) {
            REXEnvironment rEXEnvironment1 = new REXEnvironment("2010");
            string text1 = rEXEnvironment1.GetModulePath(REXEnvironment.PathType.PATH_MODULE, a);
            string text2 = text1 + a + ".dll";
            if (File.Exists(text2)) {
                // The Contains check stops repeated loads of one module from adding its folder
                // twice. The folder stays registered even if the load then fails.
                if(!AssemblyResolution.AssemblyResolver.ExtraProbePaths.Contains(text1)) {
                    AssemblyResolution.AssemblyResolver.ExtraProbePaths.Add(text1);
                }
                REXApplicationInstance rEXApplicationInstance1 = new REXApplicationInstance();
                if (rEXApplicationInstance1.LoadExtension(text2, "REX." + b + ".Application")) {
                    return rEXApplicationInstance1;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Compares the application's referenced REX libraries, and the engine's System and
        /// Preferences assemblies, against minimum versions the application reports. Full names of
        /// assemblies that fall short are added to validationDetail when it is not null. An
        /// application assembly with no references passes at once.
        /// </summary>
        public static bool CheckReferenceVersions(REXApplication rexApp, REXContext rexContext, ref List<string> validationDetail, bool showMessage) {
            AssemblyName[] assemblyNames = rexApp.GetType().Assembly.GetReferencedAssemblies();
            if (assemblyNames != null && assemblyNames.Length > 0) {
                Version version1 = new Version(rexApp.GetVersion(REXVersionType.REX_VERSION_CONTROLS));
                Version version2 = new Version(rexApp.GetVersion(REXVersionType.REX_VERSION_MATH));
                Version version3 = new Version(rexApp.GetVersion(REXVersionType.REX_VERSION_TOOLS));
                Version version4 = new Version(rexApp.GetVersion(REXVersionType.REX_VERSION_RELEASE));
                bool b = true;
                string text;
                foreach (AssemblyName assemblyName2 in assemblyNames) {
                    text = assemblyName2.Name.ToLower();
                    // CONTROLS, MATH and TOOLS name the application's first three version slots,
                    // the common, controls and math versions, so each library meets its own
                    // minimum.
                    if (text.Contains("autodesk.rex.common") && assemblyName2.Version < version1) {
                        if (validationDetail != null) {
                            validationDetail.Add(assemblyName2.FullName);
                        }
                        b = false;
                        // The reference scan stops at the first failure, but the System and
                        // Preferences checks below still run and may add more entries.
                        break;
                    }
                    if (text.Contains("autodesk.rex.controls") && assemblyName2.Version < version2) {
                        if (validationDetail != null) {
                            validationDetail.Add(assemblyName2.FullName);
                        }
                        b = false;
                        break;
                    }
                    if (text.Contains("autodesk.rex.math") && assemblyName2.Version < version3) {
                        if (validationDetail != null) {
                            validationDetail.Add(assemblyName2.FullName);
                        }
                        b = false;
                        break;
                    }
                }
                // Both engine assemblies are held to the RELEASE version, whatever the result of
                // the library loop.
                if (rexContext.Engine.System.GetType().Assembly.GetName().Version < version4) {
                    if (validationDetail != null) {
                        validationDetail.Add(rexContext.Engine.System.GetType().Assembly.GetName().FullName);
                    }
                    b = false;
                }
                if (rexContext.Engine.Preferences.GetType().Assembly.GetName().Version < version4) {
                    if (validationDetail != null) {
                        validationDetail.Add(rexContext.Engine.Preferences.GetType().Assembly.GetName().FullName);
                    }
                    b = false;
                }
                // The message appears only when requested and when a check failed. A missing
                // REX_VersionInfo text skips it without notice.
                if (showMessage && !b) {
                    string text3 = rexApp.GetText("REX_VersionInfo");
                    if (text3 != null) {
                        // %vern receives the installation version and %verc the application
                        // assembly's formatted version. Literal backslash-n sequences in the text
                        // become real line breaks.
                        text3 = text3.Replace("%vern", rexApp.GetVersion(REXVersionType.REX_VERSION_INSTALLATION));
                        text3 = text3.Replace("%verc", VersionText.FormatVersionParts(rexApp.GetType().Assembly.GetName().Version, true));
                        text3 = text3.Replace("\\n", "\n");
                        MessageBox.Show(rexContext.Control.Parent, text3, rexApp.GetText("REX_ModuleDescription"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                return b;
            }
            return true;
        }

        /// <summary>
        /// Looks up the settings entry for the host product's type name, and no entry counts as
        /// supported. An entry marked unsupported fails outright; otherwise MinVersion is compared
        /// only when it is non-empty and the product reports a version. For example, MinVersion 3.0
        /// against product 2.5 fails with b2 set, which picks the bad-version message instead of
        /// the not-supported one.
        /// </summary>
        public static bool CheckContextSupport(REXApplication rexApp, REXContext rexContext, bool showMessage) {
            bool b = true;
            bool b2 = false;
            REXExtensionSettingsContext rEXExtensionSettingsContext1 = rexApp.GetExtension().GetSettings().FindContext(rexContext.Product.Type.ToString());
            if (rEXExtensionSettingsContext1 != null) {
                if (!rEXExtensionSettingsContext1.Supported) {
                    b = false;
                } else if (rEXExtensionSettingsContext1.MinVersion != "" && rexContext.Product.Version != null) {
                    Version version1 = new Version(rEXExtensionSettingsContext1.MinVersion);
                    if (version1 > rexContext.Product.Version) {
                        b = false;
                        b2 = true;
                    }
                }
            } else {
                b = true;
            }
            if (showMessage && !b) {
                if (b2) {
                    string text1 = RexMessages.GetText(rexApp.GetExtension().System.SystemBase, "REXMainContextBadVersion");
                    if (text1 != null) {
                        // %verp receives the required minimum from the settings, and %vere
                        // receives the product's actual version.
                        text1 = text1.Replace("%verp", rEXExtensionSettingsContext1.MinVersion);
                        text1 = text1.Replace("%vere", VersionText.FormatVersionParts(rexContext.Product.Version, true));
                        text1 = text1.Replace("\\n", "\n");
                        MessageBox.Show(rexContext.Control.Parent, text1, rexApp.GetText("REX_ModuleDescription"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                } else {
                    string text2 = RexMessages.GetText(rexApp.GetExtension().System.SystemBase, "REXMainContextNotSupported");
                    if (text2 != null) {
                        text2 = text2.Replace("\\n", "\n");
                        MessageBox.Show(rexContext.Control.Parent, text2, rexApp.GetText("REX_ModuleDescription"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            return b;
        }

        /// <summary>
        /// True when alpha matches exactly and each of R, G and B is within 5 of the other colour.
        /// For example, R 200 matches 204 but not 206.
        /// </summary>
        private static bool IsSimilarColor(Color a, Color b) {
            int num = 5;
            if (a.A == b.A && a.R >= b.R - num && a.R <= b.R + num && a.G >= b.G - num && a.G <= b.G + num && a.B >= b.B - num && a.B <= b.B + num) {
                return true;
            }
            return false;
        }
    }
}
