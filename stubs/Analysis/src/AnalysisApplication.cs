// Stand-in for the analysis program (not the real program): the application object the parts
// reach through its interop declarations (015). It holds one project and answers the version,
// interactive flag, interface language and quit calls the parts make, and writes out, after a run, the
// state the parts left in it.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using RobotOM;

namespace AnalysisStub
{
    /// <summary>
    /// The application. The parts obtain it from the extension context (product objects) or by
    /// creating it by ProgId, so it carries the ProgId they ask for and a parameterless constructor.
    /// </summary>
    [ProgId("Robot.Application")]
    public class AnalysisApplication : RobotApplication
    {
        readonly AnalysisProject project = new AnalysisProject();
        readonly AnalysisPreferences preferences = new AnalysisPreferences();

        public AnalysisApplication()
        {
            Interactive = 1;
            Current = this;
        }

        /// <summary>The program last started (the start writes its state out after a run).</summary>
        public static AnalysisApplication Current { get; private set; }

        /// <summary>Release of the program; the parts accept 22.8 and later.</summary>
        public string ProgramVersion { get { return "23.0.0.0"; } }

        /// <summary>0 while a caller drives the program without user interaction, 1 otherwise.</summary>
        public int Interactive { get; set; }

        /// <summary>True once Quit has been called.</summary>
        public bool HasQuit { get; private set; }

        public RobotProject Project { get { return project; } }

        public IRobotPreferences Preferences { get { return preferences; } }

        /// <summary>Closes the open project (nothing is written to disk) and ends the program.</summary>
        public void Quit(IRobotQuitOption quit_option)
        {
            project.Close();
            HasQuit = true;
        }

        /// <summary>
        /// Writes the state of the program: the open project's type, its RC code, its components
        /// (calculated or not, steel, reinforcement) and the printout variables.
        /// </summary>
        public void WriteReport(string path)
        {
            List<string> lines = new List<string>
            {
                "Analysis program (stand-in), version " + ProgramVersion + (HasQuit ? ", quit (changes discarded)" : ""),
                "Project: " + project.Type,
                "RC code: " + project.Preferences.GetActiveCode(IRobotCodeType.I_CT_RC_REAL_REINF)
            };
            lines.AddRange(project.Report());
            File.WriteAllLines(path, lines.ToArray());
        }
    }

    /// <summary>Application preferences: the languages in use.</summary>
    public class AnalysisPreferences : IRobotPreferences
    {
        /// <summary>
        /// Windows language id reported for every language kind: the machine's UI language, or
        /// English (1033) where the machine sets none.
        /// </summary>
        public int Language { get; set; } = CultureInfo.CurrentUICulture.LCID == CultureInfo.InvariantCulture.LCID ? 1033 : CultureInfo.CurrentUICulture.LCID;

        public int GetLanguage(IRobotLanguage _lang_type)
        {
            return Language;
        }
    }
}
