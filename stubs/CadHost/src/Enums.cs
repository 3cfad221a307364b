// Stand-in for the CAD host API (not the real program): namespace HostApi.Enums.
namespace Autodesk.Revit.Enums
{
    public enum DisplayUnit { IMPERIAL, METRIC }

    public enum MaterialBehaviourType { Isotropic }

    /// <summary>Kinds of values the project formats.</summary>
    public enum UnitType { UT_Length, UT_Area, UT_Volume, UT_Angle, UT_Number, UT_Force, UT_Stress, UT_Mass, UT_Reinforcement_Spacing, UT_Reinforcement_Cover, UT_Bar_Diameter }

    public enum UnitSymbolType { UST_NONE }

    public enum DisplayUnitType { DUT_METERS, DUT_CENTIMETERS, DUT_MILLIMETERS, DUT_DECIMAL_FEET, DUT_DECIMAL_INCHES, DUT_DECIMAL_DEGREES, DUT_GENERAL, DUT_SQUARE_METERS, DUT_CUBIC_METERS, DUT_KILONEWTONS, DUT_MEGAPASCALS, DUT_KILOGRAMS_MASS }

    internal static class UnitTypes
    {
        /// <summary>Metric display units per unit type, as a metric project shows them.</summary>
        internal static DisplayUnitType DefaultDisplay(UnitType t)
        {
            switch (t)
            {
                case UnitType.UT_Length: return DisplayUnitType.DUT_METERS;
                case UnitType.UT_Reinforcement_Spacing:
                case UnitType.UT_Reinforcement_Cover: case UnitType.UT_Bar_Diameter: return DisplayUnitType.DUT_MILLIMETERS;
                case UnitType.UT_Area: return DisplayUnitType.DUT_SQUARE_METERS;
                case UnitType.UT_Volume: return DisplayUnitType.DUT_CUBIC_METERS;
                case UnitType.UT_Angle: return DisplayUnitType.DUT_DECIMAL_DEGREES;
                case UnitType.UT_Force: return DisplayUnitType.DUT_KILONEWTONS;
                case UnitType.UT_Stress: return DisplayUnitType.DUT_MEGAPASCALS;
                case UnitType.UT_Mass: return DisplayUnitType.DUT_KILOGRAMS_MASS;
                default: return DisplayUnitType.DUT_GENERAL;
            }
        }
    }
}
