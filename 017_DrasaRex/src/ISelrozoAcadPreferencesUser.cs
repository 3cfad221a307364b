/*
 * Declares a dual COM interface, bound by its Guid, with one read-write property KeyboardPriority
 * typed as an enum.
 */
namespace DrasaRex
{
    using System.Runtime.InteropServices;

    [Guid("82ED4D85-C974-4044-BFA1-9F9C6A4FD882")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
    public interface ISelrozoAcadPreferencesUser
    {
        /// <summary>
        /// ComAliasName keeps the enum's type-library alias name, while the value itself crosses
        /// COM as the enum's underlying integer.
        /// </summary>
        [DispId(1)]
        [ComAliasName("DrasaRex.ESelrozoAcKeyboardPriority")]
        ESelrozoAcKeyboardPriority KeyboardPriority { [DispId(1)] [return: ComAliasName("DrasaRex.ESelrozoAcKeyboardPriority")] get; [DispId(1)] [param: In, ComAliasName("DrasaRex.ESelrozoAcKeyboardPriority")] set; }
    }
}
