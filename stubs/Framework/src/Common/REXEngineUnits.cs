// Stand-in for the extension framework (not the real product): the units engine.
// Base units are SI (m, N, Pa, kg, s, rad). Display units follow the units system; the CAD host interface keeps
// lengths in feet. A unit category is named "UC_<name>"; a power applies the category's unit that many times (cm2, cm4).
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Autodesk.REX.Common
{
    internal class REXEngineUnits : IREXUnits
    {
        private const double Foot = 0.3048;

        /// <summary>One unit category: display unit per units system, length exponent (for the host's feet), precision.</summary>
        private class Category
        {
            public string Name;
            public string HostId;
            public int LengthExponent;
            public string MetricSymbol;
            public string ImperialSymbol;
            public double Precision;
            public bool Exponential;
            public REXUnitsDisplayTypes DisplayType;
            /// <summary>Display unit the host chose for the category (null: the units system's one).</summary>
            public string HostSymbol;
            /// <summary>True when the host shows the category without a unit symbol.</summary>
            public bool NoSymbol;
        }

        /// <summary>Host display unit names and the unit symbols they stand for.</summary>
        private static readonly Dictionary<string, string> hostUnits = new Dictionary<string, string>
        {
            { "DUT_METERS", "m" }, { "DUT_CENTIMETERS", "cm" }, { "DUT_MILLIMETERS", "mm" }, { "DUT_DECIMAL_FEET", "ft" },
            { "DUT_DECIMAL_INCHES", "in" }, { "DUT_DECIMAL_DEGREES", "deg" }, { "DUT_SQUARE_METERS", "m2" }, { "DUT_CUBIC_METERS", "m3" },
            { "DUT_KILONEWTONS", "kN" }, { "DUT_MEGAPASCALS", "MPa" }, { "DUT_KILOGRAMS_MASS", "kg" }, { "DUT_GENERAL", "" }
        };

        /// <summary>Unit symbols: base units per one unit.</summary>
        private static readonly Dictionary<string, double> symbols = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase)
        {
            { "m", 1 }, { "cm", 0.01 }, { "mm", 0.001 }, { "ft", Foot }, { "in", Foot / 12 },
            { "m2", 1 }, { "cm2", 1e-4 }, { "mm2", 1e-6 }, { "ft2", Foot * Foot }, { "in2", Foot * Foot / 144 },
            { "m3", 1 }, { "cm3", 1e-6 }, { "ft3", Foot * Foot * Foot },
            { "rad", 1 }, { "deg", Math.PI / 180 },
            { "N", 1 }, { "kN", 1000 }, { "MN", 1e6 }, { "lbf", 4.4482216152605 }, { "kip", 4448.2216152605 },
            { "Nm", 1 }, { "kNm", 1000 }, { "kip-ft", 4448.2216152605 * Foot }, { "kip-in", 4448.2216152605 * Foot / 12 },
            { "Pa", 1 }, { "kPa", 1000 }, { "MPa", 1e6 }, { "psi", 6894.757293168 }, { "ksi", 6894757.293168 }, { "psf", 47.88025898 },
            { "kN/m", 1000 }, { "kip/ft", 4448.2216152605 / Foot }, { "kN/m2", 1000 }, { "kN/m3", 1000 }, { "kip/ft3", 4448.2216152605 / (Foot * Foot * Foot) },
            { "kg", 1 }, { "t", 1000 }, { "lb", 0.45359237 }, { "kg/m3", 1 }, { "lb/ft3", 0.45359237 / (Foot * Foot * Foot) },
            { "s", 1 }, { "min", 60 }, { "h", 3600 }, { "Hz", 1 }, { "m/s", 1 }, { "ft/s", Foot }, { "m/s2", 1 }, { "ft/s2", Foot },
            { "J", 1 }, { "kJ", 1000 }, { "W", 1 }, { "kW", 1000 }, { "C", 1 }, { "F", 5.0 / 9 },
            { "%", 0.01 }, { "", 1 }
        };

        private readonly Dictionary<string, Category> categories = new Dictionary<string, Category>(StringComparer.OrdinalIgnoreCase);

        public event REXUnitsCategorySettingsHandler CategoryEventHandler;

        public REXEngineUnits(REXUnitsSystemType System)
        {
            UnitsSystem = System;
            Add("Length", "UT_Length", 1, "m", "ft", 0.01);
            Add("StructureDim", "UT_Length", 1, "m", "ft", 0.01);
            Add("SectionDim", null, 1, "cm", "in", 0.1);
            Add("SectionDiam", "UT_Bar_Diameter", 1, "mm", "in", 0.1);
            Add("SectionChar", null, 1, "cm", "in", 0.01);
            Add("Displacement", null, 1, "cm", "in", 0.01);
            Add("SecDimDistLen", null, 1, "cm", "in", 0.01);
            Add("DispDistLen", null, 1, "cm", "in", 0.01);
            Add("ConnectionDim", null, 1, "mm", "in", 1);
            Add("CoverChar", "UT_Reinforcement_Cover", 1, "cm", "in", 0.1);
            Add("Spacing", "UT_Reinforcement_Spacing", 1, "cm", "in", 0.1);
            Add("Surface", "UT_Area", 2, "m2", "ft2", 0.01);
            Add("Volume", "UT_Volume", 3, "m3", "ft3", 0.01);
            Add("Angle", "UT_Angle", 0, "deg", "deg", 0.01);
            Add("AngleLen", null, 0, "deg", "deg", 0.01);
            Add("Force", "UT_Force", 1, "kN", "kip", 0.01);
            Add("ForceDistLen", null, 0, "kN/m", "kip/ft", 0.01);
            Add("ForceDistSurf", null, -1, "kN/m2", "psf", 0.01);
            Add("SurfForce", null, -1, "kN/m2", "psf", 0.01);
            Add("ForceDistVol", null, -2, "kN/m3", "kip/ft3", 0.01);
            Add("Moment", null, 2, "kNm", "kip-ft", 0.01);
            Add("MomentDistLen", null, 1, "kN", "kip", 0.01);
            Add("Stress", "UT_Stress", -1, "MPa", "ksi", 0.01);
            Add("Pressure", null, -1, "kPa", "psf", 0.01);
            Add("Mass", "UT_Mass", 0, "kg", "lb", 0.01);
            Add("MassDens", null, -3, "kg/m3", "lb/ft3", 0.01);
            Add("Time", null, 0, "s", "s", 0.01);
            Add("Speed", null, 1, "m/s", "ft/s", 0.01);
            Add("Accel", null, 1, "m/s2", "ft/s2", 0.01);
            Add("Frequency", null, 0, "Hz", "Hz", 0.01);
            Add("Energy", null, 2, "kJ", "kJ", 0.01);
            Add("Power", null, 2, "kW", "kW", 0.01);
            Add("Temp", null, 0, "C", "F", 0.1);
            Add("Percent", null, 0, "%", "%", 0.01);
            Add("Coefficient", "UT_Number", 0, "", "", 0.01);
            Add("Number", "UT_Number", 0, "", "", 1);
            Add("Text", null, 0, "", "", 1);
        }

        private void Add(string name, string hostId, int lengthExponent, string metric, string imperial, double precision)
        {
            categories["UC_" + name] = new Category
            {
                Name = "UC_" + name, HostId = hostId, LengthExponent = lengthExponent, MetricSymbol = metric, ImperialSymbol = imperial,
                Precision = precision,
                // Numbers show as engineering values (what the field manager edits as numbers); the
                // percent and text categories keep their own kind.
                DisplayType = name == "Percent" ? REXUnitsDisplayTypes.Percent : name == "Text" ? REXUnitsDisplayTypes.Decimal : REXUnitsDisplayTypes.Engineering
            };
        }

        /// <summary>The category of a unit name; unknown names are dimensionless.</summary>
        private Category Find(string UnitName)
        {
            Category c;
            if (UnitName != null && categories.TryGetValue(UnitName, out c))
                return c;
            if (UnitName != null && !UnitName.StartsWith("UC_") && categories.TryGetValue("UC_" + UnitName, out c))
                return c;
            return categories["UC_Number"];
        }

        private bool Imperial
        {
            get { return UnitsSystem == REXUnitsSystemType.Imperial; }
        }

        private double DisplayFactor(Category c, double Power)
        {
            return Math.Pow(symbols[Symbol(c)], Power);
        }

        /// <summary>Base units per one interface unit: the CAD host keeps lengths in feet, other interfaces use base units.</summary>
        private static double InterfaceFactor(Category c, double Power, string InterfaceName)
        {
            // The CAD host's interface and its internal units keep lengths in feet.
            if (InterfaceName != null && (InterfaceName.IndexOf("Revit", StringComparison.OrdinalIgnoreCase) >= 0 || InterfaceName == "Internal"))
                return Math.Pow(Foot, c.LengthExponent * Power);
            return 1;
        }

        private static string InterfaceName(REXInterfaceType Interface)
        {
            return Interface == REXInterfaceType.Revit ? "Revit" : Interface.ToString();
        }

        public REXUnitsSystemType UnitsSystem { get; set; }

        public string DecimalSeparatorDisplay
        {
            get { return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; }
        }

        /// <summary>
        /// Asks the host, through CategoryEventHandler, for the format of each category that has a host unit, and keeps
        /// its answer: precision, exponential display, display type, the display unit ("Id", a host display unit name of
        /// the same quantity) and whether the unit symbol is shown ("Suffix" null: not shown).
        /// </summary>
        public void SetCategories(REXInterfaceType Interface)
        {
            if (CategoryEventHandler == null)
                return;
            foreach (Category c in categories.Values)
            {
                if (c.HostId == null)
                    continue;
                REXUnitsCategorySettingsEventArgs args = new REXUnitsCategorySettingsEventArgs
                {
                    Name = c.Name, ExternalUnitId = c.HostId, Precision = c.Precision, Exponential = c.Exponential, DisplayType = c.DisplayType
                };
                args.Data.Add("Id", Symbol(c));
                CategoryEventHandler(this, ref args);
                if (args.Precision > 0)
                    c.Precision = args.Precision;
                c.Exponential = args.Exponential;
                c.DisplayType = args.DisplayType;
                object value;
                if (args.Data.TryGetValue("Suffix", out value))
                    c.NoSymbol = value == null;
                string symbol;
                if (args.Data.TryGetValue("Id", out value) && value is string && hostUnits.TryGetValue((string)value, out symbol)
                    && symbol.Length > 0 && SameQuantity(symbol, Symbol(c)))
                    c.HostSymbol = symbol;
            }
        }

        /// <summary>True when two unit symbols measure the same quantity (both lengths, both forces, ...).</summary>
        private static bool SameQuantity(string a, string b)
        {
            return Quantity(a) == Quantity(b);
        }

        private static string Quantity(string symbol)
        {
            switch (symbol)
            {
                case "m": case "cm": case "mm": case "ft": case "in": return "L";
                case "m2": case "cm2": case "mm2": case "ft2": case "in2": return "L2";
                case "m3": case "cm3": case "ft3": return "L3";
                case "N": case "kN": case "MN": case "lbf": case "kip": return "F";
                case "Pa": case "kPa": case "MPa": case "psi": case "ksi": case "psf": return "S";
                case "deg": case "rad": return "A";
                case "kg": case "t": case "lb": return "M";
                default: return symbol;
            }
        }

        /// <summary>Symbol of the category's display unit.</summary>
        private string Symbol(Category c)
        {
            return c.HostSymbol ?? (Imperial ? c.ImperialSymbol : c.MetricSymbol);
        }

        public double Base(double DisplayValue, string UnitName) { return Base(DisplayValue, UnitName, 1.0); }
        public double Base(double DisplayValue, string UnitName, double Power) { return DisplayValue * DisplayFactor(Find(UnitName), Power); }
        public double Base(double InterfaceValue, string UnitName, REXInterfaceType Interface) { return Base(InterfaceValue, UnitName, 1.0, InterfaceName(Interface)); }
        public double Base(double InterfaceValue, string UnitName, double Power, REXInterfaceType Interface) { return Base(InterfaceValue, UnitName, Power, InterfaceName(Interface)); }
        public double Base(double InterfaceValue, string UnitName, string InterfaceName) { return Base(InterfaceValue, UnitName, 1.0, InterfaceName); }
        public double Base(double InterfaceValue, string UnitName, double Power, string InterfaceName) { return InterfaceValue * InterfaceFactor(Find(UnitName), Power, InterfaceName); }

        public double Display(double BaseValue, string UnitName) { return Display(BaseValue, UnitName, 1.0); }
        public double Display(double BaseValue, string UnitName, double Power) { return BaseValue / DisplayFactor(Find(UnitName), Power); }

        public double Interface(double BaseValue, string UnitName, REXInterfaceType Interface) { return this.Interface(BaseValue, UnitName, 1.0, InterfaceName(Interface)); }
        public double Interface(double BaseValue, string UnitName, double Power, REXInterfaceType Interface) { return this.Interface(BaseValue, UnitName, Power, InterfaceName(Interface)); }
        public double Interface(double BaseValue, string UnitName, string InterfaceName) { return Interface(BaseValue, UnitName, 1.0, InterfaceName); }
        public double Interface(double BaseValue, string UnitName, double Power, string InterfaceName) { return BaseValue / InterfaceFactor(Find(UnitName), Power, InterfaceName); }

        /// <summary>Symbol of the base unit of the category's quantity (m, m2, m3, N, Pa, rad, kg; "" when dimensionless).</summary>
        public string BaseName(string UnitName)
        {
            string q = Quantity(Symbol(Find(UnitName)));
            foreach (KeyValuePair<string, double> s in symbols)
                if (s.Value == 1 && s.Key.Length > 0 && Quantity(s.Key) == q)
                    return s.Key;
            return "";
        }

        public string DisplayName(string UnitName) { return DisplayName(UnitName, 1.0, false); }
        public string DisplayName(string UnitName, bool ForceReturn) { return DisplayName(UnitName, 1.0, ForceReturn); }
        public string DisplayName(string UnitName, double Power) { return DisplayName(UnitName, Power, false); }

        /// <summary>Symbol of the display unit, with the power appended when it is not 1 (cm2, cm4).</summary>
        public string DisplayName(string UnitName, double Power, bool ForceReturn)
        {
            Category c = Find(UnitName);
            if (c.NoSymbol && !ForceReturn)
                return "";
            string s = Symbol(c);
            if (s.Length > 0 && Power != 1)
                s += Power.ToString(CultureInfo.InvariantCulture);
            return s;
        }

        public string FormatDisplayValue(string UnitName, double Value) { return FormatDisplayValue(UnitName, Value, 1.0); }

        /// <summary>The display value rounded to the category's precision, with as many decimals as the precision has.</summary>
        public string FormatDisplayValue(string UnitName, double Value, double Power)
        {
            Category c = Find(UnitName);
            double p = Precision(UnitName, Power);
            if (c.Exponential)
                return Value.ToString("E3", CultureInfo.CurrentCulture);
            double rounded = p > 0 ? Math.Round(Value / p) * p : Value;
            int decimals = p > 0 && p < 1 ? (int)Math.Ceiling(-Math.Log10(p) - 1e-9) : 0;
            return rounded.ToString("F" + decimals, CultureInfo.CurrentCulture);
        }

        public REXUnitsDisplayTypes DisplayType(string UnitName) { return Find(UnitName).DisplayType; }
        public bool Exponential(string UnitName) { return Find(UnitName).Exponential; }
        public double Precision(string UnitName) { return Precision(UnitName, 1.0); }
        public double Precision(string UnitName, double Power) { return Find(UnitName).Precision; }

        /// <summary>Converts between two unit symbols (e.g. "cm" to "mm") of the same quantity.</summary>
        public double Calculate(double Value, double Power, string CategoryName, string FromDefinition, string ToDefinition)
        {
            return CalculateFromBase(CalculateToBase(Value, Power, FromDefinition), Power, ToDefinition);
        }

        public double CalculateToBase(double Value, double Power, string FromDefinition)
        {
            return Value * Math.Pow(SymbolFactor(FromDefinition), Power);
        }

        public double CalculateFromBase(double Value, double Power, string ToDefinition)
        {
            return Value / Math.Pow(SymbolFactor(ToDefinition), Power);
        }

        private static double SymbolFactor(string Definition)
        {
            double f;
            if (Definition != null && symbols.TryGetValue(Definition.Trim(), out f))
                return f;
            throw new ArgumentException("Unknown unit: " + Definition);
        }
    }
}
