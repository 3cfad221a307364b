/*
 * Names integer constants for the RobotOM namespace, with one enum per setting or record layout.
 * The enums cover modal and nonlinear analysis options, value slots in node, point and mobile-load
 * records, object operations, page setup and report output, result query parameters, snow and wind
 * code choices, per-code seismic parameters, and grid types. Every member has an explicit number,
 * so declaration order does not decide its value. Several enums start at 1, skip numbers, use
 * negatives or list members out of numeric order. Nothing here holds state or runs; the types only
 * attach names to int values that other code passes and compares.
 */
using System.Security;

namespace RobotOM
{
    /// <summary>
    /// Values run from 0 to 7 without gaps: X, Y and Z come first, then PX, PY and PZ, then DX and
    /// DY. There is no DZ member, so 7 is the highest value.
    /// </summary>
    public enum tagIRobotMobileDistributedRecordValues : int
    {
        I_MDRV_X = 0,
        I_MDRV_Y = 1,
        I_MDRV_Z = 2,
        I_MDRV_PX = 3,
        I_MDRV_PY = 4,
        I_MDRV_PZ = 5,
        I_MDRV_DX = 6,
        I_MDRV_DY = 7
    }

    /// <summary>
    /// Numbered 0 to 5 without gaps. It shares X, Y and Z at 0 to 2 with the distributed record,
    /// but puts FX, FY and FZ at 3 to 5, where that record has PX, PY and PZ.
    /// </summary>
    public enum tagIRobotMobilePointForceRecordValues : int
    {
        I_MPFRV_X = 0,
        I_MPFRV_Y = 1,
        I_MPFRV_Z = 2,
        I_MPFRV_FX = 3,
        I_MPFRV_FY = 4,
        I_MPFRV_FZ = 5
    }

    /// <summary>
    /// A field of this type that is never assigned holds 0, so it reads as
    /// I_MAA_BLOCK_SUBSPACE_ITERATION rather than as an unnamed value.
    /// </summary>
    public enum tagIRobotModalAnalysisAlgorithm : int
    {
        I_MAA_BLOCK_SUBSPACE_ITERATION = 0,
        I_MAA_SUBSPACE_ITERATION = 1,
        I_MAA_LANCZOS = 2,
        I_MAA_BASE_REDUCTION = 3,
        I_MAA_PCG_RITZ = 4,
        I_MAA_PCG = 5
    }

    public enum tagIRobotModalAnalysisLimitType : int
    {
        I_MALT_PULSATION = 0,
        I_MALT_FREQUENCY = 1,
        I_MALT_PERIOD = 2
    }

    public enum tagIRobotModalAnalysisMassMatrixType : int
    {
        I_MAMMT_CONSISTENT = 0,
        I_MAMMT_LUMPED_WITH_ROTATIONS = 1,
        I_MAMMT_LUMPED = 2
    }

    public enum tagIRobotModalAnalysisMode : int
    {
        I_MAM_MODAL = 0,
        I_MAM_SEISMIC = 1,
        I_MAM_SEISMIC_PSEUDO = 2
    }

    /// <summary>
    /// I_MCT_NONE at -1 and I_MCT_ALL at -2 lie below the four numbered choices 0 to 3, so a test
    /// of value &gt;= 0 separates the concrete choices from the two special ones. Enum.GetValues
    /// sorts by unsigned magnitude, so it lists the negatives after I_MCT_2SM, in the order -2 then
    /// -1.
    /// </summary>
    public enum tagIRobotModeCombinationType : int
    {
        I_MCT_NONE = -1,
        I_MCT_SRSS = 0,
        I_MCT_CQC = 1,
        I_MCT_10P = 2,
        I_MCT_2SM = 3,
        I_MCT_ALL = -2
    }

    /// <summary>
    /// The values skip 7, because NR is 6 and ALPHA starts at 8. Casting 7 to this type still
    /// compiles and yields an unnamed value, for which Enum.IsDefined returns false.
    /// </summary>
    public enum tagIRobotNodeAuxiliaryRecordValues : int
    {
        I_NARV_FX = 0,
        I_NARV_FY = 1,
        I_NARV_FZ = 2,
        I_NARV_CX = 3,
        I_NARV_CY = 4,
        I_NARV_CZ = 5,
        I_NARV_NR = 6,
        I_NARV_ALPHA = 8,
        I_NARV_BETA = 9,
        I_NARV_GAMMA = 10
    }

    /// <summary>
    /// Both 6 and 7 are unnamed here. ALPHA, BETA and GAMMA keep 8 to 10, the same numbers they
    /// have in the node auxiliary, node force, force-in-point and point auxiliary enums.
    /// </summary>
    public enum tagIRobotNodeDisplacementRecordValues : int
    {
        I_NDRV_UX = 0,
        I_NDRV_UY = 1,
        I_NDRV_UZ = 2,
        I_NDRV_RX = 3,
        I_NDRV_RY = 4,
        I_NDRV_RZ = 5,
        I_NDRV_ALPHA = 8,
        I_NDRV_BETA = 9,
        I_NDRV_GAMMA = 10
    }

    /// <summary>
    /// Follows the node force numbering, but the slots at 3 to 5 are named MX, MY and MZ instead of
    /// CX, CY and CZ. It adds the point coordinates at 11 to 13, the same numbers that hold X, Y
    /// and Z in the point auxiliary enum.
    /// </summary>
    public enum tagIRobotNodeForceInPointRecordValues : int
    {
        I_NFIPRV_FX = 0,
        I_NFIPRV_FY = 1,
        I_NFIPRV_FZ = 2,
        I_NFIPRV_MX = 3,
        I_NFIPRV_MY = 4,
        I_NFIPRV_MZ = 5,
        I_NFIPRV_ALPHA = 8,
        I_NFIPRV_BETA = 9,
        I_NFIPRV_GAMMA = 10,
        I_NFIPRV_POINT_X = 11,
        I_NFIPRV_POINT_Y = 12,
        I_NFIPRV_POINT_Z = 13
    }

    /// <summary>
    /// Matches the node auxiliary numbering without its NR member at 6, so 6 and 7 both have no
    /// name.
    /// </summary>
    public enum tagIRobotNodeForceRecordValues : int
    {
        I_NFRV_FX = 0,
        I_NFRV_FY = 1,
        I_NFRV_FZ = 2,
        I_NFRV_CX = 3,
        I_NFRV_CY = 4,
        I_NFRV_CZ = 5,
        I_NFRV_ALPHA = 8,
        I_NFRV_BETA = 9,
        I_NFRV_GAMMA = 10
    }

    public enum tagIRobotNonlinearAnalysisAlgorithmType : int
    {
        I_NAAT_INCREMENTAL_METHOD = 0,
        I_NAAT_DIRECT_ITERATION_METHOD = 1,
        I_NAAT_ARC_LENGTH_METHOD = 2,
        I_NAAT_PREDICTOR_CORRECTOR_METHOD = 3
    }

    /// <summary>
    /// Starts at 1, so default(tagIRobotNonlinearHingeComponentType) is 0, which matches no member.
    /// A component that was never set fails Enum.IsDefined.
    /// </summary>
    public enum tagIRobotNonlinearHingeComponentType : int
    {
        I_NHCT_FX = 1,
        I_NHCT_FY = 2,
        I_NHCT_FZ = 3,
        I_NHCT_MX = 4,
        I_NHCT_MY = 5,
        I_NHCT_MZ = 6,
        I_NHCT_SX = 7
    }

    public enum tagIRobotNonlinearHingeModelType : int
    {
        I_NHMT_FORCE_DISPLACEMENT = 1,
        I_NHMT_MOMENT_ROTATION = 2,
        I_NHMT_STRESS_PAIN = 3
    }

    /// <summary>
    /// Like the other hinge and link enums that follow, the numbering starts at 1, so 0 is never a
    /// named choice for these types.
    /// </summary>
    public enum tagIRobotNonlinearHingeModelUnloadingType : int
    {
        I_NHMUT_ELASTIC = 1,
        I_NHMUT_PLASTIC = 2,
        I_NHMUT_DAMAGE = 3,
        I_NHMUT_MIXED = 4
    }

    public enum tagIRobotNonlinearLinkCurveType : int
    {
        I_NLCT_LINEAR = 1,
        I_NLCT_B_LINEAR = 2,
        I_NLCT_PARABOLIC = 3,
        I_NLCT_PARABOLIC_EC2 = 4,
        I_NLCT_PERFECTLY_PLASTIC = 5,
        I_NLCT_PLASTIC_WITH_HARDENING = 6,
        I_NLCT_GAP_HOOK = 7,
        I_NLCT_CUSTOM = 8
    }

    public enum tagIRobotNonlinearLinkModelType : int
    {
        I_NLMT_FORCE_DISPLACEMENT = 1,
        I_NLMT_MOMENT_ROTATION = 2
    }

    /// <summary>
    /// I_NLSAT_ANY is 3, which is also 1 | 2. The type has no Flags attribute, so ToString on 3
    /// prints I_NLSAT_ANY, and only these three values have names.
    /// </summary>
    public enum tagIRobotNonlinearLinkSemiAxisType : int
    {
        I_NLSAT_POSITIVE = 1,
        I_NLSAT_NEGATIVE = 2,
        I_NLSAT_ANY = 3
    }

    public enum tagIRobotObjLocalXDirDefinitionType : int
    {
        I_OLXDDT_UNDEFINED = 0,
        I_OLXDDT_CARTESIAN = 1,
        I_OLXDDT_POLAR = 2
    }

    /// <summary>
    /// The none member is 17 and is declared first, while the real modifications are 7 to 9. An
    /// unassigned value is 0, which is not I_OMT_NONE, so "no modification" must be set explicitly.
    /// </summary>
    public enum tagIRobotObjModificationType : int
    {
        I_OMT_NONE = 17,
        I_OMT_EXTRUSION = 7,
        I_OMT_LATHE = 8,
        I_OMT_PYRAMID = 9
    }

    /// <summary>
    /// Values are 1, 2, 3, 16 and 18, with I_OOT_NONE at 16. No number here also appears in the
    /// modification enum above, whose none is 17.
    /// </summary>
    public enum tagIRobotObjOperationType : int
    {
        I_OOT_NONE = 16,
        I_OOT_MESH = 1,
        I_OOT_TRANSLATE = 2,
        I_OOT_SCALE = 3,
        I_OOT_ROTATE = 18
    }

    public enum tagIRobotObjPartType : int
    {
        I_OPT_MAIN = 0,
        I_OPT_REFERENCE = 1,
        I_OPT_SIDE = 2
    }

    /// <summary>
    /// 3 has no member: COLUMN is 2 and SLAB jumps to 4.
    /// </summary>
    public enum tagIRobotObjectStructuralType : int
    {
        I_OST_UNDEFINED = 0,
        I_OST_BEAM = 1,
        I_OST_COLUMN = 2,
        I_OST_SLAB = 4,
        I_OST_WALL = 5
    }

    /// <summary>
    /// Numbered from 1, so the default 0 names no output format.
    /// </summary>
    public enum tagIRobotOutputFileFormat : int
    {
        I_OFF_TEXT = 1,
        I_OFF_RTF = 2,
        I_OFF_RTF_JPEG = 3,
        I_OFF_HTML = 4
    }

    public enum tagIRobotPageSetupFrameType : int
    {
        I_PSFT_NONE = 0,
        I_PSFT_FRAME = 1,
        I_PSFT_SEPARATION_LINE = 2
    }

    /// <summary>
    /// Both page setup enums here start at 1, so a zero value is not a valid orientation or
    /// table-of-contents location.
    /// </summary>
    public enum tagIRobotPageSetupOrientation : int
    {
        I_PSO_PORTRAIT = 1,
        I_PSO_LANDSCAPE = 2
    }

    public enum tagIRobotPageSetupTocLocation : int
    {
        I_PSTL_BEGINNING = 1,
        I_PSTL_END = 2
    }

    public enum tagIRobotPanelCalcModelDiaphragm : int
    {
        I_PCMD_NONE = 0,
        I_PCMD_RIGID = 1,
        I_PCMD_FLEXIBLE = 2
    }

    public enum tagIRobotPanelCalcModelFinElemType : int
    {
        I_PCMFET_NONE = 0,
        I_PCMFET_SHELL = 1
    }

    /// <summary>
    /// Starts at 1, unlike the diaphragm and element-type enums just above, where 0 is the none
    /// member.
    /// </summary>
    public enum tagIRobotPanelCalcModelLoadTransfer : int
    {
        I_PCMLT_ANALYTICAL_FINITE_ELEMENTS = 1,
        I_PCMLT_SIMPLIFIED_TWO_WAY = 2,
        I_PCMLT_SIMPLIFIED_ONE_WAY = 3
    }

    public enum tagIRobotPanelCutDefinitionType : int
    {
        I_PCDT_FULL_PLANE = 1,
        I_PCDT_LIMITED_PLANE = 2
    }

    public enum tagIRobotParamValueType : int
    {
        I_PVT_TEXT = 1,
        I_PVT_INTEGER = 2,
        I_PVT_REAL = 3
    }

    /// <summary>
    /// Has the node auxiliary layout at 0 to 5 and 8 to 10, but no NR member at 6. It adds X, Y and
    /// Z at 11 to 13.
    /// </summary>
    public enum tagIRobotPointAuxiliaryRecordValues : int
    {
        I_PARV_FX = 0,
        I_PARV_FY = 1,
        I_PARV_FZ = 2,
        I_PARV_CX = 3,
        I_PARV_CY = 4,
        I_PARV_CZ = 5,
        I_PARV_ALPHA = 8,
        I_PARV_BETA = 9,
        I_PARV_GAMMA = 10,
        I_PARV_X = 11,
        I_PARV_Y = 12,
        I_PARV_Z = 13
    }

    /// <summary>
    /// Values are grouped by tens. Case selections are 2 to 4, node selections 21 to 23, and the
    /// only bar selection is 31. The numbers 0, 1 and every value in between the groups have no
    /// name.
    /// </summary>
    public enum IRobotPredefinedSelection : int
    {
        I_PS_CASE_SIMPLE_CASES = 2,
        I_PS_CASE_COMBINATIONS = 3,
        I_PS_CASE_CODE_COMBINATIONS = 4,
        I_PS_NODE_USER_NODES = 21,
        I_PS_NODE_CALC_NODES = 22,
        I_PS_NODE_SUPPORTED = 23,
        I_PS_BAR_INACTIVE = 31
    }

    /// <summary>
    /// DIRECTION is 6, leaving 3 to 5 unnamed after P, RO and H at 0 to 2.
    /// </summary>
    public enum tagIRobotPressureRecordValues : int
    {
        I_PRV_P = 0,
        I_PRV_RO = 1,
        I_PRV_H = 2,
        I_PRV_DIRECTION = 6
    }

    /// <summary>
    /// Numbered 0 to 11 without gaps, so the default value 0 is I_PSF_RTD.
    /// </summary>
    public enum tagIRobotProjectSaveFormat : int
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
        I_PSF_STP_DSTV = 11
    }

    /// <summary>
    /// Each MINUS value is its PLUS value plus 10: UX is 0 and 10, UY is 1 and 11, UZ is 2 and 12.
    /// For every member, value % 10 gives the axis 0 to 2, and value &gt;= 10 marks the minus
    /// sense. For example, 11 % 10 = 1 gives UY, and 11 &gt;= 10 gives minus.
    /// </summary>
    public enum tagIRobotPushOverDirection : int
    {
        I_POD_UX_PLUS = 0,
        I_POD_UX_MINUS = 10,
        I_POD_UY_PLUS = 1,
        I_POD_UY_MINUS = 11,
        I_POD_UZ_PLUS = 2,
        I_POD_UZ_MINUS = 12
    }

    /// <summary>
    /// USER_DEFINED (2) is declared before MAIN_MODE (1), so the listing order here differs from
    /// numeric order and from the order Enum.GetValues returns.
    /// </summary>
    public enum tagIRobotPushOverLoadDefinitionMethod : int
    {
        I_POLDM_ACCELERATION = 0,
        I_POLDM_USER_DEFINED = 2,
        I_POLDM_MAIN_MODE = 1
    }

    /// <summary>
    /// The default value 0 is I_QO_DISCARD_CHANGES, so a quit option left unassigned names the
    /// discard choice rather than a prompt or a save.
    /// </summary>
    public enum tagIRobotQuitOption : int
    {
        I_QO_DISCARD_CHANGES = 0,
        I_QO_PROMPT_TO_SAVE_CHANGES = 1,
        I_QO_SAVE_CHANGES = 2
    }

    public enum tagIRobotReinforceCalcMethods : int
    {
        I_RCM_NEN = 1,
        I_RCM_WOOD_ARMER = 2,
        I_RCM_ANALYTICAL = 3
    }

    public enum tagIRobotReportItemType : int
    {
        I_RIT_BLANK_PAGE = 1,
        I_RIT_PAGE_TEMPLATE = 2,
        I_RIT_VIEW = 3
    }

    /// <summary>
    /// Contiguous from 1 to 27, so casting each int from 1 through 27 visits every member once. A
    /// member appended at 28 would leave the existing numbers unchanged.
    /// </summary>
    public enum tagIRobotResultParamType : int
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
        I_RPT_ITERATE_LOAD_CASES = 27
    }

    /// <summary>
    /// Only 1 and 2 are named, so a zero or other value returned as this type is outside the set.
    /// </summary>
    public enum tagIRobotResultQueryReturnType : int
    {
        I_RQRT_DONE = 1,
        I_RQRT_MORE_AVAILABLE = 2
    }

    /// <summary>
    /// The three EC code enums from here start at 1, so 0 is unnamed in each.
    /// </summary>
    public enum tagIRobotSWCodeECCdType : int
    {
        I_SWCECCT_TYPE_I = 1,
        I_SWCECCT_TYPE_II = 2,
        I_SWCECCT_TYPE_III = 3
    }

    public enum tagIRobotSWCodeECGroundType : int
    {
        I_SWCECGT_TYPE_I = 1,
        I_SWCECGT_TYPE_II = 2,
        I_SWCECGT_TYPE_III = 3,
        I_SWCECGT_TYPE_IV = 4
    }

    public enum tagIRobotSWCodeECSiteType : int
    {
        I_SWCECST_TYPE_I = 1,
        I_SWCECST_TYPE_II = 2,
        I_SWCECST_TYPE_III = 3,
        I_SWCECST_TYPE_IV = 4,
        I_SWCECST_TYPE_V = 5,
        I_SWCECST_TYPE_VI = 6
    }

    /// <summary>
    /// The combined member is 0 and is declared last, which makes it the default value. It is not 1
    /// | 2, the OR of the two single choices.
    /// </summary>
    public enum tagIRobotSWCodeFRSnowType : int
    {
        I_SWCFRST_NORMAL = 1,
        I_SWCFRST_ACCIDENTAL = 2,
        I_SWCFRST_NORMAL_AND_ACCIDENTAL = 0
    }

    /// <summary>
    /// These members share the I_SWCFRST_ prefix with the snow enum above. Each type keeps its own
    /// names, so the 0 here is a different member from the snow enum's 0.
    /// </summary>
    public enum tagIRobotSWCodeFRSurfaceType : int
    {
        I_SWCFRST_SMOOTH_OR_CORRUGATED = 0,
        I_SWCFRST_FOLDED_OR_CORRUGATED = 1,
        I_SWCFRST_RIBBED = 2
    }

    public enum tagIRobotSWCodeFRWindSite : int
    {
        I_SWCFRWS_OBSCURED = 0,
        I_SWCFRWS_NORMAL = 1,
        I_SWCFRWS_EXPOSED = 2
    }

    public enum tagIRobotSWCodeFRWindType : int
    {
        I_SWCFRWT_NORMAL = 0,
        I_SWCFRWT_EXTREME = 1
    }

    public enum tagIRobotSWCodePLSnowZone : int
    {
        I_SWCPLSZ_I = 0,
        I_SWCPLSZ_II = 1,
        I_SWCPLSZ_III = 2,
        I_SWCPLSZ_IV = 3
    }

    public enum tagIRobotSWCodePLWindPressDistribType : int
    {
        I_SWCPLWPDT_CONSTANT = 0,
        I_SWCPLWPDT_VARIABLE = 1
    }

    public enum tagIRobotSWCodePLWindSite : int
    {
        I_SWCPLWS_A = 0,
        I_SWCPLWS_B = 1,
        I_SWCPLWS_C = 2
    }

    /// <summary>
    /// IIA and IIB sit between II and III, so III is 4 and the values do not follow the roman
    /// numerals in the names.
    /// </summary>
    public enum tagIRobotSWCodePLWindZone : int
    {
        I_SWCPLWZ_I = 0,
        I_SWCPLWZ_II = 1,
        I_SWCPLWZ_IIA = 2,
        I_SWCPLWZ_IIB = 3,
        I_SWCPLWZ_III = 4
    }

    public enum tagIRobotSeismicAnalysisDirectionType : int
    {
        I_SADT_HORIZONTAL = 0,
        I_SADT_VERTICAL = 1
    }

    public enum tagIRobotSeismicAnalysisSpectrumType : int
    {
        I_SAST_DIMENSIONING = 0,
        I_SAST_ELASITC = 1
    }

    public enum tagIRobotSeismicAnalysis_AFPS_90_SiteType : int
    {
        I_SAST_AFPS_90_S0 = 0,
        I_SAST_AFPS_90_S1 = 1,
        I_SAST_AFPS_90_S2 = 2,
        I_SAST_AFPS_90_S3 = 3
    }

    public enum tagIRobotSeismicAnalysis_AFPS_90_StructureType : int
    {
        I_SAST_AFPS_90_A = 0,
        I_SAST_AFPS_90_B = 1,
        I_SAST_AFPS_90_C = 2
    }

    public enum tagIRobotSeismicAnalysis_AFPS_90_ZoneType : int
    {
        I_SAZT_AFPS_90_IA = 0,
        I_SAZT_AFPS_90_IB = 1,
        I_SAZT_AFPS_90_II = 2,
        I_SAZT_AFPS_90_III = 3
    }

    public enum tagIRobotSeismicAnalysis_CHINESE_DesignType : int
    {
        I_SADT_CHINESE_A = 0,
        I_SADT_CHINESE_B = 1
    }

    public enum tagIRobotSeismicAnalysis_CHINESE_EarthquakeType : int
    {
        I_SAET_CHINESE_NEAR = 0,
        I_SAET_CHINESE_FAR = 1
    }

    public enum tagIRobotSeismicAnalysis_CHINESE_IntensityType : int
    {
        /// <summary>
        /// Each value is the number in its name minus 6. For example, I_SAIT_CHINESE_8 is 2.
        /// </summary>
        I_SAIT_CHINESE_6 = 0,
        I_SAIT_CHINESE_7 = 1,
        I_SAIT_CHINESE_8 = 2,
        I_SAIT_CHINESE_9 = 3
    }

    public enum tagIRobotSeismicAnalysis_CHINESE_SiteType : int
    {
        I_SAST_CHINESE_I = 0,
        I_SAST_CHINESE_II = 1,
        I_SAST_CHINESE_III = 2,
        I_SAST_CHINESE_IV = 3
    }

    public enum tagIRobotSeismicAnalysis_CHINESE_StructureType : int
    {
        I_SAST_CHINESE_SPECIAL = 0,
        I_SAST_CHINESE_BUILDINGS = 1,
        I_SAST_CHINESE_BRIDGES = 2,
        I_SAST_CHINESE_HARBOR_BUILDINGS = 3
    }

    public enum tagIRobotSeismicAnalysis_CIRSOC_103_SoilType : int
    {
        I_SAST_CIRSOC_103_I = 0,
        I_SAST_CIRSOC_103_II = 1,
        I_SAST_CIRSOC_103_III = 2
    }

    public enum tagIRobotSeismicAnalysis_CIRSOC_103_StructureType : int
    {
        I_SAST_CIRSOC_103_A0 = 0,
        I_SAST_CIRSOC_103_A = 1,
        I_SAST_CIRSOC_103_B = 2
    }

    public enum tagIRobotSeismicAnalysis_CIRSOC_103_ZoneType : int
    {
        /// <summary>
        /// Unlike most zone enums here, the number in each member name equals its value, from 0 to
        /// 4.
        /// </summary>
        I_SAZT_CIRSOC_103_0 = 0,
        I_SAZT_CIRSOC_103_1 = 1,
        I_SAZT_CIRSOC_103_2 = 2,
        I_SAZT_CIRSOC_103_3 = 3,
        I_SAZT_CIRSOC_103_4 = 4
    }

    /// <summary>
    /// The numbers 1, 12 and 14 in the member names are not their values, which are 0, 1 and 2.
    /// </summary>
    public enum tagIRobotSeismicAnalysis_DM_16_1_96_ProtectionCoeffType : int
    {
        I_SAPCT_DM_16_1_96_1 = 0,
        I_SAPCT_DM_16_1_96_12 = 1,
        I_SAPCT_DM_16_1_96_14 = 2
    }

    public enum tagIRobotSeismicAnalysis_EAK_2000_GroundCategoryType : int
    {
        I_SAGCT_EAK_2000_ALPHA = 0,
        I_SAGCT_EAK_2000_BETA = 1,
        I_SAGCT_EAK_2000_GAMMA = 2,
        I_SAGCT_EAK_2000_DELTA = 3
    }

    public enum tagIRobotSeismicAnalysis_EAK_2000_ImportanceFactorType : int
    {
        I_SAIFT_EAK_2000_SIGMA1 = 0,
        I_SAIFT_EAK_2000_SIGMA2 = 1,
        I_SAIFT_EAK_2000_SIGMA3 = 2,
        I_SAIFT_EAK_2000_SIGMA4 = 3
    }

    public enum tagIRobotSeismicAnalysis_EAK_2000_ZoneType : int
    {
        I_SAZT_EAK_2000_I = 0,
        I_SAZT_EAK_2000_II = 1,
        I_SAZT_EAK_2000_III = 2,
        I_SAZT_EAK_2000_IV = 3
    }

    public enum tagIRobotSeismicAnalysis_EC_8_SoilType : int
    {
        I_SAST_EC_8_SOIL_A = 0,
        I_SAST_EC_8_SOIL_B = 1,
        I_SAST_EC_8_SOIL_C = 2
    }

    public enum tagIRobotSeismicAnalysis_EC_8_StructureType : int
    {
        I_SAST_EC_8_B = 0,
        I_SAST_EC_8_C = 1,
        I_SAST_EC_8_D = 2
    }

    public enum tagIRobotSeismicAnalysis_EC_8_ZoneType : int
    {
        I_SAZT_EC_8_IA = 0,
        I_SAZT_EC_8_IB = 1,
        I_SAZT_EC_8_II = 2,
        I_SAZT_EC_8_III = 3
    }

    public enum tagIRobotSeismicAnalysis_IBC_2000_SiteClassType : int
    {
        I_SASCT_IBC_2000_A = 0,
        I_SASCT_IBC_2000_B = 1,
        I_SASCT_IBC_2000_C = 2,
        I_SASCT_IBC_2000_D = 3,
        I_SASCT_IBC_2000_E = 4,
        I_SASCT_IBC_2000_F = 5
    }

    public enum tagIRobotSeismicAnalysis_IBC_2006_SiteClassType : int
    {
        I_SASCT_IBC_2006_A = 0,
        I_SASCT_IBC_2006_B = 1,
        I_SASCT_IBC_2006_C = 2,
        I_SASCT_IBC_2006_D = 3,
        I_SASCT_IBC_2006_E = 4,
        I_SASCT_IBC_2006_F = 5
    }

    public enum tagIRobotSeismicAnalysis_ITALY_ORDINANZA_Direction : int
    {
        I_SAD_ITALY_ORDINANZA_HORIZONTAL = 0,
        I_SAD_ITALY_ORDINANZA_VERTICAL = 1
    }

    public enum tagIRobotSeismicAnalysis_ITALY_ORDINANZA_SoilType : int
    {
        I_SAST_ITALY_ORDINANZA_A = 0,
        I_SAST_ITALY_ORDINANZA_B = 1,
        I_SAST_ITALY_ORDINANZA_C = 2,
        I_SAST_ITALY_ORDINANZA_D = 3,
        I_SAST_ITALY_ORDINANZA_E = 4
    }

    public enum tagIRobotSeismicAnalysis_ITALY_ORDINANZA_Spectrum : int
    {
        I_SAS_ITALY_ORDINANZA_DESIGN = 0,
        I_SAS_ITALY_ORDINANZA_ELASTIC = 1
    }

    public enum tagIRobotSeismicAnalysis_ITALY_ORDINANZA_ZoneType : int
    {
        I_SAZT_ITALY_ORDINANZA_1 = 0,
        I_SAZT_ITALY_ORDINANZA_2 = 1,
        I_SAZT_ITALY_ORDINANZA_3 = 2,
        I_SAZT_ITALY_ORDINANZA_4 = 3
    }

    public enum tagIRobotSeismicAnalysis_PS_69_DampingType : int
    {
        I_SADT_PS_69_NORMAL = 0,
        I_SADT_PS_69_AVERAGE = 1,
        I_SADT_PS_69_WEAK = 2
    }

    public enum tagIRobotSeismicAnalysis_PS_69_SoilType : int
    {
        I_SAST_PS_69_RIGID = 0,
        I_SAST_PS_69_FLEXIBLE = 1
    }

    /// <summary>
    /// Unlike its neighbours, this type name has no tag prefix. ENVELOPE follows the four site
    /// values at 4.
    /// </summary>
    public enum IRobotSeismicAnalysis_PS_92_2008_SiteType : int
    {
        I_SAST_PS_92_2008_S0 = 0,
        I_SAST_PS_92_2008_S1 = 1,
        I_SAST_PS_92_2008_S2 = 2,
        I_SAST_PS_92_2008_S3 = 3,
        I_SAST_PS_92_2008_ENVELOPE = 4
    }

    public enum tagIRobotSeismicAnalysis_PS_92_2008_StructureType : int
    {
        I_SAST_PS_92_2008_B = 0,
        I_SAST_PS_92_2008_C = 1,
        I_SAST_PS_92_2008_D = 2
    }

    /// <summary>
    /// The values are 0, 1, 2 and 4, so 3 is unnamed and zone 5 is 4. Casting by "name number minus
    /// 2" works for zones 2 to 4 but not for zone 5.
    /// </summary>
    public enum tagIRobotSeismicAnalysis_PS_92_2008_ZoneType : int
    {
        I_SAZT_PS_92_2008_2 = 0,
        I_SAZT_PS_92_2008_3 = 1,
        I_SAZT_PS_92_2008_4 = 2,
        I_SAZT_PS_92_2008_5 = 4
    }

    /// <summary>
    /// Same numbering as the 2008 site enum, including ENVELOPE at 4, and likewise declared without
    /// the tag prefix.
    /// </summary>
    public enum IRobotSeismicAnalysis_PS_92_SiteType : int
    {
        I_SAST_PS_92_S0 = 0,
        I_SAST_PS_92_S1 = 1,
        I_SAST_PS_92_S2 = 2,
        I_SAST_PS_92_S3 = 3,
        I_SAST_PS_92_ENVELOPE = 4
    }

    public enum tagIRobotSeismicAnalysis_PS_92_StructureType : int
    {
        I_SAST_PS_92_B = 0,
        I_SAST_PS_92_C = 1,
        I_SAST_PS_92_D = 2
    }

    public enum tagIRobotSeismicAnalysis_PS_92_ZoneType : int
    {
        I_SAZT_PS_92_IA = 0,
        I_SAZT_PS_92_IB = 1,
        I_SAZT_PS_92_II = 2,
        I_SAZT_PS_92_III = 3
    }

    public enum tagIRobotSeismicAnalysis_P_100_92_ImportanceClassType : int
    {
        I_SAICT_100_92_I = 0,
        I_SAICT_100_92_II = 1,
        I_SAICT_100_92_III = 2,
        I_SAICT_100_92_IV = 3
    }

    public enum tagIRobotSeismicAnalysis_P_100_92_ZoneType : int
    {
        I_SAZT_P_100_92_A = 0,
        I_SAZT_P_100_92_B = 1,
        I_SAZT_P_100_92_C = 2,
        I_SAZT_P_100_92_D = 3,
        I_SAZT_P_100_92_E = 4,
        I_SAZT_P_100_92_F = 5
    }

    public enum tagIRobotSeismicAnalysis_RPA_2003_SiteType : int
    {
        I_SAST_RPA_2003_S1 = 0,
        I_SAST_RPA_2003_S2 = 1,
        I_SAST_RPA_2003_S3 = 2,
        I_SAST_RPA_2003_S4 = 3
    }

    public enum tagIRobotSeismicAnalysis_RPA_2003_UsageType : int
    {
        I_SAUT_RPA_2003_1A = 0,
        I_SAUT_RPA_2003_1B = 1,
        I_SAUT_RPA_2003_2 = 2,
        I_SAUT_RPA_2003_3 = 3
    }

    public enum tagIRobotSeismicAnalysis_RPA_2003_ZoneType : int
    {
        I_SAZT_RPA_2003_I = 0,
        I_SAZT_RPA_2003_IIa = 1,
        I_SAZT_RPA_2003_IIb = 2,
        I_SAZT_RPA_2003_III = 3
    }

    public enum tagIRobotSeismicAnalysis_RPA_88_CategoryType : int
    {
        /// <summary>
        /// Each value is one less than the number in its name, so I_SACT_RPA_88_8 is 7.
        /// </summary>
        I_SACT_RPA_88_1 = 0,
        I_SACT_RPA_88_2 = 1,
        I_SACT_RPA_88_3 = 2,
        I_SACT_RPA_88_4 = 3,
        I_SACT_RPA_88_5 = 4,
        I_SACT_RPA_88_6 = 5,
        I_SACT_RPA_88_7 = 6,
        I_SACT_RPA_88_8 = 7
    }

    public enum tagIRobotSeismicAnalysis_RPA_88_SoilType : int
    {
        I_SAST_RPA_88_RIGID = 0,
        I_SAST_RPA_88_FLEXIBLE = 1
    }

    public enum tagIRobotSeismicAnalysis_RPA_88_UsageType : int
    {
        I_SAUT_RPA_88_1 = 0,
        I_SAUT_RPA_88_2 = 1,
        I_SAUT_RPA_88_3 = 2
    }

    public enum tagIRobotSeismicAnalysis_RPA_88_ZoneType : int
    {
        I_SAZT_RPA_88_I = 0,
        I_SAZT_RPA_88_II = 1,
        I_SAZT_RPA_88_III = 2
    }

    public enum tagIRobotSeismicAnalysis_RPS_2000_SiteType : int
    {
        I_SAST_RPS_2000_S1 = 0,
        I_SAST_RPS_2000_S2 = 1,
        I_SAST_RPS_2000_S3 = 2
    }

    public enum tagIRobotSeismicAnalysis_RPS_2000_StructureClass : int
    {
        I_SASC_RPS_2000_I = 0,
        I_SASC_RPS_2000_II = 1
    }

    public enum tagIRobotSeismicAnalysis_RPS_2000_ZoneType : int
    {
        /// <summary>
        /// Values 0 to 2 carry names 1 to 3, one less as in the RPA 88 categories.
        /// </summary>
        I_SAZT_RPS_2000_1 = 0,
        I_SAZT_RPS_2000_2 = 1,
        I_SAZT_RPS_2000_3 = 2
    }

    public enum tagIRobotSeismicAnalysis_TURKISH_23098_SoilType : int
    {
        I_SAST_TURKISH_23098_Z1 = 0,
        I_SAST_TURKISH_23098_Z2 = 1,
        I_SAST_TURKISH_23098_Z3 = 2,
        I_SAST_TURKISH_23098_Z4 = 3
    }

    public enum tagIRobotSeismicAnalysis_TURKISH_23098_ZoneType : int
    {
        I_SAZT_TURKISH_23098_1 = 0,
        I_SAZT_TURKISH_23098_2 = 1,
        I_SAZT_TURKISH_23098_3 = 2,
        I_SAZT_TURKISH_23098_4 = 3
    }

    public enum tagIRobotSeismicAnalysis_UBC_97_SoilType : int
    {
        I_SAST_UBC_97_Sa = 0,
        I_SAST_UBC_97_Sb = 1,
        I_SAST_UBC_97_Sc = 2,
        I_SAST_UBC_97_Sd = 3,
        I_SAST_UBC_97_Se = 4,
        I_SAST_UBC_97_Sf = 5
    }

    public enum tagIRobotSeismicAnalysis_UBC_97_SourceType : int
    {
        I_SAST_UBC_97_A = 0,
        I_SAST_UBC_97_B = 1,
        I_SAST_UBC_97_C = 2
    }

    public enum tagIRobotSeismicAnalysis_UBC_97_ZoneType : int
    {
        I_SAZT_UBC_97_1 = 0,
        I_SAZT_UBC_97_2A = 1,
        I_SAZT_UBC_97_2B = 2,
        I_SAZT_UBC_97_3 = 3,
        I_SAZT_UBC_97_4 = 4
    }

    public enum tagIRobotSeismicResultsPanelDirection : int
    {
        I_SRPD_AUTOMATIC = 0,
        I_SRPD_DIR_X = 1,
        I_SRPD_DIR_Y = 2,
        I_SRPD_DIR_Z = 3
    }

    /// <summary>
    /// Only 3 and 4 are named, so 0, 1, 2 and the default value are all outside the set.
    /// </summary>
    public enum tagIRobotSparseMSolverMethod : int
    {
        I_SMSM_NDM = 3,
        I_SMSM_MDA = 4
    }

    /// <summary>
    /// Uses the same three quantities as the modal limit type but numbers them differently: PERIOD
    /// is 0 here and 2 there. Convert between the two by member name, not by casting the int.
    /// </summary>
    public enum tagIRobotSpectralAnalysisAbscissaXAxisType : int
    {
        I_SAAXAT_PERIOD = 0,
        I_SAAXAT_PULSATION = 1,
        I_SAAXAT_FREQUENCY = 2
    }

    public enum tagIRobotSpectralAnalysisOrdinateYAxisType : int
    {
        I_SAOYAT_VELOCITY = 0,
        I_SAOYAT_ACCELERATION = 1,
        I_SAOYAT_EXCITATION = 2
    }

    /// <summary>
    /// Starts at 1, so an unassigned grid type is 0 and names no member.
    /// </summary>
    public enum tagIRobotStructuralAxisGridType : int
    {
        I_SAGT_CARTESIAN = 1,
        I_SAGT_CYLINDRICAL = 2,
        I_SAGT_ARBITRARY = 3
    }
}
