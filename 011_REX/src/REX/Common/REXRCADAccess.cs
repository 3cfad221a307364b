using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using Autodesk.REX.Common;

namespace REX.Common
{
    /// <summary>
    /// This class give functionality for control RCAD application.
    /// </summary>
    public class REXRCADAccess : IREXExtensionAccess
    {
        object AcadInst = null;
        COMObject COMRCad = new COMObject();
        REXApplication Application = null;
        String RCADArguments = null;
        /// <summary>
        /// Constructor of class REXRCADAccess
        /// </summary>
        /// <param name="App">REXApplication instance</param>
        public REXRCADAccess(REXApplication App)
        {
            Application = App;
        }
        /// <summary>
        /// Method for access extension initialize.
        /// </summary>
        public void Initialize()
        {
        }
        /// <summary>
        /// Method create REXRCADAccess instance (POST REXApplication.Create() method)
        /// </summary>
        /// <returns></returns>
        public bool Create()
        {
            try
            {
                Application.GetExtension();
            }
            catch (Exception ExceptVal)
            {
                Logging.Logger.ConfigureSource("");
                Logging.Logger.LogAtException(Logging.Logger.LogLevel.Fatal, "Error create REXRobotAccess!", ExceptVal);
                return false;
            };
            return true;
        }
        /// <summary>
        /// Method updates only extension (when calculation performed only in extension)
        /// </summary>
        public void Update()
        {
            Application.GetExtension();
        }

        /// <summary>
        /// Method destroy REXRCADAccess instance (PRE REXApplication.Destroy() method)
        /// </summary>
        /// <returns></returns>
        public bool Destroy()
        {
            return true;
        }
        /// <summary>
        /// Method for access extension event handler.
        /// Performed at startup program to transfer events to all extension.
        /// </summary>
        /// <param name="Ev">Event</param>
        /// <returns></returns>
        public bool Event(REXAccess.REXAccessEvent Ev)
        {
            return true;
        }
        /// <summary>
        /// Connect to RCAD application.
        /// Starts new instance of RCAD application; when the first attempt fails,
        /// the application is closed and started again.
        /// </summary>
        /// <param name="Arguments">String with filename and arguments.</param>
        /// <returns>Returns False only when there are some error.</returns>
        public bool Connect(String Arguments)
        {
            // Only connects when neither a COM object nor an AutoCAD instance is held; a second
            // call on a connected instance skips straight to the result check.
            if (!(isConnected))
            {
                global::Automation.ArexApplication CRCADCtrl = new global::Automation.ArexApplication();
                // Arguments are kept even when the existing connection is reused, so this field
                // always holds the last string passed in.
                RCADArguments = Arguments;
                bool exception = false;
                try
                {
                    // An object already set, for example by the RCad or AutoCAD getters from the
                    // "RCadRoot" context entry, is reused rather than started again.
                    if (COMRCad.Object == null)
                    {
                        CRCADCtrl.Language = Application.Context2.Control.Language;
                        COMRCad.Object = CRCADCtrl.ConnectWithArgs("RCad1", Arguments);
                    }
                    // Both getters are read only to invoke "GetRcad" and "GetAutoCAD" on the
                    // connection; a throw from either counts as a failed first attempt and
                    // triggers the retry below.
                    object RCadObject = RCad;
                    object AutoCADObject = AutoCAD;
                }
                catch (Exception)
                {
                    exception = true;
                }

                if (exception)
                {
                    // The "RCad1" registration is dropped before reconnecting so the second
                    // attempt starts a fresh instance instead of reattaching to the one that
                    // failed.
                    CRCADCtrl.UnRegisterObject("RCad1");
                    CRCADCtrl.Language = Application.Context2.Control.Language;
                    // The retry is not guarded; an exception here propagates to the caller instead
                    // of producing a false result.
                    COMRCad.Object = CRCADCtrl.ConnectWithArgs("RCad1", Arguments);
                }

            }
            // True as soon as a COM object is held, whether it came from the first attempt or the
            // retry.
            return ((COMRCad.Object != null));
        }

        /// <summary>
        /// Connect external started RCAD application
        /// </summary>
        /// <param name="RCADType">RCAD type (rbcs, rbcx, rbcr)</param>
        /// <param name="Template">Filename template or empty string</param>
        /// <param name="RCADVer">RCAD version</param>
        /// <returns></returns>
        public bool Connect(String RCADType, String Template, String RCADVer)
        {
            return Connect(RCADType, Template, RCADVer, false);
        }

        /// <summary>
        /// Find RCAD Template path
        /// </summary>
        /// <param name="RCADVersionNames">RCAD version</param>
        /// <returns>Template path</returns>
        public String FindRCADTemplatePath(List<String> RCADVersionNames)
        {
            String Path = "";
            // Versions are tried in list order and the first one whose registered PATHCFG
            // directory exists wins; later entries are never read.
            foreach (String Ver in RCADVersionNames)
            {
                RegistryKey LocalMachine = Registry.LocalMachine;
                if (LocalMachine != null)
                {
                    RegistryKey RCADRegDir = LocalMachine.OpenSubKey("SOFTWARE\\Autodesk\\Structural\\ASD\\SELROZO\\" + Ver + "\\Directories");
                    if (RCADRegDir != null)
                    {
                        Path = (String)RCADRegDir.GetValue("PATHCFG");
                        if (Directory.Exists(Path)) return Path;
                    }
                }
            }
            // Null, not the empty start value, when no listed version has an existing template
            // directory.
            return null;
        }

        /// <summary>
        /// Method verify RCAD selected version
        /// </summary>
        /// <param name="Version">Version (returned from current available version)</param>
        /// <returns></returns>
        public bool VerifyRCADVersion(ref String Version, List<String> RCADVersions)
        {
            // The lowered value is overwritten when a match is found, so the caller receives the
            // list entry as written, not the lowered input.
            Version = Version.ToLower();
            foreach (String Ver in RCADVersions)
            {
                // The first listed version whose AutoCAD directory exists is chosen, independent
                // of the incoming Version value.
                String dir = GetCurrentAcadPath(Ver);
                if (Directory.Exists(dir))
                {
                    Version = Ver;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Find registered acad executable application dir
        /// </summary>
        /// <param name="Version">
        /// Version
        /// AcadVersions
        ///  ACAD_AU2010                  "18.0"
        ///  ACAD_AU2009_HF               "17.2"
        ///  ACAD_AU2009                  "17.0"
        /// </param>
        /// <returns>Path to acad dir or null</returns>
        public String GetCurrentAcadPath(String Version)
        {
            RegistryKey CurrentUser = Microsoft.Win32.Registry.CurrentUser;
            if (CurrentUser != null && Version != null)
            {
                // A bare major number is widened so it can match the dotted key names, e.g. "18"
                // becomes "18.0".
                if (Version.IndexOf('.') == -1)
                    Version = Version + ".0";

                RegistryKey regAc = CurrentUser.OpenSubKey("SOFTWARE\\Autodesk\\AutoCAD");
                String FoundKeyVersion = Version;
                String FoundKeyName = "";

                if (regAc != null)
                {
                    string[] subkeyNames = regAc.GetSubKeyNames();
                    if (subkeyNames != null)
                    {
                        foreach (String s in subkeyNames)
                        {
                            // Only digits and dots are kept from the subkey name, e.g. "R18.0"
                            // gives "18.0".
                            String KeyVersion = System.Text.RegularExpressions.Regex.Replace(s, "[^0-9.]+", "");
                            // A substring match, so "18.0" also matches "18.01"; of the matches,
                            // the highest version at or above the requested one is kept.
                            if (KeyVersion.IndexOf(Version) > -1)
                            {
                                // System.Version throws on a string that is not a valid version,
                                // such as one that is empty or has more than four parts.
                                System.Version T1 = new System.Version(KeyVersion);
                                System.Version T2 = new System.Version(FoundKeyVersion);
                                if (T1 >= T2)
                                {
                                    FoundKeyName = s;
                                    FoundKeyVersion = KeyVersion;
                                }
                            }
                        };
                    }
                    else return null;
                }
                else return null;

                // No subkey contained the requested version.
                if (String.IsNullOrEmpty(FoundKeyName)) return null;
                regAc = CurrentUser.OpenSubKey("SOFTWARE\\Autodesk\\AutoCAD\\" + FoundKeyName);
                if (regAc != null)
                {
                    // CurVer names the release subkey under the chosen version key; that same name
                    // is then looked up under HKLM for the install location.
                    String CurVer = (String)regAc.GetValue("CurVer");
                    if (CurVer != null)
                    {
                        RegistryKey AcadLocation = CurrentUser.OpenSubKey("SOFTWARE\\Autodesk\\AutoCAD\\" + FoundKeyName + "\\" + CurVer);
                        if (AcadLocation != null)
                        {
                            String AcadDir0 = (String)regAc.GetValue("CurVer");
                            if (AcadDir0 != null)
                            {
                                RegistryKey regAuto = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Autodesk\\AutoCAD\\" + FoundKeyName + "\\" + AcadDir0);
                                if (regAuto != null)
                                {
                                    String AcadDir = (String)((regAuto as RegistryKey).GetValue("AcadLocation"));
                                    // A trailing backslash is added so callers can append file
                                    // names directly, e.g. RCADPath + "Acad.exe".
                                    if (!String.IsNullOrEmpty(AcadDir) && AcadDir.Length > 1 && !AcadDir.EndsWith("\\")) AcadDir = AcadDir + "\\";
                                    return AcadDir;
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Connect external started RCAD application
        /// </summary>
        /// <param name="RCADType">RCAD type (rbcs, rbcx, rbcr)</param>
        /// <param name="Template">Filename template or empty string</param>
        /// <param name="RCADVer">RCAD version</param>
        /// <param name="IPC">Allow open rcad application from separated process</param>
        /// <returns></returns>
        public bool Connect(String RCADType, String Template, String RCADVer, bool IPC)
        {
            // A detailing program already running (its root object in the context) is used as it
            // is; its install path is only needed to start one.
            if (!isConnected && Application.ContextProduct2.Objects.ContainsKey("RCadRoot"))
                return RCad != null;
            // Falls back to AutoCAD version 18 when the requested version has no registered
            // install.
            String RCADPath = GetCurrentAcadPath(RCADVer);
            if (String.IsNullOrEmpty(RCADPath))
                RCADPath = GetCurrentAcadPath("18");
            if (String.IsNullOrEmpty(RCADPath)) return false;

            List<String> CommandString = new List<string>();

            // RCADPath ends in a backslash here, so the module file name is appended directly.
            CommandString.Add("/ld \"" + RCADPath + "ASD.arx\"");
            // An empty template adds no /t switch; a null template is not equal to "" and would
            // add one.
            if (Template != "")
                CommandString.Add("/t \"" + Template + "\"");
            CommandString.Add("/p \"AutoCAD Structural Detailing\"");

            String SCmd = String.Join(" ", CommandString.ToArray());

            if (IPC)
            {
                return false;
            }
            else
            {
                // Executable, switches and working directory are joined with tab characters into
                // the single argument string passed to the connect call.
                return Connect(RCADPath + "Acad.exe\t" + SCmd + "\t" + RCADPath);
            }
        }


        /// <summary>
        /// Connect external started RCS RCAD application
        /// </summary>
        /// <returns></returns>
        public bool ConnectRBCS()
        {
            // All three variants pass the same "2010" version and an empty template; the type
            // string is not used in building the command.
            return Connect("rbcs", "", "2010");
        }
        /// <summary>
        /// Connect external started RCX RCAD application
        /// </summary>
        /// <returns></returns>
        public bool ConnectRBCX()
        {
            return Connect("rbcx", "", "2010");
        }
        /// <summary>
        /// Connect external started RCR RCAD application
        /// </summary>
        /// <returns></returns>
        public bool ConnectRBCR()
        {
            return Connect("rbcr", "", "2010");
        }
        /// <summary>
        /// Property for COM object AutoCAD.Application
        /// </summary>
        public object DotAutoCAD
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Property for COM object RCAD.RCadApplication
        /// </summary>
        public object DotRCad
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Property for AutoCAD object
        /// </summary>
        public object DotCad
        {
            get
            {
                if (AcadInst != null) return AcadInst;
                else return null;
            }
        }
        /// <summary>
        /// Property for RCAD object
        /// </summary>
        public object RCad
        {
            get
            {
                // When already connected, the COM wrapper is asked for the RCAD object; otherwise
                // a "RCadRoot" context entry is adopted as the connection first.
                if (isConnected) return COMRCad.Invoke("GetRcad");
                else if (Application.ContextProduct2.Objects.ContainsKey("RCadRoot"))
                {
                    // Storing the root object here makes isConnected true, so later calls take the
                    // first branch.
                    COMRCad.Object = Application.ContextProduct2.Objects["RCadRoot"];
                    return COMRCad.Invoke("GetRcad");
                }
                else if (Application.ContextProduct2.Objects.ContainsKey("RCad")) return Application.ContextProduct2.Objects["RCad"];
                else return null;
            }
        }
        /// <summary>
        /// Property for AutoCAD object
        /// </summary>
        public object AutoCAD
        {
            get
            {
                if (isConnected) return COMRCad.Invoke("GetAutoCAD");
                else if (Application.ContextProduct2.Objects.ContainsKey("RCadRoot"))
                {
                    COMRCad.Object = Application.ContextProduct2.Objects["RCadRoot"];
                    return COMRCad.Invoke("GetAutoCAD");
                }
                else if (Application.ContextProduct2.Objects.ContainsKey("RCadACad")) return Application.ContextProduct2.Objects["RCadACad"];
                else return null;
            }
        }
        /// <summary>
        /// Counts as connected when either the COM object or the AutoCAD instance is set.
        /// </summary>
        bool isConnected { get { return ((COMRCad != null && COMRCad.Object != null) || AcadInst != null); } }
    }
}
