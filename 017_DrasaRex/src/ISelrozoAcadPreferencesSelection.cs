/*
 * Declares a dual COM interface, bound by its Guid, whose one boolean property PickGroup is read
 * and written through DispId 1.
 */
namespace DrasaRex
{
    using System.Runtime.InteropServices;

    [Guid("5F11FF75-3DED-4F31-B5DF-7416511DB355")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
    public interface ISelrozoAcadPreferencesSelection
    {
        [DispId(1)]
        bool PickGroup { [DispId(1)] get; [DispId(1)] [param: In] set; }
    }
}
