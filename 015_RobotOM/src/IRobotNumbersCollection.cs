/*
 * Declares a read-only COM view of Int32 values. Its single member, Get, returns the value at an
 * index; unlike IRobotNumbersArray, it has no SetSize or Set.
 */
#pragma warning disable 1591

namespace RobotOM
{
    using System.Runtime.CompilerServices;

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("8BCE3174-C81D-11D3-B7B9-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotNumbersCollection
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
        System.Int32 Get([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 idx);
    }
}
