namespace RobotReinforcementExtension
{
    using System;
    using System.Collections.Generic;
    using REX.Common.Robot;
    using RobotOM;

    /// <summary>
    /// Link between the design settings and the analysis program's RC project: the design codes by
    /// name and by the program's number, the calculation of the project for the selected elements
    /// and the check that a project was made for given elements (the project's printout variables
    /// keep their ids).
    /// </summary>
    internal class CodeConverter
    {
        /// <summary>The RC design codes by the analysis program's number.</summary>
        static readonly Dictionary<int, string> Codes = new Dictionary<int, string>
        {
            { 701, "BAEL 91" }, { 702, "EC2 (ENV 1992-1-1:1991)" }, { 703, "ACI 318/99" }, { 704, "BS 8110" },
            { 705, "PN-84/B-03264" }, { 706, "NVN-ENV 1992-1-1:1995" }, { 707, "EC2 - Belgian NAD" },
            { 708, "NEN 6720:1995/A3:2004" }, { 710, "P 18-711-2:1992" }, { 712, "DIN V ENV 1992-1-1:1993" },
            { 716, "SFS-ENV1992-1-1:1991" }, { 718, "BAEL 91 mod. 99" }, { 719, "D.M. 09/01/1996" },
            { 720, "EHE 99" }, { 721, "PN-B-03264 (2002)" }, { 722, "ACI 318/99 metric" }, { 723, "SNIP 2.03.01-84" },
            { 725, "CSA A23.3-94" }, { 726, "NS 3473:2003" }, { 727, "ACI 318-05" }, { 728, "ACI 318-05 metric" },
            { 729, "ACI 318-05 Thailand" }, { 730, "ACI 318-08" }, { 731, "ACI 318-08 metric" },
            { 732, "ACI 318-08 Thailand" }, { 733, "CSA A23.3-04" }, { 734, "SFS-EN 1992-1-1" },
            { 736, "UNI-EN1992-1-1" }, { 738, "PN-EN 1992-1-1:2008" }, { 780, "STAS 10107/0-90" }, { 781, "CP65" },
            { 782, "ACI 318-02" }, { 783, "ACI 318-02 metric" }, { 784, "ACI 318-02 Thailand" },
            { 786, "IS 456 : 2000" }, { 788, "EN 1992-1-1:2004 AC:2008" },
        };

        const string IdCountVariable = "RevitObjectIDsCount";
        const string IdVariable = "RevitObjectID";

        private RobotApplication robotApp;
        private RobotReinfSettings settings;

        public CodeConverter()
        {
        }

        public CodeConverter(RobotApplication RobotApp, RobotReinfSettings Settings)
        {
            robotApp = RobotApp;
            settings = Settings;
        }

        /// <summary>The program's number of a code (case ignored); 0 for a name it does not know.</summary>
        public int GetCodeNumber(string code)
        {
            foreach (KeyValuePair<int, string> item in Codes)
            {
                if (string.Equals(item.Value, code, StringComparison.OrdinalIgnoreCase))
                {
                    return item.Key;
                }
            }
            return 0;
        }

        /// <summary>The name of a code number; "" for a number not known.</summary>
        public string GetCodeName(int code)
        {
            string name;
            return Codes.TryGetValue(code, out name) ? name : "";
        }

        /// <summary>
        /// Calculates the active RC component for the elements: the project keeps their ids, the
        /// component's reinforcement is frozen for a verification (kept as it is) and free for a
        /// design, which lets the calculation create the reinforcement.
        /// </summary>
        public bool Calculate(List<int> ids)
        {
            RobotVariableMngr variables = robotApp.Project.PrintEngine.PageSetup.Variables;
            variables.SetValue(IdCountVariable, ids.Count.ToString());
            for (int i = 0; i < ids.Count; i++)
            {
                variables.SetValue(IdVariable + i.ToString(), ids[i].ToString());
            }
            bool design = !settings.IsFreezed;
            switch (robotApp.Project.Type)
            {
                case IRobotProjectType.I_PT_CONCRETE_BEAM:
                    bbm.RCBeam beam = (bbm.RCBeam)ActiveComponent(IRobotProjectComponentType.I_PCT_BEAM_RC, c => ((bbm.RCBeam)c).IsActive);
                    ((butl.RCReinforcement)beam.Reinforcement).Freeze(!design);
                    return beam.Calculate(design);
                case IRobotProjectType.I_PT_CONCRETE_COLUMN:
                    bcl.RCColumn column = (bcl.RCColumn)ActiveComponent(IRobotProjectComponentType.I_PCT_COLUMN_RC, c => ((bcl.RCColumn)c).IsActive);
                    ((butl.RCReinforcement)column.Reinforcement).Freeze(!design);
                    return column.Calculate(design);
                case IRobotProjectType.I_PT_CONCRETE_SPREAD_FOOTING:
                    bsf.RCFoot foot = (bsf.RCFoot)ActiveComponent(IRobotProjectComponentType.I_PCT_FOOTING_RC, c => ((bsf.RCFoot)c).IsActive);
                    ((butl.RCReinforcement)foot.Reinforcement).Freeze(!design);
                    return foot.Calculate(design);
            }
            return false;
        }

        /// <summary>
        /// True when the project was made for the elements: every id given is among the ids the
        /// project keeps (an empty list, or a project that keeps none, gives false).
        /// </summary>
        public bool CanImport(List<int> ids)
        {
            List<int> projectIds = new List<int>();
            RobotVariableMngr variables = robotApp.Project.PrintEngine.PageSetup.Variables;
            int count;
            int.TryParse(variables.GetValue(IdCountVariable), out count);
            for (int i = 0; i < count; i++)
            {
                int id;
                int.TryParse(variables.GetValue(IdVariable + i.ToString()), out id);
                projectIds.Add(id);
            }
            if (ids.Count == 0 || projectIds.Count == 0)
            {
                return false;
            }
            return ids.TrueForAll(projectIds.Contains);
        }

        /// <summary>The active component of a kind (the last one when none is active; null when there is none).</summary>
        private object ActiveComponent(IRobotProjectComponentType type, Predicate<object> isActive)
        {
            object component = null;
            RobotProjectComponentMngr components = robotApp.Project.ComponentMngr;
            for (int level = 1; level <= components.LevelCount; level++)
            {
                IRobotCollection collection = components.Get(type, components.GetLevelName(level));
                for (int index = 1; index <= collection.Count; index++)
                {
                    component = ((IRobotProjectComponent)collection.Get(index)).Data;
                    if (isActive(component))
                    {
                        return component;
                    }
                }
            }
            return component;
        }
    }
}
