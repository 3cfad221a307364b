/*
 * Wraps a creatable COM set of finite element data grouped by object. Callers create a
 * RobotFiniteElementData and pass it in: GetElem reads by element index across the set, while
 * GetObjectNumber, GetElemCountForObject and GetElemForObject walk the set object by object. Like
 * the single-element data, the set can be written to or read from a stream passed as an IUnknown.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("66593991-1FF8-4E63-B066-C552D23DC1B1"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RobotFiniteElementDataSetClass : IRobotFiniteElementDataSet, RobotFiniteElementDataSet, IRobotSerializable
    {
        /// <summary>
        /// The data object is supplied by the caller rather than returned, so one instance can be
        /// reused across calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
        public virtual extern int GetElem([In] int _elem_idx, [In, MarshalAs(UnmanagedType.Interface)] RobotFiniteElementData _elem_data);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
        public virtual extern int GetObjectNumber([In] int _obj_idx);

        /// <summary>
        /// Pairs with GetElemForObject: for one object index, _elem_idx is stepped over the count
        /// this returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
        public virtual extern int GetElemCountForObject([In] int _obj_idx);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
        public virtual extern int GetElemForObject([In] int _obj_idx, [In] int _elem_idx, [In, MarshalAs(UnmanagedType.Interface)] RobotFiniteElementData _ret_data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Write([In, MarshalAs(UnmanagedType.IUnknown)] object _dest_stream);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Read([In, MarshalAs(UnmanagedType.IUnknown)] object _source_stream);
    }
}
