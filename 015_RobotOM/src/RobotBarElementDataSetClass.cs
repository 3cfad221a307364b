/*
 * Gives indexed access to a set of bar element data held by a creatable COM object. The caller
 * creates a RobotBarElementData object and passes it in to GetElem or GetElemForBar; it goes as an
 * input interface pointer, and no new object is returned. Per-bar access works through a bar
 * index. GetBarNumber maps that index to a bar number, and GetElemCountForBar gives how many
 * elements to request for it. The set can be serialized to and from a stream passed as IUnknown.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("5055DA55-DC82-45DD-BD29-6F9F4A1AA3F8")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotBarElementDataSetClass : IRobotBarElementDataSet, RobotBarElementDataSet, IRobotSerializable
    {
        /// <summary>
        /// The data object must exist before the call, for example new RobotBarElementDataClass().
        /// The int result comes from the COM side, separate from the object passed in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        public extern virtual int GetElem([System.Runtime.InteropServices.In] int _elem_idx, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotBarElementData _ret_data);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        public extern virtual int GetBarNumber([System.Runtime.InteropServices.In] int _bar_idx);

        /// <summary>
        /// GetElemCountForBar and GetElemForBar take the same bar index, so use them together. For
        /// bar index b, read n = GetElemCountForBar(b), then call GetElemForBar(b, e, data) for
        /// each of the n element indexes, reusing one data object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        public extern virtual int GetElemCountForBar([System.Runtime.InteropServices.In] int _bar_idx);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743813)]
        public extern virtual int GetElemForBar([System.Runtime.InteropServices.In] int _bar_idx, [System.Runtime.InteropServices.In] int _elem_idx, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotBarElementData _ret_data);

        /// <summary>
        /// As in the element data class, the stream goes across as IUnknown, and the bool result is
        /// the COM side's answer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual bool Write([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object _dest_stream);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual bool Read([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object _source_stream);
    }
}
