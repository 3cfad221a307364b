/*
 * Declares COM interop types that let .NET code call a COM server: interfaces for per-case
 * structure values, result tables and their configuration, support elasticity materials, thickness
 * data, a thickness quantity survey and time-history analysis parameters, plus the integer enums
 * these calls take and return. Each interface is marked ComImport with a fixed Guid, so it has no
 * managed implementation; the runtime wraps a server object and forwards every call through COM.
 * Enum arguments cross the boundary as plain ints. No state is kept on the managed side; all of it
 * lives in the server objects.
 */
namespace RobotOM {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must match the interface ID the server registers, or casting a server object to
    /// this type fails at run time. In a ComImport interface the declaration order sets the vtable
    /// slots, so reordering, inserting or removing methods sends calls to the wrong server
    /// function.
    /// </summary>
    [ComImport()]
    [Guid("29E921DE-DFD0-4989-894B-5178AE5CE5FE")]
    [TypeLibType((short)4160)]
    public interface IRobotStructureValues  {
        /// <summary>
        /// InternalCall on a bodiless method is how ComImport members are declared; the runtime
        /// routes the call to the COM object. The case number is passed straight through and
        /// nothing on the managed side checks it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        double GetMass([In()] int _case_num);
        
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper typed as
        /// RobotGeoPoint3D.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotGeoPoint3D GetG([In()] int _case_num);
        
        /// <summary>
        /// Takes the same case argument as GetG and uses the next DispId; only the called server
        /// member differs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotGeoPoint3D GetT([In()] int _case_num);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        double GetIx([In()] int _case_num);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        double GetIy([In()] int _case_num);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        double GetIz([In()] int _case_num);
        
        /// <summary>
        /// GetEx2 and GetEy2 follow the same pattern as GetIx to GetIz: one int case number in, one
        /// double out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        double GetEx2([In()] int _case_num);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        double GetEy2([In()] int _case_num);
    }

    /// <summary>
    /// Numbering starts at 1, so default(IRobotSupportColumnFixingType), which is 0, matches no
    /// named member.
    /// </summary>
    public enum IRobotSupportColumnFixingType {
        I_SCFT_FIXED = 1,
        I_SCFT_PINNED = 2,
        I_SCFT_ROLLER = 3,
    }

    /// <summary>
    /// A .NET interface that derives from another does not inherit the base's COM vtable slots, so
    /// SetMaterial must be declared again here. Deleting this redeclaration would leave the slot
    /// undeclared, and the call would fail or hit the wrong method.
    /// </summary>
    [ComImport()]
    [Guid("9C307EE1-CE7A-4E2D-BACF-AA4722339BFB")]
    [TypeLibType((short)4160)]
    public interface IRobotSupportEquivalentColumnElasticity:IRobotSupportEquivalentElasticity {
        /// <summary>
        /// Keeps the DispId of the base SetMaterial; the material name is marshalled as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        void SetMaterial([In()][MarshalAs(UnmanagedType.BStr)] string _material_name);
    }

    /// <summary>
    /// Code that holds this base type can call SetMaterial without knowing whether it has the
    /// column or the wall variant, provided the server object answers a query for this Guid.
    /// </summary>
    [ComImport()]
    [Guid("2ECFF111-C772-4CC1-8A78-5CC0247BDFEC")]
    [TypeLibType((short)4160)]
    public interface IRobotSupportEquivalentElasticity {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        void SetMaterial([In()][MarshalAs(UnmanagedType.BStr)] string _material_name);
    }

    /// <summary>
    /// Only the names pair these values with the column and wall interfaces; nothing in the code
    /// links them.
    /// </summary>
    public enum IRobotSupportEquivalentElasticityType {
        I_SEET_COLUMN = 1,
        I_SEET_WALL = 2,
    }

    /// <summary>
    /// Redeclares SetMaterial for the same reason as the column variant, again with the shared
    /// DispId.
    /// </summary>
    [ComImport()]
    [Guid("16CB9399-7312-4711-81EB-E02C8F4E3579")]
    [TypeLibType((short)4160)]
    public interface IRobotSupportEquivalentWallElasticity:IRobotSupportEquivalentElasticity {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        void SetMaterial([In()][MarshalAs(UnmanagedType.BStr)] string _material_name);
    }

    /// <summary>
    /// The values jump from 2 to 11, so a loop over 0 to 3 would miss I_SOORV_LOCAL.
    /// </summary>
    public enum IRobotSurfaceOnObjectRecordValues {
        I_SOORV_PX = 0,
        I_SOORV_PY = 1,
        I_SOORV_PZ = 2,
        I_SOORV_LOCAL = 11,
    }

    /// <summary>
    /// DispIds 5 to 12 sit beside much larger ones. Late-bound calls use the attribute, but
    /// early-bound calls still follow declaration order.
    /// </summary>
    [ComImport()]
    [Guid("95582DE0-004C-11D2-9795-0080C86BE4DF")]
    [TypeLibType((short)4160)]
    public interface IRobotTable { 
        /// <summary>
        /// The data type is a raw int, not an enum, so the compiler accepts any value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void AddColumn([In()] int data_type);
        
        /// <summary>
        /// The selection text is passed to the server as a BSTR; its format is parsed there, not
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Select([In()] IRobotSelectionType sel_type, [In()][MarshalAs(UnmanagedType.BStr)] string sel_text);
        
        /// <summary>
        /// Takes the same pair of arguments as Select, while SelectFromStore takes only the type
        /// and SelectAllFromStore takes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void StoreSelection([In()] IRobotSelectionType sel_type, [In()][MarshalAs(UnmanagedType.BStr)] string sel_text);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void SelectFromStore([In()] IRobotSelectionType sel_type);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void SelectAllFromStore();
        
        /// <summary>
        /// The MIDL-generated parameter names stand as given: the first and third are enums, the
        /// second is a BSTR. StoreModeSelection and SelectModeFromStore mirror this the way
        /// StoreSelection and SelectFromStore mirror Select.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void SelectMode([In()] IRobotModeSelectionType __MIDL_0047, [In()][MarshalAs(UnmanagedType.BStr)] string __MIDL_0048, [In()] IRobotModeCombinationType __MIDL_0049);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        void StoreModeSelection([In()] IRobotModeSelectionType __MIDL_0050, [In()][MarshalAs(UnmanagedType.BStr)] string __MIDL_0051, [In()] IRobotModeCombinationType __MIDL_0052);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void SelectModeFromStore();

        /// <summary>
        /// Column and row sizes are plain ints addressed by int index; the units and the index base
        /// are set by the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743827)]
        void SetColWidth([In()] int _col_idx, [In()] int _col_width);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743828)]
        int GetColWidth([In()] int _col_idx);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743829)]
        void SetRowHeight([In()] int _row_idx, [In()] int _row_height);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743830)]
        int GetRowHeight([In()] int _row_idx);
        
        /// <summary>
        /// The result arrives as an int cast to the enum, so a value outside 1 to 16 comes back as
        /// an unnamed member with no exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743831)]
        IRobotTableDataType GetDataType([In()] int _col_idx);

        /// <summary>
        /// The capture settings travel as an interface pointer to a RobotTableScreenCaptureParams
        /// object that the caller supplies.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743832)]
        void MakeScreenCapture([In()][MarshalAs(UnmanagedType.Interface)] RobotTableScreenCaptureParams _sc_params);
    }

    [ComImport()]
    [Guid("6ABCDF50-1649-11D2-97A7-0080C86BE4DF")]
    [TypeLibType((short)4160)]
    public interface IRobotTableConfig {
        /// <summary>
        /// The flag state is an int rather than a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void SetFlag([In()] IRobotTableConfigFlag _flag, [In()] int _set);
        
        /// <summary>
        /// Every configuration value, whatever its kind, is sent as a double.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void SetValue([In()] IRobotTableConfigValue value_id, [In()] double val);
    }

    /// <summary>
    /// Numbered 1 to 37 with no gaps, so 0 is unnamed.
    /// </summary>
    public enum IRobotTableConfigFlag {
        I_TCF_DETAILS = 1,
        I_TCF_GLOBAL_COORDINATES = 2,
        I_TCF_LOCAL_COORDINATES = 3,
        I_TCF_COEXISTENT_VALUES = 4,
        I_TCF_EXTREME_COMBINATIONS = 5,
        I_TCF_PROP_STD_TAPERED_SECTION = 6,
        I_TCF_COMB_DEFINITIONS = 7,
        I_TCF_COMB_CODE_COMPONENTS = 8,
        I_TCF_COMB_MOVING_LOADS = 9,
        I_TCF_COMB_TIME_HISTORY_COMPONENTS = 10,
        I_TCF_REAC_VALUES = 11,
        I_TCF_REAC_APPLIED_FORCES_SUM = 12,
        I_TCF_REAC_EQUILIBRIUM_PRECISION = 13,
        I_TCF_REAC_RESIDUUM = 14,
        I_TCF_BAR_DEFL_DEFLECTIONS = 15,
        I_TCF_BAR_DEFL_MAX_DEFLECTIONS = 16,
        I_TCF_BAR_DEFL_DISPLACEMENTS = 17,
        I_TCF_FE_DIR_X_AXIS = 18,
        I_TCF_FE_DIR_Y_AXIS = 19,
        I_TCF_FE_DIR_Z_AXIS = 20,
        I_TCF_FE_LAYER_UPPER = 21,
        I_TCF_FE_LAYER_MIDDLE = 22,
        I_TCF_FE_LAYER_LOWER = 23,
        I_TCF_FE_LAYER_MAX = 24,
        I_TCF_FE_LAYER_MIN = 25,
        I_TCF_FE_LAYER_MAX_ABSOLUTE = 26,
        I_TCF_FE_IN_NODES = 27,
        I_TCF_FE_IN_ELEMENT_CENTERS = 28,
        I_TCF_REINF_IN_NODES = 29,
        I_TCF_REINF_IN_ELEMENT_CENTERS = 30,
        I_TCF_REAC_DDC = 31,
        I_TCF_LOCALS = 32,
        I_TCF_FE_IN_ELENODE = 33,
        I_TCF_ORDER_BY_CASE = 34,
        I_TCF_CASE_INFO = 35,
        I_TCF_GLOBAL_ANALYSIS_RESULTS_NPOINTS = 36,
        I_TCF_GLOBAL_ANALYSIS_RESULTS_RELATIVE = 37,
    }

    /// <summary>
    /// Numbered 1 to 11 with no gaps; these are the keys for IRobotTableConfig.SetValue.
    /// </summary>
    public enum IRobotTableConfigValue {
        I_TCV_NUMBER_OF_DIVISION_POINTS = 1,
        I_TCV_POSITION_OF_DIVISION_POINT = 2,
        I_TCV_PROP_TAPERED_SECTION_COORDINATE = 3,
        I_TCV_FE_DIR_VECTOR_X = 4,
        I_TCV_FE_DIR_VECTOR_Y = 5,
        I_TCV_FE_DIR_VECTOR_Z = 6,
        I_TCV_FE_DIR_RADIUS_NODE = 7,
        I_TCV_FE_DIR_RADIUS_POINT_X = 8,
        I_TCV_FE_DIR_RADIUS_POINT_Y = 9,
        I_TCV_FE_DIR_RADIUS_POINT_Z = 10,
        I_TCV_FE_LAYER_ARBITRARY = 11,
    }

    /// <summary>
    /// Numbered 1 to 16; this is the type returned by IRobotTable.GetDataType.
    /// </summary>
    public enum IRobotTableDataType {
        I_TDT_DEFAULT = 1,
        I_TDT_VALUES = 2,
        I_TDT_INFO = 3,
        I_TDT_ENVELOPE = 4,
        I_TDT_EXTREMES = 5,
        I_TDT_NODE = 6,
        I_TDT_BAR = 7,
        I_TDT_PANEL = 8,
        I_TDT_FE = 9,
        I_TDT_CABLE = 10,
        I_TDT_BRACKET = 11,
        I_TDT_MEMBERS = 12,
        I_TDT_CODE_GROUPS = 13,
        I_TDT_PARA = 14,
        I_TDT_VOLUME = 15,
        I_TDT_MATERIAL = 16,
    }

    [ComImport()]
    [Guid("296B11E0-7366-4DC2-98A7-30222F789A1F")]
    [TypeLibType((short)4160)]
    public interface IRobotTableFrame {
        /// <summary>
        /// Get returns a RobotTable wrapper for an index, while GetName and SetName take a table
        /// index; all three index the same frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotTable Get([In()] int _idx);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetName([In()] int _table_idx);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        void SetName([In()] int _table_idx, [In()][MarshalAs(UnmanagedType.BStr)] string _name);
    }

    /// <summary>
    /// Only two update modes are named, starting at 1.
    /// </summary>
    public enum IRobotTableScreenCaptureUpdateType {
        I_TSCUT_UPDATED_UPON_PRINTING = 1,
        I_TSCUT_CURRENT_VIEW = 2,
    }

    /// <summary>
    /// Shares the I_TT_ prefix with IRobotThicknessType, but C# scopes enum members to their type,
    /// so I_TT_NODES and I_TT_HOMOGENEOUS never clash.
    /// </summary>
    public enum IRobotTableType {
        I_TT_NODES = 1,
        I_TT_BARS = 2,
        I_TT_PANELS = 3,
        I_TT_FINITE_ELEMENTS = 4,
        I_TT_SUPPORTS = 5,
        I_TT_PROPERTIES = 6,
        I_TT_MEASURE = 7,
        I_TT_LOADS = 8,
        I_TT_COMBINATIONS = 9,
        I_TT_MASS = 10,
        I_TT_REACTIONS = 11,
        I_TT_NODE_DISPLACEMENTS = 12,
        I_TT_BAR_DEFLECTIONS = 13,
        I_TT_FORCES = 14,
        I_TT_STRESSES = 15,
        I_TT_DYNAMIC = 16,
        I_TT_PSEUDOSTATIC = 17,
        I_TT_BUCKLING = 18,
        I_TT_FE_RESULTS = 19,
        I_TT_REINFORCEMENT = 20,
        I_TT_SUPPORTS_LABEL = 21,
        I_TT_OFFSETS = 22,
        I_TT_STEEL_MEMBERS = 23,
        I_TT_LIARIG_LABEL = 24,
    }

    /// <summary>
    /// The numbering skips 1, 4 and 7, so these members cannot serve as a dense 0 to 5 index.
    /// </summary>
    public enum IRobotThermalIn3PointsRecordValues {
        I_3PRV_TX1 = 0,
        I_3PRV_TZ1 = 2,
        I_3PRV_TX2 = 3,
        I_3PRV_TZ2 = 5,
        I_3PRV_TX3 = 6,
        I_3PRV_TZ3 = 8,
    }

    /// <summary>
    /// Uses the same gapped numbering as IRobotThermalIn3PointsRecordValues: 0, 2, 3, 5, 6, 8.
    /// </summary>
    public enum IRobotThermalRecordValues {
        I_TRV_T_1 = 0,
        I_TRV_GRADIENT_1 = 2,
        I_TRV_T_2 = 3,
        I_TRV_GRADIENT_2 = 5,
        I_TRV_T_3 = 6,
        I_TRV_GRADIENT_3 = 8,
    }

    [ComImport()]
    [Guid("21C4B122-2B3C-11D4-B80B-0050DA76755E")]
    [TypeLibType((short)4160)]
    public interface IRobotThicknessHomoData {
        /// <summary>
        /// Each point is written as three separate doubles. The matching getter returns them
        /// through out parameters, so no point object is created.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        void SetP1([In()] double _x, [In()] double _y, [In()] double _z);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        void GetP1(out double _x, out double _y, out double _z);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        void SetP2([In()] double _x, [In()] double _y, [In()] double _z);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743821)]
        void GetP2(out double _x, out double _y, out double _z);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743822)]
        void SetP3([In()] double _x, [In()] double _y, [In()] double _z);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743823)]
        void GetP3(out double _x, out double _y, out double _z);
        
        /// <summary>
        /// The switch and its coefficient go together in one call; the coefficient is passed even
        /// when the flag is false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743824)]
        void SetReduction([In()] bool _set, [In()] double _Ig_cf);
        
        /// <summary>
        /// Returns the flag as the result and writes the coefficient to the out parameter, so the
        /// caller needs a double variable to receive it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743825)]
        bool GetReduction(out double _Ig_cf);
    }

    /// <summary>
    /// Numbering starts at 0, so a default-initialised field holds I_THT_CONSTANT.
    /// </summary>
    public enum IRobotThicknessHomoType {
        I_THT_CONSTANT = 0,
        I_THT_VARIABLE_ALONG_LINE = 1,
        I_THT_VARIABLE_ON_PLANE = 2,
    }

    [ComImport()]
    [Guid("AD8D51E2-2CA8-11D4-B80E-0050DA76755E")]
    [TypeLibType((short)4160)]
    public interface IRobotThicknessMatrix {
        /// <summary>
        /// One getter and one setter keyed by IRobotThicknessMatrixValue replace a separate
        /// property for each matrix entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        double GetValue([In()] IRobotThicknessMatrixValue val_id);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        void SetValue([In()] IRobotThicknessMatrixValue val_id, [In()] double val);
    }

    /// <summary>
    /// Numbered 0 to 9 with no gaps, so a loop from 0 to 9 visits every key.
    /// </summary>
    public enum IRobotThicknessMatrixValue {
        I_TMV_D_XXXX = 0,
        I_TMV_D_XXYY = 1,
        I_TMV_D_YYYY = 2,
        I_TMV_D_XYXY = 3,
        I_TMV_K_XXXX = 4,
        I_TMV_K_XXYY = 5,
        I_TMV_K_YYYY = 6,
        I_TMV_K_XYXY = 7,
        I_TMV_H_XX = 8,
        I_TMV_H_YY = 9,
    }

    [ComImport()]
    [Guid("AD8D51E4-2CA8-11D4-B80E-0050DA76755E")]
    [TypeLibType((short)4160)]
    public interface IRobotThicknessOrthoData {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743843)]
        void SetVector([In()] double _x, [In()] double _y, [In()] double _z);

        /// <summary>
        /// Like the point getters, GetVector returns its three components through out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743844)]
        void GetVector(out double _x, out double _y, out double _z);
    }

    /// <summary>
    /// Starts at 0, so the default value is I_TODT_DIR_X.
    /// </summary>
    public enum IRobotThicknessOrthoDirType {
        I_TODT_DIR_X = 0,
        I_TODT_DIR_Y = 1,
        I_TODT_DIR_Z = 2,
        I_TODT_VECTOR = 3,
    }

    /// <summary>
    /// Starts at 1, so 0 is unnamed.
    /// </summary>
    public enum IRobotThicknessOrthoType {
        I_TOT_ONE_SIDED_UNIDIR_RIBS = 1,
        I_TOT_DOUBLE_SIDED_UNIDIR_RIBS = 2,
        I_TOT_ONE_SIDED_BIDIR_RIBS = 3,
        I_TOT_UNIDIR_BOX_FLOOR = 4,
        I_TOT_BIDIR_BOX_FLOOR = 5,
        I_TOT_GRILLAGE = 6,
        I_TOT_SLAB_ON_TRAPEZOID_PLATE = 7,
        I_TOT_USER = 8,
        I_TOT_MATERIAL = 9,
    }

    [ComImport()]
    [Guid("606EFDBD-4EB7-4F67-8718-5C1E07D70707")]
    [TypeLibType((short)4160)]
    public interface IRobotThicknessQuantitySurvey {
        /// <summary>
        /// GetName takes a plain int index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetName([In()] int _idx);

        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT, so a boxed int or
        /// a string can be passed. The server decides how to read it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        double GetUnitWeight([In()][MarshalAs(UnmanagedType.Struct)] object _idx_or_name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        double GetWeight([In()][MarshalAs(UnmanagedType.Struct)] object _idx_or_name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        double GetVolume([In()][MarshalAs(UnmanagedType.Struct)] object _idx_or_name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        double GetArea([In()][MarshalAs(UnmanagedType.Struct)] object _idx_or_name);
    }

    /// <summary>
    /// Starts at 0, so the default value is I_TT_HOMOGENEOUS.
    /// </summary>
    public enum IRobotThicknessType {
        I_TT_HOMOGENEOUS = 0,
        I_TT_ORTHOTROPIC = 1,
    }

    /// <summary>
    /// Starts at 0, so the default value is I_TUT_NONE.
    /// </summary>
    public enum IRobotThicknessUpliftType {
        I_TUT_NONE = 0,
        I_TUT_MINUS = 1,
        I_TUT_PLUS = 2,
    }

    /// <summary>
    /// Starts at 0, so the default value is I_THAM_NEWMARK.
    /// </summary>
    public enum IRobotTimeHistoryAnalysisMethod {
        I_THAM_NEWMARK = 0,
        I_THAM_MODAL_DECOMPOSITION = 1,
        I_THAM_PREDICTOR_CORECTOR = 2,
    }

    [ComImport()]
    [Guid("980A53F4-F833-4738-8DC3-10AF1EF8D17F")]
    [TypeLibType((short)4160)]
    public interface IRobotTimeHistoryAnalysisParams {
        /// <summary>
        /// Set is keyed by case number, but Delete and Get are keyed by an index. To read or delete
        /// one case's entry, call Find with the case number and pass the int it returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        void Set([In()] int _case_num, [In()][MarshalAs(UnmanagedType.BStr)] string _time_fun, [In()] double _coeff, [In()] double _shift);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        int Find([In()] int _case_num);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        void Delete([In()] int _idx);
        
        /// <summary>
        /// Returns all four stored fields through out parameters, including the time function name
        /// as a BSTR that becomes a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743821)]
        void Get([In()] int _idx, out int _case_num, [MarshalAs(UnmanagedType.BStr)] out string _time_fun, out double _coeff, out double _shift);
    }
}
