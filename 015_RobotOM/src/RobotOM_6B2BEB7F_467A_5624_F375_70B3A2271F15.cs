/*
 * Declares the COM-facing contract for this object model: plain enums that cross calls as their
 * integer values, and dual interfaces whose calls the runtime forwards to the COM object behind
 * them. The interfaces link through their return types. Preferences and protection info answer
 * project-wide questions, and the report interfaces reach items, templates and RTF elements. The
 * result interfaces pair a parameter object with a row set that a server query fills and that
 * exposes MoveFirst and MoveNext. The reaction and pseudostatic force servers return data objects
 * keyed by node, case, and a mode number or mode combination.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Several names share one value, so names with the same number are one and the same enum
    /// value: (IRobotProjectComponentType)3 equals I_PCT_BEAM, I_PCT_BEAM_RC and I_PCT_RC_BEAM
    /// alike. ToString on such a value may yield any of its names, so code must compare values, not
    /// names. A switch also cannot list two aliases of one value as separate cases. No member is 0,
    /// so default(IRobotProjectComponentType) is not a named value.
    /// </summary>
    public enum IRobotProjectComponentType
    {
        I_PCT_BEAM = 3,
        I_PCT_COLUMN = 4,
        I_PCT_FOOT = 5,
        I_PCT_JOINT = 6,
        I_PCT_DRAWING = 7,
        I_PCT_BWALL = 8,
        I_PCT_SLAB = 9,
        I_PCT_RETAINING_WALL = 10,
        I_PCT_CONTINUOUS_FOOT = 11,
        I_PCT_CONCRETE_JOINT = 12,
        I_PCT_WALL = 13,
        // Names the parts use for the RC beam, column and footing components.
        I_PCT_BEAM_RC = 3,
        I_PCT_RC_BEAM = 3,
        I_PCT_COLUMN_RC = 4,
        I_PCT_RC_COLUMN = 4,
        I_PCT_FOOTING_RC = 5,
        I_PCT_RC_FOOTING = 5,
        I_PCT_FOOT_SPREAD = 5,
    }

    /// <summary>
    /// For a ComImport dual interface the runtime calls members through vtable slots in the order
    /// they are declared, while the DispId serves late-bound IDispatch calls. Reordering, inserting
    /// or removing members therefore changes which COM method an early-bound call reaches. The same
    /// holds for every interface below.
    /// </summary>
    [Guid("56AFE688-C294-11D3-B7B3-0050DA76755E"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotProjectPreferences
    {
        /// <summary>
        /// The code name comes back as a BSTR marshaled to a .NET string, and SetActiveCode takes
        /// the same kind of name for the same code type.
        /// </summary>
        [DispId(0x60010003)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string GetActiveCode([In] IRobotCodeType code_type);

        [DispId(0x60010004)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SetActiveCode([In] IRobotCodeType code_type, [In, MarshalAs(UnmanagedType.BStr)] string code_name);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6001000B)]
        void Save();

        /// <summary>
        /// The number-based pair mirrors the name-based pair, but with different result types:
        /// SetActiveCode returns an int, while SetActiveCodeNumber returns a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6001000C)]
        int GetActiveCodeNumber([In] IRobotCodeType _code_type);

        /// <summary>
        /// The bool result crosses as a VARIANT_BOOL, the default for bool in COM interop.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6001000D)]
        bool SetActiveCodeNumber([In] IRobotCodeType _code_type, [In] int _code_number);

        // Called by the parts; the id is not known.
        IRobotUnitMngr Units { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Values run without gaps from 0 to 11, so default(IRobotProjectSaveFormat) is I_PSF_RTD.
    /// </summary>
    public enum IRobotProjectSaveFormat
    {
        I_PSF_RTD = 0,
        I_PSF_RTD_NORESULTS = 1,
        I_PSF_STR = 2,
        I_PSF_DXF = 3,
        I_PSF_DXF_V14 = 4,
        I_PSF_DWG = 5,
        I_PSF_ANF = 6,
        I_PSF_WRL = 7,
        I_PSF_S = 8,
        I_PSF_SAT = 9,
        I_PSF_STP_CIM = 10,
        I_PSF_STP_DSTV = 11,
    }

    /// <summary>
    /// I_PT_UNKNOWN is 0, so default(IRobotProjectType) and any field of this type left unset read
    /// as I_PT_UNKNOWN.
    /// </summary>
    public enum IRobotProjectType
    {
        I_PT_FRAME_2D = 1,
        I_PT_TRUSS_2D = 2,
        I_PT_GRILLAGE = 3,
        I_PT_FRAME_3D = 4,
        I_PT_TRUSS_3D = 5,
        I_PT_PLATE = 6,
        I_PT_SHELL = 7,
        I_PT_AXISYMMETRIC = 8,
        I_PT_VOLUMETRIC = 9,
        I_PT_CONCRETE_BEAM = 10,
        I_PT_CONCRETE_COLUMN = 11,
        I_PT_FOUNDATION = 12,
        I_PT_PARAMETRIZED = 13,
        I_PT_STEEL_CONNECTION = 14,
        I_PT_SECTION = 15,
        I_PT_PLANE_STRESS = 16,
        I_PT_PLANE_DEFORMATION = 17,
        /// <summary>
        /// FHidden only hides I_PT_DEEP_BEAM in type library browsers, and C# code can still use
        /// it. It is the same value 18 as I_PT_CONCRETE_DEEP_BEAM, so a comparison against either
        /// name matches both.
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        I_PT_DEEP_BEAM = 18,
        I_PT_CONCRETE_DEEP_BEAM = 18,
        I_PT_BUILDING = 19,
        // Names the parts use: no project yet, and the RC footing project (a foundation project).
        I_PT_UNKNOWN = 0,
        /// <summary>
        /// Both footing names are 12, equal to I_PT_FOUNDATION, so a value read back as 12 may
        /// print as any of the three names.
        /// </summary>
        I_PT_CONCRETE_FOOTING = 12,
        I_PT_CONCRETE_SPREAD_FOOTING = 12,
    }

    /// <summary>
    /// FNonExtensible marks the dispatch interface as one that adds no members at run time.
    /// </summary>
    [Guid("D2CE81B2-944E-11D4-B866-0050DA76755E"), ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotProtectionInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010000)]
        bool IsExtensionEnabled([In] int _ext_num);
    }

    [Guid("E172DD44-42C7-11D4-B827-0050DA76755E"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotPseudostaticForceServer
    {
        /// <summary>
        /// Value picks one mode by number, while CombValue takes a mode combination type in the
        /// same position. Both key the result by node and case and return a RobotForcesData object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60010000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        RobotForcesData Value([In] int node_num, [In] int case_num, [In] int mode_num);

        [DispId(0x60010001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        RobotForcesData CombValue([In] int node_num, [In] int case_num, [In] IRobotModeCombinationType mode_cmb);
    }

    /// <summary>
    /// Each minus direction is its plus direction plus 10, so value % 10 gives the axis (0 X, 1 Y,
    /// 2 Z) and value &gt;= 10 marks the negative sign. For example, I_POD_UY_MINUS is 11: 11 % 10
    /// = 1 gives Y, and 11 &gt;= 10 gives minus. default(IRobotPushOverDirection) is I_POD_UX_PLUS.
    /// </summary>
    public enum IRobotPushOverDirection
    {
        I_POD_UX_PLUS = 0,
        I_POD_UX_MINUS = 10,
        I_POD_UY_PLUS = 1,
        I_POD_UY_MINUS = 11,
        I_POD_UZ_PLUS = 2,
        I_POD_UZ_MINUS = 12,
    }

    /// <summary>
    /// Declaration order differs from numeric order, since I_POLDM_MAIN_MODE is 1 though listed
    /// last. Enum.GetValues sorts by value and yields ACCELERATION, MAIN_MODE, USER_DEFINED.
    /// </summary>
    public enum IRobotPushOverLoadDefinitionMethod
    {
        I_POLDM_ACCELERATION = 0,
        I_POLDM_USER_DEFINED = 2,
        I_POLDM_MAIN_MODE = 1,
    }

    /// <summary>
    /// default(IRobotQuitOption) is 0, I_QO_DISCARD_CHANGES, so an option left unset selects
    /// discarding rather than saving or prompting.
    /// </summary>
    public enum IRobotQuitOption
    {
        I_QO_DISCARD_CHANGES = 0,
        I_QO_PROMPT_TO_SAVE_CHANGES = 1,
        I_QO_SAVE_CHANGES = 2,
    }

    /// <summary>
    /// No member is 0, so default(IRobotReinforceCalcMethods) is none of the three named methods.
    /// </summary>
    public enum IRobotReinforceCalcMethods
    {
        I_RCM_NEN = 1,
        I_RCM_WOOD_ARMER = 2,
        I_RCM_ANALYTICAL = 3,
    }

    [Guid("A7474187-E3B0-4453-A439-9E3D5D41CEBD"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotReportItemList
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010001)]
        RobotReportItem Get([In] int _idx);
    }

    [Guid("9AA7A335-DA92-4409-B156-8BD5E432BCC3"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotReportItem
    {
        /// <summary>
        /// The view comes back as a late-bound IDispatch object typed as object, so callers must
        /// cast it to a concrete interface or use dynamic.
        /// </summary>
        [DispId(0x60010008)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object CreateView();

        /// <summary>
        /// The page template is returned as a BSTR marshaled to a .NET string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60010009), MethodImpl(MethodImplOptions.InternalCall)]
        string GetPageTemplate();
    }

    /// <summary>
    /// Values start at 1, so default(IRobotReportItemType) is not a named item type.
    /// </summary>
    public enum IRobotReportItemType
    {
        I_RIT_BLANK_PAGE = 1,
        I_RIT_PAGE_TEMPLATE = 2,
        I_RIT_VIEW = 3,
    }

    [Guid("41C82C12-ED1B-11D4-B8AF-0050DA76755E"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotReportStdElementRtf
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010002)]
        bool LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string _file_path);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010003)]
        void RestoreDefaults();

        /// <summary>
        /// SaveToFile takes the target path and an IRobotOutputFileFormat, and like LoadFromFile it
        /// reports its outcome as a bool.
        /// </summary>
        [DispId(0x60010006), MethodImpl(MethodImplOptions.InternalCall)]
        bool SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string _fpath, [In] IRobotOutputFileFormat _format);
    }

    [Guid("3BE0D392-1144-11D4-B7F6-0050DA76755E"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotReportTemplateMngr
    {
        /// <summary>
        /// Templates are addressed two ways: Get maps an int index to a template name, while Remove
        /// and Find take that name, and Find answers with an int.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60010001)]
        string Get([In] int idx);

        [DispId(0x60010002), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In, MarshalAs(UnmanagedType.BStr)] string tmpl_name);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010003)]
        int Find([In, MarshalAs(UnmanagedType.BStr)] string tmpl_name);
    }

    /// <summary>
    /// Values 1 to 27 run without gaps. Each one keys a parameter that IRobotResultQueryParams
    /// stores with SetParam, checks with IsParamSet and reads with GetParam, and that
    /// IRobotResultRow.GetParam reports for a row.
    /// </summary>
    public enum IRobotResultParamType
    {
        I_RPT_LOAD_CASE = 1,
        I_RPT_LOAD_CASE_CMPNT = 2,
        I_RPT_NODE = 3,
        I_RPT_BAR = 4,
        I_RPT_BAR_DIV_COUNT = 5,
        I_RPT_BAR_DIV_POINT = 6,
        I_RPT_BAR_RELATIVE_POINT = 7,
        I_RPT_MODE = 8,
        I_RPT_MODE_CMB = 9,
        I_RPT_PANEL = 10,
        I_RPT_ELEMENT = 11,
        I_RPT_LAYER = 12,
        I_RPT_LAYER_ARBITRARY_VALUE = 13,
        I_RPT_REINFORCE_CALC_METHOD = 14,
        I_RPT_REDUCED_CUT_POS = 15,
        I_RPT_STOREY = 16,
        I_RPT_CALC_POINT = 17,
        I_RPT_LINEAR_SUPPORTS = 18,
        I_RPT_DIR_X = 19,
        I_RPT_PANEL_PART = 20,
        I_RPT_MAX_BUFFER_SIZE = 21,
        I_RPT_MULTI_THREADS = 22,
        I_RPT_BUFFER_CHUNK_SIZE = 23,
        I_RPT_THREAD_COUNT = 24,
        I_RPT_DIR_X_DEFTYPE = 25,
        I_RPT_SMOOTHING = 26,
        I_RPT_ITERATE_LOAD_CASES = 27,
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("67F19EF2-BD15-4485-BA2C-2ADEDCBCDE1A")]
    public interface IRobotResultQueryParams
    {
        [DispId(0x60010002), MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();

        /// <summary>
        /// The value crosses as a VARIANT, so its boxed .NET type decides the variant type: an int
        /// goes as VT_I4, a double as VT_R8, a bool as VT_BOOL, and a string as VT_BSTR.
        /// </summary>
        [DispId(0x60010003), MethodImpl(MethodImplOptions.InternalCall)]
        void SetParam([In] IRobotResultParamType _param_id, [In, MarshalAs(UnmanagedType.Struct)] object _param_value);

        [DispId(0x60010004), MethodImpl(MethodImplOptions.InternalCall)]
        bool IsParamSet([In] IRobotResultParamType _param_id);

        /// <summary>
        /// The stored VARIANT comes back as a boxed .NET value, so callers must cast it to the type
        /// they expect.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60010005), MethodImpl(MethodImplOptions.InternalCall)]
        object GetParam([In] IRobotResultParamType _param_id);
    }

    public enum IRobotResultQueryReturnType
    {
        I_RQRT_DONE = 1,
        I_RQRT_MORE_AVAILABLE = 2,
    }

    [Guid("DAB65BBD-06B7-408F-9395-25C077BA97BA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IRobotResultRow
    {
        /// <summary>
        /// One int result id is passed to IsAvailable, GetValueType and GetValue alike. GetParam is
        /// keyed by IRobotResultParamType instead.
        /// </summary>
        [DispId(0x60010000), MethodImpl(MethodImplOptions.InternalCall)]
        bool IsAvailable([In] int _result_id);

        /// <summary>
        /// The IRobotUniversalResultType returned here tells the caller what to cast the object
        /// from GetValue to.
        /// </summary>
        [DispId(0x60010001), MethodImpl(MethodImplOptions.InternalCall)]
        IRobotUniversalResultType GetValueType([In] int _result_id);

        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60010002), MethodImpl(MethodImplOptions.InternalCall)]
        object GetValue([In] int _result_id);

        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010003)]
        object GetParam([In] IRobotResultParamType _result_param_id);
    }

    [Guid("0EA557D8-86C1-4827-B0F4-84300FDF9A8F"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotResultRowSet
    {
        /// <summary>
        /// MoveFirst and MoveNext each return a bool. This row set's class is the second argument
        /// of IRobotResultServer.Query.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010002)]
        bool MoveFirst();

        [DispId(0x60010003), MethodImpl(MethodImplOptions.InternalCall)]
        bool MoveNext();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010004)]
        void Clear();
    }

    [Guid("DDF180C1-D17B-11D2-986F-0080C86BE4DF"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotResultServer
    {
        /// <summary>
        /// Takes the query parameters and the row set to fill, both as class types marshaled as COM
        /// interfaces, and returns one of the two IRobotResultQueryReturnType values.
        /// </summary>
        [DispId(0x60010008), MethodImpl(MethodImplOptions.InternalCall)]
        IRobotResultQueryReturnType Query([In, MarshalAs(UnmanagedType.Interface)] RobotResultQueryParams _params, [In, MarshalAs(UnmanagedType.Interface)] RobotResultRowSet _ret_results);
    }

    /// <summary>
    /// Methods come in families. The plain forms take node and case, and the Ex forms add an
    /// optional case component. The Dyn forms add a mode number, and the DynComb forms take a mode
    /// combination type. Sum, DDCSum and SumForce variants drop the node argument. Every method
    /// returns a RobotReactionData object.
    /// </summary>
    [Guid("DDF180C2-D17B-11D2-986F-0080C86BE4DF"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IRobotReactionServer
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010000)]
        RobotReactionData Value([In] int node_num, [In] int case_num);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60010001), MethodImpl(MethodImplOptions.InternalCall)]
        RobotReactionData Local([In] int node_num, [In] int case_num);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60010002), MethodImpl(MethodImplOptions.InternalCall)]
        RobotReactionData DDC([In] int node_num, [In] int case_num);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60010003), MethodImpl(MethodImplOptions.InternalCall)]
        RobotReactionData DDCLocal([In] int node_num, [In] int case_num);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60010004), MethodImpl(MethodImplOptions.InternalCall)]
        RobotReactionData Sum([In] int case_num);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010005)]
        RobotReactionData DDCSum([In] int case_num);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010006)]
        RobotReactionData SumForce([In] int case_num);

        /// <summary>
        /// case_cmpnt defaults to 1 through DefaultParameterValue, so ValueEx(5, 2) sends the same
        /// arguments as ValueEx(5, 2, 1). The other Ex methods default the same way.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010007)]
        RobotReactionData ValueEx([In] int node_num, [In] int case_num, [Optional, DefaultParameterValue(1), In] int case_cmpnt);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60010008), MethodImpl(MethodImplOptions.InternalCall)]
        RobotReactionData LocalEx([In] int node_num, [In] int _case, [Optional, DefaultParameterValue(1), In] int case_cmpnt);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010009)]
        RobotReactionData DDCEx([In] int node_num, [In] int _case, [Optional, DefaultParameterValue(1), In] int case_cmpnt);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6001000A), MethodImpl(MethodImplOptions.InternalCall)]
        RobotReactionData DDCLocalEx([In] int node_num, [In] int _case, [Optional, DefaultParameterValue(1), In] int case_cmpnt);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6001000B), MethodImpl(MethodImplOptions.InternalCall)]
        RobotReactionData SumEx([In] int _case, [Optional, DefaultParameterValue(1), In] int case_cmpnt);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6001000C)]
        RobotReactionData DDCSumEx([In] int _case, [Optional, DefaultParameterValue(1), In] int case_cmpnt);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6001000D), MethodImpl(MethodImplOptions.InternalCall)]
        RobotReactionData SumForceEx([In] int _case, [Optional, DefaultParameterValue(1), In] int case_cmpnt);

        /// <summary>
        /// The mode number is the third argument for node-based Dyn methods and the second for the
        /// sum forms, after the case.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6001000E), MethodImpl(MethodImplOptions.InternalCall)]
        RobotReactionData DynValue([In] int node_num, [In] int _case, [In] int mode_num);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6001000F), MethodImpl(MethodImplOptions.InternalCall)]
        RobotReactionData DynLocal([In] int node_num, [In] int _case, [In] int mode_num);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60010010), MethodImpl(MethodImplOptions.InternalCall)]
        RobotReactionData DynDDC([In] int node_num, [In] int _case, [In] int mode_num);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010011)]
        RobotReactionData DynDDCLocal([In] int node_num, [In] int _case, [In] int mode_num);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010012)]
        RobotReactionData DynSum([In] int _case, [In] int mode_num);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60010013), MethodImpl(MethodImplOptions.InternalCall)]
        RobotReactionData DynDDCSum([In] int _case, [In] int mode_num);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60010014), MethodImpl(MethodImplOptions.InternalCall)]
        RobotReactionData DynSumForce([In] int _case, [In] int mode_num);

        /// <summary>
        /// DynComb methods replace the mode number with an IRobotModeCombinationType, which crosses
        /// as its underlying integer value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010015)]
        RobotReactionData DynCombValue([In] int node_num, [In] int _case, [In] IRobotModeCombinationType mode_cmb);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010016)]
        RobotReactionData DynCombLocal([In] int node_num, [In] int _case, [In] IRobotModeCombinationType mode_cmb);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010017)]
        RobotReactionData DynCombDDC([In] int node_num, [In] int _case, [In] IRobotModeCombinationType mode_cmb);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010018)]
        RobotReactionData DynCombDDCLocal([In] int node_num, [In] int _case, [In] IRobotModeCombinationType mode_cmb);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60010019), MethodImpl(MethodImplOptions.InternalCall)]
        RobotReactionData DynCombSum([In] int _case, [In] IRobotModeCombinationType mode_cmb);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6001001A), MethodImpl(MethodImplOptions.InternalCall)]
        RobotReactionData DynCombDDCSum([In] int _case, [In] IRobotModeCombinationType mode_cmb);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6001001B), MethodImpl(MethodImplOptions.InternalCall)]
        RobotReactionData DynCombSumForce([In] int _case, [In] IRobotModeCombinationType mode_cmb);
    }
}
