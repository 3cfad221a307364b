/*
 * Declares managed wrappers for five COM classes so that .NET code can create and drive objects of
 * an external COM server. Three are view classes that share one set of display members; two are
 * parameter classes that keep settings keyed by a result type. Each class is marked ComImport with
 * a class id, so constructing one asks COM to create the object with that id. Each extern
 * InternalCall method has its body supplied by the runtime, which forwards the call to the COM
 * object through the interfaces the class lists. No class holds managed state: all state lives in
 * the COM object, and data crosses only through the marshaling the attributes describe.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Wraps the COM class whose id is given by the Guid below. ClassInterfaceType.None means no
    /// class interface is generated, so callers reach it through IRobotViewBarMaps or
    /// RobotViewBarMaps. Its members match RobotViewClass one for one, with the same DispIds, and
    /// it adds MakeScreenCapture.
    /// </summary>
    [ComImport()]
    [Guid("A4A350A5-7A70-11D4-B851-0050DA76755E")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotViewBarMapsClass : IRobotViewBarMaps, RobotViewBarMaps
    {
        
        /// <summary>
        /// The int argument goes in by value. A failing HRESULT from the COM object reaches .NET as
        /// an exception, not as a return code, and this holds for every extern member in these
        /// classes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        public virtual extern void Redraw([In()] int force_init_zoom);
        /// <summary>
        /// Both values come back through out parameters, so callers need not initialise them. They
        /// arrive in the same width, height order that SetSize takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        public virtual extern void GetSize(out double width_in_mm, out double height_in_mm);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        public virtual extern void SetSize([In()] double width_in_mm, [In()] double height_in_mm);
        /// <summary>
        /// Returns four doubles through out parameters, in the same left, top, right, bottom order
        /// that SetZoom accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        public virtual extern void GetZoom(out double left, out double top, out double right, out double bottom);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743821)]
        public virtual extern void SetZoom([In()] double left, [In()] double top, [In()] double right, [In()] double bottom);
        
        /// <summary>
        /// FHidden hides this member from type-library browsers, but it stays callable. The status
        /// id goes in by value, and the result comes back as the declared status value type.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743832)]
        public virtual extern IRobotViewVisibilityStatusValue GetVisibilityStatus([In()] IRobotViewVisibilityStatusType status_id);
        
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743833)]
        public virtual extern void SetVisibilityStatus([In()] IRobotViewVisibilityStatusType status_id, [In()] IRobotViewVisibilityStatusValue status_value);
        /// <summary>
        /// Nothing in the wrapper limits scale_id. Any int is handed to the COM object unchanged,
        /// and GetScale and SetScale use the same int key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743834)]
        public virtual extern double GetScale([In()] int scale_id);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743835)]
        public virtual extern void SetScale([In()] int scale_id, [In()] double val);
        /// <summary>
        /// IsLocal returns a raw int rather than a bool, and SetLocal below also returns an int.
        /// The wrapper gives these values no meaning.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743836)]
        public virtual extern int IsLocal();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743837)]
        public virtual extern void SetGlobal();
        
        /// <summary>
        /// MarshalAs(UnmanagedType.Interface) passes each of the three RobotGeoPoint3D arguments as
        /// a COM interface pointer. Each argument must therefore be an object that exposes that
        /// interface to COM.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743838)]
        public virtual extern int SetLocal([In()] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _p1, [In()] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _p2, [In()] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _p3);
        
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper. The
        /// rotation-point and work-point get/set pairs all exchange the same RobotGeoPoint3D type
        /// with identical marshaling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743839)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotGeoPoint3D GetRotationPoint();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743840)]
        public virtual extern void SetRotationPoint([In()] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D rot_point);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743841)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotGeoPoint3D GetWorkPoint();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743842)]
        public virtual extern void SetWorkPoint([In()] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D Point);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743843)]
        public virtual extern void CopyToClipboard();
        /// <summary>
        /// The axis and the angle both go in by value. The unit of _angle is not fixed anywhere in
        /// this wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743844)]
        public virtual extern void Rotate([In()] IRobotGeoCoordinateAxis axis, [In()] double _angle);

        /// <summary>
        /// This member uses DispId 1610874880, while the member of the same name in
        /// RobotViewDetailedAnalysisClass uses 1610809350. Late-bound IDispatch callers must
        /// therefore look the id up per class rather than reuse one number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874880)]
        public virtual extern void MakeScreenCapture([In()] [MarshalAs(UnmanagedType.Interface)] RobotViewScreenCaptureParams _sc_params);
    }
    
    /// <summary>
    /// Wraps the general view COM class, reached through IRobotView2 or RobotView. It carries the
    /// same members and DispIds as the two other view wrappers, but it has no MakeScreenCapture.
    /// </summary>
    [ComImport()]
    [Guid("7ABBD5F5-F70F-11D2-98A9-0080C86BE4DF")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotViewClass : IRobotView2, RobotView
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        public virtual extern void Redraw([In()] int force_init_zoom);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        public virtual extern void GetSize(out double width_in_mm, out double height_in_mm);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        public virtual extern void SetSize([In()] double width_in_mm, [In()] double height_in_mm);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        public virtual extern void GetZoom(out double left, out double top, out double right, out double bottom);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743821)]
        public virtual extern void SetZoom([In()] double left, [In()] double top, [In()] double right, [In()] double bottom);
        
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743832)]
        public virtual extern IRobotViewVisibilityStatusValue GetVisibilityStatus([In()] IRobotViewVisibilityStatusType status_id);
        
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743833)]
        public virtual extern void SetVisibilityStatus([In()] IRobotViewVisibilityStatusType status_id, [In()] IRobotViewVisibilityStatusValue status_value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743834)]
        public virtual extern double GetScale([In()] int scale_id);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743835)]
        public virtual extern void SetScale([In()] int scale_id, [In()] double val);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743836)]
        public virtual extern int IsLocal();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743837)]
        public virtual extern void SetGlobal();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743838)]
        public virtual extern int SetLocal([In()] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _p1, [In()] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _p2, [In()] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _p3);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743839)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotGeoPoint3D GetRotationPoint();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743840)]
        public virtual extern void SetRotationPoint([In()] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D rot_point);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743841)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotGeoPoint3D GetWorkPoint();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743842)]
        public virtual extern void SetWorkPoint([In()] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D Point);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743843)]
        public virtual extern void CopyToClipboard();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743844)]
        public virtual extern void Rotate([In()] IRobotGeoCoordinateAxis axis, [In()] double _angle);
    }

    /// <summary>
    /// Has the same view members and DispIds as RobotViewBarMapsClass and is reached through
    /// IRobotViewDetailedAnalysis or RobotViewDetailedAnalysis. Its attributes are listed in a
    /// different order, which has no effect.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E6706893-77FF-11D4-B84E-0050DA76755E")]
    public class RobotViewDetailedAnalysisClass : IRobotViewDetailedAnalysis, RobotViewDetailedAnalysis
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        public virtual extern void Redraw([In()] int force_init_zoom);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        public virtual extern void GetSize(out double width_in_mm, out double height_in_mm);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        public virtual extern void SetSize([In()] double width_in_mm, [In()] double height_in_mm);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        public virtual extern void GetZoom(out double left, out double top, out double right, out double bottom);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743821)]
        public virtual extern void SetZoom([In()] double left, [In()] double top, [In()] double right, [In()] double bottom);
        
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743832)]
        public virtual extern IRobotViewVisibilityStatusValue GetVisibilityStatus([In()] IRobotViewVisibilityStatusType status_id);
        
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743833)]
        public virtual extern void SetVisibilityStatus([In()] IRobotViewVisibilityStatusType status_id, [In()] IRobotViewVisibilityStatusValue status_value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743834)]
        public virtual extern double GetScale([In()] int scale_id);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743835)]
        public virtual extern void SetScale([In()] int scale_id, [In()] double val);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743836)]
        public virtual extern int IsLocal();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743837)]
        public virtual extern void SetGlobal();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743838)]
        public virtual extern int SetLocal([In()] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _p1, [In()] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _p2, [In()] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _p3);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743839)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotGeoPoint3D GetRotationPoint();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743840)]
        public virtual extern void SetRotationPoint([In()] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D rot_point);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743841)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotGeoPoint3D GetWorkPoint();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743842)]
        public virtual extern void SetWorkPoint([In()] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D Point);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743843)]
        public virtual extern void CopyToClipboard();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743844)]
        public virtual extern void Rotate([In()] IRobotGeoCoordinateAxis axis, [In()] double _angle);

        /// <summary>
        /// The signature matches the bar-maps wrapper, but the DispId differs. The capture
        /// parameters object crosses as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        public virtual extern void MakeScreenCapture([In()] [MarshalAs(UnmanagedType.Interface)] RobotViewScreenCaptureParams _sc_params);
    }
    
    /// <summary>
    /// Stores per-result-type settings for detailed analysis inside the COM object. Set and IsOn
    /// write and read an on/off flag, and SetColor and GetColor write and read an int colour. Each
    /// of these is keyed by an IRobotViewDetailedAnalysisResultType value. Its DispIds start one
    /// lower than the view classes' first member.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("87937553-7A8A-11D4-B851-0050DA76755E")]
    public class RobotViewDetailedAnalysisParamsClass : IRobotViewDetailedAnalysisParams, RobotViewDetailedAnalysisParams
    {
        
        /// <summary>
        /// Set and IsOn form a pair keyed by the same res_type. IsOn reads back whatever the COM
        /// object currently holds for that key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        public virtual extern void Set([In()] IRobotViewDetailedAnalysisResultType res_type, [In()] bool on_off);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        public virtual extern bool IsOn([In()] IRobotViewDetailedAnalysisResultType res_type);
        /// <summary>
        /// The colour crosses as a plain int, and the wrapper does not fix its packing. To copy a
        /// colour between result types, pass the value GetColor returns straight to SetColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        public virtual extern void SetColor([In()] IRobotViewDetailedAnalysisResultType res_type, [In()] int _color);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        public virtual extern int GetColor([In()] IRobotViewDetailedAnalysisResultType res_type);
    }
    
    /// <summary>
    /// Holds the same on/off and colour settings as RobotViewDetailedAnalysisParamsClass, keyed
    /// here by IRobotViewDiagramResultType, and adds a per-result-type scale. Because the scale
    /// pair sits third and fourth, the colour pair moves to DispIds 1610743820 and 1610743821.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("72DDE973-7A62-11D4-B851-0050DA76755E")]
    public class RobotViewDiagramParamsClass : IRobotViewDiagramParams, RobotViewDiagramParams
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        public virtual extern void Set([In()] IRobotViewDiagramResultType res_type, [In()] bool on_off);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        public virtual extern bool IsOn([In()] IRobotViewDiagramResultType res_type);
        /// <summary>
        /// The scale is a double stored per res_type, and GetScale reads it back for the same key.
        /// The parameter name ties the value to one centimetre, but nothing here converts or checks
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        public virtual extern void SetScale([In()] IRobotViewDiagramResultType res_type, [In()] double scale_for_1_cm);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        public virtual extern double GetScale([In()] IRobotViewDiagramResultType res_type);
        /// <summary>
        /// This works like the colour pair in the detailed-analysis parameters, but with shifted
        /// DispIds. A late-bound caller that uses DispId 1610743818 here reaches SetScale, not
        /// SetColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        public virtual extern void SetColor([In()] IRobotViewDiagramResultType res_type, [In()] int _color);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743821)]
        public virtual extern int GetColor([In()] IRobotViewDiagramResultType res_type);
    }
}
