/*
 * Declares the COM interface that counts, reads, assigns and removes nonlinear hinges, addressed
 * by hinge index and bar number. Count, Get and Remove give _bar_number a C# default of 0, so
 * callers may omit it and the native side then receives 0. Set has no defaults and always requires
 * a bar number. Set attaches a hinge by label at an offset, with _relative choosing how the offset
 * is read, and returns an Int32.
 */
#pragma warning disable 1591

namespace RobotOM
{
    using System.Runtime.CompilerServices;

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("BD581E27-BB81-445A-9D30-B8CBA41122D4")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotNonlinearHingeServer
    {
        /// <summary>
        /// The default of 0 is compiled into each calling site rather than looked up at run time.
        /// Changing it here affects only code rebuilt against this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743808)]
        System.Int32 Count([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 _bar_number = 0);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RobotNonlinearHingeDef Get([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 _hinge_idx, [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 _bar_number = 0);

        /// <summary>
        /// _relative is marshalled as VARIANT_BOOL, the two-byte COM boolean where true is -1 and
        /// false is 0. _offset travels as an 8-byte double.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
        System.Int32 Set([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 _bar_number, [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
        System.String _label, [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.R8)] 
        System.Double _offset, [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VariantBool)] 
        System.Boolean _relative);

        /// <summary>
        /// Remove takes the hinge index first and the bar number second, the same order as Get, so
        /// arguments used with Get can be passed here unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        void Remove([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 _hinge_idx, [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 _bar_number = 0);
    }
}
