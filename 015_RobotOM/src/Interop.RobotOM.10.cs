/*
 * Declares the COM interop contracts through which managed code drives the RobotOM object model.
 * Each interface is ComImport with a fixed GUID and per-member dispatch IDs. Its methods have no
 * managed body; the runtime forwards every call to the COM object behind the reference and
 * marshals arguments and results across the boundary. Server interfaces take object numbers,
 * selections or parameter objects and return further COM interfaces such as collections,
 * eigenvalue records or result objects. The enums are plain integers passed through those calls.
 * Nothing here keeps state on the managed side, so every call reaches the COM component directly.
 */
namespace RobotOM {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID is the interface ID the COM object is queried for, so a cast to this interface
    /// fails unless it matches the registered one. TypeLibType 4160 is FDual plus FDispatchable, so
    /// the interface can be reached through its vtable or through the dispatch IDs. Because the
    /// interface is ComImport, vtable slots follow declaration order, and reordering, inserting or
    /// removing members would send calls to the wrong slot.
    /// </summary>
    [GuidAttribute("B9E29FE2-AB0D-11D2-9845-0080C86BE4DF")]
    [ComImport()]
    [TypeLibTypeAttribute(((short)(4160)))]
    public interface IRobotDataObjectServer {
        
        /// <summary>
        /// Returns an int rather than a bool, so callers test the number returned for obj_num and
        /// do not treat it as a Boolean.
        /// </summary>
        [DispIdAttribute(1610743808)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int Exist([InAttribute()] int obj_num);
        
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime-callable wrapper, so the managed
        /// reference keeps the COM object alive until it is released or collected.
        /// </summary>
        [DispIdAttribute(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        IRobotDataObject Get([InAttribute()] int obj_num);
        
        /// <summary>
        /// Takes the same RobotSelection type as DeleteMany, SetLabel and RemoveLabel, so one
        /// selection object can drive lookup, deletion and labelling of the same objects.
        /// </summary>
        [DispIdAttribute(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        IRobotCollection GetMany([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel);
        
        [DispIdAttribute(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        IRobotCollection GetAll();
        
        /// <summary>
        /// Single-object counterpart of DeleteMany, addressed by the same obj_num used by Exist and
        /// Get.
        /// </summary>
        [DispIdAttribute(1610743812)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Delete([InAttribute()] int obj_num);
        
        [DispIdAttribute(1610743813)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void DeleteMany([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel);
        
        /// <summary>
        /// lab_name is marshalled as a BSTR. RemoveLabel takes no name, only the label type, for
        /// the same selection.
        /// </summary>
        [DispIdAttribute(1610743814)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetLabel([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel, [InAttribute()] IRobotLabelType lab_type, [MarshalAs(UnmanagedType.BStr), InAttribute()] string lab_name);
        
        [DispIdAttribute(1610743815)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void RemoveLabel([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel, [InAttribute()] IRobotLabelType lab_type);
    }
    
    /// <summary>
    /// X, Y and Z take 0 to 2 while the whole-structure value is 15. The numbers cross the COM
    /// boundary as integers, so each must stay exactly as written.
    /// </summary>
    public enum IRobotDeadRecordValues {
        
        I_DRV_X = 0,
        
        I_DRV_Y = 1,
        
        I_DRV_Z = 2,
        
        I_DRV_ENTIRE_STRUCTURE = 15,
    }
    
    /// <summary>
    /// The six values run 0 to 5 without gaps, in declaration order, so they can index a
    /// six-element array directly.
    /// </summary>
    public enum IRobotDegreeOfFreedom {
        
        I_DOF_UX = 0,
        
        I_DOF_UY = 1,
        
        I_DOF_UZ = 2,
        
        I_DOF_RX = 3,
        
        I_DOF_RY = 4,
        
        I_DOF_RZ = 5,
    }
    
    /// <summary>
    /// Values run 1 to 11 with nothing at 0, so a default-initialised field of this type holds an
    /// unnamed value.
    /// </summary>
    public enum IRobotDirectory {
        
        I_D_EXE = 1,
        
        I_D_RES = 2,
        
        I_D_CONF = 3,
        
        I_D_USER_CONF = 4,
        
        I_D_TEMPLATE = 5,
        
        I_D_HELP = 6,
        
        I_D_USER_OUTPUT = 7,
        
        I_D_MAIN = 8,
        
        I_D_USER_MAIN = 9,
        
        I_D_USER_PROJECTS = 10,
        
        I_D_USER_TEMPLATE = 11,
    }
    
    /// <summary>
    /// The range 51 to 54 does not overlap IRobotDirectory's 1 to 11.
    /// </summary>
    public enum IRobotDirectoryExtension {
        
        I_DE_TEMPLATE = 51,
        
        I_DE_USER_CONF = 52,
        
        I_DE_CONF = 53,
        
        I_DE_USER_TEMPLATE = 54,
    }
    
    /// <summary>
    /// Damping is stored per mode number: set, read and remove all take the same _mode key, and
    /// GetModes lists the modes.
    /// </summary>
    [GuidAttribute("E1F3F70C-5F5E-490D-8DEE-AFC26E6EE4E9")]
    [ComImport()]
    [TypeLibTypeAttribute(((short)(4160)))]
    public interface IRobotDynamicAnalysisDamping {
        
        [DispIdAttribute(1610743812)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetModeDamping([InAttribute()] int _mode, [InAttribute()] double _damp_value);
        
        [DispIdAttribute(1610743813)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        double GetModeDamping([InAttribute()] int _mode);
        
        [DispIdAttribute(1610743814)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void RemoveModeDamping([InAttribute()] int _mode);
        
        /// <summary>
        /// The signature returns a general System.Array, which fixes neither the element type nor
        /// the rank, so callers cast the elements at run time.
        /// </summary>
        [DispIdAttribute(1610743815)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        System.Array GetModes();
    }
    
    /// <summary>
    /// VARIABLE (3) is declared before MODAL (2). Listing order is not numeric order, so comparing
    /// or sorting by value gives a different order.
    /// </summary>
    public enum IRobotDynamicAnalysisDampingType {
        
        I_DADT_NONE = 0,
        
        I_DADT_CONSTANT = 1,
        
        I_DADT_VARIABLE = 3,
        
        I_DADT_MODAL = 2,
    }
    
    [GuidAttribute("976214D6-3DDF-11D4-B820-0050DA76755E")]
    [ComImport()]
    [TypeLibTypeAttribute(((short)(4160)))]
    public interface IRobotEigenvaluesServer {
        
        /// <summary>
        /// Addresses one eigenvalue record by load case and mode number. CombValue swaps the mode
        /// number for a mode-combination kind.
        /// </summary>
        [DispIdAttribute(1610743808)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        RobotEigenvalues Value([InAttribute()] int case_num, [InAttribute()] int mode_num);
        
        [DispIdAttribute(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        RobotEigenvalues CombValue([InAttribute()] int case_num, [InAttribute()] IRobotModeCombinationType mode_cmb);
    }
    
    [GuidAttribute("3516D052-54B1-11D4-B842-0050DA76755E")]
    [ComImport()]
    [TypeLibTypeAttribute(((short)(4160)))]
    public interface IRobotEigenvectorsServer {
        
        /// <summary>
        /// Follows the same pattern as the eigenvalue server with a node number added in front, and
        /// returns displacement data rather than an eigenvalue record.
        /// </summary>
        [DispIdAttribute(1610743808)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        IRobotDisplacementData Value([InAttribute()] int node_num, [InAttribute()] int case_num, [InAttribute()] int mode_num);
        
        [DispIdAttribute(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        IRobotDisplacementData CombValue([InAttribute()] int node_num, [InAttribute()] int case_num, [InAttribute()] IRobotModeCombinationType mode_cmb);
    }
    
    /// <summary>
    /// Numeric order differs from declaration order: SPARSE and SPARSE_M (4, 5) are listed before
    /// ITERATIVE and AUTO (2, 3).
    /// </summary>
    public enum IRobotEquationSolvingMethod {
        
        I_ESM_FRONTAL = 0,
        
        I_ESM_SKYLINE = 1,
        
        I_ESM_SPARSE = 4,
        
        I_ESM_SPARSE_M = 5,
        
        I_ESM_ITERATIVE = 2,
        
        I_ESM_AUTO = 3,
    }
    
    [GuidAttribute("E10264C8-79A1-452A-A586-587A081D4B80")]
    [ComImport()]
    [TypeLibTypeAttribute(((short)(4160)))]
    public interface IRobotEurocodeSteelConnectionFactors {
        
        /// <summary>
        /// Offers two ways to load the factors, by number or by BSTR name, each returning a bool
        /// from the COM side.
        /// </summary>
        [DispIdAttribute(1610743828)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool LoadFromCodeNumber([InAttribute()] int _code_number);
        
        [DispIdAttribute(1610743829)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool LoadFromCode([MarshalAs(UnmanagedType.BStr), InAttribute()] string _code_name);
    }
    
    /// <summary>
    /// Has the same two methods as the connection-factors interface but different dispatch IDs, so
    /// a late-bound call must use the IDs of the interface actually held.
    /// </summary>
    [GuidAttribute("1A277BA2-9D81-4F52-8556-70FFBAB120A5")]
    [ComImport()]
    [TypeLibTypeAttribute(((short)(4160)))]
    public interface IRobotEurocodeSteelDesignFactors {
        
        [DispIdAttribute(1610743816)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool LoadFromCodeNumber([InAttribute()] int _code_number);
        
        [DispIdAttribute(1610743817)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool LoadFromCode([MarshalAs(UnmanagedType.BStr), InAttribute()] string _code_name);
    }
    
    public enum IRobotExternalFileFormat {
        
        /// <summary>
        /// The values 1 and 2 travel as integers, and nothing is defined at 0.
        /// </summary>
        I_EFF_STR = 1,
        
        I_EFF_DXF = 2,
    }
    
    public enum IRobotExternalPreviewFormat {
        
        EPF_HTML = 1,
        
        EPF_MS_OFFICE = 2,
        
        EPF_OPEN_OFFICE = 3,
    }
    
    [GuidAttribute("14218059-EB5E-4B84-8C32-7683B4AFB7F9")]
    [ComImport()]
    [TypeLibTypeAttribute(((short)(4160)))]
    public interface IRobotExtremeResultServer {
        
        /// <summary>
        /// MinValue and MaxValue take the same parameter type, so one params object can be queried
        /// for both bounds.
        /// </summary>
        [DispIdAttribute(1610743808)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        RobotExtremeValue MinValue([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RobotExtremeParams _params);
        
        [DispIdAttribute(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        RobotExtremeValue MaxValue([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RobotExtremeParams _params);
    }
    
    /// <summary>
    /// Values are neither contiguous nor in declaration order. Deflection (153 to 155) is listed
    /// before bar displacement (147 to 152), FX_SX (173) follows 177, and the excitation node
    /// (1861) follows frequency (1862). Code must match these exact numbers and not rely on
    /// position or ranges.
    /// </summary>
    public enum IRobotExtremeValueType {
        
        I_EVT_REACTION_FX = 109,
        
        I_EVT_REACTION_FY = 110,
        
        I_EVT_REACTION_FZ = 111,
        
        I_EVT_REACTION_MX = 112,
        
        I_EVT_REACTION_MY = 113,
        
        I_EVT_REACTION_MZ = 114,
        
        I_EVT_DISPLACEMENT_NODE_UX = 141,
        
        I_EVT_DISPLACEMENT_NODE_UY = 142,
        
        I_EVT_DISPLACEMENT_NODE_UZ = 143,
        
        I_EVT_DISPLACEMENT_NODE_RX = 144,
        
        I_EVT_DISPLACEMENT_NODE_RY = 145,
        
        I_EVT_DISPLACEMENT_NODE_RZ = 146,
        
        I_EVT_DEFLECTION_UX = 153,
        
        I_EVT_DEFLECTION_UY = 154,
        
        I_EVT_DEFLECTION_UZ = 155,
        
        I_EVT_DISPLACEMENT_BAR_UX = 147,
        
        I_EVT_DISPLACEMENT_BAR_UY = 148,
        
        I_EVT_DISPLACEMENT_BAR_UZ = 149,
        
        I_EVT_DISPLACEMENT_BAR_RX = 150,
        
        I_EVT_DISPLACEMENT_BAR_RY = 151,
        
        I_EVT_DISPLACEMENT_BAR_RZ = 152,
        
        I_EVT_FORCE_BAR_FX = 165,
        
        I_EVT_FORCE_BAR_FY = 166,
        
        I_EVT_FORCE_BAR_FZ = 167,
        
        I_EVT_FORCE_BAR_MX = 168,
        
        I_EVT_FORCE_BAR_MY = 169,
        
        I_EVT_FORCE_BAR_MZ = 170,
        
        I_EVT_STRESS_BAR_SMAX = 171,
        
        I_EVT_STRESS_BAR_SMIN = 172,
        
        I_EVT_STRESS_BAR_SMAX_MY = 174,
        
        I_EVT_STRESS_BAR_SMAX_MZ = 175,
        
        I_EVT_STRESS_BAR_SMIN_MY = 176,
        
        I_EVT_STRESS_BAR_SMIN_MZ = 177,
        
        I_EVT_STRESS_BAR_FX_SX = 173,
        
        I_EVT_STRESS_BAR_TY = 179,
        
        I_EVT_STRESS_BAR_TZ = 180,
        
        I_EVT_STRESS_BAR_T = 182,
        
        I_EVT_PSEUDOSTATIC_FORCE_FX = 251,
        
        I_EVT_PSEUDOSTATIC_FORCE_FY = 252,
        
        I_EVT_PSEUDOSTATIC_FORCE_FZ = 253,
        
        I_EVT_PSEUDOSTATIC_FORCE_MX = 254,
        
        I_EVT_PSEUDOSTATIC_FORCE_MY = 255,
        
        I_EVT_PSEUDOSTATIC_FORCE_MZ = 256,
        
        /// <summary>
        /// The G and T group uses 1328 to 1333, a range separate from the F and M group at 251 to
        /// 256, so a range check over one group misses the other.
        /// </summary>
        I_EVT_PSEUDOSTATIC_FORCE_GX = 1328,
        
        I_EVT_PSEUDOSTATIC_FORCE_GY = 1329,
        
        I_EVT_PSEUDOSTATIC_FORCE_GZ = 1330,
        
        I_EVT_PSEUDOSTATIC_FORCE_TX = 1331,
        
        I_EVT_PSEUDOSTATIC_FORCE_TY = 1332,
        
        I_EVT_PSEUDOSTATIC_FORCE_TZ = 1333,
        
        I_EVT_TIME_VX = 257,
        
        I_EVT_TIME_VY = 258,
        
        I_EVT_TIME_VZ = 259,
        
        I_EVT_TIME_VRX = 260,
        
        I_EVT_TIME_VRY = 261,
        
        I_EVT_TIME_VRZ = 262,
        
        I_EVT_TIME_AX = 263,
        
        I_EVT_TIME_AY = 264,
        
        I_EVT_TIME_AZ = 265,
        
        I_EVT_TIME_ARX = 266,
        
        I_EVT_TIME_ARY = 267,
        
        I_EVT_TIME_ARZ = 268,
        
        I_EVT_FRF_VX = 1783,
        
        I_EVT_FRF_VY = 1784,
        
        I_EVT_FRF_VZ = 1785,
        
        I_EVT_FOOTFALL_A = 1854,
        
        I_EVT_FOOTFALL_RF_RESONANT = 1855,
        
        I_EVT_FOOTFALL_RF_TRANSIENT = 1856,
        
        I_EVT_FOOTFALL_RF_OVERALL = 1857,
        
        I_EVT_FOOTFALL_VRMS = 1858,
        
        I_EVT_FOOTFALL_VRMQ = 1859,
        
        I_EVT_FOOTFALL_FREQUENCY = 1862,
        
        I_EVT_FOOTFALL_EXCITATION_NODE = 1861,
    }
    
    [GuidAttribute("457A6489-D1EC-44EA-8C11-29A81108BA5E")]
    [ComImport()]
    [TypeLibTypeAttribute(((short)(4160)))]
    public interface IRobotFRFResultServer {
        
        /// <summary>
        /// Addresses one result by node, load case and step number, each passed as a plain int.
        /// </summary>
        [DispIdAttribute(1610743808)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        RobotFRFResults Value([InAttribute()] int _node, [InAttribute()] int _case, [InAttribute()] int _step);
    }
    
    [GuidAttribute("4CF01CFB-532C-4CB4-A9EF-9E6BB86A4D21")]
    [ComImport()]
    [TypeLibTypeAttribute(((short)(4160)))]
    public interface IRobotFeExtremeParams {
        
        /// <summary>
        /// Takes a definition kind plus three components. GetDirX hands back the kind as its return
        /// value and writes the components through out parameters.
        /// </summary>
        [DispIdAttribute(1610743826)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetDirX([InAttribute()] IRobotObjLocalXDirDefinitionType _def_type, [InAttribute()] double _x, [InAttribute()] double _y, [InAttribute()] double _z);
        
        /// <summary>
        /// The three out doubles are marshalled back by reference, so callers must declare
        /// variables to receive them.
        /// </summary>
        [DispIdAttribute(1610743827)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        IRobotObjLocalXDirDefinitionType GetDirX(out double _x, out double _y, out double _z);
        
        /// <summary>
        /// Resetting clears the parameters set on this object, so one instance can be reused
        /// between queries.
        /// </summary>
        [DispIdAttribute(1610743828)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Reset();
    }
    
    [GuidAttribute("6CF0C60E-7E47-4797-9AFF-F04E37DDECAA")]
    [ComImport()]
    [TypeLibTypeAttribute(((short)(4160)))]
    public interface IRobotFeExtremeValue {
        
        /// <summary>
        /// Exposes only the read side of the direction, in the same out-parameter form as the
        /// params interfaces.
        /// </summary>
        [DispIdAttribute(1610743821)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        IRobotObjLocalXDirDefinitionType GetDirX(out double _x, out double _y, out double _z);
    }
    
    public enum IRobotFeLayerType {
        
        I_FLT_UPPER = 1,
        
        I_FLT_MIDDLE = 2,
        
        I_FLT_LOWER = 3,
        
        I_FLT_ARBITRARY = 4,
    }
    
    [GuidAttribute("3B05F3DB-BD6A-4FB0-9540-94BC7E2B6706")]
    [ComImport()]
    [TypeLibTypeAttribute(((short)(4160)))]
    public interface IRobotFeMultiExtremeValue {
        
        /// <summary>
        /// One multi-extreme result can be read either by result type or by position.
        /// </summary>
        [DispIdAttribute(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        RobotFeExtremeValue GetByResType([InAttribute()] IRobotFeResultType _result_type);
        
        /// <summary>
        /// The index form allows iteration without knowing which result types were requested.
        /// </summary>
        [DispIdAttribute(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        RobotFeExtremeValue Get([InAttribute()] int _idx);
    }
    
    [GuidAttribute("87F73842-D429-408F-856F-2FFD2DD90EA0")]
    [ComImport()]
    [TypeLibTypeAttribute(((short)(4160)))]
    public interface IRobotFeMultiResultType {
        
        /// <summary>
        /// Builds a list of result types by Add and Remove, read back by position through Get. It
        /// is passed to the multi min and max queries to pick which extremes to compute.
        /// </summary>
        [DispIdAttribute(1610743809)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Add([InAttribute()] IRobotFeResultType _result_type);
        
        [DispIdAttribute(1610743810)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Remove([InAttribute()] IRobotFeResultType _result_type);
        
        [DispIdAttribute(1610743811)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        IRobotFeResultType Get([InAttribute()] int _idx);
    }
    
    [GuidAttribute("5477A032-191C-11D5-B8DE-0050DA76755E")]
    [ComImport()]
    [TypeLibTypeAttribute(((short)(4160)))]
    public interface IRobotFeResultParams {
        
        /// <summary>
        /// Uses the same direction setter and getter shape as the extreme params, including the
        /// out-parameter getter.
        /// </summary>
        [DispIdAttribute(1610743826)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetDirX([InAttribute()] IRobotObjLocalXDirDefinitionType _def_type, [InAttribute()] double _x, [InAttribute()] double _y, [InAttribute()] double _z);
        
        [DispIdAttribute(1610743827)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        IRobotObjLocalXDirDefinitionType GetDirX(out double _x, out double _y, out double _z);
    }
    
    public enum IRobotFeResultReducedCutPosition {
        
        /// <summary>
        /// Horizontal cuts take 1 to 3 and vertical cuts 4 to 6, while the vertical ones are
        /// declared first. Code must use the numbers, not the listing order.
        /// </summary>
        I_FRRCP_VERTICAL_LEFT = 4,
        
        I_FRRCP_VERTICAL_MIDDLE = 5,
        
        I_FRRCP_VERTICAL_RIGHT = 6,
        
        I_FRRCP_HORIZONTAL_TOP = 3,
        
        I_FRRCP_HORIZONTAL_MIDDLE = 2,
        
        I_FRRCP_HORIZONTAL_BOTTOM = 1,
    }
    
    [GuidAttribute("B65378E2-192C-11D5-B8DE-0050DA76755E")]
    [ComImport()]
    [TypeLibTypeAttribute(((short)(4160)))]
    public interface IRobotFeResultServer {
        
        /// <summary>
        /// Detailed, Principal and Complex all take the same RobotFeResultParams, so one params
        /// object can feed all three views.
        /// </summary>
        [DispIdAttribute(1610743808)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        RobotFeResultDetailed Detailed([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RobotFeResultParams _param);
        
        [DispIdAttribute(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        RobotFeResultPrincipal Principal([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RobotFeResultParams _param);
        
        [DispIdAttribute(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        RobotFeResultComplex Complex([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RobotFeResultParams _param);
        
        /// <summary>
        /// _node is optional, and a C# caller that omits it passes 0.
        /// </summary>
        [DispIdAttribute(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        RobotFeResultReinforcement Reinforcement([InAttribute()] int _elem_or_panel, [Optional, DefaultParameterValue(0), InAttribute()] int _node);
        
        /// <summary>
        /// Takes a panel, a cut position and a load case. ReducedEx adds a part index and a case
        /// component.
        /// </summary>
        [DispIdAttribute(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        RobotFeResultReduced Reduced([InAttribute()] int _panel, [InAttribute()] IRobotFeResultReducedCutPosition _cut, [InAttribute()] int _case);
        
        /// <summary>
        /// MinValue and MaxValue share one RobotFeExtremeParams type. The multi variants also take
        /// a list of result types and return a multi-extreme object.
        /// </summary>
        [DispIdAttribute(1610743814)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        RobotFeExtremeValue MinValue([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RobotFeExtremeParams _params);
        
        [DispIdAttribute(1610743815)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        RobotFeExtremeValue MaxValue([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RobotFeExtremeParams _params);
        
        /// <summary>
        /// Returns one object holding an extreme for each requested result type, read back through
        /// GetByResType or Get.
        /// </summary>
        [DispIdAttribute(1610743816)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        RobotFeMultiExtremeValue MultiMinValue([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RobotFeExtremeParams _params, [InAttribute()] [MarshalAs(UnmanagedType.Interface)] RobotFeMultiResultType _result_ids);
        
        [DispIdAttribute(1610743817)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        RobotFeMultiExtremeValue MultiMaxValue([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RobotFeExtremeParams _params, [InAttribute()] [MarshalAs(UnmanagedType.Interface)] RobotFeMultiResultType _result_ids);
        
        /// <summary>
        /// _case_cmpnt is optional, and a C# caller that omits it passes 1, not 0.
        /// </summary>
        [DispIdAttribute(1610743818)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        RobotFeResultReduced ReducedEx([InAttribute()] int _panel, [InAttribute()] int _part_idx, [InAttribute()] IRobotFeResultReducedCutPosition _cut_pos, [InAttribute()] int _case, [Optional, DefaultParameterValue(1), InAttribute()] int _case_cmpnt);
    }
    
    /// <summary>
    /// The five values run 0 to 4 without gaps, with NO_SMOOTHING at 0, so a default-initialised
    /// field means no smoothing.
    /// </summary>
    public enum IRobotFeResultSmoothing {
        
        I_FRS_NO_SMOOTHING = 0,
        
        I_FRS_GLOBAL_SMOOTHING = 1,
        
        I_FRS_SMOOTHING_WITHIN_A_PANEL = 2,
        
        I_FRS_SMOOTHING_ACCORDING_TO_SELECTION = 3,
        
        I_FRS_IN_ELEMENT_CENTER = 4,
    }
}
