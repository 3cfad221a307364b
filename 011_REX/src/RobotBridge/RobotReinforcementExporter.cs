/*
 * Drives a Robot application through its COM object model to build concrete beam, column and
 * footing projects, write their geometry and concrete strength, fill them with reinforcing bars,
 * and test whether an open model still matches given input. The Build*Project methods replace the
 * open project with a new one, set the design code named in settings, pick the active element and
 * write element IDs into page-setup print variables; ReadElementIds and the Contains methods read
 * those variables back to recognise the project later. Build and Verify geometry pairs write and
 * compare dimensions with a 1e-3 tolerance. Bar methods clear an element's reinforcement and add
 * bars, mapping diameters through the parallel REXdiams and ROBOTdiams lists in settings. Most
 * methods switch robotApp.Interactive off while editing and back on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using RobotOM;

using butl;

using bbm;
using bcl;
using bsf;

using REX.Common.Robot;
using REX.Common.Robot.Reinforcement;
using REX.Common.Geometry;
using Materials2;
using RebarEntries;
using UnitValueModel;
using RebarModels;
using Materials;

using SysUl3 = System;

using Autodesk.REX.Common;

namespace RobotBridge
{
    /// <summary>
    /// Holds one application handle and one settings object for its lifetime; every public method
    /// acts on whatever project is currently open in that application, so results depend on the
    /// order in which projects are created or opened.
    /// </summary>
    internal class RobotReinforcementExporter
    {
        #region Fields
        public const double UnitFactor = 1;

        /// <summary>
        /// Every method reaches the current project through this handle, so a project closed or
        /// replaced between calls changes what later calls see.
        /// </summary>
        private RobotApplication robotApp;
        /// <summary>
        /// Supplies the code name, steel names, element IDs, freeze flag and the parallel REXdiams
        /// and ROBOTdiams lists; it is left null by the parameterless constructor.
        /// </summary>
        private RobotReinfSettings settings;
        #endregion

        #region Constructor
        /// <summary>
        /// Creates a new application object and leaves settings null, so methods that read settings
        /// hit a null reference on an instance built this way.
        /// </summary>
        public RobotReinforcementExporter()
        {
            robotApp = new RobotApplication();
        }

        /// <summary>
        /// Keeps the given application and settings for all later calls.
        /// </summary>
        public RobotReinforcementExporter(RobotApplication _RobApplication, RobotReinfSettings _Settings)
        {
            robotApp = _RobApplication;
            settings = _Settings;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Closes the open project, starts an empty concrete-beam project, sets the theoretical
        /// reinforcement code through GetCodeNumber (0 for an unknown name), assigns both steel
        /// names and writes element IDs. Any exception, including a null beam when FindActiveBeam
        /// finds none, returns false; the result of SetRevitVariables is ignored.
        /// </summary>
        public bool BuildBeamProject() // Create reinforced beam
        {
            try
            {
                // Interactive is off while the project is rebuilt and set back to 1 just before
                // returning true.
                robotApp.Interactive = 0;
                // Close precedes New so the new beam project replaces the one that was open.
                robotApp.Project.Close();
                robotApp.Project.New(IRobotProjectType.I_PT_CONCRETE_BEAM);

                robotApp.Project.Preferences.SetActiveCodeNumber(IRobotCodeType.I_CT_RC_THEORETICAL_REINF, GetCodeNumber(settings.ReinfCode));

                // The beam is looked up in the freshly created project; a null result makes the
                // Steel access throw, and the catch returns false.
                RCBeam beam = FindActiveBeam();
                RCSteel steel = (butl.RCSteel)beam.Steel;
                // Both steel grades are set on the element's steel object before IDs are written;
                // the bar methods repeat the same two calls.
                steel.set_SelectedName(IRCSteelType.V_TRANSVERSAL, settings.TranSteelName);
                steel.set_SelectedName(IRCSteelType.V_LONGITUDINAL, settings.LongSteelName);
                // Stamps settings.ElementIDs into the print variables so ReadElementIds and the
                // Contains methods can recognise this project later.
                SetRevitVariables();
                robotApp.Interactive = 1;
                return true;
            }
            catch (SysUl3.Exception exc)
            {
                return false;
            }
        }

        /// <summary>
        /// Same sequence as BuildBeamProject for a concrete-column project, with the column found
        /// by FindActiveColumn.
        /// </summary>
        public bool BuildColumnProject() // Create reinforced column
        {
            try
            {
                robotApp.Interactive = 0;
                robotApp.Project.Close();
                robotApp.Project.New(IRobotProjectType.I_PT_CONCRETE_COLUMN);

                robotApp.Project.Preferences.SetActiveCodeNumber(IRobotCodeType.I_CT_RC_THEORETICAL_REINF, GetCodeNumber(settings.ReinfCode));

                RCColumn column = FindActiveColumn();
                RCSteel steel = (butl.RCSteel)column.Steel;
                steel.set_SelectedName(IRCSteelType.V_TRANSVERSAL, settings.TranSteelName);
                steel.set_SelectedName(IRCSteelType.V_LONGITUDINAL, settings.LongSteelName);
                SetRevitVariables();
                robotApp.Interactive = 1;
                return true;
            }
            catch (SysUl3.Exception exc)
            {
                return false;
            }
        }

        /// <summary>
        /// Same sequence as BuildBeamProject for a concrete-footing project, with the footing found
        /// by FindActiveFoot.
        /// </summary>
        public bool BuildFootProject() // Create reinforced foot
        {
            try
            {
                robotApp.Interactive = 0;
                robotApp.Project.Close();
                robotApp.Project.New(IRobotProjectType.I_PT_CONCRETE_FOOTING);

                robotApp.Project.Preferences.SetActiveCodeNumber(IRobotCodeType.I_CT_RC_THEORETICAL_REINF, GetCodeNumber(settings.ReinfCode));

                RCFoot foot = FindActiveFoot();
                RCSteel steel = (butl.RCSteel)foot.Steel;
                steel.set_SelectedName(IRCSteelType.V_TRANSVERSAL, settings.TranSteelName);
                steel.set_SelectedName(IRCSteelType.V_LONGITUDINAL, settings.LongSteelName);
                SetRevitVariables();
                robotApp.Interactive = 1;
                return true;
            }
            catch (SysUl3.Exception exc)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes RevitObjectID holding the first ID, RevitObjectIDsCount, and indexed
        /// RevitObjectID0 onward. Example: IDs {12, 40} give RevitObjectID=12,
        /// RevitObjectIDsCount=2, RevitObjectID0=12, RevitObjectID1=40. An empty ElementIDs list
        /// throws on index 0 before anything is written, and the catch returns false.
        /// </summary>
        public bool SetRevitVariables() // Write element IDs to final print
        {
            try
            {
                RobotVariableMngr variableMngr = robotApp.Project.PrintEngine.PageSetup.Variables;

                // The unindexed RevitObjectID is the value ReadElementIds falls back to when
                // reading the indexed list fails.
                variableMngr.SetValue("RevitObjectID", settings.ElementIDs[0].ToString());
                variableMngr.SetValue("RevitObjectIDsCount", settings.ElementIDs.Count.ToString());
                for (int i = 0; i < settings.ElementIDs.Count; i++)
                {
                    variableMngr.SetValue("RevitObjectID" + i.ToString(), settings.ElementIDs[i].ToString());
                }
            }
            catch (SysUl3.Exception exc)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the same variables as SetRevitVariables from a caller-supplied list. The count is
        /// written first, so an empty list stores a count of 0, writes no ID variables and still
        /// returns true; indexed variables left from an earlier, longer list stay in place, but
        /// ReadElementIds reads only up to the stored count.
        /// </summary>
        public bool SetElementIdVariables(List<int> ids) // Write REX model element IDs to final print
        {
            try
            {
                RobotVariableMngr variableMngr = robotApp.Project.PrintEngine.PageSetup.Variables;
                variableMngr.SetValue("RevitObjectIDsCount", ids.Count.ToString());
                // The guard keeps ids[0] from throwing on an empty list, which SetRevitVariables
                // does not do.
                if (ids.Count > 0)
                {
                    variableMngr.SetValue("RevitObjectID", ids[0].ToString());

                    for (int i = 0; i < ids.Count; i++)
                    {
                        variableMngr.SetValue("RevitObjectID" + i.ToString(), ids[i].ToString());
                    }
                }
            }
            catch (SysUl3.Exception exc)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True when every ID in settings.ElementIDs appears among the IDs stored in the project;
        /// extra stored IDs are allowed, so this is a subset test, not equality. Example: stored
        /// {5, 7, 9} with current {7, 5} gives true; current {7, 8} gives false at 8. Either list
        /// empty gives false.
        /// </summary>
        public bool ContainsAllElementIds() // Test if the same REX elements created this model
        {
            List<int> exIds = ReadElementIds();
            if (exIds.Count > 0)
            {
                if (settings.ElementIDs.Count > 0)
                {
                    bool same = false;
                    foreach (int crId in settings.ElementIDs)
                    {
                        // same is reset for each current ID, and the inner loop stops at the first
                        // match.
                        same = false;
                        foreach (int exId in exIds)
                        {
                            if (crId == exId)
                            {
                                same = true;
                                break;
                            }
                        }
                        // A single unmatched ID rejects the whole model.
                        if (!same)
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same subset test as ContainsAllElementIds with the current IDs taken from the argument;
        /// there is no try block, so a null list throws once stored IDs exist, and a failure inside
        /// ReadElementIds propagates.
        /// </summary>
        public bool ContainsAllIds(List<int> ids)   // Test if the same REX elements created this model
        {
            List<int> exIds = ReadElementIds();
            if (exIds.Count > 0)
            {
                if (ids.Count > 0)
                {
                    bool same = false;
                    foreach (int crId in ids)
                    {
                        same = false;
                        foreach (int exId in exIds)
                        {
                            if (crId == exId)
                            {
                                same = true;
                                break;
                            }
                        }
                        if (!same)
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reads RevitObjectIDsCount, then that many indexed RevitObjectID variables. Text that
        /// does not parse becomes 0: a bad count gives an empty list, and a bad ID adds 0.
        /// Duplicates are kept as read.
        /// </summary>
        public List<int> ReadElementIds() // Read element IDs
        {
            List<int> ids = new List<int>();
            // Obtained outside the try, so a failure to reach the print engine propagates to the
            // caller.
            RobotVariableMngr variableMngr = robotApp.Project.PrintEngine.PageSetup.Variables;

            string crIdS = "";
            int crId = 0;

            int idCount = 0;
            try
            {
                string countS = "";
                countS = variableMngr.GetValue("RevitObjectIDsCount");
                // TryParse leaves idCount at 0 on failure, so the loop below does not run.
                int.TryParse(countS, out idCount);
                for (int i = 0; i < idCount; i++)
                {
                    crIdS = variableMngr.GetValue("RevitObjectID" + i.ToString());
                    // TryParse overwrites crId on every call, setting it to 0 on failure, so a
                    // value from the previous iteration never carries over.
                    int.TryParse(crIdS, out crId);
                    ids.Add(crId);
                }
            }
            catch (SysUl3.Exception exc)
            {
                // Temporary added for the compatibility reasons
                try
                {
                    // Fallback when the indexed variables cannot be read: the single RevitObjectID
                    // becomes a one-element list. Clear runs only after this GetValue succeeds, so
                    // if it throws too, the IDs the loop had already read are returned.
                    crIdS = variableMngr.GetValue("RevitObjectID");
                    int.TryParse(crIdS, out crId);
                    ids.Clear();
                    ids.Add(crId);
                }
                catch (SysUl3.Exception exc2)
                {

                }
            }
            return ids;
        }

        /// <summary>
        /// Returns the first beam whose IsActive is true, scanning levels in order. With no active
        /// beam it returns the last beam inspected, and null only when the project has no beams;
        /// errors are shown in a message box and give null.
        /// </summary>
        public RCBeam FindActiveBeam() // Get beam in ROBOT model
        {
            RCBeam beam = null;
            try
            {
                RobotProjectComponentMngr CompMngr = robotApp.Project.ComponentMngr;

                robotApp.Interactive = 0;

                // Levels and collection items are 1-based in Robot. The scan stops at the first
                // active beam found on any level.
                for (int i = 1; i <= CompMngr.LevelCount; i++)
                {
                    string lName = CompMngr.GetLevelName(i);

                    IRobotCollection col = CompMngr.Get(IRobotProjectComponentType.I_PCT_RC_BEAM, lName);

                    for (int j = 1; j <= col.Count; j++)
                    {
                        // beam is overwritten at every item, which is why the fall-through return
                        // below hands back the last one seen instead of null.
                        beam = (RCBeam)((IRobotProjectComponent)col.Get(j)).Data;
                        if (((IRCBeam)beam).IsActive)
                        {
                            robotApp.Interactive = 1;
                            return beam;
                        }
                    }
                }

                // Reached only when no beam on any level is active.
                robotApp.Interactive = 1;
                return beam;
            }
            catch (SysUl3.Exception e)
            {
                robotApp.Interactive = 1;
                // MessageBox.Show is modal, so the call waits here until the user dismisses the
                // error.
                System.Windows.Forms.MessageBox.Show(e.Message);
                return null;
            }
        }
        /// <summary>
        /// Same level-by-level scan as FindActiveBeam over column components, with the same
        /// last-seen fallback and message-box error handling.
        /// </summary>
        public RCColumn FindActiveColumn() // Get column in ROBOT model
        {
            RCColumn column = null;
            try
            {
                RobotProjectComponentMngr CompMngr = robotApp.Project.ComponentMngr;

                robotApp.Interactive = 0;

                for (int i = 1; i <= CompMngr.LevelCount; i++)
                {
                    string lName = CompMngr.GetLevelName(i);

                    IRobotCollection col = CompMngr.Get(IRobotProjectComponentType.I_PCT_RC_COLUMN, lName);

                    for (int j = 1; j <= col.Count; j++)
                    {
                        // column keeps the last item cast, so with no active column the method
                        // still returns a column whenever any exist.
                        column = (RCColumn)((IRobotProjectComponent)col.Get(j)).Data;
                        if (((IRCColumn)column).IsActive)
                        {
                            robotApp.Interactive = 1;
                            return column;
                        }
                    }
                }

                robotApp.Interactive = 1;
                return column;
            }
            catch (SysUl3.Exception e)
            {
                robotApp.Interactive = 1;
                System.Windows.Forms.MessageBox.Show(e.Message);
                return null;
            }
        }
        /// <summary>
        /// Same level-by-level scan as FindActiveBeam over footing components, with the same
        /// last-seen fallback and message-box error handling.
        /// </summary>
        public RCFoot FindActiveFoot() // Get foot in ROBOT model
        {
            RCFoot foot = null;
            try
            {
                RobotProjectComponentMngr CompMngr = robotApp.Project.ComponentMngr;

                robotApp.Interactive = 0;

                for (int i = 1; i <= CompMngr.LevelCount; i++)
                {
                    string lName = CompMngr.GetLevelName(i);

                    IRobotCollection col = CompMngr.Get(IRobotProjectComponentType.I_PCT_RC_FOOTING, lName);

                    for (int j = 1; j <= col.Count; j++)
                    {
                        // foot keeps the last item cast, so with no active footing the method
                        // still returns one whenever any exist.
                        foot = (RCFoot)((IRobotProjectComponent)col.Get(j)).Data;
                        if (((IRCFoot)foot).IsActive)
                        {
                            robotApp.Interactive = 1;
                            return foot;
                        }
                    }
                }

                robotApp.Interactive = 1;
                return foot;
            }
            catch (SysUl3.Exception e)
            {
                robotApp.Interactive = 1;
                System.Windows.Forms.MessageBox.Show(e.Message);
                return null;
            }
        }

        /// <summary>
        /// Groups the active theoretical-reinforcement code into BA, BS or PN. The labels under PN
        /// sit beside default, so every code not listed under BA or BS, including 0 and unknown
        /// numbers, gives PN. Example: 718 gives BA, 786 gives BS, 788 gives PN.
        /// </summary>
        public eRobotRnfCode GetReinfCode()
        {
            switch (robotApp.Project.Preferences.GetActiveCodeNumber(IRobotCodeType.I_CT_RC_THEORETICAL_REINF))
            {
                case 701:
                case 718:
                    return eRobotRnfCode.BA;

                case 704:
                case 781:
                case 786:
                    return eRobotRnfCode.BS;

                case 703:
                case 722:
                case 727:
                case 728:
                case 729:
                case 730:
                case 731:
                case 732:
                case 782:
                case 783:
                case 784:
                case 780:
                case 726:
                default:
                    return eRobotRnfCode.PN;
            }
        }  // define Robot bar diameters based on Code name

        /// <summary>
        /// Translates a code name into the number Robot expects by upper-casing it and matching
        /// fixed labels, so "aci 318-05 metric" and "ACI 318-05 Metric" both give 728. Two pairs of
        /// aliases share 702 and 707. An unlisted name returns 0, which the Build*Project methods
        /// pass on to SetActiveCodeNumber unchanged; a null name throws.
        /// </summary>
        public int GetCodeNumber(string code)   // Get Robot code based on REX code
        {
            // Every label below is upper case because the input is upper-cased before matching.
            switch (code.ToUpper())
            {
                case "ACI 318-02":
                    return 782;
                case "ACI 318-02 METRIC":
                    return 783;
                case "ACI 318-02 THAILAND":
                    return 784;
                case "ACI 318-05":
                    return 727;
                case "ACI 318-05 METRIC":
                    return 728;
                case "ACI 318-05 THAILAND":
                    return 729;
                case "ACI 318-08":
                    return 730;
                case "ACI 318-08 METRIC":
                    return 731;
                case "ACI 318-08 THAILAND":
                    return 732;
                case "ACI 318/99":
                    return 703;
                case "ACI 318/99 METRIC":
                    return 722;
                case "BAEL 91":
                    return 701;
                case "BAEL 91 MOD. 99":
                    return 718;
                case "BS 8110":
                    return 704;
                case "CP65":
                    return 781;
                case "CSA A23.3-94":
                    return 725;
                case "CSA A23.3-04":
                    return 733;
                case "D.M. 09/01/1996":
                    return 719;
                case "DIN V ENV 1992-1-1:1993":
                    return 712;
                case "EHE 99":
                    return 720;
                case "EN 1992-1-1:2004 AC:2008":
                    return 788;
                case "EC2 (ENV 1992-1-1:1991)":
                case "ENV 1992-1-1:1991":
                    return 702;
                case ("IS 456 : 2000"):
                    return 786;
                case "EC2 - BELGIAN NAD":
                case "NBN B 15-002:1995":
                    return 707;
                case "NEN 6720:1995/A3:2004":
                    return 708;
                case "NS 3473:2003":
                    return 726;
                case "NVN-ENV 1992-1-1:1995":
                    return 706;
                case "P 18-711-2:1992":
                    return 710;
                case "PN-84/B-03264":
                    return 705;
                case "PN-B-03264 (2002)":
                    return 721;
                case "PN-EN 1992-1-1:2008":
                    return 738;
                case "SFS-EN 1992-1-1":
                    return 734;
                case "SFS-ENV1992-1-1:1991":
                    return 716;
                case "SNIP 2.03.01-84":
                    return 723;
                case "STAS 10107/0-90":
                    return 780;
                case "UNI-EN1992-1-1":
                    return 736;
            }
            return 0;

        }

        /// <summary>
        /// Inverse of GetCodeNumber for the listed numbers; names come back in mixed case, which
        /// GetCodeNumber still accepts because it upper-cases. For 702 and 707 it returns the alias
        /// listed first in GetCodeNumber. Unlisted numbers give the empty string.
        /// </summary>
        public string GetCodeName(int code)   // Get code name based on Robot code
        {
            switch (code)
            {
                case 782:
                    return "ACI 318-02";
                case 783:
                    return "ACI 318-02 metric";
                case 784:
                    return "ACI 318-02 Thailand";
                case 727:
                    return "ACI 318-05";
                case 728:
                    return "ACI 318-05 metric";
                case 729:
                    return "ACI 318-05 Thailand";
                case 730:
                    return "ACI 318-08";
                case 731:
                    return "ACI 318-08 metric";
                case 732:
                    return "ACI 318-08 Thailand";
                case 703:
                    return "ACI 318/99";
                case 722:
                    return "ACI 318/99 metric";
                case 701:
                    return "BAEL 91";
                case 718:
                    return "BAEL 91 mod. 99";
                case 704:
                    return "BS 8110";
                case 781:
                    return "CP65";
                case 725:
                    return "CSA A23.3-94";
                case 733:
                    return "CSA A23.3-04";
                case 719:
                    return "D.M. 09/01/1996";
                case 712:
                    return "DIN V ENV 1992-1-1:1993";
                case 720:
                    return "EHE 99";
                case 788:
                    return "EN 1992-1-1:2004 AC:2008";
                case 702:
                    return "EC2 (ENV 1992-1-1:1991)";
                case 786:
                    return "IS 456 : 2000";
                case 707:
                    return "EC2 - Belgian NAD";
                case 708:
                    return "NEN 6720:1995/A3:2004";
                case 726:
                    return "NS 3473:2003";
                case 706:
                    return "NVN-ENV 1992-1-1:1995";
                case 710:
                    return "P 18-711-2:1992";
                case 705:
                    return "PN-84/B-03264";
                case 721:
                    return "PN-B-03264 (2002)";
                case 738:
                    return "PN-EN 1992-1-1:2008";
                case 734:
                    return "SFS-EN 1992-1-1";
                case 716:
                    return "SFS-ENV1992-1-1:1991";
                case 723:
                    return "SNIP 2.03.01-84";
                case 780:
                    return "STAS 10107/0-90";
                case 736:
                    return "UNI-EN1992-1-1";
            }
            return "";
        }

        /// <summary>
        /// Keeps the BAEL and BS-family groups of GetReinfCode but splits the rest further: ACI
        /// numbers give ACI_2009, 780 gives SABS, 726 gives NS, and every other code, including 0,
        /// falls to ISO.
        /// </summary>
        public eRobotRnfShapeCode GetShapeCode()    // Get code for shapes in eRobotRnfShapeCode format
        {
            switch (robotApp.Project.Preferences.GetActiveCodeNumber(IRobotCodeType.I_CT_RC_THEORETICAL_REINF))
            {
                case 701:
                case 718:
                    return eRobotRnfShapeCode.NF;

                case 704:
                case 781:
                case 786:
                    return eRobotRnfShapeCode.BS;

                case 703:
                case 722:
                case 727:
                case 728:
                case 729:
                case 730:
                case 731:
                case 732:
                case 782:
                case 783:
                case 784:
                    return eRobotRnfShapeCode.ACI_2009;

                case 780:
                    return eRobotRnfShapeCode.SABS;

                case 726:
                    return eRobotRnfShapeCode.NS;
                default:
                    return eRobotRnfShapeCode.ISO;
            }          
        }  

        /// <summary>
        /// Uses exactly the grouping of GetShapeCode, so 718 gives barlib7_nf with NF, 783 gives
        /// barlib7_aci with ACI_2009 and an unknown code gives barlib7_iso with ISO; a code added
        /// to one switch needs adding to the other to keep them paired.
        /// </summary>
        public string GetBarLibraryName()   // Get string for bar shape in FEX according to active code
        {
            switch (robotApp.Project.Preferences.GetActiveCodeNumber(IRobotCodeType.I_CT_RC_THEORETICAL_REINF))
            {
                case 701:
                case 718:
                    return "barlib7_nf";

                case 704:
                case 781:
                case 786:
                    return "barlib7_bs";

                case 703:
                case 722:
                case 727:
                case 728:
                case 729:
                case 730:
                case 731:
                case 732:
                case 782:
                case 783:
                case 784:
                    return "barlib7_aci";

                case 780:
                    return "barlib7_gb";

                case 726:
                    return "barlib_ns";

                default:
                    return "barlib7_iso";
            }
        }

        /// <summary>
        /// True only for the ACI numbers whose GetCodeName names carry no "metric" suffix: 703,
        /// 727, 729, 730, 732, 782 and 784. The metric ACI numbers 722, 728, 731 and 783, and every
        /// other code, give false.
        /// </summary>
        public bool IsNonMetricAci() // Check if 180deg bend hook should be expanded
        {
            switch (robotApp.Project.Preferences.GetActiveCodeNumber(IRobotCodeType.I_CT_RC_THEORETICAL_REINF))
            {
                case 703:
                case 727:
                case 729:
                case 730:
                case 732:
                case 782:
                case 784:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Most codes have their own entry here rather than a shared group. Some texts repeat under
        /// separate labels: 702 and 788 both give "bar_EN 1992-1-1", 719 and 736 both give
        /// "bar_DM", and 721 with 738 and 725 with 733 share a case. Unlisted numbers give the
        /// empty string.
        /// </summary>
        public string GetBarCodeName() // Get string for bar shape according to active code
        {
            switch (robotApp.Project.Preferences.GetActiveCodeNumber(IRobotCodeType.I_CT_RC_THEORETICAL_REINF))
            {
                case 703:
                case 727:
                case 730:
                case 782:
                    return "bar_ACI 318-08";

                case 722:
                case 728:
                case 729:
                case 731:
                case 732:
                case 783:
                case 784:
                    return "bar_ACI 318-08_Metric";

                case 701:
                case 718:
                    return "bar_NF A 35-027";

                case 781:
                    return "bar_CP65";

                case 704:
                    return "bar_BS 8666_2000";

                case 725:
                case 733:
                    return "bar_CSA A23.3-94";

                case 702:
                    return "bar_EN 1992-1-1";

                case 707:
                    return "bar_NBN B 15-002";

                case 714:
                    return "bar_EC2 - Italian NAD";

                case 720:
                    return "bar_EHE";

                case 708:
                    return "bar_NEN-EN";

                case 705:
                    return "bar_PN 84";

                case 721:
                case 738:
                    return "bar_PN 2002_#";

                case 786:
                    return "bar_IS_456_2000";

                case 712:
                    return "bar_DIN 1045";

                case 719:
                    return "bar_DM";

                case 726:
                    return "bar_NS 3473E 1999";

                case 723:
                    return "bar_SNIP 2.03.01-84";

                case 780:
                    return "bar_STAS 10107_090";

                case 788:
                    return "bar_EN 1992-1-1";

                case 734:
                    return "bar_SFS-EN 1992-1-1";

                case 736:
                    return "bar_DM";

                default:
                    return "";
            }
        }

        /// <summary>
        /// Replaces all bars of ReinforcementResult with one bar per position of each RebarGroup,
        /// using the group's shape code, type, subtype, mapped diameter, secondary value,
        /// attributes, directions and span. The ref parameters are never reassigned; they only
        /// carry the objects. Exceptions are swallowed, so a partial set of bars can remain.
        /// </summary>
        public void AddBarsToReinforcement(ref butl.RCReinforcement ReinforcementResult, ref butl.RCSteel Steel, ref List<RebarGroup> TransBars, ref List<RebarGroup> LongBars)  // Create reinforcement in ROBOT
        {
            // lc keeps the lock state returned by LockRefresh(true); if an exception fires before
            // that call, lc stays false and the final LockRefresh passes false.
            bool lc = false;
            robotApp.Interactive = 0;
            try
            {
                Steel.set_SelectedName(IRCSteelType.V_TRANSVERSAL, settings.TranSteelName);
                Steel.set_SelectedName(IRCSteelType.V_LONGITUDINAL, settings.LongSteelName);

                // The lock is taken before RemoveAll so the removal and every addition happen
                // under one lock, released after the catch.
                lc = ReinforcementResult.LockRefresh(true);
                // RemoveAll makes the call a replacement: running it twice with the same groups
                // leaves one copy of each bar, not two.
                ReinforcementResult.RemoveAll();

                // longitudinal bars
                //
                RCReinforcingBar Bar;
                int j;

                foreach (RebarGroup l1 in TransBars)
                {
                    for (j = 0; j < l1.GetPositions().Count; j++)
                    {
                        // The diameter goes through GetRobotDiameter, which returns 0 for a size
                        // missing from settings.REXdiams; shape code and span are narrowed to
                        // short.
                        Bar = ReinforcementResult.Bars.Add((short)l1.GetShapeCode(), l1.GetBarType(), l1.GetBarSubType(), GetRobotDiameter(l1.GetDiameter()), l1.GetSecondaryValue());

                        foreach (BarAttribute att in l1.GetAttributes())
                        {
                            // Attributes are copied onto each bar before its steel type,
                            // directions and position are set.
                            Bar.SetAttribute(att.GetAttributeType(), att.GetValue());
                        }

                        Bar.SteelType = IRCSteelType.V_LONGITUDINAL;
                        // Every bar of a group gets the same two direction vectors, X components
                        // first, then Y; only the position changes from bar to bar.
                        Bar.SetDirections(l1.GetDirectionXVector().GetX(), l1.GetDirectionXVector().GetY(), l1.GetDirectionXVector().GetZ(), l1.GetDirectionYVector().GetX(), l1.GetDirectionYVector().GetY(), l1.GetDirectionYVector().GetZ());

                        // Each index j yields exactly one bar placed at that position's X, Y and
                        // Z.
                        Bar.Position.X = l1.GetPositions()[j].GetX();
                        Bar.Position.Y = l1.GetPositions()[j].GetY();
                        Bar.Position.Z = l1.GetPositions()[j].GetZ();
                        Bar.Span = (short)l1.GetSpan();

                    }

                }

                foreach (RebarGroup l2 in LongBars)
                {
                    for (j = 0; j < l2.GetPositions().Count; j++)
                    {
                        Bar = ReinforcementResult.Bars.Add((short)l2.GetShapeCode(), l2.GetBarType(), l2.GetBarSubType(), GetRobotDiameter(l2.GetDiameter()), l2.GetSecondaryValue());

                        foreach (BarAttribute att in l2.GetAttributes())
                        {
                            Bar.SetAttribute(att.GetAttributeType(), att.GetValue());
                        }

                        Bar.SteelType = IRCSteelType.V_TRANSVERSAL;
                        Bar.SetDirections(l2.GetDirectionXVector().GetX(), l2.GetDirectionXVector().GetY(), l2.GetDirectionXVector().GetZ(), l2.GetDirectionYVector().GetX(), l2.GetDirectionYVector().GetY(), l2.GetDirectionYVector().GetZ());

                        Bar.Position.X = l2.GetPositions()[j].GetX();
                        Bar.Position.Y = l2.GetPositions()[j].GetY();
                        Bar.Position.Z = l2.GetPositions()[j].GetZ();
                        Bar.Span = (short)l2.GetSpan();
                    }
                }

            }
            catch (SysUl3.Exception exc)
            {
            }

            // Runs after the catch, so the lock is restored and the freeze flag from settings
            // applied even when adding bars failed part way.
            ReinforcementResult.LockRefresh(lc);
            ReinforcementResult.Freeze(settings.IsFreezed);
            robotApp.Interactive = 1;
        }

        /// <summary>
        /// Same replace-all pattern as AddBarsToReinforcement, but each RebarShapeBuilder is given
        /// a steel type and creates its own bars in the collection, so diameter mapping is left to
        /// the builders. Errors are swallowed with no message.
        /// </summary>
        public void AssignBarElements(ref butl.RCReinforcement ReinforcementResult, ref butl.RCSteel Steel, ref List<RebarShapeBuilder> TransBars, ref List<RebarShapeBuilder> LongBars) // Create reinforcement in ROBOT
        {
            bool lc = false;
            robotApp.Interactive = 0;
            try
            {
                Steel.set_SelectedName(IRCSteelType.V_TRANSVERSAL, settings.TranSteelName);
                Steel.set_SelectedName(IRCSteelType.V_LONGITUDINAL, settings.LongSteelName);

                lc = ReinforcementResult.LockRefresh(true);
                ReinforcementResult.RemoveAll();

                // Builders run in list order, each adding to the same Bars collection emptied just
                // above.
                foreach (RebarShapeBuilder l1 in TransBars)
                {
                    l1.SetSteelType(IRCSteelType.V_LONGITUDINAL);
                    l1.CreateBars(ReinforcementResult.Bars);
                }

                foreach (RebarShapeBuilder l2 in LongBars)
                {
                    l2.SetSteelType(IRCSteelType.V_TRANSVERSAL);
                    l2.CreateBars(ReinforcementResult.Bars);
                }

            }
            catch (SysUl3.Exception exc)
            {
                // Do not show the  error message as it does not have a meaning. 
            }

            ReinforcementResult.LockRefresh(lc);
            ReinforcementResult.Freeze(settings.IsFreezed);

            robotApp.Interactive = 1;
        }

        /// <summary>
        /// Registers every value of settings.ROBOTdiams in Steel's longitudinal and transversal
        /// diameter lists, steps progress once, then replaces all bars by calling
        /// PlaceBarsWithProgress on each builder with its diameter mapped through GetRobotDiameter.
        /// progress may be null: the step is skipped, and errors then pass without a message.
        /// </summary>
        public void AddBarsReportingProgress(ref butl.RCReinforcement ReinforcementResult, ref butl.RCSteel Steel, ref List<RebarGroup> TransBars, ref List<RebarGroup> LongBars, IREXProgress progress) // Create reinforcement in ROBOT
        {
            bool lc = false;
            robotApp.Interactive = 0;
            try
            {
                Steel.set_SelectedName(IRCSteelType.V_TRANSVERSAL, settings.TranSteelName);
                Steel.set_SelectedName(IRCSteelType.V_LONGITUDINAL, settings.LongSteelName);

                // The diameters go into both lists in ROBOTdiams order, before any bar is placed.
                foreach (double d in settings.ROBOTdiams)
                {
                    double onedia = d;
                    RCBarDiameters diameters;
                    diameters = (RCBarDiameters)Steel.get_BarDiameters(IRCSteelType.V_LONGITUDINAL);
                    diameters.Add(onedia);
                    diameters = (RCBarDiameters)Steel.get_BarDiameters(IRCSteelType.V_TRANSVERSAL);
                    diameters.Add(onedia);
                }

                // progress is also handed to every PlaceBarsWithProgress call below, so null must
                // be acceptable there as well.
                if (progress != null)
                {
                    progress.Step();
                }

                lc = ReinforcementResult.LockRefresh(true);
                ReinforcementResult.RemoveAll();

                // The foreach casts each RebarGroup element to RebarShapeBuilder; an element that
                // does not convert throws InvalidCastException into the catch below.
                foreach (RebarShapeBuilder l1 in TransBars)
                {
                    l1.SetSteelType(IRCSteelType.V_LONGITUDINAL);
                    l1.PlaceBarsWithProgress(ReinforcementResult.Bars, GetRobotDiameter(l1.GetDiameter()), progress);
                }

                foreach (RebarShapeBuilder l2 in LongBars)
                {
                    l2.SetSteelType(IRCSteelType.V_TRANSVERSAL);
                    l2.PlaceBarsWithProgress(ReinforcementResult.Bars, GetRobotDiameter(l2.GetDiameter()), progress);
                }
            }
            catch (SysUl3.Exception exc)
            {
                // The error text is shown only when a progress object was supplied; with null
                // progress a failure leaves only the bars already placed.
                if (progress != null)
                {
                    MessageBox.Show(exc.Message);
                }
            }

            ReinforcementResult.LockRefresh(lc);
            ReinforcementResult.Freeze(settings.IsFreezed);
            robotApp.Interactive = 1;
        }

        /// <summary>
        /// Same steps as AddBarsReportingProgress, except that robotApp.Interactive is set to 0 a
        /// second time right after the refresh lock is taken; the closing Freeze still uses
        /// settings.IsFreezed.
        /// </summary>
        public void AddBarsReportingProgressFrozen(ref butl.RCReinforcement ReinforcementResult, ref butl.RCSteel Steel, ref List<RebarShapeBuilder> TransBars, ref List<RebarShapeBuilder> LongBars, IREXProgress progress) // Create reinforcement in ROBOT
        {
            bool lc = false;
            robotApp.Interactive = 0;
            try
            {
                Steel.set_SelectedName(IRCSteelType.V_TRANSVERSAL, settings.TranSteelName);
                Steel.set_SelectedName(IRCSteelType.V_LONGITUDINAL, settings.LongSteelName);

                foreach (double d in settings.ROBOTdiams)
                {
                    double onedia = d;
                    RCBarDiameters diameters;
                    diameters = (RCBarDiameters)Steel.get_BarDiameters(IRCSteelType.V_LONGITUDINAL);
                    diameters.Add(onedia);
                    diameters = (RCBarDiameters)Steel.get_BarDiameters(IRCSteelType.V_TRANSVERSAL);
                    diameters.Add(onedia);
                }

                if (progress != null)
                {
                    progress.Step();
                }

                lc = ReinforcementResult.LockRefresh(true);
                robotApp.Interactive = 0;
                ReinforcementResult.RemoveAll();

                foreach (RebarShapeBuilder l1 in TransBars)
                {
                    l1.SetSteelType(IRCSteelType.V_LONGITUDINAL);
                    l1.PlaceBarsWithProgress(ReinforcementResult.Bars, GetRobotDiameter(l1.GetDiameter()), progress);
                }

                foreach (RebarShapeBuilder l2 in LongBars)
                {
                    l2.SetSteelType(IRCSteelType.V_TRANSVERSAL);
                    l2.PlaceBarsWithProgress(ReinforcementResult.Bars, GetRobotDiameter(l2.GetDiameter()), progress);
                }

            }
            catch (SysUl3.Exception exc)
            {
                if (progress != null)
                {
                    MessageBox.Show(exc.Message);
                }
            }

            ReinforcementResult.LockRefresh(lc);
            ReinforcementResult.Freeze(settings.IsFreezed);
            robotApp.Interactive = 1;
        }

        /// <summary>
        /// Writes span layout, supports, a rectangular section and, when given, rounded concrete
        /// strength into an existing beam. supportWidths and supportTypes are indexed per support,
        /// so both need spanLengths.Count + 1 entries; a shorter list throws and the catch returns
        /// false.
        /// </summary>
        public bool BuildBeamGeometry(ref RCBeam beam, List<double> spanLengths, List<double> supportWidths, List<SupportKind> supportTypes, double depth, double width, MaterialState concrete) // Create beam geometry in ROBOT model
        {
            try
            {
                robotApp.Interactive = 0;

                if (concrete != null)
                {
                    // Strength is applied only above 1, so a zero or unset MaterialState leaves
                    // the beam's concrete unchanged; otherwise it is rounded by
                    // RoundCharacteristicStrength.
                    if (concrete.Strength > 1)
                    {
                        RCConcrete mat = (RCConcrete)beam.Concrete;
                        mat.CharacteristicStrength = RoundCharacteristicStrength(concrete);
                    }
                }

                // Set from left to right

                beam.Geometry.LeftCantilever = false;
                beam.Geometry.RightCantilever = false;
                // The beam is first reduced to one span with both cantilevers off and 0.2-wide
                // supports, so span 1 starts from known values before the real span count is set.
                beam.Geometry.SpanNumber = 1;
                RCBeamSpan span = (RCBeamSpan)beam.Geometry.get_Span(1);
                span.LeftSupport.Width = 0.2;
                span.RightSupport.Width = 0.2;
                short n = (short)spanLengths.Count;

                // An end support narrower than 0.001 turns that end into a cantilever; index
                // spanLengths.Count is the right-hand end support.
                if (supportWidths[0] < 0.001)
                {
                    beam.Geometry.LeftCantilever = true;
                }
                if (supportWidths[spanLengths.Count] < 0.001)
                {
                    beam.Geometry.RightCantilever = true;
                }

                beam.Geometry.SpanNumber = n;
                for (short i = 0; i < spanLengths.Count; i++)
                {
                    span = (RCBeamSpan)beam.Geometry.get_Span((short)(i + 1));
                    // Span.Length is the clear length between support faces: the input span minus
                    // half of each adjacent support. Example: spans [6.0, 4.0] with supports [0.3,
                    // 0.4, 0] give 6.0 - 0.15 - 0.2 = 5.65 and 4.0 - 0.2 - 0 = 3.8, and the
                    // zero-width last support makes a right cantilever.
                    span.Length = spanLengths[i] - 0.5 * supportWidths[i] - 0.5 * supportWidths[i + 1];

                    // A support 0.001 wide or less gets neither width nor type written, keeping
                    // whatever Robot holds for it.
                    if (supportWidths[i] > 0.001)
                    {
                        span.LeftSupport.Width = supportWidths[i];
                        // Pinned maps to V_EDGE_WALL, Fixed to V_INTERNAL_WALL and Variable to
                        // V_VARIABLE; any other value writes no type.
                        switch (supportTypes[i])
                        {
                            case SupportKind.Pinned:
                                span.LeftSupport.Type = IRCBeamSupportType.V_EDGE_WALL;
                                break;
                            case SupportKind.Fixed:
                                span.LeftSupport.Type = IRCBeamSupportType.V_INTERNAL_WALL;
                                break;
                            case SupportKind.Variable:
                                span.LeftSupport.Type = IRCBeamSupportType.V_VARIABLE;
                                break;
                        }
                    }
                    if (supportWidths[i + 1] > 0.001)
                    {
                        span.RightSupport.Width = supportWidths[i + 1];
                        switch (supportTypes[i + 1])
                        {
                            case SupportKind.Pinned:
                                span.RightSupport.Type = IRCBeamSupportType.V_EDGE_WALL;
                                break;
                            case SupportKind.Fixed:
                                span.RightSupport.Type = IRCBeamSupportType.V_INTERNAL_WALL;
                                break;
                            case SupportKind.Variable:
                                span.RightSupport.Type = IRCBeamSupportType.V_VARIABLE;
                                break;
                        }
                    }

                    // Only segment 1 of each span is set, with Hmax and Hmin both equal to depth,
                    // so every span gets the same constant rectangular section.
                    RCBeamSegment seg = (RCBeamSegment)span.get_Segment(1);
                    seg.SectionType = IRCBeamSectionType.V_RECTANGS;
                    seg.set_Dim(IRCBeamSectionDim.V_B, width);
                    seg.set_Dim(IRCBeamSectionDim.V_Hmax, depth);
                    seg.set_Dim(IRCBeamSectionDim.V_Hmin, depth);
                }

                // Runs once, after every span and section has been written.
                beam.Geometry.UpdateInternalGeometryData();
                robotApp.Interactive = 1;
                return true;
            }
            catch (SysUl3.Exception exc)
            {
                return false;
            }
        }

        /// <summary>
        /// Checks an existing beam against the inputs BuildBeamGeometry takes, recomputing each
        /// clear span length the same way and comparing with an absolute tolerance of 1e-3.
        /// OutDepth and OutWidth report the section of the last span examined and stay 0 if the
        /// check fails before any section is read.
        /// </summary>
        public bool VerifyBeamGeometry(ref RCBeam beam, List<double> spanLengths, List<double> supportWidths, double depth, double width, out double OutDepth, out double OutWidth) // Compare existing beam in ROBOT model with input
        {
            double tolerance = 1e-3;

            OutDepth = 0;
            OutWidth = 0;
            try
            {
                if (beam.Geometry.SpanNumber != spanLengths.Count)
                {
                    return false;
                }

                // A cantilever in the model is accepted only when the input gives that end support
                // a width of at most 0.001.
                if (beam.Geometry.LeftCantilever && (supportWidths[0] > 0.001))
                {
                    return false;
                }

                if (beam.Geometry.RightCantilever && (supportWidths[spanLengths.Count] > 0.001))
                {
                    return false;
                }

                for (short i = 0; i < spanLengths.Count; i++)
                {
                    RCBeamSpan span = (RCBeamSpan)beam.Geometry.get_Span((short)(i + 1));
                    double crLen = 0.0;
                    crLen = spanLengths[i];

                    // At a cantilevered left end the first span keeps its full input length and
                    // its left support width is not compared; every interior support is both
                    // subtracted and compared.
                    if (i == 0)
                    {
                        if (!beam.Geometry.LeftCantilever)
                        {
                            crLen -= 0.5 * supportWidths[i];

                            if (Math.Abs(span.LeftSupport.Width - supportWidths[i]) > tolerance)
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        crLen -= 0.5 * supportWidths[i];

                        if (Math.Abs(span.LeftSupport.Width - supportWidths[i]) > tolerance)
                        {
                            return false;
                        }
                    }

                    // Mirror of the left-end rule for the right support of the last span.
                    if (i == (spanLengths.Count - 1))
                    {
                        if (!beam.Geometry.RightCantilever)
                        {
                            crLen -= 0.5 * supportWidths[i + 1];

                            if (Math.Abs(span.RightSupport.Width - supportWidths[i + 1]) > tolerance)
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        crLen -= 0.5 * supportWidths[i + 1];

                        if (Math.Abs(span.RightSupport.Width - supportWidths[i + 1]) > tolerance)
                        {
                            return false;
                        }
                    }

                    // With spans [6.0, 4.0], supports [0.3, 0.4, 0] and a right cantilever, span 1
                    // is expected at 6.0 - 0.15 - 0.2 = 5.65 and span 2 at 4.0 - 0.2 = 3.8, the
                    // lengths BuildBeamGeometry wrote.
                    if (Math.Abs(span.Length - crLen) > tolerance)
                    {
                        return false;
                    }

                    RCBeamSegment seg = (RCBeamSegment)span.get_Segment(1);
                    // The out values are overwritten for each span before the width and depth
                    // checks, so after a section mismatch they hold the dimensions that failed.
                    OutDepth = seg.get_Dim(IRCBeamSectionDim.V_Hmax);
                    OutWidth = seg.get_Dim(IRCBeamSectionDim.V_B);

                    if (Math.Abs(width - OutWidth) > tolerance)
                    {
                        return false;
                    }

                    if (Math.Abs(depth - OutDepth) > tolerance)
                    {
                        return false;
                    }

                    // Hmin is compared with depth as well, so a tapered section fails even when
                    // Hmax matches.
                    if (Math.Abs(depth - seg.get_Dim(IRCBeamSectionDim.V_Hmin)) > tolerance)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (SysUl3.Exception exc)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes concrete strength, depth, maximum depth, width and round diameter, then the
        /// section type and its extra dimensions for the four section types handled. The common
        /// dimensions are written before the switch, so an unhandled section type still changes
        /// them before false is returned.
        /// </summary>
        public bool BuildColumnGeometry(ref RCColumn column, REXSectionType secType, double depth, double width, double diameter, double subWidth, double subStart, double subHeight, double subHeight2, double baseWidth, double baseHeight, double baseDist, MaterialState concrete) // Create RC column geometry
        {
            try
            {
                robotApp.Interactive = 0;

                if (concrete != null)
                {
                    if (concrete.Strength > 1)
                    {
                        RCConcrete mat = (RCConcrete)column.Concrete;
                        mat.CharacteristicStrength = RoundCharacteristicStrength(concrete);
                    }
                }

                // depth goes to both V_DepthColumn and V_DepthColumnMax, and diameter is written
                // whatever the section type.
                column.Geometry.set_Dim(IRCColumnDimensionType.V_DepthColumn, depth);
                column.Geometry.set_Dim(IRCColumnDimensionType.V_DepthColumnMax, depth);
                column.Geometry.set_Dim(IRCColumnDimensionType.V_WidthColumn, width);
                column.Geometry.set_Dim(IRCColumnDimensionType.V_RoundColumnDiameter, diameter);

                // Set the section
                switch (secType)
                {
                    case REXSectionType.V_rectangSub:
                        column.Geometry.Section = IRCColumnSectionType.V_RC_COLUMN_SECTION_RECTANGULAR_WITH_SUBSTRUCTURE;
                        column.Geometry.set_Dim(IRCColumnDimensionType.V_SubstructureHeight, subHeight);
                        break;
                    case REXSectionType.V_T:
                        column.Geometry.Section = IRCColumnSectionType.V_RC_COLUMN_SECTION_T;
                        column.Geometry.set_Dim(IRCColumnDimensionType.V_LatteralProjectV1, subWidth);
                        column.Geometry.set_Dim(IRCColumnDimensionType.V_LatteralProjectV2, subStart);
                        break;
                    // For this section baseWidth goes to V_HeigthApertureBefore, baseHeight to
                    // V_LatteralProjectV4 and baseDist to V_HeigthApertureAfter, on top of the
                    // three lateral projections.
                    case REXSectionType.V_Window:
                        column.Geometry.Section = IRCColumnSectionType.V_RC_COLUMN_SECTION_APERTURE;
                        column.Geometry.set_Dim(IRCColumnDimensionType.V_LatteralProjectV1, subWidth);
                        column.Geometry.set_Dim(IRCColumnDimensionType.V_LatteralProjectV2, subStart);
                        column.Geometry.set_Dim(IRCColumnDimensionType.V_LatteralProjectV3, subHeight2);
                        column.Geometry.set_Dim(IRCColumnDimensionType.V_HeigthApertureBefore, baseWidth);
                        column.Geometry.set_Dim(IRCColumnDimensionType.V_LatteralProjectV4, baseHeight);
                        column.Geometry.set_Dim(IRCColumnDimensionType.V_HeigthApertureAfter, baseDist);
                        break;
                    case REXSectionType.V_U:
                        column.Geometry.Section = IRCColumnSectionType.V_RC_COLUMN_SECTION_U;
                        column.Geometry.set_Dim(IRCColumnDimensionType.V_LatteralProjectV1, subWidth);
                        column.Geometry.set_Dim(IRCColumnDimensionType.V_LatteralProjectV2, subStart);
                        column.Geometry.set_Dim(IRCColumnDimensionType.V_LatteralProjectV3, subHeight2);
                        column.Geometry.set_Dim(IRCColumnDimensionType.V_LatteralProjectV4, baseHeight);
                        break;
                    default:
                        // Any other section type is refused with false after Interactive is
                        // restored.
                        robotApp.Interactive = 1;
                        return false;
                }
                robotApp.Interactive = 1;
                return true;
            }
            catch (SysUl3.Exception exc)
            {
                return false;
            }
        }
        /// <summary>
        /// Requires the model's section type to match secType, then compares that section's extra
        /// dimensions, then depth, width and diameter, all within 1e-3. V_DepthColumnMax, written
        /// by BuildColumnGeometry, is not compared; section types other than the four handled give
        /// false.
        /// </summary>
        public bool VerifyColumnGeometry(ref RCColumn column, REXSectionType secType, double depth, double width, double diameter, double subWidth, double subStart, double subHeight, double subHeight2, double baseWidth, double baseHeight, double baseDist) // Compare existing RC column geometry with input
        {
            double tolerance = 1e-3;
            try
            {
                switch (column.Geometry.Section)
                {
                    case IRCColumnSectionType.V_RC_COLUMN_SECTION_T:
                        if (secType != REXSectionType.V_T)
                        {
                            return false;
                        }
                        if (Math.Abs(column.Geometry.get_Dim(IRCColumnDimensionType.V_LatteralProjectV1) - subWidth) > tolerance ||
                            Math.Abs(column.Geometry.get_Dim(IRCColumnDimensionType.V_LatteralProjectV2) - subStart) > tolerance)
                        {
                            return false;
                        }
                        break;
                    case IRCColumnSectionType.V_RC_COLUMN_SECTION_RECTANGULAR_WITH_SUBSTRUCTURE:
                        if (secType != REXSectionType.V_rectangSub)
                        {
                            return false;
                        }
                        if (Math.Abs(column.Geometry.get_Dim(IRCColumnDimensionType.V_SubstructureHeight) - subHeight) > tolerance)
                        {
                            return false;
                        }
                        break;
                    case IRCColumnSectionType.V_RC_COLUMN_SECTION_U:
                        if (secType != REXSectionType.V_U)
                        {
                            return false;
                        }
                        if (Math.Abs(column.Geometry.get_Dim(IRCColumnDimensionType.V_LatteralProjectV1) - subWidth) > tolerance ||
                            Math.Abs(column.Geometry.get_Dim(IRCColumnDimensionType.V_LatteralProjectV2) - subStart) > tolerance ||
                            Math.Abs(column.Geometry.get_Dim(IRCColumnDimensionType.V_LatteralProjectV3) - subHeight2) > tolerance ||
                            Math.Abs(column.Geometry.get_Dim(IRCColumnDimensionType.V_LatteralProjectV4) - baseHeight) > tolerance)
                        {
                            return false;
                        }
                        break;
                    case IRCColumnSectionType.V_RC_COLUMN_SECTION_APERTURE:
                        if (secType != REXSectionType.V_Window)
                        {
                            return false;
                        }
                        if (Math.Abs(column.Geometry.get_Dim(IRCColumnDimensionType.V_LatteralProjectV1) - subWidth) > tolerance ||
                            Math.Abs(column.Geometry.get_Dim(IRCColumnDimensionType.V_LatteralProjectV2) - subStart) > tolerance ||
                            Math.Abs(column.Geometry.get_Dim(IRCColumnDimensionType.V_LatteralProjectV3) - subHeight2) > tolerance ||
                            Math.Abs(column.Geometry.get_Dim(IRCColumnDimensionType.V_HeigthApertureBefore) - baseWidth) > tolerance ||
                            Math.Abs(column.Geometry.get_Dim(IRCColumnDimensionType.V_LatteralProjectV4) - baseHeight) > tolerance ||
                            Math.Abs(column.Geometry.get_Dim(IRCColumnDimensionType.V_HeigthApertureAfter) - baseDist) > tolerance)
                        {
                            return false;
                        }
                        break;
                    default:
                        return false;
                }

                // These last checks use strict less-than, so a difference of exactly the tolerance
                // fails here while it passes the section-specific checks above, which reject only
                // greater-than.
                if (Math.Abs(column.Geometry.get_Dim(IRCColumnDimensionType.V_DepthColumn) - depth) < tolerance &&
                    Math.Abs(column.Geometry.get_Dim(IRCColumnDimensionType.V_WidthColumn) - width) < tolerance &&
                    Math.Abs(column.Geometry.get_Dim(IRCColumnDimensionType.V_RoundColumnDiameter) - diameter) < tolerance)
                {
                    return true;
                }
                return false;
            }
            catch (SysUl3.Exception exc)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes a simple foundation of rectangular or round shape and sets every dimension, holes
        /// and column offsets included, whatever the shape. Interactive is restored to 1 before the
        /// geometry writes rather than after them.
        /// </summary>
        public bool BuildFootGeometry(ref RCFoot foot, bool rect, double lengthX, double lengthY, double thick, double diameter, double holeX, double holeY, double holeDeltaX, double holeDeltaY, double columnX, double columnY, double deltaX, double deltaY, MaterialState concrete) // Create RC foot geometry
        {
            try
            {
                robotApp.Interactive = 0;

                if (concrete != null)
                {
                    if (concrete.Strength > 1)
                    {
                        RCConcrete mat = (RCConcrete)foot.Concrete;
                        mat.CharacteristicStrength = RoundCharacteristicStrength(concrete);
                    }
                }

                robotApp.Interactive = 1;
                // The foundation type is always V_RC_FOOT_SIMPLE; only the shape depends on rect.
                foot.Geometry.FoundationType = IRCFootFoundationType.V_RC_FOOT_SIMPLE;
                if (rect)
                {
                    foot.Geometry.Shape = IRCFootShape.V_RC_FOOT_RECTANG_SHAPE;
                }
                else
                {
                    foot.Geometry.Shape = IRCFootShape.V_RC_FOOT_ROUND_SHAPE;
                }

                foot.Geometry.set_Dim(IRCFootDimensionType.V_Lx, lengthX);
                foot.Geometry.set_Dim(IRCFootDimensionType.V_Ly, lengthY);

                foot.Geometry.set_Dim(IRCFootDimensionType.V_XDeltaHole, holeDeltaX);
                foot.Geometry.set_Dim(IRCFootDimensionType.V_YDeltaHole, holeDeltaY);

                foot.Geometry.set_Dim(IRCFootDimensionType.V_Deltacx, deltaX);
                foot.Geometry.set_Dim(IRCFootDimensionType.V_Deltacy, deltaY);

                foot.Geometry.set_Dim(IRCFootDimensionType.V_CX, columnX);
                foot.Geometry.set_Dim(IRCFootDimensionType.V_CY, columnY);

                foot.Geometry.set_Dim(IRCFootDimensionType.V_Heigth, thick);
                foot.Geometry.set_Dim(IRCFootDimensionType.V_Diameter, diameter);
                foot.Geometry.set_Dim(IRCFootDimensionType.V_LxHole, holeX);
                foot.Geometry.set_Dim(IRCFootDimensionType.V_LyHole, holeY);
                return true;
            }
            catch (SysUl3.Exception exc)
            {
                return false;
            }
        }
        /// <summary>
        /// Requires the model shape to match rect; a rectangular foot also compares V_LxHole with
        /// holeX and a round one V_Diameter with diameter. Plan sizes, hole offsets, column
        /// offsets, column sizes and thickness must then each differ by less than 1e-3. V_LyHole is
        /// not compared.
        /// </summary>
        public bool VerifyFootGeometry(ref RCFoot foot, bool rect, double lengthX, double lengthY, double thick, double diameter, double holeX, double holeY, double holeDeltaX, double holeDeltaY, double columnX, double columnY, double deltaX, double deltaY, MaterialState concrete) // Compare existing RC foot geometry with input
        {
            double tolerance = 1e-3;
            try
            {           
                switch (foot.Geometry.Shape)
                {
                    case IRCFootShape.V_RC_FOOT_RECTANG_SHAPE:
                        if (!rect)
                        {
                            return false;
                        }
                        if (Math.Abs(foot.Geometry.get_Dim(IRCFootDimensionType.V_LxHole) - holeX) > tolerance)
                        {
                            return false;
                        }
                        break;
                    case IRCFootShape.V_RC_FOOT_ROUND_SHAPE:
                        if (rect)
                        {
                            return false;
                        }
                        if (Math.Abs(foot.Geometry.get_Dim(IRCFootDimensionType.V_Diameter) - diameter) > tolerance)
                        {
                            return false;
                        }
                        break;
                    default:
                        return false;
                }

                if (Math.Abs(foot.Geometry.get_Dim(IRCFootDimensionType.V_Lx) - lengthX) < tolerance &&
                    Math.Abs(foot.Geometry.get_Dim(IRCFootDimensionType.V_Ly) - lengthY) < tolerance &&
                    Math.Abs(foot.Geometry.get_Dim(IRCFootDimensionType.V_XDeltaHole) - holeDeltaX) < tolerance &&
                    Math.Abs(foot.Geometry.get_Dim(IRCFootDimensionType.V_YDeltaHole) - holeDeltaY) < tolerance &&
                    Math.Abs(foot.Geometry.get_Dim(IRCFootDimensionType.V_Deltacx) - deltaX) < tolerance &&
                    Math.Abs(foot.Geometry.get_Dim(IRCFootDimensionType.V_Deltacy) - deltaY) < tolerance &&
                    Math.Abs(foot.Geometry.get_Dim(IRCFootDimensionType.V_CX) - columnX) < tolerance &&
                    Math.Abs(foot.Geometry.get_Dim(IRCFootDimensionType.V_CY) - columnY) < tolerance &&
                    Math.Abs(foot.Geometry.get_Dim(IRCFootDimensionType.V_Heigth) - thick) < tolerance)
                {
                    return true;
                }
                return false;
            }
            catch (SysUl3.Exception exc)
            {
                return false;
            }
        }

        /// <summary>
        /// Fills a new MaterialState from strength and always returns true; the Poisson, thermal
        /// and damping values set at the end do not depend on strength.
        /// </summary>
        public bool CreateConcreteMaterial(double strength, bool imperial, out MaterialState concrete) // Create concrete properties in REX and ROBOT
        {
            bool result =  true;
            concrete = new MaterialState();

            // Weight is 11000 * (s + 8)^0.3 with s = strength / 1E+6, scaled back up by 1E+6.
            // Example: strength 30E+6 gives s = 30 and 11000 * 38^0.3 ≈ 32,760, so Weight ≈
            // 3.276E+10.
            concrete.Weight = strength / 1E+6;
            concrete.Weight = 11000 * Math.Pow((concrete.Weight + 8), 0.3);
            concrete.Weight *= 1E+6;
            concrete.Strength = strength;
            concrete.Thickness = 0.15;

            if (imperial)
            {
                // The imperial label rounds strength / 6.75E+6 to the nearest 0.5 by doubling,
                // rounding and halving. Example: 30E+6 gives 4.444, doubled 8.889, rounded 9,
                // halved to "Concrete 4.5".
                double crStren = Math.Round(strength / 6.75E+6 * 2) / 2;
                concrete.SetName("Concrete " + crStren.ToString());
            }
            else
            {
                // Metric label example: 30E+6 gives 30 / 0.8 - 0.2 = 37.3, truncated to 37,
                // doubled to 74, divided by 10 and rounded to 7, times 5 gives "Concrete 35". po2
                // is even after doubling, so the division by 10 never lands on .5 and Math.Round
                // never meets a tie.
                int po2 = (int)((strength / 1E+6 / 0.8) - 0.2);
                po2 *= 2;
                po2 = (int)Math.Round(po2 / 10.0);
                po2 *= 5;
                concrete.SetName("Concrete " + (po2).ToString("#"));

            }
            concrete.SetPoissonRatio(0.167);
            concrete.SetThermalExpansion(5.5e-6);
            concrete.SetDampingRatio(24470);
            return result;
        }

        /// <summary>
        /// Fills a new MaterialData2 with fixed roughness, damping, thermal expansion, ambient and
        /// diffuse values and always returns true.
        /// </summary>
        public bool CreateSteelMaterial(double strength, out MaterialData2 steel) // Create reinforcement properties in REX
        {
            steel = new MaterialData2();
            steel.Roughness = 0.06;
            steel.SetDampingRatio(490);
            steel.SetThermalExpansion(6.5e-6);
            steel.Ambient = 29000;
            steel.Diffuse = 1.66;
            return true;
        }

        /// <summary>
        /// Rounds strength to the nearest multiple of 100000 with Math.Round's default
        /// round-half-to-even. Example: 25,340,000 gives 253.4, then 253, then 25,300,000;
        /// 25,350,000 gives 253.5, which goes to the even 254, giving 25,400,000.
        /// </summary>
        public double RoundCharacteristicStrength(MaterialState concrete) // Round mean concrete strength based by 0.5MPa
        {
            return Math.Round(concrete.Strength / 100000, 0) * 100000;
        }
        #endregion

        #region Support methods

        /// <summary>
        /// Finds the first index whose REXdiams entry lies within 1e-3 of diameter and returns
        /// ROBOTdiams at that index, so the two lists must stay in matching order and ROBOTdiams
        /// must be at least as long. No match returns 0. Example: REXdiams {0.012, 0.016} with
        /// ROBOTdiams {12, 16} map 0.016 to 16.
        /// </summary>
        private double GetRobotDiameter(double diameter)
        {
            for (int o = 0; o < settings.REXdiams.Count; o++)
            {
                if (Math.Abs(settings.REXdiams[o] - diameter) < 1e-3)
                {
                    return settings.ROBOTdiams[o];
                }
            }
            return 0;
        }

        #endregion

        /// <summary>
        /// Numbered from 1, so default(SupportKind) is 0, which BuildBeamGeometry's switch does not
        /// match and which therefore writes no support type.
        /// </summary>
        public enum SupportKind
        {
            Pinned = 1,
            Fixed,
            Variable
        }
    }
}
