/*
 * Declares the .NET view of a COM node server, so managed code calls an unmanaged object through
 * the runtime's COM interop layer rather than through a managed implementation. Members address
 * nodes in one of three ways: a single Int32 number, a RobotSelection object, or, for
 * GetConnectedBars, a selection string. Collections come back as COM interface pointers. The first
 * block of members repeats slots of the IRobotDataObjectServer base, and the node-specific members
 * follow it. Declaration order fixes the vtable layout, so members must not be reordered. Every
 * parameter is marked In, so no value comes back through an argument.
 */
#pragma warning disable 1591

namespace RobotOM
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// ComImport makes the runtime wrap the native object in a runtime callable wrapper instead of
    /// expecting a managed class. The Guid is the identifier requested through QueryInterface, so
    /// it must match the native interface exactly. TypeLibType 4160 combines the FDual (64) and
    /// FDispatchable (4096) flags, so the members are reachable both through the vtable and through
    /// IDispatch by DispId.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("BC4268D1-B46D-11D2-984A-0080C86BE4DF")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotNodeServer : IRobotDataObjectServer
    {
        /// <summary>
        /// Exist through RemoveLabel repeat the slots of IRobotDataObjectServer, because a derived
        /// COM import interface does not inherit its base's vtable entries. They take the DispId
        /// run 1610743808 to 1610743815. Removing or reordering any of them would shift every later
        /// slot and call the wrong native method. Exist returns a plain Int32, not a Boolean.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743808)]
        System.Int32 Exist([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 obj_num);

        /// <summary>
        /// Get returns the object typed only as IRobotDataObject, so callers must cast it. On a COM
        /// wrapper the cast triggers a QueryInterface and throws InvalidCastException if the native
        /// object does not support the requested interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.IRobotDataObject Get([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4    )] 
        int obj_num);

        /// <summary>
        /// GetMany and GetAll both return an IRobotCollection interface pointer. GetMany takes the
        /// selection as an interface pointer, while GetAll takes no argument at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.IRobotCollection GetMany([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
        RobotOM.RobotSelection obj_sel);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.IRobotCollection GetAll();

        /// <summary>
        /// Delete works on one number and DeleteMany on a selection. Neither returns a status: with
        /// default signature handling, a failing HRESULT from the native side is raised as a
        /// COMException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        void Delete([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 obj_num);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743813)]
        void DeleteMany([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
        RobotOM.RobotSelection obj_sel);

        /// <summary>
        /// lab_type carries no MarshalAs, unlike its neighbours, so it gets the default marshalling
        /// for its type. lab_name is sent as a BSTR. RemoveLabel below takes the same selection and
        /// label type but no name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743814)]
        void SetLabel([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
        RobotOM.RobotSelection obj_sel, [System.Runtime.InteropServices.InAttribute()] 
        RobotOM.IRobotLabelType lab_type, [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
        System.String lab_name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743815)]
        void RemoveLabel([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
        RobotOM.RobotSelection obj_sel, [System.Runtime.InteropServices.InAttribute()] 
        RobotOM.IRobotLabelType lab_type);

        /// <summary>
        /// Create opens the second DispId run at 1610809344. It takes the node number, then three
        /// 8-byte doubles. Arguments cross COM by position, so renaming _x, _y or _z is harmless,
        /// but reordering them changes which value the native side receives in each slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809344)]
        void Create([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 num, [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.R8)] 
        System.Double _x, [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.R8)] 
        System.Double _y, [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.R8)] 
        System.Double _z);

        /// <summary>
        /// FindWithId takes a unique id and returns an Int32. That is the same type that
        /// GetUniqueId, at the end of this interface, takes as a node number and that Exist takes
        /// as obj_num.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809346)]
        System.Int32 FindWithId([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 unique_id);

        /// <summary>
        /// SetEmitter takes both the node selection and the RobotEmitter object as interface
        /// pointers. RemoveEmitter needs only the selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809347)]
        void SetEmitter([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
        RobotOM.RobotSelection node_sel, [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
        RobotOM.RobotEmitter emit);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809348)]
        void RemoveEmitter([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
        RobotOM.RobotSelection node_sel);

        /// <summary>
        /// IsCalc returns a Boolean, whereas Exist returns an Int32, so callers treat the two
        /// results differently.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809351)]
        System.Boolean IsCalc([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 _node_num);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809352)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.IRobotCollection GetUserNodes();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809353)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.IRobotCollection GetCalcNodes();

        /// <summary>
        /// GetConnectedBars takes the node selection as a BSTR string, not as a RobotSelection
        /// object like GetMany. It returns an IRobotNumbersArray, whose Get(idx) reads back Int32
        /// values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809355)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.IRobotNumbersArray GetConnectedBars([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
        System.String _node_sel);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809356)]
        System.Boolean HasCalcSupport([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 _node_number);

        /// <summary>
        /// HasCalcSupport and GetCalcSupport take the same node number. A caller can therefore test
        /// with the first before fetching a RobotNodeSupportData with the second.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809357)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RobotNodeSupportData GetCalcSupport([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 _node_number);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809358)]
        System.Int32 GetUniqueId([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 _node_num);
    }
}
