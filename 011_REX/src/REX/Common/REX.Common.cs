/*
 * Wraps an optional units engine held in UnitsBase and forwards every value conversion and unit
 * label to it, returning the input unchanged whenever no engine is set. Overloads that take an
 * EnumUnits first turn the member into a unit name through GetUnitName, then delegate to the
 * string overloads; int powers are widened to double, and the power defaults to 1. Base, Display
 * and Interface each do one conversion step, while D2I, I2D, BaseFromInterface and
 * DisplayTextFromBase chain those steps. The engine reference is the only state, so UnitsBase must
 * be assigned before calls produce real conversions.
 */
namespace REX.Common
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Each public member checks for a missing engine itself, so an instance is usable before
    /// UnitsBase is set: conversions then return their input, and name lookups return the name they
    /// were given.
    /// </summary>
    public class REXUnits : REXExtensionObject
    {
        /// <summary>
        /// The engine that does all arithmetic and formatting; null means pass-through mode. It is
        /// assigned only through the UnitsBase property.
        /// </summary>
        private Autodesk.REX.Common.IREXUnits unitsBase;

        static REXUnits()
        {
        }

        public REXUnits(REXExtension Ext) : base(Ext)
        {
        }

        public double Base(double DisplayValue, EnumUnits UnitType)
        {
            return this.Base(DisplayValue, UnitType, 1);
        }

        /// <summary>
        /// Resolves the enum to a name, for example Dimensions_Length to UC_Length, and forwards it
        /// with the power as a double. An empty name returns DisplayValue untouched.
        /// </summary>
        public double Base(double DisplayValue, EnumUnits UnitType, int Power)
        {
            string unitName = GetUnitName(UnitType);
            if (unitName != "")
            {
                return this.Base(DisplayValue, unitName, (double) Power);
            }
            return DisplayValue;
        }

        public double Base(double DisplayValue, string UnitName)
        {
            // Without an engine the value comes back unchanged, so callers still get a number
            // before UnitsBase is assigned.
            if (this.unitsBase == null)
            {
                return DisplayValue;
            }
            return this.unitsBase.Base(DisplayValue, UnitName);
        }

        public double Base(double DisplayValue, string UnitName, double Power)
        {
            if (this.unitsBase == null)
            {
                return DisplayValue;
            }
            return this.unitsBase.Base(DisplayValue, UnitName, Power);
        }

        /// <summary>
        /// Unlike the int-power EnumUnits overloads, this one checks for the engine before
        /// resolving the name; both forms return the input when no engine is set.
        /// </summary>
        public double Base(double InterfaceValue, EnumUnits UnitType, Autodesk.REX.Common.REXInterfaceType Interface)
        {
            if (this.unitsBase == null)
            {
                return InterfaceValue;
            }
            string unitName = GetUnitName(UnitType);
            if (unitName != "")
            {
                return this.unitsBase.Base(InterfaceValue, unitName, Interface);
            }
            return InterfaceValue;
        }

        public double Base(double InterfaceValue, EnumUnits UnitType, double Power, Autodesk.REX.Common.REXInterfaceType Interface)
        {
            if (this.unitsBase == null)
            {
                return InterfaceValue;
            }
            string unitName = GetUnitName(UnitType);
            if (unitName != "")
            {
                return this.unitsBase.Base(InterfaceValue, unitName, Power, Interface);
            }
            return InterfaceValue;
        }

        public double Base(double InterfaceValue, string UnitName, Autodesk.REX.Common.REXInterfaceType Interface)
        {
            if (this.unitsBase == null)
            {
                return InterfaceValue;
            }
            return this.unitsBase.Base(InterfaceValue, UnitName, Interface);
        }

        public double Base(double InterfaceValue, string UnitName, double Power, Autodesk.REX.Common.REXInterfaceType Interface)
        {
            if (this.unitsBase == null)
            {
                return InterfaceValue;
            }
            return this.unitsBase.Base(InterfaceValue, UnitName, Power, Interface);
        }

        /// <summary>
        /// The interface can be named by a string instead of a REXInterfaceType; both forms go
        /// straight to the engine.
        /// </summary>
        public double Base(double InterfaceValue, string UnitName, string InterfaceName)
        {
            if (this.unitsBase == null)
            {
                return InterfaceValue;
            }
            return this.unitsBase.Base(InterfaceValue, UnitName, InterfaceName);
        }

        public double Base(double InterfaceValue, string UnitName, double Power, string InterfaceName)
        {
            if (this.unitsBase == null)
            {
                return InterfaceValue;
            }
            return this.unitsBase.Base(InterfaceValue, UnitName, Power, InterfaceName);
        }

        /// <summary>
        /// The interface comes from base.ThisExtension.Context.Product.Type, so the result follows
        /// the extension's current context, and ThisExtension and its Context must be reachable
        /// when this runs.
        /// </summary>
        public double BaseFromInterface(double InterfaceValue, string UnitName, double Power)
        {
            return this.Base(InterfaceValue, UnitName, Power, base.ThisExtension.Context.Product.Type);
        }

        public double BaseFromInterface(double InterfaceValue, EnumUnits UnitType)
        {
            string unitName = GetUnitName(UnitType);
            if (unitName != "")
            {
                return this.BaseFromInterface(InterfaceValue, unitName, 1.0);
            }
            return InterfaceValue;
        }

        /// <summary>
        /// Asks the engine for the base unit name that matches UnitName; without an engine the
        /// given name is echoed back.
        /// </summary>
        public string BaseName(string UnitName)
        {
            if (this.unitsBase == null)
            {
                return UnitName;
            }
            return this.unitsBase.BaseName(UnitName);
        }

        /// <summary>
        /// The name from GetUnitName is passed where the string overload expects a category name,
        /// so EnumUnits members serve as categories here.
        /// </summary>
        public double Calculate(double Value, double Power, EnumUnits UnitType, string FromDefinition, string ToDefinition)
        {
            string unitName = GetUnitName(UnitType);
            if (unitName != "")
            {
                return this.Calculate(Value, Power, unitName, FromDefinition, ToDefinition);
            }
            return Value;
        }

        /// <summary>
        /// Hands Value, Power and both definitions to the engine; without an engine Value is
        /// returned as is.
        /// </summary>
        public double Calculate(double Value, double Power, string CategoryName, string FromDefinition, string ToDefinition)
        {
            if (this.unitsBase == null)
            {
                return Value;
            }
            return this.unitsBase.Calculate(Value, Power, CategoryName, FromDefinition, ToDefinition);
        }

        /// <summary>
        /// CalculateFromBase and CalculateToBase take no category, only the target or source
        /// definition together with the power.
        /// </summary>
        public double CalculateFromBase(double Value, double Power, string ToDefinition)
        {
            if (this.unitsBase == null)
            {
                return Value;
            }
            return this.unitsBase.CalculateFromBase(Value, Power, ToDefinition);
        }

        public double CalculateToBase(double Value, double Power, string FromDefinition)
        {
            if (this.unitsBase == null)
            {
                return Value;
            }
            return this.unitsBase.CalculateToBase(Value, Power, FromDefinition);
        }

        /// <summary>
        /// Two steps: Base converts Value using UnitName, then Interface converts that intermediate
        /// result for InterfaceType, with the same UnitName for both. With no engine both steps
        /// pass through, so D2I(2.5, name, type) returns 2.5.
        /// </summary>
        public double D2I(double Value, string UnitName, Autodesk.REX.Common.REXInterfaceType InterfaceType)
        {
            return this.Interface(this.Base(Value, UnitName), UnitName, InterfaceType);
        }

        /// <summary>
        /// The same Power goes to both steps, so the intermediate value and the result refer to the
        /// same power of the unit.
        /// </summary>
        public double D2I(double Value, string UnitName, double Power, Autodesk.REX.Common.REXInterfaceType InterfaceType)
        {
            return this.Interface(this.Base(Value, UnitName, Power), UnitName, Power, InterfaceType);
        }

        public double D2I(double Value, string UnitName, string InterfaceName)
        {
            return this.Interface(this.Base(Value, UnitName), UnitName, InterfaceName);
        }

        public double D2I(double Value, string UnitName, double Power, string InterfaceName)
        {
            return this.Interface(this.Base(Value, UnitName, Power), UnitName, Power, InterfaceName);
        }

        public double Display(double BaseValue, EnumUnits UnitType)
        {
            return this.Display(BaseValue, UnitType, 1);
        }

        public double Display(double BaseValue, EnumUnits UnitType, int Power)
        {
            string unitName = GetUnitName(UnitType);
            if (unitName != "")
            {
                return this.Display(BaseValue, unitName, (double) Power);
            }
            return BaseValue;
        }

        public double Display(double BaseValue, string UnitName)
        {
            if (this.unitsBase == null)
            {
                return BaseValue;
            }
            return this.unitsBase.Display(BaseValue, UnitName);
        }

        public double Display(double BaseValue, string UnitName, double Power)
        {
            if (this.unitsBase == null)
            {
                return BaseValue;
            }
            return this.unitsBase.Display(BaseValue, UnitName, Power);
        }

        /// <summary>
        /// The EnumUnits overloads return an empty string when no name results. Without an engine
        /// they return the UC_ name itself, such as UC_Length for Dimensions_Length.
        /// </summary>
        public string DisplayName(EnumUnits UnitType)
        {
            string unitName = GetUnitName(UnitType);
            if (unitName != "")
            {
                return this.DisplayName(unitName, 1.0);
            }
            return "";
        }

        public string DisplayName(EnumUnits UnitType, int Power)
        {
            string unitName = GetUnitName(UnitType);
            if (unitName != "")
            {
                return this.DisplayName(unitName, (double) Power);
            }
            return "";
        }

        /// <summary>
        /// ForceReturn is only passed on to the engine; without an engine it has no effect.
        /// </summary>
        public string DisplayName(EnumUnits UnitType, bool ForceReturn)
        {
            string unitName = GetUnitName(UnitType);
            if (unitName != "")
            {
                return this.DisplayName(unitName, 1.0, ForceReturn);
            }
            return "";
        }

        public string DisplayName(EnumUnits UnitType, int Power, bool ForceReturn)
        {
            string unitName = GetUnitName(UnitType);
            if (unitName != "")
            {
                return this.DisplayName(unitName, (double) Power, ForceReturn);
            }
            return "";
        }

        public string DisplayName(string UnitName)
        {
            if (this.unitsBase == null)
            {
                return UnitName;
            }
            return this.unitsBase.DisplayName(UnitName);
        }

        public string DisplayName(string UnitName, bool ForceReturn)
        {
            if (this.unitsBase == null)
            {
                return UnitName;
            }
            return this.unitsBase.DisplayName(UnitName, ForceReturn);
        }

        public string DisplayName(string UnitName, double Power)
        {
            if (this.unitsBase == null)
            {
                return UnitName;
            }
            return this.unitsBase.DisplayName(UnitName, Power);
        }

        public string DisplayName(string UnitName, double Power, bool ForceReturn)
        {
            if (this.unitsBase == null)
            {
                return UnitName;
            }
            return this.unitsBase.DisplayName(UnitName, Power, ForceReturn);
        }

        public string DisplayText(double DisplayValue, EnumUnits UnitType, bool Unit)
        {
            return this.DisplayText(DisplayValue, UnitType, 1, Unit);
        }

        /// <summary>
        /// When UnitType yields no name, the raw value is shown with no unit suffix, even if Unit
        /// is true.
        /// </summary>
        public string DisplayText(double DisplayValue, EnumUnits UnitType, int Power, bool Unit)
        {
            string unitName = GetUnitName(UnitType);
            if (unitName != "")
            {
                return this.DisplayText(DisplayValue, unitName, Power, Unit);
            }
            return DisplayValue.ToString();
        }

        /// <summary>
        /// Power is passed as a double to both the formatter and the label so the label matches the
        /// scaled value. Without an engine set, the value is formatted by plain ToString in the
        /// current culture.
        /// </summary>
        public string DisplayText(double DisplayValue, string UnitName, int Power, bool Unit)
        {
            string str = DisplayValue.ToString();
            if (this.unitsBase != null)
            {
                this.UnitsBase.DisplayType(UnitName);
                // This calls the class's own FormatDisplayValue, which would return the unit name
                // instead of a number if no engine were set. The null check above keeps the unit
                // name out of the number text.
                str = this.FormatDisplayValue(UnitName, DisplayValue, (double) Power);
            }
            if (Unit)
            {
                // The label follows one space, so a formatted "12.5" and a label "m" give "12.5
                // m". With no engine, the raw name such as UC_Length is appended instead.
                str = str + " " + this.DisplayName(UnitName, (double) Power);
            }
            return str;
        }

        public string DisplayTextFromBase(double BaseValue, EnumUnits UnitType, bool Unit)
        {
            // Converts with Display first and formats the converted number, so callers pass a base
            // value rather than a display value.
            return this.DisplayText(this.Display(BaseValue, UnitType), UnitType, Unit);
        }

        public string DisplayTextFromBase(double BaseValue, EnumUnits UnitType, int Power, bool Unit)
        {
            return this.DisplayText(this.Display(BaseValue, UnitType, Power), UnitType, Power, Unit);
        }

        public string DisplayTextFromBase(double BaseValue, string UnitName, int Power, bool Unit)
        {
            return this.DisplayText(this.Display(BaseValue, UnitName, (double) Power), UnitName, Power, Unit);
        }

        /// <summary>
        /// Returns the unit name, not numeric text, when no engine is set. Callers that need a
        /// number without an engine must check UnitsBase first, as DisplayText does.
        /// </summary>
        public string FormatDisplayValue(EnumUnits UnitType, double Value)
        {
            string unitName = GetUnitName(UnitType);
            if (this.unitsBase == null)
            {
                return unitName;
            }
            if (unitName != "")
            {
                return this.unitsBase.FormatDisplayValue(unitName, Value);
            }
            return unitName;
        }

        public string FormatDisplayValue(EnumUnits UnitType, double Value, double Power)
        {
            string unitName = GetUnitName(UnitType);
            if (this.unitsBase == null)
            {
                return unitName;
            }
            if (unitName != "")
            {
                return this.unitsBase.FormatDisplayValue(unitName, Value, Power);
            }
            return unitName;
        }

        public string FormatDisplayValue(string UnitName, double Value)
        {
            if (this.unitsBase == null)
            {
                return UnitName;
            }
            return this.unitsBase.FormatDisplayValue(UnitName, Value);
        }

        public string FormatDisplayValue(string UnitName, double Value, double Power)
        {
            if (this.unitsBase == null)
            {
                return UnitName;
            }
            return this.unitsBase.FormatDisplayValue(UnitName, Value, Power);
        }

        /// <summary>
        /// Maps by member name, not by numeric value: the part after the first underscore gets a
        /// UC_ prefix, so Forces_ForceDistLen becomes UC_ForceDistLen and Other_Text becomes
        /// UC_Text. Renaming a member changes the name sent to the engine, but changing its number
        /// does not. A value that matches no member makes Enum.GetName return null, and IndexOf
        /// then throws NullReferenceException.
        /// </summary>
        public static string GetUnitName(EnumUnits u)
        {
            string str = Enum.GetName(typeof(EnumUnits), u);
            // Only an underscore after at least one character counts; a name that starts with an
            // underscore or has none gives an empty string.
            int num = str.IndexOf('_');
            if (num > 0)
            {
                string str2 = str.Substring(num + 1);
                return ("UC_" + str2);
            }
            return "";
        }

        /// <summary>
        /// This is the reverse of D2I: the interface value is converted by Base for the interface,
        /// then by Display, with UnitName reused for both steps.
        /// </summary>
        public double I2D(double Value, string UnitName, Autodesk.REX.Common.REXInterfaceType InterfaceType)
        {
            return this.Display(this.Base(Value, UnitName, InterfaceType), UnitName);
        }

        public double I2D(double Value, string UnitName, double Power, Autodesk.REX.Common.REXInterfaceType InterfaceType)
        {
            return this.Display(this.Base(Value, UnitName, Power, InterfaceType), UnitName, Power);
        }

        public double I2D(double Value, string UnitName, string InterfaceName)
        {
            return this.Display(this.Base(Value, UnitName, InterfaceName), UnitName);
        }

        public double I2D(double Value, string UnitName, double Power, string InterfaceName)
        {
            return this.Display(this.Base(Value, UnitName, Power, InterfaceName), UnitName, Power);
        }

        public double Interface(double BaseValue, EnumUnits UnitType, Autodesk.REX.Common.REXInterfaceType InterfaceType)
        {
            return this.Interface(BaseValue, UnitType, 1, InterfaceType);
        }

        public double Interface(double BaseValue, EnumUnits UnitType, int Power, Autodesk.REX.Common.REXInterfaceType InterfaceType)
        {
            // The name is resolved before any engine check; an empty name returns BaseValue.
            string unitName = GetUnitName(UnitType);
            if (unitName != "")
            {
                return this.Interface(BaseValue, unitName, (double) Power, InterfaceType);
            }
            return BaseValue;
        }

        public double Interface(double BaseValue, string UnitName, Autodesk.REX.Common.REXInterfaceType InterfaceType)
        {
            if (this.unitsBase == null)
            {
                return BaseValue;
            }
            return this.unitsBase.Interface(BaseValue, UnitName, InterfaceType);
        }

        public double Interface(double BaseValue, string UnitName, double Power, Autodesk.REX.Common.REXInterfaceType InterfaceType)
        {
            if (this.unitsBase == null)
            {
                return BaseValue;
            }
            return this.unitsBase.Interface(BaseValue, UnitName, Power, InterfaceType);
        }

        public double Interface(double BaseValue, string UnitName, string InterfaceName)
        {
            if (this.unitsBase == null)
            {
                return BaseValue;
            }
            return this.unitsBase.Interface(BaseValue, UnitName, InterfaceName);
        }

        public double Interface(double BaseValue, string UnitName, double Power, string InterfaceName)
        {
            if (this.unitsBase == null)
            {
                return BaseValue;
            }
            return this.unitsBase.Interface(BaseValue, UnitName, Power, InterfaceName);
        }

        /// <summary>
        /// Assigning null puts every method back into pass-through mode. No other setup is needed,
        /// so the engine can be swapped between any two calls.
        /// </summary>
        public Autodesk.REX.Common.IREXUnits UnitsBase
        {
            get
            {
                return this.unitsBase;
            }
            set
            {
                this.unitsBase = value;
            }
        }

        /// <summary>
        /// The prefix before the first underscore groups the members, and only the part after it
        /// reaches the engine through GetUnitName; this class never uses the numeric values.
        /// </summary>
        public enum EnumUnits
        {
            Cost_CostCurr = 0x2f,
            Cost_CostCurrDivArea = 0x31,
            Cost_CostCurrDivLen = 0x30,
            Cost_CostCurrDivMass = 0x33,
            Cost_CostCurrDivTimeMachine = 0x35,
            Cost_CostCurrDivTimeWork = 0x34,
            Cost_CostCurrDivVol = 50,
            Cost_CostTimeMachine = 0x2e,
            Cost_CostTimeWork = 0x2d,
            Dimensions_AngleLen = 9,
            Dimensions_ConnectionDim = 10,
            Dimensions_CoverChar = 11,
            Dimensions_DispDistLen = 8,
            Dimensions_Displacement = 6,
            Dimensions_Length = 0,
            Dimensions_SectionChar = 4,
            Dimensions_SectionDiam = 5,
            Dimensions_SectionDim = 2,
            Dimensions_SecDimDistLen = 7,
            Dimensions_Spacing = 12,
            Dimensions_StructureDim = 3,
            Dimensions_Angle = 1,
            Energy_Energy = 0x22,
            Energy_ImpactRes = 0x26,
            Energy_Power = 0x23,
            Energy_PowerFlux = 0x25,
            Energy_PowerTime = 0x24,
            Forces_Force = 15,
            Forces_ForceDistLen = 0x10,
            Forces_ForceDistSurf = 0x11,
            Forces_ForceDistVol = 0x12,
            Forces_Moment = 20,
            Forces_MomentDistLen = 0x17,
            Forces_Pressure = 0x16,
            Forces_Stress = 0x15,
            Forces_SurfForce = 0x13,
            Geometry_Surface = 13,
            Geometry_Volume = 14,
            MassWeight_Mass = 0x18,
            MassWeight_MassDens = 0x19,
            Other_Coefficient = 0x2a,
            Other_Number = 0x2b,
            Other_Percent = 0x29,
            Other_Text = 0x2c,
            Temperature_Temp = 0x27,
            Temperature_TempGradient = 40,
            Time_Accel = 0x1c,
            Time_AccelPolar = 0x21,
            Time_Flux = 0x1d,
            Time_Frequency = 30,
            Time_FrequencyPolar = 0x1f,
            Time_Speed = 0x1b,
            Time_SpeedPolar = 0x20,
            Time_Time = 0x1a
        }
    }
}
