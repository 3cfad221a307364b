/*
 * Wraps a creatable COM result row. IsAvailable and GetValueType take an int result id and return
 * a bool and an IRobotUniversalResultType for it. GetValue returns that id's value as a VARIANT,
 * and GetParam returns a VARIANT per IRobotResultParamType.
 */
namespace RobotOM
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("5491D758-6AC9-48CF-9116-D0A51F4E3212"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class RobotResultRowClass : IRobotResultRow, RobotResultRow
    {
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetParam([In] IRobotResultParamType _result_param_id);
        /// <summary>
        /// The VARIANT is unmarshaled to a boxed object, so unboxing must use its exact .NET type.
        /// GetValueType returns a type value for the same id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetValue([In] int _result_id);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)]
        public virtual extern IRobotUniversalResultType GetValueType([In] int _result_id);
        [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsAvailable([In] int _result_id);
    }
}
