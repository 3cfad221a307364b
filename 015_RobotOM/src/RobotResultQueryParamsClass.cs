/*
 * Wraps a creatable COM object (FCanCreate) that keys values by IRobotResultParamType. SetParam
 * and GetParam pass values per key as VARIANTs, IsParamSet returns a bool per key, and Reset takes
 * no arguments.
 */
namespace RobotOM
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), Guid("D48EC289-7828-45C2-9E59-F79E253F1628"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class RobotResultQueryParamsClass : IRobotResultQueryParams, RobotResultQueryParams
    {
        /// <summary>
        /// The value comes back from a VARIANT boxed as object. A VT_R8 therefore arrives as a
        /// boxed double and must be unboxed as double; casting it straight to int throws.
        /// </summary>
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetParam([In] IRobotResultParamType _param_id);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        public virtual extern bool IsParamSet([In] IRobotResultParamType _param_id);
        [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        /// <summary>
        /// _param_value is marshaled as a VARIANT whose type follows the boxed .NET type, so
        /// passing 5 sends an integer while 5.0 sends a double.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        public virtual extern void SetParam([In] IRobotResultParamType _param_id, [MarshalAs(UnmanagedType.Struct), In] object _param_value);
    }
}
