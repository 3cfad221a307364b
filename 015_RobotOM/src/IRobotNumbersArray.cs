/*
 * Declares a COM interface for a resizable array of Int32 values. SetSize sets the length, then
 * Get and Set read and write single elements by index. IRobotNodeServer.GetConnectedBars returns
 * this type.
 */
#pragma warning disable 1591

namespace RobotOM
{
    using System.Runtime.CompilerServices;

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("419B03C4-B850-11D3-B7AB-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotNumbersArray
    {
        /// <summary>
        /// The parameter is named Count but is an input length. With no append member, filling an
        /// array means calling SetSize first and then Set once per index; for three values, that is
        /// SetSize(3) followed by three Set calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        void SetSize([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 Count);

        /// <summary>
        /// Values are explicitly marshalled as I4 both here and in Set, so every element is a
        /// signed 32-bit integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
        System.Int32 Get([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 idx);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        void Set([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 idx, [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 val);
    }
}
