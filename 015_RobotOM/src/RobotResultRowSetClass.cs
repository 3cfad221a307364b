/*
 * Wraps a creatable COM row set that also implements IRobotSerializable. MoveFirst and MoveNext
 * return the COM object's bool, and Clear takes no arguments. Read and Write each pass a stream
 * object and return a bool.
 */
namespace RobotOM
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, Guid("F335E413-5241-418C-9421-A4D1B545F923")]
    public class RobotResultRowSetClass : IRobotResultRowSet, RobotResultRowSet, IRobotSerializable
    {
        [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();
        /// <summary>
        /// Unlike the other members, Read and Write carry no DispId. The stream crosses as a raw
        /// IUnknown pointer, so the declaration accepts any COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Read([MarshalAs(UnmanagedType.IUnknown), In] object _source_stream);
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool MoveNext();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)]
        public virtual extern bool MoveFirst();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Write([MarshalAs(UnmanagedType.IUnknown), In] object _dest_stream);
    }
}
