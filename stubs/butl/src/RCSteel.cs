// Stands in for the analysis program's reinforcement utility interop library (butl), which no
// folder holds: declared from its callers in the parts, with only the members they use.
namespace butl
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The reinforcing steel of an RC component: available grades, bar diameters and the grades
    /// chosen for each steel type.
    /// </summary>
    [ComImport, Guid("5E2D02D9-89CE-5536-BB94-27CB17093095"), TypeLibType((short)4160)]
    public interface RCSteel
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        RCSteelNames get_AvailableNames([In] IRCSteelSurface surface);

        [return: MarshalAs(UnmanagedType.Interface)]
        RCSteelStrengths get_AvailableStrengths([In] IRCSteelSurface surface);

        [return: MarshalAs(UnmanagedType.Interface)]
        RCBarDiameters get_BarDiameters([In] IRCSteelType type);

        double get_CharacteristicStrength([In] IRCSteelType type);

        void set_CharacteristicStrength([In] IRCSteelType type, [In] double value);

        void set_SelectedName([In] IRCSteelType type, [In, MarshalAs(UnmanagedType.BStr)] string name);
    }
}
