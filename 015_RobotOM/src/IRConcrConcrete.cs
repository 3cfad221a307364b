/*
 * Exposes CharacteristicStrength as one readable and writable double; both the column and the
 * continuous footing interfaces return this same type from their Concrete property.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace RobotOM
{
    [Guid("E3C964B5-812F-4C09-9364-6A2360D9E0DB")]
    [TypeLibType((short)4160)]
    [ComImport]
    public interface IRConcrConcrete
    {
        [DispId(1610743808)]
        double CharacteristicStrength
        {
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }
}
