// Stand-in for the analysis program (not the real program): the open project, its type, its
// design-code and unit preferences, and the RC component that a new RC project holds.
using System;
using System.Collections.Generic;
using RobotOM;

namespace AnalysisStub
{
    /// <summary>
    /// The project. New creates an empty project of the given type; an RC beam, column or footing
    /// project holds one component of that kind (active), as the RC modules of the program do.
    /// </summary>
    public class AnalysisProject : RobotProject
    {
        readonly ProjectPreferences preferences = new ProjectPreferences();
        readonly ComponentManager components = new ComponentManager();
        readonly AnalysisStructure structure = new AnalysisStructure();
        readonly PrintEngine printEngine = new PrintEngine();

        public IRobotProjectType Type { get; private set; } = IRobotProjectType.I_PT_UNKNOWN;

        public RobotProjectPreferences Preferences { get { return preferences; } }

        public RobotProjectComponentMngr ComponentMngr { get { return components; } }

        public IRobotStructure Structure { get { return structure; } }

        public IRobotPrintEngine PrintEngine { get { return printEngine; } }

        public void New(IRobotProjectType type)
        {
            Close();
            Type = type;
            switch (type)
            {
                case IRobotProjectType.I_PT_CONCRETE_BEAM:
                    components.Add(IRobotProjectComponentType.I_PCT_BEAM, "Beam1", new BeamComponent());
                    break;
                case IRobotProjectType.I_PT_CONCRETE_COLUMN:
                    components.Add(IRobotProjectComponentType.I_PCT_COLUMN, "Column1", new ColumnComponent());
                    break;
                case IRobotProjectType.I_PT_FOUNDATION:
                    components.Add(IRobotProjectComponentType.I_PCT_FOOT, "Foot1", new FootComponent());
                    break;
            }
        }

        /// <summary>One line per component and per printout variable.</summary>
        internal IEnumerable<string> Report()
        {
            foreach (ProjectComponent component in components.All)
            {
                RCElement rc = (RCElement)component.Data;
                Steel steel = (Steel)rc.Steel;
                ReinforcementData reinforcement = (ReinforcementData)rc.Reinforcement;
                yield return string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "Component {0} ({1}): {2}, longitudinal steel {3} ({4:0} MPa), transversal steel {5} ({6:0} MPa), {7} bar(s){8}",
                    component.Name, component.Type, rc.Calculated ? "calculated" : "not calculated",
                    steel.SelectedName(butl.IRCSteelType.I_RCST_LONGITUDINAL), steel.get_CharacteristicStrength(butl.IRCSteelType.I_RCST_LONGITUDINAL) / 1e6,
                    steel.SelectedName(butl.IRCSteelType.I_RCST_TRANSVERSAL), steel.get_CharacteristicStrength(butl.IRCSteelType.I_RCST_TRANSVERSAL) / 1e6,
                    reinforcement.Bars.Count, reinforcement.Frozen ? ", frozen" : "");
            }
            foreach (KeyValuePair<string, string> variable in ((Variables)printEngine.PageSetup.Variables).Values)
                yield return "Variable " + variable.Key + " = " + variable.Value;
        }

        /// <summary>Closes the project without saving: no project type and no components remain.</summary>
        public void Close()
        {
            Type = IRobotProjectType.I_PT_UNKNOWN;
            components.Clear();
            printEngine.Clear();
        }
    }

    /// <summary>
    /// Project preferences: the active design code of each code kind, kept by number and name,
    /// and the units.
    /// </summary>
    public class ProjectPreferences : RobotProjectPreferences
    {
        /// <summary>The RC design codes the program knows, by number.</summary>
        static readonly Dictionary<int, string> RcCodes = new Dictionary<int, string>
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

        const int DefaultRcCode = 788;

        readonly Dictionary<IRobotCodeType, int> activeNumbers = new Dictionary<IRobotCodeType, int>();
        readonly Dictionary<IRobotCodeType, string> activeNames = new Dictionary<IRobotCodeType, string>();
        readonly UnitManager units = new UnitManager();

        public ProjectPreferences()
        {
            SetActiveCodeNumber(IRobotCodeType.I_CT_RC_REAL_REINF, DefaultRcCode);
            SetActiveCodeNumber(IRobotCodeType.I_CT_RC_THEORETICAL_REINF, DefaultRcCode);
        }

        public IRobotUnitMngr Units { get { return units; } }

        public string GetActiveCode(IRobotCodeType code_type)
        {
            string name;
            return activeNames.TryGetValue(code_type, out name) ? name : "";
        }

        public int GetActiveCodeNumber(IRobotCodeType _code_type)
        {
            int number;
            return activeNumbers.TryGetValue(_code_type, out number) ? number : 0;
        }

        /// <summary>Sets the code by name; returns its number, or 0 for a name the program does not know.</summary>
        public int SetActiveCode(IRobotCodeType code_type, string code_name)
        {
            foreach (KeyValuePair<int, string> code in RcCodes)
                if (string.Equals(code.Value, code_name, StringComparison.OrdinalIgnoreCase))
                {
                    SetActiveCodeNumber(code_type, code.Key);
                    return code.Key;
                }
            return 0;
        }

        /// <summary>Sets the code by number; false (nothing changed) for a number the program does not know.</summary>
        public bool SetActiveCodeNumber(IRobotCodeType _code_type, int _code_number)
        {
            string name;
            if (!RcCodes.TryGetValue(_code_number, out name))
                return false;
            activeNumbers[_code_type] = _code_number;
            activeNames[_code_type] = name;
            return true;
        }

        /// <summary>The preferences live with the project only; there is nothing to write.</summary>
        public void Save()
        {
        }
    }

    /// <summary>The project's units: metric units of the program's default set.</summary>
    public class UnitManager : IRobotUnitMngr
    {
        readonly Dictionary<IRobotUnitType, UnitData> units = new Dictionary<IRobotUnitType, UnitData>();

        public UnitManager()
        {
            Set(IRobotUnitType.I_UT_STRUCTURE_DIMENSION, "m", null, 2);
            Set(IRobotUnitType.I_UT_SECTION_DIMENSION, "cm", null, 1);
            Set(IRobotUnitType.I_UT_SECTION_PROPERTIES, "cm", null, 2);
            Set(IRobotUnitType.I_UT_STEEL_CONECTIONS, "mm", null, 0);
            Set(IRobotUnitType.I_UT_DIAMETER_RC_BASE, "mm", null, 0);
            Set(IRobotUnitType.I_UT_REINFORCEMENT_AREAS, "cm2", null, 2);
            Set(IRobotUnitType.I_UT_FORCE, "kN", null, 2);
            Set(IRobotUnitType.I_UT_MOMENT, "kN", "*m", 2);
            Set(IRobotUnitType.I_UT_STRESS, "MPa", null, 2);
            Set(IRobotUnitType.I_UT_DISPLACEMENT, "cm", null, 1);
            Set(IRobotUnitType.I_UT_ANGLE_ROTATION_DATA, "Deg", null, 1);
            Set(IRobotUnitType.I_UT_ANGLE_ROTATION_RESULT, "Rad", null, 4);
            Set(IRobotUnitType.I_UT_TEMPERATURE, "C", null, 1);
            Set(IRobotUnitType.I_UT_WEIGHT, "kN", "/m3", 2);
            Set(IRobotUnitType.I_UT_MASS, "kg", null, 2);
            Set(IRobotUnitType.I_UT_DIMENSIONLESS_QUALITY, "", null, 2);
            Set(IRobotUnitType.I_UT_RULER, "m", null, 2);
        }

        void Set(IRobotUnitType type, string name, string name2, int precision)
        {
            units[type] = name2 == null ? new UnitData(type, name, precision) : new ComplexUnitData(type, name, name2, precision);
        }

        public RobotUnitData Get(IRobotUnitType _unit_type)
        {
            UnitData unit;
            if (!units.TryGetValue(_unit_type, out unit))
                throw new ArgumentException("Unknown unit type " + _unit_type);
            return unit;
        }
    }

    /// <summary>The unit of one unit type: its name and the number of decimal digits shown.</summary>
    public class UnitData : RobotUnitData
    {
        public UnitData(IRobotUnitType type, string name, int precision)
        {
            Type = type;
            Name = name;
            Precision = precision;
        }

        public IRobotUnitType Type { get; private set; }

        public string Name { get; private set; }

        public int Precision { get; private set; }

        /// <summary>True when values are shown in exponential notation.</summary>
        public bool E { get; set; }
    }

    /// <summary>A unit made of two parts, e.g. "kN" and "*m".</summary>
    public class ComplexUnitData : UnitData, IRobotUnitComplexData
    {
        public ComplexUnitData(IRobotUnitType type, string name, string name2, int precision) : base(type, name, precision)
        {
            Name2 = name2;
        }

        public string Name2 { get; private set; }
    }
}
