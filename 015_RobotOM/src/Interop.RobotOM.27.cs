#pragma warning disable 1591

namespace RobotOM
{
    using System = global::System;

    public enum tagIRobotCodeCmbCombType
    {
        I_CCCT_STANDARD = 1, 

        I_CCCT_SEISMIC = 2, 

        I_CCCT_ACCIDENTAL = 3, 

        I_CCCT_RARE = 4, 

        I_CCCT_FREQUENT = 5, 

        I_CCCT_QUASI_PERM = 6, 

        I_CCCT_USER = 7, 

        I_CCCT_FUNDAMENTAL = 8, 

        I_CCCT_SIMPLIFIED = 9, 

        I_CCCT_EXTREMAL = 10, 
    }

    /// <summary>
    /// Numbers are not in name order: I_CCDVT_REACTIONS is 35, outside the 1 to 14 run of the
    /// others, so range checks on this type must not assume one contiguous block.
    /// </summary>
    public enum tagIRobotCodeCmbDecidingValueType
    {
        I_CCDVT_FX = 1, 

        I_CCDVT_FY = 2, 

        I_CCDVT_FZ = 3, 

        I_CCDVT_MX = 4, 

        I_CCDVT_MY = 5, 

        I_CCDVT_MZ = 6, 

        I_CCDVT_UX = 7, 

        I_CCDVT_UY = 8, 

        I_CCDVT_UZ = 9, 

        I_CCDVT_FXX_MAX = 10, 

        I_CCDVT_MXX_MAX = 11, 

        I_CCDVT_SXX_MAX = 12, 

        I_CCDVT_REACTIONS = 35, 

        I_CCDVT_SIGMA_X = 13, 

        I_CCDVT_DEFLECTION = 14, 
    }

    /// <summary>
    /// I_CCF_MAX and I_CCF_MIN take 0 and 1 while I_CCF_MAIN is 3, so a default-initialised field
    /// of this type reads as MAX, not MAIN.
    /// </summary>
    public enum tagIRobotCodeCmbFlag
    {
        I_CCF_MAIN = 3, 

        I_CCF_MAX = 0, 

        I_CCF_MIN = 1, 
    }

    public enum tagIRobotCodeCmbGenerationType
    {
        I_CCGT_NONE = 0, 

        I_CCGT_SIMPLIFIED = 1, 

        I_CCGT_FULL = 2, 
    }

    public enum tagIRobotCodeCmbOperator
    {
        I_CCO_AND = 0, 

        I_CCO_EXCLUSIVE_OR = 1, 

        I_CCO_AND_OR = 2, 
    }

    /// <summary>
    /// Values 0 to 2 appear twice in this type: the EFF/DEP/ACC names and the ULS/SLS/ALS names
    /// share numbers pairwise, so a value read back can't tell which name was used to set it.
    /// </summary>
    public enum tagIRobotCombinationType
    {
        /// <summary>
        /// Effect result
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibVar((short) 64)]
        I_CBT_EFF = 0, 

        /// <summary>
        /// Dependent variation result
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibVar((short) 64)]
        I_CBT_DEP = 1, 

        /// <summary>
        /// Accidental result
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibVar((short) 64)]
        I_CBT_ACC = 2, 

        /// <summary>
        /// I_CBT_SPC = 3 has no older alias; the ULS/SLS/ALS/SPC numbering here matches
        /// tagIRobotLimitState, which lets a value cross between the two types with a cast.
        /// </summary>
        I_CBT_SPC = 3, 
        /// <summary>
        /// Equal to I_CBT_EFF; a switch over this type can't list both names as separate cases,
        /// because C# rejects duplicate case labels.
        /// </summary>
        I_CBT_ULS = 0, 
        I_CBT_SLS = 1, 
        I_CBT_ALS = 2, 
    }

    /// <summary>
    /// The joint load kinds take 201 to 211, apart from the 1 to 57 range of the other components.
    /// </summary>
    public enum tagIRobotComponentType
    {
        /// <summary>
        /// Array of values
        /// </summary>
        I_CT_VALUES_ARRAY = 1, 

        /// <summary>
        /// Array of numbers
        /// </summary>
        I_CT_NUMBERS_ARRAY = 2, 

        /// <summary>
        /// Array of names
        /// </summary>
        I_CT_NAMES_ARRAY = 3, 

        /// <summary>
        /// Array of objects
        /// </summary>
        I_CT_OBJECTS_ARRAY = 4, 

        /// <summary>
        /// 2D point
        /// </summary>
        I_CT_GEO_POINT_2D = 5, 

        /// <summary>
        /// 3D point
        /// </summary>
        I_CT_GEO_POINT_3D = 6, 

        /// <summary>
        /// Division of curve
        /// </summary>
        I_CT_GEO_CURVE_DIV = 7, 

        /// <summary>
        /// Undefined segment
        /// </summary>
        I_CT_GEO_SEGMENT = 8, 

        /// <summary>
        /// Linear segment
        /// </summary>
        I_CT_GEO_SEGMENT_LINE = 9, 

        /// <summary>
        /// Arc segment
        /// </summary>
        I_CT_GEO_SEGMENT_ARC = 10, 

        /// <summary>
        /// Geometry object
        /// </summary>
        I_CT_GEO_OBJECT = 11, 

        /// <summary>
        /// Polyline
        /// </summary>
        I_CT_GEO_POLYLINE = 12, 

        /// <summary>
        /// Contour
        /// </summary>
        I_CT_GEO_CONTOUR = 13, 

        /// <summary>
        /// Arc
        /// </summary>
        I_CT_GEO_ARC = 14, 

        /// <summary>
        /// Circle
        /// </summary>
        I_CT_GEO_CIRCLE = 15, 

        /// <summary>
        /// a collection of segments
        /// </summary>
        I_CT_GEO_SEGMENT_COLLECTION = 16, 

        I_CT_GEO_POINT_3D_COLLECTION = 17, 

        I_CT_GEO_LAYER = 18, 

        I_CT_EMITTER = 19, 

        I_CT_JOINT_LOAD = 201, 

        I_CT_JOINT_KNEE_LOAD = 202, 

        I_CT_JOINT_ANGLE_LOAD = 203, 

        I_CT_JOINT_TUBE_LOAD = 204, 

        I_CT_JOINT_PINNED_LOAD = 205, 

        I_CT_JOINT_FIXED_LOAD = 206, 

        I_CT_JOINT_GUSSET_SIMPLE_LOAD = 207, 

        I_CT_JOINT_GUSSET_CROSS_LOAD = 208, 

        I_CT_JOINT_GUSSET_FLANGE_LOAD = 209, 

        I_CT_JOINT_BEAM_GIRDER_LOAD = 210, 

        I_CT_JOINT_CONCRETED_LOAD = 211, 

        /// <summary>
        /// Extrusion segment
        /// </summary>
        I_CT_MODIF_EXTRUSION = 29, 

        /// <summary>
        /// Lathe segment
        /// </summary>
        I_CT_MODIF_LATHE = 30, 

        /// <summary>
        /// Pyramid segment
        /// </summary>
        I_CT_MODIF_PYRAMID = 31, 

        I_CT_OPER_TRANSLATION = 32, 

        I_CT_OPER_SCALING = 33, 

        I_CT_OPER_ROTATION = 34, 

        I_CT_OPER_MESHING = 35, 

        /// <summary>
        /// Points collection of the spectral analysis
        /// </summary>
        I_CT_SPECTRAL_ANALYSIS_POINTS_COLLECTION = 36, 

        /// <summary>
        /// Spectrum definition of the spectral analysis
        /// </summary>
        I_CT_SPECTRAL_ANALYSIS_SPECTRUM = 37, 

        /// <summary>
        /// Modes filter (selection)
        /// </summary>
        I_CT_CASE_ANALYSIS_MODES_FILTER = 38, 

        /// <summary>
        /// Finite element analysis result parameters
        /// </summary>
        I_CT_FE_RESULT_PARAMS = 39, 

        /// <summary>
        /// RTF view
        /// </summary>
        I_CT_RTF_VIEW = 40, 

        /// <summary>
        /// Points array
        /// </summary>
        I_CT_POINTS_ARRAY = 41, 

        /// <summary>
        /// Analysis result extreme parameters
        /// </summary>
        I_CT_EXTREME_PARAMS = 42, 

        /// <summary>
        /// Structure geometry analyser
        /// </summary>
        I_CT_STRUCTURE_GEO_ANALYSER = 43, 

        /// <summary>
        /// Finite element analysis result extreme parameters
        /// </summary>
        I_CT_FE_EXTREME_PARAMS = 44, 

        /// <summary>
        /// Finite element analysis multi result type
        /// </summary>
        I_CT_FE_MULTI_RESULT_TYPE = 45, 

        /// <summary>
        /// Structure 3D generation parameters
        /// </summary>
        I_CT_SW_STRUCT3D_GEN_PARAMS = 46, 

        /// <summary>
        /// Purlin generation parameters
        /// </summary>
        I_CT_SW_STRUCT3D_PURLIN_GEN_PARAMS = 47, 

        /// <summary>
        /// Structure 3D
        /// </summary>
        I_CT_SW_STRUCT3D = 48, 

        /// <summary>
        /// Structure 3D frame
        /// </summary>
        I_CT_SW_STRUCT3D_FRAME = 49, 

        /// <summary>
        /// Structure 3D element
        /// </summary>
        I_CT_SW_STRUCT3D_ELEMENT = 50, 

        /// <summary>
        /// Screen capture parameters
        /// </summary>
        I_CT_VIEW_SCREEN_CAPTURE_PARAMS = 51, 

        I_CT_HTML_VIEW = 52, 

        /// <summary>
        /// Structure merge data
        /// </summary>
        I_CT_STRUCTURE_MERGE_DATA = 53, 

        /// <summary>
        /// Numbers dictionary
        /// </summary>
        I_CT_NUMBERS_DICTIONARY = 54, 

        /// <summary>
        /// Table capture parameters
        /// </summary>
        I_CT_TABLE_SCREEN_CAPTURE_PARAMS = 55, 

        /// <summary>
        /// Parameter definition
        /// </summary>
        I_CT_PARAM_DEF = 56, 

        /// <summary>
        /// Result analysis query parameters
        /// </summary>
        I_CT_RESULT_QUERY_PARAMS = 57, 
    }

    /// <summary>
    /// I_DRV_ENTIRE_STRUCTURE is 15, apart from the axis slots 0 to 2.
    /// </summary>
    public enum tagIRobotDeadRecordValues
    {
        /// <summary>
        /// Moving on X axis
        /// </summary>
        I_DRV_X = 0, 

        /// <summary>
        /// Moving on Y axis
        /// </summary>
        I_DRV_Y = 1, 

        /// <summary>
        /// Moving on Z axis
        /// </summary>
        I_DRV_Z = 2, 

        I_DRV_ENTIRE_STRUCTURE = 15, 
    }

    public enum tagIRobotDegreeOfFreedom
    {
        I_DOF_UX = 0, 

        I_DOF_UY = 1, 

        I_DOF_UZ = 2, 

        I_DOF_RX = 3, 

        I_DOF_RY = 4, 

        I_DOF_RZ = 5, 
    }

    public enum tagIRobotDirectoryExtension
    {
        I_DE_TEMPLATE = 51, 

        I_DE_USER_CONF = 52, 

        I_DE_CONF = 53, 

        I_DE_USER_TEMPLATE = 54, 
    }

    /// <summary>
    /// I_DADT_VARIABLE is 3 and I_DADT_MODAL is 2, so order in the source is not numeric order;
    /// pass names, not positions.
    /// </summary>
    public enum tagIRobotDynamicAnalysisDampingType
    {
        I_DADT_NONE = 0, 

        /// <summary>
        /// Constant damping
        /// </summary>
        I_DADT_CONSTANT = 1, 

        /// <summary>
        /// Damping variable according to frequency
        /// </summary>
        I_DADT_VARIABLE = 3, 

        /// <summary>
        /// Damping computed from modal damping
        /// </summary>
        I_DADT_MODAL = 2, 
    }

    /// <summary>
    /// Values skip around (frontal 0, skyline 1, iterative 2, auto 3, sparse 4 and 5); never derive
    /// a value from where a name sits in this list.
    /// </summary>
    public enum tagIRobotEquationSolvingMethod
    {
        /// <summary>
        /// Frontal solver
        /// </summary>
        I_ESM_FRONTAL = 0, 

        /// <summary>
        /// Skyline solver
        /// </summary>
        I_ESM_SKYLINE = 1, 

        /// <summary>
        /// Global sparse solver
        /// </summary>
        I_ESM_SPARSE = 4, 

        /// <summary>
        /// Minimum degree sparse solver
        /// </summary>
        I_ESM_SPARSE_M = 5, 

        /// <summary>
        /// Iterative solver according to manual setting
        /// </summary>
        I_ESM_ITERATIVE = 2, 

        /// <summary>
        /// Automatic solution mode
        /// </summary>
        I_ESM_AUTO = 3, 
    }

    public enum tagIRobotExternalPreviewFormat
    {
        /// <summary>
        /// HTML format
        /// </summary>
        EPF_HTML = 1, 

        /// <summary>
        /// Microsoft Office format
        /// </summary>
        EPF_MS_OFFICE = 2, 

        /// <summary>
        /// open Office format
        /// </summary>
        EPF_OPEN_OFFICE = 3, 
    }

    /// <summary>
    /// Values are not contiguous and not sorted; for example I_EVT_STRESS_BAR_FX_SX is 173, between
    /// SMIN and SMAX_MY, and FOOTFALL_FREQUENCY 1862 follows EXCITATION_NODE 1861.
    /// </summary>
    public enum tagIRobotExtremeValueType
    {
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

        /// <summary>
        /// a-ISO for footfall analysis
        /// </summary>
        I_EVT_FOOTFALL_A = 1854, 

        I_EVT_FOOTFALL_RF_RESONANT = 1855, 

        I_EVT_FOOTFALL_RF_TRANSIENT = 1856, 

        I_EVT_FOOTFALL_RF_OVERALL = 1857, 

        I_EVT_FOOTFALL_VRMS = 1858, 

        I_EVT_FOOTFALL_VRMQ = 1859, 

        I_EVT_FOOTFALL_FREQUENCY = 1862, 

        I_EVT_FOOTFALL_EXCITATION_NODE = 1861, 
    }

    public enum tagIRobotFeLayerType
    {
        I_FLT_UPPER = 1, 

        I_FLT_MIDDLE = 2, 

        I_FLT_LOWER = 3, 

        I_FLT_ARBITRARY = 4, 
    }

    /// <summary>
    /// The horizontal cuts count up from bottom 1 to top 3 and the vertical cuts from left 4 to
    /// right 6.
    /// </summary>
    public enum tagIRobotFeResultReducedCutPosition
    {
        I_FRRCP_VERTICAL_LEFT = 4, 

        I_FRRCP_VERTICAL_MIDDLE = 5, 

        I_FRRCP_VERTICAL_RIGHT = 6, 

        I_FRRCP_HORIZONTAL_TOP = 3, 

        I_FRRCP_HORIZONTAL_MIDDLE = 2, 

        I_FRRCP_HORIZONTAL_BOTTOM = 1, 
    }

    public enum tagIRobotFeResultSmoothing
    {
        I_FRS_NO_SMOOTHING = 0, 

        I_FRS_GLOBAL_SMOOTHING = 1, 

        I_FRS_SMOOTHING_WITHIN_A_PANEL = 2, 

        I_FRS_SMOOTHING_ACCORDING_TO_SELECTION = 3, 

        I_FRS_IN_ELEMENT_CENTER = 4, 
    }

    /// <summary>
    /// Reinforcement results use 0 to 11 while the other results use larger numbers, so the two
    /// sets can't collide within this type.
    /// </summary>
    public enum tagIRobotFeResultType
    {
        /// <summary>
        /// Plate/surface stress sxx in upper layer
        /// </summary>
        I_FRT_DETAILED_SXX = 483, 

        /// <summary>
        /// Plate/surface stress syy in upper layer
        /// </summary>
        I_FRT_DETAILED_SYY = 484, 

        /// <summary>
        /// Plate/surface stress sxy in upper layer
        /// </summary>
        I_FRT_DETAILED_SXY = 485, 

        /// <summary>
        /// Plate/surface Forces nxx in upper layer
        /// </summary>
        I_FRT_DETAILED_NXX = 492, 

        /// <summary>
        /// Plate/surface Forces nyy in upper layer
        /// </summary>
        I_FRT_DETAILED_NYY = 493, 

        /// <summary>
        /// Plate/surface Forces nxy in upper layer
        /// </summary>
        I_FRT_DETAILED_NXY = 494, 

        /// <summary>
        /// Plate/surface Bending mxx in upper layer
        /// </summary>
        I_FRT_DETAILED_MXX = 501, 

        /// <summary>
        /// Plate/surface Bending myy in upper layer
        /// </summary>
        I_FRT_DETAILED_MYY = 502, 

        /// <summary>
        /// Plate/surface Bending mxy in upper layer
        /// </summary>
        I_FRT_DETAILED_MXY = 503, 

        /// <summary>
        /// Plate/surface Torsion txx in upper layer
        /// </summary>
        I_FRT_DETAILED_TXX = 510, 

        /// <summary>
        /// Plate/surface Torsion tyy in upper layer
        /// </summary>
        I_FRT_DETAILED_TYY = 511, 

        /// <summary>
        /// Plate/surface Transverse Shears qxx in upper layer
        /// </summary>
        I_FRT_DETAILED_QXX = 519, 

        /// <summary>
        /// Plate/surface Transverse Shears qyy in upper layer
        /// </summary>
        I_FRT_DETAILED_QYY = 520, 

        /// <summary>
        /// Plate/surface Displacements uxx in upper layer
        /// </summary>
        I_FRT_DETAILED_UXX = 537, 

        /// <summary>
        /// Plate/surface Displacements uyy in upper layer
        /// </summary>
        I_FRT_DETAILED_UYY = 538, 

        /// <summary>
        /// Plate/surface Deflection wnorm
        /// </summary>
        I_FRT_DETAILED_WNORM = 531, 

        /// <summary>
        /// Plate/surface Total rotation rxx
        /// </summary>
        I_FRT_DETAILED_RXX = 546, 

        /// <summary>
        /// Plate/surface Total rotation ryy
        /// </summary>
        I_FRT_DETAILED_RYY = 547, 

        /// <summary>
        /// Plate/surface Total rotation rnorm
        /// </summary>
        I_FRT_DETAILED_RNORM = 549, 

        /// <summary>
        /// Plate/surface Combined rotation pnorm
        /// </summary>
        I_FRT_DETAILED_PNORM = 558, 

        /// <summary>
        /// Plate/surface stress s1 of Principal stresses
        /// </summary>
        I_FRT_PRINCIPAL_S1 = 487, 

        /// <summary>
        /// Plate/surface stress s2 of Principal stresses
        /// </summary>
        I_FRT_PRINCIPAL_S2 = 488, 

        /// <summary>
        /// Plate/surface stress s1_2 of Principal stresses
        /// </summary>
        I_FRT_PRINCIPAL_S1_2 = 490, 

        /// <summary>
        /// Plate/surface stress sal of Principal stresses
        /// </summary>
        I_FRT_PRINCIPAL_SAL = 489, 

        /// <summary>
        /// Plate/surface Forces n1 of Principal forces
        /// </summary>
        I_FRT_PRINCIPAL_N1 = 496, 

        /// <summary>
        /// Plate/surface Forces n2 of Principal forces
        /// </summary>
        I_FRT_PRINCIPAL_N2 = 497, 

        /// <summary>
        /// Plate/surface Forces n1_2 of Principal forces
        /// </summary>
        I_FRT_PRINCIPAL_N1_2 = 499, 

        /// <summary>
        /// Plate/surface Forces nal of Principal forces
        /// </summary>
        I_FRT_PRINCIPAL_NAL = 498, 

        /// <summary>
        /// Plate/surface Bending m1 of Principal bending
        /// </summary>
        I_FRT_PRINCIPAL_M1 = 505, 

        /// <summary>
        /// Plate/surface Bending m2 of Principal bending
        /// </summary>
        I_FRT_PRINCIPAL_M2 = 506, 

        /// <summary>
        /// Plate/surface Bending m1_2 of Principal bending
        /// </summary>
        I_FRT_PRINCIPAL_M1_2 = 508, 

        /// <summary>
        /// Plate/surface Bending mal of Principal bending
        /// </summary>
        I_FRT_PRINCIPAL_MAL = 507, 

        /// <summary>
        /// Plate/surface Torsion t1_2 of Principal torsion
        /// </summary>
        I_FRT_PRINCIPAL_T1_2 = 517, 

        /// <summary>
        /// Plate/surface Transverse Shears q1_2 of Principal transverse shear
        /// </summary>
        I_FRT_PRINCIPAL_Q1_2 = 526, 

        I_FRT_PRINCIPAL_UGX = 1302, 

        I_FRT_PRINCIPAL_UGY = 1303, 

        I_FRT_PRINCIPAL_UGZ = 1304, 

        I_FRT_PRINCIPAL_U = 1305, 

        /// <summary>
        /// Plate/surface stress s_mises in upper layer
        /// </summary>
        I_FRT_COMPLEX_S_MISES = 491, 

        /// <summary>
        /// Plate/surface Forces nmises
        /// </summary>
        I_FRT_COMPLEX_N_MISES = 500, 

        /// <summary>
        /// Plate/surface Bending mmises of combination of Bending
        /// </summary>
        I_FRT_COMPLEX_M_MISES = 509, 

        I_FRT_COMPLEX_MXX_TOP_WA = 889, 

        I_FRT_COMPLEX_MXX_BOTTOM_WA = 890, 

        I_FRT_COMPLEX_MYY_TOP_WA = 891, 

        I_FRT_COMPLEX_MYY_BOTTOM_WA = 892, 

        I_FRT_COMPLEX_MXX_TOP_NEN = 893, 

        I_FRT_COMPLEX_MXX_BOTTOM_NEN = 894, 

        I_FRT_COMPLEX_MYY_TOP_NEN = 895, 

        I_FRT_COMPLEX_MYY_BOTTOM_NEN = 896, 

        I_FRT_REINF_AX_TOP = 0, 

        I_FRT_REINF_AX_BOTTOM = 1, 

        I_FRT_REINF_AY_TOP = 2, 

        I_FRT_REINF_AY_BOTTOM = 3, 

        I_FRT_REINF_E_AX_TOP = 4, 

        I_FRT_REINF_E_AX_BOTTOM = 5, 

        I_FRT_REINF_E_AY_TOP = 6, 

        I_FRT_REINF_E_AY_BOTTOM = 7, 

        I_FRT_REINF_A_MIN = 8, 

        I_FRT_REINF_AX = 9, 

        I_FRT_REINF_AY = 10, 

        I_FRT_REINF_F = 11, 

        I_FRT_REDUCED_NX = 1217, 

        I_FRT_REDUCED_MZ = 1218, 

        I_FRT_REDUCED_TY = 1219, 

        I_FRT_REDUCED_SO = 1220, 

        I_FRT_REDUCED_SE = 1221, 

        I_FRT_REDUCED_T = 1222, 

        I_FRT_REDUCED_TZ = 1223, 

        I_FRT_REDUCED_MY = 1224, 

        I_FRT_REDUCED_LENGTH = 1225, 

        I_FRT_REDUCED_HEIGHT = 1226, 
    }

    /// <summary>
    /// Surface types are not numbered by node count: T6 is 1, Q8 is 2, T3 is 3 and Q4 is 4; volume
    /// types follow from 5 to 10.
    /// </summary>
    public enum tagIRobotFiniteElementType
    {
        I_FET_T3 = 3, 

        I_FET_Q4 = 4, 

        I_FET_T6 = 1, 

        I_FET_Q8 = 2, 

        I_FET_VOL_B8 = 5, 

        I_FET_VOL_T4 = 6, 

        I_FET_VOL_W6 = 7, 

        I_FET_VOL_B20 = 8, 

        I_FET_VOL_T10 = 9, 

        I_FET_VOL_W15 = 10, 
    }

    public enum tagIRobotFootfallAnalysisExcitationForces
    {
        I_FAEF_CONCRETE_CENTRE = 1, 

        I_FAEF_SCI_P354 = 2, 
    }

    public enum tagIRobotFootfallAnalysisExcitationMethod
    {
        I_FAEM_SELF_EXCITATION = 1, 

        I_FAEM_FULL_EXCITATION = 2, 
    }

    public enum tagIRobotFootfallAnalysisNodeSelectionType
    {
        I_FANST_ALL_NODES = 1, 

        I_FANST_SELECTED_NODES = 2, 

        I_FANST_NODES_BELONGING_TO_SELECTED_PANELS = 3, 
    }

    public enum tagIRobotGeoArcDefinitionMethod
    {
        I_GADM_CENTER_BEGIN_END = 0, 

        I_GADM_BEGIN_MIDDLE_END = 1, 
    }

    /// <summary>
    /// I_GCA_NONE is 0, so an uninitialised field of this type means no axis.
    /// </summary>
    public enum tagIRobotGeoCoordinateAxis
    {
        /// <summary>
        /// OX axis
        /// </summary>
        I_GCA_OX = 1, 

        /// <summary>
        /// OY axis
        /// </summary>
        I_GCA_OY = 2, 

        /// <summary>
        /// OZ axis
        /// </summary>
        I_GCA_OZ = 3, 

        /// <summary>
        /// No axis
        /// </summary>
        I_GCA_NONE = 0, 
    }

    /// <summary>
    /// The sign of each value gives the sense and its magnitude gives the axis, so the value for OY
    /// negative is -2 and its absolute value equals I_GCA_OY in tagIRobotGeoCoordinateAxis.
    /// </summary>
    public enum tagIRobotGeoCoordinateAxisSense
    {
        /// <summary>
        /// Positive OX
        /// </summary>
        I_GCAS_OX_PLUS = 1, 

        /// <summary>
        /// Positive OY
        /// </summary>
        I_GCAS_OY_PLUS = 2, 

        /// <summary>
        /// Positive OZ
        /// </summary>
        I_GCAS_OZ_PLUS = 3, 

        /// <summary>
        /// Negative OX
        /// </summary>
        I_GCAS_OX_MINUS = -1, 

        /// <summary>
        /// Negative OY
        /// </summary>
        I_GCAS_OY_MINUS = -2, 

        /// <summary>
        /// Negative OZ
        /// </summary>
        I_GCAS_OZ_MINUS = -3, 
    }

    /// <summary>
    /// The summary on I_GCS_LOCAL says "after offset" and the one on I_GCS_LOCAL_ORIGINAL says
    /// "Local coordinate system"; the numbers, not the names, settle which system is meant.
    /// </summary>
    public enum tagIRobotGeoCoordinateSystem
    {
        /// <summary>
        /// Global coordinate system
        /// </summary>
        I_GCS_GLOBAL = 0, 

        /// <summary>
        /// Local coordinate system after offset
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibVar((short) 64)]
        I_GCS_LOCAL = 1, 

        /// <summary>
        /// Same number as the hidden I_GCS_LOCAL, so either name selects the system after offset;
        /// the local system before offset is I_GCS_LOCAL_ORIGINAL = 2.
        /// </summary>
        I_GCS_LOCAL_AFTER_OFFSET = 1, 

        /// <summary>
        /// Local coordinate system
        /// </summary>
        I_GCS_LOCAL_ORIGINAL = 2, 
    }

    /// <summary>
    /// Slots 0 to 8 hold the three points as x, y, z triples: point k's x is at 3*(k-1), so point 3
    /// starts at 6.
    /// </summary>
    public enum tagIRobotIn3PointsRecordValues
    {
        I_3PRV_PX1 = 0, 

        I_3PRV_PY1 = 1, 

        I_3PRV_PZ1 = 2, 

        I_3PRV_PX2 = 3, 

        I_3PRV_PY2 = 4, 

        I_3PRV_PZ2 = 5, 

        I_3PRV_PX3 = 6, 

        I_3PRV_PY3 = 7, 

        I_3PRV_PZ3 = 8, 

        I_3PRV_PROJECTION = 12, 

        I_3PRV_N1 = 9, 

        I_3PRV_N2 = 10, 

        I_3PRV_N3 = 11, 

        I_3PRV_LOCAL_SYSTEM = 13, 
    }

    /// <summary>
    /// I_ICRV_AUTO_DETECT_OBJECTS is -1 and sits outside the 0 to 15 slots used by the other
    /// values.
    /// </summary>
    public enum tagIRobotInContourRecordValues
    {
        I_ICRV_PX1 = 0, 

        I_ICRV_PY1 = 1, 

        I_ICRV_PZ1 = 2, 

        I_ICRV_PX2 = 3, 

        I_ICRV_PY2 = 4, 

        I_ICRV_PZ2 = 5, 

        I_ICRV_PX3 = 6, 

        I_ICRV_PY3 = 7, 

        I_ICRV_PZ3 = 8, 

        I_ICRV_PROJECTION = 12, 

        I_ICRV_NPOINTS = 13, 

        I_ICRV_LOCAL = 15, 

        I_ICRV_AUTO_DETECT_OBJECTS = -1, 
    }

    public enum tagIRobotIterativePrediconditionerType
    {
        I_IPT_DIAGONAL = 0, 

        I_IPT_GAUSS = 1, 

        I_IPT_CHOLESKY = 2, 

        I_IPT_ICCF = 3, 
    }

    /// <summary>
    /// I_ISMU_1_4 is 1 and I_ISMU_1_2 is 2, so the number rises with the fraction named; MIN is 0
    /// and MAX is 3, which keeps the whole order ascending by memory.
    /// </summary>
    public enum tagIRobotIterativeSolverMemoryUsage
    {
        I_ISMU_MIN = 0, 

        I_ISMU_1_2 = 2, 

        I_ISMU_1_4 = 1, 

        I_ISMU_MAX = 3, 
    }

    public enum tagIRobotIterativeSolverMethod
    {
        I_ISM_0 = 0, 

        I_ISM_1 = 1, 

        I_ISM_2 = 2, 
    }

    /// <summary>
    /// Layouts are grouped in tens by area: model 1 to 6, RC columns 11 to 14, RC beams 21 to 26,
    /// and so on up to RC slabs 91 to 93.
    /// </summary>
    public enum tagIRobotLayoutId
    {
        I_LI_MODEL_GEOMETRY = 1, 

        I_LI_MODEL_NODES = 2, 

        I_LI_MODEL_BARS = 3, 

        I_LI_MODEL_SUPPORTS = 4, 

        I_LI_MODEL_PROPERTIES = 5, 

        I_LI_MODEL_LOADS = 6, 

        I_LI_RC_COLUMN_DEFINITION = 11, 

        I_LI_RC_COLUMN_RESULTS = 12, 

        I_LI_RC_COLUMN_REINFORCEMENT = 13, 

        I_LI_RC_COLUMN_DRAWINGS = 14, 

        I_LI_RC_BEAM_DEFINITION = 21, 

        I_LI_RC_BEAM_SECTIONS = 22, 

        I_LI_RC_BEAM_HOLES = 23, 

        I_LI_RC_BEAM_LOADS = 24, 

        I_LI_RC_BEAM_RESULTS = 25, 

        I_LI_RC_BEAM_REINFORCEMENT = 26, 

        I_LI_RC_BEAM_WALL_DEFINITION = 31, 

        I_LI_RC_BEAM_WALL_SECTIONS = 32, 

        I_LI_RC_BEAM_WALL_HOLES = 33, 

        I_LI_RC_BEAM_WALL_LOADS = 34, 

        I_LI_RC_BEAM_WALL_RESULTS = 35, 

        I_LI_RC_BEAM_WALL_REINFORCEMENT = 36, 

        I_LI_FOOTING_DEFINITION = 41, 

        I_LI_FOOTING_LOADS = 42, 

        I_LI_FOOTING_SOIL = 43, 

        I_LI_FOOTING_RESULTS = 44, 

        I_LI_FOOTING_REINFORCEMENT = 45, 

        I_LI_DESIGN_CONNECTIONS = 51, 

        I_LI_DESIGN_STEEL_ALUMINUM = 52, 

        I_LI_DESIGN_WOOD = 53, 

        I_LI_DESIGN_RC_MEMBERS = 54, 

        I_LI_TOOL_SECTION_DEFINITION = 61, 

        I_LI_TOOL_TEXT_FILE = 62, 

        I_LI_TOOL_FINAL_DRAWING = 63, 

        I_LI_FOUNDATION_DEFINITION = 71, 

        I_LI_FOUNDATION_LOADS = 72, 

        I_LI_FOUNDATION_SOIL = 73, 

        I_LI_FOUNDATION_RESULTS = 74, 

        I_LI_FOUNDATION_REINFORCEMENT = 75, 

        I_LI_RESULTS_DIAGRAMS = 81, 

        I_LI_RESULTS_DETAILED = 82, 

        I_LI_RESULTS_STRESS_BARS = 83, 

        I_LI_RESULTS_STRESS_STRUCTURE = 84, 

        I_LI_RESULTS_MAPS = 85, 

        I_LI_RC_SLAB_REQUIRED_REINF = 91, 

        I_LI_RC_SLAB_PROVIDED_REINF = 92, 

        I_LI_RC_SLAB_REINFORCEMENT = 93, 
    }

    /// <summary>
    /// Numbered the same as the ULS/SLS/ALS/SPC names of tagIRobotCombinationType, 0 to 3.
    /// </summary>
    public enum tagIRobotLimitState
    {
        I_LS_ULS = 0, 

        I_LS_SLS = 1, 

        I_LS_ALS = 2, 

        I_LS_SPC = 3, 
    }

    /// <summary>
    /// Slots 0 to 5 are the first end and 6 to 11 the second, the second end's value being the
    /// first end's slot plus 6, for example PX1 0 and PX2 6.
    /// </summary>
    public enum tagIRobotLinear3DRecordValues
    {
        I_L3DRV_PX1 = 0, 

        I_L3DRV_PY1 = 1, 

        I_L3DRV_PZ1 = 2, 

        I_L3DRV_MX1 = 3, 

        I_L3DRV_MY1 = 4, 

        I_L3DRV_MZ1 = 5, 

        I_L3DRV_PX2 = 6, 

        I_L3DRV_PY2 = 7, 

        I_L3DRV_PZ2 = 8, 

        I_L3DRV_MX2 = 9, 

        I_L3DRV_MY2 = 10, 

        I_L3DRV_MZ2 = 11, 

        I_L3DRV_LOCAL = 13, 

        I_L3DRV_GAMMA = 15, 
    }

    public enum tagIRobotLinearOnEdgesRecordValues
    {
        I_LOERV_PX = 0, 

        I_LOERV_PY = 1, 

        I_LOERV_PZ = 2, 

        I_LOERV_MX = 3, 

        I_LOERV_MY = 4, 

        I_LOERV_MZ = 5, 

        I_LOERV_GAMMA = 6, 

        I_LOERV_LOCAL_SYSTEM = 11, 
    }

    /// <summary>
    /// The slots interleave ends: MX1 0, MX2 1, PZ1 2, PZ2 3, MY1 4, MY2 5, so the second end is
    /// the first end's slot plus 1.
    /// </summary>
    public enum tagIRobotLinearRecordValues
    {
        I_LRV_MX1 = 0, 

        I_LRV_MX2 = 1, 

        I_LRV_PZ1 = 2, 

        I_LRV_PZ2 = 3, 

        I_LRV_MY1 = 4, 

        I_LRV_MY2 = 5, 

        I_LRV_NODE_1 = 6, 

        I_LRV_NODE_2 = 7, 

        I_LRV_LOCAL = 11, 
    }

    public enum tagIRobotLinearReleaseDefinitionType
    {
        I_LRDT_NONE = 0, 

        I_LRDT_RELEASED = 1, 

        I_LRDT_MINUS = 2, 

        I_LRDT_PLUS = 3, 
    }

    /// <summary>
    /// Several names here share a number: I_LRT_THERMAL and I_LRT_BAR_THERMAL are both 8,
    /// I_LRT_DEAD and I_LRT_BAR_DEAD are both 7, and I_LRT_NODE_FORCE_IN_POINT and
    /// I_LRT_POINT_AUXILIARY are both 23, so these pairs can't be told apart at run time.
    /// </summary>
    public enum tagIRobotLoadRecordType
    {
        /// <summary>
        /// Node force load
        /// </summary>
        I_LRT_NODE_FORCE = 0, 

        /// <summary>
        /// Node displacement load
        /// </summary>
        I_LRT_NODE_DISPLACEMENT = 1, 

        /// <summary>
        /// Bar dilatation load
        /// </summary>
        I_LRT_BAR_DILATATION = 2, 

        /// <summary>
        /// Bar concentrated force load
        /// </summary>
        I_LRT_BAR_FORCE_CONCENTRATED = 3, 

        /// <summary>
        /// Bar distributed moment load
        /// </summary>
        I_LRT_BAR_MOMENT_DISTRIBUTED = 4, 

        /// <summary>
        /// Bar uniform load
        /// </summary>
        I_LRT_BAR_UNIFORM = 5, 

        /// <summary>
        /// Bar trapezoidale load
        /// </summary>
        I_LRT_BAR_TRAPEZOIDALE = 6, 

        /// <summary>
        /// Bar deadload load (see IRobotDead)
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibVar((short) 64)]
        I_LRT_BAR_DEAD = 7, 

        /// <summary>
        /// Bar thermal load
        /// </summary>
        I_LRT_BAR_THERMAL = 8, 

        /// <summary>
        /// Linear load
        /// </summary>
        I_LRT_LINEAR = 21, 

        /// <summary>
        /// Linear load on a 3D bar
        /// </summary>
        I_LRT_LINEAR_3D = 19, 

        /// <summary>
        /// Node auxiliary load
        /// </summary>
        I_LRT_NODE_AUXILIARY = 20, 

        /// <summary>
        /// Point auxiliary load
        /// </summary>
        I_LRT_POINT_AUXILIARY = 23, 

        /// <summary>
        /// In 3 points load
        /// </summary>
        I_LRT_IN_3_POINTS = 22, 

        /// <summary>
        /// Pressure load
        /// </summary>
        I_LRT_PRESSURE = 24, 

        /// <summary>
        /// Thermal in 3 points load
        /// </summary>
        I_LRT_THERMAL_IN_3_POINTS = 25, 

        /// <summary>
        /// In contour load
        /// </summary>
        I_LRT_IN_CONTOUR = 28, 

        /// <summary>
        /// Node mass load
        /// </summary>
        I_LRT_NODE_FORCE_MASS = 30, 

        /// <summary>
        /// Bar concentrated mass load
        /// </summary>
        I_LRT_BAR_FORCE_CONCENTRATED_MASS = 33, 

        /// <summary>
        /// Bar uniform mass load
        /// </summary>
        I_LRT_BAR_UNIFORM_MASS = 35, 

        /// <summary>
        /// Bar trapezoidal mass load
        /// </summary>
        I_LRT_BAR_TRAPEZOIDALE_MASS = 36, 

        /// <summary>
        /// Mass activation load
        /// </summary>
        I_LRT_MASS_ACTIVATION = 39, 

        /// <summary>
        /// Spectrum value load
        /// </summary>
        I_LRT_SPECTRUM_VALUE = 40, 

        /// <summary>
        /// Uniform load on 3D bar
        /// </summary>
        I_LRT_UNIFORM = 26, 

        /// <summary>
        /// Thermal load on 3D bar
        /// </summary>
        I_LRT_THERMAL = 8, 

        /// <summary>
        /// Shares 23 with I_LRT_POINT_AUXILIARY; Enum.ToString may return either name for this
        /// value.
        /// </summary>
        I_LRT_NODE_FORCE_IN_POINT = 23, 

        /// <summary>
        /// Linear on edges load
        /// </summary>
        I_LRT_LINEAR_ON_EDGES = 69, 

        /// <summary>
        /// Dead load on 3D bar
        /// </summary>
        I_LRT_DEAD = 7, 

        /// <summary>
        /// pressure on finite elements
        /// </summary>
        I_LRT_SURFACE_ON_OBJECT = 70, 

        /// <summary>
        /// Mobile point force
        /// </summary>
        I_LRT_MOBILE_POINT_FORCE = 53, 

        /// <summary>
        /// Mobile distributed load
        /// </summary>
        I_LRT_MOBILE_DISTRIBUTED = 55, 
    }

    /// <summary>
    /// Slot 5 is not used; I_MARV_ACTIVATION_DIR is 6.
    /// </summary>
    public enum tagIRobotMassActivationRecordValues
    {
        /// <summary>
        /// translation factor along the x-axis
        /// </summary>
        I_MARV_INPUT_DIR_X = 0, 

        /// <summary>
        /// translation factor along the y-axis
        /// </summary>
        I_MARV_INPUT_DIR_Y = 1, 

        /// <summary>
        /// translation factor along the z-axis
        /// </summary>
        I_MARV_INPUT_DIR_Z = 2, 

        I_MARV_FACTOR = 3, 

        I_MARV_CASE_NUM = 4, 

        I_MARV_ACTIVATION_DIR = 6, 

        I_MARV_SIGN = 7, 
    }

    public enum tagIRobotMaterialElasticType
    {
        I_MET_PERFECTLY_PLASTIC = 0, 

        I_MET_PLASTIC_WITH_HARDENING = 1, 
    }

    public enum tagIRobotMaterialElasticUnloadingMethod
    {
        I_MEUM_ELASTIC = 1, 

        I_MEUM_PLASTIC = 2, 

        I_MEUM_DAMAGE = 3, 

        I_MEUM_MIXED = 4, 
    }

    public enum tagIRobotMaterialModel
    {
        I_MM_ELASTIC = 0, 

        I_MM_HUBER_MISES = 1, 

        I_MM_DRUCKER_PRAGER = 2, 

        I_MM_RANKIN = 3, 

        I_MM_MOHR_COULOMB = 4, 
    }

    public enum tagIRobotMeshAccessType
    {
        I_MAT_SURFACE_AND_VOLUMETRIC = 1, 

        I_MAT_SURFACE_ONLY = 2, 

        I_MAT_VOLUMETRIC_ONLY = 3, 
    }

    public enum tagIRobotMeshDelaunayType
    {
        I_MDT_DELAUNAY = 1, 

        I_MDT_KANG = 2, 

        I_MDT_DELAUNAY_AND_KANG = 3, 
    }

    /// <summary>
    /// Numbering starts at 1, so 0 is not a valid forcing ratio.
    /// </summary>
    public enum tagIRobotMeshForcingRatio
    {
        I_MFR_NONE = 1, 

        I_MFR_ANY = 2, 

        I_MFR_PROPOSED = 3, 

        I_MFR_RECOMMENDED = 4, 

        I_MFR_FORCED = 5, 
    }

    public enum tagIRobotMeshGenerationType
    {
        I_MGT_AUTOMATIC = 1, 

        I_MGT_USER = 2, 

        I_MGT_ELEMENT_SIZE = 3, 
    }

    public enum tagIRobotMeshImplementDegree
    {
        I_MID_OFTEN = 1, 

        I_MID_RARELY = 2, 

        I_MID_NEVER = 3, 
    }

    public enum tagIRobotMeshMethodType
    {
        I_MMT_DELAUNAY = 1, 

        I_MMT_COONS = 2, 
    }

    public enum tagIRobotMeshPanelDivType
    {
        I_MPDT_TRIANG_IN_TRIANG = 1, 

        I_MPDT_TRIANG_AND_SQUARE_IN_TRIANG = 2, 

        I_MPDT_TRIANG_AND_TRAPEZ_IN_TRIANG = 3, 

        I_MPDT_SQUARE_IN_RECT = 4, 

        I_MPDT_TRIANG_IN_RECT = 5, 
    }

    public enum tagIRobotMeshRefinementType
    {
        I_MRT_DOUBLE = 1, 

        I_MRT_TRIPLE = 2, 

        I_MRT_SIMPLE = 3, 
    }

    /// <summary>
    /// Numbered 1 to 4 independently of tagIRobotFiniteElementType; for example 6-node triangles
    /// are 3 here but I_FET_T6 = 1 there, so convert by name, not by cast.
    /// </summary>
    public enum tagIRobotMeshSurfaceFEType
    {
        I_MSFET_3NODE_TRIANG = 1, 

        I_MSFET_4NODE_QUADRIL = 2, 

        I_MSFET_6NODE_TRIANG = 3, 

        I_MSFET_8NODE_QUADRIL = 4, 
    }

    /// <summary>
    /// Numeric order runs coarse 0, normal 1, fine 2, user 3, which differs from the order the
    /// names are listed in.
    /// </summary>
    public enum tagIRobotMeshType
    {
        I_MT_FINE = 2, 

        I_MT_COARSE = 0, 

        I_MT_NORMAL = 1, 

        I_MT_USER = 3, 
    }

    public enum tagIRobotMeshVolumetricFEType
    {
        I_MVFET_4NODE_TETRAHED = 1, 

        I_MVFET_8NODE_HEXAHED = 2, 
    }

    public enum tagIRobotMobileCaseApplicationPlaneType
    {
        I_MCAPT_AUTOMATIC = 1, 

        I_MCAPT_SELECTION = 2, 
    }

    /// <summary>
    /// Unlike tagIRobotCodeCmbFlag, MAIN is 0 here and MAX and MIN are 1 and 2; the two flag types
    /// can't be converted by a cast.
    /// </summary>
    public enum tagIRobotMobileCaseFlag
    {
        I_MCF_MAIN = 0, 

        I_MCF_MAX = 1, 

        I_MCF_MIN = 2, 
    }
}

#pragma warning restore 1591
