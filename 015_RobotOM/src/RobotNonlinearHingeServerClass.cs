/*
 * Handles bar hinges through a COM server. Set sends a bar number, a label string, an offset and a
 * relative flag, and returns an int, while Count, Get and Remove each accept an optional
 * _bar_number.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("79A8A119-16F2-4D84-A3C9-C8AA841AB189"), ClassInterface(ClassInterfaceType.None)]
    public class RobotNonlinearHingeServerClass : IRobotNonlinearHingeServer, RobotNonlinearHingeServer
    {
        /// <summary>
        /// Optional with DefaultParameterValue(0) lets callers leave out _bar_number; Count() then
        /// sends 0, and Get(2) sends _hinge_idx 2 with _bar_number 0.
        /// </summary>
        [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Count([In, Optional, DefaultParameterValue(0)] int _bar_number);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)]
        public virtual extern RobotNonlinearHingeDef Get([In] int _hinge_idx, [In, Optional, DefaultParameterValue(0)] int _bar_number);
        /// <summary>
        /// Set has no defaulted parameters, so all four values must be given, and the label crosses
        /// as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)]
        public virtual extern int Set([In] int _bar_number, [In, MarshalAs(UnmanagedType.BStr)] string _label, [In] double _offset, [In] bool _relative);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        public virtual extern void Remove([In] int _hinge_idx, [In, Optional, DefaultParameterValue(0)] int _bar_number);
    }
}
