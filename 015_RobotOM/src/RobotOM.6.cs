/*
 * Binds managed classes to COM classes so .NET code can drive RobotOM objects. Each class is
 * marked ComImport with a Guid, so creating one with new asks COM for the object with that class
 * identifier. Each extern method gets its body from the runtime, which forwards the call to that
 * COM object and marshals arguments as the attributes state: strings as BSTR, interfaces as COM
 * pointers, and out parameters written back on return. The classes declare no fields, so all state
 * lives in the COM objects, and data moves between types through returned interfaces and int
 * indices. Parameters marked Optional with DefaultParameterValue can be left out in C#, and the
 * listed default is sent instead.
 */
namespace RobotOM
{
    /// <summary>
    /// ClassInterfaceType.None means the runtime builds no extra class interface, so COM sees this
    /// object only through IRobotSimpleCase and RobotSimpleCase.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("2D556A46-CD92-11D2-986B-0080C86BE4DF")]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotSimpleCaseClass : global::RobotOM.IRobotSimpleCase, global::RobotOM.RobotSimpleCase
    {
        /// <summary>
        /// DispId fixes the dispatch identifier a late-bound caller uses for this member, and it
        /// has to equal the number the COM server assigns. The result is marshalled as an IDispatch
        /// pointer and surfaces as a plain object, so the caller casts it to a known interface or
        /// uses dynamic. Its marshalling matches the parameter of SetAnalysisParams, so an object
        /// read here has the form that method accepts.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809350)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object GetAnalysisParams();
        /// <summary>
        /// The argument goes to COM as an IDispatch pointer: a COM object passes through as its own
        /// pointer, while a plain managed object is exposed through a COM-callable wrapper. The
        /// bool comes straight from the COM method, with no check added on the managed side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809351)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetAnalysisParams([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object _params);
        /// <summary>
        /// The BSTR returned by COM is copied into a managed string and the native buffer is
        /// released by the marshaller, so the caller holds only the managed copy.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809352)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string GetSeismicCode();
        /// <summary>
        /// The int is passed by value with no range check on the managed side; which values are
        /// accepted is decided by the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809356)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetNatureExt([global::System.Runtime.InteropServices.In] int _rgl_action);
    }

    /// <summary>
    /// GenerateStruct3D and Generate3D form a two-step path: the first returns a RobotSWStruct3D
    /// from a parameters object, and the second takes that structure and returns a numbers
    /// collection, as Generate does.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("DDA75BE5-316F-11D4-B813-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotSnowWindEngineClass : global::RobotOM.IRobotSnowWindEngine, global::RobotOM.RobotSnowWindEngine
    {
        /// <summary>
        /// Takes no arguments and returns a RobotNumbersCollection interface wrapped in a runtime
        /// callable wrapper, so the caller holds a reference to a COM object rather than a managed
        /// copy of numbers.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743810)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::RobotOM.RobotNumbersCollection Generate();
        /// <summary>
        /// The parameters object is passed as a COM interface pointer, so it must be an object
        /// exposing RobotSWStruct3DGenParams. The returned RobotSWStruct3D has the type Generate3D
        /// expects as its argument.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743811)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::RobotOM.RobotSWStruct3D GenerateStruct3D([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::RobotOM.RobotSWStruct3DGenParams _gen_params);
        /// <summary>
        /// Takes a RobotSWStruct3D, such as the one GenerateStruct3D returns, so code may hold the
        /// structure between the two calls; the result is again a RobotNumbersCollection wrapper.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743812)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::RobotOM.RobotNumbersCollection Generate3D([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::RobotOM.RobotSWStruct3D _struct_3d);
    }

    /// <summary>
    /// Wraps the COM class behind IRobotSolidPropertiesData and RobotSolidPropertiesData, with a
    /// single name-based loading call declared on it.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("A1E53673-3536-449F-A53E-145409F47D05")]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotSolidPropertiesDataClass : global::RobotOM.IRobotSolidPropertiesData, global::RobotOM.RobotSolidPropertiesData
    {
        /// <summary>
        /// The material name goes over as a BSTR, and a null string is sent as a null BSTR. The
        /// bool result is handed back from COM unchanged, so the caller has to test it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743820)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool LoadFromDBase([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _material_name);
    }

    /// <summary>
    /// Wraps a COM collection of (x, y) pairs addressed by int position. FCanCreate marks it
    /// creatable in the type library, so client code can construct one with new, fill it with Add
    /// or LoadFromFile, and pass it to RobotSpectralAnalysisSpectrumClass.AddFromTimeHistory, whose
    /// parameter has this collection's interface type.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("F3041229-B93C-11D4-B882-0050DA76755E")]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotSpectralAnalysisPointsCollectionClass : global::RobotOM.IRobotSpectralAnalysisPointsCollection, global::RobotOM.RobotSpectralAnalysisPointsCollection
    {
        /// <summary>
        /// Both coordinates are doubles passed by value; Add takes no position, so where the new
        /// pair lands is decided by the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743809)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Add([global::System.Runtime.InteropServices.In] double _x, [global::System.Runtime.InteropServices.In] double _y);
        /// <summary>
        /// Unlike Add, Set names the position explicitly, using the same int that Get and Remove
        /// take.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743810)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Set([global::System.Runtime.InteropServices.In] int _pos, [global::System.Runtime.InteropServices.In] double _x, [global::System.Runtime.InteropServices.In] double _y);
        /// <summary>
        /// The two out parameters are written by the COM call before it returns; C# needs variables
        /// for them, for example Get(pos, out double x, out double y).
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743811)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Get([global::System.Runtime.InteropServices.In] int _pos, out double _x, out double _y);
        /// <summary>
        /// Takes the same int position as Set and Get; how later positions are arranged after
        /// removal is managed by the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743812)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove([global::System.Runtime.InteropServices.In] int _pos);
        /// <summary>
        /// The path is handed over as a BSTR. These methods do not preserve the COM signature, so a
        /// failing HRESULT from the server is raised in .NET as an exception instead of being
        /// returned.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743813)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void LoadFromFile([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _file_path);
        /// <summary>
        /// Same BSTR path marshalling as LoadFromFile; since the method returns void, a failure can
        /// only arrive as an exception from a failing HRESULT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743814)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveToFile([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _file_path);
        /// <summary>
        /// Takes no arguments and returns nothing; its effect shows only through later calls on the
        /// same COM object, such as Get.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743815)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
    }

    /// <summary>
    /// Wraps a creatable COM spectrum object. Every method declared here returns void, so each
    /// result is left in COM-side state. AddFromTimeHistory takes a points collection, and Average
    /// takes two other spectrum objects by interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("F3041225-B93C-11D4-B882-0050DA76755E")]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotSpectralAnalysisSpectrumClass : global::RobotOM.IRobotSpectralAnalysisSpectrum, global::RobotOM.RobotSpectralAnalysisSpectrum
    {
        /// <summary>
        /// Takes one BSTR path, the same shape as the points collection's SaveToFile.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743822)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveToFile([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _file_path);
        /// <summary>
        /// Unlike the points collection's LoadFromFile, this one takes a second BSTR naming a
        /// spectrum, so the caller supplies both a path and a spectrum name.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743823)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void LoadFromFile([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _file_path, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _spectrum_name);
        /// <summary>
        /// Both spectrum arguments travel as COM interface pointers, so they can be other
        /// RobotSpectralAnalysisSpectrumClass instances; the damping double is passed by value.
        /// With a void return, the outcome can only be observed through the spectrum objects
        /// afterwards.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743824)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Average([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::RobotOM.RobotSpectralAnalysisSpectrum _spectrum_1, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::RobotOM.RobotSpectralAnalysisSpectrum _spectrum_2, [global::System.Runtime.InteropServices.In] double _damping);
        /// <summary>
        /// The time history is any object exposing RobotSpectralAnalysisPointsCollection, such as a
        /// RobotSpectralAnalysisPointsCollectionClass filled beforehand. The bounds _t_min and
        /// _t_max, the int point count and the damping are passed by value unchanged, for example
        /// (history, 0.0, 2.0, 200, 0.05).
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743825)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddFromTimeHistory([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::RobotOM.RobotSpectralAnalysisPointsCollection _time_history, [global::System.Runtime.InteropServices.In] double _t_min, [global::System.Runtime.InteropServices.In] double _t_max, [global::System.Runtime.InteropServices.In] int _points_count, [global::System.Runtime.InteropServices.In] double _damping);
    }

    /// <summary>
    /// Wraps a COM object queried per case and per mode: each method takes a case number and a mode
    /// number as ints.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("5D2C16E7-41F0-11D4-B823-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotSpectralCoefficientsClass : global::RobotOM.IRobotSpectralCoefficients, global::RobotOM.RobotSpectralCoefficients
    {
        /// <summary>
        /// Returns a double straight from COM for the given case and mode; nothing is cached on the
        /// managed side, so each call is a fresh round trip.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743808)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern double SpectrCoef([global::System.Runtime.InteropServices.In] int case_num, [global::System.Runtime.InteropServices.In] int mode_num);
        /// <summary>
        /// Returns an IRobotDisplacementData interface for the pair, so the caller receives a
        /// wrapper over a COM object, not copied numbers.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743809)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::RobotOM.IRobotDisplacementData PartCoef([global::System.Runtime.InteropServices.In] int case_num, [global::System.Runtime.InteropServices.In] int mode_num);
        /// <summary>
        /// Same parameters and marshalling as PartCoef, differing only in dispatch identifier and
        /// the member reached on the server.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743810)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::RobotOM.IRobotDisplacementData ModeCoef([global::System.Runtime.InteropServices.In] int case_num, [global::System.Runtime.InteropServices.In] int mode_num);
    }

    /// <summary>
    /// Wraps a COM storey object; RobotStoreyMngrClass.Get hands out references typed as the
    /// RobotStorey interface this class implements.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("615CE67F-B5E2-4869-819F-329B36A32A27")]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotStoreyClass : global::RobotOM.IRobotStorey, global::RobotOM.RobotStorey
    {
        /// <summary>
        /// _affect_geometry defaults to true, so SetTopLevel(12.0) sends 12.0 with true; to send
        /// false it must be written out.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743822)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetTopLevel([global::System.Runtime.InteropServices.In] double _top_level, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.DefaultParameterValue(true)] bool _affect_geometry);
        /// <summary>
        /// Same optional flag and default as SetTopLevel, so SetHeight(3.0) is sent as (3.0, true).
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743823)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetHeight([global::System.Runtime.InteropServices.In] double _height, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.DefaultParameterValue(true)] bool _affect_geometry);
    }

    /// <summary>
    /// Wraps a COM manager that addresses storeys by int index: Find maps a name to an int, and Get
    /// and Delete take such an int, while each creation method returns one. The creation methods
    /// differ in inputs: either a bottom level and a height, or a top level, with the Ex forms
    /// adding an optional objects string and colour.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("94321B70-7FBB-4610-98FF-DAB59284E075")]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotStoreyMngrClass : global::RobotOM.IRobotStoreyMngr, global::RobotOM.RobotStoreyMngr
    {
        /// <summary>
        /// Returns the storey at the index as a RobotStorey wrapper; it refers to a COM object, so
        /// calls made through it act on that object, not on a copy.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743811)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::RobotOM.RobotStorey Get([global::System.Runtime.InteropServices.In] int _idx);
        /// <summary>
        /// The name is sent as a BSTR and an int comes back, of the type Get and Delete take, so
        /// code can go from a name to a storey through Find and then Get.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743812)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Find([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _story_name);
        /// <summary>
        /// Takes an index of the same int type that Find and the creation methods return.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743813)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete([global::System.Runtime.InteropServices.In] int _idx);
        /// <summary>
        /// Takes no arguments, so unlike Delete it needs no index.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743814)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeleteAll();
        /// <summary>
        /// TypeLibFunc FHidden hides this member from type-library browsers and tools that honour
        /// the flag, but C# can still call it. The last two parameters are optional: CreateEx("S1",
        /// 0.0, 3.0) sends "" for _objects and -1 for _color.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [global::System.Runtime.InteropServices.DispId(1610743815)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int CreateEx([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _name, [global::System.Runtime.InteropServices.In] double _bottom_level, [global::System.Runtime.InteropServices.In] double _height, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.DefaultParameterValue("")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _objects, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.DefaultParameterValue(-1)] int _color);
        /// <summary>
        /// Also marked FHidden; takes the same three leading arguments as CreateEx, without its
        /// optional pair.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [global::System.Runtime.InteropServices.DispId(1610743816)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Create([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _name, [global::System.Runtime.InteropServices.In] double _bottom_level, [global::System.Runtime.InteropServices.In] double _height);
        /// <summary>
        /// Takes a name and a single top level instead of a bottom level and height, and returns an
        /// int like the other creation methods.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743821)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Create2([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _name, [global::System.Runtime.InteropServices.In] double _top_level);
        /// <summary>
        /// Adds to Create2 the same optional _objects and _color as CreateEx, with the same
        /// defaults, so Create2Ex("S1", 6.0) is sent as ("S1", 6.0, "", -1).
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743822)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Create2Ex([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _name, [global::System.Runtime.InteropServices.In] double _top_level, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.DefaultParameterValue("")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _objects, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.DefaultParameterValue(-1)] int _color);
    }

    /// <summary>
    /// Wraps a COM server whose three methods each take a storey int and a case int and return a
    /// different result interface, so one instance can be queried for any storey and case pair.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("8E084B1B-21E0-40F6-8794-F70AB79397AC")]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotStoreyResultServerClass : global::RobotOM.IRobotStoreyResultServer, global::RobotOM.RobotStoreyResultServer
    {
        /// <summary>
        /// Returns a RobotStoreyValues wrapper; both ints are passed to COM unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743808)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::RobotOM.RobotStoreyValues Values([global::System.Runtime.InteropServices.In] int _storey, [global::System.Runtime.InteropServices.In] int _case);
        /// <summary>
        /// Same int pair as Values, returning a RobotStoreyDisplacements wrapper.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743809)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::RobotOM.RobotStoreyDisplacements Displacements([global::System.Runtime.InteropServices.In] int _storey, [global::System.Runtime.InteropServices.In] int _case);
        /// <summary>
        /// Same int pair again, returning a RobotStoreyReducedForces wrapper; each of the three
        /// calls is a separate round trip to COM.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743810)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::RobotOM.RobotStoreyReducedForces ReducedForces([global::System.Runtime.InteropServices.In] int _storey, [global::System.Runtime.InteropServices.In] int _case);
    }

    /// <summary>
    /// Wraps a COM storey selection that is changed with Clear, Add, AddAll and Remove and read
    /// back with GetNumbers and GetNames.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("8AEC6247-0A56-4C44-84B9-FCCEF022AC34")]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotStoreySelectionClass : global::RobotOM.IRobotStoreySelection, global::RobotOM.RobotStoreySelection
    {
        /// <summary>
        /// Takes no arguments; its effect shows only in later GetNumbers or GetNames results.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743808)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        /// <summary>
        /// MarshalAs(UnmanagedType.Struct) on an object parameter sends it as a VARIANT, so an int,
        /// a string or another value the marshaller can wrap may be passed; which kinds are
        /// accepted is decided by the COM object. For example, Add(3) sends a VARIANT holding a
        /// 32-bit integer, and Add("Level 1") sends one holding a BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743809)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Add([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object _storey);
        /// <summary>
        /// Uses the same VARIANT marshalling as Add, so it accepts the same range of managed
        /// values.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743810)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object _storey);
        /// <summary>
        /// Returns a System.Array whose element type the signature does not fix, so elements are
        /// read with GetValue or cast after checking. An array coming from COM may have a lower
        /// bound other than zero, so loops should use GetLowerBound and GetUpperBound.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743811)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::System.Array GetNumbers();
        /// <summary>
        /// Same return shape as GetNumbers, with the same need to read the bounds rather than
        /// assume index 0.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743812)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::System.Array GetNames();
        /// <summary>
        /// No storey argument is needed, unlike Add and Remove.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743813)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddAll();
    }

    /// <summary>
    /// Wraps a Cartesian axis grid COM object with a reference-point setting that
    /// SetRelativeToPoint writes and GetRelativeToPoint reads, plus Save.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("112AB0D1-BE57-412D-A2FA-CA846F139659")]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotStructuralAxisGridCartesianClass : global::RobotOM.IRobotStructuralAxisGridCartesian, global::RobotOM.RobotStructuralAxisGridCartesian
    {
        /// <summary>
        /// Takes no arguments and returns nothing; a failure can only arrive as an exception from a
        /// failing HRESULT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743811)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Save();
        /// <summary>
        /// The coordinates are optional with default 0.0, so SetRelativeToPoint(true) sends (true,
        /// 0.0, 0.0, 0.0) and SetRelativeToPoint(true, 5.0) sends (true, 5.0, 0.0, 0.0); to give
        /// only _y, either _x must be given too or named arguments used.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809351)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetRelativeToPoint([global::System.Runtime.InteropServices.In] bool _set, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.DefaultParameterValue(0.0)] double _x, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.DefaultParameterValue(0.0)] double _y, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.DefaultParameterValue(0.0)] double _z);
        /// <summary>
        /// The bool comes back as the return value and the three coordinates through out parameters
        /// written by the COM call. C# treats all three as assigned whatever the bool is, so the
        /// bool is the only signal the signature offers.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809352)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GetRelativeToPoint(out double _x, out double _y, out double _z);
    }

    /// <summary>
    /// Wraps a COM manager of axis grids addressed by index or by name: Create and GetByName return
    /// grid interfaces directly, while FindByName returns the int that Activate, Delete, Get and
    /// IsActive take.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("3B519715-6489-4EE3-B471-C5104FF5605D")]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotStructuralAxisGridMngrClass : global::RobotOM.IRobotStructuralAxisGridMngr, global::RobotOM.RobotStructuralAxisGridMngr
    {
        /// <summary>
        /// The grid type is an IRobotStructuralAxisGridType enum value passed as its underlying
        /// integer; the name goes as a BSTR, and the result is an IRobotStructuralAxisGrid wrapper.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743809)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::RobotOM.IRobotStructuralAxisGrid Create([global::System.Runtime.InteropServices.In] global::RobotOM.IRobotStructuralAxisGridType _type, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _name);
        /// <summary>
        /// Maps a BSTR name to an int of the kind the index-based methods of this class take.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743810)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int FindByName([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _name);
        /// <summary>
        /// _activate defaults to true, so Activate(i) sends (i, true); IsActive takes the same
        /// index and returns a bool.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743811)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Activate([global::System.Runtime.InteropServices.In] int _idx, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.DefaultParameterValue(true)] bool _activate);
        /// <summary>
        /// Takes the same int index as Get and IsActive.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743812)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete([global::System.Runtime.InteropServices.In] int _idx);
        /// <summary>
        /// Takes no index, unlike Delete.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743813)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        /// <summary>
        /// Index-based counterpart of GetByName, returning the same IRobotStructuralAxisGrid type.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743814)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::RobotOM.IRobotStructuralAxisGrid Get([global::System.Runtime.InteropServices.In] int _idx);
        /// <summary>
        /// Skips FindByName's int step and returns the grid wrapper directly from a BSTR name.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743815)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::RobotOM.IRobotStructuralAxisGrid GetByName([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _name);
        /// <summary>
        /// Returns a bool for an index of the same kind Activate takes.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743816)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsActive([global::System.Runtime.InteropServices.In] int _idx);
    }

    /// <summary>
    /// Wraps a COM list of axis sequences, each entered as a distance with a repeat count, together
    /// with per-axis labels, single-out flags and a label format. Sequence methods and axis methods
    /// each take an int index.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("73C2724E-0E3C-49DA-AAC7-03C37529B7D3")]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotStructuralAxisSequenceListClass : global::RobotOM.IRobotStructuralAxisSequenceList, global::RobotOM.RobotStructuralAxisSequenceList
    {
        /// <summary>
        /// Both values are passed by value, for example AddSequence(6.0, 3) sends a distance of 6.0
        /// with a repeat count of 3.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743812)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddSequence([global::System.Runtime.InteropServices.In] double _distance, [global::System.Runtime.InteropServices.In] int _repeat_number);
        /// <summary>
        /// Reads back the distance and repeat count at an index through two out parameters written
        /// by the COM call; unlike GetAxis, there is no bool result.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743813)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetSequence([global::System.Runtime.InteropServices.In] int _idx, out double _distance, out int _repeat_number);
        /// <summary>
        /// Returns a bool plus three out values: the label as a BSTR turned into a managed string,
        /// the position as a double, and the single-out flag as a bool. C# sees the out values as
        /// assigned whatever the bool is.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743814)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GetAxis([global::System.Runtime.InteropServices.In] int _idx, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string _label, out double _position, out bool _singleout);
        /// <summary>
        /// _singleout defaults to true, so SingleOutAxis(2) sends (2, true), and clearing needs an
        /// explicit false; GetAxis has an out parameter of the same name.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743815)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SingleOutAxis([global::System.Runtime.InteropServices.In] int _idx, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.DefaultParameterValue(true)] bool _singleout);
        /// <summary>
        /// The label goes over as a BSTR for the axis at the index; GetAxis returns labels through
        /// its _label out parameter.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743816)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetAxisLabel([global::System.Runtime.InteropServices.In] int _idx, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _label);
        /// <summary>
        /// Takes a double position and returns an int index; how closely the position has to match
        /// is decided by the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743817)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int FindAxisByPos([global::System.Runtime.InteropServices.In] double _pos);
        /// <summary>
        /// Takes an index of the kind GetSequence takes.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743818)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeleteSequence([global::System.Runtime.InteropServices.In] int _idx);
        /// <summary>
        /// Takes no arguments and returns nothing, like the Clear methods on the other collections
        /// here.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743819)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        /// <summary>
        /// _label_type is an IRobotStructuralAxisLabelType enum value; the two optional parameters
        /// default to "" and false, so SetLabelFormat(t) sends (t, "", false).
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743820)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetLabelFormat([global::System.Runtime.InteropServices.In] global::RobotOM.IRobotStructuralAxisLabelType _label_type, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.DefaultParameterValue("")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _label_def, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool _reversed);
    }

    /// <summary>
    /// Wraps a COM cache into which a caller writes nodes, bars, bar labels and bar names. AddBar's
    /// node parameters are ints of the same type AddNode takes as _number and EnsureNodeExist
    /// returns.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("B1F8E440-FE36-4428-A68F-B1D6B72D2ABA")]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotStructureCacheClass : global::RobotOM.IRobotStructureCache, global::RobotOM.RobotStructureCache
    {
        /// <summary>
        /// Takes a caller-chosen int number and three double coordinates, and returns nothing, so
        /// the caller tracks the numbers it used, for example AddNode(1, 0.0, 0.0, 0.0) then
        /// AddNode(2, 6.0, 0.0, 0.0).
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743808)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddNode([global::System.Runtime.InteropServices.In] int _number, [global::System.Runtime.InteropServices.In] double _x, [global::System.Runtime.InteropServices.In] double _y, [global::System.Runtime.InteropServices.In] double _z);
        /// <summary>
        /// Refers to two nodes by int and names a section and a material as BSTRs; _gamma is
        /// optional with default 0.0, so AddBar(1, 1, 2, "S", "M") sends 0.0 for it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743809)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddBar([global::System.Runtime.InteropServices.In] int _number, [global::System.Runtime.InteropServices.In] int _start_node, [global::System.Runtime.InteropServices.In] int _end_node, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _sect_name, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _mater_name, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.DefaultParameterValue(0.0)] double _gamma);
        /// <summary>
        /// _lab_type is an IRobotLabelType enum value and _lab_name a BSTR; _ext_par defaults to 0,
        /// so SetBarLabel(1, t, "L") sends 0 as the last argument.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743810)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetBarLabel([global::System.Runtime.InteropServices.In] int _bar, [global::System.Runtime.InteropServices.In] global::RobotOM.IRobotLabelType _lab_type, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _lab_name, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.DefaultParameterValue(0)] int _ext_par);
        /// <summary>
        /// Unlike AddNode, which takes a number and returns nothing, this takes only coordinates
        /// and returns an int, of the type AddBar takes for its node parameters.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743811)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int EnsureNodeExist([global::System.Runtime.InteropServices.In] double _x, [global::System.Runtime.InteropServices.In] double _y, [global::System.Runtime.InteropServices.In] double _z);
        /// <summary>
        /// The bar is given by int and the name template as a BSTR; the template's format is
        /// interpreted by the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743812)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetBarName([global::System.Runtime.InteropServices.In] int _bar_num, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _name_tmpl);
    }
}
