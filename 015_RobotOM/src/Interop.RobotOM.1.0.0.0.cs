/*
 * Declares the managed side of a COM object model for bars, bar stresses, load cases, case factors
 * and a calculation engine. Each interface is bound by its GUID to an object that lives outside
 * the runtime, and each method body is supplied by the runtime, which forwards the call to that
 * object. Strings travel as BSTRs, and interface results come back as runtime wrappers. The two
 * server interfaces take a single number, a RobotSelection or a text list to pick items, and they
 * take the enums declared here as plain integer arguments. GUIDs, DispIds, member order and enum
 * values are all fixed by the external object, so none of them can be renumbered or reordered here
 * without breaking calls.
 */
namespace RobotOM { 
    
    
    /// <summary>
    /// The numbers are not in declaration order: 0–16 come first, then 99 and 1000, then 17 and 18,
    /// then 1001 and 1002. Enum.GetValues sorts by value, so it yields 0–18, 99, 1000, 1001, 1002,
    /// not the order written here. Each value crosses COM as an int, so a member may be renamed but
    /// its value must stay the same.
    /// </summary>
    public enum IRobotBarSectionType {
        
        /// <summary>
        /// Zero is default(IRobotBarSectionType), so an unassigned field or a new array element
        /// reads as I_BST_STANDARD.
        /// </summary>
        I_BST_STANDARD = 0,
        
        I_BST_NS_BOX = 1,
        
        I_BST_NS_I = 2,
        
        I_BST_NS_II = 3,
        
        I_BST_NS_TUBE = 4,
        
        I_BST_NS_RECT = 5,
        
        I_BST_NS_C = 6,
        
        I_BST_NS_L = 7,
        
        I_BST_NS_LP = 8,
        
        I_BST_NS_Z = 9,
        
        I_BST_NS_ZP = 10,
        
        I_BST_NS_T = 11,
        
        I_BST_NS_H = 12,
        
        I_BST_NS_XT = 13,
        
        I_BST_NS_XI = 14,
        
        I_BST_NS_DRECT = 15,
        
        I_BST_NS_CROSS = 16,
        
        /// <summary>
        /// This value of 99 sits outside the 0–18 run, so a range check such as value &lt;= 18
        /// leaves it out even though it carries the I_BST_NS_ prefix.
        /// </summary>
        I_BST_NS_HOLE = 99,
        
        /// <summary>
        /// Together with 1001 and 1002 this starts a block at 1000 and above, so the test value
        /// &gt;= 1000 separates these three members from all the others.
        /// </summary>
        I_BST_COMPLEX = 1000,
        
        /// <summary>
        /// This member is declared after 1000 but continues the 0–16 run. C# accepts duplicate enum
        /// values without warning, so a new member needs a number checked against every existing
        /// one.
        /// </summary>
        I_BST_NS_BOX_2 = 17,
        
        I_BST_NS_POLYGONAL = 18,
        
        I_BST_SPECIAL = 1001,
        
        I_BST_JOIST = 1002,
    }
    
    /// <summary>
    /// ComImport marks the implementation as external. The GUID is the interface id that the
    /// runtime requests when a wrapper is cast to this type, so changing it makes that cast throw
    /// InvalidCastException. The dual and dispatchable flags allow calls through either vtable
    /// slots or IDispatch using the DispIds below.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("97185C21-BC4A-11D2-9854-0080C86BE4DF")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRobotBarServer : IRobotDataObjectServer {
        
        /// <summary>
        /// With InternalCall and no body, the runtime carries the call to the COM object. A failing
        /// HRESULT from that object surfaces as an exception, not as a return value. The result
        /// here is an int, not a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        int Exist(int obj_num);
        
        /// <summary>
        /// The result is typed as the general IRobotDataObject. Casting it to another COM interface
        /// performs a QueryInterface and throws InvalidCastException if the object does not support
        /// that interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IRobotDataObject Get(int obj_num);
        
        /// <summary>
        /// The selection is passed by interface pointer, so the caller still holds it afterwards
        /// and can reuse the same object for DeleteMany or SetLabel. [In] only prevents the pointer
        /// from being copied back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IRobotCollection GetMany([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotSelection obj_sel);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IRobotCollection GetAll();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        void Delete(int obj_num);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        void DeleteMany([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotSelection obj_sel);
        
        /// <summary>
        /// lab_name is converted to a BSTR for the call. A null string arrives at the server as a
        /// null BSTR, and what happens next depends on the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        void SetLabel([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotSelection obj_sel, [System.Runtime.InteropServices.InAttribute()] IRobotLabelType lab_type, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string lab_name);
        
        /// <summary>
        /// Takes the same selection and label type as SetLabel but no name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        void RemoveLabel([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotSelection obj_sel, [System.Runtime.InteropServices.InAttribute()] IRobotLabelType lab_type);
        
        /// <summary>
        /// The caller chooses the bar number. The method returns nothing, so success shows only as
        /// the absence of an exception, or can be checked afterwards with Exist(num).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        void Create(int num, int start_node, int end_node);
        
        /// <summary>
        /// Its types pair with GetUniqueId: that method takes a bar number and returns an int id,
        /// while this one takes an id and returns an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        int FindWithId(int unique_id);
        
        /// <summary>
        /// Applies one IRobotBarTensionCompression value to every bar in the selection. The zero
        /// value of that enum is I_BTC_STANDARD.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        void SetTensionCompression([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotSelection _bar_sel, [System.Runtime.InteropServices.InAttribute()] IRobotBarTensionCompression _tc);
        
        /// <summary>
        /// Leaving out _set passes true, so clearing requires an explicit false. C# compiles
        /// default arguments into each caller, so changing the default here only affects callers
        /// after they are rebuilt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        void SetShearForces([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotSelection _bar_sel, [System.Runtime.InteropServices.InAttribute()] bool _set = true);
        
        /// <summary>
        /// The new number comes from the caller, and the component bars are given as text rather
        /// than as a RobotSelection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        void CreateSuperBar(int _number, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string _simple_bars);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        void Update();
        
        /// <summary>
        /// Unlike SetOrientation, this method takes no IRobotGeoCoordinateAxisSense argument, only
        /// the bar list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
        void ChangeOrientation([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string _bars);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        void SetOrientation([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string _bars, [System.Runtime.InteropServices.InAttribute()] IRobotGeoCoordinateAxisSense _dir);
        
        /// <summary>
        /// Queries one bar by its int number, whereas SetInactive takes a text list. Checking a bar
        /// therefore means calling this once per number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
        bool IsInactive(int _bar_num);
        
        /// <summary>
        /// If _inactive is left out, true is sent. For example, SetInactive("3") marks the bars in
        /// "3" inactive, and only SetInactive("3", false) clears them. As with SetShearForces, the
        /// default is compiled into each caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
        void SetInactive([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string _bars, [System.Runtime.InteropServices.InAttribute()] bool _inactive = true);
        
        /// <summary>
        /// Returns nine doubles through out parameters named _m00 to _m22. C# requires a variable
        /// for every out argument, so `out _` discards are the way to skip entries the caller does
        /// not need.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809357)]
        void GetLocalMtx(int _bar_num, out double _m00, out double _m01, out double _m02, out double _m10, out double _m11, out double _m12, out double _m20, out double _m21, out double _m22);
        
        /// <summary>
        /// Takes the bar number and a vector given as three separate doubles, and returns a single
        /// double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809358)]
        double CalcGamma(int _bar_num, double _local_Z_x, double _local_Z_y, double _local_Z_z);
        
        /// <summary>
        /// Unlike SetInactive, this method has no default for the bool, so every call must say true
        /// or false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809359)]
        void SetTrussBar([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string _bars, [System.Runtime.InteropServices.InAttribute()] bool _truss_bar);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
        bool IsTrussBar(int _bar_num);
        
        /// <summary>
        /// The marshaller copies the returned BSTR into a managed string and frees the BSTR, so the
        /// caller has nothing to release.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809361)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetName(int _bar_num);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetNameTemplate(int _bar_num);
        
        /// <summary>
        /// Writes what GetNameTemplate reads for the same bar number. The template is sent as a
        /// BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809363)]
        void SetNameTemplate(int _bar_num, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string _name_tmpl);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809364)]
        int GetUniqueId(int _bar_num);
        
        /// <summary>
        /// Returns void and has no out or ref parameter. Whatever this method produces reaches the
        /// caller through the RobotBarElementDataSet object the caller creates and passes in, which
        /// both sides share by reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809365)]
        void GetElemsData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string _bar_sel_txt, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotBarElementDataSet _ret_data);
        
        /// <summary>
        /// Reads the structural type of one bar by number. SetStructuralType, in contrast, sets one
        /// type for every bar in a text list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
        IRobotObjectStructuralType GetStructuralType(int _bar);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809367)]
        void SetStructuralType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string _bar_sel, [System.Runtime.InteropServices.InAttribute()] IRobotObjectStructuralType _str_type);
    }

    /// <summary>
    /// This interface has a separate GUID and no base interface, so a bar server wrapper cannot be
    /// used here without a cast, which asks the COM object for this id.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("282A9860-B3B7-11D3-9978-0080C86BE4DF")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRobotBarStressServer {
        
        /// <summary>
        /// The four methods here return the same RobotBarStressData type for a bar, a case and a
        /// double position. They differ only in how the case is narrowed further: not at all here,
        /// by a component int in ValueEx, by a mode number in DynValue, or by an
        /// IRobotModeCombinationType in DynCombValue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotBarStressData Value(int bar_num, int case_num, double pos);
        
        /// <summary>
        /// Adds case_cmpnt to the arguments of Value. IRobotCaseServer.GetCmpntCount returns an int
        /// count for a case, and GetRelatedValue there defaults its component argument to 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotBarStressData ValueEx(int bar_num, int case_num, int case_cmpnt, double pos);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotBarStressData DynValue(int bar_num, int case_num, int mode_num, double pos);
        
        /// <summary>
        /// Takes the mode combination as an enum, whereas DynValue takes the mode as an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotBarStressData DynCombValue(int bar_num, int case_num, IRobotModeCombinationType mode_cmb, double pos);
    }
    
    /// <summary>
    /// Used by IRobotBarServer.SetTensionCompression. Zero is I_BTC_STANDARD, so an unset value
    /// means the standard behavior.
    /// </summary>
    public enum IRobotBarTensionCompression {
        
        I_BTC_STANDARD = 0,
        
        I_BTC_TENSION_ONLY = 1,
        
        I_BTC_COMPRESSION_ONLY = 2,
    }
    
    /// <summary>
    /// Shares the I_BTRV_ prefix with IRobotBarTrapezoidaleRecordValues, and both use 0–2. The enum
    /// type, not the name prefix, decides what an int stands for, so
    /// (IRobotBarThermalRecordValues)0 is I_BTRV_TX while the same 0 in the other enum is
    /// I_BTRV_PX2.
    /// </summary>
    public enum IRobotBarThermalRecordValues {
        
        I_BTRV_TX = 0,
        
        I_BTRV_TY = 1,
        
        I_BTRV_TZ = 2,
    }
    
    /// <summary>
    /// The members ending in 2 come first (0–2), then those ending in 1 (3–5). Likewise X2 is 6 and
    /// X1 is 7. Code that builds indexes from a loop must follow these values, not the digit in the
    /// name.
    /// </summary>
    public enum IRobotBarTrapezoidaleRecordValues {
        
        I_BTRV_PX2 = 0,
        
        I_BTRV_PY2 = 1,
        
        I_BTRV_PZ2 = 2,
        
        I_BTRV_PX1 = 3,
        
        I_BTRV_PY1 = 4,
        
        I_BTRV_PZ1 = 5,
        
        I_BTRV_X2 = 6,
        
        I_BTRV_X1 = 7,
        
        /// <summary>
        /// Values 8–13, from ALPHA through RELATIVE, are equal to the matching I_BURV_ members of
        /// IRobotBarUniformRecordValues. For example, both LOCAL members are 11.
        /// </summary>
        I_BTRV_ALPHA = 8,
        
        I_BTRV_BETA = 9,
        
        I_BTRV_GAMMA = 10,
        
        I_BTRV_LOCAL = 11,
        
        I_BTRV_PROJECTION = 12,
        
        I_BTRV_RELATIVE = 13,
    }
    
    /// <summary>
    /// The values have gaps at 3–7 and 14–20. Casting 5 to this type compiles and runs, but
    /// Enum.IsDefined returns false for it and ToString prints "5".
    /// </summary>
    public enum IRobotBarUniformRecordValues {
        
        I_BURV_PX = 0,
        
        I_BURV_PY = 1,
        
        I_BURV_PZ = 2,
        
        I_BURV_ALPHA = 8,
        
        I_BURV_BETA = 9,
        
        I_BURV_GAMMA = 10,
        
        I_BURV_LOCAL = 11,
        
        I_BURV_PROJECTION = 12,
        
        I_BURV_RELATIVE = 13,
        
        /// <summary>
        /// The values 21 and 22 have no counterpart in IRobotBarTrapezoidaleRecordValues, which
        /// stops at 13.
        /// </summary>
        I_BURV_OFFSET_Y = 21,
        
        I_BURV_OFFSET_Z = 22,
    }
    
    /// <summary>
    /// Only 0 and 1 are named. Zero is the default, so an unset field reads as
    /// I_BAM_SUBSPACE_ITERATION.
    /// </summary>
    public enum IRobotBucklingAnalysisMethod {
        
        I_BAM_SUBSPACE_ITERATION = 0,
        
        I_BAM_BLOCK_SUBSPACE_ITERATION = 1,
    }
    
    /// <summary>
    /// Holds one double per int mode. SetModeCoeff and GetModeCoeff are a matching pair keyed by
    /// the same _mode value.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("ABE79E4F-3442-44DF-AA7F-2948A6CCECC7")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRobotBucklingDeformationParams {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        void SetModeCoeff(int _mode, double _coeff);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        double GetModeCoeff(int _mode);
    }
    
    /// <summary>
    /// Exposes two calls with no arguments. Calculate reports back through an int result, while
    /// GenerateModel returns nothing, so its failure can surface only as an exception.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("77106410-18E2-11D3-98CF-0080C86BE4DF")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRobotCalcEngine {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        int Calculate();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        void GenerateModel();
    }

    /// <summary>
    /// The sign separates the names. Every I_CAT_COMB member is 0 or below, from -12 to 0, and
    /// every other member is positive. Enum.GetValues sorts by unsigned magnitude, so the negative
    /// members come after 99, not before 0.
    /// </summary>
    public enum IRobotCaseAnalizeType {
        
        /// <summary>
        /// FHidden only hides this member in type-library browsers. The value can still be passed
        /// and received, and a visible name is declared further down with the same value.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_CAT_COMB_NONLINEAR_INCREMENTAL = -5,
        
        I_CAT_COMB_BUCKLING = -4,
        
        I_CAT_COMB_NONLINEAR_BUCKLING = -3,
        
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_CAT_COMB_INCREMENTAL = -2,
        
        I_CAT_COMB_NONLINEAR = -1,
        
        I_CAT_COMB = 0,
        
        I_CAT_STATIC_LINEAR = 1,
        
        I_CAT_STATIC_NONLINEAR = 2,
        
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_CAT_STATIC_INCREMENTAL = 3,
        
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_CAT_STATIC_FLAMBEMENT = 4,
        
        I_CAT_STATIC_LINEAR_AUXILIARY = 5,
        
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_CAT_STATIC_NONLINEAR_INCREMENTAL = 6,
        
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_CAT_STATIC_NONLINEAR_FLAMBEMENT = 7,
        
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_CAT_STATIC_NONLINEAR_MODAL = 8,
        
        I_CAT_DYNAMIC_MODAL = 11,
        
        I_CAT_DYNAMIC_SPECTRAL = 12,
        
        I_CAT_DYNAMIC_SEISMIC = 13,
        
        I_CAT_DYNAMIC_HARMONIC = 14,
        
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_CAT_TEMPORAR = 20,
        
        I_CAT_MOBILE_MAIN = 30,
        
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_CAT_MOBILE_DERIVED = 31,
        
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_CAT_NULL = 99,

        /// <summary>
        /// This value of -12 stands far apart from the -5 to 0 run, so a loop or range over the
        /// combination values cannot assume they are contiguous.
        /// </summary>
        I_CAT_COMB_CODE = -12,

        /// <summary>
        /// This member has the same value, 4, as the hidden I_CAT_STATIC_FLAMBEMENT. ToString on 4
        /// may return either name, and a switch cannot list both as case labels because the
        /// compiler rejects duplicate case values.
        /// </summary>
        I_CAT_STATIC_BUCKLING = 4,

        /// <summary>
        /// Has the same value, 7, as the hidden I_CAT_STATIC_NONLINEAR_FLAMBEMENT, so the ToString
        /// and switch limits noted at I_CAT_STATIC_BUCKLING apply here too.
        /// </summary>
        I_CAT_STATIC_NONLINEAR_BUCKLING = 7,

        /// <summary>
        /// Has the same value, 8, as the hidden I_CAT_STATIC_NONLINEAR_MODAL. Comparing against
        /// either name gives the same result.
        /// </summary>
        I_CAT_DYNAMIC_NONLINEAR_MODAL_WITH_STATIC_FORCE = 8,

        /// <summary>
        /// Has the same value, 20, as the hidden I_CAT_TEMPORAR.
        /// </summary>
        I_CAT_TIME_HISTORY = 20,

        I_CAT_PUSH_OVER = 25,

        /// <summary>
        /// Declared near the end, but 15 and 16 fill the gap directly after I_CAT_DYNAMIC_HARMONIC
        /// (14).
        /// </summary>
        I_CAT_DYNAMIC_FRF = 15,

        I_CAT_DYNAMIC_FOOTFALL = 16,
    }
    
    /// <summary>
    /// Zero is I_CAMFT_NON_ACTIVE, so a default-initialized value selects that member.
    /// </summary>
    public enum IRobotCaseAnalysisModesFilterType {
        
        I_CAMFT_NON_ACTIVE = 0,
        
        I_CAMFT_MASS_PERCENTAGE = 1,
        
        I_CAMFT_LIST_OF_MODES = 2,
    }
    
    /// <summary>
    /// Derives from IRobotCollection and declares its own Get with an untyped result.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("2D556A44-CD92-11D2-986B-0080C86BE4DF")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRobotCaseCollection : IRobotCollection {
        
        /// <summary>
        /// Returns a bare IDispatch object, so the caller must cast it, for example to IRobotCase
        /// or IRobotCaseCombination. Each cast asks the COM object for that interface and throws
        /// InvalidCastException if the object does not support it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Get(int idx);
    }
    
    /// <summary>
    /// Adds three members to IRobotCase. The runtime finds this interface through its own GUID, not
    /// through the base interface's GUID.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("2D556A43-CD92-11D2-986B-0080C86BE4DF")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRobotCaseCombination : IRobotCase {
        
        /// <summary>
        /// The parameters object comes back untyped through IDispatch and must be cast before it is
        /// used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetAnalysisParams();
        
        /// <summary>
        /// The parameters go in as an IDispatch object, typically one obtained from
        /// GetAnalysisParams. The bool result is a separate signal from any exception, which arises
        /// only when the HRESULT reports failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
        bool SetAnalysisParams([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object _params);
        
        /// <summary>
        /// Takes a plain int, and no enum in this file sets its range.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809359)]
        void SetNatureExt(int _rgl_action);
    }

    /// <summary>
    /// New takes a case number and a factor. Get and Delete take a parameter named index instead,
    /// and all three are plain ints.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("CEEC59F2-F651-11D2-98A8-0080C86BE4DF")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRobotCaseFactorMngr {
        
        /// <summary>
        /// Returns an int. The case number and the factor are sent by value, so later changes to
        /// the caller's variables have no effect on what was stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        int New(int case_number, double _factor);
        
        /// <summary>
        /// Returns a RobotCaseFactor wrapper for the given index. The caller releases it like any
        /// other COM wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotCaseFactor Get(int index);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        void Delete(int index);
    }
    
    /// <summary>
    /// Values 0–6 are contiguous and in declaration order. Zero is I_CN_PERMANENT, so an unset
    /// value reads as that member.
    /// </summary>
    public enum IRobotCaseNature {
        
        I_CN_PERMANENT = 0,
        
        I_CN_EXPLOATATION = 1,
        
        I_CN_WIND = 2,
        
        I_CN_SNOW = 3,
        
        I_CN_TEMPERATURE = 4,
        
        I_CN_ACCIDENTAL = 5,
        
        I_CN_SEISMIC = 6,
    }
    
    /// <summary>
    /// The only named value is 1, so default(IRobotCaseRelatedValueType), which is 0, matches no
    /// member. It must be set explicitly before GetRelatedValue is called.
    /// </summary>
    public enum IRobotCaseRelatedValueType {
        
        I_CRVT_FRF_FREQUENCY = 1,
    }
    
    /// <summary>
    /// The counterpart of IRobotBarServer for cases. Items are created and looked up by int number,
    /// sets of cases are picked with a RobotSelection, and GetMany and GetAll return
    /// RobotCaseCollection.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("2D556A41-CD92-11D2-986B-0080C86BE4DF")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRobotCaseServer {
        
        /// <summary>
        /// The caller chooses num. The name travels as a BSTR, and the IRobotCaseNature and
        /// IRobotCaseAnalizeType values cross COM as their ints, so a hidden IRobotCaseAnalizeType
        /// value such as -2 can be passed just like a visible one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotSimpleCase CreateSimple(int num, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, IRobotCaseNature Nature, IRobotCaseAnalizeType analize);
        
        /// <summary>
        /// Takes the same arguments as CreateSimple plus an IRobotCombinationType, and returns a
        /// RobotCaseCombination.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotCaseCombination CreateCombination(int num, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, IRobotCombinationType ctype, IRobotCaseNature Nature, IRobotCaseAnalizeType analize);
        
        /// <summary>
        /// Returns an int for a case number, in the same form as IRobotBarServer.Exist.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        int Exist(int case_num);
        
        /// <summary>
        /// Returns the general IRobotCase, so members that belong only to combinations or other
        /// kinds require a cast, such as to IRobotCaseCombination.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IRobotCase Get(int num);
        
        /// <summary>
        /// The selection is passed in and is still usable afterwards, for example for DeleteMany.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotCaseCollection GetMany([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotSelection case_sel);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotCaseCollection GetAll();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        void Delete(int num);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        void DeleteMany([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotSelection case_sel);
        
        /// <summary>
        /// Its types pair with GetUniqueId below: that method takes a case number and returns an
        /// int id, while this one takes an id and returns an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        int FindWithId(int unique_id);
        
        /// <summary>
        /// Unlike CreateSimple and CreateCombination, this method takes no IRobotCaseAnalizeType
        /// argument, only the number, the name and the nature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotMobileCase CreateMobile(int _number, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string _name, IRobotCaseNature _nature);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        bool IsAuxiliary(int _case_num);
        
        /// <summary>
        /// Takes one case number and a bool with no default. This differs from the bar setters,
        /// which take a text list and default their bool to true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
        void SetAuxiliary(int _case_num, bool _is_aux);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
        int GetUniqueId(int _case_num);
        
        /// <summary>
        /// UnmanagedType.Struct on an object means the value arrives as a VARIANT, so its runtime
        /// type varies and the caller must test or cast it. If _case_cmpnt is left out, 1 is sent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743827)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetRelatedValue(IRobotCaseRelatedValueType _val_type, int _case, int _case_cmpnt = 1);
        
        /// <summary>
        /// Returns an int count for one case. The component arguments of GetRelatedValue and
        /// IRobotBarStressServer.ValueEx are also ints.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        int GetCmpntCount(int _case);
    }
    
    /// <summary>
    /// Values 0–3 are contiguous, and zero is I_CT_SIMPLE, so an unset value reads as a simple
    /// case.
    /// </summary>
    public enum IRobotCaseType {
        
        I_CT_SIMPLE = 0,
        
        I_CT_COMBINATION = 1,
        
        I_CT_CODE_COMBINATION = 2,
        
        I_CT_MOBILE = 3,
    }
}
