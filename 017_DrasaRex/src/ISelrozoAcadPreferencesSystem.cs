/*
 * Declares a dual COM interface, bound by its Guid, whose one boolean property ShowWarningMessages
 * is read and written through DispId 1.
 */
namespace DrasaRex
{
    using System.Runtime.InteropServices;

    [Guid("F7E73CA3-6653-4FB2-8E68-1C938DA23990")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
    public interface ISelrozoAcadPreferencesSystem
    {
        [DispId(1)]
        bool ShowWarningMessages { [DispId(1)] get; [DispId(1)] [param: In] set; }
    }
}
