/*
 * Declares int-backed enumerations of numeric codes for views, results, labels, windows and record
 * values, with no methods or state. Consumers compile the enum values in as constants, so the
 * numbers are the whole contract: renumbering a member silently changes what already-built callers
 * and stored values mean. Most types are selectors where exactly one value is chosen. The
 * visibility status values instead reuse small powers of two in many groups so that options in one
 * group can be OR-ed together. Those same numbers collide across groups and with larger plain
 * codes.
 */
namespace RobotOM {
    
    /// <summary>
    /// Seven consecutive values from 0 to 6. Because 0 is I_VILLST_CARTESIAN_ALONG_X, an unassigned
    /// field of this type reads as that member rather than as I_VILLST_AUTOMATIC.
    /// </summary>
    public enum tagIRobotViewInfluenceLinesLocalSystemType : int {
        I_VILLST_CARTESIAN_ALONG_X = 0,
        I_VILLST_CARTESIAN_ALONG_Y = 1,
        I_VILLST_CARTESIAN_ALONG_Z = 2,
        I_VILLST_CARTESIAN_ALONG_VECTOR = 3,
        I_VILLST_POLAR_IN_NODE = 4,
        I_VILLST_POLAR_IN_POINT = 5,
        I_VILLST_AUTOMATIC = 6,
    }
    
    /// <summary>
    /// Values run from 1 to 60 without gaps, and 0 has no name. default(...) and an uninitialized
    /// field therefore hold a value that Enum.IsDefined rejects. A cast such as
    /// (tagIRobotViewInfluenceLinesResultType)61 compiles but names nothing.
    /// </summary>
    public enum tagIRobotViewInfluenceLinesResultType : int {
        I_VILRT_NTM_FX = 1,
        I_VILRT_NTM_FY = 2,
        I_VILRT_NTM_FZ = 3,
        I_VILRT_NTM_MX = 4,
        I_VILRT_NTM_MY = 5,
        I_VILRT_NTM_MZ = 6,
        I_VILRT_NTM_KY = 7,
        I_VILRT_NTM_KZ = 8,
        I_VILRT_NTM_UX = 9,
        I_VILRT_NTM_UZ = 10,
        /// <summary>
        /// The NTM block ends at 10 and the NODES block fills 11 to 22, so the blocks are
        /// contiguous ranges; for example, 11 &lt;= v &amp;&amp; v &lt;= 22 selects exactly the
        /// NODES members.
        /// </summary>
        I_VILRT_NODES_UX = 11,
        I_VILRT_NODES_UY = 12,
        I_VILRT_NODES_UZ = 13,
        I_VILRT_NODES_RX = 14,
        I_VILRT_NODES_RY = 15,
        I_VILRT_NODES_RZ = 16,
        I_VILRT_NODES_FX = 17,
        I_VILRT_NODES_FY = 18,
        I_VILRT_NODES_FZ = 19,
        I_VILRT_NODES_MX = 20,
        I_VILRT_NODES_MY = 21,
        I_VILRT_NODES_MZ = 22,
        I_VILRT_DETAILED_STRESS_XX = 23,
        I_VILRT_DETAILED_STRESS_YY = 24,
        I_VILRT_DETAILED_STRESS_XY = 25,
        I_VILRT_DETAILED_STRESS_Z = 26,
        I_VILRT_DETAILED_MEMBRANE_FORCE_XX = 27,
        I_VILRT_DETAILED_MEMBRANE_FORCE_YY = 28,
        I_VILRT_DETAILED_MEMBRANE_FORCE_XY = 29,
        I_VILRT_DETAILED_MOMENTS_XX = 30,
        I_VILRT_DETAILED_MOMENTS_YY = 31,
        I_VILRT_DETAILED_MOMENTS_XY = 32,
        I_VILRT_DETAILED_SHEAR_STRESS_XX = 33,
        I_VILRT_DETAILED_SHEAR_STRESS_YY = 34,
        I_VILRT_DETAILED_SHEAR_FORCE_XX = 35,
        I_VILRT_DETAILED_SHEAR_FORCE_YY = 36,
        I_VILRT_DETAILED_DISPLACEMENT_XX = 37,
        I_VILRT_DETAILED_DISPLACEMENT_YY = 38,
        I_VILRT_DETAILED_DISPLACEMENT_Z = 39,
        I_VILRT_DETAILED_ROTATION_XX = 40,
        I_VILRT_DETAILED_ROTATION_YY = 41,
        I_VILRT_DETAILED_ROTATION_Z = 42,
        I_VILRT_DETAILED_SOIL_REACTION_Z = 43,
        I_VILRT_EXTREME_STRESS_1 = 44,
        I_VILRT_EXTREME_STRESS_2 = 45,
        I_VILRT_EXTREME_STRESS_1_2 = 46,
        I_VILRT_EXTREME_STRESS_ANGLE = 47,
        I_VILRT_EXTREME_MEMBRANE_FORCES_1 = 48,
        I_VILRT_EXTREME_MEMBRANE_FORCES_2 = 49,
        I_VILRT_EXTREME_MEMBRANE_FORCES_1_2 = 50,
        I_VILRT_EXTREME_MEMBRANE_FORCES_ANGLE = 51,
        I_VILRT_EXTREME_MOMENTS_1 = 52,
        I_VILRT_EXTREME_MOMENTS_2 = 53,
        I_VILRT_EXTREME_MOMENTS_1_2 = 54,
        I_VILRT_EXTREME_MOMENTS_ANGLE = 55,
        I_VILRT_EXTREME_SHEAR_STRESS_1_2 = 56,
        I_VILRT_EXTREME_SHEAR_FORCE_1_2 = 57,
        I_VILRT_COMPLEX_STRESS = 58,
        I_VILRT_COMPLEX_MEMBRANE_FORCE = 59,
        I_VILRT_COMPLEX_MOMENT = 60,
    }
    
    /// <summary>
    /// A single-choice projection code from 0 to 6. Members 4 to 6 share their numbers with the
    /// hidden tag_eRobotViewProjection below.
    /// </summary>
    public enum tagIRobotViewProjection : int {
        I_VP_XY = 0,
        I_VP_XZ = 1,
        I_VP_YZ = 2,
        I_VP_3DXYZ = 3,
        /// <summary>
        /// The value 4 is also tag_eRobotViewProjection.I_VP_YX. A cast between the two enum types
        /// keeps the number, so casting I_VP_XY_3D yields I_VP_YX, and 5 and 6 map the same way.
        /// </summary>
        I_VP_XY_3D = 4,
        I_VP_YZ_3D = 5,
        I_VP_XZ_3D = 6,
    }
    
    /// <summary>
    /// Values are plain codes, not bits, and 0 is undefined. Declaration order differs from numeric
    /// order. Enum.GetValues sorts by value, so it returns AX_TOP 577, AY_TOP 578, AX_BOTTOM 579,
    /// AY_BOTTOM 580, not the order written here.
    /// </summary>
    public enum tagIRobotViewReinforcementResultType : int {
        I_VRRT_AX_TOP = 577,
        I_VRRT_AX_BOTTOM = 579,
        I_VRRT_AY_TOP = 578,
        I_VRRT_AY_BOTTOM = 580,
        I_VRRT_E_AX_TOP = 699,
        I_VRRT_E_AX_BOTTOM = 701,
        I_VRRT_E_AY_TOP = 700,
        I_VRRT_E_AY_BOTTOM = 702,
        /// <summary>
        /// I_VRRT_A_MIN is 1119 but is declared before AX 1116, AY 1117 and F 1118, so sorting by
        /// value moves it last of this block.
        /// </summary>
        I_VRRT_A_MIN = 1119,
        I_VRRT_AX = 1116,
        I_VRRT_AY = 1117,
        I_VRRT_F = 1118,
    }
    
    /// <summary>
    /// Nine consecutive single-choice values from 0 to 8; the default value 0 is I_VST_FX.
    /// </summary>
    public enum tagIRobotViewScaleType : int {
        I_VST_FX = 0,
        I_VST_FY = 1,
        I_VST_FZ = 2,
        I_VST_MX = 3,
        I_VST_MY = 4,
        I_VST_MZ = 5,
        I_VST_DEFORM = 6,
        I_VST_SIG = 7,
        I_VST_TAU = 8,
    }
    
    /// <summary>
    /// Starts at 1, so the default value 0 is not a named member and must be replaced before use.
    /// </summary>
    public enum tagIRobotViewScreenCaptureUpdateType : int {
        I_SCUT_UPDATED_UPON_PRINTING = 1,
        I_SCUT_CURRENT_VIEW = 2,
        I_SCUT_UPDATED_WHOLE_STRUCTURE = 3,
    }
    
    /// <summary>
    /// Sixty-four consecutive codes from 0 to 63 with no gaps. These are indices, not bits, so
    /// OR-ing two of them produces an unrelated member; for example, 1 | 2 gives 3,
    /// I_VVST_SUPERPOS.
    /// </summary>
    public enum tagIRobotViewVisibilityStatusType : int {
        I_VVST_STRUCTURE_3D = 0,
        I_VVST_SECTIONS = 1,
        I_VVST_ANIMATION = 2,
        I_VVST_SUPERPOS = 3,
        I_VVST_MODE = 4,
        I_VVST_BUCKLING = 5,
        I_VVST_PLOT = 6,
        I_VVST_SCALE = 7,
        I_VVST_FILL = 8,
        I_VVST_ACTIVE_CASE = 9,
        I_VVST_MOBILE = 10,
        I_VVST_ACTIVE_MODE = 11,
        I_VVST_ACTIVE_PHASE = 12,
        I_VVST_ACTIVE_QCMB = 13,
        I_VVST_STRUCTURE = 14,
        I_VVST_NODES = 15,
        I_VVST_ELE = 16,
        I_VVST_NOT_SELECTED = 17,
        I_VVST_EXPLODE = 18,
        I_VVST_MTC = 19,
        I_VVST_SECTION_NAMES = 20,
        I_VVST_SECTION_SYMB = 21,
        I_VVST_SECTION_DRAW = 22,
        I_VVST_SECTION_SURF = 23,
        I_VVST_LOCAL = 24,
        I_VVST_THICKNESS = 25,
        I_VVST_SUPPORTS = 26,
        I_VVST_RELEASES = 27,
        I_VVST_RIGID_LINKS = 28,
        I_VVST_LOADS = 29,
        I_VVST_NODE_LOADS = 30,
        I_VVST_BAR_LOADS = 31,
        I_VVST_DEFORMATION = 32,
        I_VVST_FORCES = 33,
        I_VVST_EXTREMES = 34,
        I_VVST_Dia3D = 35,
        I_VVST_DetDi = 36,
        I_VVST_GloDi = 37,
        I_VVST_Dep = 38,
        I_VVST_CtrT = 39,
        I_VVST_BEST = 40,
        I_VVST_REACTIONS = 41,
        I_VVST_FE = 42,
        I_VVST_STRESSES = 43,
        I_VVST_FE_CUTS = 44,
        I_VVST_FE_DIRECTION = 45,
        I_VVST_FE_LAY = 46,
        I_VVST_REINF_DIR = 47,
        I_VVST_BAR_MAPS = 48,
        I_VVST_TITLE = 49,
        I_VVST_OFFSETS = 50,
        I_VVST_COMPATIBILITIES = 51,
        I_VVST_ENVELOPES = 52,
        I_VVST_ANALYSIS = 53,
        I_VVST_DIM_LINES = 54,
        I_VVST_REINF_CROSSES = 55,
        I_VVST_STRESSES_GLOBAL = 56,
        I_VVST_DESCRIPTIONS = 57,
        I_VVST_GRID = 58,
        I_VVST_RULER = 59,
        I_VVST_STRUCTURAL_AXIS = 60,
        I_VVST_MAPS = 61,
        I_VVST_MAPS_LAYER = 62,
        I_VVST_MAPS_DEFORMATION = 63,
    }
    
    /// <summary>
    /// Numbers repeat across groups; C# allows duplicates, and 1 alone has many names.
    /// Enum.ToString and Enum.Parse round trips can return any of the names for a shared number, so
    /// compare numerically. There is no [Flags] attribute, so an OR of members prints as a bare
    /// number.
    /// </summary>
    public enum tagIRobotViewVisibilityStatusValue : int {
        I_VVSV_MTC_MATERIAL = 1,
        I_VVSV_MTC_COMPRESSION = 2,
        I_VVSV_MTC_TENSION = 4,
        I_VVSV_MTC_CABLE = 8,
        I_VVSV_MTC_FEM = 16,
        /// <summary>
        /// The STRUCTURE group uses single bits from 1 to 128, and its 256 bit is
        /// I_VVSV_STRUCTURE_HDY, declared further down.
        /// </summary>
        I_VVSV_STRUCTURE_ON = 1,
        I_VVSV_STRUCTURE_POI = 2,
        I_VVSV_STRUCTURE_HDL = 4,
        I_VVSV_STRUCTURE_COR = 8,
        I_VVSV_STRUCTURE_SHD = 16,
        I_VVSV_STRUCTURE_SPD = 32,
        I_VVSV_STRUCTURE_HDF = 64,
        I_VVSV_STRUCTURE_HDR = 128,
        /// <summary>
        /// 212 is not a single bit: it equals HDR | HDF | SHD | HDL (128 + 64 + 16 + 4). So a test
        /// like (v &amp; I_VVSV_STRUCTURE_HDL) != 0 is also true when v is I_VVSV_STRUCTURE_HID.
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
        /// The FILL_SMOOTH members form a two-bit field at 256 and 512, and SEL 768 sets both bits.
        /// Test with (v &amp; 768) == I_VVSV_FILL_SMOOTH_SEL, because (v &amp; GLO) != 0 is also
        /// true for SEL. NON is 0, so it can only be detected through that mask.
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
        I_VVSV_STRUCTURE_HDY = 256,
        I_VVSV_FILL_SMOOTH_CAR = 1024,
        /// <summary>
        /// The FORCES bits skip 128 and 2048. Those two bits are taken by
        /// I_VVSV_FORCES_BAR_REACT_KY and KZ at the end of the enum, so the thirteen
        /// FORCES-prefixed members never overlap.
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
        I_VVSV_STRESSES_GLOBAL_USER_MIN = 1,
        I_VVSV_STRESSES_GLOBAL_USER_MAX = 2,
        I_VVSV_STRESSES_GLOBAL_NORMAL_MIN = 4,
        I_VVSV_STRESSES_GLOBAL_NORMAL_MAX = 8,
        I_VVSV_STRESSES_GLOBAL_TAU_MIN = 16,
        I_VVSV_STRESSES_GLOBAL_TAU_MAX = 32,
        I_VVSV_STRESSES_GLOBAL_MISES_MIN = 64,
        I_VVSV_STRESSES_GLOBAL_MISES_MAX = 128,
        /// <summary>
        /// BAR_MAPS values are plain codes whose bits overlap, so they must not be OR-ed: FX | FY
        /// is 165 | 166, which equals 167, the value of FZ. The numbers 178 and 181 are skipped.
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
        /// Three mutually exclusive choices; NONE is 0, so it cannot be tested with a bit mask.
        /// </summary>
        I_VVSV_DESCRIPTIONS_NONE = 0,
        I_VVSV_DESCRIPTIONS_HORIZONTAL = 1,
        I_VVSV_DESCRIPTIONS_VERTICAL = 2,
        /// <summary>
        /// The REINFORCEMENT bits are declared out of numeric order: A1 is 1, A2 is 2, PRC is 4,
        /// PRCR is 8, A1R is 16 and A2R is 32. Derive a member's bit from its value, not from its
        /// position in the list.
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
        /// MAPS_DETAILED values are codes, not in declaration order; for example, DISPLACEMENTS_Z
        /// is 531 but is listed after XX 537 and YY 538.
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
        /// The order of the ANGLE and 1_2 members differs between groups. Stresses have ANGLE 489
        /// before 1_2 490, and moments have ANGLE 507 before 1_2 508, but each is declared in a
        /// different order. Do not compute one member from another by adding an offset.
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
        /// The layer members are a 0 to 6 selector, not bits, and they reuse the numbers 0 to 6
        /// from other groups.
        /// </summary>
        I_VVSV_MAPS_LAYER_UPPER = 0,
        I_VVSV_MAPS_LAYER_MIDDLE = 1,
        I_VVSV_MAPS_LAYER_LOWER = 2,
        I_VVSV_MAPS_LAYER_MAXIMUM = 3,
        I_VVSV_MAPS_LAYER_MINIMUM = 4,
        I_VVSV_MAPS_LAYER_ABS_MINIMUM = 5,
        I_VVSV_MAPS_LAYER_ARBITRARY = 6,
        /// <summary>
        /// These MAPS bits differ from the FILL_SMOOTH field. SMOOTH_NON is the nonzero bit 4, and
        /// SMOOTH_CAR 48 sets the same bits as SMOOTH_LOC | SMOOTH_SEL (16 + 32), so a mask test
        /// for either of those is also true for CAR.
        /// </summary>
        I_VVSV_MAPS_ISOLINES = 1,
        I_VVSV_MAPS_DESCRIPTION = 2,
        I_VVSV_MAPS_SMOOTH_NON = 4,
        I_VVSV_MAPS_SMOOTH_GLO = 8,
        I_VVSV_MAPS_SMOOTH_LOC = 16,
        I_VVSV_MAPS_SMOOTH_SEL = 32,
        I_VVSV_MAPS_SMOOTH_CAR = 48,
        /// <summary>
        /// These fill the 128 and 2048 bits left free in the FORCES group; FILL_FE takes 128, the
        /// one bit unused by the other FILL members.
        /// </summary>
        I_VVSV_FORCES_BAR_REACT_KY = 128,
        I_VVSV_FORCES_BAR_REACT_KZ = 2048,
        I_VVSV_FILL_FE = 128,
    }
    
    /// <summary>
    /// The default value 0 is I_WS_NORMAL, so an unset field means the normal state.
    /// </summary>
    public enum tagIRobotWindowState : int {
        I_WS_NORMAL = 0,
        I_WS_MAXIMIZE = 1,
        I_WS_MINIMIZE = 2,
    }
    
    /// <summary>
    /// Two choices, and the default value 0 selects I_JCPMT_LESCOURAC_METHOD.
    /// </summary>
    public enum tagRJointCoeffPunchingMethodType : int {
        I_JCPMT_LESCOURAC_METHOD = 0,
        I_JCPMT_BAEL_METHOD = 1,
    }
    
    
    /// <summary>
    /// The value 9 is skipped, and ILT_UNKNOWN is -1. The default value 0 is ILT_NODE_SUPPORT, not
    /// ILT_UNKNOWN, so a field meant to start unknown must be assigned -1 explicitly.
    /// </summary>
    public enum tag_eRobotLabelType : int {
        ILT_NODE_SUPPORT = 0,
        ILT_NODE_RELEASE = 1,
        ILT_NODE_COMPATIBILITY = 2,
        ILT_BAR_SECTION = 3,
        ILT_BAR_RELEASE = 4,
        ILT_BAR_OFFSET = 5,
        ILT_BAR_CABLE = 6,
        ILT_BAREND_BRACKET = 7,
        ILT_BAR_MATERIAL = 8,
        ILT_EDGE_SUPPORT = 10,
        ILT_PANEL_THICKNESS = 11,
        ILT_PANEL_REINFORCEMENT = 12,
        ILT_UNKNOWN = -1,
    }
    
    /// <summary>
    /// The only member is 1; the default value 0 is unnamed.
    /// </summary>
    public enum tag_eRobotPressureRecordValues : int {
        I_PRV_GAMMA = 1,
    }
    
    /// <summary>
    /// Only 0 and 2 are named; a loop from 0 to 2 passes through the unnamed value 1.
    /// </summary>
    public enum tag_eRobotThermalRecordValues : int {
        I_3PRV_TX = 0,
        I_3PRV_TZ = 2,
    }
    
    /// <summary>
    /// FHidden sets the hidden flag in the exported type library, so type-library browsers do not
    /// list this enum. Its values 4 to 6 equal tagIRobotViewProjection's I_VP_XY_3D, I_VP_YZ_3D and
    /// I_VP_XZ_3D.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public enum tag_eRobotViewProjection : int {
        I_VP_YX = 4,
        I_VP_ZY = 5,
        I_VP_ZX = 6,
    }
}
