/*
 * Declares managed bindings for COM view objects that display member results, along with parameter
 * objects and integer codes that select those results. Three view interfaces expose the same view
 * operations with matching DispIds: redraw, size, zoom window, visibility, scale, local or global
 * frame, rotation and work points, clipboard copy, rotation and screen capture. Two parameter
 * interfaces switch individual result types on or off and set their color, and one of them also
 * sets a scale. The enums supply the integer codes these calls pass across COM. No managed state
 * is kept, and the runtime forwards every call to the underlying COM object.
 */
namespace RobotOM
{
    /// <summary>
    /// ComImport means no managed implementation exists, so instances are runtime-callable wrappers
    /// handed out by the COM server. The GUID is the interface ID used in QueryInterface, so it
    /// must match the type library exactly, or casting a wrapper to this interface throws
    /// InvalidCastException. TypeLibType 4160 combines the FDual and FDispatchable flags, so the
    /// interface can be called through its vtable or late-bound through IDispatch by DispId.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    [global::System.Runtime.InteropServices.Guid("E6706892-77FF-11D4-B84E-0050DA76755E")]
    public interface IRobotViewDetailedAnalysis : RobotOM.IRobotView
    {
        /// <summary>
        /// In a ComImport interface, each member's vtable slot is its position in declaration
        /// order. Reordering, inserting or removing any declaration therefore sends every later
        /// call to the wrong native function. The runtime does not lay inherited members into a
        /// derived ComImport interface's slots, so every slot this interface needs must be declared
        /// here in order, whatever IRobotView declares. InternalCall marks the body as supplied by
        /// the runtime. force_init_zoom crosses as a plain 32-bit int, not a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743817)]
        void Redraw([global::System.Runtime.InteropServices.In()] int force_init_zoom);
        /// <summary>
        /// Both sizes come back through out parameters, so callers must supply two variables even
        /// when they need only one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743818)]
        void GetSize(out double width_in_mm, out double height_in_mm);
        /// <summary>
        /// Takes width first, then height, the same order GetSize returns them, so values read
        /// there can be passed straight back. The managed side does no range checking; a failure
        /// HRESULT from the server surfaces as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743819)]
        void SetSize([global::System.Runtime.InteropServices.In()] double width_in_mm, [global::System.Runtime.InteropServices.In()] double height_in_mm);
        /// <summary>
        /// Returns the four edges of the zoom window through out parameters in left, top, right,
        /// bottom order, which is the order SetZoom takes, so a read value can restore a view
        /// unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743820)]
        void GetZoom(out double left, out double top, out double right, out double bottom);
        /// <summary>
        /// All four arguments are doubles, so the compiler cannot catch a swapped pair, such as
        /// right passed before left.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743821)]
        void SetZoom([global::System.Runtime.InteropServices.In()] double left, [global::System.Runtime.InteropServices.In()] double top, [global::System.Runtime.InteropServices.In()] double right, [global::System.Runtime.InteropServices.In()] double bottom);
        /// <summary>
        /// TypeLibFunc 64 is the FHidden flag. It keeps the method out of type-library browsers but
        /// does not stop it from being called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [global::System.Runtime.InteropServices.DispId(1610743832)]
        RobotOM.IRobotViewVisibilityStatusValue GetVisibilityStatus([global::System.Runtime.InteropServices.In()] RobotOM.IRobotViewVisibilityStatusType status_id);
        /// <summary>
        /// Also hidden. Its DispId follows GetVisibilityStatus, and it takes the same status_id key
        /// plus the value to store for it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743833)]
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        void SetVisibilityStatus([global::System.Runtime.InteropServices.In()] RobotOM.IRobotViewVisibilityStatusType status_id, [global::System.Runtime.InteropServices.In()] RobotOM.IRobotViewVisibilityStatusValue status_value);
        /// <summary>
        /// scale_id is an untyped int, unlike the enum keys the parameter interfaces use. Nothing
        /// at compile time limits which ids may be passed, and any validation happens inside the
        /// COM server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743834)]
        double GetScale([global::System.Runtime.InteropServices.In()] int scale_id);
        /// <summary>
        /// Takes the same int key as GetScale, followed by the new value as a double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743835)]
        void SetScale([global::System.Runtime.InteropServices.In()] int scale_id, [global::System.Runtime.InteropServices.In()] double val);
        /// <summary>
        /// Returns an int rather than a bool, so it cannot be used directly as a C# condition and
        /// must be compared with a value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743836)]
        int IsLocal();
        /// <summary>
        /// Takes no arguments; of this pair, SetLocal is the call that receives the three points.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743837)]
        void SetGlobal();
        /// <summary>
        /// The three points cross as COM interface pointers because of MarshalAs(Interface). Their
        /// order is significant, since _p1, _p2 and _p3 are distinct positions. The int result is
        /// returned unchanged and is the only feedback besides a failure HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743838)]
        int SetLocal([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotGeoPoint3D _p1, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotGeoPoint3D _p2, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotGeoPoint3D _p3);
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime-callable wrapper. That wrapper
        /// holds a reference to the native object until it is collected or released with
        /// Marshal.ReleaseComObject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743839)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RobotGeoPoint3D GetRotationPoint();
        /// <summary>
        /// Takes the same type GetRotationPoint returns, so a point read there can be passed back
        /// here unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743840)]
        void SetRotationPoint([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotGeoPoint3D rot_point);
        /// <summary>
        /// Marshaled like GetRotationPoint: the result is an interface pointer wrapped for managed
        /// use, with the same reference-holding behavior.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743841)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RobotGeoPoint3D GetWorkPoint();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743842)]
        void SetWorkPoint([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotGeoPoint3D Point);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743843)]
        void CopyToClipboard();
        /// <summary>
        /// Both arguments are [In] only and pass by value, so nothing is written back to the
        /// caller's variables.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743844)]
        void Rotate([global::System.Runtime.InteropServices.In()] RobotOM.IRobotGeoCoordinateAxis axis, [global::System.Runtime.InteropServices.In()] double _angle);
        /// <summary>
        /// Its DispId falls outside the consecutive run used by the members above. It also differs
        /// from the DispId this method has in IRobotViewDiagrams and IRobotViewBarMaps, so
        /// late-bound callers must not reuse one interface's id on another. The capture parameters
        /// object crosses as an interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809350)]
        void MakeScreenCapture([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotViewScreenCaptureParams _sc_params);
    }

    /// <summary>
    /// Follows the same binding pattern as IRobotViewDetailedAnalysis, but derives from IRobotView3
    /// and has its own GUID. A view object casts to this interface only if the server reports
    /// support for that GUID.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    [global::System.Runtime.InteropServices.Guid("A4A350A2-7A70-11D4-B851-0050DA76755E")]
    public interface IRobotViewDiagrams : RobotOM.IRobotView3
    {
        /// <summary>
        /// The members below repeat those of IRobotViewDetailedAnalysis in the same order and with
        /// the same DispIds, except MakeScreenCapture. Each copy still occupies this interface's
        /// own vtable, so editing one copy leaves the others unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743817)]
        void Redraw([global::System.Runtime.InteropServices.In()] int force_init_zoom);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743818)]
        void GetSize(out double width_in_mm, out double height_in_mm);
        /// <summary>
        /// Width then height, both doubles, matching the order GetSize returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743819)]
        void SetSize([global::System.Runtime.InteropServices.In()] double width_in_mm, [global::System.Runtime.InteropServices.In()] double height_in_mm);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743820)]
        void GetZoom(out double left, out double top, out double right, out double bottom);
        /// <summary>
        /// Same left, top, right, bottom order as GetZoom. Swapped doubles compile without warning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743821)]
        void SetZoom([global::System.Runtime.InteropServices.In()] double left, [global::System.Runtime.InteropServices.In()] double top, [global::System.Runtime.InteropServices.In()] double right, [global::System.Runtime.InteropServices.In()] double bottom);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [global::System.Runtime.InteropServices.DispId(1610743832)]
        RobotOM.IRobotViewVisibilityStatusValue GetVisibilityStatus([global::System.Runtime.InteropServices.In()] RobotOM.IRobotViewVisibilityStatusType status_id);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [global::System.Runtime.InteropServices.DispId(1610743833)]
        void SetVisibilityStatus([global::System.Runtime.InteropServices.In()] RobotOM.IRobotViewVisibilityStatusType status_id, [global::System.Runtime.InteropServices.In()] RobotOM.IRobotViewVisibilityStatusValue status_value);
        /// <summary>
        /// scale_id is a plain int here, while IRobotViewDiagramParams.GetScale is keyed by
        /// IRobotViewDiagramResultType. The two scales are read through different interfaces with
        /// different keys.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743834)]
        double GetScale([global::System.Runtime.InteropServices.In()] int scale_id);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743835)]
        void SetScale([global::System.Runtime.InteropServices.In()] int scale_id, [global::System.Runtime.InteropServices.In()] double val);
        /// <summary>
        /// Returns an int, so it needs an explicit comparison before being used as a condition.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743836)]
        int IsLocal();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743837)]
        void SetGlobal();
        /// <summary>
        /// Same three-point signature as in IRobotViewDetailedAnalysis. A null argument crosses as
        /// a null interface pointer, and handling it is left to the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743838)]
        int SetLocal([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotGeoPoint3D _p1, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotGeoPoint3D _p2, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotGeoPoint3D _p3);
        /// <summary>
        /// The returned wrapper holds a reference to the native point until collected or released.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743839)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RobotGeoPoint3D GetRotationPoint();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743840)]
        void SetRotationPoint([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotGeoPoint3D rot_point);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743841)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RobotGeoPoint3D GetWorkPoint();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743842)]
        void SetWorkPoint([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotGeoPoint3D Point);
        /// <summary>
        /// Takes and returns nothing; any failure is reported only through the HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743843)]
        void CopyToClipboard();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743844)]
        void Rotate([global::System.Runtime.InteropServices.In()] RobotOM.IRobotGeoCoordinateAxis axis, [global::System.Runtime.InteropServices.In()] double _angle);
        /// <summary>
        /// Shares this DispId with IRobotViewBarMaps, which also derives from IRobotView3.
        /// IRobotViewDetailedAnalysis uses a different id for the same method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610874880)]
        void MakeScreenCapture([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotViewScreenCaptureParams _sc_params);
    }

    /// <summary>
    /// Every member takes an IRobotViewDetailedAnalysisResultType first, so settings are addressed
    /// one result type at a time. The interface derives from no other interface, and its DispIds
    /// run consecutively from Set to GetColor.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    [global::System.Runtime.InteropServices.Guid("87937552-7A8A-11D4-B851-0050DA76755E")]
    public interface IRobotViewDetailedAnalysisParams
    {
        /// <summary>
        /// Under default COM interop marshaling, on_off crosses as a VARIANT_BOOL, so true arrives
        /// on the native side as -1 rather than 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743816)]
        void Set([global::System.Runtime.InteropServices.In()] RobotOM.IRobotViewDetailedAnalysisResultType res_type, [global::System.Runtime.InteropServices.In()] bool on_off);
        /// <summary>
        /// Takes the same res_type key as Set. The marshaler converts the VARIANT_BOOL result back
        /// to a C# bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743817)]
        bool IsOn([global::System.Runtime.InteropServices.In()] RobotOM.IRobotViewDetailedAnalysisResultType res_type);
        /// <summary>
        /// _color is a plain int. No managed check limits its range, and its encoding is defined by
        /// the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743818)]
        void SetColor([global::System.Runtime.InteropServices.In()] RobotOM.IRobotViewDetailedAnalysisResultType res_type, [global::System.Runtime.InteropServices.In()] int _color);
        /// <summary>
        /// Pairs with SetColor on the same key, and the int it returns can be passed back to
        /// SetColor as read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743819)]
        int GetColor([global::System.Runtime.InteropServices.In()] RobotOM.IRobotViewDetailedAnalysisResultType res_type);
    }

    /// <summary>
    /// Same shape as IRobotViewDetailedAnalysisParams plus a scale pair, keyed by
    /// IRobotViewDiagramResultType. Casting a detailed-analysis code to this key by its int value
    /// selects a different result, because the two enums number results differently.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    [global::System.Runtime.InteropServices.Guid("72DDE972-7A62-11D4-B851-0050DA76755E")]
    public interface IRobotViewDiagramParams
    {
        /// <summary>
        /// on_off crosses as a VARIANT_BOOL, as in the detailed-analysis parameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743816)]
        void Set([global::System.Runtime.InteropServices.In()] RobotOM.IRobotViewDiagramResultType res_type, [global::System.Runtime.InteropServices.In()] bool on_off);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743817)]
        bool IsOn([global::System.Runtime.InteropServices.In()] RobotOM.IRobotViewDiagramResultType res_type);
        /// <summary>
        /// This scale is set per result type, unlike the int-keyed GetScale and SetScale on the
        /// view interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743818)]
        void SetScale([global::System.Runtime.InteropServices.In()] RobotOM.IRobotViewDiagramResultType res_type, [global::System.Runtime.InteropServices.In()] double scale_for_1_cm);
        /// <summary>
        /// Takes the same res_type key as SetScale and returns the scale as a double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743819)]
        double GetScale([global::System.Runtime.InteropServices.In()] RobotOM.IRobotViewDiagramResultType res_type);
        /// <summary>
        /// Takes the same int color form as IRobotViewDetailedAnalysisParams.SetColor, but keyed by
        /// the diagram enum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743820)]
        void SetColor([global::System.Runtime.InteropServices.In()] RobotOM.IRobotViewDiagramResultType res_type, [global::System.Runtime.InteropServices.In()] int _color);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743821)]
        int GetColor([global::System.Runtime.InteropServices.In()] RobotOM.IRobotViewDiagramResultType res_type);
    }

    /// <summary>
    /// Its members and DispIds match IRobotViewDiagrams entry for entry, including
    /// MakeScreenCapture, and it has the same base. Only the name and GUID tell the two apart.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    [global::System.Runtime.InteropServices.Guid("A4A350A4-7A70-11D4-B851-0050DA76755E")]
    public interface IRobotViewBarMaps : RobotOM.IRobotView3
    {
        /// <summary>
        /// Each method's vtable slot is its position in this list. The copies in the other two view
        /// interfaces are separate, so an edit must be made in each one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743817)]
        void Redraw([global::System.Runtime.InteropServices.In()] int force_init_zoom);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743818)]
        void GetSize(out double width_in_mm, out double height_in_mm);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743819)]
        void SetSize([global::System.Runtime.InteropServices.In()] double width_in_mm, [global::System.Runtime.InteropServices.In()] double height_in_mm);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743820)]
        void GetZoom(out double left, out double top, out double right, out double bottom);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743821)]
        void SetZoom([global::System.Runtime.InteropServices.In()] double left, [global::System.Runtime.InteropServices.In()] double top, [global::System.Runtime.InteropServices.In()] double right, [global::System.Runtime.InteropServices.In()] double bottom);
        /// <summary>
        /// Hidden through TypeLibFunc 64, like its counterparts, but still callable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [global::System.Runtime.InteropServices.DispId(1610743832)]
        RobotOM.IRobotViewVisibilityStatusValue GetVisibilityStatus([global::System.Runtime.InteropServices.In()] RobotOM.IRobotViewVisibilityStatusType status_id);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [global::System.Runtime.InteropServices.DispId(1610743833)]
        void SetVisibilityStatus([global::System.Runtime.InteropServices.In()] RobotOM.IRobotViewVisibilityStatusType status_id, [global::System.Runtime.InteropServices.In()] RobotOM.IRobotViewVisibilityStatusValue status_value);
        /// <summary>
        /// scale_id is an untyped int, so any validation happens only in the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743834)]
        double GetScale([global::System.Runtime.InteropServices.In()] int scale_id);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743835)]
        void SetScale([global::System.Runtime.InteropServices.In()] int scale_id, [global::System.Runtime.InteropServices.In()] double val);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743836)]
        int IsLocal();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743837)]
        void SetGlobal();
        /// <summary>
        /// The three points cross as interface pointers, and the int result is returned as is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743838)]
        int SetLocal([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotGeoPoint3D _p1, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotGeoPoint3D _p2, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotGeoPoint3D _p3);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743839)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RobotGeoPoint3D GetRotationPoint();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743840)]
        void SetRotationPoint([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotGeoPoint3D rot_point);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743841)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RobotGeoPoint3D GetWorkPoint();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743842)]
        void SetWorkPoint([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotGeoPoint3D Point);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743843)]
        void CopyToClipboard();
        /// <summary>
        /// axis and _angle are [In] only, so nothing is written back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743844)]
        void Rotate([global::System.Runtime.InteropServices.In()] RobotOM.IRobotGeoCoordinateAxis axis, [global::System.Runtime.InteropServices.In()] double _angle);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610874880)]
        void MakeScreenCapture([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotViewScreenCaptureParams _sc_params);
    }

    /// <summary>
    /// Codes for detailed-analysis result types, starting at 1. An unset variable holds 0, which
    /// names no member, so the value must be assigned before use. The values cross COM as ints and
    /// must match the server's numbering.
    /// </summary>
    public enum IRobotViewDetailedAnalysisResultType
    {
        /// <summary>
        /// Codes 1 to 9 follow the same X, Y, Z order within each of the three NTM groups F, M and
        /// U.
        /// </summary>
        I_VDART_NTM_FX = 1,
        I_VDART_NTM_FY = 2,
        I_VDART_NTM_FZ = 3,
        I_VDART_NTM_MX = 4,
        I_VDART_NTM_MY = 5,
        I_VDART_NTM_MZ = 6,
        I_VDART_NTM_UX = 7,
        I_VDART_NTM_UY = 8,
        I_VDART_NTM_UZ = 9,
        /// <summary>
        /// From here on the numbering differs from IRobotViewDiagramResultType. STRESS_S_MAX is 10
        /// here but 9 there, because this enum has three codes at 7 to 9 where the diagram enum has
        /// two.
        /// </summary>
        I_VDART_STRESS_S_MAX = 10,
        I_VDART_STRESS_S_MIN = 11,
        /// <summary>
        /// Bending codes run MAX_MY, MIN_MY, MAX_MZ, MIN_MZ (12 to 15), while
        /// IRobotViewDiagramResultType runs MAX_MY, MAX_MZ, MIN_MY, MIN_MZ (11 to 14). For example,
        /// 13 is MIN_MY in both enums, but 12 is MAX_MY here and MAX_MZ there.
        /// </summary>
        I_VDART_STRESS_BENDING_S_MAX_MY = 12,
        I_VDART_STRESS_BENDING_S_MIN_MY = 13,
        I_VDART_STRESS_BENDING_S_MAX_MZ = 14,
        I_VDART_STRESS_BENDING_S_MIN_MZ = 15,
        I_VDART_STRESS_AXIAL_FX_AX = 16,
        I_VDART_STRESS_SHEAR_TY = 17,
        I_VDART_STRESS_SHEAR_TZ = 18,
        I_VDART_STRESS_TORSION_T = 19,
        /// <summary>
        /// Reinforcement codes come in pairs, each plain code followed by its _REAL variant, from
        /// 20 to 27. The two bar-count codes end the list at 28 and 29.
        /// </summary>
        I_VDART_REINFORCE_TOP = 20,
        I_VDART_REINFORCE_TOP_REAL = 21,
        I_VDART_REINFORCE_BOTTOM = 22,
        I_VDART_REINFORCE_BOTTOM_REAL = 23,
        I_VDART_REINFORCE_RATIO = 24,
        I_VDART_REINFORCE_RATIO_REAL = 25,
        I_VDART_REINFORCE_STIRRUP_SPACING = 26,
        I_VDART_REINFORCE_STIRRUP_SPACING_REAL = 27,
        I_VDART_REINFORCE_NUMBER_OF_UPPER_BARS = 28,
        I_VDART_REINFORCE_NUMBER_OF_LOWER_BARS = 29,
    }

    /// <summary>
    /// The two extremes entries share names and numbers, 1 and 2, with IRobotViewDiagramValueType.
    /// Entry 0 is VALUES here but ALL there.
    /// </summary>
    public enum IRobotViewDetailedAnalysisTableTab
    {
        /// <summary>
        /// Being 0, this is also the value an unset variable of this type holds.
        /// </summary>
        I_VDATT_VALUES = 0,
        I_VDATT_LOCAL_EXTREMES = 1,
        I_VDATT_GLOBAL_EXTREMES = 2,
    }

    /// <summary>
    /// Two pairs of members share values: HORIZONTAL and LABELS are both 1, and VERTICAL and TEXT
    /// are both 2. A switch cannot list both names of a pair as separate cases (error CS0152), and
    /// ToString or Enum.GetName on 1 may return either name, so compare values rather than names.
    /// </summary>
    public enum IRobotViewDiagramDescriptionType
    {
        /// <summary>
        /// NONE is 0, so it is also the default value.
        /// </summary>
        I_VDDT_NONE = 0,
        /// <summary>
        /// TypeLibVar 64 is the FHidden flag. HORIZONTAL and VERTICAL are hidden in the type
        /// library but still compile and send the same ints as LABELS and TEXT.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibVar(((short)(64)))]
        I_VDDT_HORIZONTAL = 1,
        [global::System.Runtime.InteropServices.TypeLibVar(((short)(64)))]
        I_VDDT_VERTICAL = 2,
        I_VDDT_LABELS = 1,
        I_VDDT_TEXT = 2,
    }

    /// <summary>
    /// FENCE is 0 and is therefore what an unset value holds.
    /// </summary>
    public enum IRobotViewDiagramFillingType
    {
        I_VDFT_FENCE = 0,
        I_VDFT_FILLED = 1,
    }

    /// <summary>
    /// Starts at 1, so default(IRobotViewDiagramPositionType) is 0 and names neither member.
    /// Passing it sends 0 to the server.
    /// </summary>
    public enum IRobotViewDiagramPositionType
    {
        I_VDPT_NORMAL = 1,
        I_VDPT_IN_PLANE = 2,
    }

    /// <summary>
    /// Diagram result codes run from 1 to 34. Beyond 6 the numbering differs from
    /// IRobotViewDetailedAnalysisResultType, so convert between the two by name, never by casting
    /// the int.
    /// </summary>
    public enum IRobotViewDiagramResultType
    {
        I_VDRT_NTM_FX = 1,
        I_VDRT_NTM_FY = 2,
        I_VDRT_NTM_FZ = 3,
        I_VDRT_NTM_MX = 4,
        I_VDRT_NTM_MY = 5,
        I_VDRT_NTM_MZ = 6,
        /// <summary>
        /// Two deformation codes sit at 7 and 8, where the detailed-analysis enum has three codes.
        /// This shifts every later stress code down by one relative to that enum.
        /// </summary>
        I_VDRT_DEFORMATION_DEFORMATION = 7,
        I_VDRT_DEFORMATION_EXACT = 8,
        I_VDRT_STRESS_S_MAX = 9,
        I_VDRT_STRESS_S_MIN = 10,
        I_VDRT_STRESS_BENDING_S_MAX_MY = 11,
        I_VDRT_STRESS_BENDING_S_MAX_MZ = 12,
        I_VDRT_STRESS_BENDING_S_MIN_MY = 13,
        I_VDRT_STRESS_BENDING_S_MIN_MZ = 14,
        I_VDRT_STRESS_AXIAL_FX_AX = 15,
        I_VDRT_STRESS_SHEAR_TY = 16,
        I_VDRT_STRESS_SHEAR_TZ = 17,
        I_VDRT_STRESS_TORSION = 18,
        /// <summary>
        /// Reaction codes 19 to 22 have no counterpart in IRobotViewDetailedAnalysisResultType.
        /// </summary>
        I_VDRT_REACTION_FORCES = 19,
        I_VDRT_REACTION_MOMENTS = 20,
        I_VDRT_REACTION_RESIDUAL_FORCES = 21,
        I_VDRT_REACTION_RESIDUAL_MOMENTS = 22,
        I_VDRT_REINFORCE_TOP = 23,
        I_VDRT_REINFORCE_TOP_REAL = 24,
        I_VDRT_REINFORCE_BOTTOM = 25,
        I_VDRT_REINFORCE_BOTTOM_REAL = 26,
        I_VDRT_REINFORCE_RATIO = 27,
        I_VDRT_REINFORCE_RATIO_REAL = 28,
        I_VDRT_REINFORCE_STIRRUP_SPACING = 29,
        I_VDRT_REINFORCE_STIRRUP_SPACING_REAL = 30,
        I_VDRT_REINFORCE_NUMBER_OF_UPPER_BARS = 31,
        I_VDRT_REINFORCE_NUMBER_OF_LOWER_BARS = 32,
        /// <summary>
        /// KY and KZ sit at 33 and 34, after the reinforcement codes rather than beside the other
        /// NTM codes 1 to 6. A range test such as value &lt;= 6 for NTM results therefore misses
        /// them.
        /// </summary>
        I_VDRT_NTM_KY = 33,
        I_VDRT_NTM_KZ = 34,
    }

    /// <summary>
    /// UNDIFFERENTIATED is 0 and therefore the default.
    /// </summary>
    public enum IRobotViewDiagramSignDifferType
    {
        I_VDSDT_UNDIFFERENTIATED = 0,
        I_VDSDT_DIFFERENTIATED = 1,
    }

    /// <summary>
    /// ALL is 0, so it is what an unset variable holds. The two extremes values share numbers with
    /// IRobotViewDetailedAnalysisTableTab.
    /// </summary>
    public enum IRobotViewDiagramValueType
    {
        I_VDVT_ALL = 0,
        I_VDVT_LOCAL_EXTREMES = 1,
        I_VDVT_GLOBAL_EXTREMES = 2,
    }
}
