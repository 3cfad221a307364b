/*
 * Declares managed wrappers through which .NET code reaches COM objects: three creatable
 * parameter-holder classes, a creatable list of calculation parameter sets keyed by label, a
 * window interface, and two enums of numeric codes. None of the methods has a managed body; the
 * runtime routes each call to the wrapped COM object, marshaling strings as BSTRs and objects as
 * COM interface pointers. The three holder classes declare the same typed get, set, clear and
 * validate methods with matching dispatch IDs. The list class works with the first holder type,
 * handing out and storing RBestCalcParamsData instances under a string label. The enums carry no
 * logic; they are numbers passed across the COM boundary.
 */
namespace RobotOM
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The Guid is the COM class identifier: constructing this class with new makes the runtime
    /// create the COM object registered under it. ClassInterfaceType.None means no class interface
    /// is generated, so callers reach the methods only through the implemented interfaces. Each
    /// value is addressed by an integer param_id together with a type, and the type is chosen by
    /// calling the Double, Integer or String method.
    /// </summary>
    [Guid("7B7EAC73-B395-11D3-9978-0080C86BE4DF")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class RBestCalcParamsDataClass : IRBestCalcParamsData, RBestCalcParamsData
    {
        
        /// <summary>
        /// The int result is the native method's own return value, not the parameter. The parameter
        /// value arrives only through the out argument, which the marshaler fills after the COM
        /// call returns.
        /// </summary>
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetDouble([In] int param_id, out double _value);

        /// <summary>
        /// Both arguments are marked In, so nothing is copied back to the caller, and any status
        /// comes back only through the int result.
        /// </summary>
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int SetDouble([In] int param_id, [In] double _value);

        /// <summary>
        /// Integers cross the boundary as 32-bit values in both directions, so the out value is
        /// copied back without conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60020002)]
        public virtual extern int GetInteger([In] int param_id, out int _value);

        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int SetInteger([In] int param_id, [In] int _value);

        /// <summary>
        /// The BSTR the COM object returns is converted into a managed string for the out argument.
        /// SetString below marshals a managed string the same way in the opposite direction.
        /// </summary>
        [DispId(0x60020004)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetString([In] int param_id, [MarshalAs(UnmanagedType.BStr)] out string _value);

        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int SetString([In] int param_id, [MarshalAs(UnmanagedType.BStr)] [In] string _value);

        /// <summary>
        /// Unlike the three typed Clear methods below, this one takes no param_id and returns
        /// nothing, so it has no per-parameter target and gives no status back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60020006)]
        public virtual extern void Clear();

        /// <summary>
        /// The typed Clear methods return void, so through this wrapper a caller gets no indication
        /// of whether param_id was known.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60020007)]
        public virtual extern void ClearInteger([In] int param_id);

        [DispId(0x60020008)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearDouble([In] int param_id);

        [DispId(0x60020009)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearString([In] int param_id);

        /// <summary>
        /// Takes the same param_id and value pair as SetDouble, but returns only an int and sets
        /// nothing on the managed side.
        /// </summary>
        [DispId(0x6002000a)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int IsValidDouble([In] int param_id, [In] double _value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x6002000b)]
        public virtual extern int IsValidInteger([In] int param_id, [In] int _value);

        /// <summary>
        /// The In and BStr attributes send the string to the COM object in one direction only; no
        /// changed text comes back.
        /// </summary>
        [DispId(0x6002000c)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int IsValidString([In] int param_id, [In] [MarshalAs(UnmanagedType.BStr)] string _value);
    }

    /// <summary>
    /// Creatable COM class that holds RBestCalcParamsData objects under string labels. A sequence
    /// the signatures support is to call Create, fill the returned object through its Set methods,
    /// and then Store it under a label; Get and Delete later address it by the same label.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7B7EAC74-B395-11D3-9978-0080C86BE4DF")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class RBestCalcParamsDataListClass : IRBestCalcParamsDataList, RBestCalcParamsDataList
    {
        
        /// <summary>
        /// Returns an interface pointer wrapped as RBestCalcParamsData, so the caller uses the
        /// result through the same typed methods as a holder made with new
        /// RBestCalcParamsDataClass().
        /// </summary>
        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RBestCalcParamsData Get([MarshalAs(UnmanagedType.BStr)] [In] string lab_name);

        /// <summary>
        /// The label is the only key: the string passed to Store identifies the entry here, and the
        /// int result is whatever the COM method returns.
        /// </summary>
        [DispId(0x60020004)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Delete([MarshalAs(UnmanagedType.BStr)] [In] string lab_name);

        /// <summary>
        /// The parameter object is passed as a COM interface pointer. An object obtained from
        /// Create or Get fits, because both return this interface type.
        /// </summary>
        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Store([MarshalAs(UnmanagedType.BStr)] [In] string lab_name, [MarshalAs(UnmanagedType.Interface)] [In] RBestCalcParamsData _params);

        /// <summary>
        /// Takes no label, so a label can be supplied only through Store.
        /// </summary>
        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RBestCalcParamsData Create();
    }

    /// <summary>
    /// Same members and dispatch IDs as RBestCalcParamsDataClass, but with a different COM class
    /// identifier. As a result, new on this type creates a different COM object, which implements
    /// IRBestDimParams.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7B7EAC78-B395-11D3-9978-0080C86BE4DF")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class RBestDimParamsClass : IRBestDimParams, RBestDimParams
    {
        
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetDouble([In] int param_id, out double _value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60020001)]
        public virtual extern int SetDouble([In] int param_id, [In] double _value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60020002)]
        public virtual extern int GetInteger([In] int param_id, out int _value);

        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int SetInteger([In] int param_id, [In] int _value);

        [DispId(0x60020004)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetString([In] int param_id, [MarshalAs(UnmanagedType.BStr)] out string _value);

        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int SetString([In] int param_id, [MarshalAs(UnmanagedType.BStr)] [In] string _value);

        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();

        [DispId(0x60020007)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearInteger([In] int param_id);

        [DispId(0x60020008)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearDouble([In] int param_id);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60020009)]
        public virtual extern void ClearString([In] int param_id);

        [DispId(0x6002000a)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int IsValidDouble([In] int param_id, [In] double _value);

        [DispId(0x6002000b)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int IsValidInteger([In] int param_id, [In] int _value);

        [DispId(0x6002000c)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int IsValidString([In] int param_id, [MarshalAs(UnmanagedType.BStr)] [In] string _value);
    }

    /// <summary>
    /// At the managed level this matches the two holder classes above; only the Guid and the
    /// implemented interfaces differ. Which COM object gets created therefore depends solely on the
    /// class named in new.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7B7EAC77-B395-11D3-9978-0080C86BE4DF")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class RBestForceDataClass : IRBestForceData, RBestForceData
    {
        
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetDouble([In] int param_id, out double _value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60020001)]
        public virtual extern int SetDouble([In] int param_id, [In] double _value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60020002)]
        public virtual extern int GetInteger([In] int param_id, out int _value);

        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int SetInteger([In] int param_id, [In] int _value);

        [DispId(0x60020004)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetString([In] int param_id, [MarshalAs(UnmanagedType.BStr)] out string _value);

        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int SetString([In] int param_id, [MarshalAs(UnmanagedType.BStr)] [In] string _value);

        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();

        [DispId(0x60020007)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearInteger([In] int param_id);

        [DispId(0x60020008)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearDouble([In] int param_id);

        [DispId(0x60020009)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearString([In] int param_id);

        [DispId(0x6002000a)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int IsValidDouble([In] int param_id, [In] double _value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x6002000b)]
        public virtual extern int IsValidInteger([In] int param_id, [In] int _value);

        [DispId(0x6002000c)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int IsValidString([In] int param_id, [MarshalAs(UnmanagedType.BStr)] [In] string _value);
    }

    /// <summary>
    /// Numeric codes grouped by name prefix. In many groups each value is a distinct power of two,
    /// so values combine with bitwise OR and are tested with AND. Values repeat across groups, and
    /// the enum has no Flags attribute, so ToString names only single defined values. For example,
    /// OR-ing MTC_MATERIAL (1) and MTC_COMPRESSION (2) gives 3, which ToString reports as
    /// I_VVSV_MAPS_LAYER_MAXIMUM because that member also equals 3.
    /// </summary>
    public enum IRobotViewVisibilityStatusValue
    {
        /// <summary>
        /// Each group starts again at 1 instead of continuing the previous group's bits, so
        /// I_VVSV_MTC_MATERIAL == I_VVSV_STRUCTURE_ON. A stored value means nothing without knowing
        /// which group it belongs to.
        /// </summary>
        I_VVSV_MTC_MATERIAL = 1,
        I_VVSV_MTC_COMPRESSION = 2,
        I_VVSV_MTC_TENSION = 4,
        I_VVSV_MTC_CABLE = 8,
        I_VVSV_MTC_FEM = 16,
        I_VVSV_STRUCTURE_ON = 1,
        I_VVSV_STRUCTURE_POI = 2,
        I_VVSV_STRUCTURE_HDL = 4,
        I_VVSV_STRUCTURE_COR = 8,
        I_VVSV_STRUCTURE_SHD = 16,
        I_VVSV_STRUCTURE_SPD = 32,
        I_VVSV_STRUCTURE_HDF = 64,
        I_VVSV_STRUCTURE_HDR = 128,
        /// <summary>
        /// 212 has bits 4, 16, 64 and 128 set, the same bits as HDL, SHD, HDF and HDR, so a test
        /// such as (v &amp; HDR) != 0 also succeeds for HID.
        /// </summary>
        I_VVSV_STRUCTURE_HID = 212,
        I_VVSV_SUPPORTS_SYMB = 1,
        I_VVSV_SUPPORTS_COD = 2,
        I_VVSV_SUPPORTS_LBL = 4,
        I_VVSV_ANALYSIS_DET = 1,
        I_VVSV_ANALYSIS_GLO = 2,
        I_VVSV_ANALYSIS_INF = 8,
        I_VVSV_ENVELOPES_MIN = 1,
        I_VVSV_ENVELOPES_MAX = 2,
        I_VVSV_ENVELOPES_CMP = 4,
        I_VVSV_ENVELOPES_ONE = 8,
        I_VVSV_ENVELOPES_HST = 16,
        I_VVSV_ENVELOPES_CUT = 32,
        I_VVSV_ENVELOPES_SEU = 64,
        I_VVSV_ENVELOPES_SET = 128,
        I_VVSV_SECTION_DRAW_SHAPE = 1,
        I_VVSV_SECTION_DRAW_COLOR = 16,
        I_VVSV_SECTION_DRAW_TOP_BOTTOM = 32,
        I_VVSV_SECTION_DRAW_GROUP = 64,
        I_VVSV_SECTION_SYMB_SYMB = 1,
        I_VVSV_SECTION_SYMB_ELA = 2,
        I_VVSV_FILL_FILL = 1,
        I_VVSV_FILL_AVG = 2,
        I_VVSV_FILL_VAL = 4,
        I_VVSV_FILL_ISO = 8,
        I_VVSV_FILL_BOR = 16,
        I_VVSV_FILL_TAN = 32,
        I_VVSV_FILL_DEF = 64,
        /// <summary>
        /// These four values occupy bits 8 and 9 as a two-bit field. Because 768 is 256 | 512, a
        /// mask test for GLO or LOC alone also matches SEL; compare (v &amp; 768) against one exact
        /// value to tell them apart. NON is 0, so it shows up only as that masked comparison being
        /// zero.
        /// </summary>
        I_VVSV_FILL_SMOOTH_NON = 0,
        I_VVSV_FILL_SMOOTH_GLO = 256,
        I_VVSV_FILL_SMOOTH_LOC = 512,
        I_VVSV_FILL_SMOOTH_SEL = 768,
        I_VVSV_RIGID_LINKS_RIG = 1,
        I_VVSV_RIGID_LINKS_SYM = 2,
        I_VVSV_RIGID_LINKS_DET = 4,
        I_VVSV_RIGID_LINKS_SUR = 8,
        I_VVSV_FE_CON = 1,
        I_VVSV_FE_COI = 2,
        I_VVSV_FE_COL = 4,
        I_VVSV_FE_COE = 8,
        I_VVSV_FE_MES = 16,
        I_VVSV_FE_EMI = 32,
        I_VVSV_FE_RES = 64,
        I_VVSV_FE_DSC = 128,
        I_VVSV_FE_DSO = 256,
        I_VVSV_FE_EDG = 512,
        I_VVSV_FE_ADV = 1024,
        I_VVSV_ELE_BAR_NUM = 1,
        I_VVSV_ELE_CAL_NUM = 2,
        I_VVSV_ELE_FE_NUM = 4,
        I_VVSV_ELE_FE_VIS = 8,
        I_VVSV_MOBILE_ROUTE = 1,
        I_VVSV_MOBILE_CAR = 2,
        I_VVSV_MOBILE_ELE = 4,
        I_VVSV_MOBILE_LOADS = 8,
        /// <summary>
        /// Listed apart from the other STRUCTURE members. 256 is the next bit above HDR (128) and
        /// is not among the bits of HID (212).
        /// </summary>
        I_VVSV_STRUCTURE_HDY = 256,
        /// <summary>
        /// 1024 lies above the 768 smoothing field, so it does not overlap bits 8 and 9 and can be
        /// OR-ed with a smoothing value.
        /// </summary>
        I_VVSV_FILL_SMOOTH_CAR = 1024,
        /// <summary>
        /// Bits 128 and 2048 are skipped in this run and are taken by I_VVSV_FORCES_BAR_REACT_KY
        /// and _KZ near the end. As a result, every FORCES-prefixed value is a distinct bit and all
        /// of them can be OR-ed together.
        /// </summary>
        I_VVSV_FORCES_FX = 1,
        I_VVSV_FORCES_FY = 2,
        I_VVSV_FORCES_FZ = 4,
        I_VVSV_FORCES_FXC = 8,
        I_VVSV_FORCES_MX = 16,
        I_VVSV_FORCES_MY = 32,
        I_VVSV_FORCES_MZ = 64,
        I_VVSV_FORCES_UX = 256,
        I_VVSV_FORCES_UY = 512,
        I_VVSV_FORCES_UZ = 1024,
        I_VVSV_FORCES_DFL = 4096,
        I_VVSV_STRESSES_NORMALMIN = 1,
        I_VVSV_STRESSES_NORMALMAX = 2,
        I_VVSV_STRESSES_FLEXMIN_MY = 4,
        I_VVSV_STRESSES_FLEXMIN_MZ = 8,
        I_VVSV_STRESSES_FLEXMAX_MY = 16,
        I_VVSV_STRESSES_FLEXMAX_MZ = 32,
        I_VVSV_STRESSES_AXIAL = 64,
        I_VVSV_STRESSES_SHEAR_Y = 128,
        I_VVSV_STRESSES_SHEAR_Z = 256,
        I_VVSV_STRESSES_TORSION = 512,
        I_VVSV_DEFORMATION_EXACT = 1,
        I_VVSV_DEFORMATION_STD = 2,
        I_VVSV_REACTIONS_F = 1,
        I_VVSV_REACTIONS_M = 2,
        I_VVSV_REACTIONS_RESID_F = 4,
        I_VVSV_REACTIONS_RESID_M = 8,
        I_VVSV_REACTIONS_VAL = 16,
        I_VVSV_REACTIONS_ROT = 32,
        I_VVSV_REACTIONS_DIV = 64,
        I_VVSV_LOADS_SYMBOL = 1,
        I_VVSV_LOADS_VALUE = 2,
        /// <summary>
        /// These reuse the bits 1 to 128 that the STRESSES members above also use, so the two
        /// groups cannot share one combined value.
        /// </summary>
        I_VVSV_STRESSES_GLOBAL_USER_MIN = 1,
        I_VVSV_STRESSES_GLOBAL_USER_MAX = 2,
        I_VVSV_STRESSES_GLOBAL_NORMAL_MIN = 4,
        I_VVSV_STRESSES_GLOBAL_NORMAL_MAX = 8,
        I_VVSV_STRESSES_GLOBAL_TAU_MIN = 16,
        I_VVSV_STRESSES_GLOBAL_TAU_MAX = 32,
        I_VVSV_STRESSES_GLOBAL_MISES_MIN = 64,
        I_VVSV_STRESSES_GLOBAL_MISES_MAX = 128,
        /// <summary>
        /// BAR_MAPS values are neither powers of two nor contiguous (165 to 170, then 796 and 271),
        /// so OR-ing them gives unrelated codes: FX (165) | FY (166) = 167, which equals FZ.
        /// </summary>
        I_VVSV_BAR_MAPS_FX = 165,
        I_VVSV_BAR_MAPS_FY = 166,
        I_VVSV_BAR_MAPS_FZ = 167,
        I_VVSV_BAR_MAPS_MX = 168,
        I_VVSV_BAR_MAPS_MY = 169,
        I_VVSV_BAR_MAPS_MZ = 170,
        I_VVSV_BAR_MAPS_STRESS_S_MAX = 171,
        I_VVSV_BAR_MAPS_STRESS_S_MIN = 172,
        I_VVSV_BAR_MAPS_STRESS_FX_AX = 173,
        I_VVSV_BAR_MAPS_STRESS_S_MAX_MY = 174,
        I_VVSV_BAR_MAPS_STRESS_S_MAX_MZ = 175,
        I_VVSV_BAR_MAPS_STRESS_S_MIN_MY = 176,
        I_VVSV_BAR_MAPS_STRESS_S_MIN_MZ = 177,
        I_VVSV_BAR_MAPS_SHEAR_STRESS_TY = 179,
        I_VVSV_BAR_MAPS_SHEAR_STRESS_TZ = 180,
        I_VVSV_BAR_MAPS_SHEAR_STRESS_T = 182,
        I_VVSV_BAR_MAPS_DESIGN_RATIO = 796,
        I_VVSV_BAR_MAPS_DESIGN_MEMB_LENGTH = 271,
        I_VVSV_BAR_MAPS_DESIGN_SLEND_LAY = 831,
        I_VVSV_BAR_MAPS_DESIGN_SLEND_LAZ = 832,
        /// <summary>
        /// These are exclusive choices 0, 1 and 2. NONE equals
        /// default(IRobotViewVisibilityStatusValue), as do FILL_SMOOTH_NON and MAPS_LAYER_UPPER,
        /// which are also 0.
        /// </summary>
        I_VVSV_DESCRIPTIONS_NONE = 0,
        I_VVSV_DESCRIPTIONS_HORIZONTAL = 1,
        I_VVSV_DESCRIPTIONS_VERTICAL = 2,
        /// <summary>
        /// Declared out of numeric order, with A1R (16) and A2R (32) listed beside A1 and A2 while
        /// PRC (4) and PRCR (8) hold the bits in between. All ten REINFORCEMENT values are distinct
        /// powers of two.
        /// </summary>
        I_VVSV_REINFORCEMENT_A1 = 1,
        I_VVSV_REINFORCEMENT_A1R = 16,
        I_VVSV_REINFORCEMENT_A2 = 2,
        I_VVSV_REINFORCEMENT_A2R = 32,
        I_VVSV_REINFORCEMENT_PRC = 4,
        I_VVSV_REINFORCEMENT_PRCR = 8,
        I_VVSV_REINFORCEMENT_DISTRIB = 64,
        I_VVSV_REINFORCEMENT_DISTRIBR = 128,
        I_VVSV_REINFORCEMENT_A1BARS = 256,
        I_VVSV_REINFORCEMENT_A2BARS = 512,
        /// <summary>
        /// MAPS_DETAILED, MAPS_PRINCIPAL and MAPS_COMPLEX members are single codes, and
        /// neighbouring names do not always take neighbouring values: DISPLACEMENTS_Z (531) is
        /// listed after XX (537) and YY (538).
        /// </summary>
        I_VVSV_MAPS_DETAILED_STRESSES_XX = 483,
        I_VVSV_MAPS_DETAILED_STRESSES_YY = 484,
        I_VVSV_MAPS_DETAILED_STRESSES_XY = 485,
        I_VVSV_MAPS_DETAILED_STRESSES_Z = 486,
        I_VVSV_MAPS_DETAILED_MEMB_FORCES_XX = 492,
        I_VVSV_MAPS_DETAILED_MEMB_FORCES_YY = 493,
        I_VVSV_MAPS_DETAILED_MEMB_FORCES_XY = 494,
        I_VVSV_MAPS_DETAILED_MOMENTS_XX = 501,
        I_VVSV_MAPS_DETAILED_MOMENTS_YY = 502,
        I_VVSV_MAPS_DETAILED_MOMENTS_XY = 503,
        I_VVSV_MAPS_DETAILED_SHEAR_STRESSES_XX = 510,
        I_VVSV_MAPS_DETAILED_SHEAR_STRESSES_YY = 511,
        I_VVSV_MAPS_DETAILED_SHEAR_FORCES_XX = 519,
        I_VVSV_MAPS_DETAILED_SHEAR_FORCES_YY = 520,
        I_VVSV_MAPS_DETAILED_DISPLACEMENTS_XX = 537,
        I_VVSV_MAPS_DETAILED_DISPLACEMENTS_YY = 538,
        I_VVSV_MAPS_DETAILED_DISPLACEMENTS_Z = 531,
        I_VVSV_MAPS_DETAILED_ROTATION_XX = 546,
        I_VVSV_MAPS_DETAILED_ROTATION_YY = 547,
        I_VVSV_MAPS_DETAILED_ROTATION_Z = 549,
        I_VVSV_MAPS_DETAILED_SOIL_REACTIONS = 558,
        /// <summary>
        /// ANGLE (489) lies numerically between 2 (488) and 1_2 (490), so sorting these members by
        /// value gives a different order from their declaration.
        /// </summary>
        I_VVSV_MAPS_PRINCIPAL_STRESSES_1 = 487,
        I_VVSV_MAPS_PRINCIPAL_STRESSES_2 = 488,
        I_VVSV_MAPS_PRINCIPAL_STRESSES_1_2 = 490,
        I_VVSV_MAPS_PRINCIPAL_STRESSES_ANGLE = 489,
        I_VVSV_MAPS_PRINCIPAL_MEMB_FORCES_1 = 496,
        I_VVSV_MAPS_PRINCIPAL_MEMB_FORCES_2 = 497,
        I_VVSV_MAPS_PRINCIPAL_MEMB_FORCES_1_2 = 499,
        I_VVSV_MAPS_PRINCIPAL_MEMB_FORCES_ANGLE = 498,
        I_VVSV_MAPS_PRINCIPAL_MOMENTS_1 = 505,
        I_VVSV_MAPS_PRINCIPAL_MOMENTS_2 = 506,
        I_VVSV_MAPS_PRINCIPAL_MOMENTS_ANGLE = 507,
        I_VVSV_MAPS_PRINCIPAL_MOMENTS_1_2 = 508,
        I_VVSV_MAPS_PRINCIPAL_SHEAR_STRESSES = 517,
        I_VVSV_MAPS_PRINCIPAL_SHEAR_FORCES = 526,
        I_VVSV_MAPS_PRINCIPAL_GLOBAL_DISP_X = 1302,
        I_VVSV_MAPS_PRINCIPAL_GLOBAL_DISP_Y = 1303,
        I_VVSV_MAPS_PRINCIPAL_GLOBAL_DISP_Z = 1304,
        I_VVSV_MAPS_PRINCIPAL_TOTAL_DISP = 1305,
        I_VVSV_MAPS_COMPLEX_STRESSES = 491,
        I_VVSV_MAPS_COMPLEX_MEMB_FORCES = 500,
        I_VVSV_MAPS_COMPLEX_MOMENTS = 509,
        I_VVSV_MAPS_COMPLEX_REINFORCEMENT_TOP_MXX = 889,
        I_VVSV_MAPS_COMPLEX_REINFORCEMENT_TOP_MYY = 891,
        I_VVSV_MAPS_COMPLEX_REINFORCEMENT_BOTTOM_MXX = 890,
        I_VVSV_MAPS_COMPLEX_REINFORCEMENT_BOTTOM_MYY = 892,
        I_VVSV_MAPS_CROSS_S = 1404,
        I_VVSV_MAPS_CROSS_N = 1405,
        I_VVSV_MAPS_CROSS_M = 1406,
        /// <summary>
        /// Consecutive choices from 0 to 6, not bits; OR-ing two layers gives another layer code,
        /// since 1 | 2 = 3, which is MAXIMUM.
        /// </summary>
        I_VVSV_MAPS_LAYER_UPPER = 0,
        I_VVSV_MAPS_LAYER_MIDDLE = 1,
        I_VVSV_MAPS_LAYER_LOWER = 2,
        I_VVSV_MAPS_LAYER_MAXIMUM = 3,
        I_VVSV_MAPS_LAYER_MINIMUM = 4,
        I_VVSV_MAPS_LAYER_ABS_MINIMUM = 5,
        I_VVSV_MAPS_LAYER_ARBITRARY = 6,
        /// <summary>
        /// MAPS_SMOOTH starts at 4, leaving bits 1 and 2 for ISOLINES and DESCRIPTION. CAR (48)
        /// equals LOC | SEL, so a test for LOC or SEL alone also matches CAR.
        /// </summary>
        I_VVSV_MAPS_ISOLINES = 1,
        I_VVSV_MAPS_DESCRIPTION = 2,
        I_VVSV_MAPS_SMOOTH_NON = 4,
        I_VVSV_MAPS_SMOOTH_GLO = 8,
        I_VVSV_MAPS_SMOOTH_LOC = 16,
        I_VVSV_MAPS_SMOOTH_SEL = 32,
        I_VVSV_MAPS_SMOOTH_CAR = 48,
        /// <summary>
        /// Fills bit 128, which the FORCES members above leave unused, as KZ (2048) does for the
        /// gap below DFL.
        /// </summary>
        I_VVSV_FORCES_BAR_REACT_KY = 128,
        I_VVSV_FORCES_BAR_REACT_KZ = 2048,
        /// <summary>
        /// 128 is the bit after FILL_DEF (64) and below the smoothing field that starts at 256, so
        /// it combines with the other FILL flags without overlap.
        /// </summary>
        I_VVSV_FILL_FE = 128
    }
    /// <summary>
    /// COM interface imported by Guid. The runtime calls its methods by the slot order in which
    /// they are declared, so reordering or inserting members here changes which native method each
    /// call reaches.
    /// </summary>
    [Guid("0478BD22-063F-11D4-B7EE-0050DA76755E")]
    [TypeLibType(4160)]
    [ComImport]
    public interface IRobotWindow
    {
        /// <summary>
        /// Takes and returns nothing. Without PreserveSig, a failing HRESULT from the COM call
        /// surfaces as an exception rather than a result value.
        /// </summary>
        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Activate();

        /// <summary>
        /// The three ints are passed by value to the COM method unchanged, and nothing is returned,
        /// so a caller cannot read a reply through this wrapper.
        /// </summary>
        [DispId(0x60020007)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SendMessage([In] int _msg_id, [In] int _w_param, [In] int _l_param);
    }

    /// <summary>
    /// Values are implicit: NORMAL is 0, MAXIMIZE 1 and MINIMIZE 2, so default(IRobotWindowState)
    /// is I_WS_NORMAL. Inserting a member before the end would shift the numbers the COM side
    /// receives.
    /// </summary>
    public enum IRobotWindowState
    {
        I_WS_NORMAL,
        I_WS_MAXIMIZE,
        I_WS_MINIMIZE
    }
}
