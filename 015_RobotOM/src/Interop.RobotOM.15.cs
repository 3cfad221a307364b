/*
 * Declares COM-imported interfaces and plain enums for driving views through the RobotOM COM
 * library: turning display attributes on and off, sizing, zooming, scaling, rotating and capturing
 * FE map and global analysis views, and switching global analysis parameters. Every interface
 * method is InternalCall with no body, so each call goes through the runtime's COM interop to the
 * underlying COM object. Enum arguments cross the boundary as their integer values and are not
 * range-checked on the managed side. No method sets PreserveSig, so a failing HRESULT from the COM
 * side is raised as a managed exception rather than returned.
 */
namespace RobotOM {
    
    
    /// <summary>
    /// TypeLibType 4160 combines the FDual (64) and FDispatchable (4096) flags, so the interface
    /// can be called through its vtable or through IDispatch using the DispIds below. The Guid is
    /// the interface ID the runtime asks for with QueryInterface when a COM object is cast to this
    /// type; if the object does not implement it, the cast throws InvalidCastException.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("D00CCC32-7A57-11D4-B851-0050DA76755E")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRobotViewDisplayParams {
        
        /// <summary>
        /// Turns one display attribute on or off. The enum is passed as its int value, and the bool
        /// is marshaled as a VARIANT_BOOL by default. A value outside IRobotViewDisplayAttributes,
        /// such as a cast 0 or 92, is not checked here and reaches the COM object unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Set([System.Runtime.InteropServices.InAttribute()] IRobotViewDisplayAttributes v_attrib, [System.Runtime.InteropServices.InAttribute()] bool on_off);
        
        /// <summary>
        /// Takes the same attribute value that Set takes and returns its on/off state. Set is
        /// declared first and IsOn second, and for a vtable call that order fixes which native slot
        /// each method uses.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsOn([System.Runtime.InteropServices.InAttribute()] IRobotViewDisplayAttributes v_attrib);
    }
    
    /// <summary>
    /// A dual, dispatchable COM interface with a single method. The attribute flags are the same as
    /// on IRobotViewDisplayParams.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("8327AE72-7CB6-11D4-B852-0050DA76755E")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRobotViewFeMapParams {
        
        /// <summary>
        /// The point is marshaled as a COM interface pointer, so the argument must be a
        /// RobotGeoPoint3D COM object. Its DispId is the same number used by SetVisibilityStatus on
        /// the view interfaces below, which is allowed because DispIds only need to be unique
        /// within one interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743833)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetDirectionData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotGeoPoint3D _dir_data);
    }
    
    /// <summary>
    /// Extends IRobotView3 but declares Redraw through MakeScreenCapture again. For a COM-imported
    /// interface, the runtime lays out vtable slots only from the members in the interface's own
    /// declaration, in order. Deleting, reordering or inserting a member here shifts every later
    /// slot and sends calls to the wrong native method.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("A4A350A6-7A70-11D4-B851-0050DA76755E")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRobotViewFeMaps : IRobotView3 {
        
        /// <summary>
        /// force_init_zoom is an int passed through unchanged. It is not converted to or from bool
        /// here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Redraw([System.Runtime.InteropServices.InAttribute()] int force_init_zoom);
        
        /// <summary>
        /// Returns, through out parameters written by the COM object, the same two values that
        /// SetSize takes, in the same width-then-height order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSize(out double width_in_mm, out double height_in_mm);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSize([System.Runtime.InteropServices.InAttribute()] double width_in_mm, [System.Runtime.InteropServices.InAttribute()] double height_in_mm);
        
        /// <summary>
        /// The four outputs match SetZoom's four inputs one for one, in left, top, right, bottom
        /// order. The values from GetZoom(out l, out t, out r, out b) can therefore be passed
        /// straight to SetZoom(l, t, r, b).
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetZoom(out double left, out double top, out double right, out double bottom);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetZoom([System.Runtime.InteropServices.InAttribute()] double left, [System.Runtime.InteropServices.InAttribute()] double top, [System.Runtime.InteropServices.InAttribute()] double right, [System.Runtime.InteropServices.InAttribute()] double bottom);
        
        /// <summary>
        /// TypeLibFunc 64 is the FHidden flag. It hides the member from type library browsers and
        /// late-bound tools but does not stop C# code from calling it. SetVisibilityStatus carries
        /// the same mark.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        IRobotViewVisibilityStatusValue GetVisibilityStatus([System.Runtime.InteropServices.InAttribute()] IRobotViewVisibilityStatusType status_id);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743833)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        void SetVisibilityStatus([System.Runtime.InteropServices.InAttribute()] IRobotViewVisibilityStatusType status_id, [System.Runtime.InteropServices.InAttribute()] IRobotViewVisibilityStatusValue status_value);
        
        /// <summary>
        /// scale_id is a bare int, not an enum, so nothing on the managed side limits which ids are
        /// accepted. GetScale reads, and SetScale writes, the value stored under a given id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743834)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double GetScale([System.Runtime.InteropServices.InAttribute()] int scale_id);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743835)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetScale([System.Runtime.InteropServices.InAttribute()] int scale_id, [System.Runtime.InteropServices.InAttribute()] double val);
        
        /// <summary>
        /// The result is an int passed back unchanged. No bool conversion happens in this
        /// declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743836)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int IsLocal();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743837)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetGlobal();
        
        /// <summary>
        /// Takes three points, each marshaled as an interface pointer, in the fixed order _p1, _p2,
        /// _p3, and returns an int unchanged. Swapping the arguments changes what reaches the COM
        /// side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743838)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetLocal([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotGeoPoint3D _p1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotGeoPoint3D _p2, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotGeoPoint3D _p3);
        
        /// <summary>
        /// The return attribute makes the result arrive as a COM interface wrapped in a runtime
        /// callable wrapper. That wrapper holds a COM reference until it is collected or released
        /// with Marshal.ReleaseComObject.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743839)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RobotGeoPoint3D GetRotationPoint();
        
        /// <summary>
        /// SetRotationPoint and SetWorkPoint each take one point as an interface pointer. They pair
        /// with GetRotationPoint and GetWorkPoint, which return the same kind of object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743840)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetRotationPoint([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotGeoPoint3D rot_point);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743841)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RobotGeoPoint3D GetWorkPoint();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743842)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetWorkPoint([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotGeoPoint3D Point);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743843)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyToClipboard();
        
        /// <summary>
        /// axis is passed as its enum's int value and _angle as a double. No unit conversion or
        /// range check happens here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743844)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Rotate([System.Runtime.InteropServices.InAttribute()] IRobotGeoCoordinateAxis axis, [System.Runtime.InteropServices.InAttribute()] double _angle);
        
        /// <summary>
        /// Its DispId, 1610874880, lies outside the run used by the members above. It also differs
        /// from the 1610874881 that IRobotViewGlobalAnalysis gives the same method, so a late-bound
        /// call must use the DispId of the interface it targets. A vtable call depends only on this
        /// being the last declared member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874880)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MakeScreenCapture([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotViewScreenCaptureParams _sc_params);
    }
    
    /// <summary>
    /// Matches IRobotViewFeMaps member by member with the same DispIds, except that it extends
    /// IRobotView2 and gives MakeScreenCapture a different DispId. Each interface has its own
    /// vtable, so each list must keep its own order even when only one of them is edited.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("5A3F2D4E-4405-4A40-98CB-E21CBA9D1873")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRobotViewGlobalAnalysis : IRobotView2 {
        
        /// <summary>
        /// Uses the same DispId as IRobotViewFeMaps.Redraw, so late-bound dispatch resolves it the
        /// same way on either interface. Vtable calls still go through this interface's own slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Redraw([System.Runtime.InteropServices.InAttribute()] int force_init_zoom);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSize(out double width_in_mm, out double height_in_mm);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSize([System.Runtime.InteropServices.InAttribute()] double width_in_mm, [System.Runtime.InteropServices.InAttribute()] double height_in_mm);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetZoom(out double left, out double top, out double right, out double bottom);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetZoom([System.Runtime.InteropServices.InAttribute()] double left, [System.Runtime.InteropServices.InAttribute()] double top, [System.Runtime.InteropServices.InAttribute()] double right, [System.Runtime.InteropServices.InAttribute()] double bottom);
        
        /// <summary>
        /// Marked hidden with TypeLibFunc 64, like the matching pair on IRobotViewFeMaps. It stays
        /// callable from C#.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        IRobotViewVisibilityStatusValue GetVisibilityStatus([System.Runtime.InteropServices.InAttribute()] IRobotViewVisibilityStatusType status_id);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743833)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        void SetVisibilityStatus([System.Runtime.InteropServices.InAttribute()] IRobotViewVisibilityStatusType status_id, [System.Runtime.InteropServices.InAttribute()] IRobotViewVisibilityStatusValue status_value);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743834)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double GetScale([System.Runtime.InteropServices.InAttribute()] int scale_id);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743835)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetScale([System.Runtime.InteropServices.InAttribute()] int scale_id, [System.Runtime.InteropServices.InAttribute()] double val);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743836)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int IsLocal();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743837)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetGlobal();
        
        /// <summary>
        /// Has the same shape as IRobotViewFeMaps.SetLocal: three interface-pointer points in fixed
        /// order, with the int result returned unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743838)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetLocal([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotGeoPoint3D _p1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotGeoPoint3D _p2, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotGeoPoint3D _p3);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743839)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RobotGeoPoint3D GetRotationPoint();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743840)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetRotationPoint([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotGeoPoint3D rot_point);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743841)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RobotGeoPoint3D GetWorkPoint();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743842)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetWorkPoint([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotGeoPoint3D Point);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743843)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyToClipboard();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743844)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Rotate([System.Runtime.InteropServices.InAttribute()] IRobotGeoCoordinateAxis axis, [System.Runtime.InteropServices.InAttribute()] double _angle);
        
        /// <summary>
        /// DispId 1610874881 is the one value in this interface that differs from its
        /// IRobotViewFeMaps counterpart.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874881)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MakeScreenCapture([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotViewScreenCaptureParams _sc_params);
    }
    
    /// <summary>
    /// Has the same on/off pattern as IRobotViewDisplayParams but declares IsOn before Set, so the
    /// slot order is the reverse of that interface. The DispIds 1610743809 and 1610743810 follow
    /// this order, so the two methods must not be swapped.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("2D85113E-1370-43A7-9A7E-DF5BC8FDEFA5")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRobotViewGlobalAnalysisParams {
        
        /// <summary>
        /// The _type values start at 1. default(IRobotViewGlobalAnalysisParamsType) is 0, which
        /// names no member and would be passed through unchecked if used.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsOn([System.Runtime.InteropServices.InAttribute()] IRobotViewGlobalAnalysisParamsType _type);
        
        /// <summary>
        /// _status is marshaled as a VARIANT_BOOL. IsOn reads back the state for the same _type
        /// value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Set([System.Runtime.InteropServices.InAttribute()] IRobotViewGlobalAnalysisParamsType _type, [System.Runtime.InteropServices.InAttribute()] bool _status);
    }
    
    /// <summary>
    /// Each value from 1 to 116 selects one display attribute for Set and IsOn. The members are
    /// listed in numeric order, but no member has the value 92, and 0, the default of an unset
    /// field of this type, names none. The number is what crosses to COM, so an existing value must
    /// never be changed or reused.
    /// </summary>
    public enum IRobotViewDisplayAttributes {
        
        I_VDA_STRUCTURE_STRUCTURE = 1,
        
        I_VDA_STRUCTURE_NODE_NUMBERS = 2,
        
        I_VDA_STRUCTURE_BAR_NUMBERS = 3,
        
        I_VDA_STRUCTURE_SUPPORT_SYMBOLS = 4,
        
        I_VDA_STRUCTURE_SUPPORT_CODES = 5,
        
        I_VDA_STRUCTURE_ONLY_FOR_SELECTED_OBJECTS = 6,
        
        /// <summary>
        /// TypeLibVar 64 is FHidden. The member is hidden from type library browsers but is still
        /// an ordinary C# constant that can be used. Four other members below carry the same mark:
        /// LOCAL_SYSTEM, LOADS_SYMBOLS, LOADS_MOVING_LOADS and OTHER_INACTIVE.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(64)))]
        I_VDA_STRUCTURE_EXPLODE = 7,
        
        I_VDA_STRUCTURE_GROUP_COLORS = 8,
        
        I_VDA_STRUCTURE_ATTRIBUTE_LABELS = 9,
        
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(64)))]
        I_VDA_STRUCTURE_LOCAL_SYSTEM = 10,
        
        I_VDA_SECTIONS_NAME = 11,
        
        I_VDA_SECTIONS_COLORS = 12,
        
        I_VDA_SECTIONS_SYMBOLS = 13,
        
        I_VDA_SECTIONS_SHAPE = 14,
        
        I_VDA_SECTIONS_SURFACE = 15,
        
        I_VDA_SECTIONS_MATERIAL = 16,
        
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(64)))]
        I_VDA_LOADS_SYMBOLS = 17,
        
        I_VDA_LOADS_VALUES = 18,
        
        I_VDA_LOADS_MOVING_ROUTE = 19,
        
        I_VDA_LOADS_MOVING_VEHICLE = 20,
        
        I_VDA_LOADS_MOVING_ELEMENTS = 21,
        
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(64)))]
        I_VDA_LOADS_MOVING_LOADS = 22,
        
        I_VDA_ADVANCED_RELEASE_SYMBOLS = 23,
        
        I_VDA_ADVANCED_RELEASE_CODES = 24,
        
        I_VDA_ADVANCED_OFFSETS = 25,
        
        I_VDA_ADVANCED_COMPATIBLE_NODES = 26,
        
        I_VDA_ADVANCED_RIGID_LINKS = 27,
        
        I_VDA_ADVANCED_RIGID_LINK_SURFACE = 28,
        
        I_VDA_ADVANCED_ELASTIC_FOUNDATION = 29,
        
        I_VDA_ADVANCED_CABLES = 30,
        
        I_VDA_ADVANCED_TENSION_COMPRESSION = 31,
        
        I_VDA_ADVANCED_STEEL_CONNECTIONS = 32,
        
        I_VDA_FE_PANEL_CONTOURS = 33,
        
        I_VDA_FE_PANEL_INTERIOR = 34,
        
        I_VDA_FE_THICKNESS = 35,
        
        I_VDA_FE_PANEL_NUMBERS = 36,
        
        I_VDA_FE_PANEL_COMPLEX_DESC = 37,
        
        I_VDA_FE_COLOR_LEGEND = 38,
        
        I_VDA_FE_CONTOUR_COMPONENTS = 39,
        
        I_VDA_FE_MESH_PREVIEW = 40,
        
        I_VDA_FE_EDGE_NUMBERS = 41,
        
        I_VDA_FE_FINITE_ELEMENTS = 42,
        
        I_VDA_FE_FINITE_ELEMENT_NUMBERS = 43,
        
        I_VDA_FE_EMITTERS = 44,
        
        I_VDA_OTHER_STRUCTURAL_AXIS = 45,
        
        I_VDA_OTHER_DIMENSION_LINES = 46,
        
        I_VDA_OTHER_GRID = 47,
        
        I_VDA_OTHER_RULER = 48,
        
        I_VDA_OTHER_HIDE_NODES = 49,
        
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(64)))]
        I_VDA_OTHER_INACTIVE = 50,
        
        I_VDA_OTHER_HIDE_INACTIVE = 51,
        
        I_VDA_OTHER_CALC_ELEM_NUMBERS = 52,
        
        I_VDA_OTHER_CALC_POINT_NUMBERS = 53,
        
        I_VDA_OTHER_OBJECTS_OUT_OF_PLANE = 54,
        
        I_VDA_SECTIONS_MEMBER_TYPE_NAME = 55,
        
        I_VDA_SECTIONS_MEMBER_TYPE_LEGEND = 56,
        
        I_VDA_ADVANCED_GEOIMPERFECTIONS = 57,
        
        I_VDA_ADVANCED_GEOIMPERFECTIONS_NAME = 58,
        
        I_VDA_ADVANCED_NONLINEAR_HINGES = 59,
        
        I_VDA_STRUCTURE_SUPPORT_SHAPES = 60,
        
        I_VDA_STRUCTURE_EXPLODE_BARS = 61,
        
        I_VDA_STRUCTURE_EXPLODE_FE = 62,
        
        I_VDA_STRUCTURE_LOCAL_SYSTEM_BARS = 63,
        
        I_VDA_STRUCTURE_LOCAL_SYSTEM_PANELS = 64,
        
        I_VDA_STRUCTURE_LOCAL_SYSTEM_FE = 65,
        
        I_VDA_STRUCTURE_BAR_NAMES = 66,
        
        I_VDA_SECTIONS_CODE_GROUPS = 67,
        
        I_VDA_LOADS_SYMBOLS_CONCENTRATED = 68,
        
        I_VDA_LOADS_SYMBOLS_LINEAR = 69,
        
        I_VDA_LOADS_SYMBOLS_PLANAR = 70,
        
        I_VDA_LOADS_SYMBOLS_UNIFORM_SIZE = 71,
        
        I_VDA_LOADS_AUTOMATICALLY = 72,
        
        I_VDA_LOADS_DISTRIBUTION_REGIONS = 73,
        
        I_VDA_STRUCTURE_SUPPORT_DETAILED_SYMBOLS = 74,
        
        I_VDA_STRUCTURE_SUPPORT_DIRECTION = 75,
        
        I_VDA_ADVANCED_STORIES_COLORS = 76,
        
        I_VDA_ADVANCED_STORIES_RESULTS = 77,
        
        I_VDA_ADVANCED_RC_BEAM = 78,
        
        I_VDA_ADVANCED_RC_COLUMN = 79,
        
        I_VDA_ADVANCED_RC_FOUNDATION = 80,
        
        I_VDA_ADVANCED_RC_CONTINOUS_FOOTING = 81,
        
        I_VDA_ADVANCED_RC_WALL = 82,
        
        I_VDA_ADVANCED_RC_DEEP_BEAM = 83,
        
        I_VDA_ADVANCED_STEEL_CONNECTION_NUMBERS = 84,
        
        I_VDA_ADVANCED_STEEL_CONNECTION_NAMES = 85,
        
        I_VDA_ADVANCED_STEEL_CONNECTION_TYPES = 86,
        
        I_VDA_FE_CLADDING_INTERIOR = 87,
        
        I_VDA_FE_FE_INTERIOR = 88,
        
        I_VDA_FE_PANEL_THICKNESSES = 89,
        
        I_VDA_FE_PANEL_REINFORCEMENT = 90,
        
        I_VDA_FE_PANEL_NAMES = 91,
        
        /// <summary>
        /// The value jumps from 91 to 93 here, so a loop from 1 to 116 would pass 92, which names
        /// no member.
        /// </summary>
        I_VDA_FE_LOAD_DIRECTION = 93,
        
        I_VDA_FE_CHARACTERISTIC_POINTS = 94,
        
        I_VDA_FE_AUXILIARY_OBJECTS = 95,
        
        I_VDA_FE_CLADDING_COLORS = 96,
        
        I_VDA_OTHER_STRUCTURAL_AXIS_DESCRIPTION = 97,
        
        I_VDA_VIEWOGL_HIDE_INVISIBLE_LINES = 98,
        
        I_VDA_VIEWOGL_COLOR_FACES = 99,
        
        I_VDA_VIEWOGL_LIGHT = 100,
        
        I_VDA_VIEWOGL_LIGHT_ON_MAPS = 101,
        
        I_VDA_VIEWOGL_TRANSLUCENT = 102,
        
        I_VDA_VIEWOGL_BLACK_EDGES = 103,
        
        I_VDA_VIEWOGL_ANTYALIASING = 104,
        
        I_VDA_VIEWOGL_HIDE_XY_CUTTING_PLANES = 105,
        
        I_VDA_VIEWOGL_HIDE_XZ_CUTTING_PLANES = 106,
        
        I_VDA_VIEWOGL_HIDE_YZ_CUTTING_PLANES = 107,
        
        I_VDA_VIEWOGL_DRAW_OUT_OF_SCREEN = 108,
        
        I_VDA_VIEWOGL_REDRAW = 109,
        
        I_VDA_VIEWOGL_DETAILS = 110,
        
        I_VDA_VIEW_HIDDEN_LINES = 111,
        
        I_VDA_VIEW_COLOR = 112,
        
        I_VDA_VIEW_SHADING = 113,
        
        I_VDA_VIEW_SHADING_EDGES = 114,
        
        I_VDA_VIEW_QUICK_SHADING = 115,
        
        /// <summary>
        /// NONE here is 116, not 0. Unlike I_VHLDT_NONE below, it is not the default value of its
        /// enum.
        /// </summary>
        I_VDA_VIEW_NONE = 116,
    }
    
    /// <summary>
    /// Only I_VFMCPT_NONE is 0, so a zero-initialized field of this type reads as I_VFMCPT_NONE.
    /// The other three values, 1404 to 1406, are passed exactly as given.
    /// </summary>
    public enum IRobotViewFeMapCrossPresentationType {
        
        I_VFMCPT_NONE = 0,
        
        I_VFMCPT_STRESSES = 1404,
        
        I_VFMCPT_NORMAL_FORCES = 1405,
        
        I_VFMCPT_MOMENTS = 1406,
    }
    
    /// <summary>
    /// The values run contiguously from 0 to 6. The default, 0, is I_VFMLT_UPPER, so an unset field
    /// selects that layer rather than none.
    /// </summary>
    public enum IRobotViewFeMapLayerType {
        
        I_VFMLT_UPPER = 0,
        
        I_VFMLT_MIDDLE = 1,
        
        I_VFMLT_LOWER = 2,
        
        I_VFMLT_MAXIMUM = 3,
        
        I_VFMLT_MINIMUM = 4,
        
        I_VFMLT_ABSOLUTE_MAXIMUM = 5,
        
        I_VFMLT_ARBITRARY = 6,
    }
    
    /// <summary>
    /// The default, 0, is I_VFMLST_CARTESIAN_ALONG_X, and I_VFMLST_AUTOMATIC is 6. An unset field
    /// therefore does not mean automatic.
    /// </summary>
    public enum IRobotViewFeMapLocalSystemType {
        
        I_VFMLST_CARTESIAN_ALONG_X = 0,
        
        I_VFMLST_CARTESIAN_ALONG_Y = 1,
        
        I_VFMLST_CARTESIAN_ALONG_Z = 2,
        
        I_VFMLST_CARTESIAN_ALONG_VECTOR = 3,
        
        I_VFMLST_POLAR_IN_NODE = 4,
        
        I_VFMLST_POLAR_IN_POINT = 5,
        
        I_VFMLST_AUTOMATIC = 6,
    }
    
    /// <summary>
    /// The values are neither in declaration order nor contiguous. The PRINCIPAL members take 487
    /// to 490, between DETAILED_STRESS_Z (486) and DETAILED_MEMBRANE_FORCE_XX (492), yet they are
    /// listed after all the DETAILED members. Enum.GetValues sorts by value, so it yields an order
    /// different from this listing. No member is 0.
    /// </summary>
    public enum IRobotViewFeMapResultType {
        
        I_VFMRT_DETAILED_STRESS_XX = 483,
        
        I_VFMRT_DETAILED_STRESS_YY = 484,
        
        I_VFMRT_DETAILED_STRESS_XY = 485,
        
        I_VFMRT_DETAILED_STRESS_Z = 486,
        
        I_VFMRT_DETAILED_MEMBRANE_FORCE_XX = 492,
        
        I_VFMRT_DETAILED_MEMBRANE_FORCE_YY = 493,
        
        I_VFMRT_DETAILED_MEMBRANE_FORCE_XY = 494,
        
        I_VFMRT_DETAILED_MOMENT_XX = 501,
        
        I_VFMRT_DETAILED_MOMENT_YY = 502,
        
        I_VFMRT_DETAILED_MOMENT_XY = 503,
        
        I_VFMRT_DETAILED_SHEAR_STRESS_XX = 510,
        
        I_VFMRT_DETAILED_SHEAR_STRESS_YY = 511,
        
        I_VFMRT_DETAILED_SHEAR_FORCE_XX = 519,
        
        I_VFMRT_DETAILED_SHEAR_FORCE_YY = 520,
        
        I_VFMRT_DETAILED_DISPLACEMENT_XX = 537,
        
        I_VFMRT_DETAILED_DISPLACEMENT_YY = 538,
        
        I_VFMRT_DETAILED_ROTATION_XX = 546,
        
        I_VFMRT_DETAILED_ROTATION_YY = 547,
        
        I_VFMRT_DETAILED_ROTATION_Z = 549,
        
        I_VFMRT_DETAILED_SOIL_REACTION_Z = 558,
        
        I_VFMRT_PRINCIPAL_STRESS_1 = 487,
        
        I_VFMRT_PRINCIPAL_STRESS_2 = 488,
        
        /// <summary>
        /// _1_2 at 490 is listed before ANGLE at 489, the reverse of their numeric order. The same
        /// swap recurs for membrane force (499 before 498) and moment (508 before 507).
        /// </summary>
        I_VFMRT_PRINCIPAL_STRESS_1_2 = 490,
        
        I_VFMRT_PRINCIPAL_STRESS_ANGLE = 489,
        
        I_VFMRT_PRINCIPAL_MEMBRANE_FORCE_1 = 496,
        
        I_VFMRT_PRINCIPAL_MEMBRANE_FORCE_2 = 497,
        
        I_VFMRT_PRINCIPAL_MEMBRANE_FORCE_1_2 = 499,
        
        I_VFMRT_PRINCIPAL_MEMBRANE_FORCE_ANGLE = 498,
        
        I_VFMRT_PRINCIPAL_MOMENT_1 = 505,
        
        I_VFMRT_PRINCIPAL_MOMENT_2 = 506,
        
        I_VFMRT_PRINCIPAL_MOMENT_1_2 = 508,
        
        I_VFMRT_PRINCIPAL_MOMENT_ANGLE = 507,
        
        I_VFMRT_PRINCIPAL_SHEAR_STRESS_1_2 = 517,
        
        I_VFMRT_PRINCIPAL_SHEAR_FORCE_1_2 = 526,
        
        I_VFMRT_GLOBAL_DISPLACEMENT_X = 1302,
        
        I_VFMRT_GLOBAL_DISPLACEMENT_Y = 1303,
        
        I_VFMRT_GLOBAL_DISPLACEMENT_Z = 1304,
        
        /// <summary>
        /// At 313058, this value is far outside the 483 to 1304 span of the other members. Code
        /// must not assume these values fit a small range or use them as array indexes.
        /// </summary>
        I_VFMRT_TOTAL_DISPLACEMENTS = 313058,
        
        I_VFMRT_COMPLEX_STRESSES = 491,
        
        I_VFMRT_COMPLEX_MEMBRANE_FORCES = 500,
        
        I_VFMRT_COMPLEX_MOMENTS = 509,
        
        /// <summary>
        /// In value, TOP and BOTTOM alternate: top MXX is 889, bottom MXX 890, top MYY 891 and
        /// bottom MYY 892. The listing, however, puts both TOP entries first.
        /// </summary>
        I_VFMRT_COMPLEX_REINFORCE_TOP_MXX = 889,
        
        I_VFMRT_COMPLEX_REINFORCE_TOP_MYY = 891,
        
        I_VFMRT_COMPLEX_REINFORCE_BOTTOM_MXX = 890,
        
        I_VFMRT_COMPLEX_REINFORCE_BOTTOM_MYY = 892,
    }
    
    /// <summary>
    /// The default, 0, is I_VFMST_NO_SMOOTHING, so an unset field of this type means no smoothing.
    /// </summary>
    public enum IRobotViewFeMapSmoothingType {
        
        I_VFMST_NO_SMOOTHING = 0,
        
        I_VFMST_GLOBAL_SMOOTHING = 1,
        
        I_VFMST_SMOOTHING_WITH_PANEL = 2,
        
        I_VFMST_SMOOTHING_ACCORDING_TO_SELECTION = 3,
    }
    
    /// <summary>
    /// Values 1 to 19 are the _type argument for IRobotViewGlobalAnalysisParams.IsOn and Set. They
    /// are grouped by prefix: FORCE 1 to 8, STRESS 9 to 15 and DESIGN 16 to 19.
    /// </summary>
    public enum IRobotViewGlobalAnalysisParamsType {
        
        I_VGAPT_FORCE_FX = 1,
        
        I_VGAPT_FORCE_FY = 2,
        
        I_VGAPT_FORCE_FZ = 3,
        
        I_VGAPT_FORCE_MX = 4,
        
        I_VGAPT_FORCE_MY = 5,
        
        I_VGAPT_FORCE_MZ = 6,
        
        I_VGAPT_FORCE_KX = 7,
        
        I_VGAPT_FORCE_KY = 8,
        
        I_VGAPT_STRESS_NORMAL = 9,
        
        I_VGAPT_STRESS_EXTREME = 10,
        
        I_VGAPT_STRESS_BENDING_SMY = 11,
        
        I_VGAPT_STRESS_BENDING_SMZ = 12,
        
        I_VGAPT_STRESS_AXIAL_SXFX = 13,
        
        I_VGAPT_STRESS_SHEAR = 14,
        
        I_VGAPT_STRESS_TORSION = 15,
        
        I_VGAPT_DESIGN_RATIO = 16,
        
        I_VGAPT_DESIGN_MEMBER_LENGTH = 17,
        
        I_VGAPT_DESIGN_SLENDERNESS_LAY = 18,
        
        I_VGAPT_DESIGN_SLENDERNESS_LAZ = 19,
    }
    
    /// <summary>
    /// Only the values 1 and 2 are named. 0 names no member, so an unset field of this type holds
    /// an unnamed value.
    /// </summary>
    public enum IRobotViewGlobalAnalysisResultsType {
        
        I_VGART_N_POINTS = 1,
        
        I_VGART_RELATIVE = 2,
    }
    
    /// <summary>
    /// The nonzero values are distinct powers of two (4, 16, 64, 128, 256), but the enum has no
    /// Flags attribute. A combined value such as 4 | 16 = 20 has no name, and its ToString returns
    /// "20".
    /// </summary>
    public enum IRobotViewHiddenLinesDisplayType {
        
        I_VHLDT_HIDDEN_LINES = 4,
        
        I_VHLDT_SHADING = 16,
        
        I_VHLDT_COLOR_SIDES_EDGES = 64,
        
        I_VHLDT_SHADING_EDGES = 128,
        
        I_VHLDT_QUICK_SHADING_OF_FACES = 256,
        
        /// <summary>
        /// Although declared last, this member equals 0, so it is what
        /// default(IRobotViewHiddenLinesDisplayType) and any unset field of this type hold.
        /// </summary>
        I_VHLDT_NONE = 0,
    }
}
