/*
 * Declares the managed side of a COM boundary: one IDispatch event interface whose only method,
 * UnitsChanged, is reached through dispatch ID 1, a parameterless delegate with the same
 * signature, and many enumerations. Nothing here holds state or runs logic. The enums all default
 * to int, and their explicit numbers are what cross COM as 32-bit values, so the number matters,
 * not the name or its position in the source. Callers must respect several traits of the enums:
 * values listed out of numeric order, gaps, -1 sentinels, a separate 1000 slot after a dense index
 * range, powers of two that combine bitwise, and one enum in which many names share a number.
 */
namespace RobotOM {
using System.Runtime.InteropServices;

#pragma warning disable 1591


    /// <summary>
    ///    <para>
    ///Dispatch interface IRobotUnitMngrEvents
    /// </para>
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3247CD86-0BE0-4F9D-998D-9D4CA523F6A3")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _IRobotUnitMngrEvents {
        
        /// <summary>
        ///     <para>
        ///UnitsChanged method
        /// </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnitsChanged();
    }

    /// <summary>
    /// The delegate takes no arguments and returns void, matching UnitsChanged, so a handler of
    /// this type fits that event. ComVisibleAttribute(false) keeps the delegate itself out of what
    /// COM sees.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRobotUnitMngrEvents_UnitsChangedEventHandler();
    /// <summary>
    /// Values run from 0 to 12 with 9 absent, plus -1. Enum.GetValues sorts by unsigned magnitude,
    /// so ILT_UNKNOWN (-1, read as 0xFFFFFFFF) comes last rather than first.
    /// </summary>
    public enum _eRobotLabelType {
        ILT_NODE_SUPPORT = 0,
        ILT_NODE_RELEASE = 1,
        ILT_NODE_COMPATIBILITY = 2,
        ILT_BAR_SECTION = 3,
        ILT_BAR_RELEASE = 4,
        ILT_BAR_OFFSET = 5,
        ILT_BAR_CABLE = 6,
        ILT_BAREND_BRACKET = 7,
        ILT_BAR_MATERIAL = 8,
        /// <summary>
        /// There is no member at 9: Enum.IsDefined returns false for 9, yet a cast of 9 to this
        /// type still compiles and runs.
        /// </summary>
        ILT_EDGE_SUPPORT = 10,
        ILT_PANEL_THICKNESS = 11,
        ILT_PANEL_REINFORCEMENT = 12,
        /// <summary>
        /// This is the only negative member, so an "is it a real label type" check can test for a
        /// value of zero or more.
        /// </summary>
        ILT_UNKNOWN = -1,
    }
    /// <summary>
    /// The only member is 1, so default(_eRobotPressureRecordValues), which is 0, matches no name.
    /// </summary>
    public enum _eRobotPressureRecordValues {
        I_PRV_GAMMA = 1,
    }
    /// <summary>
    /// Only 0 and 2 are named; 1 is not a member.
    /// </summary>
    public enum _eRobotThermalRecordValues {
        I_3PRV_TX = 0,
        I_3PRV_TZ = 2,
    }
    /// <summary>
    /// FHidden marks the type as hidden in the type library. Its members are 4, 5 and 6 only, so a
    /// zero-initialised field of this type holds no named value.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public enum _eRobotViewProjection {
        I_VP_YX = 4,
        I_VP_ZY = 5,
        I_VP_ZX = 6,
    }
    /// <summary>
    /// Many names here share a number: 1 is DESCRIPTIONS_HORIZONTAL, REINFORCEMENT_A1, LAYER_MIDDLE
    /// and ISOLINES. A C# switch cannot carry two case labels with the same constant, and for a
    /// shared value ToString is not guaranteed to return any particular one of the names.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public enum _eRobotViewVisibilityStatusValue {
        /// <summary>
        /// DESCRIPTIONS_NONE, HORIZONTAL and VERTICAL take 0, 1 and 2, numbers that LAYER_UPPER
        /// through LAYER_LOWER and the first reinforcement and map entries also use. A bare number
        /// therefore does not show which group it came from.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_DESCRIPTIONS_NONE = 0,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_DESCRIPTIONS_HORIZONTAL = 1,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_DESCRIPTIONS_VERTICAL = 2,
        /// <summary>
        /// The REINFORCEMENT names use single bits from 1 up to 512 and can be OR-ed together. For
        /// example, A1 | A2R = 1 | 32 = 33, and you test one bit with (v &amp; 32) != 0.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_REINFORCEMENT_A1 = 1,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_REINFORCEMENT_A1R = 16,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_REINFORCEMENT_A2 = 2,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_REINFORCEMENT_A2R = 32,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_REINFORCEMENT_PRC = 4,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_REINFORCEMENT_PRCR = 8,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_REINFORCEMENT_DISTRIB = 64,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_REINFORCEMENT_DISTRIBR = 128,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_REINFORCEMENT_A1BARS = 256,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_REINFORCEMENT_A2BARS = 512,
        /// <summary>
        /// The detailed map codes form numbered runs: stresses from 483 to 486, membrane forces
        /// from 492 to 494, moments from 501 to 503, shear from 510 to 520, and displacements and
        /// rotations from 531 to 549.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_STRESSES_XX = 483,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_STRESSES_YY = 484,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_STRESSES_XY = 485,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_STRESSES_Z = 486,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_MEMB_FORCES_XX = 492,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_MEMB_FORCES_YY = 493,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_MEMB_FORCES_XY = 494,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_MOMENTS_XX = 501,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_MOMENTS_YY = 502,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_MOMENTS_XY = 503,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_SHEAR_STRESSES_XX = 510,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_SHEAR_STRESSES_YY = 511,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_SHEAR_FORCES_XX = 519,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_SHEAR_FORCES_YY = 520,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_DISPLACEMENTS_XX = 537,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_DISPLACEMENTS_YY = 538,
        /// <summary>
        /// DISPLACEMENTS_Z is 531 even though it is listed after XX (537) and YY (538), so the
        /// source order is not the numeric order.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_DISPLACEMENTS_Z = 531,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_ROTATION_XX = 546,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_ROTATION_YY = 547,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_ROTATION_Z = 549,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_SOIL_REACTIONS = 558,
        /// <summary>
        /// The principal stress codes run from 487 to 490, but 1_2 (490) is listed before ANGLE
        /// (489). The membrane-force and moment groups also mix their order.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_STRESSES_1 = 487,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_STRESSES_2 = 488,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_STRESSES_1_2 = 490,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_STRESSES_ANGLE = 489,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_MEMB_FORCES_1 = 496,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_MEMB_FORCES_2 = 497,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_MEMB_FORCES_1_2 = 499,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_MEMB_FORCES_ANGLE = 498,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_MOMENTS_1 = 505,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_MOMENTS_2 = 506,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_MOMENTS_ANGLE = 507,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_MOMENTS_1_2 = 508,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_SHEAR_STRESSES = 517,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_SHEAR_FORCES = 526,
        /// <summary>
        /// The global displacement codes form a separate block from 1302 to 1305, well away from
        /// the 483–558 range.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_GLOBAL_DISP_X = 1302,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_GLOBAL_DISP_Y = 1303,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_GLOBAL_DISP_Z = 1304,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_TOTAL_DISP = 1305,
        /// <summary>
        /// The COMPLEX codes 491, 500 and 509 each sit just after their own principal block:
        /// stresses, membrane forces and moments.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_COMPLEX_STRESSES = 491,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_COMPLEX_MEMB_FORCES = 500,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_COMPLEX_MOMENTS = 509,
        /// <summary>
        /// The numbers interleave TOP and BOTTOM: TOP_MXX is 889, BOTTOM_MXX 890, TOP_MYY 891 and
        /// BOTTOM_MYY 892. The listed order is TOP, TOP, BOTTOM, BOTTOM.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_COMPLEX_REINFORCEMENT_TOP_MXX = 889,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_COMPLEX_REINFORCEMENT_TOP_MYY = 891,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_COMPLEX_REINFORCEMENT_BOTTOM_MXX = 890,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_COMPLEX_REINFORCEMENT_BOTTOM_MYY = 892,
        /// <summary>
        /// The CROSS codes take 1404 to 1406, right after one another.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_CROSS_S = 1404,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_CROSS_N = 1405,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_CROSS_M = 1406,
        /// <summary>
        /// The LAYER names use 0 to 6 and overlap the description, reinforcement-bit and isoline
        /// values below 7.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_LAYER_UPPER = 0,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_LAYER_MIDDLE = 1,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_LAYER_LOWER = 2,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_LAYER_MAXIMUM = 3,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_LAYER_MINIMUM = 4,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_LAYER_ABS_MINIMUM = 5,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_LAYER_ARBITRARY = 6,
        /// <summary>
        /// ISOLINES (1) and DESCRIPTION (2) have the same numbers as DESCRIPTIONS_HORIZONTAL and
        /// VERTICAL and as REINFORCEMENT_A1 and A2.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_ISOLINES = 1,
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DESCRIPTION = 2,
    }
    /// <summary>
    /// These values differ from the bend names in tagIRBestDimParamsIntegerValue. Here SIMPLE is 1,
    /// while I_BDPIV_BEND_SIMPLE is 0 and 1 there is BEND_UNIAXIAL, so a straight cast between the
    /// two types changes the meaning.
    /// </summary>
    public enum tagIRBestBendType {
        I_BBT_FALSE = 0,
        I_BBT_SIMPLE = 1,
        I_BBT_UNIAXIAL = 2,
        I_BBT_BIAXIAL = 3,
    }
    /// <summary>
    /// These are plain codes, not bits: 3 is its own member, SECTION_SHEAR, and not NO_CALC
    /// combined with SECTION_TOO_SMALL.
    /// </summary>
    public enum tagIRBestCalcErrors {
        I_BCE_NO_ERRORS = 0,
        I_BCE_NO_CALC = 1,
        I_BCE_SECTION_TOO_SMALL = 2,
        I_BCE_SECTION_SHEAR = 3,
        I_BCE_BCKL_COLUMN = 4,
        /// <summary>
        /// USER_ERROR is -1, which keeps it apart from the 0–4 range.
        /// </summary>
        I_BCE_USER_ERROR = -1,
    }
    /// <summary>
    /// The indices run from 0 to 17 with no gap. USER_VALUE stands alone at 1000, so any index
    /// added later below 1000 will not collide with it.
    /// </summary>
    public enum tagIRBestCalcParamsDataDoubleValue {
        I_BCPDDV_LONG_TENSION_BAR_DIAM = 0,
        I_BCPDDV_LONG_COMPRESSION_BAR_DIAM = 1,
        I_BCPDDV_TRAN_BAR_DIAM = 2,
        I_BCPDDV_TRAN_INCLINATION = 3,
        I_BCPDDV_SAND_CONTENT = 4,
        I_BCPDDV_LONG_STEEL_FE = 5,
        I_BCPDDV_TRAN_STEEL_FE = 6,
        I_BCPDDV_CONCRETE_FC = 7,
        I_BCPDDV_COVER_SIZE = 8,
        I_BCPDDV_CONCRETE_CREEP = 9,
        I_BCPDDV_REDISTRIBUTION = 10,
        I_BCPDDV_MAX_BREAK = 11,
        /// <summary>
        /// USER_VALUE is declared among the dense indices, but its number is 1000; sorting by value
        /// puts it last.
        /// </summary>
        I_BCPDDV_USER_VALUE = 1000,
        I_BCPDDV_MAX_DEFLECTION = 12,
        I_BCPDDV_MAX_CRACK = 13,
        I_BCPDDV_MAIN_RNF_COORD_X = 14,
        I_BCPDDV_MAIN_RNF_COORD_Y = 15,
        I_BCPDDV_MAIN_RNF_COORD_Z = 16,
        I_BCPDDV_FLT2F = 17,
    }
    /// <summary>
    /// The indices are dense from 0 to 16, and USER_VALUE is set apart at 1000, as in the
    /// double-value index.
    /// </summary>
    public enum tagIRBestCalcParamsDataIntegerValue {
        I_BCPDIV_SEISMICS = 0,
        I_BCPDIV_CRACKING = 1,
        I_BCPDIV_TRAN_TYPE = 2,
        I_BCPDIV_LEGS_NUM = 3,
        I_BCPDIV_CONCRETE_LIGHT = 4,
        I_BCPDIV_TRAN_ZONES_NUM = 5,
        I_BCPDIV_TRAN_ZONES_OPTIMALIZATION = 6,
        I_BCPDIV_LONG_STEEL_BY_CLASS = 7,
        I_BCPDIV_TRAN_STEEL_BY_CLASS = 8,
        I_BCPDIV_CONCRETE_BY_CLASS = 9,
        I_BCPDIV_CONCRETE_BY_CONSTRUCTION = 10,
        I_BCPDIV_LONG_BAR_DIAM_THE_SAME = 11,
        I_BCPDIV_USER_VALUE = 1000,
        I_BCPDIV_CALC_DEFLECTION = 12,
        I_BCPDIV_CALC_CRACK = 13,
        I_BCPDIV_ADJUST_DEFLECTION = 14,
        I_BCPDIV_FLT2F = 15,
        I_BCPDIV_MAIN_RNF_COORD_SYSTEM = 16,
    }
    /// <summary>
    /// The only string indices are 0 to 3, plus 1000 for USER_VALUE.
    /// </summary>
    public enum tagIRBestCalcParamsDataStringValue {
        I_BCPDSV_NAME = 0,
        I_BCPDSV_LONG_REINF_CLASS = 1,
        I_BCPDSV_TRAN_REINF_CLASS = 2,
        I_BCPDSV_CONCRETE_CLASS = 3,
        I_BCPDSV_USER_VALUE = 1000,
    }
    /// <summary>
    /// Apart from NO_WARNINGS (0), each member is a single bit, so warnings combine. The type lacks
    /// FlagsAttribute, so RO_MIN | RO_MAX = 3 prints as "3" from ToString; test each bit with a
    /// mask.
    /// </summary>
    public enum tagIRBestCalcWarnings {
        I_BCW_NO_WARNINGS = 0,
        I_BCW_RO_MIN = 1,
        I_BCW_RO_MAX = 2,
        I_BCW_SPACE_BY_CODE = 4,
        I_BCW_LAMBDA_MAX = 8,
        I_BCW_BREAK_MAX = 16,
        I_BCW_USER_WARNING = 32,
    }
    /// <summary>
    /// The calculation kinds are numbered 0 to 3, with no gaps.
    /// </summary>
    public enum tagIRBestCalculationType {
        I_BCT_DIMENSIONING = 0,
        I_BCT_BAR_SPACING = 1,
        I_BCT_RIGIDITY = 2,
        I_BCT_CRACK_WIDTH = 3,
    }
    public enum tagIRBestCodeCalculationType {
        I_BCCT_PLATE = 0,
        I_BCCT_MEMBER = 1,
    }
    /// <summary>
    /// The members are 1 and 2 only; an uninitialised value of 0 names neither.
    /// </summary>
    public enum tagIRBestCoordSystem {
        I_BCS_CARTESIAN = 1,
        I_BCS_POLAR = 2,
    }
    /// <summary>
    /// The double parameter indices run from 0 to 11. AS and its four side variants come first,
    /// then the direction components, and CONCRETE_FC is last.
    /// </summary>
    public enum tagIRBestDimParamsDoubleValue {
        I_BDPDV_AS = 0,
        I_BDPDV_AS_TOP = 1,
        I_BDPDV_AS_BOTTOM = 2,
        I_BDPDV_AS_LEFT = 3,
        I_BDPDV_AS_RIGHT = 4,
        I_BDPDV_DIR_X = 5,
        I_BDPDV_DIR_Y = 6,
        I_BDPDV_DIR_Z = 7,
        I_BDPDV_DIR_ALPHA = 8,
        I_BDPDV_DIR_THETA = 9,
        I_BDPDV_DIR_R = 10,
        I_BDPDV_CONCRETE_FC = 11,
    }
    /// <summary>
    /// The numeric order differs from the listed order: CALCULATION_TYPE is 7, DIR_Y 5 and DIR_Z 6.
    /// Without USER_VALUE at 1000, the values cover 0 to 10.
    /// </summary>
    public enum tagIRBestDimParamsIntegerValue {
        I_BDPIV_BEND_SIMPLE = 0,
        I_BDPIV_BEND_UNIAXIAL = 1,
        I_BDPIV_BEND_BIAXIAL = 2,
        I_BDPIV_SHEAR = 3,
        I_BDPIV_TORSION = 4,
        I_BDPIV_USER_VALUE = 1000,
        I_BDPIV_CALCULATION_TYPE = 7,
        I_BDPIV_DIR_Y = 5,
        I_BDPIV_DIR_Z = 6,
        I_BDPIV_DIRECTION = 8,
        I_BDPIV_BEND = 9,
        I_BDPIV_LEVEL = 10,
    }
    /// <summary>
    /// These direction values, 0 to 2, are separate from I_BDPIV_DIR_Y and DIR_Z (5 and 6), which
    /// are parameter slots and not directions.
    /// </summary>
    public enum tagIRBestDirection {
        I_BD_X = 0,
        I_BD_Y = 1,
        I_BD_Z = 2,
    }
    /// <summary>
    /// There is one member, at 0, so it is also the default value of this type.
    /// </summary>
    public enum tagIRBestForceDataDoubleValue {
        I_BFDDV_COEF_LONG = 0,
    }
    public enum tagIRBestLevel {
        I_BL_UP = 0,
        I_BL_DOWN = 1,
    }
    /// <summary>
    /// The member indices run from 0 to 5, paired Y/Z for length and buckling coefficient and 1/2
    /// for support width, plus 1000.
    /// </summary>
    public enum tagIRBestMemberDataDoubleValue {
        I_BMDDV_LENGTH_Y = 0,
        I_BMDDV_LENGTH_Z = 1,
        I_BMDDV_BUCK_COEF_Y = 2,
        I_BMDDV_BUCK_COEF_Z = 3,
        I_BMDDV_SUPPORT_WIDTH_1 = 4,
        I_BMDDV_SUPPORT_WIDTH_2 = 5,
        I_BMDDV_USER_VALUE = 1000,
    }
    /// <summary>
    /// TYPE is 0 and CALC_AS_SLENDER_Z is 2 even though both are listed late. The full range is 0
    /// to 4, plus 1000.
    /// </summary>
    public enum tagIRBestMemberDataIntegerValue {
        I_BMDIV_CALC_AS_SLENDER_Y = 1,
        I_BMDIV_SWAY_Y = 3,
        I_BMDIV_SWAY_Z = 4,
        I_BMDIV_USER_VALUE = 1000,
        I_BMDIV_TYPE = 0,
        I_BMDIV_CALC_AS_SLENDER_Z = 2,
    }
    /// <summary>
    /// USER_VALUE at 1000 is the only member, so 0 is not a named value.
    /// </summary>
    public enum tagIRBestMemberDataStringValue {
        I_BMDSV_USER_VALUE = 1000,
    }
    public enum tagIRBestMemberType {
        I_BMT_BEAM = 0,
        I_BMT_COLUMN = 1,
        I_BMT_PLATE = 2,
    }
    /// <summary>
    /// The result indices fill 0 to 17 with no gap, though they are listed out of order. AS_MIN is
    /// 4 and RIGIDITY is 16 despite where they appear.
    /// </summary>
    public enum tagIRBestResultsDoubleValue {
        I_BRDV_AS_TOP = 0,
        I_BRDV_AS_BOTTOM = 1,
        I_BRDV_AS_LEFT = 2,
        I_BRDV_AS_RIGHT = 3,
        I_BRDV_STIRR_SPACE = 9,
        I_BRDV_STIRR_SPACE_MOD = 10,
        I_BRDV_LAMBDA_Y = 13,
        I_BRDV_LAMBDA_Z = 14,
        I_BRDV_CRACK_WIDTH = 15,
        I_BRDV_USER_VALUE = 1000,
        I_BRDV_AS_MIN = 4,
        I_BRDV_AS_MAX = 5,
        I_BRDV_RO = 6,
        I_BRDV_RO_MIN = 7,
        I_BRDV_RO_MAX = 8,
        I_BRDV_STIRR_SPACE_MIN = 11,
        I_BRDV_STIRR_SPACE_MAX = 12,
        I_BRDV_RIGIDITY = 16,
        I_BRDV_BAR_SPACING = 17,
    }
    /// <summary>
    /// The values group in threes, in the order bend, shear, torsion: case indices at 0–2, error
    /// numbers at 3–5 and warning numbers at 6–8. For example, the shear warning is 6 + 1 = 7.
    /// </summary>
    public enum tagIRBestResultsIntegerValue {
        I_BRIV_BEND_CASE_IDX = 0,
        I_BRIV_BEND_ERROR_NUM = 3,
        I_BRIV_SHEAR_CASE_IDX = 1,
        I_BRIV_TORSION_CASE_IDX = 2,
        I_BRIV_USER_VALUE = 1000,
        I_BRIV_BEND_WARNING_NUM = 6,
        I_BRIV_SHEAR_WARNING_NUM = 7,
        I_BRIV_TORSION_WARNING_NUM = 8,
        I_BRIV_SHEAR_ERROR_NUM = 4,
        I_BRIV_TORSION_ERROR_NUM = 5,
    }
    /// <summary>
    /// This follows the same bend, shear, torsion order: error names at 0–2 and warning names at
    /// 3–5. For example, the torsion warning name is 3 + 2 = 5.
    /// </summary>
    public enum tagIRBestResultsStringValue {
        I_BRSV_BEND_ERROR_NAME = 0,
        I_BRSV_BEND_WARNING_NAME = 3,
        I_BRSV_SHEAR_WARNING_NAME = 4,
        I_BRSV_TORSION_WARNING_NAME = 5,
        I_BRSV_SHEAR_ERROR_NAME = 1,
        I_BRSV_TORSION_ERROR_NAME = 2,
        I_BRSV_USER_VALUE = 1000,
    }
    public enum tagIRConcrBarSectionGeometryType {
        I_CBSGT_R = 0,
        I_CBSGT_L = 1,
        I_CBSGT_T = 2,
        I_CBSGT_TN = 3,
        I_CBSGT_I = 4,
        I_CBSGT_Z = 5,
        I_CBSGT_P = 6,
        I_CBSGT_C = 7,
        I_CBSGT_C2 = 8,
        I_CBSGT_C4 = 9,
        I_CBSGT_UR = 10,
        I_CBSGT_UL = 11,
        I_CBSGT_UT = 12,
        I_CBSGT_UZ = 13,
        I_CBSGT_UP = 14,
        I_CBSGT_UC = 15,
        I_CBSGT_UC2 = 16,
        I_CBSGT_UC4 = 17,
    }
    /// <summary>
    /// The three modes are 0 to 2, and 0 is NONE, so a default value picks the NONE mode.
    /// </summary>
    public enum tagIRConcrMinimumReinforcementType {
        I_CMRT_NONE = 0,
        I_CMRT_FOR_NONZERO_AS = 1,
        I_CMRT_FOR_WHOLE_PANEL = 2,
    }
    /// <summary>
    /// The four bar positions, numbered 0 to 3, pair D1/D2 with TOP/BOTTOM.
    /// </summary>
    public enum IRConcrReinforceBarType {
        I_RBT_D1_TOP = 0,
        I_RBT_D1_BOTTOM = 1,
        I_RBT_D2_TOP = 2,
        I_RBT_D2_BOTTOM = 3,
    }
    /// <summary>
    /// The members start at 1, so 0 is not a named calculation type.
    /// </summary>
    public enum tagIRConcrReinforceCalcType {
        I_CRCT_SIMPLE_BENDING = 1,
        I_CRCT_BENDING_COMPRESSION_TENSION = 2,
        I_CRCT_COMPRESSION_TENSION = 3,
    }
    /// <summary>
    /// The directions run from 0 to 5. CARTESIAN_ALONG_VECTOR, POLAR_POINT and AUTOMATIC follow the
    /// three axes.
    /// </summary>
    public enum IRConcrReinforceDirection {
        I_CRD_ALONG_X = 0,
        I_CRD_ALONG_Y = 1,
        I_CRD_ALONG_Z = 2,
        I_CRD_CARTESIAN_ALONG_VECTOR = 3,
        I_CRD_POLAR_POINT = 4,
        I_CRD_AUTOMATIC = 5,
    }
    /// <summary>
    /// Each value is a position and not the number in the name. BR_3 is 0 and BR_14 is 9, so do not
    /// read the suffix as the value.
    /// </summary>
    public enum IRConcr_ACI318_BarDim {
        I_ACI318_BR_3 = 0,
        I_ACI318_BR_4 = 1,
        I_ACI318_BR_5 = 2,
        I_ACI318_BR_6 = 3,
        I_ACI318_BR_7 = 4,
        I_ACI318_BR_8 = 5,
        I_ACI318_BR_9 = 6,
        I_ACI318_BR_10 = 7,
        I_ACI318_BR_11 = 8,
        I_ACI318_BR_14 = 9,
        I_ACI318_BR_18 = 10,
    }
    /// <summary>
    /// This is positional in the same way: LAPT_60 is 3.
    /// </summary>
    public enum tagIRConcr_ACI318_LoadActionPeriodType {
        I_ACI318_LAPT_3 = 0,
        I_ACI318_LAPT_6 = 1,
        I_ACI318_LAPT_12 = 2,
        I_ACI318_LAPT_60 = 3,
    }
    /// <summary>
    /// This too is positional: MBD_5 is 0 and MBD_40 is 10.
    /// </summary>
    public enum tagIRConcr_ACI318_MetricBarDIm {
        I_ACI318_MBD_5 = 0,
        I_ACI318_MBD_6 = 1,
        I_ACI318_MBD_8 = 2,
        I_ACI318_MBD_10 = 3,
        I_ACI318_MBD_12 = 4,
        I_ACI318_MBD_14 = 5,
        I_ACI318_MBD_16 = 6,
        I_ACI318_MBD_20 = 7,
        I_ACI318_MBD_25 = 8,
        I_ACI318_MBD_32 = 9,
        I_ACI318_MBD_40 = 10,
    }
    /// <summary>
    /// The grades start at 1. ST_40 is 1, not 40, and 0 names no grade.
    /// </summary>
    public enum tagIRConcr_ACI318_SteelGrades {
        I_ACI318_ST_40 = 1,
        I_ACI318_ST_50 = 2,
        I_ACI318_ST_60 = 3,
        I_ACI318_ST_75 = 4,
    }
    /// <summary>
    /// OTHER is -1 and the grades run from 0 to 8. The same grade names carry other numbers
    /// elsewhere: C20_25 is 2 here and in the EC2 enum, but 3 in the BS8110 enum.
    /// </summary>
    public enum tagIRConcr_BAEL_ConcreteGrades {
        I_CBAELCG_OTHER = -1,
        I_CBAELCG_C12_15 = 0,
        I_CBAELCG_C16_20 = 1,
        I_CBAELCG_C20_25 = 2,
        I_CBAELCG_C25_30 = 3,
        I_CBAELCG_C30_37 = 4,
        I_CBAELCG_C35_45 = 5,
        I_CBAELCG_C40_50 = 6,
        I_CBAELCG_C45_55 = 7,
        I_CBAELCG_C50_60 = 8,
    }
    /// <summary>
    /// OTHER is -1, below the three named levels, which run from 0 to 2.
    /// </summary>
    public enum tagIRConcr_BAEL_CrackingType {
        I_CBAELCT_OTHER = -1,
        I_CBAELCT_NOT_SEVERE = 0,
        I_CBAELCT_SEVERE = 1,
        I_CBAELCT_VERY_SEVERE = 2,
    }
    /// <summary>
    /// AGGRESSIVE_WATER (1) is listed before NORMAL_WATER (0), so the default value 0 is
    /// NORMAL_WATER.
    /// </summary>
    public enum tagIRConcr_BAEL_EnvironmentType {
        I_CBAELET_AGGRESSIVE_WATER = 1,
        I_CBAELET_NORMAL_WATER = 0,
    }
    public enum tagIRConcr_BAEL_SteelGrades {
        I_CBAELSG_PLAIN = 0,
        I_CBAELSG_DEFORMED = 1,
    }
    public enum tagIRConcr_BAEL_WaterLevel {
        I_CBAELWL_LOW = 0,
        I_CBAELWL_HIGH = 1,
        I_CBAELWL_EXCEPTIONAL = 2,
    }
    /// <summary>
    /// The ages are positional from 0 to 5; CA_28 is 3.
    /// </summary>
    public enum tagIRConcr_BS8110_ConcreteAge {
        I_BS8110_CA_1 = 0,
        I_BS8110_CA_3 = 1,
        I_BS8110_CA_7 = 2,
        I_BS8110_CA_28 = 3,
        I_BS8110_CA_90 = 4,
        I_BS8110_CA_365 = 5,
    }
    /// <summary>
    /// AUTO takes 0, which pushes each grade up by one compared with the BAEL and EC2 grade enums:
    /// here C12_15 is 1, and in those two it is 0.
    /// </summary>
    public enum tagIRConcr_BS8110_ConcreteGrades {
        I_BS8110_CG_AUTO = 0,
        I_BS8110_CG_C12_15 = 1,
        I_BS8110_CG_C16_20 = 2,
        I_BS8110_CG_C20_25 = 3,
        I_BS8110_CG_C25_30 = 4,
        I_BS8110_CG_C30_37 = 5,
        I_BS8110_CG_C35_45 = 6,
        I_BS8110_CG_C40_50 = 7,
        I_BS8110_CG_C45_55 = 8,
        I_BS8110_CG_C50_60 = 9,
    }
    /// <summary>
    /// The exposure ratings run from MILD at 0 to MOST_SEVERE at 4.
    /// </summary>
    public enum tagIRConcr_BS8110_ExposureRatings {
        I_BS8110_ER_MILD = 0,
        I_BS8110_ER_MODERATE = 1,
        I_BS8110_ER_SEVERE = 2,
        I_BS8110_ER_VERY_SEVERE = 3,
        I_BS8110_ER_MOST_SEVERE = 4,
    }
    public enum tagIRConcr_BS8110_PartialSafetyFactors {
        I_BS8110_PSF_1985 = 0,
        I_BS8110_PSF_1997 = 1,
    }
    /// <summary>
    /// AUTOMATIC is -1 and the grades run from 0 to 8, the same numbers as in the BAEL grade enum.
    /// </summary>
    public enum tagIRConcr_EC2_ConcreteGrades {
        I_CEC2CG_AUTOMATIC = -1,
        I_CEC2CG_C12_15 = 0,
        I_CEC2CG_C16_20 = 1,
        I_CEC2CG_C20_25 = 2,
        I_CEC2CG_C25_30 = 3,
        I_CEC2CG_C30_37 = 4,
        I_CEC2CG_C35_45 = 5,
        I_CEC2CG_C40_50 = 6,
        I_CEC2CG_C45_55 = 7,
        I_CEC2CG_C50_60 = 8,
    }
    /// <summary>
    /// The exposure classes are positional from 0 to 8; 2A is 1 and 5C is 8.
    /// </summary>
    public enum tagIRConcr_EC2_ExposureRatings {
        I_CEC2ER_1 = 0,
        I_CEC2ER_2A = 1,
        I_CEC2ER_2B = 2,
        I_CEC2ER_3 = 3,
        I_CEC2ER_4A = 4,
        I_CEC2ER_4B = 5,
        I_CEC2ER_5A = 6,
        I_CEC2ER_5B = 7,
        I_CEC2ER_5C = 8,
    }
    /// <summary>
    /// The four steel grades are positional, from 0 to 3.
    /// </summary>
    public enum tagIRConcr_EC2_ITALIAN_SteelGrades {
        I_CEC2ITSG_FE_B_22 = 0,
        I_CEC2ITSG_FE_B_32 = 1,
        I_CEC2ITSG_FE_B_38 = 2,
        I_CEC2ITSG_FE_B_44 = 3,
    }
    /// <summary>
    /// The values are sparse, between 706 and 716, not in listed order, and 0 is not a member, so a
    /// default value names nothing here.
    /// </summary>
    public enum tagIRConcr_EC2_NAD {
        I_CEC2NAD_BELGIAN = 707,
        I_CEC2NAD_DUTCH = 706,
        I_CEC2NAD_FINNISH = 716,
        I_CEC2NAD_FRENCH = 710,
        I_CEC2NAD_GERMAN = 712,
        I_CEC2NAD_ITALIAN = 714,
    }
    /// <summary>
    /// The names and numbers, 0 to 4, match tagIRConcr_BS8110_ExposureRatings, but these are
    /// distinct types, so passing one as the other needs an explicit cast.
    /// </summary>
    public enum tagIRConcr_IS2000_EnvironmentType {
        I_IS2000_ER_MILD = 0,
        I_IS2000_ER_MODERATE = 1,
        I_IS2000_ER_SEVERE = 2,
        I_IS2000_ER_VERY_SEVERE = 3,
        I_IS2000_ER_MOST_SEVERE = 4,
    }
    /// <summary>
    /// ANOTHER is -1, and the grades are positional from 0 to 12; B20 is 4.
    /// </summary>
    public enum tagIRConcr_PN84_ConcreteGrades {
        I_CPN84CG_ANOTHER = -1,
        I_CPN84CG_B10 = 0,
        I_CPN84CG_B12_5 = 1,
        I_CPN84CG_B15 = 2,
        I_CPN84CG_B17_5 = 3,
        I_CPN84CG_B20 = 4,
        I_CPN84CG_B25 = 5,
        I_CPN84CG_B30 = 6,
        I_CPN84CG_B35 = 7,
        I_CPN84CG_B40 = 8,
        I_CPN84CG_B50 = 9,
        I_CPN84CG_B55 = 10,
        I_CPN84CG_B60 = 11,
        I_CPN84CG_B65 = 12,
    }
    /// <summary>
    /// The three ratings run from 0 to 2.
    /// </summary>
    public enum tagIRConcr_PN84_ExposureRatings {
        I_CPN84ER_MILD = 0,
        I_CPN84ER_MODERATE = 1,
        I_CPN84ER_SEVERE_OR_LEAKPROOF = 2,
    }
    /// <summary>
    /// The humidity bands are positional: 40 is 0, 40_75 is 1, 75 is 2 and WATER is 3.
    /// </summary>
    public enum tagIRConcr_PN84_HumidityType {
        I_CPN84HT_40 = 0,
        I_CPN84HT_40_75 = 1,
        I_CPN84HT_75 = 2,
        I_CPN84HT_WATER = 3,
    }
}
#pragma warning restore 1591
