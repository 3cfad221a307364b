/*
 * Wraps a COM node server so managed code can call it. Every method is extern with no managed
 * body, and the runtime forwards each call to the COM object behind the wrapper, passing strings
 * as BSTRs and returned objects as COM interfaces. Single objects are addressed by int numbers and
 * groups by a RobotSelection, except GetConnectedBars, which takes its selection as a string.
 * Results come back as IRobotDataObject, IRobotCollection, IRobotNumbersArray or
 * RobotNodeSupportData wrappers, and the last two are wrapped by classes shown further on. The
 * class has no fields, so no state is kept on the managed side.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid binds the type to an existing COM class identified by that Guid,
    /// and every call below goes straight to that object.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("BC4268D3-B46D-11D2-984A-0080C86BE4DF")]
    public class RobotNodeServerClass : IRobotNodeServer, RobotNodeServer
    {
        /// <summary>
        /// Returns an int rather than a bool, so callers get the server's raw integer result;
        /// obj_num is passed through with no managed range check.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)]
        public virtual extern int Exist([In] int obj_num);
        /// <summary>
        /// The returned interface pointer is wrapped in a managed IRobotDataObject; a failing
        /// HRESULT from the server becomes an exception, because no member here uses PreserveSig.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)]
        public virtual extern IRobotDataObject Get([In] int obj_num);
        /// <summary>
        /// Takes a RobotSelection object instead of a single number and returns an IRobotCollection
        /// wrapper.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IRobotCollection GetMany([In, MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        public virtual extern IRobotCollection GetAll();
        /// <summary>
        /// Delete and DeleteMany mirror the single-number and selection forms of Get and GetMany;
        /// neither returns a value, so failure shows up only as an interop exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        public virtual extern void Delete([In] int obj_num);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020005)]
        public virtual extern void DeleteMany([In, MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel);
        /// <summary>
        /// lab_name goes across as a BSTR; RemoveLabel takes the same selection and label type but
        /// no name.
        /// </summary>
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetLabel([In, MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel, [In] IRobotLabelType lab_type, [In, MarshalAs(UnmanagedType.BStr)] string lab_name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020007)]
        public virtual extern void RemoveLabel([In, MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel, [In] IRobotLabelType lab_type);
        /// <summary>
        /// DispIds switch to the 0x60030000 range here and are not consecutive, since 0x60030001 is
        /// skipped, so a member's DispId cannot be worked out from its position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030000)]
        public virtual extern void Create([In] int num, [In] double _x, [In] double _y, [In] double _z);
        /// <summary>
        /// FindWithId takes a unique_id and GetUniqueId takes a node number; both are plain
        /// int-to-int calls forwarded to the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030002)]
        public virtual extern int FindWithId([In] int unique_id);
        /// <summary>
        /// Both the node selection and the RobotEmitter cross as COM interface pointers;
        /// RemoveEmitter takes only the selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030003)]
        public virtual extern void SetEmitter([In, MarshalAs(UnmanagedType.Interface)] RobotSelection node_sel, [In, MarshalAs(UnmanagedType.Interface)] RobotEmitter emit);
        [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveEmitter([In, MarshalAs(UnmanagedType.Interface)] RobotSelection node_sel);
        /// <summary>
        /// The bool result crosses COM as a VARIANT_BOOL under default interop marshalling for COM
        /// methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030007)]
        public virtual extern bool IsCalc([In] int _node_num);
        /// <summary>
        /// GetUserNodes and GetCalcNodes are two parameterless queries that return separate
        /// collection wrappers, while IsCalc answers for one node number.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IRobotCollection GetUserNodes();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IRobotCollection GetCalcNodes();
        /// <summary>
        /// Unlike GetMany, this takes the node selection as BSTR text; the result is an
        /// IRobotNumbersArray, read element by element with RobotNumbersArrayClass.Get.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000b)]
        public virtual extern IRobotNumbersArray GetConnectedBars([In, MarshalAs(UnmanagedType.BStr)] string _node_sel);
        /// <summary>
        /// HasCalcSupport returns a bool for a node number, and GetCalcSupport returns a
        /// RobotNodeSupportData wrapper for the same kind of number, with its settings exposed by
        /// RobotNodeSupportDataClass.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000c)]
        public virtual extern bool HasCalcSupport([In] int _node_number);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000d)]
        public virtual extern RobotNodeSupportData GetCalcSupport([In] int _node_number);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000e)]
        public virtual extern int GetUniqueId([In] int _node_num);
    }
}
