/*
 * Declares the managed side of a COM object model: each interface is imported with ComImport and a
 * fixed Guid, so a call on a runtime-callable wrapper passes through the interop marshaler to the
 * COM server, where all object state lives. Strings cross as BSTRs, interface arguments as COM
 * pointers and enums as plain integers. Because no method sets PreserveSig, an error HRESULT from
 * the server comes back as a .NET exception, and the declared return value is the call's retval.
 * Declaration order fixes each interface's vtable layout, which is why derived interfaces
 * redeclare inherited members with new. Objects are reached by integer number, by selection object
 * or selection string, and named items by index or through a Find lookup.
 */
namespace RobotOM
{
    /// <summary>
    /// Works on numbered objects. Methods with DispIds from 1610743808 to 1610743815 act on
    /// existing objects by number or selection; those from 1610809344 create shaped objects and
    /// query per-object data. Early-bound calls go through vtable slots in declaration order, so
    /// inserting, removing or moving a member shifts every later slot and makes calls land on the
    /// wrong server method.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    [System.Runtime.InteropServices.Guid("EE241050-CA62-11D3-B7BC-0050DA76755E")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IRobotObjObjectServer : RobotOM.IRobotDataObjectServer
    {
        /// <summary>
        /// Returns an int, not a bool. Test the result as an integer code, because the declaration
        /// fixes only its type.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743808)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Exist([System.Runtime.InteropServices.In()] int obj_num);

        /// <summary>
        /// Returns the object as the general IRobotDataObject interface. Casting it to a richer
        /// interface runs a QueryInterface on the COM object and throws InvalidCastException if the
        /// object does not support that interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743809)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.IRobotDataObject Get([System.Runtime.InteropServices.In()] int obj_num);

        /// <summary>
        /// Selection-based counterpart of Get: one RobotSelection goes in and one IRobotCollection
        /// comes out, instead of one round trip per object number.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743810)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.IRobotCollection GetMany([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotSelection obj_sel);

        /// <summary>
        /// Returns the same collection type as GetMany but takes no selection, so the server alone
        /// decides which objects are included.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743811)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.IRobotCollection GetAll();

        /// <summary>
        /// Single-number form. DeleteMany below does the same work for a whole RobotSelection in
        /// one call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743812)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete([System.Runtime.InteropServices.In()] int obj_num);

        [System.Runtime.InteropServices.DispId(1610743813)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteMany([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotSelection obj_sel);

        /// <summary>
        /// Applies a label, given by type and name, to every object in obj_sel in one call. The
        /// marshaler copies lab_name into a BSTR for the call and frees it afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743814)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetLabel([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotSelection obj_sel, [System.Runtime.InteropServices.In()] RobotOM.IRobotLabelType lab_type, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lab_name);

        /// <summary>
        /// Takes only the label type and no name, so removal for the selection is keyed by type
        /// alone.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743815)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveLabel([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotSelection obj_sel, [System.Runtime.InteropServices.In()] RobotOM.IRobotLabelType lab_type);

        /// <summary>
        /// Starts the creation group. It returns the concrete RobotObjObject type rather than the
        /// IRobotDataObject that Get returns.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809344)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RobotObjObject Create([System.Runtime.InteropServices.In()] int num);

        /// <summary>
        /// Maps a unique id back to an object number. GetUniqueId further down goes the other way,
        /// and both use plain ints.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809346)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int FindWithId([System.Runtime.InteropServices.In()] int unique_id);

        /// <summary>
        /// _is_volume is optional and defaults to true, so CreateCube(n, pts, true, true, 4) sends
        /// the same arguments as CreateCube(n, pts, true, true, 4, true). C# bakes the default into
        /// each call site, so changing it here does not affect callers that are already compiled.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809349)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RobotObjObject CreateCube([System.Runtime.InteropServices.In()] int _number, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotPointsArray _points, [System.Runtime.InteropServices.In()] bool _has_base, [System.Runtime.InteropServices.In()] bool _has_top, [System.Runtime.InteropServices.In()] int _divisions, [System.Runtime.InteropServices.In()] bool _is_volume = true);

        /// <summary>
        /// Same order as CreateCube, with _sides inserted before the optional _is_volume.
        /// _divisions and _sides are both ints, so swapping them compiles without any warning.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809350)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RobotObjObject CreateCylinder([System.Runtime.InteropServices.In()] int _number, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotPointsArray _points, [System.Runtime.InteropServices.In()] bool _has_base, [System.Runtime.InteropServices.In()] bool _has_top, [System.Runtime.InteropServices.In()] int _divisions, [System.Runtime.InteropServices.In()] int _sides, [System.Runtime.InteropServices.In()] bool _is_volume = true);

        /// <summary>
        /// Unlike CreateCube and CreateCylinder, _has_top comes last and is optional (default
        /// true), after _is_volume. A call copied from the cube, CreateCone(n, pts, true, true, 4,
        /// 8), fails to compile because the fourth argument must be the int _divisions. Use named
        /// arguments to set _has_top without restating _is_volume.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809351)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RobotObjObject CreateCone([System.Runtime.InteropServices.In()] int _number, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotPointsArray _points, [System.Runtime.InteropServices.In()] bool _has_base, [System.Runtime.InteropServices.In()] int _divisions, [System.Runtime.InteropServices.In()] int _sides, [System.Runtime.InteropServices.In()] bool _is_volume = true, [System.Runtime.InteropServices.In()] bool _has_top = true);

        /// <summary>
        /// Takes the finite elements as one string plus a starting number. It returns a
        /// RobotNumbersCollection instead of an object, so the caller works with numbers rather
        /// than object references.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809352)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RobotNumbersCollection CreateOnFiniteElems([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _finite_elems, [System.Runtime.InteropServices.In()] int _first_number);

        /// <summary>
        /// Returns nothing, as do CreateContour and CreateCircle. The only handle the caller keeps
        /// on the result is the _number it passed in.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809353)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CreatePolyline([System.Runtime.InteropServices.In()] int _number, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotPointsArray _points);

        [System.Runtime.InteropServices.DispId(1610809354)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CreateContour([System.Runtime.InteropServices.In()] int _number, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotPointsArray _points);

        /// <summary>
        /// _creation_type defaults to I_GADM_CENTER_BEGIN_END. Like the other defaults here, it is
        /// compiled into the caller, so the enum value chosen at build time is the one sent.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809355)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CreateArc([System.Runtime.InteropServices.In()] int _number, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotPointsArray _points, [System.Runtime.InteropServices.In()] RobotOM.IRobotGeoArcDefinitionMethod _creation_type = RobotOM.IRobotGeoArcDefinitionMethod.I_GADM_CENTER_BEGIN_END);

        [System.Runtime.InteropServices.DispId(1610809356)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CreateCircle([System.Runtime.InteropServices.In()] int _number, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotPointsArray _points);

        /// <summary>
        /// Parameterless bracket call. The declaration does not link it to EndMultiOperation, so
        /// the caller must keep the two balanced, including when a call between them throws;
        /// try/finally is the usual way to do that.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809359)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeginMultiOperation();

        [System.Runtime.InteropServices.DispId(1610809360)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EndMultiOperation();

        /// <summary>
        /// _part_idx defaults to 0, so CalcArea(5) and CalcArea(5, 0) send identical arguments. The
        /// double result is computed by the server.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809361)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double CalcArea([System.Runtime.InteropServices.In()] int _obj_num, [System.Runtime.InteropServices.In()] int _part_idx = 0);

        /// <summary>
        /// Takes the same pair of arguments as CalcArea, with the same default part index of 0.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809362)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double CalcVol([System.Runtime.InteropServices.In()] int _obj_num, [System.Runtime.InteropServices.In()] int _part_idx = 0);

        /// <summary>
        /// Returns bool, unlike Exist, which returns an int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809363)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsVolume([System.Runtime.InteropServices.In()] int _obj_num);

        /// <summary>
        /// The returned BSTR is copied into a new .NET string, and the native copy is released by
        /// the marshaler.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809364)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetName([System.Runtime.InteropServices.In()] int _obj_num);

        /// <summary>
        /// Read side of the template pair. SetNameTemplate writes the same per-object value, and
        /// GetName is a separate query.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809365)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetNameTemplate([System.Runtime.InteropServices.In()] int _obj_num);

        /// <summary>
        /// Takes a single object number. Setting the template for several objects takes one call
        /// each.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809366)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetNameTemplate([System.Runtime.InteropServices.In()] int _obj_num, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _name_tmpl);

        /// <summary>
        /// Reverse of FindWithId: object number in, unique id out.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809367)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetUniqueId([System.Runtime.InteropServices.In()] int _obj_num);

        /// <summary>
        /// Builds from a list of objects given as one string. The other creators in this interface
        /// take a RobotPointsArray instead.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809368)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RobotObjObject CreateSolid([System.Runtime.InteropServices.In()] int _number, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _objlist);

        /// <summary>
        /// Returns nothing. Any output can only go into the caller-supplied _ret_data object, so
        /// the caller creates that object before the call. The selection here is text, not a
        /// RobotSelection.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809369)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetFiniteElemsData([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _obj_sel_txt, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotFiniteElementDataSet _ret_data);

        /// <summary>
        /// The enum result has no MarshalAs and crosses as its underlying int. A number the server
        /// sends without a named member, such as 3, still arrives as a valid enum value and falls
        /// through any switch on the named cases.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809370)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RobotOM.IRobotObjectStructuralType GetStructuralType([System.Runtime.InteropServices.In()] int _obj_num);

        /// <summary>
        /// Asymmetric with GetStructuralType: the getter takes one object number, while the setter
        /// takes a selection string and can retype many objects in one call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809371)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetStructuralType([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _obj_sel, [System.Runtime.InteropServices.In()] RobotOM.IRobotObjectStructuralType _str_type);
    }

    /// <summary>
    /// Its own members start at DispId 1610809346. Add pairs an int point with a RobotGeoPoint3D
    /// passed as an interface pointer, and Clear takes no arguments.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    [System.Runtime.InteropServices.Guid("3E30674F-C804-11D3-B7B9-0050DA76755E")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IRobotObjOperMeshing : RobotOM.IRobotObjOperation
    {
        [System.Runtime.InteropServices.DispId(1610809346)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear();

        [System.Runtime.InteropServices.DispId(1610809347)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add([System.Runtime.InteropServices.In()] int Point, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotGeoPoint3D vect);
    }

    /// <summary>
    /// Values are not sequential, and I_OOT_NONE is 16, not 0. default(IRobotObjOperationType) and
    /// any uninitialised field therefore hold 0, which matches no named member, so assign a member
    /// explicitly. The numbers must match the server's, because they cross as raw integers.
    /// </summary>
    public enum IRobotObjOperationType
    {
        I_OOT_NONE = 16,
        I_OOT_MESH = 1,
        I_OOT_TRANSLATE = 2,
        I_OOT_SCALE = 3,
        I_OOT_ROTATE = 18,
    }

    /// <summary>
    /// Base part interface with one method. The derived part interfaces below each redeclare that
    /// method under the same DispId.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    [System.Runtime.InteropServices.Guid("FDA31DC2-8F88-11D4-B864-0050DA76755E")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IRobotObjPart
    {
        [System.Runtime.InteropServices.DispId(1610743810)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RobotGeoObject GetGeometry();
    }

    /// <summary>
    /// .NET COM interop does not lay out inherited interface members in a derived vtable.
    /// GetGeometry is therefore redeclared here first, and removing it would shift CalcArea and
    /// CalcVol into the wrong slots.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    [System.Runtime.InteropServices.Guid("6E904722-C6AB-11D4-B890-0050DA76755E")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IRobotObjPart2 : RobotOM.IRobotObjPart
    {
        /// <summary>
        /// new hides IRobotObjPart.GetGeometry. A call through an IRobotObjPart reference uses the
        /// base interface and its own slot, and both paths share DispId 1610743810.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743810)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new RobotOM.RobotGeoObject GetGeometry();

        /// <summary>
        /// Takes no arguments, unlike the server-level CalcArea with _obj_num and _part_idx. The
        /// part object itself identifies what is measured.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809346)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double CalcArea();

        /// <summary>
        /// Mirrors CalcArea: a double from the server, with no arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809347)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double CalcVol();
    }

    /// <summary>
    /// Repeats the redeclaration pattern of IRobotObjPart2. Its own members use other DispIds (from
    /// 1610809351), so equal method names across the part interfaces do not mean equal dispatch
    /// ids.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    [System.Runtime.InteropServices.Guid("8BCE3161-C81D-11D3-B7B9-0050DA76755E")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IRobotObjPartMain : RobotOM.IRobotObjPart
    {
        [System.Runtime.InteropServices.DispId(1610743810)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new RobotOM.RobotGeoObject GetGeometry();

        /// <summary>
        /// Takes no arguments. AddModification adds one modification per call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809351)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearModifications();

        /// <summary>
        /// Takes the modification as an IRobotObjModification interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809352)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddModification([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.IRobotObjModification _mod_def);

        /// <summary>
        /// DispId 1610809356 here, while the same-named method on IRobotObjPart2 and
        /// IRobotObjPartReference uses 1610809346.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809356)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double CalcArea();

        [System.Runtime.InteropServices.DispId(1610809357)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double CalcVol();
    }

    /// <summary>
    /// Same shape and DispIds as IRobotObjPart2 but a different Guid. A cast between the two
    /// interfaces succeeds only if the COM object answers QueryInterface for both.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    [System.Runtime.InteropServices.Guid("FDA31DC6-8F88-11D4-B864-0050DA76755E")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IRobotObjPartReference : RobotOM.IRobotObjPart
    {
        /// <summary>
        /// Redeclared with new for the same vtable reason as in IRobotObjPart2.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743810)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new RobotOM.RobotGeoObject GetGeometry();

        [System.Runtime.InteropServices.DispId(1610809346)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double CalcArea();

        [System.Runtime.InteropServices.DispId(1610809347)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double CalcVol();
    }

    /// <summary>
    /// Sequential from 0, so the default value is I_OPT_MAIN.
    /// </summary>
    public enum IRobotObjPartType
    {
        I_OPT_MAIN = 0,
        I_OPT_REFERENCE = 1,
        I_OPT_SIDE = 2,
    }

    /// <summary>
    /// Skips 3 between I_OST_COLUMN and I_OST_SLAB. The default 0 is I_OST_UNDEFINED.
    /// </summary>
    public enum IRobotObjectStructuralType
    {
        I_OST_UNDEFINED = 0,
        I_OST_BEAM = 1,
        I_OST_COLUMN = 2,
        I_OST_SLAB = 4,
        I_OST_WALL = 5,
    }

    /// <summary>
    /// Declared out of numeric order, with -2 and -1 among the members. The default 0 is I_OT_NODE,
    /// not I_OT_UNDEFINED, so code meaning "unknown" must assign I_OT_UNDEFINED itself.
    /// Enum.GetValues orders by unsigned value, so I_OT_OBJECT and I_OT_UNDEFINED come after
    /// I_OT_VOLUME.
    /// </summary>
    public enum IRobotObjectType
    {
        I_OT_NODE = 0,
        I_OT_BAR = 1,
        I_OT_PANEL = 4,
        I_OT_FINITE_ELEMENT = 5,
        I_OT_GEOMETRY = 6,
        I_OT_FAMILY = 3,
        I_OT_CASE = 2,
        I_OT_OBJECT = -2,
        I_OT_UNDEFINED = -1,
        I_OT_VOLUME = 7,
    }

    /// <summary>
    /// Set and Get move untyped objects marshaled as IDispatch. A value read back with Get must be
    /// cast to the expected interface, which runs a QueryInterface.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    [System.Runtime.InteropServices.Guid("C8CC8D80-BC4B-11D3-B7AD-0050DA76755E")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IRobotObjectsArray
    {
        /// <summary>
        /// Takes only the count, as an int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743809)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSize([System.Runtime.InteropServices.In()] int Count);

        /// <summary>
        /// idx selects the slot. Object must be something the marshaler can hand over as an
        /// IDispatch pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743810)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Set([System.Runtime.InteropServices.In()] int idx, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Object);

        [System.Runtime.InteropServices.DispId(1610743811)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Get([System.Runtime.InteropServices.In()] int idx);
    }

    /// <summary>
    /// Starts at 1, so default(IRobotOutputFileFormat) is 0 and names no format.
    /// </summary>
    public enum IRobotOutputFileFormat
    {
        I_OFF_TEXT = 1,
        I_OFF_RTF = 2,
        I_OFF_RTF_JPEG = 3,
        I_OFF_HTML = 4,
    }

    /// <summary>
    /// Page setup templates, saved and loaded by name, with a listing by index. The bool results
    /// come on top of the HRESULT, so a failure can show up either as false or as an exception.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    [System.Runtime.InteropServices.Guid("0566D4A0-CCD5-11D3-B7BD-0050DA76755E")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IRobotPageSetup
    {
        /// <summary>
        /// Takes the template name as a BSTR and reports the outcome as a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743843)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool SaveAs([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _template_name);

        [System.Runtime.InteropServices.DispId(1610743844)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Load([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _template_name);

        [System.Runtime.InteropServices.DispId(1610743845)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Save();

        /// <summary>
        /// Index-based name lookup. The names it returns are the kind of value SaveAs and Load
        /// accept.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743846)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTemplateName([System.Runtime.InteropServices.In()] int _idx);

        /// <summary>
        /// Takes no name, unlike Load.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743847)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool LoadCurrent();

        // Called by the parts; the id is not known.
        RobotVariableMngr Variables { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Sequential from 0, so the default is I_PSFT_NONE.
    /// </summary>
    public enum IRobotPageSetupFrameType
    {
        I_PSFT_NONE = 0,
        I_PSFT_FRAME = 1,
        I_PSFT_SEPARATION_LINE = 2,
    }

    /// <summary>
    /// Starts at 1. An unassigned field of this type holds 0, which is neither orientation.
    /// </summary>
    public enum IRobotPageSetupOrientation
    {
        I_PSO_PORTRAIT = 1,
        I_PSO_LANDSCAPE = 2,
    }

    /// <summary>
    /// Also starts at 1, so the default 0 names no location.
    /// </summary>
    public enum IRobotPageSetupTocLocation
    {
        I_PSTL_BEGINNING = 1,
        I_PSTL_END = 2,
    }

    /// <summary>
    /// Default 0 is I_PCMD_NONE.
    /// </summary>
    public enum IRobotPanelCalcModelDiaphragm
    {
        I_PCMD_NONE = 0,
        I_PCMD_RIGID = 1,
        I_PCMD_FLEXIBLE = 2,
    }

    /// <summary>
    /// Only two members, and the default 0 is I_PCMFET_NONE.
    /// </summary>
    public enum IRobotPanelCalcModelFinElemType
    {
        I_PCMFET_NONE = 0,
        I_PCMFET_SHELL = 1,
    }

    /// <summary>
    /// Starts at 1. The default 0 names no load-transfer mode.
    /// </summary>
    public enum IRobotPanelCalcModelLoadTransfer
    {
        I_PCMLT_ANALYTICAL_FINITE_ELEMENTS = 1,
        I_PCMLT_SIMPLIFIED_TWO_WAY = 2,
        I_PCMLT_SIMPLIFIED_ONE_WAY = 3,
    }

    /// <summary>
    /// Starts at 1, so an unassigned value is not a valid definition type.
    /// </summary>
    public enum IRobotPanelCutDefinitionType
    {
        I_PCDT_FULL_PLANE = 1,
        I_PCDT_LIMITED_PLANE = 2,
    }

    /// <summary>
    /// Attribute order differs from the other interfaces, which has no effect. A cut is made by
    /// Create and named only when Store saves it. Find turns a name into the index that Get,
    /// GetName and Remove take.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("727FE479-C4B7-441D-8737-92313A65A661")]
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    public interface IRobotPanelCutMngr
    {
        /// <summary>
        /// Looks a cut up by index. Find supplies that index from a cut name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743809)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RobotPanelCut Get([System.Runtime.InteropServices.In()] int _idx);

        /// <summary>
        /// Takes no name. The cut gets its name only when passed to Store.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743810)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RobotPanelCut Create();

        /// <summary>
        /// Returns an int index. The value for an unknown name is whatever the server sends, so
        /// check it before passing it to Get or Remove.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743811)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Find([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _cut_name);

        /// <summary>
        /// The name is given at this point, not at Create.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743812)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Store([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotPanelCut _cut, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _name);

        /// <summary>
        /// Reverse of Find: index in, name out.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743813)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetName([System.Runtime.InteropServices.In()] int _idx);

        /// <summary>
        /// Works by index, so obtain the index from Find first.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743814)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Remove([System.Runtime.InteropServices.In()] int _idx);
    }

    /// <summary>
    /// Read access to parameters by index. Find takes a parameter name and a schema name, the same
    /// pair that GetFullName hands back through its out arguments.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("958D2D23-A854-4C99-B84A-014D511505D8")]
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    public interface IRobotParamCollection
    {
        /// <summary>
        /// Returns the value as a string, whatever kind of data the parameter holds.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743809)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetValue([System.Runtime.InteropServices.In()] int _idx);

        /// <summary>
        /// Both names come back through out BSTR parameters, which the marshaler turns into new
        /// .NET strings. The caller passes two out variables, as in GetFullName(i, out var p, out
        /// var s).
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743810)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetFullName([System.Runtime.InteropServices.In()] int _idx, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string _param_name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string _schema_name);

        /// <summary>
        /// Returns the id as a string, not an int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743811)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetId([System.Runtime.InteropServices.In()] int _idx);

        [System.Runtime.InteropServices.DispId(1610743812)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetName([System.Runtime.InteropServices.In()] int _idx);

        /// <summary>
        /// Needs both names. The parameter name alone does not select an entry through this method.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743813)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Find([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _param_name, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _schema_name);
    }

    /// <summary>
    /// Names are kept per language: each setter and getter call is keyed by an int _lang_id.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("6BF6F0A7-BCF2-4350-B48C-BE0759FDDEFC")]
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    public interface IRobotParamDef
    {
        /// <summary>
        /// Sets the name only for the given _lang_id.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743820)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GuiSetName([System.Runtime.InteropServices.In()] int _lang_id, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _name);

        /// <summary>
        /// Reads the name for one _lang_id, matching the key used in GuiSetName.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743821)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GuiGetName([System.Runtime.InteropServices.In()] int _lang_id);
    }
}
