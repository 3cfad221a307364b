/*
 * Declares managed COM interop bindings for a view subsystem. The interfaces let the runtime
 * forward calls to native COM objects identified by the given GUIDs. The enums supply fixed
 * integer values that cross that boundary as arguments. IRobotViewMngr is where views and tables
 * are created or looked up, with an IRobotViewType value choosing the kind of view. The view
 * interfaces then handle size, zoom, scale, coordinate system, points, rotation and screen
 * capture. No member has a managed body, so all behaviour lives in the native component.
 */
namespace RobotOM
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;

    /// <summary>
    /// ComImport with this Guid binds the interface to the existing COM interface with that IID.
    /// TypeLibType 4160 is FDual | FDispatchable (0x40 | 0x1000), so callers can reach it through
    /// its vtable or through IDispatch using the DispId values. A ComImport interface's vtable is
    /// built only from members declared on it, so any slots reachable from the base must still be
    /// listed here in native order.
    /// </summary>
    [ComImport, Guid("72CC7FFA-76A2-428E-BDED-7FD214055080"), TypeLibType((short) 4160)]
    public interface IRobotViewInfluenceLines : IRobotView2
    {
        /// <summary>
        /// For early-bound calls, the native function is picked by this member's position in the
        /// declaration, not by its DispId. Moving or inserting a member shifts every following slot
        /// and calls the wrong native function.
        /// </summary>
        [DispId(0x60020009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Redraw([In] int force_init_zoom);
        /// <summary>
        /// Returns both dimensions from one call through out parameters. SetSize below takes them
        /// in the same width, height order.
        /// </summary>
        [DispId(0x6002000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetSize(out double width_in_mm, out double height_in_mm);
        [DispId(0x6002000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetSize([In] double width_in_mm, [In] double height_in_mm);
        /// <summary>
        /// The four edges come back as left, top, right, bottom, the same order SetZoom takes. A
        /// zoom read here can be restored by passing the four values straight back.
        /// </summary>
        [DispId(0x6002000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetZoom(out double left, out double top, out double right, out double bottom);
        [DispId(0x6002000d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetZoom([In] double left, [In] double top, [In] double right, [In] double bottom);
        /// <summary>
        /// TypeLibFunc(0x40) is FHidden, which hides the method in the type library but leaves it
        /// callable. The status id and the returned value are enums with no MarshalAs, so they
        /// cross as their integer values.
        /// </summary>
        [DispId(0x60020018), TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IRobotViewVisibilityStatusValue GetVisibilityStatus([In] IRobotViewVisibilityStatusType status_id);
        [DispId(0x60020019), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(0x40)]
        void SetVisibilityStatus([In] IRobotViewVisibilityStatusType status_id, [In] IRobotViewVisibilityStatusValue status_value);
        /// <summary>
        /// scale_id is a plain int, so an enum value used as the id needs an explicit cast.
        /// SetScale takes the same kind of id together with the new value.
        /// </summary>
        [DispId(0x6002001a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetScale([In] int scale_id);
        [DispId(0x6002001b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetScale([In] int scale_id, [In] double val);
        /// <summary>
        /// The result is an int, not a managed bool, so callers must interpret it numerically.
        /// </summary>
        [DispId(0x6002001c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int IsLocal();
        [DispId(0x6002001d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetGlobal();
        /// <summary>
        /// SetLocal passes three point interfaces and returns an int status rather than throwing
        /// for a result it reports.
        /// </summary>
        [DispId(0x6002001e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SetLocal([In, MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _p1, [In, MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _p2, [In, MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _p3);
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper. Its COM
        /// reference is released when the wrapper is collected or passed to
        /// Marshal.ReleaseComObject.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6002001f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        RobotGeoPoint3D GetRotationPoint();
        [DispId(0x60020020), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetRotationPoint([In, MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D rot_point);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020021), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        RobotGeoPoint3D GetWorkPoint();
        [DispId(0x60020022), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetWorkPoint([In, MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D Point);
        [DispId(0x60020023), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CopyToClipboard();
        /// <summary>
        /// axis crosses as the integer value of its enum, and _angle as a double, in a single call.
        /// </summary>
        [DispId(0x60020024), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Rotate([In] IRobotGeoCoordinateAxis axis, [In] double _angle);
        /// <summary>
        /// This DispId is used only by late-bound IDispatch calls. The matching method on
        /// IRobotViewPanelCuts carries 0x60040000, so DispIds hard-coded for one interface do not
        /// carry over to the other.
        /// </summary>
        [DispId(0x60040001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MakeScreenCapture([In, MarshalAs(UnmanagedType.Interface)] RobotViewScreenCaptureParams _sc_params);
    }

    /// <summary>
    /// The native side receives these explicit values 0 to 3, so renumbering them changes what
    /// existing calls mean.
    /// </summary>
    public enum IRobotViewInfluenceLinesLayerType
    {
        I_VILLT_UPPER = 0,
        I_VILLT_MIDDLE = 1,
        I_VILLT_LOWER = 2,
        I_VILLT_ARBITRARY = 3
    }

    /// <summary>
    /// Seven members numbered 0 to 6 with no gaps, so casting any int in that range gives a named
    /// member.
    /// </summary>
    public enum IRobotViewInfluenceLinesLocalSystemType
    {
        I_VILLST_CARTESIAN_ALONG_X = 0,
        I_VILLST_CARTESIAN_ALONG_Y = 1,
        I_VILLST_CARTESIAN_ALONG_Z = 2,
        I_VILLST_CARTESIAN_ALONG_VECTOR = 3,
        I_VILLST_POLAR_IN_NODE = 4,
        I_VILLST_POLAR_IN_POINT = 5,
        I_VILLST_AUTOMATIC = 6
    }

    /// <summary>
    /// Dual, dispatchable interface with no base in this declaration. After the IUnknown and
    /// IDispatch slots, its vtable holds just Set followed by IsOn.
    /// </summary>
    [ComImport, Guid("48AE6863-35D6-4F0E-ACB6-EF8AE2BB0A4D"), TypeLibType((short) 4160)]
    public interface IRobotViewInfluenceLinesParams
    {
        /// <summary>
        /// A bool with no MarshalAs is marshalled as VARIANT_BOOL in COM interface methods, so true
        /// crosses as -1 and false as 0. IsOn's return value goes through the same conversion in
        /// reverse.
        /// </summary>
        [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Set([In] IRobotViewInfluenceLinesResultType _type, [In] bool _val);
        /// <summary>
        /// Works on one result type per call, so reading several flags takes one call each.
        /// </summary>
        [DispId(0x60020009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsOn([In] IRobotViewInfluenceLinesResultType _type);
    }

    /// <summary>
    /// Sixty members valued contiguously from 1 to 60, with hex and decimal literals mixed. For
    /// example, 0x10 is 16 following 15, and 0x1f is 31 following 30. No member is 0, so a
    /// zero-initialised field of this type holds no named value.
    /// </summary>
    public enum IRobotViewInfluenceLinesResultType
    {
        I_VILRT_NTM_FX = 1,
        I_VILRT_NTM_FY = 2,
        I_VILRT_NTM_FZ = 3,
        I_VILRT_NTM_MX = 4,
        I_VILRT_NTM_MY = 5,
        I_VILRT_NTM_MZ = 6,
        I_VILRT_NTM_KY = 7,
        I_VILRT_NTM_KZ = 8,
        I_VILRT_NTM_UX = 9,
        I_VILRT_NTM_UZ = 10,
        I_VILRT_NODES_UX = 11,
        I_VILRT_NODES_UY = 12,
        I_VILRT_NODES_UZ = 13,
        I_VILRT_NODES_RX = 14,
        I_VILRT_NODES_RY = 15,
        I_VILRT_NODES_RZ = 0x10,
        I_VILRT_NODES_FX = 0x11,
        I_VILRT_NODES_FY = 0x12,
        I_VILRT_NODES_FZ = 0x13,
        I_VILRT_NODES_MX = 20,
        I_VILRT_NODES_MY = 0x15,
        I_VILRT_NODES_MZ = 0x16,
        I_VILRT_DETAILED_STRESS_XX = 0x17,
        I_VILRT_DETAILED_STRESS_YY = 0x18,
        I_VILRT_DETAILED_STRESS_XY = 0x19,
        I_VILRT_DETAILED_STRESS_Z = 0x1a,
        I_VILRT_DETAILED_MEMBRANE_FORCE_XX = 0x1b,
        I_VILRT_DETAILED_MEMBRANE_FORCE_YY = 0x1c,
        I_VILRT_DETAILED_MEMBRANE_FORCE_XY = 0x1d,
        I_VILRT_DETAILED_MOMENTS_XX = 30,
        I_VILRT_DETAILED_MOMENTS_YY = 0x1f,
        I_VILRT_DETAILED_MOMENTS_XY = 0x20,
        I_VILRT_DETAILED_SHEAR_STRESS_XX = 0x21,
        I_VILRT_DETAILED_SHEAR_STRESS_YY = 0x22,
        I_VILRT_DETAILED_SHEAR_FORCE_XX = 0x23,
        I_VILRT_DETAILED_SHEAR_FORCE_YY = 0x24,
        I_VILRT_DETAILED_DISPLACEMENT_XX = 0x25,
        I_VILRT_DETAILED_DISPLACEMENT_YY = 0x26,
        I_VILRT_DETAILED_DISPLACEMENT_Z = 0x27,
        I_VILRT_DETAILED_ROTATION_XX = 40,
        I_VILRT_DETAILED_ROTATION_YY = 0x29,
        I_VILRT_DETAILED_ROTATION_Z = 0x2a,
        I_VILRT_DETAILED_SOIL_REACTION_Z = 0x2b,
        I_VILRT_EXTREME_STRESS_1 = 0x2c,
        I_VILRT_EXTREME_STRESS_2 = 0x2d,
        I_VILRT_EXTREME_STRESS_1_2 = 0x2e,
        I_VILRT_EXTREME_STRESS_ANGLE = 0x2f,
        I_VILRT_EXTREME_MEMBRANE_FORCES_1 = 0x30,
        I_VILRT_EXTREME_MEMBRANE_FORCES_2 = 0x31,
        I_VILRT_EXTREME_MEMBRANE_FORCES_1_2 = 50,
        I_VILRT_EXTREME_MEMBRANE_FORCES_ANGLE = 0x33,
        I_VILRT_EXTREME_MOMENTS_1 = 0x34,
        I_VILRT_EXTREME_MOMENTS_2 = 0x35,
        I_VILRT_EXTREME_MOMENTS_1_2 = 0x36,
        I_VILRT_EXTREME_MOMENTS_ANGLE = 0x37,
        I_VILRT_EXTREME_SHEAR_STRESS_1_2 = 0x38,
        I_VILRT_EXTREME_SHEAR_FORCE_1_2 = 0x39,
        I_VILRT_COMPLEX_STRESS = 0x3a,
        I_VILRT_COMPLEX_MEMBRANE_FORCE = 0x3b,
        I_VILRT_COMPLEX_MOMENT = 60
    }

    /// <summary>
    /// Has no base interface in this declaration, so after the IDispatch slots its vtable follows
    /// member order exactly. The DispId jump from 0x60020004 to 0x60020009 has no effect on slot
    /// positions, which come from declaration order alone.
    /// </summary>
    [ComImport, Guid("95582DE3-004C-11D2-9795-0080C86BE4DF"), TypeLibType((short) 4160)]
    public interface IRobotViewMngr
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        RobotTable CreateTable([In] IRobotTableType tt, [In] IRobotTableDataType tdt);
        /// <summary>
        /// vt chooses the view kind from IRobotViewType, whose values start at 1. The result is
        /// typed as IRobotView, so reaching a more specific interface such as IRobotViewPanelCuts
        /// needs a cast. The runtime turns that cast into QueryInterface, and it throws
        /// InvalidCastException if the native object does not support the interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IRobotView CreateView([In] IRobotViewType vt);
        [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Refresh();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        RobotRtfView CreateRtfView();
        /// <summary>
        /// The result comes back as IDispatch typed object, so the caller must cast it to a known
        /// interface or use late binding. sc_name crosses as a BSTR, which the marshaller allocates
        /// and frees around the call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object CreateFromSc([In, MarshalAs(UnmanagedType.BStr)] string sc_name);
        /// <summary>
        /// Looks up an existing view by integer index. GetTable below does the same for tables, and
        /// the valid index range is set by the native side.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020009)]
        RobotView GetView([In] int _view_idx);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6002000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        RobotTableFrame GetTable([In] int _table_idx);
    }

    /// <summary>
    /// Its members match IRobotViewInfluenceLines name for name, but the two are separate COM
    /// interfaces with different IIDs and bases. A reference of one type casts to the other only if
    /// QueryInterface succeeds on the native object.
    /// </summary>
    [ComImport, Guid("066DB4EF-433B-440E-80BA-88A6951033EB"), TypeLibType((short) 4160)]
    public interface IRobotViewPanelCuts : IRobotView3
    {
        [DispId(0x60020009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Redraw([In] int force_init_zoom);
        [DispId(0x6002000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetSize(out double width_in_mm, out double height_in_mm);
        [DispId(0x6002000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetSize([In] double width_in_mm, [In] double height_in_mm);
        [DispId(0x6002000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetZoom(out double left, out double top, out double right, out double bottom);
        [DispId(0x6002000d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetZoom([In] double left, [In] double top, [In] double right, [In] double bottom);
        [DispId(0x60020018), TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IRobotViewVisibilityStatusValue GetVisibilityStatus([In] IRobotViewVisibilityStatusType status_id);
        /// <summary>
        /// The order of attributes inside the brackets has no effect; DispId, TypeLibFunc and
        /// MethodImpl mean the same in any order.
        /// </summary>
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020019)]
        void SetVisibilityStatus([In] IRobotViewVisibilityStatusType status_id, [In] IRobotViewVisibilityStatusValue status_value);
        [DispId(0x6002001a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetScale([In] int scale_id);
        [DispId(0x6002001b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetScale([In] int scale_id, [In] double val);
        [DispId(0x6002001c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int IsLocal();
        [DispId(0x6002001d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetGlobal();
        [DispId(0x6002001e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SetLocal([In, MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _p1, [In, MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _p2, [In, MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _p3);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002001f)]
        RobotGeoPoint3D GetRotationPoint();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020020)]
        void SetRotationPoint([In, MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D rot_point);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020021), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        RobotGeoPoint3D GetWorkPoint();
        [DispId(0x60020022), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetWorkPoint([In, MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D Point);
        [DispId(0x60020023), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CopyToClipboard();
        [DispId(0x60020024), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Rotate([In] IRobotGeoCoordinateAxis axis, [In] double _angle);
        /// <summary>
        /// Late binding by name resolves through GetIDsOfNames, so this DispId, one lower than on
        /// IRobotViewInfluenceLines, matters only to callers that hard-code ids.
        /// </summary>
        [DispId(0x60040000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MakeScreenCapture([In, MarshalAs(UnmanagedType.Interface)] RobotViewScreenCaptureParams _sc_params);
    }

    /// <summary>
    /// Seven values from 0 to 6. The planes at 0 to 2 run XY, XZ, YZ, but the _3D variants at 4 to
    /// 6 run XY, YZ, XZ. Adding 4 to a plane does not give its _3D form: I_VP_XZ (1) + 4 is 5,
    /// which is I_VP_YZ_3D.
    /// </summary>
    public enum IRobotViewProjection
    {
        I_VP_XY = 0,
        I_VP_XZ = 1,
        I_VP_YZ = 2,
        I_VP_3DXYZ = 3,
        I_VP_XY_3D = 4,
        I_VP_YZ_3D = 5,
        I_VP_XZ_3D = 6
    }

    /// <summary>
    /// Declaration order differs from numeric order: AX_TOP 0x241 (577), AY_TOP 0x242 (578),
    /// AX_BOTTOM 0x243 (579), AY_BOTTOM 0x244 (580). Each E_ member is its plain counterpart plus
    /// 122, for example 577 + 122 = 699 (0x2bb). The values are not consecutive from 0, so
    /// enumerate them with Enum.GetValues rather than casting loop indexes.
    /// </summary>
    public enum IRobotViewReinforcementResultType
    {
        I_VRRT_AX_TOP = 0x241,
        I_VRRT_AX_BOTTOM = 0x243,
        I_VRRT_AY_TOP = 0x242,
        I_VRRT_AY_BOTTOM = 0x244,
        I_VRRT_E_AX_TOP = 0x2bb,
        I_VRRT_E_AX_BOTTOM = 0x2bd,
        I_VRRT_E_AY_TOP = 700,
        I_VRRT_E_AY_BOTTOM = 0x2be,
        I_VRRT_A_MIN = 0x45f,
        I_VRRT_AX = 0x45c,
        I_VRRT_AY = 0x45d,
        I_VRRT_F = 0x45e
    }

    /// <summary>
    /// Nine members contiguous from 0 to 8, so casting each int in that range gives every member
    /// once.
    /// </summary>
    public enum IRobotViewScaleType
    {
        I_VST_FX = 0,
        I_VST_FY = 1,
        I_VST_FZ = 2,
        I_VST_MX = 3,
        I_VST_MY = 4,
        I_VST_MZ = 5,
        I_VST_DEFORM = 6,
        I_VST_SIG = 7,
        I_VST_TAU = 8
    }

    /// <summary>
    /// Starts at 1, so a zero-initialised field of this type holds no named member.
    /// </summary>
    public enum IRobotViewScreenCaptureUpdateType
    {
        I_SCUT_UPDATED_UPON_PRINTING = 1,
        I_SCUT_CURRENT_VIEW = 2,
        I_SCUT_UPDATED_WHOLE_STRUCTURE = 3
    }

    /// <summary>
    /// Values 1 to 8 are passed to CreateView. Zero has no name, so a default value of this type
    /// selects no listed view kind.
    /// </summary>
    public enum IRobotViewType
    {
        I_VT_STANDARD = 1,
        I_VT_DETAILED_ANALYSIS = 2,
        I_VT_DIAGRAMS = 3,
        I_VT_MAPS_ON_BARS = 4,
        I_VT_MAPS_ON_FINITE_ELEMENTS = 5,
        I_VT_PANEL_CUTS = 6,
        I_VT_GLOBAL_ANALYSIS = 7,
        I_VT_INFLUENCE_LINES = 8
    }

    /// <summary>
    /// Sixty-four members contiguous from 0 to 63, used as the id type by GetVisibilityStatus and
    /// SetVisibilityStatus. The mixed literals keep that run unbroken: 0x1f is 31 after 30, 40
    /// follows 0x27 (39), 50 follows 0x31 (49), and 60 follows 0x3b (59).
    /// </summary>
    public enum IRobotViewVisibilityStatusType
    {
        I_VVST_STRUCTURE_3D = 0,
        I_VVST_SECTIONS = 1,
        I_VVST_ANIMATION = 2,
        I_VVST_SUPERPOS = 3,
        I_VVST_MODE = 4,
        I_VVST_BUCKLING = 5,
        I_VVST_PLOT = 6,
        I_VVST_SCALE = 7,
        I_VVST_FILL = 8,
        I_VVST_ACTIVE_CASE = 9,
        I_VVST_MOBILE = 10,
        I_VVST_ACTIVE_MODE = 11,
        I_VVST_ACTIVE_PHASE = 12,
        I_VVST_ACTIVE_QCMB = 13,
        I_VVST_STRUCTURE = 14,
        I_VVST_NODES = 15,
        I_VVST_ELE = 16,
        I_VVST_NOT_SELECTED = 17,
        I_VVST_EXPLODE = 18,
        I_VVST_MTC = 19,
        I_VVST_SECTION_NAMES = 20,
        I_VVST_SECTION_SYMB = 21,
        I_VVST_SECTION_DRAW = 22,
        I_VVST_SECTION_SURF = 23,
        I_VVST_LOCAL = 24,
        I_VVST_THICKNESS = 25,
        I_VVST_SUPPORTS = 26,
        I_VVST_RELEASES = 27,
        I_VVST_RIGID_LINKS = 28,
        I_VVST_LOADS = 29,
        I_VVST_NODE_LOADS = 30,
        I_VVST_BAR_LOADS = 0x1f,
        I_VVST_DEFORMATION = 0x20,
        I_VVST_FORCES = 0x21,
        I_VVST_EXTREMES = 0x22,
        I_VVST_Dia3D = 0x23,
        I_VVST_DetDi = 0x24,
        I_VVST_GloDi = 0x25,
        I_VVST_Dep = 0x26,
        I_VVST_CtrT = 0x27,
        I_VVST_BEST = 40,
        I_VVST_REACTIONS = 0x29,
        I_VVST_FE = 0x2a,
        I_VVST_STRESSES = 0x2b,
        I_VVST_FE_CUTS = 0x2c,
        I_VVST_FE_DIRECTION = 0x2d,
        I_VVST_FE_LAY = 0x2e,
        I_VVST_REINF_DIR = 0x2f,
        I_VVST_BAR_MAPS = 0x30,
        I_VVST_TITLE = 0x31,
        I_VVST_OFFSETS = 50,
        I_VVST_COMPATIBILITIES = 0x33,
        I_VVST_ENVELOPES = 0x34,
        I_VVST_ANALYSIS = 0x35,
        I_VVST_DIM_LINES = 0x36,
        I_VVST_REINF_CROSSES = 0x37,
        I_VVST_STRESSES_GLOBAL = 0x38,
        I_VVST_DESCRIPTIONS = 0x39,
        I_VVST_GRID = 0x3a,
        I_VVST_RULER = 0x3b,
        I_VVST_STRUCTURAL_AXIS = 60,
        I_VVST_MAPS = 0x3d,
        I_VVST_MAPS_LAYER = 0x3e,
        I_VVST_MAPS_DEFORMATION = 0x3f
    }
}
